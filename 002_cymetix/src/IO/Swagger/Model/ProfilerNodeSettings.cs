using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A saved profiler node.
    /// </summary>
    [DataContract]
    public class ProfilerNodeSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProfilerNodeSettings" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected ProfilerNodeSettings() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ProfilerNodeSettings" /> class.
        /// </summary>
        /// <param name="x">X-axis position of node.</param>
        /// <param name="y">Y-axis position of node.</param>
        /// <param name="tableName">Table the node profiles.</param>
        /// <param name="nodeId">Unique identification of node.</param>
        /// <param name="finished">Whether the profile has been made.</param>
        /// <param name="columnsSettings">Columns the node profiles.</param>
        public ProfilerNodeSettings(decimal? x = null, decimal? y = null, string tableName = null, string nodeId = null, bool? finished = null, ProfilerColumnSettingsList columnsSettings = null)
        {
            this.X = x;
            this.Y = y;
            this.TableName = tableName;
            this.NodeId = nodeId;
            this.Finished = finished;
            this.ColumnsSettings = columnsSettings;
        }

        /// <summary>
        /// X-axis position of node.
        /// </summary>
        [DataMember(Name="x", EmitDefaultValue=false)]
        public decimal? X { get; set; }

        /// <summary>
        /// Y-axis position of node.
        /// </summary>
        [DataMember(Name="y", EmitDefaultValue=false)]
        public decimal? Y { get; set; }

        /// <summary>
        /// Table the node profiles.
        /// </summary>
        [DataMember(Name="table_name", EmitDefaultValue=false)]
        public string TableName { get; set; }

        /// <summary>
        /// Unique identification of node.
        /// </summary>
        [DataMember(Name="node_id", EmitDefaultValue=false)]
        public string NodeId { get; set; }

        /// <summary>
        /// Whether the profile has been made.
        /// </summary>
        [DataMember(Name="finished", EmitDefaultValue=false)]
        public bool? Finished { get; set; }

        /// <summary>
        /// Columns the node profiles.
        /// </summary>
        [DataMember(Name="columns_settings", EmitDefaultValue=false)]
        public ProfilerColumnSettingsList ColumnsSettings { get; set; }
    }
}
