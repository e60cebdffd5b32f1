// Stand-in for the Velnefen app-support service, which cannot be had here. A small ASP.NET
// program serving what Velnefen.Api calls: GET /app/data and GET /app/info behind a bearer-token
// check, and the client-credentials token endpoint POST /oauth/token. Its settings (data file,
// access token, client id and secret, versions) come from the "Server" section of
// appsettings.json or the command line, e.g. --Server:LatestVersion=2.4.0.
using System.Collections.Concurrent;
using System.Security.Cryptography;

namespace VelnefenServer
{
    /// <summary>
    /// The stand-in server's entry point and builder.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs the server until it is stopped: <c>dotnet run -- --urls http://127.0.0.1:PORT</c>.
        /// </summary>
        public static void Main(string[] args) => Build(args).Run();

        /// <summary>
        /// Builds and starts the server on <paramref name="url"/>; the caller disposes it to stop it.
        /// </summary>
        /// <param name="url">The URL to listen on, e.g. http://127.0.0.1:5080.</param>
        /// <param name="args">Further command-line settings.</param>
        public static WebApplication Start(string url, params string[] args)
        {
            var app = Build(args.Concat(new[] { "--urls", url }).ToArray());
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }

        /// <summary>
        /// Builds the server with its routes.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            var app = builder.Build();
            var settings = app.Configuration.GetSection("Server");
            var issuedTokens = new ConcurrentDictionary<string, bool>();

            // Bearer-token check for the API routes: the configured token or one issued below.
            app.Use(async (context, next) =>
            {
                if (context.Request.Path.StartsWithSegments("/app"))
                {
                    var header = context.Request.Headers.Authorization.ToString();
                    var token = header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7) : null;
                    if (string.IsNullOrEmpty(token) || (token != settings["AccessToken"] && !issuedTokens.ContainsKey(token)))
                    {
                        context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                        await context.Response.WriteAsJsonAsync(new { code = "unauthorized", localized_message = "A valid bearer token is required." });
                        return;
                    }
                }
                await next(context);
            });

            // The set-up data from the data file, with an ETag computed from its content.
            app.MapGet("/app/data", (HttpContext context, string appVersion) =>
            {
                var content = File.ReadAllBytes(Path.Combine(app.Environment.ContentRootPath, settings["DataFile"]));
                var etag = "\"" + Convert.ToHexString(SHA256.HashData(content)) + "\"";
                context.Response.Headers.ETag = etag;
                var ifNoneMatch = context.Request.Headers.IfNoneMatch.ToString();
                if (ifNoneMatch.Split(',').Any(tag => tag.Trim() == etag || tag.Trim() == "*"))
                    return Results.StatusCode(StatusCodes.Status304NotModified);
                return Results.Bytes(content, "application/json");
            });

            // allow from the latest version on, caution from the minimum version, deny below it.
            app.MapGet("/app/info", (string appVersion) =>
            {
                var version = ReadVersion(appVersion);
                if (version == null)
                    return Results.Json(new { code = "invalid_app_version", localized_message = "The app version cannot be read." }, statusCode: StatusCodes.Status400BadRequest);
                var status = version >= ReadVersion(settings["LatestVersion"]) ? "allow"
                    : version >= ReadVersion(settings["MinimumVersion"]) ? "caution" : "deny";
                return Results.Json(new { status });
            });

            // Client-credentials token endpoint (form POST).
            app.MapPost("/oauth/token", async (HttpContext context) =>
            {
                var form = await context.Request.ReadFormAsync();
                if (form["grant_type"] != "client_credentials")
                    return Results.Json(new { error = "unsupported_grant_type" }, statusCode: StatusCodes.Status400BadRequest);
                if (form["client_id"] != settings["ClientId"] || form["client_secret"] != settings["ClientSecret"])
                    return Results.Json(new { error = "invalid_client" }, statusCode: StatusCodes.Status401Unauthorized);
                var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
                issuedTokens[token] = true;
                return Results.Json(new { token_type = "Bearer", access_token = token });
            });

            return app;
        }

        /// <summary>
        /// Reads a version such as "2", "2.3" or "2.3.0" with its missing parts as 0, so that 2.3
        /// equals 2.3.0; null when it cannot be read.
        /// </summary>
        private static Version ReadVersion(string text)
        {
            if (!Version.TryParse(text, out var v) && !Version.TryParse(text + ".0", out v))
                return null;
            return new Version(v.Major, v.Minor, Math.Max(v.Build, 0), Math.Max(v.Revision, 0));
        }
    }
}
