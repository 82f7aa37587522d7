using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The regex nodes of a transformation.
    /// </summary>
    [DataContract]
    public class RegexNodeSettingsList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RegexNodeSettingsList" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected RegexNodeSettingsList() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RegexNodeSettingsList" /> class.
        /// </summary>
        /// <param name="nodeSettings">Node settings.</param>
        public RegexNodeSettingsList(List<RegexNodeSettings> nodeSettings = null)
        {
            this.NodeSettings = nodeSettings;
        }

        /// <summary>
        /// Node settings.
        /// </summary>
        [DataMember(Name="node_settings", EmitDefaultValue=false)]
        public List<RegexNodeSettings> NodeSettings { get; set; }
    }
}
