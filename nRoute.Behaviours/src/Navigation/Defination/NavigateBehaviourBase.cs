using System.Windows;
using nRoute.Components;
using nRoute.Navigation;

namespace nRoute.Behaviours.Navigation.Defination
{
    /// <summary>
    /// Holds what a navigation needs for a behaviour that navigates when its element raises an
    /// event; the derived class subscribes to that event.
    /// </summary>
    public abstract class NavigateBehaviourBase<T>
        where T : UIElement
    {
        #region Constructors (1)

        protected NavigateBehaviourBase(T element)
        {
            Element = element;
        }

        #endregion Constructors

        #region Properties (6)

        protected T Element { get; private set; }

        public string NavigateUrl { get; set; }

        public string NavigateUrlStringFormat { get; set; }

        public ParametersDictionary NavigateParameters { get; set; }

        public INavigationHandler NavigationHandler { get; set; }

        public string NavigationHandlerElementName { get; set; }

        #endregion Properties

        #region Methods (1)

        // Protected Methods (1) 

        /// <summary>
        /// Navigates to NavigateUrl, put into NavigateUrlStringFormat when that is set, with the
        /// NavigationHandler, or else the element named NavigationHandlerElementName as found from
        /// the element now; without a URL or a handler it does nothing.
        /// </summary>
        protected void Navigate()
        {
            string url = string.IsNullOrEmpty(NavigateUrlStringFormat)
                ? NavigateUrl
                : string.Format(NavigateUrlStringFormat, NavigateUrl);
            INavigationHandler handler = NavigationHandler;
            FrameworkElement frameworkElement = Element as FrameworkElement;
            if (handler == null && frameworkElement != null && !string.IsNullOrEmpty(NavigationHandlerElementName))
            {
                handler = frameworkElement.FindName(NavigationHandlerElementName) as INavigationHandler;
            }

            if (!string.IsNullOrEmpty(url) && handler != null)
            {
                NavigationService.Navigate(new NavigationRequest(url, NavigateParameters), handler);
            }
        }

        #endregion Methods
    }
}
