using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Object names (tables, sheets) of a source.
    /// </summary>
    [DataContract]
    public class GetDbObjectResult : List<string>
    {
    }
}
