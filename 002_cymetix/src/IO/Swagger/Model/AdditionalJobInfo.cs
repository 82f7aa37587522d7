using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A further figure that a job reports, with its description.
    /// </summary>
    [DataContract]
    public class AdditionalJobInfo
    {
        /// <summary>
        /// What the figure tells.
        /// </summary>
        [DataMember(Name="description", EmitDefaultValue=false)]
        public string Description { get; set; }

        /// <summary>
        /// The figure.
        /// </summary>
        [DataMember(Name="value", EmitDefaultValue=false)]
        public string Value { get; set; }
    }
}
