using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The rules of the lookup nodes of a transformation.
    /// </summary>
    [DataContract]
    public class ContainerNomenclatorRuleList
    {
        /// <summary>
        /// Rules of each lookup node.
        /// </summary>
        [DataMember(Name="rules", EmitDefaultValue=false)]
        public List<NomenclatorNodeRuleList> Rules { get; set; }
    }
}
