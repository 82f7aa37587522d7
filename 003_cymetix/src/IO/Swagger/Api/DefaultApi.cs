using System;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;
using RestSharp;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class DefaultApi : IDefaultApi, IApiAccessor
    {
        private const string ShareErrorPath = "/share_error";

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultApi"/> class using Configuration
        /// object. An HTTP error status, or no answer at all, is raised as an ApiException.
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public DefaultApi(Configuration configuration)
        {
            this.Configuration = configuration;
            this.ExceptionFactory = (methodName, response) =>
            {
                int status = (int)response.StatusCode;
                if (status >= 400)
                    return new ApiException(status, "Error calling " + methodName + ": " + response.Content, response.Content);
                if (status == 0)
                    return new ApiException(status, "Error calling " + methodName + ": " + response.ErrorMessage, response.ErrorMessage);
                return null;
            };
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public ExceptionFactory ExceptionFactory { get; set; }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            return this.Configuration.BasePath;
        }

        /// <summary>
        /// Reports an error to the service.
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="error">The error report.</param>
        public void ShareErrorPost(ErrorInfo error)
        {
            ShareErrorPostWithHttpInfo(error);
        }

        /// <summary>
        /// Reports an error to the service.
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="error">The error report.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> ShareErrorPostWithHttpInfo(ErrorInfo error)
        {
            VerifyRequired(error, "error", "ShareErrorPost");
            return Call("ShareErrorPost", ShareErrorPath, Method.POST, error);
        }

        /// <summary>
        /// Reports an error to the service.
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="error">The error report.</param>
        /// <returns>Task of void</returns>
        public async Task ShareErrorPostAsync(ErrorInfo error)
        {
            await ShareErrorPostAsyncWithHttpInfo(error);
        }

        /// <summary>
        /// Reports an error to the service.
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="error">The error report.</param>
        /// <returns>Task of ApiResponse</returns>
        public async Task<ApiResponse<Object>> ShareErrorPostAsyncWithHttpInfo(ErrorInfo error)
        {
            VerifyRequired(error, "error", "ShareErrorPost");
            return CreateApiResponse("ShareErrorPost", await SendAsync("ShareErrorPost", ShareErrorPath, Method.POST, error));
        }
    }
}
