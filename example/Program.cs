using System;
using System.Windows;
using nRoute.Navigation;
using nRoute.Samples.FutureDesktop.Pages;
using nRoute.Samples.SiteMapModule.Views;

namespace nRoute.Example
{
    /// <summary>
    /// Does the host's part: maps the pages of the site-map module and the FutureDesktop pages,
    /// then shows the shell window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            NavigationService.MapNavigationContent(typeof(Orders).Assembly);
            NavigationService.MapNavigationContent(typeof(AboutBlade).Assembly);
            new Application().Run(new ShellWindow());
        }
    }
}
