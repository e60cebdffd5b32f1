using Velnefen.Api.Client;
using Newtonsoft.Json;

namespace Velnefen.Api.Client.Auth
{
    /// <summary>
    /// Token Response Object for RFC6749 (4.1.4.  Access Token Response) and OpenID Connect Core (3.1.3.3. Successful Token Response).
    /// </summary>
    internal class TokenResponse
    {
        /// <summary>
        /// Gets or Sets TokenType
        /// </summary>
        [JsonProperty("token_type")]
        public string TokenType { get; set; }

        /// <summary>
        /// Gets or Sets AccessToken
        /// </summary>
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }
    }
}
