using nRoute.Components;

namespace nRoute.Navigation
{
    /// <summary>
    /// A request to navigate to a URL, with the parameters that go with it.
    /// </summary>
    public class NavigationRequest
    {
        #region Constructors (1)

        public NavigationRequest(string url, ParametersDictionary parameters)
        {
            Url = url;
            Parameters = parameters;
        }

        #endregion Constructors

        #region Properties (2)

        public string Url { get; private set; }

        public ParametersDictionary Parameters { get; private set; }

        #endregion Properties
    }
}
