using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Links between nodes.
    /// </summary>
    [DataContract]
    public class ConnectionsArray
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionsArray" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected ConnectionsArray() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionsArray" /> class.
        /// </summary>
        /// <param name="connections">Links.</param>
        public ConnectionsArray(List<Connection> connections = null)
        {
            this.Connections = connections;
        }

        /// <summary>
        /// Links.
        /// </summary>
        [DataMember(Name="connections", EmitDefaultValue=false)]
        public List<Connection> Connections { get; set; }
    }
}
