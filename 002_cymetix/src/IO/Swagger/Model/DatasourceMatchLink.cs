using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Two data sources that are matched against each other.
    /// </summary>
    [DataContract]
    public class DatasourceMatchLink
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DatasourceMatchLink" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected DatasourceMatchLink() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="DatasourceMatchLink" /> class.
        /// </summary>
        /// <param name="datasourceAId">First data source.</param>
        /// <param name="datasourceBId">Second data source.</param>
        public DatasourceMatchLink(string datasourceAId = null, string datasourceBId = null)
        {
            this.DatasourceAId = datasourceAId;
            this.DatasourceBId = datasourceBId;
        }

        /// <summary>
        /// First data source.
        /// </summary>
        [DataMember(Name="datasource_a_id", EmitDefaultValue=false)]
        public string DatasourceAId { get; set; }

        /// <summary>
        /// Second data source.
        /// </summary>
        [DataMember(Name="datasource_b_id", EmitDefaultValue=false)]
        public string DatasourceBId { get; set; }
    }
}
