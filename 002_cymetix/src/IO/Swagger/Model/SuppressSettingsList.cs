using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The profile figures whose records are suppressed.
    /// </summary>
    [DataContract]
    public class SuppressSettingsList : List<SuppressSettings>
    {
    }
}
