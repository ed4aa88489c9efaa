/*
 * Lets markup attach a lost-focus navigation request to any UIElement through attached properties,
 * backed by one hidden behaviour object per element. Every public property's change callback
 * checks that the target is a UIElement, gets or lazily creates that behaviour via
 * GetOrCreateNavigateBehaviour, and copies the new value onto the matching behaviour property.
 * Because each callback writes only its own value into the shared instance, the properties can be
 * set in any order. Values set on objects that are not UIElements never reach a behaviour.
 */
using System.Windows;
using nRoute.Components;
using nRoute.Behaviours.Navigation.Defination;
using nRoute.Navigation;

namespace nRoute.Behaviours.Navigation
{
    /// <summary>
    /// This class contains attached DependencyProperties, which let you set an URL to UIElement.
    /// When the element loses focus, navigation to that URL is requested.
    /// </summary>
    public static class LostFocus
    {
        /// <summary>
        /// Private per-element cache for the navigation behaviour. Its null metadata means no
        /// default and no callback, so it reads null until GetOrCreateNavigateBehaviour stores an
        /// instance.
        /// </summary>
        static readonly DependencyProperty LostFocusNavigateBehaviourProperty =
            DependencyProperty.RegisterAttached(
                "LostFocusNavigateBehaviour",
                typeof(UIElementLostFocusNavigateBehaviour),
                typeof(LostFocus),
                null
            );

        /// <summary>Use this to assign NavigateURL property to UIElement.</summary>
        public static readonly DependencyProperty NavigateUrlProperty =
            DependencyProperty.RegisterAttached(
                "NavigateUrl",
                typeof(string), 
                typeof(LostFocus),
                new PropertyMetadata(new PropertyChangedCallback(OnSetNavigateUrlCallback))
            );
        /// <summary>
        /// Forwarded unchanged to the behaviour's NavigateUrlStringFormat. How it is combined with
        /// NavigateUrl is up to the behaviour.
        /// </summary>
        public static readonly DependencyProperty NavigateUrlStringFormatProperty =
            DependencyProperty.RegisterAttached(
                "NavigateUrlStringFormat",
                typeof(string),
                typeof(LostFocus),
                new PropertyMetadata(new PropertyChangedCallback(OnSetNavigateUrlStringFormatCallback))
            );
        /// <summary>
        /// Clearing this property, or setting it to null, sends null to the behaviour's
        /// NavigateParameters.
        /// </summary>
        public static readonly DependencyProperty NavigateParametersProperty =
            DependencyProperty.RegisterAttached(
                "NavigateParameters",
                typeof(ParametersDictionary),
                typeof(LostFocus),
                new PropertyMetadata(new PropertyChangedCallback(OnSetNavigateParametersCallback))
            );
        /// <summary>
        /// Its callback writes to the behaviour's NavigationHandler property, whose name differs
        /// from this attached property's name.
        /// </summary>
        public static readonly DependencyProperty NavigateHandlerProperty =
            DependencyProperty.RegisterAttached(
                "NavigateHandler",
                typeof(INavigationHandler),
                typeof(LostFocus),
                new PropertyMetadata(new PropertyChangedCallback(OnSetNavigateHandlerCallback))
            );
        /// <summary>
        /// Forwarded to the behaviour's NavigationHandlerElementName as a plain string. No element
        /// lookup happens in this class.
        /// </summary>
        public static readonly DependencyProperty NavigateHandlerElementNameProperty =
            DependencyProperty.RegisterAttached(
                "NavigateHandlerElementName",
                typeof(string), 
                typeof(LostFocus),
                new PropertyMetadata(new PropertyChangedCallback(OnSetNavigateHandlerElementNameCallback))
            );

        public static void SetNavigateUrl(UIElement uiElement, string url)
        {
            uiElement.SetValue(NavigateUrlProperty, url);
        }
        public static string GetNavigateUrl(UIElement uiElement)
        {
            // Returns null when NavigateUrl has never been set on this element.
            return uiElement.GetValue(NavigateUrlProperty) as string;
        }

        public static void SetNavigateUrlStringFormat(UIElement uiElement, string urlStringFormat)
        {
            uiElement.SetValue(NavigateUrlStringFormatProperty, urlStringFormat);
        }
        public static string GetNavigateUrlStringFormat(UIElement uiElement)
        {
            return uiElement.GetValue(NavigateUrlStringFormatProperty) as string;
        }

        public static void SetNavigateParameters(UIElement uiElement, ParametersDictionary parameters)
        {
            uiElement.SetValue(NavigateParametersProperty, parameters);
        }
        public static ParametersDictionary GetNavigateParameters(UIElement uiElement)
        {
            return uiElement.GetValue(NavigateParametersProperty) as ParametersDictionary;
        }

        public static void SetNavigateHandler(UIElement uiElement, INavigationHandler handler)
        {
            uiElement.SetValue(NavigateHandlerProperty, handler);
        }
        public static INavigationHandler GetNavigateHandler(UIElement uiElement)
        {
            return uiElement.GetValue(NavigateHandlerProperty) as INavigationHandler;
        }
        public static void SetNavigateHandlerElementName(UIElement uiElement, string elementName)
        {
            uiElement.SetValue(NavigateHandlerElementNameProperty, elementName);
        }
        public static string GetNavigateHandlerElementName(UIElement uiElement)
        {
            return uiElement.GetValue(NavigateHandlerElementNameProperty) as string;
        }

        /// <summary>
        /// Called only when the effective value of NavigateUrl changes, so reassigning the same
        /// string does not reach the behaviour again.
        /// </summary>
        private static void OnSetNavigateUrlCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            // Targets that are not UIElements are skipped, because the behaviour is constructed
            // around a UIElement.
            UIElement element = dependencyObject as UIElement;
            if (element != null)
            {
                UIElementLostFocusNavigateBehaviour behaviour = GetOrCreateNavigateBehaviour(element);
                // After the property is cleared, NewValue is the null default, so the behaviour's
                // NavigateUrl becomes null.
                behaviour.NavigateUrl = e.NewValue as string;
            }
        }
        private static void OnSetNavigateUrlStringFormatCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = dependencyObject as UIElement;
            if (element != null)
            {
                UIElementLostFocusNavigateBehaviour behaviour = GetOrCreateNavigateBehaviour(element);
                behaviour.NavigateUrlStringFormat = e.NewValue as string;
            }
        }
        private static void OnSetNavigateParametersCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = dependencyObject as UIElement;
            if (element != null)
            {
                UIElementLostFocusNavigateBehaviour behaviour = GetOrCreateNavigateBehaviour(element);
                behaviour.NavigateParameters = e.NewValue as ParametersDictionary;
            }
        }
        private static void OnSetNavigateHandlerCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = dependencyObject as UIElement;
            if (element != null)
            {
                UIElementLostFocusNavigateBehaviour behaviour = GetOrCreateNavigateBehaviour(element);
                // Maps the NavigateHandler attached property onto the behaviour's
                // NavigationHandler, overwriting any handler set earlier.
                behaviour.NavigationHandler = e.NewValue as INavigationHandler;
            }
        }
        private static void OnSetNavigateHandlerElementNameCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = dependencyObject as UIElement;
            if (element != null)
            {
                UIElementLostFocusNavigateBehaviour behaviour = GetOrCreateNavigateBehaviour(element);
                behaviour.NavigationHandlerElementName = e.NewValue as string;
            }
        }

        /// <summary>
        /// Returns the element's single navigation behaviour, creating it on first use so that all
        /// five callbacks update the same object. For example, setting NavigateUrl and then
        /// NavigateParameters on one TextBox creates the behaviour in the first callback and reuses
        /// it in the second.
        /// </summary>
        private static UIElementLostFocusNavigateBehaviour GetOrCreateNavigateBehaviour(UIElement uiElement)
        {
            UIElementLostFocusNavigateBehaviour behaviour =
                uiElement.GetValue(LostFocusNavigateBehaviourProperty) as UIElementLostFocusNavigateBehaviour;
            if (behaviour == null)
            {
                behaviour = new UIElementLostFocusNavigateBehaviour(uiElement);
                // Storing the instance is what lets later callbacks find it. Without it, each
                // property change would create a separate behaviour holding only one value.
                uiElement.SetValue(LostFocusNavigateBehaviourProperty, behaviour);
            }

            return behaviour;
        }
    }
}
