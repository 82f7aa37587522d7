using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Parameters for determining the fields of a source.
    /// </summary>
    [DataContract]
    public class GetFieldsParam
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetFieldsParam" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected GetFieldsParam() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="GetFieldsParam" /> class.
        /// </summary>
        /// <param name="jobName">Unique job identifier.</param>
        /// <param name="dbKind">dbKind.</param>
        /// <param name="connectionString">Connection string.</param>
        /// <param name="cmd">Command for processing.</param>
        public GetFieldsParam(string jobName = null, DbKind dbKind = default(DbKind), string connectionString = null, string cmd = null)
        {
            this.JobName = jobName;
            this.DbKind = dbKind;
            this.ConnectionString = connectionString;
            this.Cmd = cmd;
        }

        /// <summary>
        /// Unique job identifier.
        /// </summary>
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
        [DataMember(Name="connection_string", EmitDefaultValue=false)]
        public string ConnectionString { get; set; }

        /// <summary>
        /// Command for processing.
        /// </summary>
        [DataMember(Name="cmd", EmitDefaultValue=false)]
        public string Cmd { get; set; }
    }
}
