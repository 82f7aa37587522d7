using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The rules of a lookup node.
    /// </summary>
    [DataContract]
    public class NomenclatorRuleList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NomenclatorRuleList" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected NomenclatorRuleList() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="NomenclatorRuleList" /> class.
        /// </summary>
        /// <param name="rules">Rules.</param>
        public NomenclatorRuleList(List<string> rules = null)
        {
            this.Rules = rules;
        }

        /// <summary>
        /// Rules.
        /// </summary>
        [DataMember(Name="rules", EmitDefaultValue=false)]
        public List<string> Rules { get; set; }
    }
}
