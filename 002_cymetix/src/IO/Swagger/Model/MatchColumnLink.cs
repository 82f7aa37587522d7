using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A link between a column of a data source and a matched column.
    /// </summary>
    [DataContract]
    public class MatchColumnLink
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MatchColumnLink" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected MatchColumnLink() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="MatchColumnLink" /> class.
        /// </summary>
        /// <param name="columnName">Name of the matched column.</param>
        /// <param name="inputIndex">Index of the column in the data source, -1 for none.</param>
        /// <param name="outputIndex">Index of the matched column.</param>
        /// <param name="include">Whether the column is matched.</param>
        public MatchColumnLink(string columnName = null, int? inputIndex = null, int? outputIndex = null, bool? include = null)
        {
            this.ColumnName = columnName;
            this.InputIndex = inputIndex;
            this.OutputIndex = outputIndex;
            this.Include = include;
        }

        /// <summary>
        /// Name of the matched column.
        /// </summary>
        [DataMember(Name="column_name", EmitDefaultValue=false)]
        public string ColumnName { get; set; }

        /// <summary>
        /// Index of the column in the data source, -1 for none.
        /// </summary>
        [DataMember(Name="input_index", EmitDefaultValue=false)]
        public int? InputIndex { get; set; }

        /// <summary>
        /// Index of the matched column.
        /// </summary>
        [DataMember(Name="output_index", EmitDefaultValue=false)]
        public int? OutputIndex { get; set; }

        /// <summary>
        /// Whether the column is matched.
        /// </summary>
        [DataMember(Name="include", EmitDefaultValue=false)]
        public bool? Include { get; set; }
    }
}
