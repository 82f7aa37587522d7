using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A saved data source node.
    /// </summary>
    [DataContract]
    public class DatasourceSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DatasourceSettings" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected DatasourceSettings() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="DatasourceSettings" /> class.
        /// </summary>
        /// <param name="x">X-axis position of node.</param>
        /// <param name="y">Y-axis position of node.</param>
        /// <param name="name">Unique identification of node.</param>
        /// <param name="dbKind">Kind of the source.</param>
        /// <param name="connectionString">Connection string of the source.</param>
        /// <param name="selectCmd">Command that reads the source rows.</param>
        /// <param name="destTableName">Project table the rows are imported into.</param>
        /// <param name="srcTableName">Table or sheet of the source.</param>
        /// <param name="importColumnsSelectorList">Columns of the source and how they are imported.</param>
        /// <param name="isDataImported">Whether the rows have been imported.</param>
        public DatasourceSettings(int? x = null, int? y = null, string name = null, DbKind dbKind = default(DbKind), string connectionString = null, string selectCmd = null, string destTableName = null, string srcTableName = null, List<ImportColumn> importColumnsSelectorList = null, bool? isDataImported = null)
        {
            this.X = x;
            this.Y = y;
            this.Name = name;
            this.DbKind = dbKind;
            this.ConnectionString = connectionString;
            this.SelectCmd = selectCmd;
            this.DestTableName = destTableName;
            this.SrcTableName = srcTableName;
            this.ImportColumnsSelectorList = importColumnsSelectorList;
            this.IsDataImported = isDataImported;
        }

        /// <summary>
        /// X-axis position of node.
        /// </summary>
        [DataMember(Name="x", EmitDefaultValue=false)]
        public int? X { get; set; }

        /// <summary>
        /// Y-axis position of node.
        /// </summary>
        [DataMember(Name="y", EmitDefaultValue=false)]
        public int? Y { get; set; }

        /// <summary>
        /// Unique identification of node.
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Kind of the source.
        /// </summary>
        [DataMember(Name="db_kind", EmitDefaultValue=false)]
        public DbKind DbKind { get; set; }

        /// <summary>
        /// Connection string of the source.
        /// </summary>
        [DataMember(Name="connection_string", EmitDefaultValue=false)]
        public string ConnectionString { get; set; }

        /// <summary>
        /// Command that reads the source rows.
        /// </summary>
        [DataMember(Name="select_cmd", EmitDefaultValue=false)]
        public string SelectCmd { get; set; }

        /// <summary>
        /// Project table the rows are imported into.
        /// </summary>
        [DataMember(Name="dest_table_name", EmitDefaultValue=false)]
        public string DestTableName { get; set; }

        /// <summary>
        /// Table or sheet of the source.
        /// </summary>
        [DataMember(Name="src_table_name", EmitDefaultValue=false)]
        public string SrcTableName { get; set; }

        /// <summary>
        /// Columns of the source and how they are imported.
        /// </summary>
        [DataMember(Name="import_columns_selector_list", EmitDefaultValue=false)]
        public List<ImportColumn> ImportColumnsSelectorList { get; set; }

        /// <summary>
        /// Whether the rows have been imported.
        /// </summary>
        [DataMember(Name="is_data_imported", EmitDefaultValue=false)]
        public bool? IsDataImported { get; set; }
    }
}
