using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using cydavia.WebserviceCaller;
using Xunit;

namespace cydavia.Tests
{
    /// <summary>
    /// Starts the portal server stand-in on a free local port with its seed data, and points the
    /// client at it with the seed's admin session.
    /// </summary>
    public class Server : IDisposable
    {
        public const string Sid = "4dm1n5e55i0n";
        private readonly Process process;
        private readonly string baseUri;

        public Server() : this(null) { }

        /// <summary>Starts the stand-in with the seed, or with the given data file.</summary>
        internal Server(string dataFile)
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Ui.Root, "bin", "OpenPortalServer.exe") + "\" " + port + (dataFile == null ? "" : " \"" + dataFile + "\"")) { UseShellExecute = false, RedirectStandardOutput = true });
            process.StandardOutput.ReadLine();
            baseUri = "http://127.0.0.1:" + port + "/";
            Login();
        }

        /// <summary>Logs in with the admin session, as the program does at its start.</summary>
        public void Login()
        {
            WebserviceRequest.BaseURI = baseUri;
            WebserviceRequest.SessionId = Sid;
            WebserviceRequest.Environment = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("auth"), "Environment", new Ini { { "sid", Sid } });
        }

        public void Dispose() { process.Kill(); }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<Server> { }
}
