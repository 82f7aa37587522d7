using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Field names of a source, in source order.
    /// </summary>
    [DataContract]
    public class GetFieldsResult : List<string>
    {
    }
}
