using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Information about the Match node
    /// </summary>
    [DataContract]
    public class MatchNodeSettings :  IEquatable<MatchNodeSettings>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MatchNodeSettings" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected MatchNodeSettings() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="MatchNodeSettings" /> class.
        /// </summary>
        /// <param name="posx">Match node position x (required).</param>
        /// <param name="posy">Match node position y (required).</param>
        /// <param name="matchNodeId">Match node unique Id (required).</param>
        /// <param name="matchingParameters">matchingParameters (required).</param>
        public MatchNodeSettings(decimal? posx = default(decimal?), decimal? posy = default(decimal?), string matchNodeId = default(string), MatchingParameters matchingParameters = default(MatchingParameters))
        {
            // to ensure "posx" is required (not null)
            if (posx == null)
            {
                // The checks run in the order posx, posy, matchNodeId, matchingParameters, and the
                // first null throws. Positions have no range check, and the ID has no format or
                // uniqueness check here.
                throw new InvalidDataException("posx is a required property for MatchNodeSettings and cannot be null");
            }
            else
            {
                this.Posx = posx;
            }
            // to ensure "posy" is required (not null)
            if (posy == null)
            {
                throw new InvalidDataException("posy is a required property for MatchNodeSettings and cannot be null");
            }
            else
            {
                this.Posy = posy;
            }
            // to ensure "matchNodeId" is required (not null)
            if (matchNodeId == null)
            {
                throw new InvalidDataException("matchNodeId is a required property for MatchNodeSettings and cannot be null");
            }
            else
            {
                this.MatchNodeId = matchNodeId;
            }
            // to ensure "matchingParameters" is required (not null)
            if (matchingParameters == null)
            {
                throw new InvalidDataException("matchingParameters is a required property for MatchNodeSettings and cannot be null");
            }
            else
            {
                // The whole MatchingParameters graph is stored by reference, so edits made through
                // either holder are visible in both.
                this.MatchingParameters = matchingParameters;
            }
        }
        
        /// <summary>
        /// Match node position x
        /// </summary>
        /// <value>Match node position x</value>
        [DataMember(Name="posx", EmitDefaultValue=false)]
        public decimal? Posx { get; set; }

        /// <summary>
        /// Match node position y
        /// </summary>
        /// <value>Match node position y</value>
        [DataMember(Name="posy", EmitDefaultValue=false)]
        public decimal? Posy { get; set; }

        /// <summary>
        /// Match node unique Id
        /// </summary>
        /// <value>Match node unique Id</value>
        [DataMember(Name="match_node_id", EmitDefaultValue=false)]
        public string MatchNodeId { get; set; }

        /// <summary>
        /// Gets or Sets MatchingParameters
        /// </summary>
        [DataMember(Name="matching_parameters", EmitDefaultValue=false)]
        public MatchingParameters MatchingParameters { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class MatchNodeSettings {\n");
            // Decimal positions are formatted with the current culture.
            sb.Append("  Posx: ").Append(Posx).Append("\n");
            sb.Append("  Posy: ").Append(Posy).Append("\n");
            sb.Append("  MatchNodeId: ").Append(MatchNodeId).Append("\n");
            sb.Append("  MatchingParameters: ").Append(MatchingParameters).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The matching parameters nest under matching_parameters using that class's own member
            // names.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as MatchNodeSettings);
        }

        /// <summary>
        /// Returns true if MatchNodeSettings instances are equal
        /// </summary>
        /// <param name="input">Instance of MatchNodeSettings to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(MatchNodeSettings input)
        {
            if (input == null)
                return false;

            // Positions compare by numeric value, so 10 and 10.0 are equal. MatchingParameters is
            // compared deeply through its Equals, down to the order of every rule list.
            return 
                (
                    this.Posx == input.Posx ||
                    (this.Posx != null &&
                    this.Posx.Equals(input.Posx))
                ) && 
                (
                    this.Posy == input.Posy ||
                    (this.Posy != null &&
                    this.Posy.Equals(input.Posy))
                ) && 
                (
                    this.MatchNodeId == input.MatchNodeId ||
                    (this.MatchNodeId != null &&
                    this.MatchNodeId.Equals(input.MatchNodeId))
                ) && 
                (
                    this.MatchingParameters == input.MatchingParameters ||
                    (this.MatchingParameters != null &&
                    this.MatchingParameters.Equals(input.MatchingParameters))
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
                int hashCode = 41;
                if (this.Posx != null)
                    hashCode = hashCode * 59 + this.Posx.GetHashCode();
                if (this.Posy != null)
                    hashCode = hashCode * 59 + this.Posy.GetHashCode();
                if (this.MatchNodeId != null)
                    hashCode = hashCode * 59 + this.MatchNodeId.GetHashCode();
                if (this.MatchingParameters != null)
                    hashCode = hashCode * 59 + this.MatchingParameters.GetHashCode();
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
            // This method yields no results, so a deserialized node with null positions, ID or
            // parameters passes validation.
            yield break;
        }
    }
}
