using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A source field to copy and the name it takes in the destination.
    /// </summary>
    [DataContract]
    public class FieldCopyInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FieldCopyInfo" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected FieldCopyInfo() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="FieldCopyInfo" /> class.
        /// </summary>
        /// <param name="name">Source field name.</param>
        /// <param name="rename">Destination field name.</param>
        public FieldCopyInfo(string name = null, string rename = null)
        {
            this.Name = name;
            this.Rename = rename;
        }

        /// <summary>
        /// Source field name.
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Destination field name.
        /// </summary>
        [DataMember(Name="rename", EmitDefaultValue=false)]
        public string Rename { get; set; }
    }
}
