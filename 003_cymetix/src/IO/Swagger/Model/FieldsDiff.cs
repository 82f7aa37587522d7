using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Difference between the expected fields and the fields a source has.
    /// </summary>
    [DataContract]
    public class FieldsDiff
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FieldsDiff" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected FieldsDiff() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="FieldsDiff" /> class.
        /// </summary>
        /// <param name="missingFields">Expected fields the source lacks.</param>
        /// <param name="extraFields">Fields of the source that were not expected.</param>
        public FieldsDiff(List<FieldProperties> missingFields = null, List<FieldProperties> extraFields = null)
        {
            this.MissingFields = missingFields;
            this.ExtraFields = extraFields;
        }

        /// <summary>
        /// Expected fields the source lacks.
        /// </summary>
        [DataMember(Name="missing_fields", EmitDefaultValue=false)]
        public List<FieldProperties> MissingFields { get; set; }

        /// <summary>
        /// Fields of the source that were not expected.
        /// </summary>
        [DataMember(Name="extra_fields", EmitDefaultValue=false)]
        public List<FieldProperties> ExtraFields { get; set; }
    }
}
