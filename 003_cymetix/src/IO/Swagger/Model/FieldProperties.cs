using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Description of a field.
    /// </summary>
    [DataContract]
    public class FieldProperties
    {
        /// <summary>
        /// Field name.
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }
    }
}
