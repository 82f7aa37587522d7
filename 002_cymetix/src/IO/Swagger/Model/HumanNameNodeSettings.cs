using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A saved human name node.
    /// </summary>
    [DataContract]
    public class HumanNameNodeSettings : TransformationNodeSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HumanNameNodeSettings" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected HumanNameNodeSettings() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="HumanNameNodeSettings" /> class.
        /// </summary>
        /// <param name="nodeId">Unique identification of node.</param>
        /// <param name="x">X-axis position of node.</param>
        /// <param name="y">Y-axis position of node.</param>
        /// <param name="transformationOutputs">Outputs of the node.</param>
        public HumanNameNodeSettings(string nodeId = null, decimal? x = null, decimal? y = null, TransformationOutputs transformationOutputs = null) : base(nodeId, x, y, transformationOutputs)
        {
        }
    }
}
