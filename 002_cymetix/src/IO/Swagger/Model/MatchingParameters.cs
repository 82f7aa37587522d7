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
    /// Data matching parameters
    /// </summary>
    [DataContract]
    public class MatchingParameters :  IEquatable<MatchingParameters>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MatchingParameters" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected MatchingParameters() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="MatchingParameters" /> class.
        /// </summary>
        /// <param name="name">Unique symbolic identifier of the matching. (required).</param>
        /// <param name="inputNodes">List of the record matching input nodes (required).</param>
        /// <param name="dataSourceLinks">Information about matching datasources links (required).</param>
        /// <param name="columnsLinks">Information about matching links of the sources columns and the golden records columns (required).</param>
        /// <param name="rules">New matching rules for specific columns (required).</param>
        /// <param name="multiple">If true, input records may contain multiple generic types and they will be duplicated in the result generic type groups. (required).</param>
        /// <param name="determineRecordRules">Rules for determining the \&quot;similarity\&quot; score of one record to another (required).</param>
        /// <param name="replaceRules">Golden record replacing rules (required).</param>
        /// <param name="finalResultsSettings">Final results generation settings (required).</param>
        /// <param name="allRecordsInGroupMustBeSimilar">If true, all golden records in a group have to be similar. (required).</param>
        public MatchingParameters(string name = default(string), List<MatchingInputNode> inputNodes = default(List<MatchingInputNode>), List<DatasourceMatchLink> dataSourceLinks = default(List<DatasourceMatchLink>), NodeMatchColumnsLinkInfo columnsLinks = default(NodeMatchColumnsLinkInfo), List<MatchingRules> rules = default(List<MatchingRules>), bool? multiple = default(bool?), List<MatchDetermineRecordRule> determineRecordRules = default(List<MatchDetermineRecordRule>), List<MatchReplaceRule> replaceRules = default(List<MatchReplaceRule>), MatchFinalResultsSettings finalResultsSettings = default(MatchFinalResultsSettings), bool? allRecordsInGroupMustBeSimilar = default(bool?))
        {
            // to ensure "name" is required (not null)
            if (name == null)
            {
                // The public constructor checks the eight reference arguments in declaration order
                // and throws on the first null it meets, so the message names only that one. JSON
                // deserialization uses the protected parameterless constructor marked as the JSON
                // constructor, so none of these checks run then and any property may come back
                // null.
                throw new InvalidDataException("name is a required property for MatchingParameters and cannot be null");
            }
            else
            {
                this.Name = name;
            }
            // to ensure "inputNodes" is required (not null)
            if (inputNodes == null)
            {
                throw new InvalidDataException("inputNodes is a required property for MatchingParameters and cannot be null");
            }
            else
            {
                // The list is stored by reference, so later changes the caller makes to the same
                // list show up here, in ToJson and in Equals. An empty list passes the check.
                this.InputNodes = inputNodes;
            }
            // to ensure "dataSourceLinks" is required (not null)
            if (dataSourceLinks == null)
            {
                throw new InvalidDataException("dataSourceLinks is a required property for MatchingParameters and cannot be null");
            }
            else
            {
                this.DataSourceLinks = dataSourceLinks;
            }
            // to ensure "columnsLinks" is required (not null)
            if (columnsLinks == null)
            {
                throw new InvalidDataException("columnsLinks is a required property for MatchingParameters and cannot be null");
            }
            else
            {
                this.ColumnsLinks = columnsLinks;
            }
            // to ensure "rules" is required (not null)
            if (rules == null)
            {
                throw new InvalidDataException("rules is a required property for MatchingParameters and cannot be null");
            }
            else
            {
                this.Rules = rules;
            }
            // to ensure "determineRecordRules" is required (not null)
            if (determineRecordRules == null)
            {
                throw new InvalidDataException("determineRecordRules is a required property for MatchingParameters and cannot be null");
            }
            else
            {
                this.DetermineRecordRules = determineRecordRules;
            }
            // to ensure "replaceRules" is required (not null)
            if (replaceRules == null)
            {
                throw new InvalidDataException("replaceRules is a required property for MatchingParameters and cannot be null");
            }
            else
            {
                this.ReplaceRules = replaceRules;
            }
            // to ensure "finalResultsSettings" is required (not null)
            if (finalResultsSettings == null)
            {
                throw new InvalidDataException("finalResultsSettings is a required property for MatchingParameters and cannot be null");
            }
            else
            {
                this.FinalResultsSettings = finalResultsSettings;
            }
            // These two flags are stored without a null check, so null is accepted. With
            // EmitDefaultValue=false, a null flag is left out of the JSON.
            this.Multiple = multiple;
            this.AllRecordsInGroupMustBeSimilar = allRecordsInGroupMustBeSimilar;
        }
        
        /// <summary>
        /// Unique symbolic identifier of the matching.
        /// </summary>
        /// <value>Unique symbolic identifier of the matching.</value>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// List of the record matching input nodes
        /// </summary>
        /// <value>List of the record matching input nodes</value>
        [DataMember(Name="input_nodes", EmitDefaultValue=false)]
        public List<MatchingInputNode> InputNodes { get; set; }

        /// <summary>
        /// Information about matching datasources links
        /// </summary>
        /// <value>Information about matching datasources links</value>
        [DataMember(Name="data_source_links", EmitDefaultValue=false)]
        public List<DatasourceMatchLink> DataSourceLinks { get; set; }

        /// <summary>
        /// Information about matching links of the sources columns and the golden records columns
        /// </summary>
        /// <value>Information about matching links of the sources columns and the golden records columns</value>
        [DataMember(Name="columns_links", EmitDefaultValue=false)]
        public NodeMatchColumnsLinkInfo ColumnsLinks { get; set; }

        /// <summary>
        /// New matching rules for specific columns
        /// </summary>
        /// <value>New matching rules for specific columns</value>
        [DataMember(Name="rules", EmitDefaultValue=false)]
        public List<MatchingRules> Rules { get; set; }

        /// <summary>
        /// If true, input records may contain multiple generic types and they will be duplicated in the result generic type groups.
        /// </summary>
        /// <value>If true, input records may contain multiple generic types and they will be duplicated in the result generic type groups.</value>
        [DataMember(Name="multiple", EmitDefaultValue=false)]
        public bool? Multiple { get; set; }

        /// <summary>
        /// Rules for determining the \\\&quot;similarity\\\&quot; score of one record to another
        /// </summary>
        /// <value>Rules for determining the \\\&quot;similarity\\\&quot; score of one record to another</value>
        [DataMember(Name="determine_record_rules", EmitDefaultValue=false)]
        public List<MatchDetermineRecordRule> DetermineRecordRules { get; set; }

        /// <summary>
        /// Golden record replacing rules
        /// </summary>
        /// <value>Golden record replacing rules</value>
        [DataMember(Name="replace_rules", EmitDefaultValue=false)]
        public List<MatchReplaceRule> ReplaceRules { get; set; }

        /// <summary>
        /// Final results generation settings
        /// </summary>
        /// <value>Final results generation settings</value>
        [DataMember(Name="final_results_settings", EmitDefaultValue=false)]
        public MatchFinalResultsSettings FinalResultsSettings { get; set; }

        /// <summary>
        /// If true, all golden records in a group have to be similar.
        /// </summary>
        /// <value>If true, all golden records in a group have to be similar.</value>
        [DataMember(Name="all_records_in_group_must_be_similar", EmitDefaultValue=false)]
        public bool? AllRecordsInGroupMustBeSimilar { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Nested model objects print through their own ToString. A null value appends nothing
            // after its label.
            var sb = new StringBuilder();
            sb.Append("class MatchingParameters {\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            // List<T> does not override ToString, so list properties print as their type name, not
            // their elements.
            sb.Append("  InputNodes: ").Append(InputNodes).Append("\n");
            sb.Append("  DataSourceLinks: ").Append(DataSourceLinks).Append("\n");
            sb.Append("  ColumnsLinks: ").Append(ColumnsLinks).Append("\n");
            sb.Append("  Rules: ").Append(Rules).Append("\n");
            sb.Append("  Multiple: ").Append(Multiple).Append("\n");
            sb.Append("  DetermineRecordRules: ").Append(DetermineRecordRules).Append("\n");
            sb.Append("  ReplaceRules: ").Append(ReplaceRules).Append("\n");
            sb.Append("  FinalResultsSettings: ").Append(FinalResultsSettings).Append("\n");
            sb.Append("  AllRecordsInGroupMustBeSimilar: ").Append(AllRecordsInGroupMustBeSimilar).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft honours [DataContract] and [DataMember]. Only the marked properties are
            // written, under their snake_case names such as input_nodes and
            // final_results_settings. Null members are omitted because of EmitDefaultValue=false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for null or for any other type, and the typed overload
            // returns false for null.
            return this.Equals(input as MatchingParameters);
        }

        /// <summary>
        /// Returns true if MatchingParameters instances are equal
        /// </summary>
        /// <param name="input">Instance of MatchingParameters to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(MatchingParameters input)
        {
            if (input == null)
                return false;

            // A property matches when both sides are null or the same reference, or when it is
            // equal by value. Lists go through SequenceEqual: same length, same order and
            // element-wise Equals. Two instances holding the same rules in a different order are
            // therefore unequal.
            return 
                (
                    this.Name == input.Name ||
                    (this.Name != null &&
                    this.Name.Equals(input.Name))
                ) && 
                (
                    this.InputNodes == input.InputNodes ||
                    this.InputNodes != null &&
                    input.InputNodes != null &&
                    this.InputNodes.SequenceEqual(input.InputNodes)
                ) && 
                (
                    this.DataSourceLinks == input.DataSourceLinks ||
                    this.DataSourceLinks != null &&
                    input.DataSourceLinks != null &&
                    this.DataSourceLinks.SequenceEqual(input.DataSourceLinks)
                ) && 
                (
                    this.ColumnsLinks == input.ColumnsLinks ||
                    (this.ColumnsLinks != null &&
                    this.ColumnsLinks.Equals(input.ColumnsLinks))
                ) && 
                (
                    this.Rules == input.Rules ||
                    this.Rules != null &&
                    input.Rules != null &&
                    this.Rules.SequenceEqual(input.Rules)
                ) && 
                (
                    this.Multiple == input.Multiple ||
                    (this.Multiple != null &&
                    this.Multiple.Equals(input.Multiple))
                ) && 
                (
                    this.DetermineRecordRules == input.DetermineRecordRules ||
                    this.DetermineRecordRules != null &&
                    input.DetermineRecordRules != null &&
                    this.DetermineRecordRules.SequenceEqual(input.DetermineRecordRules)
                ) && 
                (
                    this.ReplaceRules == input.ReplaceRules ||
                    this.ReplaceRules != null &&
                    input.ReplaceRules != null &&
                    this.ReplaceRules.SequenceEqual(input.ReplaceRules)
                ) && 
                (
                    this.FinalResultsSettings == input.FinalResultsSettings ||
                    (this.FinalResultsSettings != null &&
                    this.FinalResultsSettings.Equals(input.FinalResultsSettings))
                ) && 
                (
                    this.AllRecordsInGroupMustBeSimilar == input.AllRecordsInGroupMustBeSimilar ||
                    (this.AllRecordsInGroupMustBeSimilar != null &&
                    this.AllRecordsInGroupMustBeSimilar.Equals(input.AllRecordsInGroupMustBeSimilar))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Unchecked lets the multiply-and-add wrap around instead of throwing
            // OverflowException if the project is built with checked arithmetic.
            unchecked // Overflow is fine, just wrap
            {
                // Start at 41, then for each non-null property take hash = hash * 59 + property
                // hash. Null properties are skipped rather than mixed in as a placeholder. If only
                // Multiple is set and it is true, the hash is 41 * 59 + 1 = 2420.
                int hashCode = 41;
                if (this.Name != null)
                    hashCode = hashCode * 59 + this.Name.GetHashCode();
                if (this.InputNodes != null)
                    hashCode = hashCode * 59 + this.InputNodes.Aggregate(41, (h, e) => h * 59 + (e?.GetHashCode() ?? 0));
                if (this.DataSourceLinks != null)
                    hashCode = hashCode * 59 + this.DataSourceLinks.Aggregate(41, (h, e) => h * 59 + (e?.GetHashCode() ?? 0));
                if (this.ColumnsLinks != null)
                    hashCode = hashCode * 59 + this.ColumnsLinks.GetHashCode();
                if (this.Rules != null)
                    hashCode = hashCode * 59 + this.Rules.Aggregate(41, (h, e) => h * 59 + (e?.GetHashCode() ?? 0));
                if (this.Multiple != null)
                    hashCode = hashCode * 59 + this.Multiple.GetHashCode();
                if (this.DetermineRecordRules != null)
                    hashCode = hashCode * 59 + this.DetermineRecordRules.Aggregate(41, (h, e) => h * 59 + (e?.GetHashCode() ?? 0));
                if (this.ReplaceRules != null)
                    hashCode = hashCode * 59 + this.ReplaceRules.Aggregate(41, (h, e) => h * 59 + (e?.GetHashCode() ?? 0));
                if (this.FinalResultsSettings != null)
                    hashCode = hashCode * 59 + this.FinalResultsSettings.GetHashCode();
                if (this.AllRecordsInGroupMustBeSimilar != null)
                    hashCode = hashCode * 59 + this.AllRecordsInGroupMustBeSimilar.GetHashCode();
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
            // This method yields no results, so DataAnnotations validation reports success
            // whatever the property values are, nulls included. The only null checks are in the
            // public constructor.
            yield break;
        }
    }
}
