using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// An input of a match node: the table it reads and the kind of node it comes from.
    /// </summary>
    [DataContract]
    public class MatchingInputNode
    {
        /// <summary>
        /// Kinds of node an input comes from.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum NodeTypeEnum
        {
            /// <summary>
            /// Enum Data for value: data
            /// </summary>
            [EnumMember(Value = "data")]
            Data = 1,

            /// <summary>
            /// Enum Transformation for value: transformation
            /// </summary>
            [EnumMember(Value = "transformation")]
            Transformation = 2
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MatchingInputNode" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected MatchingInputNode() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="MatchingInputNode" /> class.
        /// </summary>
        /// <param name="tableName">Table the input reads.</param>
        /// <param name="nodeType">Kind of node the input comes from.</param>
        public MatchingInputNode(string tableName = null, NodeTypeEnum? nodeType = null)
        {
            this.TableName = tableName;
            this.NodeType = nodeType;
        }

        /// <summary>
        /// Table the input reads.
        /// </summary>
        [DataMember(Name="table_name", EmitDefaultValue=false)]
        public string TableName { get; set; }

        /// <summary>
        /// Kind of node the input comes from.
        /// </summary>
        [DataMember(Name="node_type", EmitDefaultValue=false)]
        public NodeTypeEnum? NodeType { get; set; }
    }
}
