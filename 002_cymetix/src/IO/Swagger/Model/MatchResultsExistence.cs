using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Which results of a match node the service holds.
    /// </summary>
    [DataContract]
    public class MatchResultsExistence
    {
        /// <summary>
        /// Whether the match results (exact matches, groups and pairs) exist.
        /// </summary>
        [DataMember(Name="default", EmitDefaultValue=false)]
        public bool? Default { get; set; }

        /// <summary>
        /// Whether the final results exist.
        /// </summary>
        [DataMember(Name="final", EmitDefaultValue=false)]
        public bool? Final { get; set; }
    }
}
