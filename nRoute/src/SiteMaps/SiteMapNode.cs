using System.Collections.Generic;

namespace nRoute.SiteMaps
{
    /// <summary>
    /// One page of the site map: its key, its title, its URL and the pages below it.
    /// </summary>
    public class SiteMapNode
    {
        #region Constructors (1)

        public SiteMapNode(string key, string title, string url, IEnumerable<SiteMapNode> childNodes)
        {
            Key = key;
            Title = title;
            Url = url;
            ChildNodes = childNodes;
        }

        #endregion Constructors

        #region Properties (4)

        public string Key { get; private set; }

        public string Title { get; private set; }

        public string Url { get; private set; }

        public IEnumerable<SiteMapNode> ChildNodes { get; private set; }

        #endregion Properties
    }
}
