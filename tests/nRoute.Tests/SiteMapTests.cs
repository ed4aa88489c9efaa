/*
 * Tests the site map read from SiteMap.xml: the order pages that OrdersViewModel exposes, and how
 * SiteMapService caches the map and looks up keys.
 */
using System.Linq;
using nRoute.Samples.SiteMapModule.ViewModels;
using nRoute.SiteMaps;
using Xunit;

namespace nRoute.Tests
{
    public class SiteMapTests
    {
        [Fact]
        public void OrdersViewModelExposesTheOrderPagesInOrder()
        {
            OrdersViewModel viewModel = new OrdersViewModel();

            Assert.Equal(new[] { "Recent Orders", "Pending Orders", "Completed Orders" },
                viewModel.SiteMapNodes.Select(n => n.Title));
            Assert.Equal(new[] { "Orders/Recent/", "Orders/Pending/", "Orders/Completed/" },
                viewModel.SiteMapNodes.Select(n => n.Url));
        }

        [Fact]
        public void SiteMapIsReadOnceAndResolvesKeysAtAnyDepth()
        {
            // Both loads hand back the same instance, because the map is read on the first call
            // and kept in a static field.
            SiteMap first = null, second = null;
            SiteMapService.LoadSiteMap(s => first = s);
            SiteMapService.LoadSiteMap(s => second = s);

            Assert.Same(first, second);
            // PendingOrders is found by the recursive search through child nodes, wherever it
            // sits.
            Assert.Equal("Pending Orders", SiteMapService.ResolveSiteMapNode("PendingOrders").Title);
            Assert.Null(SiteMapService.ResolveSiteMapNode("Unknown"));
        }
    }
}
