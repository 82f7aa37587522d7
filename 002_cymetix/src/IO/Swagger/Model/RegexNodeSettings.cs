using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A saved regex node.
    /// </summary>
    [DataContract]
    public class RegexNodeSettings : TransformationNodeSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RegexNodeSettings" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected RegexNodeSettings() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RegexNodeSettings" /> class.
        /// </summary>
        /// <param name="nodeId">Unique identification of node.</param>
        /// <param name="x">X-axis position of node.</param>
        /// <param name="y">Y-axis position of node.</param>
        /// <param name="regex">Regular expression of the node.</param>
        /// <param name="transformationOutputs">Outputs of the node.</param>
        public RegexNodeSettings(string nodeId = null, decimal? x = null, decimal? y = null, string regex = null, TransformationOutputs transformationOutputs = null) : base(nodeId, x, y, transformationOutputs)
        {
            this.Regex = regex;
        }

        /// <summary>
        /// Regular expression of the node.
        /// </summary>
        [DataMember(Name="regex", EmitDefaultValue=false)]
        public string Regex { get; set; }
    }
}
