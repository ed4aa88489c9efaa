using System.Windows;
using nRoute.Actions;
using nRoute.Components;

namespace nRoute.Behaviours.Actions.Defination
{
    /// <summary>
    /// Requests the action at ActionUrl, put into ActionUrlStringFormat when that is set, from the
    /// ActionHandler, or else the element named ActionHandlerElementName as found from the element
    /// then, when the element raises LostFocus; without a URL or a handler it does nothing.
    /// </summary>
    public class UIElementLostFocusActionBehaviour
    {
        #region Fields (1)

        private readonly UIElement _element;

        #endregion Fields

        #region Constructors (1)

        public UIElementLostFocusActionBehaviour(UIElement element)
        {
            _element = element;
            element.LostFocus += new RoutedEventHandler(OnLostFocus);
        }

        #endregion Constructors

        #region Properties (5)

        public string ActionUrl { get; set; }

        public string ActionUrlStringFormat { get; set; }

        public ParametersDictionary ActionParameters { get; set; }

        public IActionHandler ActionHandler { get; set; }

        public string ActionHandlerElementName { get; set; }

        #endregion Properties

        #region Methods (1)

        // Private Methods (1) 

        private void OnLostFocus(object sender, RoutedEventArgs e)
        {
            string url = string.IsNullOrEmpty(ActionUrlStringFormat)
                ? ActionUrl
                : string.Format(ActionUrlStringFormat, ActionUrl);
            IActionHandler handler = ActionHandler;
            FrameworkElement frameworkElement = _element as FrameworkElement;
            if (handler == null && frameworkElement != null && !string.IsNullOrEmpty(ActionHandlerElementName))
            {
                handler = frameworkElement.FindName(ActionHandlerElementName) as IActionHandler;
            }

            if (!string.IsNullOrEmpty(url) && handler != null)
            {
                handler.ProcessAction(url, ActionParameters);
            }
        }

        #endregion Methods
    }
}
