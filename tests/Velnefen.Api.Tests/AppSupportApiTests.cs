/*
 * Calls AppSupportApi against the server of a class fixture that xUnit shares across all tests
 * here, taking its base URL and credentials from ServerFixture.Setting. The tests cover a
 * response's body and headers, ETag revalidation, status by app version, bearer and
 * client-credentials auth, and how failures arrive as ApiException. Those failures are the
 * server's 401, a 400 raised before sending, and 0 for a refused connection.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Velnefen.Api.Api;
using Velnefen.Api.Client;
using Velnefen.Api.Client.Auth;
using Velnefen.Api.Model;
using Xunit;

namespace Velnefen.Api.Tests
{
    /// <summary>
    /// The jobs of AppSupportApi against the stand-in server.
    /// </summary>
    public class AppSupportApiTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture _server;

        public AppSupportApiTests(ServerFixture server) => _server = server;

        /// <summary>
        /// Builds a new client per call; a null token leaves the request without credentials, which
        /// the 401 test relies on.
        /// </summary>
        private AppSupportApi Api(string accessToken) =>
            new AppSupportApi(new Configuration { BasePath = _server.BaseUrl, AccessToken = accessToken });

        [Fact]
        public async Task GetAppData_returns_the_data_and_304_for_its_etag()
        {
            var api = Api(_server.Setting("AccessToken"));

            // The WithHttpInfo form exposes the status code and headers as well as Data.
            var response = api.GetAppDataWithHttpInfo("2.3.0");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal(2, response.Data.VehicleConfigs.Count);
            Assert.Equal("HW_0002", response.Data.VehicleConfigs[1].HwNumber);
            // AppData.Equals compares the mapping lists by reference, so the JSON is compared.
            Assert.Equal(response.Data.ToJson(), (await api.GetAppDataAsync("2.3.0")).ToJson());

            // Assert.Single both returns the ETag value and checks that there is exactly one.
            var etag = Assert.Single(response.Headers["ETag"]);
            // Sending the ETag back gives 304 with null Data; the plain GetAppData then returns
            // null rather than throwing.
            var notModified = await api.GetAppDataWithHttpInfoAsync("2.3.0", etag);
            Assert.Equal(HttpStatusCode.NotModified, notModified.StatusCode);
            Assert.Null(notModified.Data);
            Assert.Null(api.GetAppData("2.3.0", etag));
        }

        [Fact]
        public void GetAppInfo_answers_allow_caution_and_deny_by_version()
        {
            var api = Api(_server.Setting("AccessToken"));

            Assert.Equal(AppInfo.StatusEnum.Allow, api.GetAppInfo("2.3.0").Status);
            Assert.Equal(AppInfo.StatusEnum.Caution, api.GetAppInfo("2.1.5").Status);
            Assert.Equal(AppInfo.StatusEnum.Deny, api.GetAppInfo("1.9").Status);
        }

        [Fact]
        public void AccessToken_is_sent_as_bearer_token()
        {
            Assert.Equal(AppInfo.StatusEnum.Allow, Api(_server.Setting("AccessToken")).GetAppInfo("3.0").Status);
            // A wrong token surfaces as an ApiException with ErrorCode 401, not as a returned
            // model.
            Assert.Equal(401, Assert.Throws<ApiException>(() => Api("wrong").GetAppInfo("3.0")).ErrorCode);
        }

        [Fact]
        public async Task OAuth_token_is_fetched_with_client_credentials()
        {
            // No AccessToken is set here: the call is expected to succeed by fetching a token from
            // OAuthTokenUrl with the client id and secret.
            var configuration = new Configuration
            {
                BasePath = _server.BaseUrl,
                OAuthTokenUrl = _server.BaseUrl + "/oauth/token",
                OAuthClientId = _server.Setting("ClientId"),
                OAuthClientSecret = _server.Setting("ClientSecret"),
                OAuthFlow = OAuthFlow.ClientCredentials
            };
            Assert.Equal(AppInfo.StatusEnum.Allow, (await new AppSupportApi(configuration).GetAppInfoAsync("2.3.0")).Status);

            // The same Configuration is changed and a new client built from it, so the bad secret
            // is what the next request uses.
            configuration.OAuthClientSecret = "wrong";
            var error = await Assert.ThrowsAsync<ApiException>(() => new AppSupportApi(configuration).GetAppInfoAsync("2.3.0"));
            Assert.Equal(401, error.ErrorCode);
        }

        [Fact]
        public void Without_credentials_the_401_surfaces_with_the_error_body()
        {
            var error = Assert.Throws<ApiException>(() => Api(null).GetAppData("2.3.0"));

            Assert.Equal(401, error.ErrorCode);
            // ErrorContent carries the raw response body as a string, parsed here as ApiError.
            var body = JsonConvert.DeserializeObject<ApiError>((string)error.ErrorContent);
            Assert.Equal("unauthorized", body.Code);
            Assert.False(string.IsNullOrEmpty(body.LocalizedMessage));
        }

        [Fact]
        public async Task Missing_appVersion_throws_400_before_any_request()
        {
            // Nothing listens at this base path: a request would fail with status 0 instead.
            var api = new AppSupportApi("http://127.0.0.1:" + ServerFixture.FreePort());

            Assert.Equal(400, Assert.Throws<ApiException>(() => api.GetAppData(null)).ErrorCode);
            Assert.Equal(400, (await Assert.ThrowsAsync<ApiException>(() => api.GetAppInfoAsync(null))).ErrorCode);
        }

        [Fact]
        public void Refused_connection_gives_status_0()
        {
            // A refused connection has no HTTP status, so ErrorCode is 0 and ErrorContent holds a
            // non-empty message.
            var api = new AppSupportApi("http://127.0.0.1:" + ServerFixture.FreePort());

            var error = Assert.Throws<ApiException>(() => api.GetAppInfo("2.3.0"));
            Assert.Equal(0, error.ErrorCode);
            Assert.False(string.IsNullOrEmpty((string)error.ErrorContent));
        }
    }
}
