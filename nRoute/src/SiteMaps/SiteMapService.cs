using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace nRoute.SiteMaps
{
    /// <summary>
    /// Loads the site map from SiteMap.xml in the application's base directory and finds its nodes.
    /// </summary>
    /// <remarks>
    /// The file holds a SiteMap element with nested SiteMapNode elements, each with the Key, Title
    /// and Url attributes.
    /// </remarks>
    public static class SiteMapService
    {
        #region Fields (2)

        private const string SITEMAP_FILENAME = "SiteMap.xml";
        private static SiteMap _siteMap;

        #endregion Fields

        #region Methods (4)

        // Public Methods (2) 

        /// <summary>
        /// Reads the site map on the first call and keeps it; every call hands the kept map on.
        /// </summary>
        public static void LoadSiteMap(Action<SiteMap> siteMapLoadedCallback)
        {
            if (_siteMap == null)
            {
                XDocument document = XDocument.Load(Path.Combine(AppContext.BaseDirectory, SITEMAP_FILENAME));
                _siteMap = new SiteMap(document.Root.Elements("SiteMapNode").Select(ReadNode).ToList());
            }
            siteMapLoadedCallback(_siteMap);
        }

        /// <summary>
        /// Returns the node with the given key anywhere in the loaded site map, or null.
        /// </summary>
        public static SiteMapNode ResolveSiteMapNode(string key)
        {
            return _siteMap == null ? null : FindNode(_siteMap.Nodes, key);
        }

        // Private Methods (2) 

        private static SiteMapNode ReadNode(XElement element)
        {
            return new SiteMapNode((string)element.Attribute("Key"), (string)element.Attribute("Title"),
                (string)element.Attribute("Url"), element.Elements("SiteMapNode").Select(ReadNode).ToList());
        }

        private static SiteMapNode FindNode(IEnumerable<SiteMapNode> nodes, string key)
        {
            foreach (SiteMapNode node in nodes)
            {
                SiteMapNode found = node.Key == key ? node : FindNode(node.ChildNodes, key);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        #endregion Methods
    }
}
