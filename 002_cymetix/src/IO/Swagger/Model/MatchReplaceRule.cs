using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// How a column of the golden record takes its value from the matched records.
    /// </summary>
    [DataContract]
    public class MatchReplaceRule : MatchDetermineRecordRule
    {
        /// <summary>
        /// When the value of the golden record is replaced.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ReplaceValueRuleEnum
        {
            /// <summary>
            /// Enum Never for value: never
            /// </summary>
            [EnumMember(Value = "never")]
            Never = 1,

            /// <summary>
            /// Enum Always for value: always
            /// </summary>
            [EnumMember(Value = "always")]
            Always = 2,

            /// <summary>
            /// Enum Iftargetisempty for value: if_target_is_empty
            /// </summary>
            [EnumMember(Value = "if_target_is_empty")]
            Iftargetisempty = 3,

            /// <summary>
            /// Enum Iftargetisnotempty for value: if_target_is_not_empty
            /// </summary>
            [EnumMember(Value = "if_target_is_not_empty")]
            Iftargetisnotempty = 4
        }

        /// <summary>
        /// When the value of the golden record is kept.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum NotReplaceValueRuleEnum
        {
            /// <summary>
            /// Enum Always for value: always
            /// </summary>
            [EnumMember(Value = "always")]
            Always = 1,

            /// <summary>
            /// Enum Ifsourceisempty for value: if_source_is_empty
            /// </summary>
            [EnumMember(Value = "if_source_is_empty")]
            Ifsourceisempty = 2,

            /// <summary>
            /// Enum Ifsourceisnotempty for value: if_source_is_not_empty
            /// </summary>
            [EnumMember(Value = "if_source_is_not_empty")]
            Ifsourceisnotempty = 3
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MatchReplaceRule" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected MatchReplaceRule() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="MatchReplaceRule" /> class.
        /// </summary>
        /// <param name="columnName">Column name.</param>
        /// <param name="possibleDataSources">Data sources the value may come from.</param>
        /// <param name="valueChooser">Which of the values is taken.</param>
        /// <param name="replaceValueRule">When the value of the golden record is replaced.</param>
        /// <param name="notReplaceValueRule">When the value of the golden record is kept.</param>
        /// <param name="useOtherColumnRule">Column whose rule this column follows, if any.</param>
        public MatchReplaceRule(string columnName = null, List<PossibleDataSource> possibleDataSources = null, ValueChooserEnum valueChooser = default(ValueChooserEnum), ReplaceValueRuleEnum replaceValueRule = default(ReplaceValueRuleEnum), NotReplaceValueRuleEnum notReplaceValueRule = default(NotReplaceValueRuleEnum), string useOtherColumnRule = null) : base(columnName, possibleDataSources, valueChooser)
        {
            this.ReplaceValueRule = replaceValueRule;
            this.NotReplaceValueRule = notReplaceValueRule;
            this.UseOtherColumnRule = useOtherColumnRule;
        }

        /// <summary>
        /// When the value of the golden record is replaced.
        /// </summary>
        [DataMember(Name="replace_value_rule", EmitDefaultValue=false)]
        public ReplaceValueRuleEnum ReplaceValueRule { get; set; }

        /// <summary>
        /// When the value of the golden record is kept.
        /// </summary>
        [DataMember(Name="not_replace_value_rule", EmitDefaultValue=false)]
        public NotReplaceValueRuleEnum NotReplaceValueRule { get; set; }

        /// <summary>
        /// Column whose rule this column follows, if any.
        /// </summary>
        [DataMember(Name="use_other_column_rule", EmitDefaultValue=false)]
        public string UseOtherColumnRule { get; set; }
    }
}
