using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model {
    /// <summary>
    /// /// Definition of case node - convertor to lower or upper case.
    /// </summary>
    [DataContract]
    public class CaseNodeSettingsList :  IEquatable<CaseNodeSettingsList>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CaseNodeSettingsList" /> class.
        /// </summary>
        /// <param name="nodeSettings">Upper or lower case. (required).</param>
        [JsonConstructorAttribute]
        protected CaseNodeSettingsList() { }
        /// <summary>
        /// Only null is rejected; an empty list is accepted. The list is stored by reference, so
        /// items the caller adds or removes later show up here. Instances built from JSON through
        /// the protected constructor skip this check.
        /// </summary>
        public CaseNodeSettingsList(List<CaseNodeSettings> nodeSettings = null)
        {
            // to ensure "nodeSettings" is required (not null)
            if (nodeSettings == null)
            {
                throw new System.IO.InvalidDataException("nodeSettings is a required property for CaseNodeSettingsList and cannot be null");
            }
            else
            {
                this.NodeSettings = nodeSettings;
            }
        }
        
        /// <summary>
        /// Upper or lower case.
        /// </summary>
        /// <value>Upper or lower case.</value>
        [DataMember(Name="node_settings", EmitDefaultValue=false)]
        public List<CaseNodeSettings> NodeSettings { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()  {
            var sb = new StringBuilder();
            sb.Append("class CaseNodeSettingsList {\n");
            // Appending a List prints its type name, not the elements.
            sb.Append("  NodeSettings: ").Append(NodeSettings).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() { 
            return JsonConvert.SerializeObject(this, Formatting.Indented); }

         /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as CaseNodeSettingsList);
        }

        /// <summary>
        /// Returns true if CaseNodeSettingsList instances are equal
        /// </summary>
        /// <param name="input">Instance of CaseNodeSettingsList to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(CaseNodeSettingsList input)
        {
            if (input == null)
                return false;

            // Lists match when both are null or the same reference. Otherwise they need the same
            // count and the same order, with each pair compared by CaseNodeSettings.Equals.
            return 
                (
                    this.NodeSettings == input.NodeSettings ||
                    this.NodeSettings != null &&
                    input.NodeSettings != null &&
                    this.NodeSettings.SequenceEqual(input.NodeSettings)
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
                if (this.NodeSettings != null)
                    hashCode = hashCode * 59 + this.NodeSettings.Aggregate(41, (h, e) => h * 59 + (e?.GetHashCode() ?? 0));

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
            // No per-property rules; this always reports the instance as valid.
            yield break;
        }
    }

}
