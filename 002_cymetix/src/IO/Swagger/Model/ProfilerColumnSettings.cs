using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A column a profiler node profiles, and the type its values are checked against.
    /// </summary>
    [DataContract]
    public class ProfilerColumnSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProfilerColumnSettings" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected ProfilerColumnSettings() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ProfilerColumnSettings" /> class.
        /// </summary>
        /// <param name="name">Name shown for the column.</param>
        /// <param name="columnName">Column name.</param>
        /// <param name="typeName">Name of the column type.</param>
        /// <param name="regex">Regular expression that values of the type match.</param>
        public ProfilerColumnSettings(string name = null, string columnName = null, string typeName = null, string regex = null)
        {
            this.Name = name;
            this.ColumnName = columnName;
            this.TypeName = typeName;
            this.Regex = regex;
        }

        /// <summary>
        /// Name shown for the column.
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Column name.
        /// </summary>
        [DataMember(Name="column_name", EmitDefaultValue=false)]
        public string ColumnName { get; set; }

        /// <summary>
        /// Name of the column type.
        /// </summary>
        [DataMember(Name="type_name", EmitDefaultValue=false)]
        public string TypeName { get; set; }

        /// <summary>
        /// Regular expression that values of the type match.
        /// </summary>
        [DataMember(Name="regex", EmitDefaultValue=false)]
        public string Regex { get; set; }
    }
}
