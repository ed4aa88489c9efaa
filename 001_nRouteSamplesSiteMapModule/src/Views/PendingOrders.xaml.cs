using System.Windows.Controls;

namespace nRoute.Samples.SiteMapModule.Views
{
    public partial class PendingOrders : UserControl
    {
        #region Constructors (1)

        /// <summary>
        /// Only loads the XAML; the page content is declared there.
        /// </summary>
        public PendingOrders()
        {
            InitializeComponent();
        }

        #endregion Constructors
    }
}
