using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// How the value of a column of the golden record is chosen among the matched records.
    /// </summary>
    [DataContract]
    public class MatchDetermineRecordRule
    {
        /// <summary>
        /// Which of the values of the matched records is taken.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ValueChooserEnum
        {
            /// <summary>
            /// Enum Longest for value: longest
            /// </summary>
            [EnumMember(Value = "longest")]
            Longest = 1,

            /// <summary>
            /// Enum Shortest for value: shortest
            /// </summary>
            [EnumMember(Value = "shortest")]
            Shortest = 2,

            /// <summary>
            /// Enum Mostfrequent for value: most_frequent
            /// </summary>
            [EnumMember(Value = "most_frequent")]
            Mostfrequent = 3,

            /// <summary>
            /// Enum Leastfrequent for value: least_frequent
            /// </summary>
            [EnumMember(Value = "least_frequent")]
            Leastfrequent = 4,

            /// <summary>
            /// Enum Mostcomplete for value: most_complete
            /// </summary>
            [EnumMember(Value = "most_complete")]
            Mostcomplete = 5
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MatchDetermineRecordRule" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected MatchDetermineRecordRule() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="MatchDetermineRecordRule" /> class.
        /// </summary>
        /// <param name="columnName">Column name.</param>
        /// <param name="possibleDataSources">Data sources the value may come from.</param>
        /// <param name="valueChooser">Which of the values is taken.</param>
        public MatchDetermineRecordRule(string columnName = null, List<PossibleDataSource> possibleDataSources = null, ValueChooserEnum valueChooser = default(ValueChooserEnum))
        {
            this.ColumnName = columnName;
            this.PossibleDataSources = possibleDataSources;
            this.ValueChooser = valueChooser;
        }

        /// <summary>
        /// Column name.
        /// </summary>
        [DataMember(Name="column_name", EmitDefaultValue=false)]
        public string ColumnName { get; set; }

        /// <summary>
        /// Data sources the value may come from.
        /// </summary>
        [DataMember(Name="possible_data_sources", EmitDefaultValue=false)]
        public List<PossibleDataSource> PossibleDataSources { get; set; }

        /// <summary>
        /// Which of the values is taken.
        /// </summary>
        [DataMember(Name="value_chooser", EmitDefaultValue=false)]
        public ValueChooserEnum ValueChooser { get; set; }
    }
}
