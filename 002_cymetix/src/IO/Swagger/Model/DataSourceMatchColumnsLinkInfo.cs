using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The column links of one data source of a match node.
    /// </summary>
    [DataContract]
    public class DataSourceMatchColumnsLinkInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataSourceMatchColumnsLinkInfo" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected DataSourceMatchColumnsLinkInfo() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="DataSourceMatchColumnsLinkInfo" /> class.
        /// </summary>
        /// <param name="links">Column links.</param>
        public DataSourceMatchColumnsLinkInfo(List<MatchColumnLink> links = null)
        {
            this.Links = links;
        }

        /// <summary>
        /// Column links.
        /// </summary>
        [DataMember(Name="links", EmitDefaultValue=false)]
        public List<MatchColumnLink> Links { get; set; }
    }
}
