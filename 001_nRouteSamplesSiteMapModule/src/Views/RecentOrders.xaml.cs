using System.Windows.Controls;

namespace nRoute.Samples.SiteMapModule.Views
{
    public partial class RecentOrders : UserControl
    {
        #region Constructors (1)

        /// <summary>
        /// Only loads the XAML; nothing is added in code.
        /// </summary>
        public RecentOrders()
        {
            InitializeComponent();
        }

        #endregion Constructors
    }
}
