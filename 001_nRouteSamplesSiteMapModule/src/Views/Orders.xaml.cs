using System.Windows.Controls;

namespace nRoute.Samples.SiteMapModule.Views
{
    public partial class Orders : UserControl
    {
        /// <summary>
        /// Left empty apart from InitializeComponent; the links border is declared in the XAML.
        /// </summary>
        public Orders()
        {
            InitializeComponent();
        }
    }
}
