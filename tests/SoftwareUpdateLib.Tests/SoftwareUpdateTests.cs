/*
 * Exercises SoftwareUpdate without its dialog against the shared server fixture: the constructor's
 * checks of required settings, RunUpdateCheck reading a manifest, DownloadAndVerifyUpdate and
 * InvokeInstaller. Each test calls them in that order, trying a download only after a successful
 * check and the installer only after a successful download. StatusUpdate events are collected into
 * lists, so tests can assert the sequence or the last status reached.
 */
namespace SoftwareUpdateLib.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using Xunit;

    [Collection("update server")]
    public class SoftwareUpdateTests
    {
        private readonly UpdateServer server;

        public SoftwareUpdateTests(UpdateServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Each call makes a fresh registry path and temp folder from a new GUID, so no two
        /// SoftwareUpdate objects share skipped versions or downloads. ReleaseNoteTests builds its
        /// settings here as well.
        /// </summary>
        internal static SoftwareUpdateInformation Settings(string manifestUrl, string version = "1.0.0.0")
        {
            return new SoftwareUpdateInformation
            {
                manifestUrl = manifestUrl,
                productName = "ProcID",
                currentVersion = new Version(version),
                platform = "x64",
                registryPath = @"Software\ProcIDTests\" + Guid.NewGuid().ToString("N"),
                tempFilePath = Path.Combine(Path.GetTempPath(), "update-" + Guid.NewGuid().ToString("N")),
                errorMessage = "failed"
            };
        }

        /// <summary>
        /// The handler is added before any call, and the returned list keeps filling as later
        /// events arrive.
        /// </summary>
        private static List<SoftwareUpdateStatus> Record(SoftwareUpdate update)
        {
            List<SoftwareUpdateStatus> statuses = new List<SoftwareUpdateStatus>();
            update.StatusUpdate += (sender, e) => statuses.Add(e.Status);
            return statuses;
        }

        [Fact]
        public void ConfigureRejectsEachMissingSetting()
        {
            // Each entry empties one required setting and is keyed by the parameter name the
            // constructor is expected to report.
            var missing = new Dictionary<string, Action<SoftwareUpdateInformation>>
            {
                { "manifestUrl", s => s.manifestUrl = string.Empty },
                { "registryPath", s => s.registryPath = null },
                { "productName", s => s.productName = string.Empty },
                { "tempPath", s => s.tempFilePath = string.Empty },
                { "currentVersion", s => s.currentVersion = null },
                { "platform", s => s.platform = string.Empty },
            };
            foreach (var setting in missing)
            {
                // Fresh settings on each pass mean only one setting is missing at a time.
                SoftwareUpdateInformation info = Settings("https://localhost/manifest.xml");
                setting.Value(info);
                // ThrowsAny also accepts derived exceptions, such as ArgumentNullException for the
                // null cases.
                ArgumentException e = Assert.ThrowsAny<ArgumentException>(() => new SoftwareUpdate(info));
                Assert.Equal(setting.Key, e.ParamName);
            }
        }

        [Fact]
        public void CheckFindsHigherVersion()
        {
            SoftwareUpdate update = new SoftwareUpdate(Settings(this.server.Manifest(this.server.Package("2.0.0.0"))));
            List<SoftwareUpdateStatus> statuses = Record(update);

            Assert.True(update.RunUpdateCheck());
            Assert.Equal(new Version(2, 0, 0, 0), update.UpdateVersion);
            // Expects exactly two events, in this order, compared by their enum names.
            Assert.Equal("CheckingForUpdates UpdateAvailable", string.Join(" ", statuses));
        }

        [Fact]
        public void CheckWithNoHigherVersionFindsNone()
        {
            // An equal version counts as no update, because the package must be higher than
            // currentVersion.
            SoftwareUpdate update = new SoftwareUpdate(Settings(this.server.Manifest(this.server.Package("2.0.0.0")), "2.0.0.0"));
            List<SoftwareUpdateStatus> statuses = Record(update);

            Assert.False(update.RunUpdateCheck());
            Assert.Contains(SoftwareUpdateStatus.NoUpdateAvailable, statuses);
        }

        [Fact]
        public void CheckReportsManifestErrorForHttpOrMissingManifest()
        {
            // Both a manifest fetched over http instead of https and a file the server lacks must
            // end with ManifestError as the last status.
            foreach (string url in new[] { this.server.Manifest(this.server.Package("2.0.0.0")).Replace("https:", "http:"), this.server.Url("missing.xml") })
            {
                SoftwareUpdate update = new SoftwareUpdate(Settings(url));
                List<SoftwareUpdateStatus> statuses = Record(update);

                Assert.False(update.RunUpdateCheck());
                Assert.Equal(SoftwareUpdateStatus.ManifestError, statuses[statuses.Count - 1]);
            }
        }

        [Fact]
        public void CheckSkipsBadPackageAndTakesFirstHigherVersion()
        {
            string bad = this.server.Package("9.0.0.0").Replace(" Platform=\"x64\"", string.Empty);
            string url = this.server.Manifest(bad, this.server.Package("0.5.0.0"), this.server.Package("3.0.0.0"), this.server.Package("4.0.0.0"));
            SoftwareUpdate update = new SoftwareUpdate(Settings(url));

            Assert.True(update.RunUpdateCheck());
            Assert.Equal(new Version(3, 0, 0, 0), update.UpdateVersion);
        }

        [Fact]
        public void CheckOfBrokenDocumentFindsNone()
        {
            // The trailing unclosed element breaks the whole XML document, so even the valid
            // package before it yields no update.
            string url = this.server.Manifest(this.server.Package("2.0.0.0"), "<UpgradePackage>");
            Assert.False(new SoftwareUpdate(Settings(url)).RunUpdateCheck());
        }

        [Fact]
        public void CheckMatchesProductNameWithTrademarkSigns()
        {
            string url = this.server.Manifest(this.server.Package("2.0.0.0", product: "ProcID\u00AE Tool\u2122 \u00A9"));
            SoftwareUpdateInformation info = Settings(url);
            // The manifest uses the ®, ™ and © signs, while the settings spell them (R), (TM) and
            // (C); the two names are expected to match.
            info.productName = "ProcID(R) Tool(TM) (C)";

            Assert.True(new SoftwareUpdate(info).RunUpdateCheck());
        }

        [Fact]
        public void DownloadVerifiesSignedInstallerOfManifestVersion()
        {
            SoftwareUpdateInformation info = Settings(this.server.Manifest(this.server.Package("2.0.0.0")));
            SoftwareUpdate update = new SoftwareUpdate(info);
            List<decimal> progress = new List<decimal>();
            List<SoftwareUpdateStatus> statuses = Record(update);
            // A second handler on the same event records each download percentage.
            update.StatusUpdate += (sender, e) => progress.Add(e.DownloadCompletionPercentage);

            Assert.True(update.RunUpdateCheck());
            Assert.True(update.DownloadAndVerifyUpdate());

            Assert.Contains(100.0M, progress);
            Assert.Equal(SoftwareUpdateStatus.UpdateReadyForInstall, statuses[statuses.Count - 1]);
            // After verification the temp folder holds just the installer, under its downloaded
            // name.
            Assert.Equal(new[] { "signed.exe" }, Array.ConvertAll(Directory.GetFiles(info.tempFilePath), Path.GetFileName));
        }

        [Fact]
        public void DownloadRejectsAndDeletesUnsignedOrOtherVersion()
        {
            foreach (string package in new[] { this.server.Package("2.0.0.0", "unsigned.exe"), this.server.Package("3.0.0.0") })
            {
                SoftwareUpdateInformation info = Settings(this.server.Manifest(package));
                SoftwareUpdate update = new SoftwareUpdate(info);
                List<SoftwareUpdateStatus> statuses = Record(update);

                Assert.True(update.RunUpdateCheck());
                Assert.False(update.DownloadAndVerifyUpdate());

                Assert.Contains(SoftwareUpdateStatus.InvalidSignature, statuses);
                Assert.Empty(Directory.GetFiles(info.tempFilePath));
            }
        }

        [Fact]
        public void DownloadChecksRequiredChainTrust()
        {
            string url = this.server.Manifest(this.server.Package("2.0.0.0"));
            SoftwareUpdate trusted = new SoftwareUpdate(Settings(url));
            // The same download is expected to pass with ca.cer as the required chain certificate
            // and fail with server.cer; both files come from the fixture's stub output.
            trusted.RequiredChainTrustCertificateData.Add(File.ReadAllBytes(Path.Combine(this.server.Stub, "ca.cer")));
            SoftwareUpdate unrelated = new SoftwareUpdate(Settings(url));
            unrelated.RequiredChainTrustCertificateData.Add(File.ReadAllBytes(Path.Combine(this.server.Stub, "server.cer")));

            Assert.True(trusted.RunUpdateCheck() && trusted.DownloadAndVerifyUpdate());
            Assert.True(unrelated.RunUpdateCheck());
            Assert.False(unrelated.DownloadAndVerifyUpdate());
        }

        [Fact]
        public void CancelDownloadEndsDownloadWithFalse()
        {
            SoftwareUpdate update = new SoftwareUpdate(Settings(this.server.Manifest(this.server.Package("2.0.0.0", "large.exe"))));
            update.StatusUpdate += (sender, e) =>
            {
                // Cancels from inside the progress handler once the download passes 0.1 percent;
                // large.exe is big enough to report progress before it completes.
                if (e.Status == SoftwareUpdateStatus.DownloadingUpdate && e.DownloadCompletionPercentage > 0.1M)
                {
                    update.CancelDownload();
                }
            };

            Assert.True(update.RunUpdateCheck());
            Assert.False(update.DownloadAndVerifyUpdate());
        }

        [Fact]
        public void InvokeInstallerStartsItWithInstallParameters()
        {
            string marker = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            SoftwareUpdate update = new SoftwareUpdate(Settings(this.server.Manifest(this.server.Package("2.0.0.0", parameters: marker))));
            Process installer;

            Assert.True(update.RunUpdateCheck() && update.DownloadAndVerifyUpdate());
            Assert.True(update.InvokeInstaller(out installer));

            Assert.NotNull(installer);
            // Waits for content, not just the file, because the installer runs in its own process
            // and may create the file before writing to it.
            UpdateServer.WaitFor(() => File.Exists(marker) && File.ReadAllText(marker).Length > 0);
            // Trim drops any line ending the installer writes after the text.
            Assert.Equal("installed 2.0.0.0", File.ReadAllText(marker).Trim());
        }
    }
}
