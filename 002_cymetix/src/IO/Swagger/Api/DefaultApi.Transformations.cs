using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;
using RestSharp;

namespace IO.Swagger.Api
{
    public partial class DefaultApi : IDefaultApi, IApiAccessor
    {
        /// <summary>
        /// Sets the settings file.
        /// The response also holds the status code and headers.
        /// </summary>
        public async Task<ApiResponse<object>> SettingsSetFilePostAsyncWithHttpInfo(string settingsFile)
        {
            var response = await SendAsync("SettingsSetFilePost", "/settings/set_file", Method.POST, null,
                ("settings_file", settingsFile));
            return CreateApiResponse("SettingsSetFilePost", response);
        }

        /// <summary>
        /// Adds address nodes to a transformation.
        /// </summary>
        public void TransformationAddAddressNodesPost(string projectId, string transformationId, AddressNodeSettingsList body)
        {
            TransformationAddAddressNodesPostWithHttpInfo(projectId, transformationId, body);
        }

        /// <summary>
        /// Adds address nodes to a transformation.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> TransformationAddAddressNodesPostWithHttpInfo(string projectId, string transformationId, AddressNodeSettingsList body)
        {
            VerifyRequired(body, "body", "TransformationAddAddressNodesPost");
            return Call("TransformationAddAddressNodesPost", "/transformation/add_address_nodes", Method.POST, body,
                ("project_id", projectId), ("transformation_id", transformationId));
        }

        /// <summary>
        /// Adds case nodes to a transformation.
        /// </summary>
        public void TransformationAddCaseNodesPost(string projectId, string transformationId, CaseNodeSettingsList body)
        {
            TransformationAddCaseNodesPostWithHttpInfo(projectId, transformationId, body);
        }

        /// <summary>
        /// Adds case nodes to a transformation.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> TransformationAddCaseNodesPostWithHttpInfo(string projectId, string transformationId, CaseNodeSettingsList body)
        {
            VerifyRequired(body, "body", "TransformationAddCaseNodesPost");
            return Call("TransformationAddCaseNodesPost", "/transformation/add_case_nodes", Method.POST, body,
                ("project_id", projectId), ("transformation_id", transformationId));
        }

        /// <summary>
        /// Adds the links between the nodes of a transformation.
        /// </summary>
        public void TransformationAddConnectionsPost(string projectId, string transformationId, ConnectionsArray body)
        {
            TransformationAddConnectionsPostWithHttpInfo(projectId, transformationId, body);
        }

        /// <summary>
        /// Adds the links between the nodes of a transformation.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> TransformationAddConnectionsPostWithHttpInfo(string projectId, string transformationId, ConnectionsArray body)
        {
            VerifyRequired(body, "body", "TransformationAddConnectionsPost");
            return Call("TransformationAddConnectionsPost", "/transformation/add_connections", Method.POST, body,
                ("project_id", projectId), ("transformation_id", transformationId));
        }

        /// <summary>
        /// Adds the entry of a transformation.
        /// </summary>
        public void TransformationAddEntryPost(string projectId, string transformationId, decimal? x, decimal? y, TransformationParams body)
        {
            TransformationAddEntryPostWithHttpInfo(projectId, transformationId, x, y, body);
        }

        /// <summary>
        /// Adds the entry of a transformation.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> TransformationAddEntryPostWithHttpInfo(string projectId, string transformationId, decimal? x, decimal? y, TransformationParams body)
        {
            VerifyRequired(body, "body", "TransformationAddEntryPost");
            return Call("TransformationAddEntryPost", "/transformation/add_entry", Method.POST, body,
                ("project_id", projectId), ("transformation_id", transformationId), ("x", x), ("y", y));
        }

        /// <summary>
        /// Adds human name nodes to a transformation.
        /// </summary>
        public void TransformationAddHumanNameNodesPost(string projectId, string transformationId, HumanNameNodeSettingsList body)
        {
            TransformationAddHumanNameNodesPostWithHttpInfo(projectId, transformationId, body);
        }

        /// <summary>
        /// Adds human name nodes to a transformation.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> TransformationAddHumanNameNodesPostWithHttpInfo(string projectId, string transformationId, HumanNameNodeSettingsList body)
        {
            VerifyRequired(body, "body", "TransformationAddHumanNameNodesPost");
            return Call("TransformationAddHumanNameNodesPost", "/transformation/add_human_name_nodes", Method.POST, body,
                ("project_id", projectId), ("transformation_id", transformationId));
        }

        /// <summary>
        /// Adds merge nodes to a transformation.
        /// </summary>
        public void TransformationAddMergeNodesPost(string projectId, string transformationId, MergeNodeSettingsList body)
        {
            TransformationAddMergeNodesPostWithHttpInfo(projectId, transformationId, body);
        }

        /// <summary>
        /// Adds merge nodes to a transformation.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> TransformationAddMergeNodesPostWithHttpInfo(string projectId, string transformationId, MergeNodeSettingsList body)
        {
            VerifyRequired(body, "body", "TransformationAddMergeNodesPost");
            return Call("TransformationAddMergeNodesPost", "/transformation/add_merge_nodes", Method.POST, body,
                ("project_id", projectId), ("transformation_id", transformationId));
        }

        /// <summary>
        /// Adds lookup nodes to a transformation.
        /// </summary>
        public void TransformationAddNomenclatorNodesPost(string projectId, string transformationId, NomenclatorNodeSettingsList body)
        {
            TransformationAddNomenclatorNodesPostWithHttpInfo(projectId, transformationId, body);
        }

        /// <summary>
        /// Adds lookup nodes to a transformation.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> TransformationAddNomenclatorNodesPostWithHttpInfo(string projectId, string transformationId, NomenclatorNodeSettingsList body)
        {
            VerifyRequired(body, "body", "TransformationAddNomenclatorNodesPost");
            return Call("TransformationAddNomenclatorNodesPost", "/transformation/add_nomenclator_nodes", Method.POST, body,
                ("project_id", projectId), ("transformation_id", transformationId));
        }

        /// <summary>
        /// Adds regex nodes to a transformation.
        /// </summary>
        public void TransformationAddRegexNodesPost(string projectId, string transformationId, RegexNodeSettingsList body)
        {
            TransformationAddRegexNodesPostWithHttpInfo(projectId, transformationId, body);
        }

        /// <summary>
        /// Adds regex nodes to a transformation.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> TransformationAddRegexNodesPostWithHttpInfo(string projectId, string transformationId, RegexNodeSettingsList body)
        {
            VerifyRequired(body, "body", "TransformationAddRegexNodesPost");
            return Call("TransformationAddRegexNodesPost", "/transformation/add_regex_nodes", Method.POST, body,
                ("project_id", projectId), ("transformation_id", transformationId));
        }

        /// <summary>
        /// Creates a transformation of a table, or empties it.
        /// </summary>
        public void TransformationCreatePost(string projectId, string transformationId, string tableName)
        {
            TransformationCreatePostWithHttpInfo(projectId, transformationId, tableName);
        }

        /// <summary>
        /// Creates a transformation of a table, or empties it.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> TransformationCreatePostWithHttpInfo(string projectId, string transformationId, string tableName)
        {
            return Call("TransformationCreatePost", "/transformation/create", Method.POST, null,
                ("project_id", projectId), ("transformation_id", transformationId), ("table_name", tableName));
        }

        /// <summary>
        /// Deletes a transformation.
        /// </summary>
        public void TransformationDeletePost(string projectId, string transformationId)
        {
            TransformationDeletePostWithHttpInfo(projectId, transformationId);
        }

        /// <summary>
        /// Deletes a transformation.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> TransformationDeletePostWithHttpInfo(string projectId, string transformationId)
        {
            return Call("TransformationDeletePost", "/transformation/delete", Method.POST, null,
                ("project_id", projectId), ("transformation_id", transformationId));
        }

        /// <summary>
        /// Tells whether the result of a transformation is ready.
        /// </summary>
        public bool? TransformationIsFinishedGet(string projectId, string transformationId)
        {
            return TransformationIsFinishedGetWithHttpInfo(projectId, transformationId).Data;
        }

        /// <summary>
        /// Tells whether the result of a transformation is ready.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<bool?> TransformationIsFinishedGetWithHttpInfo(string projectId, string transformationId)
        {
            return Call<bool?>("TransformationIsFinishedGet", "/transformation/is_finished", Method.GET, null,
                ("project_id", projectId), ("transformation_id", transformationId));
        }

        /// <summary>
        /// Starts a job that loads the address parser.
        /// </summary>
        public void TransformationLoadAddressParserPost(string jobName, string projectId, string libpostalPath)
        {
            TransformationLoadAddressParserPostWithHttpInfo(jobName, projectId, libpostalPath);
        }

        /// <summary>
        /// Starts a job that loads the address parser.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> TransformationLoadAddressParserPostWithHttpInfo(string jobName, string projectId, string libpostalPath)
        {
            return Call("TransformationLoadAddressParserPost", "/transformation/load_address_parser", Method.POST, null,
                ("job_name", jobName), ("project_id", projectId), ("libpostal_path", libpostalPath));
        }

        /// <summary>
        /// Reads a page of the result of a transformation.
        /// </summary>
        public RecordsRange TransformationPreviewGet(string projectId, string transformationId, int? fromRecord, int? count, bool? refresh)
        {
            return TransformationPreviewGetWithHttpInfo(projectId, transformationId, fromRecord, count, refresh).Data;
        }

        /// <summary>
        /// Reads a page of the result of a transformation.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<RecordsRange> TransformationPreviewGetWithHttpInfo(string projectId, string transformationId, int? fromRecord, int? count, bool? refresh)
        {
            return Call<RecordsRange>("TransformationPreviewGet", "/transformation/preview", Method.GET, null,
                ("project_id", projectId), ("transformation_id", transformationId), ("from_record", fromRecord), ("count", count), ("refresh", refresh));
        }

        /// <summary>
        /// Deletes a node of a transformation.
        /// </summary>
        public void TransformationRemoveTransformationNodePost(string projectId, string transformationId, string nodeId)
        {
            TransformationRemoveTransformationNodePostWithHttpInfo(projectId, transformationId, nodeId);
        }

        /// <summary>
        /// Deletes a node of a transformation.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> TransformationRemoveTransformationNodePostWithHttpInfo(string projectId, string transformationId, string nodeId)
        {
            return Call("TransformationRemoveTransformationNodePost", "/transformation/remove_transformation_node", Method.POST, null,
                ("project_id", projectId), ("transformation_id", transformationId), ("node_id", nodeId));
        }

        /// <summary>
        /// Saves the position and source table of a transformation.
        /// </summary>
        public void TransformationSavePost(string projectId, string transformationId, decimal? x, decimal? y, string tableName)
        {
            TransformationSavePostWithHttpInfo(projectId, transformationId, x, y, tableName);
        }

        /// <summary>
        /// Saves the position and source table of a transformation.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> TransformationSavePostWithHttpInfo(string projectId, string transformationId, decimal? x, decimal? y, string tableName)
        {
            return Call("TransformationSavePost", "/transformation/save", Method.POST, null,
                ("project_id", projectId), ("transformation_id", transformationId), ("x", x), ("y", y), ("table_name", tableName));
        }

        /// <summary>
        /// Starts a job that runs a transformation.
        /// </summary>
        public void TransformationStartPost(string projectId, string transformationId, string jobName)
        {
            TransformationStartPostWithHttpInfo(projectId, transformationId, jobName);
        }
    }
}
