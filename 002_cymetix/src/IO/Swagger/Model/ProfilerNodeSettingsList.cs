using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The profiler nodes of a project.
    /// </summary>
    [DataContract]
    public class ProfilerNodeSettingsList : List<ProfilerNodeSettings>
    {
    }
}
