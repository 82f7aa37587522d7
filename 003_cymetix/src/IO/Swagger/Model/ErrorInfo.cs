using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// An error report sent to the service.
    /// </summary>
    [DataContract]
    public class ErrorInfo
    {
        /// <summary>
        /// The part of the program that reports the error.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum AppEnum
        {
            /// <summary>
            /// Enum Gui for value: gui
            /// </summary>
            [EnumMember(Value = "gui")]
            Gui = 1,

            /// <summary>
            /// Enum Dataworker for value: dataworker
            /// </summary>
            [EnumMember(Value = "dataworker")]
            Dataworker = 2
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorInfo" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected ErrorInfo() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorInfo" /> class.
        /// </summary>
        /// <param name="app">Reporting part.</param>
        /// <param name="version">Version of the reporting part.</param>
        /// <param name="description">Error description.</param>
        public ErrorInfo(AppEnum app = default(AppEnum), string version = null, string description = null)
        {
            this.App = app;
            this.Version = version;
            this.Description = description;
        }

        /// <summary>
        /// Reporting part.
        /// </summary>
        [DataMember(Name="app", EmitDefaultValue=false)]
        public AppEnum App { get; set; }

        /// <summary>
        /// Version of the reporting part.
        /// </summary>
        [DataMember(Name="version", EmitDefaultValue=false)]
        public string Version { get; set; }

        /// <summary>
        /// Error description.
        /// </summary>
        [DataMember(Name="description", EmitDefaultValue=false)]
        public string Description { get; set; }
    }
}
