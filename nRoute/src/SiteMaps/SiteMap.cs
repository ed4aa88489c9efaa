using System.Collections.Generic;

namespace nRoute.SiteMaps
{
    /// <summary>
    /// The application's site map: its top-level nodes.
    /// </summary>
    public class SiteMap
    {
        #region Constructors (1)

        public SiteMap(IEnumerable<SiteMapNode> nodes)
        {
            Nodes = nodes;
        }

        #endregion Constructors

        #region Properties (1)

        public IEnumerable<SiteMapNode> Nodes { get; private set; }

        #endregion Properties
    }
}
