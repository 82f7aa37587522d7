using System;
using IO.Swagger.Model;
using RestSharp;

namespace IO.Swagger.Client
{
    /// <summary>
    /// Callback for handling API exceptions; use this delegate to throw custom errors when ApiExceptions are caught.
    /// </summary>
    /// <param name="methodName"></param>
    /// <param name="response"></param>
    public delegate Exception ExceptionFactory(string methodName, IRestResponse response);
}
