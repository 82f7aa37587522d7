using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Parameters for listing the objects (tables, sheets) of a source.
    /// </summary>
    [DataContract]
    public class GetDbObjectsParam
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetDbObjectsParam" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected GetDbObjectsParam() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="GetDbObjectsParam" /> class.
        /// </summary>
        /// <param name="jobName">Unique job identifier.</param>
        /// <param name="dbKind">dbKind.</param>
        /// <param name="connectionString">Connection string.</param>
        public GetDbObjectsParam(string jobName = null, DbKind dbKind = default(DbKind), string connectionString = null)
        {
            this.JobName = jobName;
            this.DbKind = dbKind;
            this.ConnectionString = connectionString;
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
    }
}
