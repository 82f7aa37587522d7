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
    /// Color of tag - for replacing.
    /// </summary>
    [DataContract]
    public class Color :  IEquatable<Color>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Color" /> class.
        /// </summary>
        /// <param name="r">Red color in RGB color model..</param>
        /// <param name="g">Green color RGB color model..</param>
        /// <param name="b">Blue color in RGB color model..</param>
        [JsonConstructorAttribute]
        protected Color() { }
        /// <summary>
        /// Only null is rejected, in the order r, g, b. There is no range check, so -1 or 300 is
        /// stored as given.
        /// </summary>
        public Color(int? r = null, int? g = null, int? b = null)
        {
            // to ensure "r" is required (not null)
            if (r == null)
            {
                throw new System.IO.InvalidDataException("r is a required property for Color and cannot be null");
            }
            else
            {
                this.R = r;
            }
            // to ensure "g" is required (not null)
            if (g == null)
            {
                throw new System.IO.InvalidDataException("g is a required property for Color and cannot be null");
            }
            else
            {
                this.G = g;
            }
            // to ensure "b" is required (not null)
            if (b == null)
            {
                throw new System.IO.InvalidDataException("b is a required property for Color and cannot be null");
            }
            else
            {
                this.B = b;
            }
        }
        
        /// <summary>
        /// Red color in RGB color model.
        /// </summary>
        /// <value>Red color in RGB color model.</value>
        [DataMember(Name="r", EmitDefaultValue=false)]
        public int? R { get; set; }

        /// <summary>
        /// Green color RGB color model.
        /// </summary>
        /// <value>Green color RGB color model.</value>
        [DataMember(Name="g", EmitDefaultValue=false)]
        public int? G { get; set; }

        /// <summary>
        /// Blue color in RGB color model.
        /// </summary>
        /// <value>Blue color in RGB color model.</value>
        [DataMember(Name="b", EmitDefaultValue=false)]
        public int? B { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()  {
            var sb = new StringBuilder();
            sb.Append("class Color {\n");
            sb.Append("  R: ").Append(R).Append("\n");
            sb.Append("  G: ").Append(G).Append("\n");
            sb.Append("  B: ").Append(B).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() { 
            // EmitDefaultValue=false drops only null components. The default of int? is null, so R
            // = 0 is still written as "r": 0.
            return JsonConvert.SerializeObject(this, Formatting.Indented); }

         /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as Color);
        }

        /// <summary>
        /// Returns true if Color instances are equal
        /// </summary>
        /// <param name="input">Instance of Color to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(Color input)
        {
            if (input == null)
                return false;

            // Nullable ints compare by value. Two null components count as equal, and null never
            // equals 0.
            return 
                (
                    this.R == input.R ||
                    (this.R != null &&
                    this.R.Equals(input.R))
                ) && 
                (
                    this.G == input.G ||
                    (this.G != null &&
                    this.G.Equals(input.G))
                ) && 
                (
                    this.B == input.B ||
                    (this.B != null &&
                    this.B.Equals(input.B))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Unchecked keeps overflow wrapping even when overflow checking is on for the build.
            unchecked // Overflow is fine, just wrap
            {
                // An int's hash is its own value. For R=1, G=2, B=3 the steps are 41*59+1 = 2420,
                // then 2420*59+2 = 142782, then 142782*59+3 = 8424141. A null component is
                // skipped, not treated as 0.
                int hashCode = 41;
                if (this.R != null)
                    hashCode = hashCode * 59 + this.R.GetHashCode();

                if (this.G != null)
                    hashCode = hashCode * 59 + this.G.GetHashCode();

                if (this.B != null)
                    hashCode = hashCode * 59 + this.B.GetHashCode();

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
            // No rules are checked here. The range of R, G and B is never validated.
            yield break;
        }
    }

}
