using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The address nodes of a transformation.
    /// </summary>
    [DataContract]
    public class AddressNodeSettingsList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddressNodeSettingsList" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected AddressNodeSettingsList() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="AddressNodeSettingsList" /> class.
        /// </summary>
        /// <param name="nodeSettings">Node settings.</param>
        public AddressNodeSettingsList(List<AddressNodeSettings> nodeSettings = null)
        {
            this.NodeSettings = nodeSettings;
        }

        /// <summary>
        /// Node settings.
        /// </summary>
        [DataMember(Name="node_settings", EmitDefaultValue=false)]
        public List<AddressNodeSettings> NodeSettings { get; set; }
    }
}
