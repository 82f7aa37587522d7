using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// An end of a link: a node and its connector.
    /// </summary>
    [DataContract]
    public class ConnectionPoint
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionPoint" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected ConnectionPoint() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionPoint" /> class.
        /// </summary>
        /// <param name="nodeId">Node ID.</param>
        /// <param name="ioName">Name of the connector.</param>
        public ConnectionPoint(string nodeId = null, string ioName = null)
        {
            this.NodeId = nodeId;
            this.IoName = ioName;
        }

        /// <summary>
        /// Node ID.
        /// </summary>
        [DataMember(Name="node_id", EmitDefaultValue=false)]
        public string NodeId { get; set; }

        /// <summary>
        /// Name of the connector.
        /// </summary>
        [DataMember(Name="io_name", EmitDefaultValue=false)]
        public string IoName { get; set; }
    }
}
