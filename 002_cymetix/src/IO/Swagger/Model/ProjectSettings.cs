using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// What a saved project holds: its nodes and the links between them.
    /// </summary>
    [DataContract]
    public class ProjectSettings
    {
        /// <summary>
        /// Data source nodes.
        /// </summary>
        [DataMember(Name="datasource_nodes", EmitDefaultValue=false)]
        public ProjectDatasources DatasourceNodes { get; set; }

        /// <summary>
        /// Profiler nodes.
        /// </summary>
        [DataMember(Name="profiler_nodes", EmitDefaultValue=false)]
        public ProfilerNodeSettingsList ProfilerNodes { get; set; }

        /// <summary>
        /// Transformations.
        /// </summary>
        [DataMember(Name="transformations", EmitDefaultValue=false)]
        public ProjectTransformations Transformations { get; set; }

        /// <summary>
        /// Links between the nodes.
        /// </summary>
        [DataMember(Name="connections", EmitDefaultValue=false)]
        public ConnectionsArray Connections { get; set; }
    }
}
