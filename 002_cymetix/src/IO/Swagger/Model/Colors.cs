using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The colours a data source node is drawn in.
    /// </summary>
    [DataContract]
    public class Colors
    {
        /// <summary>
        /// Background colour.
        /// </summary>
        [DataMember(Name="background", EmitDefaultValue=false)]
        public Color Background { get; set; }

        /// <summary>
        /// Foreground colour.
        /// </summary>
        [DataMember(Name="foreground", EmitDefaultValue=false)]
        public Color Foreground { get; set; }
    }
}
