using System;

using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IDefaultApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        void ShareErrorPost(ErrorInfo error);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> ShareErrorPostWithHttpInfo(ErrorInfo error);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task ShareErrorPostAsync(ErrorInfo error);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> ShareErrorPostAsyncWithHttpInfo(ErrorInfo error);
        #endregion Asynchronous Operations
    }
}
