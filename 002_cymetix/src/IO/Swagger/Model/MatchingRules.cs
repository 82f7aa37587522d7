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
    /// Matching rules for specific columns
    /// </summary>
    [DataContract]
    public class MatchingRules :  IEquatable<MatchingRules>, IValidatableObject
    {
        /// <summary>
        /// Defines EmptyScoreWeight
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum EmptyScoreWeightEnum
        {
            /// <summary>
            /// Enum Zero for value: zero
            /// </summary>
            [EnumMember(Value = "zero")]
            Zero = 1,
            /// <summary>
            /// Enum Finallevel for value: final_level
            /// </summary>
            [EnumMember(Value = "final_level")]
            Finallevel = 2,
            /// <summary>
            /// Enum One for value: one
            /// </summary>
            [EnumMember(Value = "one")]
            One = 3        }

                /// <summary>
        /// Gets or Sets EmptyScoreWeight
        /// </summary>
        [DataMember(Name="empty_score_weight", EmitDefaultValue=false)]
        public EmptyScoreWeightEnum? EmptyScoreWeight { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="MatchingRules" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected MatchingRules() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="MatchingRules" /> class.
        /// </summary>
        /// <param name="blockingLevel">Minimal matching score threshould for secondary records matching (required).</param>
        /// <param name="finalLevel">Minimal matching score threshould for primary records matching (required).</param>
        /// <param name="maxZeroScores">Max count of zero scores/leveles during top score calculation for secondary/generic columns (required).</param>
        /// <param name="maxEmptyColCount">Max count of empty columns during top score calculation for secondary/generic columns (maxEmptyColCount&#x3D;0 if not defined).</param>
        /// <param name="emptyScoreWeight">Weight of empty score for final score calculation (emptyScoreWeight&#x3D;&#39;zero&#39; if not defined).</param>
        /// <param name="columnRules">List of rules of specific columns (required).</param>
        public MatchingRules(decimal? blockingLevel = default(decimal?), decimal? finalLevel = default(decimal?), int? maxZeroScores = default(int?), int? maxEmptyColCount = default(int?), EmptyScoreWeightEnum? emptyScoreWeight = default(EmptyScoreWeightEnum?), List<ColumnMatchingRule> columnRules = default(List<ColumnMatchingRule>))
        {
            // to ensure "blockingLevel" is required (not null)
            if (blockingLevel == null)
            {
                // The checks run in the order blockingLevel, finalLevel, maxZeroScores,
                // columnRules, and the first null throws. Only null is rejected. Neither level has
                // a range check, and no relation between blockingLevel and finalLevel is checked
                // here.
                throw new InvalidDataException("blockingLevel is a required property for MatchingRules and cannot be null");
            }
            else
            {
                this.BlockingLevel = blockingLevel;
            }
            // to ensure "finalLevel" is required (not null)
            if (finalLevel == null)
            {
                throw new InvalidDataException("finalLevel is a required property for MatchingRules and cannot be null");
            }
            else
            {
                this.FinalLevel = finalLevel;
            }
            // to ensure "maxZeroScores" is required (not null)
            if (maxZeroScores == null)
            {
                throw new InvalidDataException("maxZeroScores is a required property for MatchingRules and cannot be null");
            }
            else
            {
                this.MaxZeroScores = maxZeroScores;
            }
            // to ensure "columnRules" is required (not null)
            if (columnRules == null)
            {
                throw new InvalidDataException("columnRules is a required property for MatchingRules and cannot be null");
            }
            else
            {
                this.ColumnRules = columnRules;
            }
            // Both optional values accept null. A null value is left out of the JSON, which the
            // parameter docs describe as maxEmptyColCount = 0 and emptyScoreWeight = 'zero'.
            this.MaxEmptyColCount = maxEmptyColCount;
            // EmptyScoreWeight is written as "zero", "final_level" or "one". The enum members
            // start at 1, but the property is nullable, so an unset weight is null rather than 0.
            this.EmptyScoreWeight = emptyScoreWeight;
        }
        
        /// <summary>
        /// Minimal matching score threshould for secondary records matching
        /// </summary>
        /// <value>Minimal matching score threshould for secondary records matching</value>
        [DataMember(Name="blocking_level", EmitDefaultValue=false)]
        public decimal? BlockingLevel { get; set; }

        /// <summary>
        /// Minimal matching score threshould for primary records matching
        /// </summary>
        /// <value>Minimal matching score threshould for primary records matching</value>
        [DataMember(Name="final_level", EmitDefaultValue=false)]
        public decimal? FinalLevel { get; set; }

        /// <summary>
        /// Max count of zero scores/leveles during top score calculation for secondary/generic columns
        /// </summary>
        /// <value>Max count of zero scores/leveles during top score calculation for secondary/generic columns</value>
        [DataMember(Name="max_zero_scores", EmitDefaultValue=false)]
        public int? MaxZeroScores { get; set; }

        /// <summary>
        /// Max count of empty columns during top score calculation for secondary/generic columns (maxEmptyColCount&#x3D;0 if not defined).
        /// </summary>
        /// <value>Max count of empty columns during top score calculation for secondary/generic columns (maxEmptyColCount&#x3D;0 if not defined).</value>
        [DataMember(Name="max_empty_col_count", EmitDefaultValue=false)]
        public int? MaxEmptyColCount { get; set; }

        /// <summary>
        /// List of rules of specific columns
        /// </summary>
        /// <value>List of rules of specific columns</value>
        [DataMember(Name="column_rules", EmitDefaultValue=false)]
        public List<ColumnMatchingRule> ColumnRules { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class MatchingRules {\n");
            // Decimals are formatted with the current culture, so the decimal separator may print
            // as a comma.
            sb.Append("  BlockingLevel: ").Append(BlockingLevel).Append("\n");
            sb.Append("  FinalLevel: ").Append(FinalLevel).Append("\n");
            sb.Append("  MaxZeroScores: ").Append(MaxZeroScores).Append("\n");
            sb.Append("  MaxEmptyColCount: ").Append(MaxEmptyColCount).Append("\n");
            sb.Append("  EmptyScoreWeight: ").Append(EmptyScoreWeight).Append("\n");
            sb.Append("  ColumnRules: ").Append(ColumnRules).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The JSON uses the DataMember names, such as blocking_level and column_rules. Column
            // rules nest through ColumnMatchingRule's own contract.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as MatchingRules);
        }

        /// <summary>
        /// Returns true if MatchingRules instances are equal
        /// </summary>
        /// <param name="input">Instance of MatchingRules to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(MatchingRules input)
        {
            if (input == null)
                return false;

            // Decimals compare by numeric value, so 0.5 and 0.50 are equal. ColumnRules must hold
            // equal elements in the same order.
            return 
                (
                    this.BlockingLevel == input.BlockingLevel ||
                    (this.BlockingLevel != null &&
                    this.BlockingLevel.Equals(input.BlockingLevel))
                ) && 
                (
                    this.FinalLevel == input.FinalLevel ||
                    (this.FinalLevel != null &&
                    this.FinalLevel.Equals(input.FinalLevel))
                ) && 
                (
                    this.MaxZeroScores == input.MaxZeroScores ||
                    (this.MaxZeroScores != null &&
                    this.MaxZeroScores.Equals(input.MaxZeroScores))
                ) && 
                (
                    this.MaxEmptyColCount == input.MaxEmptyColCount ||
                    (this.MaxEmptyColCount != null &&
                    this.MaxEmptyColCount.Equals(input.MaxEmptyColCount))
                ) && 
                (
                    this.EmptyScoreWeight == input.EmptyScoreWeight ||
                    (this.EmptyScoreWeight != null &&
                    this.EmptyScoreWeight.Equals(input.EmptyScoreWeight))
                ) && 
                (
                    this.ColumnRules == input.ColumnRules ||
                    this.ColumnRules != null &&
                    input.ColumnRules != null &&
                    this.ColumnRules.SequenceEqual(input.ColumnRules)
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
                // A zero still adds a term while a null is skipped. With only MaxZeroScores = 3
                // set, the hash is 41 * 59 + 3 = 2422. Setting MaxEmptyColCount = 0 as well makes
                // it 2422 * 59 + 0 = 142898.
                int hashCode = 41;
                if (this.BlockingLevel != null)
                    hashCode = hashCode * 59 + this.BlockingLevel.GetHashCode();
                if (this.FinalLevel != null)
                    hashCode = hashCode * 59 + this.FinalLevel.GetHashCode();
                if (this.MaxZeroScores != null)
                    hashCode = hashCode * 59 + this.MaxZeroScores.GetHashCode();
                if (this.MaxEmptyColCount != null)
                    hashCode = hashCode * 59 + this.MaxEmptyColCount.GetHashCode();
                if (this.EmptyScoreWeight != null)
                    hashCode = hashCode * 59 + this.EmptyScoreWeight.GetHashCode();
                if (this.ColumnRules != null)
                    hashCode = hashCode * 59 + this.ColumnRules.Aggregate(41, (h, e) => h * 59 + (e?.GetHashCode() ?? 0));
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
            // This method yields no results, so null levels or counts from deserialization pass
            // validation.
            yield break;
        }
    }
}
