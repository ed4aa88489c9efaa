using System.Windows;

namespace nRoute.Behaviours.Navigation.Defination
{
    /// <summary>
    /// Navigates as the base class sets out when the element raises LostFocus.
    /// </summary>
    public class UIElementLostFocusNavigateBehaviour : NavigateBehaviourBase<UIElement>
    {
        public UIElementLostFocusNavigateBehaviour(UIElement element)
            : base(element)
        {
            element.LostFocus += new RoutedEventHandler(OnLostFocus);
        }

        private void OnLostFocus(object sender, RoutedEventArgs e)
        {
            Navigate();
        }
    }
}
