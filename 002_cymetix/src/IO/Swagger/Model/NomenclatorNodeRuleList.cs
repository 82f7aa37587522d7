using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The rules of one lookup node of a transformation.
    /// </summary>
    [DataContract]
    public class NomenclatorNodeRuleList
    {
        /// <summary>
        /// Unique identification of node.
        /// </summary>
        [DataMember(Name="node_id", EmitDefaultValue=false)]
        public string NodeId { get; set; }

        /// <summary>
        /// Rules.
        /// </summary>
        [DataMember(Name="rules", EmitDefaultValue=false)]
        public List<string> Rules { get; set; }
    }
}
