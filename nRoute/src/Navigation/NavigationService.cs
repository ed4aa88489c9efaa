using System;
using System.Collections.Generic;
using System.Reflection;

namespace nRoute.Navigation
{
    /// <summary>
    /// Maps URLs to content classes and answers navigation requests with new instances of them.
    /// </summary>
    public static class NavigationService
    {
        #region Fields (1)

        private static readonly Dictionary<string, Type> _contentTypes = new Dictionary<string, Type>();

        #endregion Fields

        #region Methods (2)

        // Public Methods (2) 

        /// <summary>
        /// Maps every class of the assembly that carries MapNavigationContent to its URL.
        /// </summary>
        public static void MapNavigationContent(Assembly assembly)
        {
            foreach (Type type in assembly.GetTypes())
            {
                MapNavigationContentAttribute mapping = type.GetCustomAttribute<MapNavigationContentAttribute>();
                if (mapping != null)
                {
                    _contentTypes[mapping.Url] = type;
                }
            }
        }

        /// <summary>
        /// Hands the handler a new instance of the class mapped to the request's URL with the
        /// mapping's title, or, for a URL that is not mapped, a response that says so.
        /// </summary>
        public static void Navigate(NavigationRequest request, INavigationHandler handler)
        {
            Type contentType;
            if (_contentTypes.TryGetValue(request.Url, out contentType))
            {
                handler.ProcessResponse(new NavigationResponse(request, ResponseStatus.Success,
                    Activator.CreateInstance(contentType),
                    contentType.GetCustomAttribute<MapNavigationContentAttribute>().Title));
            }
            else
            {
                handler.ProcessResponse(new NavigationResponse(request, ResponseStatus.UrlNotFound, null, null));
            }
        }

        #endregion Methods
    }
}
