using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Parameters of an export of a node's rows: the destination table and the fields to export.
    /// </summary>
    [DataContract]
    public class ExportDataParam
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExportDataParam" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected ExportDataParam() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ExportDataParam" /> class.
        /// </summary>
        /// <param name="jobName">Unique job identifier.</param>
        /// <param name="destDbKind">Kind of the destination.</param>
        /// <param name="destConnString">Connection string of the destination.</param>
        /// <param name="destSelectCmd">Command on the destination.</param>
        /// <param name="destTableName">Destination table.</param>
        /// <param name="destOverwriteTable">Whether an existing destination table may be replaced.</param>
        /// <param name="fieldsToCopy">Fields to export and their destination names.</param>
        public ExportDataParam(string jobName = null, DbKind destDbKind = default(DbKind), string destConnString = null, string destSelectCmd = null, string destTableName = null, bool? destOverwriteTable = null, List<FieldCopyInfo> fieldsToCopy = null)
        {
            this.JobName = jobName;
            this.DestDbKind = destDbKind;
            this.DestConnectionString = destConnString;
            this.DestSelectCmd = destSelectCmd;
            this.DestTableName = destTableName;
            this.DestOverwriteTable = destOverwriteTable;
            this.DestFieldNames = fieldsToCopy;
        }

        /// <summary>
        /// Unique job identifier.
        /// </summary>
        [DataMember(Name="job_name", EmitDefaultValue=false)]
        public string JobName { get; set; }

        /// <summary>
        /// Kind of the destination.
        /// </summary>
        [DataMember(Name="dest_db_kind", EmitDefaultValue=false)]
        public DbKind DestDbKind { get; set; }

        /// <summary>
        /// Connection string of the destination.
        /// </summary>
        [DataMember(Name="dest_connection_string", EmitDefaultValue=false)]
        public string DestConnectionString { get; set; }

        /// <summary>
        /// Command on the destination.
        /// </summary>
        [DataMember(Name="dest_select_cmd", EmitDefaultValue=false)]
        public string DestSelectCmd { get; set; }

        /// <summary>
        /// Destination table.
        /// </summary>
        [DataMember(Name="dest_table_name", EmitDefaultValue=false)]
        public string DestTableName { get; set; }

        /// <summary>
        /// Whether an existing destination table may be replaced.
        /// </summary>
        [DataMember(Name="dest_overwrite_table", EmitDefaultValue=false)]
        public bool? DestOverwriteTable { get; set; }

        /// <summary>
        /// Fields to export and their destination names.
        /// </summary>
        [DataMember(Name="dest_field_names", EmitDefaultValue=false)]
        public List<FieldCopyInfo> DestFieldNames { get; set; }
    }
}
