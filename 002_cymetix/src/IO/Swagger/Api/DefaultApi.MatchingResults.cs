using System;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class DefaultApi : IDefaultApi, IApiAccessor
    {
        /// <summary>
        /// Async form of the column-attributes call. It returns the status code, the headers and
        /// the list of result columns together. Every required parameter is checked for null before
        /// any request is built, so a missing value fails with an ApiException carrying 400 without
        /// touching the network. An empty string passes the check and is sent as it is.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<MatchingResultColumn>>> MatchingMatchResultsColumnsAttributesGetAsyncWithHttpInfo (string projectId, string matchId, string kind)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->MatchingMatchResultsColumnsAttributesGet");
            // verify the required parameter 'matchId' is set
            if (matchId == null)
                throw new ApiException(400, "Missing required parameter 'matchId' when calling DefaultApi->MatchingMatchResultsColumnsAttributesGet");
            // verify the required parameter 'kind' is set
            if (kind == null)
                throw new ApiException(400, "Missing required parameter 'kind' when calling DefaultApi->MatchingMatchResultsColumnsAttributesGet");

            // The path is relative. The client in Configuration.ApiClient supplies the base
            // address, so this string must not start with a host.
            var path = "/matching/match_results_columns_attributes";

            // path params
            var pathParams = new Dictionary<String, String>();
            // Query values travel only through this list, not through the pathParams dictionary.
            // The list can hold repeated keys, and its order is the order the parameters are added
            // below.
            var queryParamsCollection = new List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            // form params
            var formParams = new Dictionary<String, String>();
            // Nothing in this call uploads a file or sends a form field. The empty collections are
            // still passed because CallApiAsync takes them as arguments.
            var fileParams = new Dictionary<String, FileParameter>();
            // A GET carries no body, so the body stays null.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            // The content-type array is empty because there is no body to describe. What an empty
            // choice yields is left to SelectHeaderContentType.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Only JSON is offered as an acceptable response. The header is added only when the
            // selector returns a value, so a null choice sends the request without an Accept line.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameters
            if (projectId != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "project_id", projectId)); // query parameter
            // After the null checks above these guards always hold. Each required value is
            // therefore always added, in the order project_id, match_id, kind.
            if (matchId != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "match_id", matchId)); // query parameter
            if (kind != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "kind", kind)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParamsCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The enum is cast to its numeric code. The raw value is kept even for error codes,
            // because failure handling is left to ExceptionFactory below.
            int statusCode = (int) response.StatusCode;

            // When no ExceptionFactory is set, no status is treated as a failure here. A 404 or
            // 500 response then falls through to deserialization and is returned like a success.
            if (ExceptionFactory != null)
            {
                // The operation name passed in lets the factory tell which call failed. A null
                // result from the factory means "no error", and execution continues.
                Exception exception = ExceptionFactory("MatchingMatchResultsColumnsAttributesGet", response);
                if (exception != null) throw exception;
            }

            // Header names become dictionary keys. ToDictionary throws ArgumentException if the
            // response carries two headers with the same name. Each header value is stored through
            // ToString.
            return new ApiResponse<List<MatchingResultColumn>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MatchingResultColumn>) Configuration.ApiClient.Deserialize(response, typeof(List<MatchingResultColumn>)));

        }

        /// <summary>
        /// Get matching result
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID</param>
        /// <param name="matchId">Match ID</param>
        /// <returns>MatchResultsExistence</returns>
        public MatchResultsExistence MatchingMatchResultsExistGet (string projectId, string matchId)
        {
             // The synchronous wrapper keeps only the deserialized body. Callers that need the
             // status code or headers must call the WithHttpInfo form directly.
             return MatchingMatchResultsExistGetWithHttpInfo(projectId, matchId).Data;
        }

        /// <summary>
        /// Get matching result
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID</param>
        /// <param name="matchId">Match ID</param>
        /// <returns>ApiResponse of MatchResultsExistence</returns>
        public ApiResponse< MatchResultsExistence > MatchingMatchResultsExistGetWithHttpInfo (string projectId, string matchId)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->MatchingMatchResultsExistGet");
            // verify the required parameter 'matchId' is set
            if (matchId == null)
                throw new ApiException(400, "Missing required parameter 'matchId' when calling DefaultApi->MatchingMatchResultsExistGet");

            // Same endpoint as the async existence check. Both forms must keep the path and the
            // parameter names in step, or the two will query different things.
            var path = "/matching/match_results_exist";

            // path params
            var pathParams = new Dictionary<String, String>();
            // Only project_id and match_id are sent. This call has no kind, so the existence
            // answer covers the match as a whole.
            var queryParamsCollection = new List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            // form params
            var formParams = new Dictionary<String, String>();
            // Unused by this GET, but required by the CallApi signature.
            var fileParams = new Dictionary<String, FileParameter>();
            // No request body for a GET.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            // Empty list, because no body is sent.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // JSON is the only accepted response type. The Accept header is omitted when the
            // selector returns null.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameters
            if (projectId != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "project_id", projectId)); // query parameter
            // Always true after the null check, so match_id is always sent, after project_id.
            if (matchId != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "match_id", matchId)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParamsCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Kept as a raw number whatever the outcome, since the decision about errors belongs
            // to ExceptionFactory.
            int statusCode = (int) response.StatusCode;

            // Without a factory, an error response is not raised. It reaches Deserialize, and what
            // comes back for an error body depends on that method.
            if (ExceptionFactory != null)
            {
                // The name identifies this operation to the factory. A null return lets the call
                // proceed.
                Exception exception = ExceptionFactory("MatchingMatchResultsExistGet", response);
                if (exception != null) throw exception;
            }

            // Building the header dictionary throws on duplicate header names in the response.
            return new ApiResponse<MatchResultsExistence>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MatchResultsExistence) Configuration.ApiClient.Deserialize(response, typeof(MatchResultsExistence)));

            
        }

        /// <summary>
        /// Get matching result Get matching result
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID</param>
        /// <param name="matchId">Match ID</param>
        /// <returns>Task of MatchResultsExistence</returns>
        public async System.Threading.Tasks.Task<MatchResultsExistence> MatchingMatchResultsExistGetAsync (string projectId, string matchId)
        {
             // Awaits the full response and hands back only its Data. The status and headers are
             // dropped.
             return (await MatchingMatchResultsExistGetAsyncWithHttpInfo(projectId, matchId)).Data;

        }

        /// <summary>
        /// Get matching result Get matching result
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID</param>
        /// <param name="matchId">Match ID</param>
        /// <returns>Task of ApiResponse (MatchResultsExistence)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<MatchResultsExistence>> MatchingMatchResultsExistGetAsyncWithHttpInfo (string projectId, string matchId)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->MatchingMatchResultsExistGet");
            // verify the required parameter 'matchId' is set
            if (matchId == null)
                throw new ApiException(400, "Missing required parameter 'matchId' when calling DefaultApi->MatchingMatchResultsExistGet");

            // Must match the path used by the synchronous existence call.
            var path = "/matching/match_results_exist";

            // path params
            var pathParams = new Dictionary<String, String>();
            // Holds project_id and match_id in that order. The pathParams dictionary above stays
            // empty.
            var queryParamsCollection = new List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            // form params
            var formParams = new Dictionary<String, String>();
            // No files or form fields are sent.
            var fileParams = new Dictionary<String, FileParameter>();
            // A GET carries no body.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            // Empty array, because there is no request body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // The Accept header is added only when the selector returns a value.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameters
            if (projectId != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "project_id", projectId)); // query parameter
            // Always reached with a non-null value because of the checks above.
            if (matchId != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "match_id", matchId)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParamsCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The numeric status is kept regardless of success or failure.
            int statusCode = (int) response.StatusCode;

            // With no ExceptionFactory, error responses are returned rather than thrown.
            if (ExceptionFactory != null)
            {
                // A null exception from the factory means the response is accepted.
                Exception exception = ExceptionFactory("MatchingMatchResultsExistGet", response);
                if (exception != null) throw exception;
            }

            // Throws if the response repeats a header name, because header names are used as
            // dictionary keys.
            return new ApiResponse<MatchResultsExistence>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MatchResultsExistence) Configuration.ApiClient.Deserialize(response, typeof(MatchResultsExistence)));

        }

        /// <summary>
        /// Download matching results Download specific matching results (MATCHED, UNCERTAIN or UNMATCHED)
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID</param>
        /// <param name="matchId">Match ID</param>
        /// <param name="kind">Record kind</param>
        /// <param name="fromRecord">Starting row</param>
        /// <param name="count">Affected rows count</param>
        /// <returns>RecordsRange</returns>
        public RecordsRange MatchingMatchResultsGet (string projectId, string matchId, string kind, int? fromRecord, int? count)
        {
             // Returns one page of records. For example, fromRecord 0 and count 100 ask for the
             // first hundred rows of the given kind, and fromRecord 100 with count 100 asks for
             // the next hundred.
             return MatchingMatchResultsGetWithHttpInfo(projectId, matchId, kind, fromRecord, count).Data;
        }

        /// <summary>
        /// Download matching results Download specific matching results (MATCHED, UNCERTAIN or UNMATCHED)
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID</param>
        /// <param name="matchId">Match ID</param>
        /// <param name="kind">Record kind</param>
        /// <param name="fromRecord">Starting row</param>
        /// <param name="count">Affected rows count</param>
        /// <returns>ApiResponse of RecordsRange</returns>
        public ApiResponse< RecordsRange > MatchingMatchResultsGetWithHttpInfo (string projectId, string matchId, string kind, int? fromRecord, int? count)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->MatchingMatchResultsGet");
            // verify the required parameter 'matchId' is set
            if (matchId == null)
                throw new ApiException(400, "Missing required parameter 'matchId' when calling DefaultApi->MatchingMatchResultsGet");
            // verify the required parameter 'kind' is set
            if (kind == null)
                throw new ApiException(400, "Missing required parameter 'kind' when calling DefaultApi->MatchingMatchResultsGet");
            // verify the required parameter 'fromRecord' is set
            if (fromRecord == null)
                throw new ApiException(400, "Missing required parameter 'fromRecord' when calling DefaultApi->MatchingMatchResultsGet");
            // verify the required parameter 'count' is set
            if (count == null)
                throw new ApiException(400, "Missing required parameter 'count' when calling DefaultApi->MatchingMatchResultsGet");

            // Paged download of one record kind. The documented kinds are MATCHED, UNCERTAIN and
            // UNMATCHED. The kind string is passed through unchanged and is not checked here.
            var path = "/matching/match_results";

            // path params
            var pathParams = new Dictionary<String, String>();
            // Five values are sent in this order: project_id, match_id, kind, from_record, count.
            var queryParamsCollection = new List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            // form params
            var formParams = new Dictionary<String, String>();
            // No files or form fields for this GET.
            var fileParams = new Dictionary<String, FileParameter>();
            // Paging values go in the query string, so there is no body.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            // Empty list, because nothing is sent in the body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Only JSON responses are requested.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameters
            if (projectId != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "project_id", projectId)); // query parameter
            // Always true after the required-parameter checks.
            if (matchId != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "match_id", matchId)); // query parameter
            // Sent verbatim. Whether the case of the kind matters is decided by the service.
            if (kind != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "kind", kind)); // query parameter
            // fromRecord and count are nullable in the signature but required. A null value was
            // already rejected above, so by this point both hold values. Zero or negative numbers
            // are not rejected here and are sent as they are.
            if (fromRecord != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "from_record", fromRecord)); // query parameter
            // count is the page size the caller asks for. How many rows actually come back is set
            // by the service's reply, not by this code.
            if (count != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "count", count)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParamsCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The raw status is kept for the ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Without a factory, an error reply is deserialized as if it were a page of records.
            if (ExceptionFactory != null)
            {
                // The operation name is passed so the factory can report which call failed.
                Exception exception = ExceptionFactory("MatchingMatchResultsGet", response);
                if (exception != null) throw exception;
            }

            // Throws if the response repeats a header name.
            return new ApiResponse<RecordsRange>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RecordsRange) Configuration.ApiClient.Deserialize(response, typeof(RecordsRange)));

            
        }

        /// <summary>
        /// Download matching results Download specific matching results (MATCHED, UNCERTAIN or UNMATCHED)
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID</param>
        /// <param name="matchId">Match ID</param>
        /// <param name="kind">Record kind</param>
        /// <param name="fromRecord">Starting row</param>
        /// <param name="count">Affected rows count</param>
        /// <returns>Task of RecordsRange</returns>
        public async System.Threading.Tasks.Task<RecordsRange> MatchingMatchResultsGetAsync (string projectId, string matchId, string kind, int? fromRecord, int? count)
        {
             // The async paging wrapper returns only the page and drops the status and headers.
             return (await MatchingMatchResultsGetAsyncWithHttpInfo(projectId, matchId, kind, fromRecord, count)).Data;

        }

        /// <summary>
        /// Download matching results Download specific matching results (MATCHED, UNCERTAIN or UNMATCHED)
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID</param>
        /// <param name="matchId">Match ID</param>
        /// <param name="kind">Record kind</param>
        /// <param name="fromRecord">Starting row</param>
        /// <param name="count">Affected rows count</param>
        /// <returns>Task of ApiResponse (RecordsRange)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RecordsRange>> MatchingMatchResultsGetAsyncWithHttpInfo (string projectId, string matchId, string kind, int? fromRecord, int? count)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->MatchingMatchResultsGet");
            // verify the required parameter 'matchId' is set
            if (matchId == null)
                throw new ApiException(400, "Missing required parameter 'matchId' when calling DefaultApi->MatchingMatchResultsGet");
            // verify the required parameter 'kind' is set
            if (kind == null)
                throw new ApiException(400, "Missing required parameter 'kind' when calling DefaultApi->MatchingMatchResultsGet");
            // verify the required parameter 'fromRecord' is set
            if (fromRecord == null)
                throw new ApiException(400, "Missing required parameter 'fromRecord' when calling DefaultApi->MatchingMatchResultsGet");
            // verify the required parameter 'count' is set
            if (count == null)
                throw new ApiException(400, "Missing required parameter 'count' when calling DefaultApi->MatchingMatchResultsGet");

            // Must stay identical to the synchronous paging path and its parameter names.
            var path = "/matching/match_results";

            // path params
            var pathParams = new Dictionary<String, String>();
            // Ordered list of query values. The pathParams dictionary is left empty.
            var queryParamsCollection = new List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            // form params
            var formParams = new Dictionary<String, String>();
            // No files or form fields are sent.
            var fileParams = new Dictionary<String, FileParameter>();
            // A GET carries no body.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            // Empty array, because there is no body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // JSON is the only accepted response type.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameters
            if (projectId != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "project_id", projectId)); // query parameter
            // Always true after the null checks.
            if (matchId != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "match_id", matchId)); // query parameter
            // The kind is sent unchecked.
            if (kind != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "kind", kind)); // query parameter
            // Always set here. A null value was rejected earlier.
            if (fromRecord != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "from_record", fromRecord)); // query parameter
            // Always set here. A null value was rejected earlier.
            if (count != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "count", count)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParamsCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is kept whatever it is.
            int statusCode = (int) response.StatusCode;

            // Without a factory, errors are not raised here.
            if (ExceptionFactory != null)
            {
                // A null return from the factory lets the call continue.
                Exception exception = ExceptionFactory("MatchingMatchResultsGet", response);
                if (exception != null) throw exception;
            }

            // Throws on a repeated header name.
            return new ApiResponse<RecordsRange>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RecordsRange) Configuration.ApiClient.Deserialize(response, typeof(RecordsRange)));

        }

        /// <summary>
        /// Prepare Match That Can Be Finished in Real Time It will prepare a match defined by its ID to be processed in real time
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID</param>
        /// <param name="matchId">Match ID</param>
        /// <param name="jobName">Job name</param>
        /// <returns></returns>
        public void MatchingPrepareRealTimeMatchPost (string projectId, string matchId, string jobName)
        {
             // The response is discarded entirely. Failures surface only as exceptions, and only
             // when ExceptionFactory produces one.
             MatchingPrepareRealTimeMatchPostWithHttpInfo(projectId, matchId, jobName);
        }

        /// <summary>
        /// Prepare Match That Can Be Finished in Real Time It will prepare a match defined by its ID to be processed in real time
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID</param>
        /// <param name="matchId">Match ID</param>
        /// <param name="jobName">Job name</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> MatchingPrepareRealTimeMatchPostWithHttpInfo (string projectId, string matchId, string jobName)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->MatchingPrepareRealTimeMatchPost");
            // verify the required parameter 'matchId' is set
            if (matchId == null)
                throw new ApiException(400, "Missing required parameter 'matchId' when calling DefaultApi->MatchingPrepareRealTimeMatchPost");
            // verify the required parameter 'jobName' is set
            if (jobName == null)
                throw new ApiException(400, "Missing required parameter 'jobName' when calling DefaultApi->MatchingPrepareRealTimeMatchPost");

            // A POST whose inputs all travel in the query string, with no body.
            var path = "/matching/prepare_real_time_match";

            // path params
            var pathParams = new Dictionary<String, String>();
            // Sends project_id, match_id and job_name, in that order.
            var queryParamsCollection = new List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            // form params
            var formParams = new Dictionary<String, String>();
            // No files or form fields are sent.
            var fileParams = new Dictionary<String, FileParameter>();
            // The POST is sent with a null body. All inputs are query values.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            // The content-type list is empty, because there is no body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // JSON is requested even though the reply body is never read.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameters
            if (projectId != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "project_id", projectId)); // query parameter
            // Always true after the null checks.
            if (matchId != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "match_id", matchId)); // query parameter
            // The job name is sent as given. An empty string is not rejected.
            if (jobName != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "job_name", jobName)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParamsCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is the only result this call reports besides the headers.
            int statusCode = (int) response.StatusCode;

            // Without a factory, a failed preparation gives no exception and only shows up in the
            // returned status code.
            if (ExceptionFactory != null)
            {
                // A null return means the response is accepted.
                Exception exception = ExceptionFactory("MatchingPrepareRealTimeMatchPost", response);
                if (exception != null) throw exception;
            }

            // Data is always null here. The response body is never deserialized for this
            // operation.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Prepare Match That Can Be Finished in Real Time It will prepare a match defined by its ID to be processed in real time
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID</param>
        /// <param name="matchId">Match ID</param>
        /// <param name="jobName">Job name</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task MatchingPrepareRealTimeMatchPostAsync (string projectId, string matchId, string jobName)
        {
             // Awaits the call and discards its response.
             await MatchingPrepareRealTimeMatchPostAsyncWithHttpInfo(projectId, matchId, jobName);

        }

        /// <summary>
        /// Prepare Match That Can Be Finished in Real Time It will prepare a match defined by its ID to be processed in real time
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID</param>
        /// <param name="matchId">Match ID</param>
        /// <param name="jobName">Job name</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> MatchingPrepareRealTimeMatchPostAsyncWithHttpInfo (string projectId, string matchId, string jobName)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->MatchingPrepareRealTimeMatchPost");
            // verify the required parameter 'matchId' is set
            if (matchId == null)
                throw new ApiException(400, "Missing required parameter 'matchId' when calling DefaultApi->MatchingPrepareRealTimeMatchPost");
            // verify the required parameter 'jobName' is set
            if (jobName == null)
                throw new ApiException(400, "Missing required parameter 'jobName' when calling DefaultApi->MatchingPrepareRealTimeMatchPost");

            // Must match the path used by the synchronous prepare call.
            var path = "/matching/prepare_real_time_match";

            // path params
            var pathParams = new Dictionary<String, String>();
            // Holds project_id, match_id and job_name, in that order.
            var queryParamsCollection = new List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            // form params
            var formParams = new Dictionary<String, String>();
            // No files or form fields are sent.
            var fileParams = new Dictionary<String, FileParameter>();
            // The POST carries no body.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            // Empty array, because there is no body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // The Accept header is added only when the selector returns a value.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameters
            if (projectId != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "project_id", projectId)); // query parameter
            // Always true after the null checks.
            if (matchId != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "match_id", matchId)); // query parameter
            // Always true after the null checks.
            if (jobName != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "job_name", jobName)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParamsCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is kept for the caller, as the only success signal apart from
            // exceptions.
            int statusCode = (int) response.StatusCode;

            // With no factory set, a failed preparation does not throw.
            if (ExceptionFactory != null)
            {
                // A null exception from the factory lets the call proceed.
                Exception exception = ExceptionFactory("MatchingPrepareRealTimeMatchPost", response);
                if (exception != null) throw exception;
            }

            // Data is always null. The reply body is ignored.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Determine the quality of the fuzzy string matching Determine the 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID</param>
        /// <param name="matchId">Match ID</param>
        /// <param name="jobName">Job name</param>
        /// <returns>List&lt;decimal?&gt;</returns>
        public List<decimal?> MatchingPreparedColumnsSearchQualityPost (string projectId, string matchId, string jobName)
        {
             // Returns one nullable decimal per entry, as the service reports them. An entry can
             // be null.
             return MatchingPreparedColumnsSearchQualityPostWithHttpInfo(projectId, matchId, jobName).Data;
        }

        /// <summary>
        /// Determine the quality of the fuzzy string matching Determine the 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID</param>
        /// <param name="matchId">Match ID</param>
        /// <param name="jobName">Job name</param>
        /// <returns>ApiResponse of List&lt;decimal?&gt;</returns>
        public ApiResponse< List<decimal?> > MatchingPreparedColumnsSearchQualityPostWithHttpInfo (string projectId, string matchId, string jobName)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->MatchingPreparedColumnsSearchQualityPost");
            // verify the required parameter 'matchId' is set
            if (matchId == null)
                throw new ApiException(400, "Missing required parameter 'matchId' when calling DefaultApi->MatchingPreparedColumnsSearchQualityPost");
            // verify the required parameter 'jobName' is set
            if (jobName == null)
                throw new ApiException(400, "Missing required parameter 'jobName' when calling DefaultApi->MatchingPreparedColumnsSearchQualityPost");

            // A POST with all inputs in the query string and no body, like the prepare call.
            var path = "/matching/prepared_columns_search_quality";

            // path params
            var pathParams = new Dictionary<String, String>();
            // Sends project_id, match_id and job_name, in that order.
            var queryParamsCollection = new List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            // form params
            var formParams = new Dictionary<String, String>();
            // No files or form fields are sent.
            var fileParams = new Dictionary<String, FileParameter>();
            // Null body. The inputs travel only in the query string.
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
            };
            // Empty list, because there is no body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Only JSON responses are requested.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameters
            if (projectId != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "project_id", projectId)); // query parameter
            // Always true after the null checks.
            if (matchId != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "match_id", matchId)); // query parameter
            // Always true after the null checks.
            if (jobName != null) queryParamsCollection.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "job_name", jobName)); // query parameter

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParamsCollection, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The raw status is kept.
            int statusCode = (int) response.StatusCode;

            // Without a factory, an error body reaches Deserialize as if it were the list.
            if (ExceptionFactory != null)
            {
                // A null return from the factory means the response is accepted.
                Exception exception = ExceptionFactory("MatchingPreparedColumnsSearchQualityPost", response);
                if (exception != null) throw exception;
            }

            // Throws if the response repeats a header name. The body is read as a list of nullable
            // decimals.
            return new ApiResponse<List<decimal?>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<decimal?>) Configuration.ApiClient.Deserialize(response, typeof(List<decimal?>)));

            
        }

        /// <summary>
        /// Determine the quality of the fuzzy string matching Determine the 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project ID</param>
        /// <param name="matchId">Match ID</param>
        /// <param name="jobName">Job name</param>
        /// <returns>Task of List&lt;decimal?&gt;</returns>
        public async System.Threading.Tasks.Task<List<decimal?>> MatchingPreparedColumnsSearchQualityPostAsync (string projectId, string matchId, string jobName)
        {
             // Returns only the list of quality values and drops the status and headers.
             return (await MatchingPreparedColumnsSearchQualityPostAsyncWithHttpInfo(projectId, matchId, jobName)).Data;

        }
    }
}
