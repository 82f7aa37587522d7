using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Parameters of an export of match results: which results, the destination table and the fields.
    /// </summary>
    [DataContract]
    public class ExportMatchedDataParam : ExportDataParam
    {
        /// <summary>
        /// Match results, in the tab order of the results view.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum KindEnum
        {
            /// <summary>
            /// Enum Groups for value: groups
            /// </summary>
            [EnumMember(Value = "groups")]
            Groups = 1,

            /// <summary>
            /// Enum Exact for value: exact
            /// </summary>
            [EnumMember(Value = "exact")]
            Exact = 2,

            /// <summary>
            /// Enum Pairs for value: pairs
            /// </summary>
            [EnumMember(Value = "pairs")]
            Pairs = 3,

            /// <summary>
            /// Enum Pairscompact for value: pairs_compact
            /// </summary>
            [EnumMember(Value = "pairs_compact")]
            Pairscompact = 4,

            /// <summary>
            /// Enum Final for value: final
            /// </summary>
            [EnumMember(Value = "final")]
            Final = 5
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportMatchedDataParam" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected ExportMatchedDataParam() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ExportMatchedDataParam" /> class.
        /// </summary>
        /// <param name="projectId">Project ID.</param>
        /// <param name="matchId">Match ID.</param>
        /// <param name="kind">Results to export.</param>
        /// <param name="jobName">Unique job identifier.</param>
        /// <param name="destDbKind">Kind of the destination.</param>
        /// <param name="destConnString">Connection string of the destination.</param>
        /// <param name="destSelectCmd">Command on the destination.</param>
        /// <param name="destTableName">Destination table.</param>
        /// <param name="destOverwriteTable">Whether an existing destination table may be replaced.</param>
        /// <param name="fieldsToCopy">Fields to export and their destination names.</param>
        public ExportMatchedDataParam(string projectId = null, string matchId = null, KindEnum? kind = null, string jobName = null, DbKind destDbKind = default(DbKind), string destConnString = null, string destSelectCmd = null, string destTableName = null, bool? destOverwriteTable = null, List<FieldCopyInfo> fieldsToCopy = null) : base(jobName, destDbKind, destConnString, destSelectCmd, destTableName, destOverwriteTable, fieldsToCopy)
        {
            this.ProjectId = projectId;
            this.MatchId = matchId;
            this.Kind = kind;
        }

        /// <summary>
        /// Project ID.
        /// </summary>
        [DataMember(Name="project_id", EmitDefaultValue=false)]
        public string ProjectId { get; set; }

        /// <summary>
        /// Match ID.
        /// </summary>
        [DataMember(Name="match_id", EmitDefaultValue=false)]
        public string MatchId { get; set; }

        /// <summary>
        /// Results to export.
        /// </summary>
        [DataMember(Name="kind", EmitDefaultValue=false)]
        public KindEnum? Kind { get; set; }
    }
}
