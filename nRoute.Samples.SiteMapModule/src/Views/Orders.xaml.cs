/*
 * View mapped to "Orders/", the parent of the other order URLs. The constructor only loads the
 * XAML.
 */
using System.Windows.Controls;
using nRoute.Navigation;

namespace nRoute.Samples.SiteMapModule.Views
{
    [MapNavigationContent("Orders/", "Orders")]
    public partial class Orders : UserControl
    {
        public Orders()
        {
            InitializeComponent();
        }
    }
}
