using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// One cell of a page of rows: its value as text and the name of its type.
    /// </summary>
    [DataContract]
    public class Item
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Item" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected Item() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="Item" /> class.
        /// </summary>
        /// <param name="value">Cell value as text; null for a null cell.</param>
        /// <param name="typeName">Type of the value: string, int, real, null, bool or blob.</param>
        public Item(string value = null, string typeName = null)
        {
            this.Value = value;
            this.TypeName = typeName;
        }

        /// <summary>
        /// Cell value as text; null for a null cell.
        /// </summary>
        [DataMember(Name="value", EmitDefaultValue=false)]
        public string Value { get; set; }

        /// <summary>
        /// Type of the value: string, int, real, null, bool or blob.
        /// </summary>
        [DataMember(Name="type_name", EmitDefaultValue=false)]
        public string TypeName { get; set; }
    }
}
