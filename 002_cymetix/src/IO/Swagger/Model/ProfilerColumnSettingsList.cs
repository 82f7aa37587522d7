using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The columns a profiler node profiles.
    /// </summary>
    [DataContract]
    public class ProfilerColumnSettingsList : List<ProfilerColumnSettings>
    {
    }
}
