/*
 * Lets markup attach a lost-focus action to any UIElement through attached properties, backed by
 * one hidden behaviour object per element. Each public property has a change callback that checks
 * the target is a UIElement, fetches or lazily creates that behaviour through
 * GetOrCreateActionBehaviour, and copies the new value onto the matching behaviour property. The
 * properties can be set in any order, because every callback writes only its own value into the
 * shared behaviour. Values set on objects that are not UIElements are stored but never reach a
 * behaviour.
 */
using System.Windows;
using nRoute.Behaviours.Actions.Defination;
using nRoute.Components;
using nRoute.Actions;

namespace nRoute.Behaviours.Actions
{
    /// <summary> This class contains attached DependencyProperties, which let you set an URL to UIElement.
    /// When the element loses focus, the action at that URL is requested.
    /// </summary>
    public static class LostFocus
    {
        /// <summary>
        /// Private slot that caches the behaviour for each element. With null metadata it has no
        /// callback and no default, so it reads null until GetOrCreateActionBehaviour stores an
        /// instance there.
        /// </summary>
        static readonly DependencyProperty LostFocusActionBehaviourProperty =
            DependencyProperty.RegisterAttached(
                "LostFocusActionBehaviour",
                typeof(UIElementLostFocusActionBehaviour),
                typeof(LostFocus),
                null
            );

        /// <summary>Use this to assign ActionURL property to UIElement.</summary>
        public static readonly DependencyProperty ActionUrlProperty =
            DependencyProperty.RegisterAttached(
                "ActionUrl",
                typeof(string), 
                typeof(LostFocus),
                new PropertyMetadata(new PropertyChangedCallback(OnSetActionUrlCallback))
            );
        /// <summary>
        /// Passed unchanged to the behaviour's ActionUrlStringFormat. How it is combined with
        /// ActionUrl is left to the behaviour.
        /// </summary>
        public static readonly DependencyProperty ActionUrlStringFormatProperty =
            DependencyProperty.RegisterAttached(
                "ActionUrlStringFormat",
                typeof(string),
                typeof(LostFocus),
                new PropertyMetadata(new PropertyChangedCallback(OnSetActionUrlStringFormatCallback))
            );
        /// <summary>
        /// Clearing this property, or setting it to null, forwards null to the behaviour's
        /// ActionParameters.
        /// </summary>
        public static readonly DependencyProperty ActionParametersProperty =
            DependencyProperty.RegisterAttached(
                "ActionParameters",
                typeof(ParametersDictionary),
                typeof(LostFocus),
                new PropertyMetadata(new PropertyChangedCallback(OnSetActionParametersCallback))
            );
        /// <summary>
        /// A handler object given directly. It is forwarded on its own, separately from
        /// ActionHandlerElementName, and this class does not choose between the two.
        /// </summary>
        public static readonly DependencyProperty ActionHandlerProperty =
            DependencyProperty.RegisterAttached(
                "ActionHandler",
                typeof(IActionHandler),
                typeof(LostFocus),
                new PropertyMetadata(new PropertyChangedCallback(OnSetActionHandlerCallback))
            );
        /// <summary>
        /// The handler can also be named as an element. The string is forwarded as is and is not
        /// looked up here.
        /// </summary>
        public static readonly DependencyProperty ActionHandlerElementNameProperty =
            DependencyProperty.RegisterAttached(
                "ActionHandlerElementName",
                typeof(string), 
                typeof(LostFocus),
                new PropertyMetadata(new PropertyChangedCallback(OnSetActionHandlerElementNameCallback))
            );

        public static void SetActionUrl(UIElement uiElement, string url)
        {
            uiElement.SetValue(ActionUrlProperty, url);
        }
        public static string GetActionUrl(UIElement uiElement)
        {
            // Returns null when ActionUrl has never been set on this element.
            return uiElement.GetValue(ActionUrlProperty) as string;
        }

        public static void SetActionUrlStringFormat(UIElement uiElement, string urlStringFormat)
        {
            uiElement.SetValue(ActionUrlStringFormatProperty, urlStringFormat);
        }
        public static string GetActionUrlStringFormat(UIElement uiElement)
        {
            return uiElement.GetValue(ActionUrlStringFormatProperty) as string;
        }

        public static void SetActionParameters(UIElement uiElement, ParametersDictionary parameters)
        {
            uiElement.SetValue(ActionParametersProperty, parameters);
        }
        public static ParametersDictionary GetActionParameters(UIElement uiElement)
        {
            return uiElement.GetValue(ActionParametersProperty) as ParametersDictionary;
        }

        public static void SetActionHandler(UIElement uiElement, IActionHandler handler)
        {
            uiElement.SetValue(ActionHandlerProperty, handler);
        }
        public static IActionHandler GetActionHandler(UIElement uiElement)
        {
            return uiElement.GetValue(ActionHandlerProperty) as IActionHandler;
        }

        public static void SetActionHandlerElementName(UIElement uiElement, string elementName)
        {
            uiElement.SetValue(ActionHandlerElementNameProperty, elementName);
        }
        public static string GetActionHandlerElementName(UIElement uiElement)
        {
            return uiElement.GetValue(ActionHandlerElementNameProperty) as string;
        }

        /// <summary>
        /// Called only when the effective value of ActionUrl changes, so assigning the same string
        /// twice does not touch the behaviour a second time.
        /// </summary>
        private static void OnSetActionUrlCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            // Targets that are not UIElements are skipped, because the behaviour is built around a
            // UIElement.
            UIElement element = dependencyObject as UIElement;
            if (element != null)
            {
                UIElementLostFocusActionBehaviour behaviour = GetOrCreateActionBehaviour(element);
                // When the property is cleared, NewValue is the null default, and the behaviour
                // receives null.
                behaviour.ActionUrl = e.NewValue as string;
            }
        }
        private static void OnSetActionUrlStringFormatCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = dependencyObject as UIElement;
            if (element != null)
            {
                UIElementLostFocusActionBehaviour behaviour = GetOrCreateActionBehaviour(element);
                behaviour.ActionUrlStringFormat = e.NewValue as string;
            }
        }
        /// <summary>
        /// The same pattern as the other callbacks: look up the element's one behaviour, then
        /// overwrite only its ActionParameters.
        /// </summary>
        private static void OnSetActionParametersCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = dependencyObject as UIElement;
            if (element != null)
            {
                UIElementLostFocusActionBehaviour behaviour = GetOrCreateActionBehaviour(element);
                behaviour.ActionParameters = e.NewValue as ParametersDictionary;
            }
        }
        private static void OnSetActionHandlerCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = dependencyObject as UIElement;
            if (element != null)
            {
                UIElementLostFocusActionBehaviour behaviour = GetOrCreateActionBehaviour(element);
                behaviour.ActionHandler = e.NewValue as IActionHandler;
            }
        }
        private static void OnSetActionHandlerElementNameCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = dependencyObject as UIElement;
            if (element != null)
            {
                UIElementLostFocusActionBehaviour behaviour = GetOrCreateActionBehaviour(element);
                behaviour.ActionHandlerElementName = e.NewValue as string;
            }
        }

        /// <summary>
        /// Returns the element's single behaviour, creating it on first use so that all five
        /// callbacks share one instance per element. For example, setting ActionUrl and then
        /// ActionParameters on one TextBox creates the behaviour in the first callback and finds it
        /// in the second.
        /// </summary>
        private static UIElementLostFocusActionBehaviour GetOrCreateActionBehaviour(UIElement uiElement)
        {
            UIElementLostFocusActionBehaviour behaviour =
                uiElement.GetValue(LostFocusActionBehaviourProperty) as UIElementLostFocusActionBehaviour;
            if (behaviour == null)
            {
                behaviour = new UIElementLostFocusActionBehaviour(uiElement);
                // Caching the instance is what lets later callbacks find it. Without this step
                // each property change would build a separate behaviour, and none would hold the
                // full set of values.
                uiElement.SetValue(LostFocusActionBehaviourProperty, behaviour);
            }

            return behaviour;
        }
    }
}
