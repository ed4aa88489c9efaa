/*
 * Code-behind for the view that its attribute maps to "Orders/Pending/", titled "Pending Orders".
 * The constructor only loads the XAML.
 */
using System.Windows.Controls;
using nRoute.Navigation;

namespace nRoute.Samples.SiteMapModule.Views
{
    [MapNavigationContent("Orders/Pending/", "Pending Orders")]
    public partial class PendingOrders : UserControl
    {
        #region Constructors (1)

        public PendingOrders()
        {
            InitializeComponent();
        }

        #endregion Constructors
    }
}
