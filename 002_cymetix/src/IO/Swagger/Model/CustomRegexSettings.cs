using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A profiler column type that the user defined: its name and the regular expression its values match.
    /// </summary>
    [DataContract]
    public class CustomRegexSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomRegexSettings" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected CustomRegexSettings() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomRegexSettings" /> class.
        /// </summary>
        /// <param name="typeName">Name of the column type.</param>
        /// <param name="regex">Regular expression that the values of the type match.</param>
        public CustomRegexSettings(string typeName = null, string regex = null)
        {
            this.TypeName = typeName;
            this.Regex = regex;
        }

        /// <summary>
        /// Name of the column type.
        /// </summary>
        [DataMember(Name="type_name", EmitDefaultValue=false)]
        public string TypeName { get; set; }

        /// <summary>
        /// Regular expression that the values of the type match.
        /// </summary>
        [DataMember(Name="regex", EmitDefaultValue=false)]
        public string Regex { get; set; }
    }
}
