namespace nRoute.Navigation
{
    /// <summary>
    /// The receiver of navigation results, such as the window or frame that shows the content.
    /// </summary>
    public interface INavigationHandler
    {
        void ProcessResponse(NavigationResponse response);
    }
}
