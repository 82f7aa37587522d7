using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A link from an output of a node to an input of another.
    /// </summary>
    [DataContract]
    public class Connection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Connection" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected Connection() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="Connection" /> class.
        /// </summary>
        /// <param name="start">Where the link starts.</param>
        /// <param name="end">Where the link ends.</param>
        public Connection(ConnectionPoint start = null, ConnectionPoint end = null)
        {
            this.Start = start;
            this.End = end;
        }

        /// <summary>
        /// Where the link starts.
        /// </summary>
        [DataMember(Name="start", EmitDefaultValue=false)]
        public ConnectionPoint Start { get; set; }

        /// <summary>
        /// Where the link ends.
        /// </summary>
        [DataMember(Name="end", EmitDefaultValue=false)]
        public ConnectionPoint End { get; set; }
    }
}
