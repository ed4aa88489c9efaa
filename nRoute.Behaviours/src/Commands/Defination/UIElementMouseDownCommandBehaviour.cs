using System.Windows;
using System.Windows.Input;

namespace nRoute.Behaviours.Commands.Defination
{
    /// <summary>
    /// Runs the command from the base class when the element raises MouseDown.
    /// </summary>
    public class UIElementMouseDownCommandBehaviour : CommandBehaviourBase<UIElement>
    {
        public UIElementMouseDownCommandBehaviour(UIElement element)
            : base(element)
        {
            element.MouseDown += new MouseButtonEventHandler(OnMouseDown);
        }

        private void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            ExecuteCommand();
        }
    }
}
