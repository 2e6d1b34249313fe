/*
 * Runs SoftwareUpdate's interactive check against the shared server fixture and answers its
 * ReleaseNote dialog as a user would. Every check is queued onto one long-lived STA thread. The
 * test thread waits until a visible ReleaseNote opens or the status callback fires, runs the
 * answer on the dialog's own thread, then waits for the callback's status. Settings come from
 * SoftwareUpdateTests.Settings, so registry state is shared only by checks that reuse one info
 * object.
 */
namespace SoftwareUpdateLib.Tests
{
    using System;
    using System.Collections.Concurrent;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using SoftwareUpdateLib.Screens;
    using Xunit;

    /// <summary>
    /// The interactive check with the release-notes dialog (run under xvfb-run): the test answers
    /// the dialog as a user would, through its buttons.
    /// </summary>
    [Collection("update server")]
    public class ReleaseNoteTests
    {
        private readonly UpdateServer server;

        public ReleaseNoteTests(UpdateServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Mono's WinForms keeps to one UI thread: every check runs CheckUpdateWithUI (what
        /// RunUpdateCheckWithUI starts on a thread of its own) on this one.
        /// </summary>
        private static readonly BlockingCollection<Action> UiThread = StartUiThread();

        private static BlockingCollection<Action> StartUiThread()
        {
            BlockingCollection<Action> queue = new BlockingCollection<Action>();
            // The loop takes queued checks one at a time until the process ends. Because it is a
            // background thread, it does not keep the test host alive.
            Thread thread = new Thread(() =>
            {
                foreach (Action action in queue.GetConsumingEnumerable())
                {
                    // A check that throws sends no callback: CheckWithUI then fails on its wait.
                    try
                    {
                        action();
                    }
                    catch (Exception)
                    {
                    }
                }
            });
            thread.IsBackground = true;
            // The apartment state is set before Start, as SetApartmentState requires, because
            // WinForms dialogs expect a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return queue;
        }

        /// <summary>
        /// Runs the interactive check, lets answer (if any) act on the dialog if one opens, and
        /// returns the callback's status.
        /// </summary>
        private static SoftwareUpdate.UpdateProgressStatus CheckWithUI(SoftwareUpdateInformation info, Action<ReleaseNote> answer)
        {
            // Holds -1 until the callback stores the real status.
            SoftwareUpdate.UpdateProgressStatus result = (SoftwareUpdate.UpdateProgressStatus)(-1);
            ManualResetEvent done = new ManualResetEvent(false);
            info.callback = (status, version) => { result = status; done.Set(); };
            UiThread.Add(new SoftwareUpdate(info).CheckUpdateWithUI);

            ReleaseNote dialog = null;
            // Polls every 50 ms, for up to 20 s, until either the callback has fired without a
            // dialog or a visible ReleaseNote is open. The assignment inside the condition keeps
            // that dialog for the answer.
            UpdateServer.WaitFor(() => done.WaitOne(0) || (dialog = Application.OpenForms.OfType<ReleaseNote>().FirstOrDefault(f => f.Visible)) != null);
            if (dialog != null && answer != null)
            {
                // Invoke runs the answer on the UI thread that owns the dialog and returns once
                // the answer has run.
                dialog.Invoke(new Action(() => answer(dialog)));
            }

            // Allows a minute for the check to finish after the answer, which may include a
            // download and an installer start.
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)));
            return result;
        }

        private static Button Button(ReleaseNote dialog, string name)
        {
            // Reads the dialog's private button field of that name by reflection.
            return (Button)typeof(ReleaseNote).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
        }

        private static void Click(ReleaseNote dialog, string name)
        {
            Button(dialog, name).PerformClick();
        }

        [Fact]
        public void InstallDownloadsVerifiesAndStartsInstaller()
        {
            string marker = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            SoftwareUpdateInformation info = SoftwareUpdateTests.Settings(this.server.Manifest(this.server.Package("2.0.0.0", parameters: marker)));

            // Install should report InstallUpdate, after which the marker file appears once the
            // started installer has run.
            Assert.Equal(SoftwareUpdate.UpdateProgressStatus.InstallUpdate, CheckWithUI(info, d => Click(d, "btnInstall")));
            UpdateServer.WaitFor(() => File.Exists(marker));
        }

        [Fact]
        public void RemindLaterReportsSkipUpdate()
        {
            SoftwareUpdateInformation info = SoftwareUpdateTests.Settings(this.server.Manifest(this.server.Package("2.0.0.0")));

            Assert.Equal(SoftwareUpdate.UpdateProgressStatus.SkipUpdate, CheckWithUI(info, d => Click(d, "btnRemind")));
        }

        [Fact]
        public void MalformedReleaseNotesAddressCancelsTheDialog()
        {
            // Replacing the http release-notes address with the bare relative notes.html leaves an
            // address with no scheme. With no answer given, the check is expected to end with
            // SkipUpdate on its own.
            string package = this.server.Package("2.0.0.0").Replace(this.server.Url("notes.html").Replace("https:", "http:"), "notes.html");

            Assert.Equal(SoftwareUpdate.UpdateProgressStatus.SkipUpdate, CheckWithUI(SoftwareUpdateTests.Settings(this.server.Manifest(package)), null));
        }

        [Fact]
        public void SkippedVersionIsOfferedAgainOnlyByManualCheck()
        {
            SoftwareUpdateInformation info = SoftwareUpdateTests.Settings(this.server.Manifest(this.server.Package("2.0.0.0")));
            info.Updatetype = SoftwareUpdateInformation.UpdateType.Auto;

            Assert.Equal(SoftwareUpdate.UpdateProgressStatus.SkipUpdate, CheckWithUI(info, d => Click(d, "btnSkip")));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(info.registryPath))
            {
                Assert.Equal("2.0.0.0", key.GetValue("SkippedVersion"));
            }

            bool shown = false;
            // The same info keeps the same registry path, so this automatic check sees the skipped
            // version and reports no update without opening the dialog.
            Assert.Equal(SoftwareUpdate.UpdateProgressStatus.NoUpdateAvailable, CheckWithUI(info, d => shown = true));
            Assert.False(shown);

            // A manual check ignores the skip and shows the dialog again.
            info.Updatetype = SoftwareUpdateInformation.UpdateType.Manual;
            Assert.Equal(SoftwareUpdate.UpdateProgressStatus.SkipUpdate, CheckWithUI(info, d => Click(d, "btnRemind")));
        }

        [Fact]
        public void ForcedUpdateDisablesRemindAndSkipAndReportsDecline()
        {
            SoftwareUpdateInformation info = SoftwareUpdateTests.Settings(this.server.Manifest(this.server.Package("2.0.0.0", force: "YES")));
            info.Updatetype = SoftwareUpdateInformation.UpdateType.Auto;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(info.registryPath))
            {
                // A skipped version is stored beforehand to show that a forced update is still
                // offered.
                key.SetValue("SkippedVersion", "2.0.0.0");
            }

            // Both flags start true, so the final assertion fails if the dialog never opened.
            bool remindEnabled = true, skipEnabled = true;
            SoftwareUpdate.UpdateProgressStatus status = CheckWithUI(info, d =>
            {
                remindEnabled = Button(d, "btnRemind").Enabled;
                skipEnabled = Button(d, "btnSkip").Enabled;
                // Closing the window without pressing a button is a decline, which a forced update
                // reports as ForceUpdateFailed.
                d.Close();
            });

            Assert.Equal(SoftwareUpdate.UpdateProgressStatus.ForceUpdateFailed, status);
            Assert.False(remindEnabled || skipEnabled);
        }
    }
}
