using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The match nodes of a project.
    /// </summary>
    [DataContract]
    public class MatchNodeSettingsList
    {
        /// <summary>
        /// Match nodes.
        /// </summary>
        [DataMember(Name="nodes", EmitDefaultValue=false)]
        public List<MatchNodeSettings> Nodes { get; set; }
    }
}
