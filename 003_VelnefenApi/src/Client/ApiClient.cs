using System;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RestSharp;
using Velnefen.Api.Client.Auth;

namespace Velnefen.Api.Client
{
    /// <summary>
    /// Provides a default implementation of an Api client (both synchronous and asynchronous implementations),
    /// encapsulating general REST accessor use cases over RestSharp.
    /// </summary>
    public partial class ApiClient : ISynchronousClient, IAsynchronousClient
    {
        private readonly string _baseUrl;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiClient" />.
        /// </summary>
        /// <param name="basePath">The target service's base path in URL format.</param>
        public ApiClient(string basePath)
        {
            _baseUrl = basePath;
        }

        /// <summary>
        /// Make a HTTP GET request (synchronous).
        /// </summary>
        /// <param name="path">The target path (or resource).</param>
        /// <param name="options">The additional request options.</param>
        /// <param name="configuration">Settings for the OAuth token fetch, when options ask for one.</param>
        /// <returns>The ApiResponse</returns>
        public ApiResponse<T> Get<T>(string path, RequestOptions options, IReadableConfiguration configuration = null)
        {
            // RestSharp runs its own synchronous calls over the async ones in the same way.
            return GetAsync<T>(path, options, configuration).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Make a HTTP GET request (async).
        /// </summary>
        /// <param name="path">The target path (or resource).</param>
        /// <param name="options">The additional request options.</param>
        /// <param name="configuration">Settings for the OAuth token fetch, when options ask for one.</param>
        /// <param name="cancellationToken">Token that enables callers to cancel the request.</param>
        /// <returns>A Task containing ApiResponse</returns>
        public async Task<ApiResponse<T>> GetAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            var request = new RestRequest(path, Method.Get);
            foreach (var header in options.HeaderParameters)
                foreach (var value in header.Value)
                    request.AddHeader(header.Key, value);
            foreach (var query in options.QueryParameters)
                foreach (var value in query.Value)
                    request.AddQueryParameter(query.Key, value);

            if (options.OAuth && configuration != null)
            {
                // A token that cannot be had leaves the request without Authorization; the
                // service's 401 then tells the caller.
                var authorization = await FetchOAuthTokenAsync(configuration, cancellationToken).ConfigureAwait(false);
                if (authorization != null)
                    request.AddHeader("Authorization", authorization);
            }

            using (var client = new RestClient(new RestClientOptions(_baseUrl)))
            {
                var response = await client.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
                return ToApiResponse<T>(response);
            }
        }

        /// <summary>
        /// Fetches an access token with the client credentials flow: a form POST of grant_type,
        /// client_id and client_secret to the token URL.
        /// </summary>
        /// <returns>The Authorization header value "&lt;token_type&gt; &lt;access_token&gt;", or null on failure.</returns>
        private static async Task<string> FetchOAuthTokenAsync(IReadableConfiguration configuration, CancellationToken cancellationToken)
        {
            using (var client = new RestClient(new RestClientOptions(configuration.OAuthTokenUrl)))
            {
                var request = new RestRequest(string.Empty, Method.Post)
                    .AddParameter("grant_type", "client_credentials")
                    .AddParameter("client_id", configuration.OAuthClientId)
                    .AddParameter("client_secret", configuration.OAuthClientSecret);
                var response = await client.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
                if (!response.IsSuccessful || string.IsNullOrEmpty(response.Content))
                    return null;

                var token = JsonConvert.DeserializeObject<TokenResponse>(response.Content);
                return token?.AccessToken == null ? null : token.TokenType + " " + token.AccessToken;
            }
        }

        /// <summary>
        /// Converts a RestSharp response: status, headers (content headers included), raw content
        /// and error text; a 2xx body is read with Newtonsoft.Json, which honours the models'
        /// DataMember names.
        /// </summary>
        private static ApiResponse<T> ToApiResponse<T>(RestResponse response)
        {
            var headers = new Multimap<string, string>(StringComparer.OrdinalIgnoreCase);
            if (response.Headers != null)
                foreach (var header in response.Headers)
                    headers.Add(header.Name, header.Value);
            if (response.ContentHeaders != null)
                foreach (var header in response.ContentHeaders)
                    headers.Add(header.Name, header.Value);

            T data = default(T);
            if (response.IsSuccessful && !string.IsNullOrEmpty(response.Content))
                data = JsonConvert.DeserializeObject<T>(response.Content);

            return new ApiResponse<T>(response.StatusCode, headers, data, response.Content)
            {
                ErrorText = response.ErrorMessage
            };
        }
    }
}
