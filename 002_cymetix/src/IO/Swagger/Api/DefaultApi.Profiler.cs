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
        /// Profiler Detail This only works for single column stats. 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project Identifier</param>
        /// <param name="nodeId">Target Node Identifier</param>
        /// <param name="columnName">Name of column</param>
        /// <param name="statName">Statistic Name</param>
        /// <param name="fromRecord">Starting index of record to be fetched</param>
        /// <param name="count">Value should not be greater than 100</param>
        /// <returns>Task of ApiResponse (RecordsRange)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RecordsRange>> ProfilerDetailGetAsyncWithHttpInfo (string projectId, string nodeId, string columnName, string statName, int? fromRecord, int? count)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->ProfilerDetailGet");
            // verify the required parameter 'nodeId' is set
            if (nodeId == null)
                throw new ApiException(400, "Missing required parameter 'nodeId' when calling DefaultApi->ProfilerDetailGet");
            // verify the required parameter 'columnName' is set
            if (columnName == null)
                throw new ApiException(400, "Missing required parameter 'columnName' when calling DefaultApi->ProfilerDetailGet");
            // verify the required parameter 'statName' is set
            if (statName == null)
                throw new ApiException(400, "Missing required parameter 'statName' when calling DefaultApi->ProfilerDetailGet");
            // verify the required parameter 'fromRecord' is set
            if (fromRecord == null)
                throw new ApiException(400, "Missing required parameter 'fromRecord' when calling DefaultApi->ProfilerDetailGet");
            // verify the required parameter 'count' is set
            if (count == null)
                throw new ApiException(400, "Missing required parameter 'count' when calling DefaultApi->ProfilerDetailGet");
            
            // This relative path is joined by the ApiClient with its base path. The six checks
            // above throw before any request object is built, so a missing argument never causes
            // network traffic.
            var path = "/profiler/detail";
                
            var pathParams = new Dictionary<String, String>();
            // The headers start as a copy of Configuration.DefaultHeader, so adding Accept below
            // changes only this request and leaves the shared defaults alone. Dictionary.Add
            // throws ArgumentException on a duplicate key, so if DefaultHeader already holds an
            // "Accept" entry, this request fails before any HTTP call.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // GET sends no body, so postBody stays null for this whole method.
            Object postBody = null;
            // The query parameters are kept as a list of pairs rather than a dictionary. This
            // keeps the order in which they are added and allows repeated keys if
            // ParameterToKeyValuePairs expands one value into several pairs.
            var queryParamsList = new List<KeyValuePair<String, String>>();

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                };
            // The content-type list is empty because a GET here carries no body. Whatever
            // SelectHeaderContentType returns for an empty list is passed to the call as is.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            // Only "application/json" is offered, so the Accept header is never any other type.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // The Accept header is added only when a value was selected. A null selection sends no
            // Accept header at all.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            
            // query params
            if (projectId != null)
            {
                // Every required parameter was checked for null above, so each of these guards is
                // always true here, and every query key is always sent.
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "project_id", projectId));
            } // query params
            if (nodeId != null)
            {
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "node_id", nodeId));
            } // query params
            if (columnName != null)
            {
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "column_name", columnName));
            } // query params
            if (statName != null)
            {
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "stat_name", statName));
            } // query params
            if (fromRecord != null)
            {
                // fromRecord is an int? and is known to be non-null by now. It is passed on as an
                // object, and ParameterToKeyValuePairs decides how it is written into the query
                // string.
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "from_record", fromRecord));
            } // query params
            if (count != null)
            {
                // The doc comment limits count to 100, but nothing here checks that. A value such
                // as 500 is sent as is, and only the server can reject it.
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "count", count));
            } // make the HTTP request
            // The request is awaited, so the calling thread is free while it runs. Any exception
            // from CallApiAsync escapes unchanged, because nothing here catches it.
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParamsList, postBody, headerParams,
                formParams, fileParams, pathParams, httpContentType);

            // HttpStatusCode is cast to its numeric value, for example NotFound becomes 404, so
            // ApiResponse carries a plain int.
            int statusCode = (int)response.StatusCode;
                
            // When ExceptionFactory is null, no status check happens here. An error status such as
            // 404 or 500 still reaches the return below, and the caller must read StatusCode
            // itself. The factory may also return null for a response, which lets that response
            // through as a normal result.
            if (ExceptionFactory != null)
            {
                // The operation name passed here lets the factory build an error message naming
                // the endpoint. It matches the name in the parameter-check messages above.
                Exception exception = ExceptionFactory("ProfilerDetailGet", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException when two response headers share a name, so a
            // response that repeats a header fails here, after the server has already answered.
            // Each header value is turned into text with ToString, so typed values lose their
            // type.
            return new ApiResponse<RecordsRange>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RecordsRange) Configuration.ApiClient.Deserialize(response, typeof(RecordsRange)));
            
        }
        /// <summary>
        /// Generate Suppression Generate Suppression
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="jobName">Job Name</param>
        /// <param name="projectId">Project Identifier</param>
        /// <param name="nodeId">Target Node Identifier</param>
        /// <param name="suppressSettingsList">SuppressSettings list</param>
        /// <returns></returns>
        public void ProfilerGenerateSuppressionPost(string jobName, string projectId, string nodeId, SuppressSettingsList suppressSettingsList)
        {
            // The ApiResponse is discarded, so status and headers are lost. Callers of this method
            // learn of failure only through the exceptions thrown inside.
            ProfilerGenerateSuppressionPostWithHttpInfo(jobName, projectId, nodeId, suppressSettingsList);
        }

        /// <summary>
        /// Generate Suppression Generate Suppression
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="jobName">Job Name</param>
        /// <param name="projectId">Project Identifier</param>
        /// <param name="nodeId">Target Node Identifier</param>
        /// <param name="suppressSettingsList">SuppressSettings list</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> ProfilerGenerateSuppressionPostWithHttpInfo (string jobName, string projectId, string nodeId, SuppressSettingsList suppressSettingsList)
        {
            // verify the required parameter 'jobName' is set
            if (jobName == null)
                throw new ApiException(400, "Missing required parameter 'jobName' when calling DefaultApi->ProfilerGenerateSuppressionPost");
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->ProfilerGenerateSuppressionPost");
            // verify the required parameter 'nodeId' is set
            if (nodeId == null)
                throw new ApiException(400, "Missing required parameter 'nodeId' when calling DefaultApi->ProfilerGenerateSuppressionPost");
            // verify the required parameter 'suppressSettingsList' is set
            if (suppressSettingsList == null)
                throw new ApiException(400, "Missing required parameter 'suppressSettingsList' when calling DefaultApi->ProfilerGenerateSuppressionPost");
            
            // The same path is used by the synchronous and asynchronous versions. Changing one
            // without the other would send the two to different endpoints.
            var path = "/profiler/generate_suppression";
                
            var pathParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // postBody starts as null and is always replaced in the body step below, because
            // suppressSettingsList was already checked for null.
            Object postBody = null;
            var queryParamsList = new List<KeyValuePair<String, String>>();

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                };
            // The content-type list is empty even though this POST has a body. The Content-Type
            // sent is whatever SelectHeaderContentType yields for an empty list.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            
            // query params
            if (jobName != null)
            {
                // job_name, project_id and node_id go in the query string while the settings list
                // goes in the body. The server must read each from that place.
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "job_name", jobName));
            } // query params
            if (projectId != null)
            {
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "project_id", projectId));
            } // query params
            if (nodeId != null)
            {
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "node_id", nodeId));
            }
                                    // body params
            if (suppressSettingsList != null && suppressSettingsList.GetType() != typeof(byte[]))
            {
                // The model is serialized into a string before the call. The ApiClient therefore
                // receives text, not the object, and serialization errors are thrown here before
                // any request is sent.
                postBody = Configuration.ApiClient.Serialize(suppressSettingsList); // http body (model) parameter
            }
            else
            {
                // This branch takes the argument as it is, with no serialization. Since the null
                // case already threw, only an argument that is exactly of type byte[] would reach
                // it.
                postBody = suppressSettingsList; // byte array
            }
            

            
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParamsList, postBody, headerParams,
                formParams, fileParams, pathParams, httpContentType);

            // The status is captured before the factory check, so it is available for the return
            // even when no factory is set.
            int statusCode = (int)response.StatusCode;
                
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ProfilerGenerateSuppressionPost", response);
                // A non-null exception from the factory ends the call here, and no ApiResponse is
                // built.
                if (exception != null) throw exception;
            }

            // This endpoint returns no model, so Data is always null. Only the status and headers
            // carry information.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        
        /// <summary>
        /// Generate Suppression Generate Suppression
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="jobName">Job Name</param>
        /// <param name="projectId">Project Identifier</param>
        /// <param name="nodeId">Target Node Identifier</param>
        /// <param name="suppressSettingsList">SuppressSettings list</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task ProfilerGenerateSuppressionPostAsync(string jobName, string projectId, string nodeId, SuppressSettingsList suppressSettingsList)
        {
             // The awaited result is discarded. Failures surface only as exceptions from the
             // awaited task.
             await ProfilerGenerateSuppressionPostAsyncWithHttpInfo(jobName, projectId, nodeId, suppressSettingsList);

        }

        /// <summary>
        /// Generate Suppression Generate Suppression
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="jobName">Job Name</param>
        /// <param name="projectId">Project Identifier</param>
        /// <param name="nodeId">Target Node Identifier</param>
        /// <param name="suppressSettingsList">SuppressSettings list</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> ProfilerGenerateSuppressionPostAsyncWithHttpInfo (string jobName, string projectId, string nodeId, SuppressSettingsList suppressSettingsList)
        {
            // verify the required parameter 'jobName' is set
            if (jobName == null)
                throw new ApiException(400, "Missing required parameter 'jobName' when calling DefaultApi->ProfilerGenerateSuppressionPost");
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->ProfilerGenerateSuppressionPost");
            // verify the required parameter 'nodeId' is set
            if (nodeId == null)
                throw new ApiException(400, "Missing required parameter 'nodeId' when calling DefaultApi->ProfilerGenerateSuppressionPost");
            // verify the required parameter 'suppressSettingsList' is set
            if (suppressSettingsList == null)
                throw new ApiException(400, "Missing required parameter 'suppressSettingsList' when calling DefaultApi->ProfilerGenerateSuppressionPost");
            
            // This path must stay the same as the one in the synchronous version.
            var path = "/profiler/generate_suppression";
                
            var pathParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            var queryParamsList = new List<KeyValuePair<String, String>>();

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            
            // query params
            if (jobName != null)
            {
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "job_name", jobName));
            } // query params
            if (projectId != null)
            {
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "project_id", projectId));
            } // query params
            if (nodeId != null)
            {
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "node_id", nodeId));
            }
                                    // body params
            if (suppressSettingsList != null && suppressSettingsList.GetType() != typeof(byte[]))
            {
                // Serialization happens before the await, so a serialization error is thrown
                // before any network I/O starts.
                postBody = Configuration.ApiClient.Serialize(suppressSettingsList); // http body (model) parameter
            }
            else
            {
                // This branch is reached only if the argument is exactly of type byte[], which
                // would be sent unserialized.
                postBody = suppressSettingsList; // byte array
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParamsList, postBody, headerParams,
                formParams, fileParams, pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
                
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ProfilerGenerateSuppressionPost", response);
                if (exception != null) throw exception;
            }

            // Data is always null here. Callers should read StatusCode and Headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        
        /// <summary>
        /// Profiler Is Data Suppressed 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project Identifier</param>
        /// <param name="tableName">Table Name</param>
        /// <returns>string</returns>
        public string ProfilerIsDataSuppressedGet (string projectId, string tableName)
        {
             // Only Data is returned, so the status code and headers from the response are
             // dropped. Without an ExceptionFactory, an error response can lead to a null or
             // meaningless string here instead of an exception.
             return ProfilerIsDataSuppressedGetWithHttpInfo(projectId, tableName).Data;
        }

        /// <summary>
        /// Profiler Is Data Suppressed 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project Identifier</param>
        /// <param name="tableName">Table Name</param>
        /// <returns>ApiResponse of string</returns>
        public ApiResponse< string > ProfilerIsDataSuppressedGetWithHttpInfo (string projectId, string tableName)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->ProfilerIsDataSuppressedGet");
            // verify the required parameter 'tableName' is set
            if (tableName == null)
                throw new ApiException(400, "Missing required parameter 'tableName' when calling DefaultApi->ProfilerIsDataSuppressedGet");
            
            // Both query parameters are required. A null projectId or tableName throws
            // ApiException with code 400 locally, without contacting the server.
            var path = "/profiler/is_data_suppressed";
                
            var pathParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            var queryParamsList = new List<KeyValuePair<String, String>>();

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            
            // query params
            if (projectId != null)
            {
                // project_id is added before table_name, so the query string keeps that order.
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "project_id", projectId));
            } // query params
            if (tableName != null)
            {
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "table_name", tableName));
            } // make the HTTP request
            // This is a blocking call, so the calling thread waits for the full response.
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParamsList, postBody, headerParams,
                formParams, fileParams, pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
                
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ProfilerIsDataSuppressedGet", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a string, not as a boolean. Callers must interpret the
            // returned text themselves.
            return new ApiResponse<string>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (string) Configuration.ApiClient.Deserialize(response, typeof(string)));
            
        }
        /// <summary>
        /// Profiler Is Data Suppressed 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project Identifier</param>
        /// <param name="tableName">Table Name</param>
        /// <returns>Task of string</returns>
        public async System.Threading.Tasks.Task<string> ProfilerIsDataSuppressedGetAsync (string projectId, string tableName)
        {
             // This awaits the full response and returns only Data. Status and headers are not
             // available to the caller.
             return (await ProfilerIsDataSuppressedGetAsyncWithHttpInfo(projectId, tableName)).Data;

        }

        /// <summary>
        /// Profiler Is Data Suppressed 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project Identifier</param>
        /// <param name="tableName">Table Name</param>
        /// <returns>Task of ApiResponse (string)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<string>> ProfilerIsDataSuppressedGetAsyncWithHttpInfo (string projectId, string tableName)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->ProfilerIsDataSuppressedGet");
            // verify the required parameter 'tableName' is set
            if (tableName == null)
                throw new ApiException(400, "Missing required parameter 'tableName' when calling DefaultApi->ProfilerIsDataSuppressedGet");
            
            var path = "/profiler/is_data_suppressed";
                
            var pathParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            var queryParamsList = new List<KeyValuePair<String, String>>();

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            
            // query params
            if (projectId != null)
            {
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "project_id", projectId));
            } // query params
            if (tableName != null)
            {
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "table_name", tableName));
            } // make the HTTP request
            // The request is awaited. Headers and body are read only after it completes.
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParamsList, postBody, headerParams,
                formParams, fileParams, pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
                
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ProfilerIsDataSuppressedGet", response);
                if (exception != null) throw exception;
            }

            // The result is converted to a string in the same way as the synchronous version, so
            // both versions return the same text for the same response.
            return new ApiResponse<string>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (string) Configuration.ApiClient.Deserialize(response, typeof(string)));
            
        }
        
        /// <summary>
        /// Profiler Save 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project Identifier</param>
        /// <param name="profilerSettings">Node specific profiling settings as object. Contains a column as key and ColumnSpecificSettings as value.</param>
        /// <returns></returns>
        public void ProfilerSavePost(string projectId, ProfilerNodeSettings profilerSettings)
        {
            // The response is discarded. A failed save is reported only if ExceptionFactory
            // returns an exception for it.
            ProfilerSavePostWithHttpInfo(projectId, profilerSettings);
        }

        /// <summary>
        /// Profiler Save 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project Identifier</param>
        /// <param name="profilerSettings">Node specific profiling settings as object. Contains a column as key and ColumnSpecificSettings as value.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> ProfilerSavePostWithHttpInfo (string projectId, ProfilerNodeSettings profilerSettings)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->ProfilerSavePost");
            // verify the required parameter 'profilerSettings' is set
            if (profilerSettings == null)
                throw new ApiException(400, "Missing required parameter 'profilerSettings' when calling DefaultApi->ProfilerSavePost");
            
            // Only project_id goes in the query string. The node-specific settings travel in the
            // JSON body.
            var path = "/profiler/save";
                
            var pathParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            var queryParamsList = new List<KeyValuePair<String, String>>();

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            
            // query params
            if (projectId != null)
            {
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "project_id", projectId));
            }
                                    // body params
            if (profilerSettings != null && profilerSettings.GetType() != typeof(byte[]))
            {
                // The settings object is serialized here. Its column-to-settings map becomes part
                // of the body text.
                postBody = Configuration.ApiClient.Serialize(profilerSettings); // http body (model) parameter
            }
            else
            {
                // This branch is reached only if the argument is exactly of type byte[].
                postBody = profilerSettings; // byte array
            }
            

            
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParamsList, postBody, headerParams,
                formParams, fileParams, pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
                
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ProfilerSavePost", response);
                if (exception != null) throw exception;
            }

            // Data is always null for this save endpoint.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        
        /// <summary>
        /// Profiler Save 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project Identifier</param>
        /// <param name="profilerSettings">Node specific profiling settings as object. Contains a column as key and ColumnSpecificSettings as value.</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task ProfilerSavePostAsync(string projectId, ProfilerNodeSettings profilerSettings)
        {
             // The awaited response is discarded. Errors show up only as exceptions from the task.
             await ProfilerSavePostAsyncWithHttpInfo(projectId, profilerSettings);

        }

        /// <summary>
        /// Profiler Save 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project Identifier</param>
        /// <param name="profilerSettings">Node specific profiling settings as object. Contains a column as key and ColumnSpecificSettings as value.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> ProfilerSavePostAsyncWithHttpInfo (string projectId, ProfilerNodeSettings profilerSettings)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->ProfilerSavePost");
            // verify the required parameter 'profilerSettings' is set
            if (profilerSettings == null)
                throw new ApiException(400, "Missing required parameter 'profilerSettings' when calling DefaultApi->ProfilerSavePost");
            
            var path = "/profiler/save";
                
            var pathParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            var queryParamsList = new List<KeyValuePair<String, String>>();

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            
            // query params
            if (projectId != null)
            {
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "project_id", projectId));
            }
                                    // body params
            if (profilerSettings != null && profilerSettings.GetType() != typeof(byte[]))
            {
                // Serialization runs before the await, so a bad settings object fails without any
                // network call.
                postBody = Configuration.ApiClient.Serialize(profilerSettings); // http body (model) parameter
            }
            else
            {
                postBody = profilerSettings; // byte array
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParamsList, postBody, headerParams,
                formParams, fileParams, pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
                
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ProfilerSavePost", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        
        /// <summary>
        /// Profiler Start This function enables the Profiler Settings to be used for both Job and Standalone mode 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project Identifier</param>
        /// <param name="nodeId">Target Node Identifier</param>
        /// <param name="jobName">Job Name</param>
        /// <param name="columnNames">List of column names</param>
        /// <returns></returns>
        public void ProfilerStartPost(string projectId, string nodeId, string jobName, ProfilerColumnSettingsList columnNames)
        {
            // The response is discarded. A rejected start is reported only through exceptions.
            ProfilerStartPostWithHttpInfo(projectId, nodeId, jobName, columnNames);
        }

        /// <summary>
        /// Profiler Start This function enables the Profiler Settings to be used for both Job and Standalone mode 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project Identifier</param>
        /// <param name="nodeId">Target Node Identifier</param>
        /// <param name="jobName">Job Name</param>
        /// <param name="columnNames">List of column names</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> ProfilerStartPostWithHttpInfo (string projectId, string nodeId, string jobName, ProfilerColumnSettingsList columnNames)
        {
            // verify the required parameter 'projectId' is set
            if (projectId == null)
                throw new ApiException(400, "Missing required parameter 'projectId' when calling DefaultApi->ProfilerStartPost");
            // verify the required parameter 'nodeId' is set
            if (nodeId == null)
                throw new ApiException(400, "Missing required parameter 'nodeId' when calling DefaultApi->ProfilerStartPost");
            // verify the required parameter 'jobName' is set
            if (jobName == null)
                throw new ApiException(400, "Missing required parameter 'jobName' when calling DefaultApi->ProfilerStartPost");
            // verify the required parameter 'columnNames' is set
            if (columnNames == null)
                throw new ApiException(400, "Missing required parameter 'columnNames' when calling DefaultApi->ProfilerStartPost");
            
            // projectId, nodeId and jobName are required, and so is the column list. A null for
            // any of them throws ApiException with code 400 before a request is built.
            var path = "/profiler/start";
                
            var pathParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            var queryParamsList = new List<KeyValuePair<String, String>>();

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            
            // query params
            if (projectId != null)
            {
                // The three identifiers are sent as query parameters in the order project_id,
                // node_id, job_name. The column list goes in the body.
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "project_id", projectId));
            } // query params
            if (nodeId != null)
            {
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "node_id", nodeId));
            } // query params
            if (jobName != null)
            {
                queryParamsList.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("" , "job_name", jobName));
            }
                                    // body params
            if (columnNames != null && columnNames.GetType() != typeof(byte[]))
            {
                // The column settings list is serialized into the request body before the call.
                postBody = Configuration.ApiClient.Serialize(columnNames); // http body (model) parameter
            }
            else
            {
                // This branch is reached only if the argument is exactly of type byte[].
                postBody = columnNames; // byte array
            }
            

            
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParamsList, postBody, headerParams,
                formParams, fileParams, pathParams, httpContentType);

            // The status code is kept for the returned ApiResponse, whose Data is always null.
            int statusCode = (int)response.StatusCode;
                
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("ProfilerStartPost", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        
        /// <summary>
        /// Profiler Start This function enables the Profiler Settings to be used for both Job and Standalone mode 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Project Identifier</param>
        /// <param name="nodeId">Target Node Identifier</param>
        /// <param name="jobName">Job Name</param>
        /// <param name="columnNames">List of column names</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task ProfilerStartPostAsync(string projectId, string nodeId, string jobName, ProfilerColumnSettingsList columnNames)
        {
             // The awaited response is discarded. Callers see only completion or an exception.
             await ProfilerStartPostAsyncWithHttpInfo(projectId, nodeId, jobName, columnNames);

        }

    }
}
