using System;

namespace nRoute.Navigation
{
    /// <summary>
    /// Maps the class it is put on to a URL, so that navigating to that URL shows a new instance
    /// of it under the given title.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class MapNavigationContentAttribute : Attribute
    {
        #region Constructors (1)

        public MapNavigationContentAttribute(string url, string title)
        {
            Url = url;
            Title = title;
        }

        #endregion Constructors

        #region Properties (2)

        public string Url { get; private set; }

        public string Title { get; private set; }

        #endregion Properties
    }
}
