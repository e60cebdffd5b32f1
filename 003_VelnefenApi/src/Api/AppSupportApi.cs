using System;
using System.Threading;
using System.Threading.Tasks;
using RestSharp;
using Polly;

using Velnefen.Api.Client;
using Velnefen.Api.Model;

namespace Velnefen.Api.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class AppSupportApi : IAppSupportApi
    {
        /// <summary>
        /// Every constructor overwrites this with Configuration.DefaultExceptionFactory. The
        /// initial lambda returns null for every response and would never raise an exception.
        /// </summary>
        private Velnefen.Api.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="AppSupportApi"/> class
        /// using Configuration.Default
        /// </summary>
        public AppSupportApi() : this((string)null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AppSupportApi"/> class
        /// </summary>
        /// <param name="basePath">The target service's base path in URL format.</param>
        public AppSupportApi(string basePath)
        {
            // The global settings are combined with the given base path once, when the object is
            // built. A null basePath, as passed by the parameterless constructor, leaves the
            // choice of base path to the merge.
            this.Configuration = Velnefen.Api.Client.Configuration.MergeConfigurations(
                GlobalConfiguration.Instance,
                new Client.Configuration { BasePath = basePath }
            );
            // The sync and async paths get separate ApiClient instances, both built from the
            // merged base path. Assigning a new Configuration later does not rebuild them.
            this.Client = new ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new ApiClient(this.Configuration.BasePath);
            // This replaces the field's initial never-throw factory, so API errors surface as
            // exceptions by default.
            this.ExceptionFactory = Velnefen.Api.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AppSupportApi"/> class
        /// using a Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public AppSupportApi(Client.Configuration configuration)
        {
            // Null is rejected here. To use only the global defaults, call the parameterless
            // constructor instead.
            if (configuration == null) throw new ArgumentNullException("configuration");

            this.Configuration = Velnefen.Api.Client.Configuration.MergeConfigurations(
                GlobalConfiguration.Instance,
                configuration
            );
            this.Client = new ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new ApiClient(this.Configuration.BasePath);
            ExceptionFactory = Velnefen.Api.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AppSupportApi"/> class
        /// using a client instance.
        /// </summary>
        /// <param name="client">An instance of ISynchronousClient.</param>
        /// <param name="asyncClient">An instance of IAsynchronousClient.</param>
        /// <param name="configuration">An instance of Configuration.</param>
        public AppSupportApi(ISynchronousClient client, IAsynchronousClient asyncClient, IReadableConfiguration configuration)
        {
            if (client == null) throw new ArgumentNullException("client");
            if (asyncClient == null) throw new ArgumentNullException("asyncClient");
            if (configuration == null) throw new ArgumentNullException("configuration");

            // These are used as given and are not merged with GlobalConfiguration.Instance, unlike
            // the other constructors. Whatever base path and auth the injected configuration holds
            // is what every call uses.
            this.Client = client;
            this.AsynchronousClient = asyncClient;
            this.Configuration = configuration;
            this.ExceptionFactory = Velnefen.Api.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // This reads from Configuration, not from the clients. After the injecting
            // constructor, or after Configuration is reassigned, it reports whatever that object
            // holds.
            return this.Configuration.BasePath;
        }

        /// <summary>
        /// Gets or sets the asynchronous client phase
        /// </summary>
        /// <value>An instance of the AsynchronousClient</value>
        public Velnefen.Api.Client.IAsynchronousClient AsynchronousClient { get; set; }

        /// <summary>
        /// Gets or sets the synchronous client phase
        /// </summary>
        /// <value>An instance of the ISynchronousClient</value>
        public Velnefen.Api.Client.ISynchronousClient Client { get; set; }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Velnefen.Api.Client.IReadableConfiguration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public Velnefen.Api.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Reading this property throws InvalidOperationException when more than one
                // handler is combined into the delegate. Invoking a multicast delegate returns
                // only the last handler's result, so an exception built by an earlier handler
                // would be lost. The request methods read this property only after the HTTP call
                // has completed, so a combined delegate makes every call fail after the request
                // has already been sent.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Setting null turns off the post-response check in every request method, so no
            // exception is raised here for any response.
            set { _exceptionFactory = value; }
        }
        /// <summary>
        /// get App Data For Set-up Get identifiers for company, branch, and establishment. Get the default planner for the establishment. Get the default settings for the establishment. 
        /// </summary>
        /// <exception cref="Velnefen.Api.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="appVersion">version of app</param>
        /// <param name="ifNoneMatch">The etag value illustrate data status on client app. Returning data will show current client data status and stop sending application/json file. (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>AppData</returns>
        public AppData GetAppData(string appVersion, string ifNoneMatch = null, int operationIndex = 0)
        {
            // Only Data is returned, so the status code and headers are dropped. Use
            // GetAppDataWithHttpInfo when the response to If-None-Match has to be inspected.
            Velnefen.Api.Client.ApiResponse<AppData> localVarResponse = GetAppDataWithHttpInfo(appVersion, ifNoneMatch, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// get App Data For Set-up Get identifiers for company, branch, and establishment. Get the default planner for the establishment. Get the default settings for the establishment. 
        /// </summary>
        /// <exception cref="Velnefen.Api.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="appVersion">version of app</param>
        /// <param name="ifNoneMatch">The etag value illustrate data status on client app. Returning data will show current client data status and stop sending application/json file. (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of AppData</returns>
        public Velnefen.Api.Client.ApiResponse<AppData> GetAppDataWithHttpInfo(string appVersion, string ifNoneMatch = null, int operationIndex = 0)
        {
            // verify the required parameter 'appVersion' is set
            if (appVersion == null)
                throw new Velnefen.Api.Client.ApiException(400, "Missing required parameter 'appVersion' when calling AppSupportApi->GetAppData");

            // A fresh options object is built for each call, so headers and query values never
            // carry over from one request to the next.
            Velnefen.Api.Client.RequestOptions localVarRequestOptions = new Velnefen.Api.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
            };
            // The list is empty because this GET sends no body. The header is added only when a
            // value is selected.
            String localVarRequestContentType = ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarRequestContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarRequestContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                    "application/json"
                };
            var localVarHttpHeaderAccept = ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarHttpHeaderAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            // Only null is rejected above, so an empty string passes and is sent as the appVersion
            // query value.
            localVarRequestOptions.QueryParameters.Add(Velnefen.Api.Client.ClientUtils.ParameterToMultiMap("", "appVersion", appVersion));
            // The header is added only when a value is supplied. The value goes to the server as
            // given, to be compared with the current ETag of the set-up data.
            if (ifNoneMatch != null)
                localVarRequestOptions.HeaderParameters.Add("If-None-Match", Velnefen.Api.Client.ClientUtils.ParameterToString(ifNoneMatch)); // header parameter

            // Operation and OperationIndex travel with the request options and are passed on to
            // the client together with the configuration.
            localVarRequestOptions.Operation = "AppSupportApi.GetAppData";
            localVarRequestOptions.OperationIndex = operationIndex;
            // Authentication (oauth) required
            // oauth required
            if (!localVarRequestOptions.HeaderParameters.ContainsKey("Authorization"))
            {
                // A non-empty AccessToken always takes precedence. The OAuth settings are
                // consulted only when AccessToken is null or empty.
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                {
                    // The token is appended after "Bearer " exactly as stored, with no trimming or
                    // encoding.
                    localVarRequestOptions.HeaderParameters.Add("Authorization", "Bearer " + this.Configuration.AccessToken);
                }
                else if (!String.IsNullOrEmpty(this.Configuration.OAuthTokenUrl) &&
                    !String.IsNullOrEmpty(this.Configuration.OAuthClientId) &&
                    !String.IsNullOrEmpty(this.Configuration.OAuthClientSecret))
                {
                    // The token URL, client id and client secret must all be non-empty and a flow
                    // must be chosen. Otherwise the request is sent with no Authorization header
                    // and nothing here reports it.
                    if (this.Configuration.OAuthFlow.HasValue)
                    {
                        // Indicate that OAuth is required.
                        localVarRequestOptions.OAuth = true;
                    }
                }
            }


            // make the HTTP request
            Velnefen.Api.Client.ApiResponse<AppData> localVarResponse = this.Client.Get<AppData>("/app/data", localVarRequestOptions, this.Configuration);

            // This check runs after the response has arrived. The factory receives the short name
            // "GetAppData", which is not the "AppSupportApi.GetAppData" value set in Operation.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAppData", localVarResponse);
                if (exception != null) throw exception;
            }

            // The full response is returned, including when the factory returned null for it.
            return localVarResponse;
        }

        /// <summary>
        /// get App Data For Set-up Get identifiers for company, branch, and establishment. Get the default planner for the establishment. Get the default settings for the establishment. 
        /// </summary>
        /// <exception cref="Velnefen.Api.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="appVersion">version of app</param>
        /// <param name="ifNoneMatch">The etag value illustrate data status on client app. Returning data will show current client data status and stop sending application/json file. (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of AppData</returns>
        public async System.Threading.Tasks.Task<AppData> GetAppDataAsync(string appVersion, string ifNoneMatch = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            // ConfigureAwait(false) keeps the continuation off the caller's synchronization
            // context, so a caller that blocks on this task does not deadlock.
            Velnefen.Api.Client.ApiResponse<AppData> localVarResponse = await GetAppDataWithHttpInfoAsync(appVersion, ifNoneMatch, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// get App Data For Set-up Get identifiers for company, branch, and establishment. Get the default planner for the establishment. Get the default settings for the establishment. 
        /// </summary>
        /// <exception cref="Velnefen.Api.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="appVersion">version of app</param>
        /// <param name="ifNoneMatch">The etag value illustrate data status on client app. Returning data will show current client data status and stop sending application/json file. (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (AppData)</returns>
        public async System.Threading.Tasks.Task<Velnefen.Api.Client.ApiResponse<AppData>> GetAppDataWithHttpInfoAsync(string appVersion, string ifNoneMatch = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            // verify the required parameter 'appVersion' is set
            if (appVersion == null)
                throw new Velnefen.Api.Client.ApiException(400, "Missing required parameter 'appVersion' when calling AppSupportApi->GetAppData");

            // This body mirrors GetAppDataWithHttpInfo step for step. Keep header, query and auth
            // handling the same in both so sync and async calls send identical requests.
            Velnefen.Api.Client.RequestOptions localVarRequestOptions = new Velnefen.Api.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
            };
            String localVarRequestContentType = ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarRequestContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarRequestContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                    "application/json"
                };
            var localVarHttpHeaderAccept = ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarHttpHeaderAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            localVarRequestOptions.QueryParameters.Add(Velnefen.Api.Client.ClientUtils.ParameterToMultiMap("", "appVersion", appVersion));
            if (ifNoneMatch != null)
                localVarRequestOptions.HeaderParameters.Add("If-None-Match", Velnefen.Api.Client.ClientUtils.ParameterToString(ifNoneMatch)); // header parameter

            localVarRequestOptions.Operation = "AppSupportApi.GetAppData";
            localVarRequestOptions.OperationIndex = operationIndex;
            // Authentication (oauth) required
            // oauth required
            if (!localVarRequestOptions.HeaderParameters.ContainsKey("Authorization"))
            {
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                {
                    localVarRequestOptions.HeaderParameters.Add("Authorization", "Bearer " + this.Configuration.AccessToken);
                }
                else if (!String.IsNullOrEmpty(this.Configuration.OAuthTokenUrl) &&
                    !String.IsNullOrEmpty(this.Configuration.OAuthClientId) &&
                    !String.IsNullOrEmpty(this.Configuration.OAuthClientSecret))
                {
                    if (this.Configuration.OAuthFlow.HasValue)
                    {
                        // Indicate that OAuth is required.
                        localVarRequestOptions.OAuth = true;
                    }
                }
            }


            // make the HTTP request
            Velnefen.Api.Client.ApiResponse<AppData> localVarResponse = await this.AsynchronousClient.GetAsync<AppData>("/app/data", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            // As in the sync path, the factory sees the response only after the request has
            // completed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAppData", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Check for the app version status and return \&quot;allow,\&quot; \&quot;caution,\&quot; or \&quot;deny.\&quot;  The client app should do the following depending on each response:    **Allow** - no changes to client side    **Caution** - client should pop-up a message to have user confirm he/she wants to download the new app version    **Deny** - client cannot use the app anymore. Pop-up a message with a link to the app store to get the latest version 
        /// </summary>
        /// <exception cref="Velnefen.Api.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="appVersion">version of app</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>AppInfo</returns>
        public AppInfo GetAppInfo(string appVersion, int operationIndex = 0)
        {
            // Only Data is returned. Use GetAppInfoWithHttpInfo to read the status code and
            // headers.
            Velnefen.Api.Client.ApiResponse<AppInfo> localVarResponse = GetAppInfoWithHttpInfo(appVersion, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Check for the app version status and return \&quot;allow,\&quot; \&quot;caution,\&quot; or \&quot;deny.\&quot;  The client app should do the following depending on each response:    **Allow** - no changes to client side    **Caution** - client should pop-up a message to have user confirm he/she wants to download the new app version    **Deny** - client cannot use the app anymore. Pop-up a message with a link to the app store to get the latest version 
        /// </summary>
        /// <exception cref="Velnefen.Api.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="appVersion">version of app</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of AppInfo</returns>
        public Velnefen.Api.Client.ApiResponse<AppInfo> GetAppInfoWithHttpInfo(string appVersion, int operationIndex = 0)
        {
            // verify the required parameter 'appVersion' is set
            if (appVersion == null)
                throw new Velnefen.Api.Client.ApiException(400, "Missing required parameter 'appVersion' when calling AppSupportApi->GetAppInfo");

            Velnefen.Api.Client.RequestOptions localVarRequestOptions = new Velnefen.Api.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
            };
            String localVarRequestContentType = ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarRequestContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarRequestContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                    "application/json"
                };
            var localVarHttpHeaderAccept = ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarHttpHeaderAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            // Unlike /app/data, this endpoint takes no If-None-Match header, so every call returns
            // a full body.
            localVarRequestOptions.QueryParameters.Add(Velnefen.Api.Client.ClientUtils.ParameterToMultiMap("", "appVersion", appVersion));

            // Operation is the qualified name, while the factory below receives the short name
            // "GetAppInfo".
            localVarRequestOptions.Operation = "AppSupportApi.GetAppInfo";
            localVarRequestOptions.OperationIndex = operationIndex;
            // Authentication (oauth) required
            // oauth required
            if (!localVarRequestOptions.HeaderParameters.ContainsKey("Authorization"))
            {
                // Same precedence as the set-up data calls: the bearer token first, then OAuth
                // only if all three OAuth settings and a flow are present.
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                {
                    localVarRequestOptions.HeaderParameters.Add("Authorization", "Bearer " + this.Configuration.AccessToken);
                }
                else if (!String.IsNullOrEmpty(this.Configuration.OAuthTokenUrl) &&
                    !String.IsNullOrEmpty(this.Configuration.OAuthClientId) &&
                    !String.IsNullOrEmpty(this.Configuration.OAuthClientSecret))
                {
                    if (this.Configuration.OAuthFlow.HasValue)
                    {
                        // Indicate that OAuth is required.
                        localVarRequestOptions.OAuth = true;
                    }
                }
            }


            // make the HTTP request
            Velnefen.Api.Client.ApiResponse<AppInfo> localVarResponse = this.Client.Get<AppInfo>("/app/info", localVarRequestOptions, this.Configuration);

            // The response is checked before it is returned, so an allow, caution or deny result
            // reaches the caller only when the factory returns null.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAppInfo", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Check for the app version status and return \&quot;allow,\&quot; \&quot;caution,\&quot; or \&quot;deny.\&quot;  The client app should do the following depending on each response:    **Allow** - no changes to client side    **Caution** - client should pop-up a message to have user confirm he/she wants to download the new app version    **Deny** - client cannot use the app anymore. Pop-up a message with a link to the app store to get the latest version 
        /// </summary>
        /// <exception cref="Velnefen.Api.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="appVersion">version of app</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of AppInfo</returns>
        public async System.Threading.Tasks.Task<AppInfo> GetAppInfoAsync(string appVersion, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            // ConfigureAwait(false) for the same reason as in GetAppDataAsync.
            Velnefen.Api.Client.ApiResponse<AppInfo> localVarResponse = await GetAppInfoWithHttpInfoAsync(appVersion, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Check for the app version status and return \&quot;allow,\&quot; \&quot;caution,\&quot; or \&quot;deny.\&quot;  The client app should do the following depending on each response:    **Allow** - no changes to client side    **Caution** - client should pop-up a message to have user confirm he/she wants to download the new app version    **Deny** - client cannot use the app anymore. Pop-up a message with a link to the app store to get the latest version 
        /// </summary>
        /// <exception cref="Velnefen.Api.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="appVersion">version of app</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (AppInfo)</returns>
        public async System.Threading.Tasks.Task<Velnefen.Api.Client.ApiResponse<AppInfo>> GetAppInfoWithHttpInfoAsync(string appVersion, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            // verify the required parameter 'appVersion' is set
            if (appVersion == null)
                throw new Velnefen.Api.Client.ApiException(400, "Missing required parameter 'appVersion' when calling AppSupportApi->GetAppInfo");

            // This mirrors GetAppInfoWithHttpInfo. Changes to one should be made to both.
            Velnefen.Api.Client.RequestOptions localVarRequestOptions = new Velnefen.Api.Client.RequestOptions();

            // to determine the Content-Type header
            String[] _contentTypes = new String[] {
            };
            String localVarRequestContentType = ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarRequestContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarRequestContentType);

            // to determine the Accept header
            String[] _accepts = new String[] {
                    "application/json"
                };
            var localVarHttpHeaderAccept = ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarHttpHeaderAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);

            localVarRequestOptions.QueryParameters.Add(Velnefen.Api.Client.ClientUtils.ParameterToMultiMap("", "appVersion", appVersion));

            localVarRequestOptions.Operation = "AppSupportApi.GetAppInfo";
            localVarRequestOptions.OperationIndex = operationIndex;
            // Authentication (oauth) required
            // oauth required
            if (!localVarRequestOptions.HeaderParameters.ContainsKey("Authorization"))
            {
                if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                {
                    localVarRequestOptions.HeaderParameters.Add("Authorization", "Bearer " + this.Configuration.AccessToken);
                }
                else if (!String.IsNullOrEmpty(this.Configuration.OAuthTokenUrl) &&
                    !String.IsNullOrEmpty(this.Configuration.OAuthClientId) &&
                    !String.IsNullOrEmpty(this.Configuration.OAuthClientSecret))
                {
                    if (this.Configuration.OAuthFlow.HasValue)
                    {
                        // Indicate that OAuth is required.
                        localVarRequestOptions.OAuth = true;
                    }
                }
            }


            // make the HTTP request
            Velnefen.Api.Client.ApiResponse<AppInfo> localVarResponse = await this.AsynchronousClient.GetAsync<AppInfo>("/app/info", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            // This is the same post-response check as the sync path, with the same short operation
            // name.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetAppInfo", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

    }
}
