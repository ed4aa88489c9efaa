/*
 * Attaches a command and its parameter to a UIElement, to be used by a lost-focus behaviour that
 * is created per element on demand. Each property's change callback fetches or creates that
 * behaviour through GetOrCreateBehaviour and copies its new value onto it. As a result, Command
 * and CommandParameter can be set in either order and share one instance.
 */
using System.Windows;
using System.Windows.Input;
using nRoute.Behaviours.Commands.Defination;

namespace nRoute.Behaviours.Commands
{
    public static class LostFocus
    {
        /// <summary>
        /// Hidden per-element cache for the behaviour. With null metadata it reads null until
        /// GetOrCreateBehaviour fills it.
        /// </summary>
        static readonly DependencyProperty LostFocusCommandBehaviourProperty =
            DependencyProperty.RegisterAttached(
                "LostFocusCommandBehaviour",
                typeof(UIElementLostFocusCommandBehaviour),
                typeof(LostFocus),
                null
            );

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached(
                "Command",
                typeof(ICommand), 
                typeof(LostFocus),
                new PropertyMetadata(new PropertyChangedCallback(OnSetCommandCallback))
            );
        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.RegisterAttached(
                "CommandParameter",
                typeof(object), 
                typeof(LostFocus),
                new PropertyMetadata(new PropertyChangedCallback(OnSetCommandParameterCallback))
            );

        public static void SetCommand(UIElement uiElement, ICommand command)
        {
            uiElement.SetValue(CommandProperty, command);
        }
        public static ICommand GetCommand(UIElement uiElement)
        {
            // Returns null when no command has been set on the element.
            return uiElement.GetValue(CommandProperty) as ICommand;
        }

        public static void SetCommandParameter(UIElement uiElement, object parameter)
        {
            uiElement.SetValue(CommandParameterProperty, parameter);
        }
        public static object GetCommandParameter(UIElement uiElement)
        {
            // Returned without a cast, since the parameter may be any object, including null.
            return uiElement.GetValue(CommandParameterProperty);
        }

        private static void OnSetCommandCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            // A target that is not a UIElement keeps the value but gets no behaviour.
            UIElement element = dependencyObject as UIElement;
            if (element != null)
            {
                UIElementLostFocusCommandBehaviour behaviour = GetOrCreateBehaviour(element);
                behaviour.Command = e.NewValue as ICommand;
            }
        }
        private static void OnSetCommandParameterCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = dependencyObject as UIElement;
            if (element != null)
            {
                UIElementLostFocusCommandBehaviour behaviour = GetOrCreateBehaviour(element);
                // Forwarded without a cast, so any object, or null after clearing, reaches the
                // behaviour unchanged.
                behaviour.CommandParameter = e.NewValue;
            }
        }

        /// <summary>
        /// Creates the behaviour the first time either property changes on an element and stores
        /// it. The second callback then reuses that instance instead of building another, so the
        /// command and parameter end up on the same object.
        /// </summary>
        private static UIElementLostFocusCommandBehaviour GetOrCreateBehaviour(UIElement uiElement)
        {
            UIElementLostFocusCommandBehaviour behaviour =
                uiElement.GetValue(LostFocusCommandBehaviourProperty) as UIElementLostFocusCommandBehaviour;
            if (behaviour == null)
            {
                behaviour = new UIElementLostFocusCommandBehaviour(uiElement);
                uiElement.SetValue(LostFocusCommandBehaviourProperty, behaviour);
            }
            
            return behaviour;
        }
    }
}
