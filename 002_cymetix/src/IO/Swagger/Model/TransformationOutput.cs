using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// An output of a transformation node.
    /// </summary>
    [DataContract]
    public class TransformationOutput
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TransformationOutput" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected TransformationOutput() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TransformationOutput" /> class.
        /// </summary>
        /// <param name="included">Whether the output goes on to the result.</param>
        /// <param name="outputId">Output ID.</param>
        /// <param name="outputColumnName">Column the output gives.</param>
        public TransformationOutput(bool? included = null, string outputId = null, string outputColumnName = null)
        {
            this.Included = included;
            this.OutputId = outputId;
            this.OutputColumnName = outputColumnName;
        }

        /// <summary>
        /// Whether the output goes on to the result.
        /// </summary>
        [DataMember(Name="included", EmitDefaultValue=false)]
        public bool? Included { get; set; }

        /// <summary>
        /// Output ID.
        /// </summary>
        [DataMember(Name="output_id", EmitDefaultValue=false)]
        public string OutputId { get; set; }

        /// <summary>
        /// Column the output gives.
        /// </summary>
        [DataMember(Name="output_column_name", EmitDefaultValue=false)]
        public string OutputColumnName { get; set; }
    }
}
