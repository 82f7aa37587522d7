using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A column of a data source and how it is imported.
    /// </summary>
    [DataContract]
    public class ImportColumn
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportColumn" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected ImportColumn() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportColumn" /> class.
        /// </summary>
        /// <param name="name">Column name.</param>
        /// <param name="import">Whether the column is imported.</param>
        /// <param name="rename">Name of the column in the project table.</param>
        public ImportColumn(string name = null, bool? import = null, string rename = null)
        {
            this.Name = name;
            this.Import = import;
            this.Rename = rename;
        }

        /// <summary>
        /// Column name.
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Whether the column is imported.
        /// </summary>
        [DataMember(Name="import", EmitDefaultValue=false)]
        public bool? Import { get; set; }

        /// <summary>
        /// Name of the column in the project table.
        /// </summary>
        [DataMember(Name="rename", EmitDefaultValue=false)]
        public string Rename { get; set; }
    }
}
