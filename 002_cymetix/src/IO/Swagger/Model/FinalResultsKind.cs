using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Which records the final results of a match hold.
    /// </summary>
    [DataContract]
    public class FinalResultsKind
    {
        /// <summary>
        /// Records of the final results.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum KindEnum
        {
            /// <summary>
            /// Enum None for value: none
            /// </summary>
            [EnumMember(Value = "none")]
            None = 1,

            /// <summary>
            /// Enum All for value: all
            /// </summary>
            [EnumMember(Value = "all")]
            All = 2,

            /// <summary>
            /// Enum Unique for value: unique
            /// </summary>
            [EnumMember(Value = "unique")]
            Unique = 3,

            /// <summary>
            /// Enum Uniqueandgolden for value: unique_and_golden
            /// </summary>
            [EnumMember(Value = "unique_and_golden")]
            Uniqueandgolden = 4,

            /// <summary>
            /// Enum Golden for value: golden
            /// </summary>
            [EnumMember(Value = "golden")]
            Golden = 5
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FinalResultsKind" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected FinalResultsKind() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="FinalResultsKind" /> class.
        /// </summary>
        /// <param name="kind">Records of the final results.</param>
        public FinalResultsKind(KindEnum? kind = null)
        {
            this.Kind = kind;
        }

        /// <summary>
        /// Records of the final results.
        /// </summary>
        [DataMember(Name="kind", EmitDefaultValue=false)]
        public KindEnum? Kind { get; set; }
    }
}
