using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A page of table rows: the column names, the total row count and the cells of the page, row after row.
    /// </summary>
    [DataContract]
    public class RecordsRange
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RecordsRange" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected RecordsRange() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RecordsRange" /> class.
        /// </summary>
        /// <param name="columnNames">Column names.</param>
        /// <param name="totalRecordCount">Number of rows of the whole table.</param>
        /// <param name="cellsInRange">Cells of the page, row after row.</param>
        public RecordsRange(List<string> columnNames = null, int? totalRecordCount = null, List<Item> cellsInRange = null)
        {
            this.ColumnNames = columnNames;
            this.TotalRecordCount = totalRecordCount;
            this.CellsInRange = cellsInRange;
        }

        /// <summary>
        /// Column names.
        /// </summary>
        [DataMember(Name="column_names", EmitDefaultValue=false)]
        public List<string> ColumnNames { get; set; }

        /// <summary>
        /// Number of rows of the whole table.
        /// </summary>
        [DataMember(Name="total_record_count", EmitDefaultValue=false)]
        public int? TotalRecordCount { get; set; }

        /// <summary>
        /// Cells of the page, row after row.
        /// </summary>
        [DataMember(Name="cells_in_range", EmitDefaultValue=false)]
        public List<Item> CellsInRange { get; set; }
    }
}
