using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;
using RestSharp;

namespace IO.Swagger.Api
{
    public partial class DefaultApi : IDefaultApi, IApiAccessor
    {
        /// <summary>
        /// Starts a job that profiles the given columns.
        /// The response also holds the status code and headers.
        /// </summary>
        public async Task<ApiResponse<object>> ProfilerStartPostAsyncWithHttpInfo(string projectId, string nodeId, string jobName, ProfilerColumnSettingsList columnNames)
        {
            VerifyRequired(columnNames, "columnNames", "ProfilerStartPost");
            var response = await SendAsync("ProfilerStartPost", "/profiler/start", Method.POST, columnNames,
                ("project_id", projectId), ("node_id", nodeId), ("job_name", jobName));
            return CreateApiResponse("ProfilerStartPost", response);
        }

        /// <summary>
        /// Reads a page of the rows of a table without its suppressed records.
        /// </summary>
        public RecordsRange ProfilerSuppressedDataGet(string projectId, string tableName, int? fromRecord, int? count)
        {
            return ProfilerSuppressedDataGetWithHttpInfo(projectId, tableName, fromRecord, count).Data;
        }

        /// <summary>
        /// Reads a page of the rows of a table without its suppressed records.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<RecordsRange> ProfilerSuppressedDataGetWithHttpInfo(string projectId, string tableName, int? fromRecord, int? count)
        {
            return Call<RecordsRange>("ProfilerSuppressedDataGet", "/profiler/suppressed_data", Method.GET, null,
                ("project_id", projectId), ("table_name", tableName), ("from_record", fromRecord), ("count", count));
        }

        /// <summary>
        /// Reads the profile of a profiler node.
        /// </summary>
        public RecordsRange ProfilerTotalGet(string projectId, string nodeId)
        {
            return ProfilerTotalGetWithHttpInfo(projectId, nodeId).Data;
        }

        /// <summary>
        /// Reads the profile of a profiler node.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<RecordsRange> ProfilerTotalGetWithHttpInfo(string projectId, string nodeId)
        {
            return Call<RecordsRange>("ProfilerTotalGet", "/profiler/total", Method.GET, null,
                ("project_id", projectId), ("node_id", nodeId));
        }

        /// <summary>
        /// Closes a project.
        /// </summary>
        public void ProjectsClosePost(string projectId)
        {
            ProjectsClosePostWithHttpInfo(projectId);
        }

        /// <summary>
        /// Closes a project.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> ProjectsClosePostWithHttpInfo(string projectId)
        {
            return Call("ProjectsClosePost", "/projects/close", Method.POST, null, ("project_id", projectId));
        }

        /// <summary>
        /// Creates a project file; the answer is the project name as JSON.
        /// </summary>
        public string ProjectsCreatePost(string filePath)
        {
            return ProjectsCreatePostWithHttpInfo(filePath).Data;
        }

        /// <summary>
        /// Creates a project file; the answer is the project name as JSON.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<string> ProjectsCreatePostWithHttpInfo(string filePath)
        {
            return Call<string>("ProjectsCreatePost", "/projects/create", Method.POST, null, ("file_path", filePath));
        }

        /// <summary>
        /// Opens a project file; the answer is the project name as JSON, or why the project cannot be opened.
        /// </summary>
        public string ProjectsOpenGet(string filePath)
        {
            return ProjectsOpenGetWithHttpInfo(filePath).Data;
        }

        /// <summary>
        /// Opens a project file; the answer is the project name as JSON, or why the project cannot be opened.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<string> ProjectsOpenGetWithHttpInfo(string filePath)
        {
            return Call<string>("ProjectsOpenGet", "/projects/open", Method.GET, null, ("file_path", filePath));
        }

        /// <summary>
        /// Removes the data of a node that no longer fits its settings.
        /// </summary>
        public void ProjectsRemoveInconsistentDataPost(string projectId, string nodeId)
        {
            ProjectsRemoveInconsistentDataPostWithHttpInfo(projectId, nodeId);
        }
    }
}
