using System.Windows;

namespace nRoute.Behaviours.Commands.Defination
{
    /// <summary>
    /// Runs the command from the base class when the element raises LostFocus.
    /// </summary>
    public class UIElementLostFocusCommandBehaviour : CommandBehaviourBase<UIElement>
    {
        public UIElementLostFocusCommandBehaviour(UIElement element)
            : base(element)
        {
            element.LostFocus += new RoutedEventHandler(OnLostFocus);
        }

        private void OnLostFocus(object sender, RoutedEventArgs e)
        {
            ExecuteCommand();
        }
    }
}
