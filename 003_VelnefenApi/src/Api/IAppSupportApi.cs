using System;
using System.Threading;
using Velnefen.Api.Model;

namespace Velnefen.Api.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IAppSupportApi
    {
        /// <summary>
        /// get App Data For Set-up Get identifiers for company, branch, and establishment. Get the default planner for the establishment. Get the default settings for the establishment. 
        /// </summary>
        /// <exception cref="Velnefen.Api.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="appVersion">version of app</param>
        /// <param name="ifNoneMatch">The etag value illustrate data status on client app. Returning data will show current client data status and stop sending application/json file. (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>AppData</returns>
        AppData GetAppData(string appVersion, string ifNoneMatch = null, int operationIndex = 0);

        /// <summary>
        /// get App Data For Set-up Get identifiers for company, branch, and establishment. Get the default planner for the establishment. Get the default settings for the establishment. 
        /// </summary>
        /// <exception cref="Velnefen.Api.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="appVersion">version of app</param>
        /// <param name="ifNoneMatch">The etag value illustrate data status on client app. Returning data will show current client data status and stop sending application/json file. (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of AppData</returns>
        Velnefen.Api.Client.ApiResponse<AppData> GetAppDataWithHttpInfo(string appVersion, string ifNoneMatch = null, int operationIndex = 0);

        /// <summary>
        /// get App Data For Set-up Get identifiers for company, branch, and establishment. Get the default planner for the establishment. Get the default settings for the establishment. 
        /// </summary>
        /// <exception cref="Velnefen.Api.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="appVersion">version of app</param>
        /// <param name="ifNoneMatch">The etag value illustrate data status on client app. Returning data will show current client data status and stop sending application/json file. (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of AppData</returns>
        System.Threading.Tasks.Task<AppData> GetAppDataAsync(string appVersion, string ifNoneMatch = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get App Data For Set-up Get identifiers for company, branch, and establishment. Get the default planner for the establishment. Get the default settings for the establishment. 
        /// </summary>
        /// <exception cref="Velnefen.Api.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="appVersion">version of app</param>
        /// <param name="ifNoneMatch">The etag value illustrate data status on client app. Returning data will show current client data status and stop sending application/json file. (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (AppData)</returns>
        System.Threading.Tasks.Task<Velnefen.Api.Client.ApiResponse<AppData>> GetAppDataWithHttpInfoAsync(string appVersion, string ifNoneMatch = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Check for the app version status and return \&quot;allow,\&quot; \&quot;caution,\&quot; or \&quot;deny.\&quot;  The client app should do the following depending on each response:    **Allow** - no changes to client side    **Caution** - client should pop-up a message to have user confirm he/she wants to download the new app version    **Deny** - client cannot use the app anymore. Pop-up a message with a link to the app store to get the latest version 
        /// </summary>
        /// <exception cref="Velnefen.Api.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="appVersion">version of app</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>AppInfo</returns>
        AppInfo GetAppInfo(string appVersion, int operationIndex = 0);

        /// <summary>
        /// Check for the app version status and return \&quot;allow,\&quot; \&quot;caution,\&quot; or \&quot;deny.\&quot;  The client app should do the following depending on each response:    **Allow** - no changes to client side    **Caution** - client should pop-up a message to have user confirm he/she wants to download the new app version    **Deny** - client cannot use the app anymore. Pop-up a message with a link to the app store to get the latest version 
        /// </summary>
        /// <exception cref="Velnefen.Api.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="appVersion">version of app</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of AppInfo</returns>
        Velnefen.Api.Client.ApiResponse<AppInfo> GetAppInfoWithHttpInfo(string appVersion, int operationIndex = 0);

        /// <summary>
        /// Check for the app version status and return \&quot;allow,\&quot; \&quot;caution,\&quot; or \&quot;deny.\&quot;  The client app should do the following depending on each response:    **Allow** - no changes to client side    **Caution** - client should pop-up a message to have user confirm he/she wants to download the new app version    **Deny** - client cannot use the app anymore. Pop-up a message with a link to the app store to get the latest version 
        /// </summary>
        /// <exception cref="Velnefen.Api.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="appVersion">version of app</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of AppInfo</returns>
        System.Threading.Tasks.Task<AppInfo> GetAppInfoAsync(string appVersion, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Check for the app version status and return \&quot;allow,\&quot; \&quot;caution,\&quot; or \&quot;deny.\&quot;  The client app should do the following depending on each response:    **Allow** - no changes to client side    **Caution** - client should pop-up a message to have user confirm he/she wants to download the new app version    **Deny** - client cannot use the app anymore. Pop-up a message with a link to the app store to get the latest version 
        /// </summary>
        /// <exception cref="Velnefen.Api.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="appVersion">version of app</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (AppInfo)</returns>
        System.Threading.Tasks.Task<Velnefen.Api.Client.ApiResponse<AppInfo>> GetAppInfoWithHttpInfoAsync(string appVersion, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken));
    }
}
