using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The column links of every data source of a match node.
    /// </summary>
    [DataContract]
    public class NodeMatchColumnsLinkInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NodeMatchColumnsLinkInfo" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected NodeMatchColumnsLinkInfo() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="NodeMatchColumnsLinkInfo" /> class.
        /// </summary>
        /// <param name="dataSourceMatchColumnsLinks">Column links of each data source, in input order.</param>
        public NodeMatchColumnsLinkInfo(List<DataSourceMatchColumnsLinkInfo> dataSourceMatchColumnsLinks = null)
        {
            this.DataSourceMatchColumnsLinks = dataSourceMatchColumnsLinks;
        }

        /// <summary>
        /// Column links of each data source, in input order.
        /// </summary>
        [DataMember(Name="data_source_match_columns_links", EmitDefaultValue=false)]
        public List<DataSourceMatchColumnsLinkInfo> DataSourceMatchColumnsLinks { get; set; }
    }
}
