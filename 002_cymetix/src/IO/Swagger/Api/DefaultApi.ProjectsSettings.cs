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
        /// Remove any entities in the node which are inconsistent with the node type definition 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project containing the node</param>
        /// <param name="nodeId">The id of the node to recalculate</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> ProjectsRemoveInconsistentDataPostWithHttpInfo(string projectId, string nodeId)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->ProjectsRemoveInconsistentDataPost");
            // verify the required parameter 'nodeId' is set
            if (nodeId == null)
                throw new ApiException(400, "Missing required parameter 'nodeId' when calling DefaultApi->ProjectsRemoveInconsistentDataPost");

            // The project and node go in the query string rather than the path, so pathParams
            // stays empty and this path is sent unchanged.
            var path = "/projects/remove_inconsistent_data";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying DefaultHeader into a new dictionary keeps the Accept header added below out
            // of the shared configuration. Dictionary.Add throws ArgumentException if
            // DefaultHeader already holds an "Accept" key.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // The operation sends no body, so postBody stays null through the call.
            Object postBody = null;

            // No request content types are listed, so the header choice is left entirely to
            // SelectHeaderContentType.
            string[] contentTypes = new string[] {
            }; 
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

                // to determine the Accept header
                String[] accepts = new String[] {
                    "application/json"
                };
                // If SelectHeaderAccept returns null, no Accept header is added and the request
                // goes out with only the default headers.
                String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
                if (accept != null)
                    headerParams.Add("Accept", accept);

            // The null checks above already threw for a null projectId, so this guard always
            // passes here. The empty collection format turns one id into one pair, for example
            // project_id=abc.
            if (projectId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "project_id", projectId)); // query parameter
// node_id is added after project_id, so the query string keeps that order, for example
// project_id=abc&node_id=n1.
if (nodeId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "node_id", nodeId)); // query parameter



            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // RestSharp reports StatusCode 0 when no HTTP response arrived, such as a refused
            // connection, so statusCode can be 0 here.
            int statusCode = (int) response.StatusCode;

            // Only ExceptionFactory turns a failed response into an exception. When it is null,
            // this method returns normally for any status, including 0 and error codes, and the
            // caller must check StatusCode.
            if (ExceptionFactory != null)
            { 
                // The operation name passed here lets the factory word its message. It must match
                // the name used in the async twin so both forms report failures the same way.
                Exception exception = ExceptionFactory("ProjectsRemoveInconsistentDataPost", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response repeats a header name, because
            // each name becomes a key. The data part is always null because this endpoint returns
            // no body.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Remove any entities in the node which are inconsistent with the node type definition 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project containing the node</param>
        /// <param name="nodeId">The id of the node to recalculate</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task ProjectsRemoveInconsistentDataPostAsync(string projectId, string nodeId)
        {
             // The ApiResponse is awaited and then dropped, so exceptions still reach the caller
             // but the status and headers do not.
             await ProjectsRemoveInconsistentDataPostAsyncWithHttpInfo(projectId, nodeId);

        }

        /// <summary>
        /// Remove any entities in the node which are inconsistent with the node type definition 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project containing the node</param>
        /// <param name="nodeId">The id of the node to recalculate</param>
        /// <returns>Task of ApiResponse (void)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> ProjectsRemoveInconsistentDataPostAsyncWithHttpInfo(string projectId, string nodeId)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->ProjectsRemoveInconsistentDataPost");
            // verify the required parameter 'nodeId' is set
            if (nodeId == null)
                throw new ApiException(400, "Missing required parameter 'nodeId' when calling DefaultApi->ProjectsRemoveInconsistentDataPost");

            // This mirrors the blocking form step for step. A change to the path, parameters or
            // headers has to be made in both places, or the two forms will send different
            // requests.
            var path = "/projects/remove_inconsistent_data";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The copy has the same purpose as in the blocking form: adding Accept must not change
            // Configuration.DefaultHeader for later calls.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] contentTypes = new string[] {
            }; 
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

                // to determine the Accept header
                String[] accepts = new String[] {
                    "application/json"
                };
                String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
                if (accept != null)
                    headerParams.Add("Accept", accept);

            // The guard always passes, because the checks above throw ApiException(400) for null
            // ids before any request is built.
            if (projectId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "project_id", projectId)); // query parameter
if (nodeId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "node_id", nodeId)); // query parameter



            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // A status of 0 means no HTTP response was received.
            int statusCode = (int) response.StatusCode;

            // With no ExceptionFactory, an error status does not throw, and the awaiting caller
            // sees a normal completion.
            if (ExceptionFactory != null)
            { 
                Exception exception = ExceptionFactory("ProjectsRemoveInconsistentDataPost", response);
                if (exception != null) throw exception;
            }

            // As in the blocking form, a repeated response header name makes ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Save all connections in an array of connections 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project containing the node</param>
        /// <param name="connections"></param>
        /// <returns></returns>
        public void ProjectsSaveConnectionsPost(string projectId, ConnectionsArray connections)
        {
             // The ApiResponse is discarded, so a caller that needs the status code should call
             // the WithHttpInfo form.
             ProjectsSaveConnectionsPostWithHttpInfo(projectId, connections);
        }

        /// <summary>
        /// Save all connections in an array of connections 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project containing the node</param>
        /// <param name="connections"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> ProjectsSaveConnectionsPostWithHttpInfo(string projectId, ConnectionsArray connections)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->ProjectsSaveConnectionsPost");
            // verify the required parameter 'connections' is set
            if (connections == null)
                throw new ApiException(400, "Missing required parameter 'connections' when calling DefaultApi->ProjectsSaveConnectionsPost");

            // projectId travels in the query string and the connections travel in the body, so
            // this request has both.
            var path = "/projects/save_connections";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // The body starts as null and is replaced below by the serialized connections.
            Object postBody = null;

            string[] contentTypes = new string[] {
            }; 
            // No content types are listed, so the content type of the JSON body depends on what
            // SelectHeaderContentType returns for an empty list.
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

                // to determine the Accept header
                String[] accepts = new String[] {
                    "application/json"
                };
                String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
                if (accept != null)
                    headerParams.Add("Accept", accept);

            // Only project_id goes into the query string. node_id is not sent on this endpoint.
            if (projectId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "project_id", projectId)); // query parameter
            // Serialize turns the model into the string RestSharp sends as the body. A null
            // connections value cannot reach this line, because the check above already threw.
            if (connections != null && connections.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(connections); // http body (model) parameter
            else
                postBody = connections; // byte array



            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // A transport failure with no HTTP response shows up as status 0 here.
            int statusCode = (int) response.StatusCode;

            // Without an ExceptionFactory, a rejected save returns normally and the caller must
            // inspect StatusCode to know whether the connections were saved.
            if (ExceptionFactory != null)
            { 
                // The operation name matches the async form, so both report failures the same way.
                Exception exception = ExceptionFactory("ProjectsSaveConnectionsPost", response);
                if (exception != null) throw exception;
            }

            // Data is always null. Any body the server returns for this POST is not read.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Save all connections in an array of connections 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project containing the node</param>
        /// <param name="connections"></param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task ProjectsSaveConnectionsPostAsync(string projectId, ConnectionsArray connections)
        {
             // Only the completion is awaited. The status and headers are discarded.
             await ProjectsSaveConnectionsPostAsyncWithHttpInfo(projectId, connections);

        }

        /// <summary>
        /// Save all connections in an array of connections 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project containing the node</param>
        /// <param name="connections"></param>
        /// <returns>Task of ApiResponse (void)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> ProjectsSaveConnectionsPostAsyncWithHttpInfo(string projectId, ConnectionsArray connections)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->ProjectsSaveConnectionsPost");
            // verify the required parameter 'connections' is set
            if (connections == null)
                throw new ApiException(400, "Missing required parameter 'connections' when calling DefaultApi->ProjectsSaveConnectionsPost");

            // This must stay in step with the blocking form: same path, same query parameter and
            // same serialized body.
            var path = "/projects/save_connections";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] contentTypes = new string[] {
            }; 
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

                // to determine the Accept header
                String[] accepts = new String[] {
                    "application/json"
                };
                String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
                if (accept != null)
                    headerParams.Add("Accept", accept);

            // This guard always holds, because the checks above threw for a null projectId.
            if (projectId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "project_id", projectId)); // query parameter
            // The connections object is serialized to JSON before the call. An empty
            // ConnectionsArray is still sent as a body, not skipped.
            if (connections != null && connections.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(connections); // http body (model) parameter
            else
                postBody = connections; // byte array



            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // A status of 0 means no HTTP response arrived.
            int statusCode = (int) response.StatusCode;

            // Only the factory can raise an error. Without it, any status completes the task
            // normally.
            if (ExceptionFactory != null)
            { 
                Exception exception = ExceptionFactory("ProjectsSaveConnectionsPost", response);
                if (exception != null) throw exception;
            }

            // Response headers with the same name would make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Gets the plugin settings for a project 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project containing the node</param>
        /// <returns>ProjectSettings</returns>
        public ProjectSettings ProjectsSettingsGet(string projectId)
        {
             // Only Data is returned. It can be null when there is no ExceptionFactory and the
             // response could not be deserialized into ProjectSettings, because nothing here
             // checks the status first.
             return ProjectsSettingsGetWithHttpInfo(projectId).Data;
        }

        /// <summary>
        /// Gets the plugin settings for a project 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project containing the node</param>
        /// <returns>ApiResponse of ProjectSettings</returns>
        public ApiResponse< ProjectSettings > ProjectsSettingsGetWithHttpInfo(string projectId)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->ProjectsSettingsGet");

            // This is a GET with the project id as a query parameter and no body.
            var path = "/projects/settings";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] contentTypes = new string[] {
            }; 
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

                // to determine the Accept header
                String[] accepts = new String[] {
                    "application/json"
                };
                // Accept asks for JSON, which Deserialize below expects to read into
                // ProjectSettings.
                String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
                if (accept != null)
                    headerParams.Add("Accept", accept);

            // The guard always passes, because a null projectId was rejected above with
            // ApiException(400).
            if (projectId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "project_id", projectId)); // query parameter



            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // Status 0 means no HTTP response was received.
            int statusCode = (int) response.StatusCode;

            // The factory runs before deserialization, so a failure it reports is thrown before
            // the body is parsed.
            if (ExceptionFactory != null)
            { 
                Exception exception = ExceptionFactory("ProjectsSettingsGet", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized whatever the status code, so with no ExceptionFactory an
            // error body is still passed to Deserialize as ProjectSettings.
            return new ApiResponse<ProjectSettings>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (ProjectSettings) Configuration.ApiClient.Deserialize(response, typeof(ProjectSettings)));
            
        }

        /// <summary>
        /// Gets the plugin settings for a project 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project containing the node</param>
        /// <returns>Task of ProjectSettings</returns>
        public async System.Threading.Tasks.Task<ProjectSettings> ProjectsSettingsGetAsync(string projectId)
        {
             // The awaited Data can be null in the same cases as in the blocking form.
             return (await ProjectsSettingsGetAsyncWithHttpInfo(projectId)).Data;

        }

        /// <summary>
        /// Gets the plugin settings for a project 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project containing the node</param>
        /// <returns>Task of ApiResponse (ProjectSettings)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<ProjectSettings>> ProjectsSettingsGetAsyncWithHttpInfo(string projectId)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->ProjectsSettingsGet");

            // This mirrors the blocking form. Keep the path and the project_id parameter identical
            // in both.
            var path = "/projects/settings";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] contentTypes = new string[] {
            }; 
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

                // to determine the Accept header
                String[] accepts = new String[] {
                    "application/json"
                };
                String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
                if (accept != null)
                    headerParams.Add("Accept", accept);

            // This guard always passes after the null check above.
            if (projectId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "project_id", projectId)); // query parameter



            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // A status of 0 means there was no HTTP response.
            int statusCode = (int) response.StatusCode;

            // The exception check comes before deserialization here too, so errors the factory
            // reports do not reach Deserialize.
            if (ExceptionFactory != null)
            { 
                Exception exception = ExceptionFactory("ProjectsSettingsGet", response);
                if (exception != null) throw exception;
            }

            // Deserialize is called for any status that the factory did not turn into an
            // exception.
            return new ApiResponse<ProjectSettings>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (ProjectSettings) Configuration.ApiClient.Deserialize(response, typeof(ProjectSettings)));
            
        }

        /// <summary>
        /// Loads the list of known user-defined regular expressions which have been saved locally 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>CustomRegexSettingsList</returns>
        public CustomRegexSettingsList SettingsRegexesLoadGet()
        {
             // Data may be null if deserialization produced nothing. Callers should not assume the
             // list is present.
             return SettingsRegexesLoadGetWithHttpInfo().Data;
        }

        /// <summary>
        /// Loads the list of known user-defined regular expressions which have been saved locally 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of CustomRegexSettingsList</returns>
        public ApiResponse< CustomRegexSettingsList > SettingsRegexesLoadGetWithHttpInfo()
        {

            // This endpoint takes no parameters, so there are no null checks and the query stays
            // empty.
            var path = "/settings/regexes/load";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] contentTypes = new string[] {
            }; 
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

                // to determine the Accept header
                String[] accepts = new String[] {
                    "application/json"
                };
                // JSON is requested because the body is deserialized into CustomRegexSettingsList.
                String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
                if (accept != null)
                    headerParams.Add("Accept", accept);



            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // A status of 0 means there was no HTTP response.
            int statusCode = (int) response.StatusCode;

            // Without an ExceptionFactory, a failed load is not reported as an exception.
            if (ExceptionFactory != null)
            { 
                Exception exception = ExceptionFactory("SettingsRegexesLoadGet", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized for any status that was not turned into an exception.
            return new ApiResponse<CustomRegexSettingsList>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (CustomRegexSettingsList) Configuration.ApiClient.Deserialize(response, typeof(CustomRegexSettingsList)));
            
        }

        /// <summary>
        /// Loads the list of known user-defined regular expressions which have been saved locally 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of CustomRegexSettingsList</returns>
        public async System.Threading.Tasks.Task<CustomRegexSettingsList> SettingsRegexesLoadGetAsync()
        {
             // The awaited Data can be null under the same conditions as in the blocking form.
             return (await SettingsRegexesLoadGetAsyncWithHttpInfo()).Data;

        }

        /// <summary>
        /// Loads the list of known user-defined regular expressions which have been saved locally 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (CustomRegexSettingsList)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<CustomRegexSettingsList>> SettingsRegexesLoadGetAsyncWithHttpInfo()
        {

            // This must match the blocking form. The request has no parameters and no body.
            var path = "/settings/regexes/load";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] contentTypes = new string[] {
            }; 
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

                // to determine the Accept header
                String[] accepts = new String[] {
                    "application/json"
                };
                String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
                if (accept != null)
                    headerParams.Add("Accept", accept);



            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // Status 0 means no HTTP response was received.
            int statusCode = (int) response.StatusCode;

            // The factory is the only error path. Without it, the task completes for any status.
            if (ExceptionFactory != null)
            { 
                Exception exception = ExceptionFactory("SettingsRegexesLoadGet", response);
                if (exception != null) throw exception;
            }

            // The body is parsed into CustomRegexSettingsList even when the status is an error,
            // unless the factory threw.
            return new ApiResponse<CustomRegexSettingsList>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (CustomRegexSettingsList) Configuration.ApiClient.Deserialize(response, typeof(CustomRegexSettingsList)));
            
        }

        /// <summary>
        /// Saves a list of user-defined regular expressions 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="regexSettingsList">A list of regular expressions to save</param>
        /// <returns></returns>
        public void SettingsRegexesSavePost(CustomRegexSettingsList regexSettingsList)
        {
             // The response is discarded. Use the WithHttpInfo form to read the status of the
             // save.
             SettingsRegexesSavePostWithHttpInfo(regexSettingsList);
        }

        /// <summary>
        /// Saves a list of user-defined regular expressions 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="regexSettingsList">A list of regular expressions to save</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> SettingsRegexesSavePostWithHttpInfo(CustomRegexSettingsList regexSettingsList)
        {
            // verify the required parameter 'regexSettingsList' is set
            if (regexSettingsList == null)
                throw new ApiException(400, "Missing required parameter 'regexSettingsList' when calling DefaultApi->SettingsRegexesSavePost");

            // The whole list goes in the body. Nothing is sent in the query string.
            var path = "/settings/regexes/save";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] contentTypes = new string[] {
            }; 
            // No content types are listed, so the body's content type comes from
            // SelectHeaderContentType given an empty list.
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

                // to determine the Accept header
                String[] accepts = new String[] {
                    "application/json"
                };
                String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
                if (accept != null)
                    headerParams.Add("Accept", accept);

            // The list is serialized to JSON before sending. An empty list is still posted.
            if (regexSettingsList != null && regexSettingsList.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(regexSettingsList); // http body (model) parameter
            else
                postBody = regexSettingsList; // byte array



            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // A status of 0 means no HTTP response arrived.
            int statusCode = (int) response.StatusCode;

            // Without an ExceptionFactory, a rejected save returns normally.
            if (ExceptionFactory != null)
            { 
                Exception exception = ExceptionFactory("SettingsRegexesSavePost", response);
                if (exception != null) throw exception;
            }

            // Data is always null. Any response body is ignored.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Saves a list of user-defined regular expressions 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="regexSettingsList">A list of regular expressions to save</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task SettingsRegexesSavePostAsync(CustomRegexSettingsList regexSettingsList)
        {
             // Only completion is awaited. The status and headers are discarded.
             await SettingsRegexesSavePostAsyncWithHttpInfo(regexSettingsList);

        }

        /// <summary>
        /// Saves a list of user-defined regular expressions 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="regexSettingsList">A list of regular expressions to save</param>
        /// <returns>Task of ApiResponse (void)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> SettingsRegexesSavePostAsyncWithHttpInfo(CustomRegexSettingsList regexSettingsList)
        {
            // verify the required parameter 'regexSettingsList' is set
            if (regexSettingsList == null)
                throw new ApiException(400, "Missing required parameter 'regexSettingsList' when calling DefaultApi->SettingsRegexesSavePost");

            // This mirrors the blocking form. The path and serialization must stay the same in
            // both.
            var path = "/settings/regexes/save";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] contentTypes = new string[] {
            }; 
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

                // to determine the Accept header
                String[] accepts = new String[] {
                    "application/json"
                };
                String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
                if (accept != null)
                    headerParams.Add("Accept", accept);

            // The list is serialized to JSON, and an empty list is still sent.
            if (regexSettingsList != null && regexSettingsList.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(regexSettingsList); // http body (model) parameter
            else
                postBody = regexSettingsList; // byte array



            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // Status 0 means no HTTP response was received.
            int statusCode = (int) response.StatusCode;

            // Only the factory turns a failed save into an exception.
            if (ExceptionFactory != null)
            { 
                Exception exception = ExceptionFactory("SettingsRegexesSavePost", response);
                if (exception != null) throw exception;
            }

            // Response headers with repeated names would make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Sets the settings file 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="settingsFile">The full path to the settings file</param>
        /// <returns></returns>
        public void SettingsSetFilePost(string settingsFile)
        {
             // The response is discarded, so the caller cannot tell from the return whether the
             // file was accepted.
             SettingsSetFilePostWithHttpInfo(settingsFile);
        }

        /// <summary>
        /// Sets the settings file 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="settingsFile">The full path to the settings file</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> SettingsSetFilePostWithHttpInfo(string settingsFile)
        {
            // verify the required parameter 'settingsFile' is set
            if (settingsFile == null)
                throw new ApiException(400, "Missing required parameter 'settingsFile' when calling DefaultApi->SettingsSetFilePost");

            // The settings file path is sent as a query parameter on a POST with no body.
            var path = "/settings/set_file";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            string[] contentTypes = new string[] {
            }; 
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

                // to determine the Accept header
                String[] accepts = new String[] {
                    "application/json"
                };
                String accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
                if (accept != null)
                    headerParams.Add("Accept", accept);

            // The full file path becomes the settings_file query value, for example
            // settings_file=C:\s.json. Characters such as spaces or backslashes rely on the
            // client's URL encoding.
            if (settingsFile != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "settings_file", settingsFile)); // query parameter



            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // A status of 0 means no HTTP response was received.
            int statusCode = (int) response.StatusCode;

            // Without an ExceptionFactory, an error status returns normally.
            if (ExceptionFactory != null)
            { 
                Exception exception = ExceptionFactory("SettingsSetFilePost", response);
                if (exception != null) throw exception;
            }

            // Data is always null because the endpoint returns nothing to read.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Sets the settings file 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="settingsFile">The full path to the settings file</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task SettingsSetFilePostAsync(string settingsFile)
        {
             // Only the completion is awaited, so a caller sees failures only as exceptions.
             await SettingsSetFilePostAsyncWithHttpInfo(settingsFile);

        }
    }
}
