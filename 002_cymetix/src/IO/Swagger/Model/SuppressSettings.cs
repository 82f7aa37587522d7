using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A profile figure of a field whose records are suppressed.
    /// </summary>
    [DataContract]
    public class SuppressSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SuppressSettings" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected SuppressSettings() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="SuppressSettings" /> class.
        /// </summary>
        /// <param name="fieldName">Field name.</param>
        /// <param name="statName">Name of the figure, such as "min".</param>
        public SuppressSettings(string fieldName = null, string statName = null)
        {
            this.FieldName = fieldName;
            this.StatName = statName;
        }

        /// <summary>
        /// Field name.
        /// </summary>
        [DataMember(Name="field_name", EmitDefaultValue=false)]
        public string FieldName { get; set; }

        /// <summary>
        /// Name of the figure, such as "min".
        /// </summary>
        [DataMember(Name="stat_name", EmitDefaultValue=false)]
        public string StatName { get; set; }
    }
}
