using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace ID3renamer.Tests
{
    /// <summary>
    /// One stubs/server.py for the whole test run, on a free loopback port; http_proxy points the
    /// addresses fixed in code at it, as for the program's start. Set before the first request,
    /// since the default proxy is read from the environment once. The version stand-in answers
    /// from <see cref="VersionData"/>, which the tests write. The test classes that use it share
    /// the collection "stand-in", since the proxy is process-wide.
    /// </summary>
    internal static class StandInServer
    {
        private static readonly Lazy<int> Port = new Lazy<int>(StartServer, LazyThreadSafetyMode.ExecutionAndPublication);

        public static readonly string VersionData = Path.Combine(TestMp3.NewFolder(), "version.txt");

        public static readonly string StubsFolder = FindStubsFolder();

        public static int Start() => Port.Value;

        /// <summary>Runs the action with the proxy pointing at a port where no server listens.</summary>
        public static async Task WithoutServerAsync(Func<Task> action)
        {
            var old = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy($"http://127.0.0.1:{FreePort()}/");
            try { await action(); }
            finally { WebRequest.DefaultWebProxy = old; }
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string FindStubsFolder()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "stubs", "server.py")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "stubs");
        }

        private static int StartServer()
        {
            int port = FreePort();
            // The test host is ended without notice, so a shell stops the server once it is gone.
            var info = new ProcessStartInfo("sh", $"-c \"python3 server.py {port} & while kill -0 {Process.GetCurrentProcess().Id}; do sleep 1; done; kill $!\"")
            {
                WorkingDirectory = StubsFolder,
                UseShellExecute = false,
            };
            info.EnvironmentVariables["ID3RENAMER_VERSION_DATA"] = VersionData;
            Process.Start(info);

            for (int i = 0; ; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) break;
                }
                catch (SocketException) when (i < 100)
                {
                    Thread.Sleep(100);
                }
            }
            Environment.SetEnvironmentVariable("http_proxy", $"http://127.0.0.1:{port}");
            return port;
        }
    }
}
