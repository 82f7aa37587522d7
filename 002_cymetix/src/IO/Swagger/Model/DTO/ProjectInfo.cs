using System.Runtime.Serialization;

namespace IO.Swagger.Model.DTO
{
    /// <summary>
    /// A project as the project list shows it.
    /// </summary>
    [DataContract]
    public class ProjectInfo
    {
        /// <summary>
        /// Project name.
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Whether the project is open.
        /// </summary>
        [DataMember(Name="active", EmitDefaultValue=false)]
        public bool Active { get; set; }
    }
}
