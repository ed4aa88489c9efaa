namespace nRoute.Navigation
{
    /// <summary>
    /// How a navigation request ended.
    /// </summary>
    public enum ResponseStatus
    {
        Success,
        UrlNotFound
    }

    /// <summary>
    /// The result of a navigation request: its status and, on success, the content and its title.
    /// </summary>
    public class NavigationResponse
    {
        #region Constructors (1)

        public NavigationResponse(NavigationRequest request, ResponseStatus status, object content, string title)
        {
            Request = request;
            Status = status;
            Content = content;
            Title = title;
        }

        #endregion Constructors

        #region Properties (4)

        public NavigationRequest Request { get; private set; }

        public ResponseStatus Status { get; private set; }

        public object Content { get; private set; }

        public string Title { get; private set; }

        #endregion Properties
    }
}
