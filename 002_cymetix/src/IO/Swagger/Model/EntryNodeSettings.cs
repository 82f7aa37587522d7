using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The saved entry of a transformation, as TransformationAddEntryPost sends it: its position and outputs.
    /// </summary>
    [DataContract]
    public class EntryNodeSettings
    {
        /// <summary>
        /// X-axis position of the entry.
        /// </summary>
        [DataMember(Name="x", EmitDefaultValue=false)]
        public decimal? X { get; set; }

        /// <summary>
        /// Y-axis position of the entry.
        /// </summary>
        [DataMember(Name="y", EmitDefaultValue=false)]
        public decimal? Y { get; set; }

        /// <summary>
        /// Outputs of the entry.
        /// </summary>
        [DataMember(Name="transformation_params", EmitDefaultValue=false)]
        public TransformationParams TransformationParams { get; set; }
    }
}
