using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The data source nodes of a project.
    /// </summary>
    [DataContract]
    public class ProjectDatasources : List<DatasourceSettings>
    {
    }
}
