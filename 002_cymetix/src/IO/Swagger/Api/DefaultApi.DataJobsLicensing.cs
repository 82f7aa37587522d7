using System.Collections.Generic;
using IO.Swagger.Client;
using IO.Swagger.Model;
using RestSharp;

namespace IO.Swagger.Api
{
    public partial class DefaultApi : IDefaultApi, IApiAccessor
    {
        /// <summary>
        /// Reads a page of the rows of a project table.
        /// </summary>
        public RecordsRange DataGet(string projectId, string tableName, int? fromRecord, int? count)
        {
            return DataGetWithHttpInfo(projectId, tableName, fromRecord, count).Data;
        }

        /// <summary>
        /// Reads a page of the rows of a project table.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<RecordsRange> DataGetWithHttpInfo(string projectId, string tableName, int? fromRecord, int? count)
        {
            return Call<RecordsRange>("DataGet", "/data", Method.GET, null,
                ("project_id", projectId), ("table_name", tableName), ("from_record", fromRecord), ("count", count));
        }

        /// <summary>
        /// Starts a job that copies the rows of a source into a project table.
        /// </summary>
        public void DataStartCopyDataPost(string projectId, CopyDataParam body)
        {
            DataStartCopyDataPostWithHttpInfo(projectId, body);
        }

        /// <summary>
        /// Starts a job that copies the rows of a source into a project table.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> DataStartCopyDataPostWithHttpInfo(string projectId, CopyDataParam body)
        {
            VerifyRequired(body, "body", "DataStartCopyDataPost");
            return Call("DataStartCopyDataPost", "/data/start_copy_data", Method.POST, body, ("project_id", projectId));
        }

        /// <summary>
        /// Starts a job that lists the tables or sheets of a source; the job hands back a GetDbObjectResult.
        /// </summary>
        public void DataStartDetermineDbObjectsPost(string projectId, GetDbObjectsParam body)
        {
            DataStartDetermineDbObjectsPostWithHttpInfo(projectId, body);
        }

        /// <summary>
        /// Starts a job that lists the tables or sheets of a source; the job hands back a GetDbObjectResult.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> DataStartDetermineDbObjectsPostWithHttpInfo(string projectId, GetDbObjectsParam body)
        {
            VerifyRequired(body, "body", "DataStartDetermineDbObjectsPost");
            return Call("DataStartDetermineDbObjectsPost", "/data/start_determine_db_objects", Method.POST, body,
                ("project_id", projectId));
        }

        /// <summary>
        /// Starts a job that lists the fields of a source; the job hands back a GetFieldsResult.
        /// </summary>
        public void DataStartDetermineFieldsPost(string projectId, GetFieldsParam body)
        {
            DataStartDetermineFieldsPostWithHttpInfo(projectId, body);
        }

        /// <summary>
        /// Starts a job that lists the fields of a source; the job hands back a GetFieldsResult.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> DataStartDetermineFieldsPostWithHttpInfo(string projectId, GetFieldsParam body)
        {
            VerifyRequired(body, "body", "DataStartDetermineFieldsPost");
            return Call("DataStartDetermineFieldsPost", "/data/start_determine_fields", Method.POST, body,
                ("project_id", projectId));
        }

        /// <summary>
        /// Starts a job that exports match results.
        /// </summary>
        public void DataStartExportingMatchedDataPost(ExportMatchedDataParam body)
        {
            DataStartExportingMatchedDataPostWithHttpInfo(body);
        }

        /// <summary>
        /// Starts a job that exports match results.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> DataStartExportingMatchedDataPostWithHttpInfo(ExportMatchedDataParam body)
        {
            VerifyRequired(body, "body", "DataStartExportingMatchedDataPost");
            return Call("DataStartExportingMatchedDataPost", "/data/start_exporting_matched_data", Method.POST, body);
        }

        /// <summary>
        /// Starts a job that exports the rows of a node.
        /// </summary>
        public void DataStartExportingNodeDataPost(string projectId, string nodeId, ExportDataParam body)
        {
            DataStartExportingNodeDataPostWithHttpInfo(projectId, nodeId, body);
        }

        /// <summary>
        /// Starts a job that exports the rows of a node.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> DataStartExportingNodeDataPostWithHttpInfo(string projectId, string nodeId, ExportDataParam body)
        {
            VerifyRequired(body, "body", "DataStartExportingNodeDataPost");
            return Call("DataStartExportingNodeDataPost", "/data/start_exporting_node_data", Method.POST, body,
                ("project_id", projectId), ("node_id", nodeId));
        }

        /// <summary>
        /// Starts a job that exports the records behind a profile figure of a column.
        /// </summary>
        public void DataStartExportingProfilerDetailsPost(string projectId, string nodeId, string columnName, string statName, ExportDataParam body)
        {
            DataStartExportingProfilerDetailsPostWithHttpInfo(projectId, nodeId, columnName, statName, body);
        }

        /// <summary>
        /// Starts a job that exports the records behind a profile figure of a column.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> DataStartExportingProfilerDetailsPostWithHttpInfo(string projectId, string nodeId, string columnName, string statName, ExportDataParam body)
        {
            VerifyRequired(body, "body", "DataStartExportingProfilerDetailsPost");
            return Call("DataStartExportingProfilerDetailsPost", "/data/start_exporting_profiler_details", Method.POST, body,
                ("project_id", projectId), ("node_id", nodeId), ("column_name", columnName), ("stat_name", statName));
        }

        /// <summary>
        /// Creates a data source node, or updates it.
        /// </summary>
        public void DatasourceCreatePost(string projectId, DatasourceSettings body)
        {
            DatasourceCreatePostWithHttpInfo(projectId, body);
        }

        /// <summary>
        /// Creates a data source node, or updates it.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> DatasourceCreatePostWithHttpInfo(string projectId, DatasourceSettings body)
        {
            VerifyRequired(body, "body", "DatasourceCreatePost");
            return Call("DatasourceCreatePost", "/datasource/create", Method.POST, body, ("project_id", projectId));
        }

        /// <summary>
        /// Deletes a data source node.
        /// </summary>
        public void DatasourceDeletePost(string projectId, string nodeId)
        {
            DatasourceDeletePostWithHttpInfo(projectId, nodeId);
        }

        /// <summary>
        /// Deletes a data source node.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> DatasourceDeletePostWithHttpInfo(string projectId, string nodeId)
        {
            return Call("DatasourceDeletePost", "/datasource/delete", Method.POST, null,
                ("project_id", projectId), ("node_id", nodeId));
        }

        /// <summary>
        /// Acts on a job: the command "cancel" stops it, "remove" forgets it.
        /// </summary>
        public void JobManagerPost(string projectId, string jobName, string command)
        {
            JobManagerPostWithHttpInfo(projectId, jobName, command);
        }

        /// <summary>
        /// Acts on a job: the command "cancel" stops it, "remove" forgets it.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> JobManagerPostWithHttpInfo(string projectId, string jobName, string command)
        {
            return Call("JobManagerPost", "/job_manager", Method.POST, null,
                ("project_id", projectId), ("job_name", jobName), ("command", command));
        }

        /// <summary>
        /// Lists the jobs of a project.
        /// </summary>
        public JobsList JobsGet(string projectId)
        {
            return JobsGetWithHttpInfo(projectId).Data;
        }

        /// <summary>
        /// Lists the jobs of a project.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<JobsList> JobsGetWithHttpInfo(string projectId)
        {
            return Call<JobsList>("JobsGet", "/jobs", Method.GET, null, ("project_id", projectId));
        }

        /// <summary>
        /// Prices a permanent licence, in cents.
        /// </summary>
        public int? LicensingCalcLicensePricePost(int? userCount, PlainLimitationsKeyInfo body)
        {
            return LicensingCalcLicensePricePostWithHttpInfo(userCount, body).Data;
        }

        /// <summary>
        /// Prices a permanent licence, in cents.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<int?> LicensingCalcLicensePricePostWithHttpInfo(int? userCount, PlainLimitationsKeyInfo body)
        {
            VerifyRequired(body, "body", "LicensingCalcLicensePricePost");
            return Call<int?>("LicensingCalcLicensePricePost", "/licensing/calc_license_price", Method.POST, body,
                ("user_count", userCount));
        }

        /// <summary>
        /// Prices a paid job.
        /// </summary>
        public SaasJobPriceCalculation LicensingCalcSaasJobPricePost(string projectId, PlainSaasJobInfo body)
        {
            return LicensingCalcSaasJobPricePostWithHttpInfo(projectId, body).Data;
        }

        /// <summary>
        /// Prices a paid job.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<SaasJobPriceCalculation> LicensingCalcSaasJobPricePostWithHttpInfo(string projectId, PlainSaasJobInfo body)
        {
            VerifyRequired(body, "body", "LicensingCalcSaasJobPricePost");
            return Call<SaasJobPriceCalculation>("LicensingCalcSaasJobPricePost", "/licensing/calc_saas_job_price", Method.POST, body,
                ("project_id", projectId));
        }

        /// <summary>
        /// Tells the service that a paid operation has finished.
        /// </summary>
        public void LicensingFinishOneTimeOperationPost()
        {
            LicensingFinishOneTimeOperationPostWithHttpInfo();
        }

        /// <summary>
        /// Tells the service that a paid operation has finished.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<object> LicensingFinishOneTimeOperationPostWithHttpInfo()
        {
            return Call("LicensingFinishOneTimeOperationPost", "/licensing/finish_one_time_operation",
                Method.POST, null);
        }

        /// <summary>
        /// Gives the colours of the given number of data source nodes.
        /// </summary>
        public List<Colors> MatchingDataSourceColorsGet(int? count)
        {
            return MatchingDataSourceColorsGetWithHttpInfo(count).Data;
        }

        /// <summary>
        /// Gives the colours of the given number of data source nodes.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<List<Colors>> MatchingDataSourceColorsGetWithHttpInfo(int? count)
        {
            return Call<List<Colors>>("MatchingDataSourceColorsGet", "/matching/data_source_colors", Method.GET, null,
                ("count", count));
        }

        /// <summary>
        /// Reads the saved match nodes of a project.
        /// </summary>
        public MatchNodeSettingsList MatchingLoadMatchingNodesGet(string projectId)
        {
            return MatchingLoadMatchingNodesGetWithHttpInfo(projectId).Data;
        }

        /// <summary>
        /// Reads the saved match nodes of a project.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<MatchNodeSettingsList> MatchingLoadMatchingNodesGetWithHttpInfo(string projectId)
        {
            return Call<MatchNodeSettingsList>("MatchingLoadMatchingNodesGet", "/matching/load_matching_nodes", Method.GET, null,
                ("project_id", projectId));
        }

        /// <summary>
        /// Links the columns of the data sources of a match node to each other.
        /// </summary>
        public NodeMatchColumnsLinkInfo MatchingMapMatchingColumnsPost(NodeMatchColumnsLinkInfo body)
        {
            return MatchingMapMatchingColumnsPostWithHttpInfo(body).Data;
        }

        /// <summary>
        /// Links the columns of the data sources of a match node to each other.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<NodeMatchColumnsLinkInfo> MatchingMapMatchingColumnsPostWithHttpInfo(NodeMatchColumnsLinkInfo body)
        {
            VerifyRequired(body, "body", "MatchingMapMatchingColumnsPost");
            return Call<NodeMatchColumnsLinkInfo>("MatchingMapMatchingColumnsPost", "/matching/map_matching_columns",
                Method.POST, body);
        }

        /// <summary>
        /// Describes the columns of a kind of match results.
        /// </summary>
        public List<MatchingResultColumn> MatchingMatchResultsColumnsAttributesGet(string projectId, string matchId, string kind)
        {
            return MatchingMatchResultsColumnsAttributesGetWithHttpInfo(projectId, matchId, kind).Data;
        }

        /// <summary>
        /// Describes the columns of a kind of match results.
        /// The response also holds the status code and headers.
        /// </summary>
        public ApiResponse<List<MatchingResultColumn>> MatchingMatchResultsColumnsAttributesGetWithHttpInfo(string projectId, string matchId, string kind)
        {
            return Call<List<MatchingResultColumn>>("MatchingMatchResultsColumnsAttributesGet", "/matching/match_results_columns_attributes", Method.GET, null,
                ("project_id", projectId), ("match_id", matchId), ("kind", kind));
        }
    }
}
