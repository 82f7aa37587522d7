using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The merge nodes of a transformation.
    /// </summary>
    [DataContract]
    public class MergeNodeSettingsList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MergeNodeSettingsList" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected MergeNodeSettingsList() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="MergeNodeSettingsList" /> class.
        /// </summary>
        /// <param name="nodeSettings">Node settings.</param>
        public MergeNodeSettingsList(List<MergeNodeSettings> nodeSettings = null)
        {
            this.NodeSettings = nodeSettings;
        }

        /// <summary>
        /// Node settings.
        /// </summary>
        [DataMember(Name="node_settings", EmitDefaultValue=false)]
        public List<MergeNodeSettings> NodeSettings { get; set; }
    }
}
