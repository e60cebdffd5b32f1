namespace Velnefen.Api.Client.Auth
{
    /// <summary>
    /// Available flows for OAuth2 authentication
    /// </summary>
    public enum OAuthFlow
    {
        /// <summary>
        /// Client credentials flow (grant_type=client_credentials): the client id and secret are
        /// exchanged at the token URL for an access token.
        /// </summary>
        ClientCredentials
    }
}
