namespace SoftwareUpdateLib.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using Xunit;

    /// <summary>
    /// Runs stubs/update-server/serve.py over a fresh folder for the tests, with the certificates
    /// and signed installer that stubs/update-server/setup.sh made.
    /// </summary>
    public sealed class UpdateServer : IDisposable
    {
        private readonly Process server;

        public UpdateServer()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs", "update-server")))
            {
                root = Path.GetDirectoryName(root);
            }

            this.Stub = Path.Combine(root, "stubs", "update-server", "out");
            this.Folder = Path.Combine(Path.GetTempPath(), "update-server-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(this.Folder);
            File.Copy(Path.Combine(this.Stub, "www", "ProcIDSetup.exe"), Path.Combine(this.Folder, "signed.exe"));
            File.Copy(Path.Combine(this.Stub, "Installer-unsigned.exe"), Path.Combine(this.Folder, "unsigned.exe"));
            File.WriteAllBytes(Path.Combine(this.Folder, "large.exe"), new byte[4 * 1024 * 1024]);
            File.WriteAllText(Path.Combine(this.Folder, "notes.html"), "<html><body>notes</body></html>");

            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            this.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            this.server = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" --port {1} --dir \"{2}\"", Path.Combine(root, "stubs", "update-server", "serve.py"), this.Port, this.Folder))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            Assert.StartsWith("serving", this.server.StandardOutput.ReadLine());

            // The library sets a zero idle time for new service points, and Mono's scheduler then
            // may close a connection while a new request starts on it (mono/mono#20999). The
            // server's service point is made first, with the usual idle time.
            ServicePointManager.FindServicePoint(new Uri(this.Url(string.Empty))).MaxIdleTime = 100000;
        }

        public string Stub { get; }

        public string Folder { get; }

        public int Port { get; }

        public string Url(string file)
        {
            return "https://localhost:" + this.Port + "/" + file;
        }

        /// <summary>
        /// Writes a manifest file of UpgradePackage elements and returns its URL.
        /// </summary>
        public string Manifest(params string[] packages)
        {
            string name = Guid.NewGuid().ToString("N") + ".xml";
            File.WriteAllText(Path.Combine(this.Folder, name), "<?xml version=\"1.0\" encoding=\"utf-8\"?><Manifest>" + string.Join(string.Empty, packages) + "</Manifest>");
            return this.Url(name);
        }

        /// <summary>
        /// An UpgradePackage element. Its release notes address is http, which ReleaseNote does not
        /// open: Mono's WebBrowser, which has no engine here, throws from Navigate at times.
        /// </summary>
        public string Package(string version, string file = "signed.exe", string product = "ProcID", string force = "no", string parameters = "")
        {
            return string.Format(
                "<UpgradePackage ProductName=\"{0}\" Date=\"2026-12-01\" Version=\"{1}\" Platform=\"x64\" ForceUpdate=\"{2}\"><InstallURL><Location Language=\"en\">{3}</Location></InstallURL><InstallParameters>{4}</InstallParameters><ReleaseNotesURL>{5}</ReleaseNotesURL></UpgradePackage>",
                product, version, force, this.Url(file), parameters, this.Url("notes.html").Replace("https:", "http:"));
        }

        /// <summary>
        /// Waits up to 20 s for a condition that another process or thread brings about.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20), "timed out");
                System.Threading.Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            this.server.Kill();
            this.server.WaitForExit();
            Directory.Delete(this.Folder, true);
        }
    }

    [CollectionDefinition("update server")]
    public class UpdateServerCollection : ICollectionFixture<UpdateServer>
    {
    }
}
