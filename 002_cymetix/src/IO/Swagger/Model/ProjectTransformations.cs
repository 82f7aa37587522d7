using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The transformations of a project.
    /// </summary>
    [DataContract]
    public class ProjectTransformations : List<TransformationsSettings>
    {
    }
}
