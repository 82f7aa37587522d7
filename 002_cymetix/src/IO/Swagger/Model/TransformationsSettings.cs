using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A saved transformation: its position, source table, entry, nodes and the links between them.
    /// </summary>
    [DataContract]
    public class TransformationsSettings
    {
        /// <summary>
        /// Transformation ID.
        /// </summary>
        [DataMember(Name="transformation_id", EmitDefaultValue=false)]
        public string TransformationId { get; set; }

        /// <summary>
        /// Table the transformation reads.
        /// </summary>
        [DataMember(Name="table_name", EmitDefaultValue=false)]
        public string TableName { get; set; }

        /// <summary>
        /// X-axis position of the transformation.
        /// </summary>
        [DataMember(Name="x", EmitDefaultValue=false)]
        public decimal? X { get; set; }

        /// <summary>
        /// Y-axis position of the transformation.
        /// </summary>
        [DataMember(Name="y", EmitDefaultValue=false)]
        public decimal? Y { get; set; }

        /// <summary>
        /// Entry of the transformation.
        /// </summary>
        [DataMember(Name="entry_node", EmitDefaultValue=false)]
        public EntryNodeSettings EntryNode { get; set; }

        /// <summary>
        /// Merge nodes.
        /// </summary>
        [DataMember(Name="transformation_merge_nodes", EmitDefaultValue=false)]
        public MergeNodeSettingsList TransformationMergeNodes { get; set; }

        /// <summary>
        /// Regex nodes.
        /// </summary>
        [DataMember(Name="transformation_regexes", EmitDefaultValue=false)]
        public RegexNodeSettingsList TransformationRegexes { get; set; }

        /// <summary>
        /// Human name nodes.
        /// </summary>
        [DataMember(Name="transformation_persons", EmitDefaultValue=false)]
        public HumanNameNodeSettingsList TransformationPersons { get; set; }

        /// <summary>
        /// Lookup nodes.
        /// </summary>
        [DataMember(Name="transformation_nomenclators", EmitDefaultValue=false)]
        public NomenclatorNodeSettingsList TransformationNomenclators { get; set; }

        /// <summary>
        /// Address nodes.
        /// </summary>
        [DataMember(Name="transformation_addresses", EmitDefaultValue=false)]
        public AddressNodeSettingsList TransformationAddresses { get; set; }

        /// <summary>
        /// Case nodes.
        /// </summary>
        [DataMember(Name="transformation_cases", EmitDefaultValue=false)]
        public CaseNodeSettingsList TransformationCases { get; set; }

        /// <summary>
        /// Links between the nodes of the transformation.
        /// </summary>
        [DataMember(Name="transformation_connections", EmitDefaultValue=false)]
        public ConnectionsArray TransformationConnections { get; set; }
    }
}
