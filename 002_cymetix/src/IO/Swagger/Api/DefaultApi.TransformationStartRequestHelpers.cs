/*
 * Sends POST requests that start a transformation or unload the address parser, and provides
 * generic helpers (Call, Send, SendAsync) for requests whose query values are all required and
 * whose body goes as JSON. Each operation first rejects null required arguments with an
 * ApiException. It then builds headers from the configured defaults plus a JSON Accept header,
 * turns the non-null arguments into query pairs and hands everything to Configuration.ApiClient.
 * The raw response goes through CreateApiResponse, where ExceptionFactory can turn it into a
 * thrown exception before the status code and headers are wrapped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using IO.Swagger.Client;
using RestSharp;

namespace IO.Swagger.Api
{
    public partial class DefaultApi : IDefaultApi, IApiAccessor
    {
        /// <summary>
        /// Relative resource paths passed to CallApi; both operations here send their arguments
        /// only as query parameters and pass a null body.
        /// </summary>
        private const string TransformationStartPath = "/transformation/start";
        private const string TransformationUnloadAddressParserPath = "/transformation/unload_address_parser";

        /// <summary>
        /// Validates, builds and sends the request synchronously; with no body, the three values
        /// travel in the query string as project_id, transformation_id and job_name.
        /// </summary>
        public ApiResponse<object> TransformationStartPostWithHttpInfo(string projectId, string transformationId, string jobName)
        {
            // Runs before any header or query work, so a null argument throws an ApiException with
            // status 400 and no request is sent.
            VerifyTransformationStartParameters(projectId, transformationId, jobName);

            string contentType;
            var headerParams = CreateHeaderParams(out contentType);
            var queryParams = CreateQueryParams(
                new KeyValuePair<string, string>("project_id", projectId),
                new KeyValuePair<string, string>("transformation_id", transformationId),
                new KeyValuePair<string, string>("job_name", jobName));

            // The three empty dictionaries are the form, file and path parameter sets this
            // endpoint doesn't use; CallApi returns object, hence the cast to IRestResponse.
            var response = (IRestResponse)Configuration.ApiClient.CallApi(TransformationStartPath, Method.POST, queryParams, null,
                headerParams, new Dictionary<string, string>(), new Dictionary<string, FileParameter>(),
                new Dictionary<string, string>(), contentType);

            return CreateApiResponse("TransformationStartPost", response);
        }

        /// <summary>
        /// Awaits the full call and drops the ApiResponse, so callers learn of a failure only
        /// through a thrown exception.
        /// </summary>
        public async Task TransformationStartPostAsync(string projectId, string transformationId, string jobName)
        {
            await TransformationStartPostAsyncWithHttpInfo(projectId, transformationId, jobName);
        }

        public async Task<ApiResponse<object>> TransformationStartPostAsyncWithHttpInfo(string projectId, string transformationId, string jobName)
        {
            VerifyTransformationStartParameters(projectId, transformationId, jobName);

            string contentType;
            var headerParams = CreateHeaderParams(out contentType);
            var queryParams = CreateQueryParams(
                new KeyValuePair<string, string>("project_id", projectId),
                new KeyValuePair<string, string>("transformation_id", transformationId),
                new KeyValuePair<string, string>("job_name", jobName));

            // Same request as the synchronous version, but awaited through CallApiAsync;
            // validation and header and query building still run synchronously before the await.
            var response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(TransformationStartPath, Method.POST, queryParams, null,
                headerParams, new Dictionary<string, string>(), new Dictionary<string, FileParameter>(),
                new Dictionary<string, string>(), contentType);

            return CreateApiResponse("TransformationStartPost", response);
        }

        /// <summary>
        /// Sends the request and discards the status code and headers.
        /// </summary>
        public void TransformationUnloadAddressParserPost(string projectId)
        {
            TransformationUnloadAddressParserPostWithHttpInfo(projectId);
        }

        /// <summary>
        /// Only projectId is required; it becomes the single project_id query value.
        /// </summary>
        public ApiResponse<object> TransformationUnloadAddressParserPostWithHttpInfo(string projectId)
        {
            VerifyRequired(projectId, "projectId", "TransformationUnloadAddressParserPost");

            string contentType;
            var headerParams = CreateHeaderParams(out contentType);
            var queryParams = CreateQueryParams(new KeyValuePair<string, string>("project_id", projectId));

            var response = (IRestResponse)Configuration.ApiClient.CallApi(TransformationUnloadAddressParserPath, Method.POST, queryParams, null,
                headerParams, new Dictionary<string, string>(), new Dictionary<string, FileParameter>(),
                new Dictionary<string, string>(), contentType);

            return CreateApiResponse("TransformationUnloadAddressParserPost", response);
        }

        public async Task TransformationUnloadAddressParserPostAsync(string projectId)
        {
            await TransformationUnloadAddressParserPostAsyncWithHttpInfo(projectId);
        }

        public async Task<ApiResponse<object>> TransformationUnloadAddressParserPostAsyncWithHttpInfo(string projectId)
        {
            VerifyRequired(projectId, "projectId", "TransformationUnloadAddressParserPost");

            string contentType;
            var headerParams = CreateHeaderParams(out contentType);
            var queryParams = CreateQueryParams(new KeyValuePair<string, string>("project_id", projectId));

            var response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(TransformationUnloadAddressParserPath, Method.POST, queryParams, null,
                headerParams, new Dictionary<string, string>(), new Dictionary<string, FileParameter>(),
                new Dictionary<string, string>(), contentType);

            return CreateApiResponse("TransformationUnloadAddressParserPost", response);
        }

        /// <summary>
        /// Checks the arguments in order, so when several are null the message names the first one:
        /// projectId, then transformationId, then jobName.
        /// </summary>
        private static void VerifyTransformationStartParameters(string projectId, string transformationId, string jobName)
        {
            VerifyRequired(projectId, "projectId", "TransformationStartPost");
            VerifyRequired(transformationId, "transformationId", "TransformationStartPost");
            VerifyRequired(jobName, "jobName", "TransformationStartPost");
        }

        /// <summary>
        /// Only null is rejected; an empty string passes. For a null jobName the message reads
        /// "Missing required parameter 'jobName' when calling
        /// DefaultApi-&gt;TransformationStartPost".
        /// </summary>
        private static void VerifyRequired(object value, string parameterName, string operationName)
        {
            if (value == null)
            {
                throw new ApiException(400, "Missing required parameter '" + parameterName + "' when calling DefaultApi->" + operationName);
            }
        }

        /// <summary>
        /// Copies Configuration.DefaultHeader into a new dictionary, so adding Accept for one
        /// request leaves the shared defaults untouched; Add throws if the defaults already hold an
        /// Accept key.
        /// </summary>
        private Dictionary<string, string> CreateHeaderParams(out string contentType)
        {
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);

            // An empty list of offered types leaves the choice of content type to ApiClient.
            contentType = Configuration.ApiClient.SelectHeaderContentType(new string[0]);

            // A null result means no Accept header is added at all.
            var accept = Configuration.ApiClient.SelectHeaderAccept(new[] { "application/json" });
            if (accept != null)
            {
                headerParams.Add("Accept", accept);
            }

            return headerParams;
        }

        /// <summary>
        /// Null values are dropped rather than sent, and each remaining pair goes through
        /// ParameterToKeyValuePairs with an empty collection format, with the results appended in
        /// argument order.
        /// </summary>
        private List<KeyValuePair<string, string>> CreateQueryParams(params KeyValuePair<string, string>[] parameters)
        {
            var queryParams = new List<KeyValuePair<string, string>>();

            foreach (var parameter in parameters)
            {
                if (parameter.Value != null)
                {
                    queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", parameter.Key, parameter.Value));
                }
            }

            return queryParams;
        }

        /// <summary>
        /// ExceptionFactory sees every response first; if it returns an exception, that exception
        /// is thrown, otherwise status code and headers are wrapped with null data. ToDictionary
        /// throws when two response headers share a name.
        /// </summary>
        private ApiResponse<object> CreateApiResponse(string operationName, IRestResponse response)
        {
            var statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory(operationName, response);
                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(header => header.Name, header => header.Value.ToString()), null);
        }

        /// <summary>
        /// Reuses the untyped wrapper for the exception check and headers, then deserializes the
        /// body into T; deserialization runs only when no exception was thrown.
        /// </summary>
        private ApiResponse<T> CreateApiResponse<T>(string operationName, IRestResponse response)
        {
            var apiResponse = CreateApiResponse(operationName, response);
            return new ApiResponse<T>(apiResponse.StatusCode, apiResponse.Headers,
                (T)Configuration.ApiClient.Deserialize(response, typeof(T)));
        }

        /// <summary>
        /// Synchronous path for requests whose query values are all required; Call&lt;T&gt; does
        /// the same but deserializes the body into a typed result.
        /// </summary>
        private ApiResponse<object> Call(string operationName, string path, Method method, object body,
            params (string Name, object Value)[] queryParams)
        {
            return CreateApiResponse(operationName, Send(operationName, path, method, body, queryParams));
        }

        private ApiResponse<T> Call<T>(string operationName, string path, Method method, object body,
            params (string Name, object Value)[] queryParams)
        {
            return CreateApiResponse<T>(operationName, Send(operationName, path, method, body, queryParams));
        }

        /// <summary>
        /// Sends a request whose query parameters are all required; the body, when there is one, goes
        /// as JSON.
        /// </summary>
        private IRestResponse Send(string operationName, string path, Method method, object body,
            (string Name, object Value)[] queryParams)
        {
            string contentType;
            var headerParams = CreateHeaderParams(out contentType);
            // Every query tuple is checked for null before anything is sent, and the body is
            // serialized whatever the HTTP method.
            return (IRestResponse)Configuration.ApiClient.CallApi(path, method, CreateRequiredQueryParams(operationName, queryParams),
                Configuration.ApiClient.Serialize(body), headerParams, new Dictionary<string, string>(),
                new Dictionary<string, FileParameter>(), new Dictionary<string, string>(), contentType);
        }

        /// <summary>
        /// Asynchronous twin of Send, but it takes the query tuples as params.
        /// </summary>
        private async Task<IRestResponse> SendAsync(string operationName, string path, Method method, object body,
            params (string Name, object Value)[] queryParams)
        {
            string contentType;
            var headerParams = CreateHeaderParams(out contentType);
            return (IRestResponse)await Configuration.ApiClient.CallApiAsync(path, method, CreateRequiredQueryParams(operationName, queryParams),
                Configuration.ApiClient.Serialize(body), headerParams, new Dictionary<string, string>(),
                new Dictionary<string, FileParameter>(), new Dictionary<string, string>(), contentType);
        }

        /// <summary>
        /// Validates every value before converting any, then formats each with the invariant
        /// culture so numbers don't follow the machine's locale: 1.5 becomes "1.5" even where the
        /// current culture writes "1,5".
        /// </summary>
        private List<KeyValuePair<string, string>> CreateRequiredQueryParams(string operationName, (string Name, object Value)[] queryParams)
        {
            foreach (var parameter in queryParams)
            {
                VerifyRequired(parameter.Value, parameter.Name, operationName);
            }

            return CreateQueryParams(queryParams.Select(parameter => new KeyValuePair<string, string>(parameter.Name,
                Convert.ToString(parameter.Value, CultureInfo.InvariantCulture))).ToArray());
        }
    }
}
