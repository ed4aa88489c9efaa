/*
 * Defines a user control that the attribute maps to the "about:Blades" navigation address.
 */
namespace nRoute.Samples.FutureDesktop.Pages
{
    using nRoute.Navigation;
    using System.Windows.Controls;

    [MapNavigationContent("about:Blades", "Blank Blade")]
    public partial class AboutBlade : UserControl
    {
        public AboutBlade()
        {
            // Builds the XAML-defined content, which exists only after this call.
            InitializeComponent();
        }
    }
}
