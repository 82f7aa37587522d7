using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using IO.Swagger.Model;
using Newtonsoft.Json;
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

namespace IO.Swagger.Client
{
    /// <summary>
    /// Sends the requests of the generated API classes through RestSharp and converts bodies with
    /// Json.NET.
    /// </summary>
    public class ApiClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApiClient" /> class for a base path.
        /// </summary>
        /// <param name="basePath">The base path.</param>
        public ApiClient(String basePath)
        {
            RestClient = new RestClient(basePath);
        }

        /// <summary>
        /// Gets the RestClient.
        /// </summary>
        public RestClient RestClient { get; }

        private RestRequest PrepareRequest(String path, Method method, List<KeyValuePair<String, String>> queryParams, Object postBody,
            Dictionary<String, String> headerParams, Dictionary<String, String> formParams,
            Dictionary<String, FileParameter> fileParams, Dictionary<String, String> pathParams, String contentType)
        {
            var request = new RestRequest(path, method);
            foreach (var param in pathParams)
                request.AddParameter(param.Key, param.Value, ParameterType.UrlSegment);
            foreach (var param in headerParams)
                request.AddHeader(param.Key, param.Value);
            foreach (var param in queryParams)
                request.AddQueryParameter(param.Key, param.Value);
            foreach (var param in formParams)
                request.AddParameter(param.Key, param.Value);
            if (postBody != null)
                request.AddParameter(contentType, postBody, ParameterType.RequestBody);
            return request;
        }

        /// <summary>
        /// Makes the HTTP request (Sync); the result is the IRestResponse.
        /// </summary>
        public Object CallApi(String path, Method method, List<KeyValuePair<String, String>> queryParams, Object postBody,
            Dictionary<String, String> headerParams, Dictionary<String, String> formParams,
            Dictionary<String, FileParameter> fileParams, Dictionary<String, String> pathParams, String contentType)
        {
            return RestClient.Execute(PrepareRequest(path, method, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType));
        }

        /// <summary>
        /// Makes the asynchronous HTTP request; the result is the IRestResponse.
        /// </summary>
        public async Task<Object> CallApiAsync(String path, Method method, List<KeyValuePair<String, String>> queryParams, Object postBody,
            Dictionary<String, String> headerParams, Dictionary<String, String> formParams,
            Dictionary<String, FileParameter> fileParams, Dictionary<String, String> pathParams, String contentType)
        {
            return await RestClient.ExecuteAsync(PrepareRequest(path, method, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType));
        }

        /// <summary>
        /// Selects the Content-Type header: the first of the given types, JSON when none is given.
        /// </summary>
        public String SelectHeaderContentType(String[] contentTypes)
        {
            return contentTypes.Length == 0 ? "application/json" : contentTypes[0];
        }

        /// <summary>
        /// Selects the Accept header: the given types joined, or null (no header) when none is given.
        /// </summary>
        public String SelectHeaderAccept(String[] accepts)
        {
            return accepts.Length == 0 ? null : String.Join(",", accepts);
        }

        /// <summary>
        /// Turns a parameter into the key-value pairs of a query string; values are written with the
        /// invariant culture.
        /// </summary>
        public IEnumerable<KeyValuePair<String, String>> ParameterToKeyValuePairs(String collectionFormat, String name, Object value)
        {
            return new[] { new KeyValuePair<String, String>(name, Convert.ToString(value, CultureInfo.InvariantCulture)) };
        }

        /// <summary>
        /// Deserializes the JSON body into an object of the given type; a string is returned as it is.
        /// </summary>
        public Object Deserialize(IRestResponse response, Type type)
        {
            if (type == typeof(String))
                return response.Content;
            return JsonConvert.DeserializeObject(response.Content, type);
        }

        /// <summary>
        /// Serializes an object into a JSON string.
        /// </summary>
        public String Serialize(Object obj)
        {
            return obj != null ? JsonConvert.SerializeObject(obj) : null;
        }
    }
}
