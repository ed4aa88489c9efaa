/*
 * Lets markup attach navigation settings to a FrameworkElement through five public attached
 * properties, with one private attached property holding the element's behaviour. Each public
 * property has a change callback that, for FrameworkElements only, fetches or creates the
 * element's single FrameworkElementLayoutUpdatedNavigateBehaviour through
 * GetOrCreateNavigateBehaviour and copies the new value into the matching member. That behaviour
 * is the only state the callbacks share, and it is stored on the element itself rather than in any
 * static field. The Set and Get accessors only read and write the attached values, and they reach
 * the behaviour only through the property system raising the callbacks.
 */
using System.Windows;
using nRoute.Components;
using nRoute.Behaviours.Navigation.Defination;
using nRoute.Navigation;

namespace nRoute.Behaviours.Navigation
{
    /// <summary>
    /// This class contains attached DependencyProperties, which let you set an URL to FrameworkElement.
    /// When the element's LayoutUpdated event is raised, navigation to that URL is requested.
    /// </summary>
    public static class LayoutUpdated
    {
        /// <summary>
        /// Unlike the LostFocus variants, this works with FrameworkElement, since LayoutUpdated is
        /// a FrameworkElement event.
        /// </summary>
        static readonly DependencyProperty LayoutUpdatedNavigateBehaviourProperty =
            DependencyProperty.RegisterAttached(
                "LayoutUpdatedNavigateBehaviour",
                typeof(FrameworkElementLayoutUpdatedNavigateBehaviour),
                typeof(LayoutUpdated),
                null
            );

        /// <summary>Use this to assign NavigateURL property to FrameworkElement.</summary>
        public static readonly DependencyProperty NavigateUrlProperty =
            DependencyProperty.RegisterAttached(
                "NavigateUrl",
                typeof(string), 
                typeof(LayoutUpdated),
                new PropertyMetadata(new PropertyChangedCallback(OnSetNavigateUrlCallback))
            );
        /// <summary>
        /// Stored separately from NavigateUrl; the behaviour decides how they are combined.
        /// </summary>
        public static readonly DependencyProperty NavigateUrlStringFormatProperty =
            DependencyProperty.RegisterAttached(
                "NavigateUrlStringFormat",
                typeof(string),
                typeof(LayoutUpdated),
                new PropertyMetadata(new PropertyChangedCallback(OnSetNavigateUrlStringFormatCallback))
            );
        /// <summary>
        /// The dictionary is handed on as one object, so adding or changing entries inside the same
        /// dictionary does not raise this property's callback; only assigning a different
        /// dictionary does.
        /// </summary>
        public static readonly DependencyProperty NavigateParametersProperty =
            DependencyProperty.RegisterAttached(
                "NavigateParameters",
                typeof(ParametersDictionary),
                typeof(LayoutUpdated),
                new PropertyMetadata(new PropertyChangedCallback(OnSetNavigateParametersCallback))
            );
        /// <summary>
        /// Assigning another handler instance or null reaches the behaviour through the callback,
        /// so clearing the property also clears the behaviour's handler.
        /// </summary>
        public static readonly DependencyProperty NavigateHandlerProperty =
            DependencyProperty.RegisterAttached(
                "NavigateHandler",
                typeof(INavigationHandler),
                typeof(LayoutUpdated),
                new PropertyMetadata(new PropertyChangedCallback(OnSetNavigateHandlerCallback))
            );
        /// <summary>
        /// Names an element that supplies the handler, as an alternative to setting NavigateHandler
        /// directly.
        /// </summary>
        public static readonly DependencyProperty NavigateHandlerElementNameProperty =
            DependencyProperty.RegisterAttached(
                "NavigateHandlerElementName",
                typeof(string), 
                typeof(LayoutUpdated),
                new PropertyMetadata(new PropertyChangedCallback(OnSetNavigateHandlerElementNameCallback))
            );

        /// <summary>
        /// Goes through the property system, so OnSetNavigateUrlCallback runs and creates the
        /// behaviour on first use when the value changes.
        /// </summary>
        public static void SetNavigateUrl(FrameworkElement frameworkElement, string url)
        {
            frameworkElement.SetValue(NavigateUrlProperty, url);
        }
        public static string GetNavigateUrl(FrameworkElement frameworkElement)
        {
            // Null when nothing has been set, because the property is registered without a default
            // value.
            return frameworkElement.GetValue(NavigateUrlProperty) as string;
        }

        /// <summary>
        /// Setting the same string a second time does not reach the behaviour, since the property
        /// system raises the change callback only when the value differs.
        /// </summary>
        public static void SetNavigateUrlStringFormat(FrameworkElement frameworkElement, string urlStringFormat)
        {
            frameworkElement.SetValue(NavigateUrlStringFormatProperty, urlStringFormat);
        }
        public static string GetNavigateUrlStringFormat(FrameworkElement frameworkElement)
        {
            return frameworkElement.GetValue(NavigateUrlStringFormatProperty) as string;
        }

        public static void SetNavigateParameters(FrameworkElement frameworkElement, ParametersDictionary parameters)
        {
            frameworkElement.SetValue(NavigateParametersProperty, parameters);
        }
        /// <summary>
        /// Returns the same dictionary instance that was set, not a copy, so changes made through
        /// it are visible to whatever else holds it.
        /// </summary>
        public static ParametersDictionary GetNavigateParameters(FrameworkElement frameworkElement)
        {
            return frameworkElement.GetValue(NavigateParametersProperty) as ParametersDictionary;
        }

        /// <summary>
        /// Any of the five setters is enough to create the behaviour; none has to come first.
        /// </summary>
        public static void SetNavigateHandler(FrameworkElement frameworkElement, INavigationHandler handler)
        {
            frameworkElement.SetValue(NavigateHandlerProperty, handler);
        }
        public static INavigationHandler GetNavigateHandler(FrameworkElement frameworkElement)
        {
            return frameworkElement.GetValue(NavigateHandlerProperty) as INavigationHandler;
        }
        public static void SetNavigateHandlerElementName(FrameworkElement frameworkElement, string elementName)
        {
            frameworkElement.SetValue(NavigateHandlerElementNameProperty, elementName);
        }
        /// <summary>
        /// Returns only the stored name; nothing in this class looks the named element up.
        /// </summary>
        public static string GetNavigateHandlerElementName(FrameworkElement frameworkElement)
        {
            return frameworkElement.GetValue(NavigateHandlerElementNameProperty) as string;
        }

        /// <summary>
        /// Each callback updates only its own field of the shared behaviour, so the properties can
        /// be set in any order.
        /// </summary>
        private static void OnSetNavigateUrlCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            // Plain UIElements that are not FrameworkElements are ignored, because they have no
            // LayoutUpdated event.
            FrameworkElement element = dependencyObject as FrameworkElement;
            if (element != null)
            {
                FrameworkElementLayoutUpdatedNavigateBehaviour behaviour = GetOrCreateNavigateBehaviour(element);
                // When the property is cleared, e.NewValue is null and the behaviour's URL is
                // reset to null rather than keeping the old one.
                behaviour.NavigateUrl = e.NewValue as string;
            }
        }
        private static void OnSetNavigateUrlStringFormatCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = dependencyObject as FrameworkElement;
            if (element != null)
            {
                FrameworkElementLayoutUpdatedNavigateBehaviour behaviour = GetOrCreateNavigateBehaviour(element);
                // Same shape as the URL callback; only the member of the behaviour that receives
                // the value differs.
                behaviour.NavigateUrlStringFormat = e.NewValue as string;
            }
        }
        private static void OnSetNavigateParametersCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = dependencyObject as FrameworkElement;
            if (element != null)
            {
                FrameworkElementLayoutUpdatedNavigateBehaviour behaviour = GetOrCreateNavigateBehaviour(element);
                // Values of any other type arrive at the behaviour as null.
                behaviour.NavigateParameters = e.NewValue as ParametersDictionary;
            }
        }
        private static void OnSetNavigateHandlerCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = dependencyObject as FrameworkElement;
            if (element != null)
            {
                FrameworkElementLayoutUpdatedNavigateBehaviour behaviour = GetOrCreateNavigateBehaviour(element);
                // A value that is not an INavigationHandler reaches the behaviour as null, the
                // same as clearing the property.
                behaviour.NavigationHandler = e.NewValue as INavigationHandler;
            }
        }
        private static void OnSetNavigateHandlerElementNameCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = dependencyObject as FrameworkElement;
            if (element != null)
            {
                FrameworkElementLayoutUpdatedNavigateBehaviour behaviour = GetOrCreateNavigateBehaviour(element);
                // Only the name string is handed on here; the handler property and this name are
                // stored in separate members and neither overwrites the other.
                behaviour.NavigationHandlerElementName = e.NewValue as string;
            }
        }

        /// <summary>
        /// Keeps one behaviour per element, created the first time any property is set, so event
        /// wiring is done once, however many properties are set.
        /// </summary>
        private static FrameworkElementLayoutUpdatedNavigateBehaviour GetOrCreateNavigateBehaviour(FrameworkElement frameworkElement)
        {
            // Reading the private property first lets a behaviour that earlier callbacks already
            // filled in be reused with its values intact.
            FrameworkElementLayoutUpdatedNavigateBehaviour behaviour =
                frameworkElement.GetValue(LayoutUpdatedNavigateBehaviourProperty) as FrameworkElementLayoutUpdatedNavigateBehaviour;
            // Null means no public property has yet been set on this element, so this is the first
            // callback to run for it.
            if (behaviour == null)
            {
                // Example: setting NavigateUrl and then NavigateParameters creates the behaviour
                // on the first callback and updates that same instance on the second.
                behaviour = new FrameworkElementLayoutUpdatedNavigateBehaviour(frameworkElement);
                // Storing the behaviour on the element makes the next lookup find it; without this
                // step every callback would build a new behaviour holding only one value.
                frameworkElement.SetValue(LayoutUpdatedNavigateBehaviourProperty, behaviour);
            }

            // Never null at this point, so the callers can assign to the behaviour without a
            // check.
            return behaviour;
        }
    }
}
