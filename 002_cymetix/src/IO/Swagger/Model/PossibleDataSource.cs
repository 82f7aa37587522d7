using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A data source and whether a value may be taken from it.
    /// </summary>
    [DataContract]
    public class PossibleDataSource
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PossibleDataSource" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected PossibleDataSource() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="PossibleDataSource" /> class.
        /// </summary>
        /// <param name="name">Data source name.</param>
        /// <param name="possible">Whether a value may be taken from the data source.</param>
        public PossibleDataSource(string name = null, bool? possible = null)
        {
            this.Name = name;
            this.Possible = possible;
        }

        /// <summary>
        /// Data source name.
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Whether a value may be taken from the data source.
        /// </summary>
        [DataMember(Name="possible", EmitDefaultValue=false)]
        public bool? Possible { get; set; }
    }
}
