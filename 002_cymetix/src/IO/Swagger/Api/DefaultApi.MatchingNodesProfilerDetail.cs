using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;
using RestSharp;

namespace IO.Swagger.Api
{
    public partial class DefaultApi : IDefaultApi, IApiAccessor
    {
        /// <summary>
        /// Determines the quality of the fuzzy string matching.
        /// The response also holds the status code and headers.
        /// </summary>
        public async Task<ApiResponse<List<decimal?>>> MatchingPreparedColumnsSearchQualityPostAsyncWithHttpInfo(string projectId, string matchId, string jobName)
        {
            var response = await SendAsync("MatchingPreparedColumnsSearchQualityPost", "/matching/prepared_columns_search_quality", Method.POST, null,
                ("project_id", projectId), ("match_id", matchId), ("job_name", jobName));
            return CreateApiResponse<List<decimal?>>("MatchingPreparedColumnsSearchQualityPost", response);
        }

        /// <summary>
        /// Deletes a match node.
        /// </summary>
        public void MatchingRemoveMatchingNodePost(string projectId, string matchId)
        {
            MatchingRemoveMatchingNodePostWithHttpInfo(projectId, matchId);
        }

        /// <summary>
        /// Deletes a match node.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> MatchingRemoveMatchingNodePostWithHttpInfo(string projectId, string matchId)
        {
            return Call("MatchingRemoveMatchingNodePost", "/matching/remove_matching_node", Method.POST, null,
                ("project_id", projectId), ("match_id", matchId));
        }

        /// <summary>
        /// Saves a match node: its position and its matching parameters.
        /// </summary>
        public void MatchingSaveMatchingNodePost(decimal? posx, decimal? posy, string projectId, string matchId, MatchingParameters body)
        {
            MatchingSaveMatchingNodePostWithHttpInfo(posx, posy, projectId, matchId, body);
        }

        /// <summary>
        /// Saves a match node: its position and its matching parameters.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> MatchingSaveMatchingNodePostWithHttpInfo(decimal? posx, decimal? posy, string projectId, string matchId, MatchingParameters body)
        {
            VerifyRequired(body, "body", "MatchingSaveMatchingNodePost");
            return Call("MatchingSaveMatchingNodePost", "/matching/save_matching_node", Method.POST, body,
                ("posx", posx), ("posy", posy), ("project_id", projectId), ("match_id", matchId));
        }

        /// <summary>
        /// Starts a job that builds the final results of a match.
        /// </summary>
        public void MatchingStartBuildingFinalResultsPost(string projectId, string matchId, string jobName)
        {
            MatchingStartBuildingFinalResultsPostWithHttpInfo(projectId, matchId, jobName);
        }

        /// <summary>
        /// Starts a job that builds the final results of a match.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> MatchingStartBuildingFinalResultsPostWithHttpInfo(string projectId, string matchId, string jobName)
        {
            return Call("MatchingStartBuildingFinalResultsPost", "/matching/start_building_final_results", Method.POST, null,
                ("project_id", projectId), ("match_id", matchId), ("job_name", jobName));
        }

        /// <summary>
        /// Starts a job that determines the golden records of a match.
        /// </summary>
        public void MatchingStartDeterminingGoldenRecordsPost(string projectId, string matchId, string jobName)
        {
            MatchingStartDeterminingGoldenRecordsPostWithHttpInfo(projectId, matchId, jobName);
        }

        /// <summary>
        /// Starts a job that determines the golden records of a match.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> MatchingStartDeterminingGoldenRecordsPostWithHttpInfo(string projectId, string matchId, string jobName)
        {
            return Call("MatchingStartDeterminingGoldenRecordsPost", "/matching/start_determining_golden_records", Method.POST, null,
                ("project_id", projectId), ("match_id", matchId), ("job_name", jobName));
        }

        /// <summary>
        /// Starts a job that matches the data sources of a match node.
        /// </summary>
        public void MatchingStartMatchPost(string projectId, string matchId, string jobName)
        {
            MatchingStartMatchPostWithHttpInfo(projectId, matchId, jobName);
        }

        /// <summary>
        /// Starts a job that matches the data sources of a match node.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> MatchingStartMatchPostWithHttpInfo(string projectId, string matchId, string jobName)
        {
            return Call("MatchingStartMatchPost", "/matching/start_match", Method.POST, null,
                ("project_id", projectId), ("match_id", matchId), ("job_name", jobName));
        }

        /// <summary>
        /// Deletes a profiler node.
        /// </summary>
        public void ProfilerDeletePost(string projectId, string nodeId)
        {
            ProfilerDeletePostWithHttpInfo(projectId, nodeId);
        }

        /// <summary>
        /// Deletes a profiler node.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> ProfilerDeletePostWithHttpInfo(string projectId, string nodeId)
        {
            return Call("ProfilerDeletePost", "/profiler/delete", Method.POST, null,
                ("project_id", projectId), ("node_id", nodeId));
        }

        /// <summary>
        /// Reads a page of the records behind a profile figure of a column.
        /// </summary>
        public RecordsRange ProfilerDetailGet(string projectId, string nodeId, string columnName, string statName, int? fromRecord, int? count)
        {
            return ProfilerDetailGetWithHttpInfo(projectId, nodeId, columnName, statName, fromRecord, count).Data;
        }

        /// <summary>
        /// Reads a page of the records behind a profile figure of a column.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<RecordsRange> ProfilerDetailGetWithHttpInfo(string projectId, string nodeId, string columnName, string statName, int? fromRecord, int? count)
        {
            return Call<RecordsRange>("ProfilerDetailGet", "/profiler/detail", Method.GET, null,
                ("project_id", projectId), ("node_id", nodeId), ("column_name", columnName), ("stat_name", statName), ("from_record", fromRecord), ("count", count));
        }
    }
}
