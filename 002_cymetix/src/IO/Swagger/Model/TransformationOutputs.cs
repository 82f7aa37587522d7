using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The outputs of a transformation node.
    /// </summary>
    [DataContract]
    public class TransformationOutputs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TransformationOutputs" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected TransformationOutputs() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TransformationOutputs" /> class.
        /// </summary>
        /// <param name="outputs">Outputs.</param>
        public TransformationOutputs(List<TransformationOutput> outputs = null)
        {
            this.Outputs = outputs;
        }

        /// <summary>
        /// Outputs.
        /// </summary>
        [DataMember(Name="outputs", EmitDefaultValue=false)]
        public List<TransformationOutput> Outputs { get; set; }
    }
}
