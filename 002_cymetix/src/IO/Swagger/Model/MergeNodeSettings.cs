using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A saved merge node, which joins its inputs with a separator.
    /// </summary>
    [DataContract]
    public class MergeNodeSettings : TransformationNodeSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MergeNodeSettings" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected MergeNodeSettings() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="MergeNodeSettings" /> class.
        /// </summary>
        /// <param name="nodeId">Unique identification of node.</param>
        /// <param name="x">X-axis position of node.</param>
        /// <param name="y">Y-axis position of node.</param>
        /// <param name="inputsCount">Number of inputs.</param>
        /// <param name="separator">Text put between the inputs.</param>
        /// <param name="transformationOutputs">Outputs of the node.</param>
        public MergeNodeSettings(string nodeId = null, decimal? x = null, decimal? y = null, int? inputsCount = null, string separator = null, TransformationOutputs transformationOutputs = null) : base(nodeId, x, y, transformationOutputs)
        {
            this.InputsCount = inputsCount;
            this.Separator = separator;
        }

        /// <summary>
        /// Number of inputs.
        /// </summary>
        [DataMember(Name="inputs_count", EmitDefaultValue=false)]
        public int? InputsCount { get; set; }

        /// <summary>
        /// Text put between the inputs.
        /// </summary>
        [DataMember(Name="separator", EmitDefaultValue=false)]
        public string Separator { get; set; }
    }
}
