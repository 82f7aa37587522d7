using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The outputs of the entry of a transformation.
    /// </summary>
    [DataContract]
    public class TransformationParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TransformationParams" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected TransformationParams() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TransformationParams" /> class.
        /// </summary>
        /// <param name="outputs">Outputs.</param>
        /// <param name="outputNames">Output names.</param>
        public TransformationParams(TransformationOutputs outputs = null, List<string> outputNames = null)
        {
            this.Outputs = outputs;
            this.OutputNames = outputNames;
        }

        /// <summary>
        /// Outputs.
        /// </summary>
        [DataMember(Name="outputs", EmitDefaultValue=false)]
        public TransformationOutputs Outputs { get; set; }

        /// <summary>
        /// Output names.
        /// </summary>
        [DataMember(Name="output_names", EmitDefaultValue=false)]
        public List<string> OutputNames { get; set; }
    }
}
