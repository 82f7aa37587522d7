using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Which data sources and which records the final results of a match hold.
    /// </summary>
    [DataContract]
    public class MatchFinalResultsSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MatchFinalResultsSettings" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected MatchFinalResultsSettings() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="MatchFinalResultsSettings" /> class.
        /// </summary>
        /// <param name="datasources">Data sources of the final results.</param>
        /// <param name="kind">Records of the final results.</param>
        public MatchFinalResultsSettings(List<string> datasources = null, FinalResultsKind kind = null)
        {
            this.Datasources = datasources;
            this.Kind = kind;
        }

        /// <summary>
        /// Data sources of the final results.
        /// </summary>
        [DataMember(Name="datasources", EmitDefaultValue=false)]
        public List<string> Datasources { get; set; }

        /// <summary>
        /// Records of the final results.
        /// </summary>
        [DataMember(Name="kind", EmitDefaultValue=false)]
        public FinalResultsKind Kind { get; set; }
    }
}
