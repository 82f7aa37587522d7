using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// What a licence key allows.
    /// </summary>
    [DataContract]
    public class PlainValidLicenseKeyInfo
    {
        /// <summary>
        /// Kinds of licence key.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum KeyTypeEnum
        {
            /// <summary>
            /// Enum Floating for value: floating
            /// </summary>
            [EnumMember(Value = "floating")]
            Floating = 1,

            /// <summary>
            /// Enum Tokens for value: tokens
            /// </summary>
            [EnumMember(Value = "tokens")]
            Tokens = 2,

            /// <summary>
            /// Enum Node for value: node
            /// </summary>
            [EnumMember(Value = "node")]
            Node = 3,

            /// <summary>
            /// Enum Invalid for value: invalid
            /// </summary>
            [EnumMember(Value = "invalid")]
            Invalid = 4
        }

        /// <summary>
        /// Kind of the key.
        /// </summary>
        [DataMember(Name="key_type", EmitDefaultValue=false)]
        public KeyTypeEnum? KeyType { get; set; }
    }
}
