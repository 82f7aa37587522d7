using System;
using System.Collections.Generic;

namespace IO.Swagger.Client
{
    /// <summary>
    /// Represents a set of configuration settings
    /// </summary>
    public class Configuration
    {
        private string _basePath = "http://localhost";

        /// <summary>
        /// Initializes a new instance of the Configuration class with an ApiClient for the default
        /// base path.
        /// </summary>
        public Configuration()
        {
            ApiClient = new ApiClient(_basePath);
        }

        /// <summary>
        /// Gets or sets the base path; setting it gives the configuration a new ApiClient for that
        /// address, so an object initializer takes effect.
        /// </summary>
        public String BasePath
        {
            get { return _basePath; }
            set
            {
                _basePath = value;
                ApiClient = new ApiClient(value);
            }
        }

        /// <summary>
        /// Gets the default header sent with every request.
        /// </summary>
        public IDictionary<String, String> DefaultHeader { get; } = new Dictionary<String, String>();

        /// <summary>
        /// Gets the API client that sends the requests.
        /// </summary>
        public ApiClient ApiClient { get; private set; }
    }
}
