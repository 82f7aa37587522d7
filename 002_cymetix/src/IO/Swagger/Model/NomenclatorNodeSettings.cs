using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A saved lookup node.
    /// </summary>
    [DataContract]
    public class NomenclatorNodeSettings : TransformationNodeSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NomenclatorNodeSettings" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected NomenclatorNodeSettings() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="NomenclatorNodeSettings" /> class.
        /// </summary>
        /// <param name="nodeId">Unique identification of node.</param>
        /// <param name="x">X-axis position of node.</param>
        /// <param name="y">Y-axis position of node.</param>
        /// <param name="maxWordCount">Most words a looked-up value may have.</param>
        /// <param name="limit">Most values looked up.</param>
        /// <param name="separators">Characters that separate words.</param>
        /// <param name="ignoreCase">Whether case is ignored.</param>
        /// <param name="rules">Rules of the node.</param>
        /// <param name="transformationOutputs">Outputs of the node.</param>
        public NomenclatorNodeSettings(string nodeId = null, decimal? x = null, decimal? y = null, int? maxWordCount = null, int? limit = null, string separators = null, bool? ignoreCase = null, NomenclatorRuleList rules = null, TransformationOutputs transformationOutputs = null) : base(nodeId, x, y, transformationOutputs)
        {
            this.MaxWordCount = maxWordCount;
            this.Limit = limit;
            this.Separators = separators;
            this.IgnoreCase = ignoreCase;
            this.Rules = rules;
        }

        /// <summary>
        /// Most words a looked-up value may have.
        /// </summary>
        [DataMember(Name="max_word_count", EmitDefaultValue=false)]
        public int? MaxWordCount { get; set; }

        /// <summary>
        /// Most values looked up.
        /// </summary>
        [DataMember(Name="limit", EmitDefaultValue=false)]
        public int? Limit { get; set; }

        /// <summary>
        /// Characters that separate words.
        /// </summary>
        [DataMember(Name="separators", EmitDefaultValue=false)]
        public string Separators { get; set; }

        /// <summary>
        /// Whether case is ignored.
        /// </summary>
        [DataMember(Name="ignore_case", EmitDefaultValue=false)]
        public bool? IgnoreCase { get; set; }

        /// <summary>
        /// Rules of the node.
        /// </summary>
        [DataMember(Name="rules", EmitDefaultValue=false)]
        public NomenclatorRuleList Rules { get; set; }
    }
}
