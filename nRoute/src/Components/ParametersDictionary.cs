using System.Collections.Generic;

namespace nRoute.Components
{
    /// <summary>
    /// The named parameters that navigation and action requests carry.
    /// </summary>
    public class ParametersDictionary : Dictionary<string, object>
    {
    }
}
