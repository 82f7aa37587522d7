using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The jobs of a project.
    /// </summary>
    [DataContract]
    public class JobsList
    {
        /// <summary>
        /// Jobs.
        /// </summary>
        [DataMember(Name="jobs", EmitDefaultValue=false)]
        public List<JobStatus> Jobs { get; set; }
    }
}
