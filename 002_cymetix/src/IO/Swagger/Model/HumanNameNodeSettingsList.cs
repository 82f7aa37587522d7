using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The human name nodes of a transformation.
    /// </summary>
    [DataContract]
    public class HumanNameNodeSettingsList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HumanNameNodeSettingsList" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected HumanNameNodeSettingsList() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="HumanNameNodeSettingsList" /> class.
        /// </summary>
        /// <param name="nodeSettings">Node settings.</param>
        public HumanNameNodeSettingsList(List<HumanNameNodeSettings> nodeSettings = null)
        {
            this.NodeSettings = nodeSettings;
        }

        /// <summary>
        /// Node settings.
        /// </summary>
        [DataMember(Name="node_settings", EmitDefaultValue=false)]
        public List<HumanNameNodeSettings> NodeSettings { get; set; }
    }
}
