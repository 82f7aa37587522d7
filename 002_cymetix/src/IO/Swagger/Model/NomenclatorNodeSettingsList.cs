using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The lookup nodes of a transformation.
    /// </summary>
    [DataContract]
    public class NomenclatorNodeSettingsList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NomenclatorNodeSettingsList" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected NomenclatorNodeSettingsList() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="NomenclatorNodeSettingsList" /> class.
        /// </summary>
        /// <param name="nodeSettings">Node settings.</param>
        public NomenclatorNodeSettingsList(List<NomenclatorNodeSettings> nodeSettings = null)
        {
            this.NodeSettings = nodeSettings;
        }

        /// <summary>
        /// Node settings.
        /// </summary>
        [DataMember(Name="node_settings", EmitDefaultValue=false)]
        public List<NomenclatorNodeSettings> NodeSettings { get; set; }
    }
}
