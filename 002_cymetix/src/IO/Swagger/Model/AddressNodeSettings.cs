using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A saved address node.
    /// </summary>
    [DataContract]
    public class AddressNodeSettings : TransformationNodeSettings
    {
        /// <summary>
        /// Kinds of address.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum AddressTypeEnum
        {
            /// <summary>
            /// Enum Us for value: us
            /// </summary>
            [EnumMember(Value = "us")]
            Us = 1,

            /// <summary>
            /// Enum ExtAddress for value: ext_address
            /// </summary>
            [EnumMember(Value = "ext_address")]
            ExtAddress = 2,

            /// <summary>
            /// Enum Address for value: address
            /// </summary>
            [EnumMember(Value = "address")]
            Address = 3
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddressNodeSettings" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected AddressNodeSettings() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="AddressNodeSettings" /> class.
        /// </summary>
        /// <param name="nodeId">Unique identification of node.</param>
        /// <param name="x">X-axis position of node.</param>
        /// <param name="y">Y-axis position of node.</param>
        /// <param name="addressType">Kind of address the node parses.</param>
        /// <param name="inputsCount">Number of inputs.</param>
        /// <param name="transformationOutputs">Outputs of the node.</param>
        public AddressNodeSettings(string nodeId = null, decimal? x = null, decimal? y = null, AddressTypeEnum? addressType = null, int? inputsCount = null, TransformationOutputs transformationOutputs = null) : base(nodeId, x, y, transformationOutputs)
        {
            this.AddressType = addressType;
            this.InputsCount = inputsCount;
        }

        /// <summary>
        /// Kind of address the node parses.
        /// </summary>
        [DataMember(Name="address_type", EmitDefaultValue=false)]
        public AddressTypeEnum? AddressType { get; set; }

        /// <summary>
        /// Number of inputs.
        /// </summary>
        [DataMember(Name="inputs_count", EmitDefaultValue=false)]
        public int? InputsCount { get; set; }
    }
}
