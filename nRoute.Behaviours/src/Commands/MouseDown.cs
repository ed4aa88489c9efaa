/*
 * Attaches a command and its parameter to a UIElement for a mouse-down behaviour, using a lazy
 * per-element pattern. Each property's change callback obtains the element's single behaviour
 * through GetOrCreateBehaviour and writes its new value onto it. All members are static, so the
 * class is used only through its attached properties and accessors.
 */
using System.Windows;
using System.Windows.Input;
using nRoute.Behaviours.Commands.Defination;

namespace nRoute.Behaviours.Commands
{
    public class MouseDown
    {
        /// <summary>
        /// Private cache holding one behaviour per element. It has no metadata, so it reads null
        /// until the first Command or CommandParameter change stores an instance.
        /// </summary>
        static readonly DependencyProperty MouseDownCommandBehaviourProperty =
            DependencyProperty.RegisterAttached(
                "MouseDownCommandBehaviour",
                typeof(UIElementMouseDownCommandBehaviour),
                typeof(MouseDown),
                null
            );

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached(
                "Command",
                typeof(ICommand), 
                typeof(MouseDown),
                new PropertyMetadata(new PropertyChangedCallback(OnSetCommandCallback))
            );
        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.RegisterAttached(
                "CommandParameter",
                typeof(object), 
                typeof(MouseDown),
                new PropertyMetadata(new PropertyChangedCallback(OnSetCommandParameterCallback))
            );

        public static void SetCommand(UIElement uiElement, ICommand command)
        {
            uiElement.SetValue(CommandProperty, command);
        }
        public static ICommand GetCommand(UIElement uiElement)
        {
            // Returns null when no command is set on the element.
            return uiElement.GetValue(CommandProperty) as ICommand;
        }

        public static void SetCommandParameter(UIElement uiElement, object parameter)
        {
            uiElement.SetValue(CommandParameterProperty, parameter);
        }
        public static object GetCommandParameter(UIElement uiElement)
        {
            // Not cast, because CommandParameter is typed as object and may legitimately be null.
            return uiElement.GetValue(CommandParameterProperty);
        }

        private static void OnSetCommandCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            // Values set on something other than a UIElement are kept in the property system but
            // never wired to a behaviour.
            UIElement element = dependencyObject as UIElement;
            if (element != null)
            {
                UIElementMouseDownCommandBehaviour behaviour = GetOrCreateBehaviour(element);
                behaviour.Command = e.NewValue as ICommand;
            }
        }
        private static void OnSetCommandParameterCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = dependencyObject as UIElement;
            if (element != null)
            {
                UIElementMouseDownCommandBehaviour behaviour = GetOrCreateBehaviour(element);
                // Passed on as is. Clearing the property sends null to the behaviour.
                behaviour.CommandParameter = e.NewValue;
            }
        }

        /// <summary>
        /// Looks up the cached behaviour and creates it only when absent. For example, setting
        /// Command on a Button creates and stores the behaviour, and a later CommandParameter
        /// change on the same Button finds that instance and updates it.
        /// </summary>
        private static UIElementMouseDownCommandBehaviour GetOrCreateBehaviour(UIElement uiElement)
        {
            UIElementMouseDownCommandBehaviour behaviour =
                uiElement.GetValue(MouseDownCommandBehaviourProperty) as UIElementMouseDownCommandBehaviour;
            if (behaviour == null)
            {
                behaviour = new UIElementMouseDownCommandBehaviour(uiElement);
                uiElement.SetValue(MouseDownCommandBehaviourProperty, behaviour);
            }
            
            return behaviour;
        }
    }
}
