using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Parameters of a table copy: the source query, the destination table and the fields to copy.
    /// </summary>
    [DataContract]
    public class CopyDataParam
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CopyDataParam" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected CopyDataParam() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="CopyDataParam" /> class.
        /// </summary>
        /// <param name="projectId">Project ID.</param>
        /// <param name="jobName">Unique job identifier.</param>
        /// <param name="sourceDbKind">Kind of the source.</param>
        /// <param name="sourceConnectionString">Connection string of the source.</param>
        /// <param name="sourceCmd">Command that reads the source rows.</param>
        /// <param name="destTableName">Destination table.</param>
        /// <param name="destDbKind">Kind of the destination.</param>
        /// <param name="destConnString">Connection string of the destination.</param>
        /// <param name="destSelectCmd">Command on the destination.</param>
        /// <param name="destOverwriteTable">Whether an existing destination table may be replaced.</param>
        /// <param name="fieldsToCopy">Fields to copy and their destination names.</param>
        public CopyDataParam(string projectId = null, string jobName = null, DbKind sourceDbKind = default(DbKind), string sourceConnectionString = null, string sourceCmd = null, string destTableName = null, DbKind destDbKind = default(DbKind), string destConnString = null, string destSelectCmd = null, bool? destOverwriteTable = null, List<FieldCopyInfo> fieldsToCopy = null)
        {
            this.ProjectId = projectId;
            this.JobName = jobName;
            this.SourceDbKind = sourceDbKind;
            this.SourceConnectionString = sourceConnectionString;
            this.SourceCmd = sourceCmd;
            this.DestTableName = destTableName;
            this.DestDbKind = destDbKind;
            this.DestConnectionString = destConnString;
            this.DestSelectCmd = destSelectCmd;
            this.DestOverwriteTable = destOverwriteTable;
            this.DestFieldNames = fieldsToCopy;
        }

        /// <summary>
        /// Project ID.
        /// </summary>
        [DataMember(Name="project_id", EmitDefaultValue=false)]
        public string ProjectId { get; set; }

        /// <summary>
        /// Unique job identifier.
        /// </summary>
        [DataMember(Name="job_name", EmitDefaultValue=false)]
        public string JobName { get; set; }

        /// <summary>
        /// Gets or Sets SourceDbKind
        /// </summary>
        [DataMember(Name="source_db_kind", EmitDefaultValue=false)]
        public DbKind SourceDbKind { get; set; }

        /// <summary>
        /// Connection string of the source.
        /// </summary>
        [DataMember(Name="source_connection_string", EmitDefaultValue=false)]
        public string SourceConnectionString { get; set; }

        /// <summary>
        /// Command that reads the source rows.
        /// </summary>
        [DataMember(Name="source_cmd", EmitDefaultValue=false)]
        public string SourceCmd { get; set; }

        /// <summary>
        /// Destination table.
        /// </summary>
        [DataMember(Name="dest_table_name", EmitDefaultValue=false)]
        public string DestTableName { get; set; }

        /// <summary>
        /// Gets or Sets DestDbKind
        /// </summary>
        [DataMember(Name="dest_db_kind", EmitDefaultValue=false)]
        public DbKind DestDbKind { get; set; }

        /// <summary>
        /// Connection string of the destination.
        /// </summary>
        [DataMember(Name="dest_connection_string", EmitDefaultValue=false)]
        public string DestConnectionString { get; set; }

        /// <summary>
        /// Schema of the destination table.
        /// </summary>
        [DataMember(Name="dest_schema_name", EmitDefaultValue=false)]
        public string DestSchemaName { get; set; }

        /// <summary>
        /// Command on the destination.
        /// </summary>
        [DataMember(Name="dest_select_cmd", EmitDefaultValue=false)]
        public string DestSelectCmd { get; set; }

        /// <summary>
        /// Whether an existing destination table may be replaced.
        /// </summary>
        [DataMember(Name="dest_overwrite_table", EmitDefaultValue=false)]
        public bool? DestOverwriteTable { get; set; }

        /// <summary>
        /// Fields to copy and their destination names.
        /// </summary>
        [DataMember(Name="dest_field_names", EmitDefaultValue=false)]
        public List<FieldCopyInfo> DestFieldNames { get; set; }
    }
}
