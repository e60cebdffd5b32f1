using System;
using System.Net;
using System.Net.Sockets;
using Microsoft.AspNetCore.Builder;

namespace Velnefen.Api.Tests
{
    /// <summary>
    /// Starts the stand-in server on a free loopback port for the tests of one class.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        private readonly WebApplication _app;

        public ServerFixture()
        {
            BaseUrl = "http://127.0.0.1:" + FreePort();
            _app = VelnefenServer.Program.Start(BaseUrl, "--Server:MinimumVersion=2.0.0", "--Server:LatestVersion=2.3.0");
        }

        public string BaseUrl { get; }

        /// <summary>A setting of the server's "Server" section.</summary>
        public string Setting(string name) => _app.Configuration["Server:" + name];

        /// <summary>A loopback port nothing listens on.</summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose() => _app.DisposeAsync().AsTask().GetAwaiter().GetResult();
    }
}
