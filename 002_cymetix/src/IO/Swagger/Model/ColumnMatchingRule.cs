using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// How a column, one from each input, is compared in a matching rule set.
    /// </summary>
    [DataContract]
    public class ColumnMatchingRule
    {
        /// <summary>
        /// String similarity algorithms.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum FuzzyAlgorithmEnum
        {
            /// <summary>
            /// Enum Jaro for value: jaro
            /// </summary>
            [EnumMember(Value = "jaro")]
            Jaro = 1,

            /// <summary>
            /// Enum Levenshtein for value: levenshtein
            /// </summary>
            [EnumMember(Value = "levenshtein")]
            Levenshtein = 2,

            /// <summary>
            /// Enum Levenshteinshifted for value: levenshtein_shifted
            /// </summary>
            [EnumMember(Value = "levenshtein_shifted")]
            Levenshteinshifted = 3,

            /// <summary>
            /// Enum Dameraulevenshtein for value: damerau_levenshtein
            /// </summary>
            [EnumMember(Value = "damerau_levenshtein")]
            Dameraulevenshtein = 4,

            /// <summary>
            /// Enum Dameraulevenshteinshifted for value: damerau_levenshtein_shifted
            /// </summary>
            [EnumMember(Value = "damerau_levenshtein_shifted")]
            Dameraulevenshteinshifted = 5,

            /// <summary>
            /// Enum Allmax for value: all_max
            /// </summary>
            [EnumMember(Value = "all_max")]
            Allmax = 6
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnMatchingRule" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected ColumnMatchingRule() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnMatchingRule" /> class.
        /// </summary>
        /// <param name="columnNameList">Compared column of each input, in input order.</param>
        /// <param name="mandatory">Whether the columns must match.</param>
        /// <param name="numeric">Whether the values are compared as numbers.</param>
        /// <param name="useFrequency">Whether frequent values weigh less.</param>
        /// <param name="fuzzyLevel">Lowest similarity that counts as a match.</param>
        /// <param name="fuzzyAlgorithm">String similarity algorithm.</param>
        /// <param name="emptyScore">Whether two empty values score.</param>
        /// <param name="boostCommonPrefix">Whether a common prefix raises the score.</param>
        /// <param name="wordsOrder">Whether the order of words matters.</param>
        /// <param name="addOnly">Whether the score is only added and never lowers the total.</param>
        /// <param name="crossColumnId">Group of columns compared crosswise.</param>
        /// <param name="crossColumnType">How the group of columns is compared crosswise.</param>
        public ColumnMatchingRule(List<string> columnNameList = null, bool? mandatory = null, bool? numeric = null, bool? useFrequency = null, decimal? fuzzyLevel = null, FuzzyAlgorithmEnum fuzzyAlgorithm = default(FuzzyAlgorithmEnum), bool? emptyScore = null, bool? boostCommonPrefix = null, bool? wordsOrder = null, bool? addOnly = null, int? crossColumnId = null, string crossColumnType = null)
        {
            this.ColumnNameList = columnNameList;
            this.Mandatory = mandatory;
            this.Numeric = numeric;
            this.UseFrequency = useFrequency;
            this.FuzzyLevel = fuzzyLevel;
            this.FuzzyAlgorithm = fuzzyAlgorithm;
            this.EmptyScore = emptyScore;
            this.BoostCommonPrefix = boostCommonPrefix;
            this.WordsOrder = wordsOrder;
            this.AddOnly = addOnly;
            this.CrossColumnId = crossColumnId;
            this.CrossColumnType = crossColumnType;
        }

        /// <summary>
        /// Compared column of each input, in input order.
        /// </summary>
        [DataMember(Name="column_name_list", EmitDefaultValue=false)]
        public List<string> ColumnNameList { get; set; }

        /// <summary>
        /// Whether the columns must match.
        /// </summary>
        [DataMember(Name="mandatory", EmitDefaultValue=false)]
        public bool? Mandatory { get; set; }

        /// <summary>
        /// Whether the values are compared as numbers.
        /// </summary>
        [DataMember(Name="numeric", EmitDefaultValue=false)]
        public bool? Numeric { get; set; }

        /// <summary>
        /// Whether frequent values weigh less.
        /// </summary>
        [DataMember(Name="use_frequency", EmitDefaultValue=false)]
        public bool? UseFrequency { get; set; }

        /// <summary>
        /// Lowest similarity that counts as a match.
        /// </summary>
        [DataMember(Name="fuzzy_level", EmitDefaultValue=false)]
        public decimal? FuzzyLevel { get; set; }

        /// <summary>
        /// String similarity algorithm.
        /// </summary>
        [DataMember(Name="fuzzy_algorithm", EmitDefaultValue=false)]
        public FuzzyAlgorithmEnum FuzzyAlgorithm { get; set; }

        /// <summary>
        /// Whether two empty values score.
        /// </summary>
        [DataMember(Name="empty_score", EmitDefaultValue=false)]
        public bool? EmptyScore { get; set; }

        /// <summary>
        /// Whether a common prefix raises the score.
        /// </summary>
        [DataMember(Name="boost_common_prefix", EmitDefaultValue=false)]
        public bool? BoostCommonPrefix { get; set; }

        /// <summary>
        /// Whether the order of words matters.
        /// </summary>
        [DataMember(Name="words_order", EmitDefaultValue=false)]
        public bool? WordsOrder { get; set; }

        /// <summary>
        /// Whether the score is only added and never lowers the total.
        /// </summary>
        [DataMember(Name="add_only", EmitDefaultValue=false)]
        public bool? AddOnly { get; set; }

        /// <summary>
        /// Group of columns compared crosswise.
        /// </summary>
        [DataMember(Name="cross_column_id", EmitDefaultValue=false)]
        public int? CrossColumnId { get; set; }

        /// <summary>
        /// How the group of columns is compared crosswise.
        /// </summary>
        [DataMember(Name="cross_column_type", EmitDefaultValue=false)]
        public string CrossColumnType { get; set; }
    }
}
