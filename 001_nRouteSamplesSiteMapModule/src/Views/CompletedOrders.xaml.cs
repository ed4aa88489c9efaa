using System.Windows.Controls;

namespace nRoute.Samples.SiteMapModule.Views
{
    public partial class CompletedOrders : UserControl
    {
        #region Constructors (1)

        /// <summary>
        /// Only loads the XAML; the content panel is declared there.
        /// </summary>
        public CompletedOrders()
        {
            InitializeComponent();
        }

        #endregion Constructors
    }
}
