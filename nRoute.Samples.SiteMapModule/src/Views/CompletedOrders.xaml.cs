/*
 * Code-behind for the view that its attribute maps to "Orders/Completed/", titled "Completed
 * Orders". The constructor only loads the XAML.
 */
using System.Windows.Controls;
using nRoute.Navigation;

namespace nRoute.Samples.SiteMapModule.Views
{
    [MapNavigationContent("Orders/Completed/", "Completed Orders")]
    public partial class CompletedOrders : UserControl
    {
        #region Constructors (1)

        public CompletedOrders()
        {
            InitializeComponent();
        }

        #endregion Constructors
    }
}
