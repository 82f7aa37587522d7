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
    /// /// Parameters for checking expected fields.
    /// </summary>
    [DataContract]
    public class CheckFieldsParam :  IEquatable<CheckFieldsParam>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CheckFieldsParam" /> class.
        /// </summary>
        /// <param name="jobName">Unique job identifier. (required).</param>
        /// <param name="dbKind">dbKind (required).</param>
        /// <param name="connectionString">Connection string. (required).</param>
        /// <param name="cmd">Command for processing. (required).</param>
        /// <param name="expectedFields">Description of required fields. (required).</param>
        [JsonConstructorAttribute]
        protected CheckFieldsParam() { }
        /// <summary>
        /// jobName, connectionString, cmd and expectedFields are checked for null in that order,
        /// and the first null one is named in the exception. Empty strings and an empty list pass.
        /// </summary>
        public CheckFieldsParam(string jobName = null, DbKind dbKind = default(DbKind), string connectionString = null, string cmd = null, List<FieldProperties> expectedFields = null)
        {
            // to ensure "jobName" is required (not null)
            if (jobName == null)
            {
                throw new System.IO.InvalidDataException("jobName is a required property for CheckFieldsParam and cannot be null");
            }
            else
            {
                this.JobName = jobName;
            }
            // DbKind is assigned without a null check. When omitted it takes default(DbKind), and
            // EmitDefaultValue=false then leaves "db_kind" out of ToJson output entirely.
            this.DbKind = dbKind;
            // to ensure "connectionString" is required (not null)
            if (connectionString == null)
            {
                throw new System.IO.InvalidDataException("connectionString is a required property for CheckFieldsParam and cannot be null");
            }
            else
            {
                this.ConnectionString = connectionString;
            }
            // to ensure "cmd" is required (not null)
            if (cmd == null)
            {
                throw new System.IO.InvalidDataException("cmd is a required property for CheckFieldsParam and cannot be null");
            }
            else
            {
                this.Cmd = cmd;
            }
            // to ensure "expectedFields" is required (not null)
            if (expectedFields == null)
            {
                throw new System.IO.InvalidDataException("expectedFields is a required property for CheckFieldsParam and cannot be null");
            }
            else
            {
                // The list is stored by reference, not copied, so the caller's later edits change
                // this instance.
                this.ExpectedFields = expectedFields;
            }
        }
        
        /// <summary>
        /// Unique job identifier.
        /// </summary>
        /// <value>Unique job identifier.</value>
        [DataMember(Name="job_name", EmitDefaultValue=false)]
        public string JobName { get; set; }

        /// <summary>
        /// Gets or Sets DbKind
        /// </summary>
        [DataMember(Name="db_kind", EmitDefaultValue=false)]
        public DbKind DbKind { get; set; }

        /// <summary>
        /// Connection string.
        /// </summary>
        /// <value>Connection string.</value>
        [DataMember(Name="connection_string", EmitDefaultValue=false)]
        public string ConnectionString { get; set; }

        /// <summary>
        /// Command for processing.
        /// </summary>
        /// <value>Command for processing.</value>
        [DataMember(Name="cmd", EmitDefaultValue=false)]
        public string Cmd { get; set; }

        /// <summary>
        /// Description of required fields.
        /// </summary>
        /// <value>Description of required fields.</value>
        [DataMember(Name="expected_fields", EmitDefaultValue=false)]
        public List<FieldProperties> ExpectedFields { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()  {
            var sb = new StringBuilder();
            sb.Append("class CheckFieldsParam {\n");
            sb.Append("  JobName: ").Append(JobName).Append("\n");
            sb.Append("  DbKind: ").Append(DbKind).Append("\n");
            sb.Append("  ConnectionString: ").Append(ConnectionString).Append("\n");
            sb.Append("  Cmd: ").Append(Cmd).Append("\n");
            sb.Append("  ExpectedFields: ").Append(ExpectedFields).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() { 
            // Member names come from DataMember, such as "job_name" and "expected_fields". Null
            // members are omitted from the output.
            return JsonConvert.SerializeObject(this, Formatting.Indented); }

         /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as CheckFieldsParam);
        }

        /// <summary>
        /// Returns true if CheckFieldsParam instances are equal
        /// </summary>
        /// <param name="input">Instance of CheckFieldsParam to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(CheckFieldsParam input)
        {
            if (input == null)
                return false;

            // String fields compare ordinally and case-sensitively. Two connection strings
            // differing only in letter case or spacing are unequal. ExpectedFields must match
            // element by element in the same order.
            return 
                (
                    this.JobName == input.JobName ||
                    (this.JobName != null &&
                    this.JobName.Equals(input.JobName))
                ) && 
                (
                    this.DbKind == input.DbKind ||
                    this.DbKind.Equals(input.DbKind)
                ) && 
                (
                    this.ConnectionString == input.ConnectionString ||
                    (this.ConnectionString != null &&
                    this.ConnectionString.Equals(input.ConnectionString))
                ) && 
                (
                    this.Cmd == input.Cmd ||
                    (this.Cmd != null &&
                    this.Cmd.Equals(input.Cmd))
                ) && 
                (
                    this.ExpectedFields == input.ExpectedFields ||
                    this.ExpectedFields != null &&
                    input.ExpectedFields != null &&
                    this.ExpectedFields.SequenceEqual(input.ExpectedFields)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Unchecked lets the seed-41, multiplier-59 chain wrap instead of throwing under
            // checked builds.
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.JobName != null)
                    hashCode = hashCode * 59 + this.JobName.GetHashCode();

                // Unlike the other fields, DbKind is mixed in unconditionally, so it always
                // affects the hash.
                hashCode = hashCode * 59 + this.DbKind.GetHashCode();

                if (this.ConnectionString != null)
                    hashCode = hashCode * 59 + this.ConnectionString.GetHashCode();

                if (this.Cmd != null)
                    hashCode = hashCode * 59 + this.Cmd.GetHashCode();

                if (this.ExpectedFields != null)
                    hashCode = hashCode * 59 + this.ExpectedFields.Aggregate(41, (h, e) => h * 59 + (e?.GetHashCode() ?? 0));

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
            yield break;
        }
    }

}
