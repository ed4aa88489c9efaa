using System;
using System.Windows;

namespace nRoute.Behaviours.Navigation.Defination
{
    /// <summary>
    /// Navigates as the base class sets out on the element's first LayoutUpdated only: WPF raises
    /// LayoutUpdated after every layout pass, and each navigation causes one.
    /// </summary>
    public class FrameworkElementLayoutUpdatedNavigateBehaviour : NavigateBehaviourBase<FrameworkElement>
    {
        public FrameworkElementLayoutUpdatedNavigateBehaviour(FrameworkElement element)
            : base(element)
        {
            element.LayoutUpdated += new EventHandler(OnLayoutUpdated);
        }

        private void OnLayoutUpdated(object sender, EventArgs e)
        {
            Element.LayoutUpdated -= new EventHandler(OnLayoutUpdated);
            Navigate();
        }
    }
}
