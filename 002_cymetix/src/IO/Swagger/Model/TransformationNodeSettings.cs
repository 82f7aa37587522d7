using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// What the saved nodes of a transformation have in common: their ID, position and outputs.
    /// </summary>
    [DataContract]
    public class TransformationNodeSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TransformationNodeSettings" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected TransformationNodeSettings() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TransformationNodeSettings" /> class.
        /// </summary>
        /// <param name="nodeId">Unique identification of node.</param>
        /// <param name="x">X-axis position of node.</param>
        /// <param name="y">Y-axis position of node.</param>
        /// <param name="transformationOutputs">Outputs of the node.</param>
        public TransformationNodeSettings(string nodeId = null, decimal? x = null, decimal? y = null, TransformationOutputs transformationOutputs = null)
        {
            this.NodeId = nodeId;
            this.X = x;
            this.Y = y;
            this.TransformationOutputs = transformationOutputs;
        }

        /// <summary>
        /// Unique identification of node.
        /// </summary>
        [DataMember(Name="node_id", EmitDefaultValue=false)]
        public string NodeId { get; set; }

        /// <summary>
        /// X-axis position of node.
        /// </summary>
        [DataMember(Name="x", EmitDefaultValue=false)]
        public decimal? X { get; set; }

        /// <summary>
        /// Y-axis position of node.
        /// </summary>
        [DataMember(Name="y", EmitDefaultValue=false)]
        public decimal? Y { get; set; }

        /// <summary>
        /// Outputs of the node.
        /// </summary>
        [DataMember(Name="transformation_outputs", EmitDefaultValue=false)]
        public TransformationOutputs TransformationOutputs { get; set; }
    }
}
