using nRoute.Components;

namespace nRoute.Actions
{
    /// <summary>
    /// The receiver of an action requested by URL.
    /// </summary>
    public interface IActionHandler
    {
        void ProcessAction(string actionUrl, ParametersDictionary parameters);
    }
}
