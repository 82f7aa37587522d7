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
    /// List of the new matching rules
    /// </summary>
    [DataContract]
    public class MatchingRulesList :  IEquatable<MatchingRulesList>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MatchingRulesList" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected MatchingRulesList() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="MatchingRulesList" /> class.
        /// </summary>
        /// <param name="rules">List of the new matching rules (required).</param>
        public MatchingRulesList(List<MatchingRules> rules = default(List<MatchingRules>))
        {
            // to ensure "rules" is required (not null)
            if (rules == null)
            {
                // Only null is rejected. An empty list is accepted and is stored by reference, not
                // copied.
                throw new InvalidDataException("rules is a required property for MatchingRulesList and cannot be null");
            }
            else
            {
                this.Rules = rules;
            }
        }
        
        /// <summary>
        /// List of the new matching rules
        /// </summary>
        /// <value>List of the new matching rules</value>
        [DataMember(Name="rules", EmitDefaultValue=false)]
        public List<MatchingRules> Rules { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class MatchingRulesList {\n");
            // List<T> does not override ToString, so this prints the list's type name, not the
            // rules it holds.
            sb.Append("  Rules: ").Append(Rules).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as MatchingRulesList);
        }

        /// <summary>
        /// Returns true if MatchingRulesList instances are equal
        /// </summary>
        /// <param name="input">Instance of MatchingRulesList to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(MatchingRulesList input)
        {
            if (input == null)
                return false;

            // Two wrappers are equal when both lists are null, are the same instance, or hold
            // equal rules in the same order.
            return 
                (
                    this.Rules == input.Rules ||
                    this.Rules != null &&
                    input.Rules != null &&
                    this.Rules.SequenceEqual(input.Rules)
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
                // A list deserialized without rules leaves Rules null, and the hash is then just
                // the seed, 41.
                int hashCode = 41;
                if (this.Rules != null)
                    hashCode = hashCode * 59 + this.Rules.Aggregate(41, (h, e) => h * 59 + (e?.GetHashCode() ?? 0));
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
            // This method yields no results, so a null Rules list passes validation.
            yield break;
        }
    }
}
