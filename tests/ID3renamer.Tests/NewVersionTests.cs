using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using ID3renamer.Configuration;
using Xunit;

namespace ID3renamer.Tests
{
    /// <summary>
    /// NewVersionCheck as MainForm runs it, posting to its fixed address through a proxy that is a
    /// stand-in stubs/server.py of its own, answering from a data file the test writes. The proxy is
    /// process-wide: the shared stand-in's (from http_proxy) is put back after each test, and the
    /// tests that use it are kept apart by the collection.
    /// </summary>
    [Collection("http_proxy")]
    public class NewVersionTests : IDisposable
    {
        private readonly string _data = Path.Combine(TestMp3.NewFolder(), "version.txt");
        private readonly IWebProxy _oldProxy;
        private readonly Process _server;

        public NewVersionTests()
        {
            StandInServer.Start();
            _oldProxy = WebRequest.DefaultWebProxy;
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "server.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            var info = new ProcessStartInfo("python3", $"\"{Path.Combine(dir, "stubs", "server.py")}\" {port}") { UseShellExecute = false, RedirectStandardError = true };
            info.EnvironmentVariables["ID3RENAMER_VERSION_DATA"] = _data;
            _server = Process.Start(info);
            _server.BeginErrorReadLine();
            for (int i = 0; ; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) when (i < 100) { Thread.Sleep(100); }
            }
            WebRequest.DefaultWebProxy = new WebProxy($"http://127.0.0.1:{port}/");
        }

        private Task<NewVersionCheckResult> CheckWith(string data)
        {
            File.WriteAllText(_data, data);
            return new NewVersionCheck(AssemblyInfo.VersionVersion, Guid.NewGuid()).CheckAsync();
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = _oldProxy;
            if (!_server.HasExited) _server.Kill();
            _server.WaitForExit();
            Directory.Delete(Path.GetDirectoryName(_data), true);
        }

        [Fact]
        public async Task CheckComparesServerVersionWithOwn()
        {
            var newer = await CheckWith("renamer 7.10.0 Faster renaming.\n");
            Assert.Equal(NewVersionCheckResultResult.LocalVersionOlder, newer.Result);
            Assert.Equal(new Version(7, 10, 0, 0), newer.VersionOnServer);
            Assert.Equal(new[] { "Faster renaming." }, newer.ServerMessage);
            Assert.Equal(NewVersionCheckResultResult.SameVersions, (await CheckWith("renamer 7.4.1 Same.\n")).Result);
            Assert.Equal(NewVersionCheckResultResult.LocalVersionNewer, (await CheckWith("renamer 7.4.0 Older.\n")).Result);
        }

        [Fact]
        public async Task CheckGivesErrorForForeignAnswerOrNoServer()
        {
            var foreign = await CheckWith("other 7.5.0 Not for this program.\n");
            Assert.Equal(NewVersionCheckResultResult.Error, foreign.Result);
            Assert.Null(foreign.VersionOnServer);
            _server.Kill();
            _server.WaitForExit();
            Assert.Equal(NewVersionCheckResultResult.Error, (await CheckWith("renamer 7.5.0 Newer.\n")).Result);
        }
    }
}
