using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The profiler column types that the user defined.
    /// </summary>
    [DataContract]
    public class CustomRegexSettingsList : List<CustomRegexSettings>
    {
    }
}
