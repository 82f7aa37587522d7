using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// column name and display index
    /// </summary>
    [DataContract]
    public class MatchingResultColumn :  IEquatable<MatchingResultColumn>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MatchingResultColumn" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected MatchingResultColumn() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="MatchingResultColumn" /> class.
        /// </summary>
        /// <param name="name">Column name and column Id in the result table. (required).</param>
        /// <param name="kind">Matching result column kind.</param>
        /// <param name="displayIndex">Column ordered index in a result Grid view (required).</param>
        /// <param name="columnMatchingRule">columnMatchingRule.</param>
        public MatchingResultColumn(string name = default(string), KindEnum kind = default(KindEnum), int? displayIndex = default(int?), ColumnMatchingRule columnMatchingRule = default(ColumnMatchingRule))
        {
            // to ensure "name" is required (not null)
            if (name == null)
            {
                // Name is checked first, then displayIndex. Kind is assigned between them without
                // a check because an enum cannot be null.
                throw new InvalidDataException("name is a required property for MatchingResultColumn and cannot be null");
            }
            else
            {
                this.Name = name;
            }

            // If kind is not passed, it stays default(KindEnum), which is 0. No named member has
            // the value 0, because the members start at 1. With EmitDefaultValue=false, a kind of
            // 0 is left out of the JSON.
            this.Kind = kind;
            // to ensure "displayIndex" is required (not null)
            if (displayIndex == null)
            {
                throw new InvalidDataException("displayIndex is a required property for MatchingResultColumn and cannot be null");
            }
            else
            {
                this.DisplayIndex = displayIndex;
            }
            // ColumnMatchingRule is optional and is stored as given, including null.
            this.ColumnMatchingRule = columnMatchingRule;
        }
        
        /// <summary>
        /// Matching result column kind.
        /// </summary>
        /// <value>Matching result column kind.</value>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum KindEnum
        {
            /// <summary>
            /// Enum Id for value: id
            /// </summary>
            [EnumMember(Value = "id")]
            Id = 1,
            /// <summary>
            /// Enum Golden for value: golden
            /// </summary>
            [EnumMember(Value = "golden")]
            Golden = 2,
            /// <summary>
            /// Enum Notmatch for value: not_match
            /// </summary>
            [EnumMember(Value = "not_match")]
            Notmatch = 3,
            /// <summary>
            /// Enum Datasourceid for value: data_source_id
            /// </summary>
            [EnumMember(Value = "data_source_id")]
            Datasourceid = 4,
            /// <summary>
            /// Enum Rowid for value: row_id
            /// </summary>
            [EnumMember(Value = "row_id")]
            Rowid = 5,
            /// <summary>
            /// Enum Matchdatasourceid for value: match_data_source_id
            /// </summary>
            [EnumMember(Value = "match_data_source_id")]
            Matchdatasourceid = 6,
            /// <summary>
            /// Enum Matchrowid for value: match_row_id
            /// </summary>
            [EnumMember(Value = "match_row_id")]
            Matchrowid = 7,
            /// <summary>
            /// Enum Score for value: score
            /// </summary>
            [EnumMember(Value = "score")]
            Score = 8,
            /// <summary>
            /// Enum Rulescore for value: rule_score
            /// </summary>
            [EnumMember(Value = "rule_score")]
            Rulescore = 9,
            /// <summary>
            /// Enum Colscore for value: col_score
            /// </summary>
            [EnumMember(Value = "col_score")]
            Colscore = 10,
            /// <summary>
            /// Enum Confidencescore for value: confidence_score
            /// </summary>
            [EnumMember(Value = "confidence_score")]
            Confidencescore = 11,
            /// <summary>
            /// Enum Ruleconfidencescore for value: rule_confidence_score
            /// </summary>
            [EnumMember(Value = "rule_confidence_score")]
            Ruleconfidencescore = 12,
            /// <summary>
            /// Enum Colconfidencescore for value: col_confidence_score
            /// </summary>
            [EnumMember(Value = "col_confidence_score")]
            Colconfidencescore = 13,
            /// <summary>
            /// Enum Data for value: data
            /// </summary>
            [EnumMember(Value = "data")]
            Data = 14        }

        /// <summary>
        /// Matching result column kind.
        /// </summary>
        /// <value>Matching result column kind.</value>
        [DataMember(Name="kind", EmitDefaultValue=false)]
        public KindEnum Kind { get; set; }
        /// <summary>
        /// Column name and column Id in the result table.
        /// </summary>
        /// <value>Column name and column Id in the result table.</value>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Column ordered index in a result Grid view
        /// </summary>
        /// <value>Column ordered index in a result Grid view</value>
        [DataMember(Name="display_index", EmitDefaultValue=false)]
        public int? DisplayIndex { get; set; }

        /// <summary>
        /// Gets or Sets ColumnMatchingRule
        /// </summary>
        [DataMember(Name="column_matching_rule", EmitDefaultValue=false)]
        public ColumnMatchingRule ColumnMatchingRule { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class MatchingResultColumn {\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            // This prints the C# member name, such as Notmatch, not the wire value not_match.
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  DisplayIndex: ").Append(DisplayIndex).Append("\n");
            sb.Append("  ColumnMatchingRule: ").Append(ColumnMatchingRule).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // StringEnumConverter writes the EnumMember value, so KindEnum.Notmatch becomes
            // "not_match". Renaming a C# member leaves the JSON unchanged, but changing a Value
            // string does not. DisplayIndex 0 is still written because the default of int? is
            // null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as MatchingResultColumn);
        }

        /// <summary>
        /// Returns true if MatchingResultColumn instances are equal
        /// </summary>
        /// <param name="input">Instance of MatchingResultColumn to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(MatchingResultColumn input)
        {
            if (input == null)
                return false;

            // Kind and DisplayIndex compare by value. ColumnMatchingRule compares through its own
            // Equals.
            return 
                (
                    this.Name == input.Name ||
                    (this.Name != null &&
                    this.Name.Equals(input.Name))
                ) && 
                (
                    this.Kind == input.Kind ||
                    (this.Kind != null &&
                    this.Kind.Equals(input.Kind))
                ) && 
                (
                    this.DisplayIndex == input.DisplayIndex ||
                    (this.DisplayIndex != null &&
                    this.DisplayIndex.Equals(input.DisplayIndex))
                ) && 
                (
                    this.ColumnMatchingRule == input.ColumnMatchingRule ||
                    (this.ColumnMatchingRule != null &&
                    this.ColumnMatchingRule.Equals(input.ColumnMatchingRule))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // Kind always adds a term because an enum value is never null. For example, a
                // deserialized column with no name, Kind Golden (2), DisplayIndex 4 and no rule
                // gives 41 * 59 + 2 = 2421, then 2421 * 59 + 4 = 142843.
                int hashCode = 41;
                if (this.Name != null)
                    hashCode = hashCode * 59 + this.Name.GetHashCode();
                if (this.Kind != null)
                    hashCode = hashCode * 59 + this.Kind.GetHashCode();
                if (this.DisplayIndex != null)
                    hashCode = hashCode * 59 + this.DisplayIndex.GetHashCode();
                if (this.ColumnMatchingRule != null)
                    hashCode = hashCode * 59 + this.ColumnMatchingRule.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // This method yields no results, so validation passes even when Name or DisplayIndex
            // came back null from JSON.
            yield break;
        }
    }
}
