/*
 * Shows the child nodes of the site map's "Orders" node. The constructor asks SiteMapService to
 * load the site map and passes SiteMapLoaded as the callback. When it runs, the callback looks up
 * "Orders" and stores that node's children.
 */
using System.Collections.Generic;
using nRoute.SiteMaps;
using nRoute.ViewModels;

namespace nRoute.Samples.SiteMapModule.ViewModels
{
    public class OrdersViewModel : ViewModelBase
    {
        #region Fields (1)

        private IEnumerable<SiteMapNode> _siteMapNodes;

        #endregion Fields

        #region Constructors (1)

        public OrdersViewModel()
        {
            LoadSiteMap();
        }

        #endregion Constructors

        #region Properties (1)

        public IEnumerable<SiteMapNode> SiteMapNodes
        {
            get { return _siteMapNodes; }
            private set { _siteMapNodes = value; }
        }

        #endregion Properties

        #region Methods (2)

        // Private Methods (2) 

        private void LoadSiteMap()
        {
            SiteMapService.LoadSiteMap(SiteMapLoaded);
        }

        private void SiteMapLoaded(SiteMap siteMap)
        {
            SiteMapNode node = SiteMapService.ResolveSiteMapNode("Orders");
            // The loaded siteMap argument is never read. If "Orders" does not resolve,
            // SiteMapNodes stays null and no change notice is raised.
            if (node != null)
            {
                SiteMapNodes = node.ChildNodes;
                NotifyPropertyChanged(() => SiteMapNodes);
            }
        }

        #endregion Methods
    }
}
