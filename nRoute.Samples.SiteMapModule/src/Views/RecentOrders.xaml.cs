/*
 * Code-behind for the view that its attribute maps to "Orders/Recent/", titled "Recent Orders".
 * The constructor only loads the XAML.
 */
using System.Windows.Controls;
using nRoute.Navigation;

namespace nRoute.Samples.SiteMapModule.Views
{
    [MapNavigationContent("Orders/Recent/", "Recent Orders")]
    public partial class RecentOrders : UserControl
    {
        #region Constructors (1)

        public RecentOrders()
        {
            InitializeComponent();
        }

        #endregion Constructors
    }
}
