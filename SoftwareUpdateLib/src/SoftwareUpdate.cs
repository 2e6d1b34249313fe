/*
 * Finds a newer build of the configured product in a downloaded XML manifest, then downloads,
 * verifies and launches its installer. CheckUpdateAvailable keeps the first suitable manifest
 * entry in availableUpdateManifest. DownloadAndVerifyUpdate copies that entry to
 * readyUpdateManifest, saves the installer under the temp path and checks its signature and
 * product version. InvokeInstaller checks the file again and starts it. Progress goes out through
 * the StatusUpdate event, and CheckUpdateWithUI adds a release-notes dialog, a skipped version
 * kept in the registry and a final callback. These steps share one lock, which CancelDownload does
 * not take, so it can stop a running download.
 */
namespace SoftwareUpdateLib
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading;
    using Microsoft.Win32;
    using SoftwareUpdateLib.TrustVerification;

    /// <summary>
    /// Software self update functionality
    /// </summary>
    public class SoftwareUpdate
    {
        // Updated update available manifest
        private UpdateManifest availableUpdateManifest;

        // Ready update manifest (i.e. downloaded and ready for upgrade package)
        private UpdateManifest readyUpdateManifest;

        // Web download functionality to use
        private WebDownload webDownloader;

        // Path to the ready update executable
        private string readyUpdatePath;

        /// <summary>
        /// Gets the UpdateVersion
        /// </summary>
        public Version UpdateVersion { get; private set; }

        // Trusted certificates
        private readonly List<byte[]> trustedCertificateData = new List<byte[]>();

        /// <summary>
        /// signals the language based upon which manifest and the installer is selected
        /// </summary>
        private string languageMatch;

        /// <summary>
        /// Local lock object
        /// </summary>
        private object synchLock = new object();

        /// <summary>
        /// Flag indicating whether binaries must be digitally signed
        /// </summary>
        private bool requireDigitallySigned;

        // data from binary, will be used throughout
        private SoftwareUpdateInformation UpdateInformation;

        /// <summary>
        /// Initializes a new instance of the SoftwareUpdate class
        /// </summary>
        /// <param name="swinfo">Update settings: manifest url, product name, current version, culture, registry path, temporary path and platform type</param>
        public SoftwareUpdate(SoftwareUpdateInformation swinfo)
        {
            // Each required setting is checked before anything is stored, and an empty string
            // counts as missing; the first missing setting throws, so no instance is built with
            // part of its configuration absent.
            if (string.IsNullOrEmpty(swinfo.manifestUrl))
            {
                throw new ArgumentException("A manifest URL must be defined", "manifestUrl");
            }

            if (string.IsNullOrEmpty(swinfo.registryPath))
            {
                throw new ArgumentException("A registry path must be defined", "registryPath");
            }

            if (string.IsNullOrEmpty(swinfo.productName))
            {
                throw new ArgumentException("A product name must be defined", "productName");
            }

            if (string.IsNullOrEmpty(swinfo.tempFilePath))
            {
                throw new ArgumentException("A temporary path must be provided", "tempPath");
            }

            if (null == swinfo.currentVersion)
            {
                throw new ArgumentNullException("currentVersion");
            }

            if (string.IsNullOrEmpty(swinfo.platform))
            {
                throw new ArgumentException("A platform type must be provided", "platform");
            }

            // A missing culture defaults to "en", and the default is written into the caller's
            // object, so the caller sees it too.
            if (swinfo.language == null)
            {
                swinfo.language = new CultureInfo("en");
            }

            // The chosen culture is applied only to the thread running this constructor, both for
            // formatting and for resource lookup.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(swinfo.language.Name);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(swinfo.language.Name);
            UpdateInformation = swinfo;
            // Signature checking stays on unless a caller turns it off through
            // RequireDigitallySignedBinaries, and languageMatch stays empty until
            // CheckUpdateAvailable accepts an update.
            requireDigitallySigned = true;
            languageMatch = string.Empty;
        }

        /// <summary>
        /// Receives the outcome of CheckUpdateWithUI through SendCallBack; newVersion is
        /// UpdateVersion as text, which is "0.0" when no update was found.
        /// </summary>
        public delegate void UpdateProgressCallBack(UpdateProgressStatus status, string newVersion);
        /// <summary>
        /// SendCallBack turns its integer codes into these values: 1 is InstallUpdate, 2 is
        /// SkipUpdate, 3 is UpdateFailed, 4 is ForceUpdateFailed and -1 is NoUpdateAvailable.
        /// </summary>
        public enum UpdateProgressStatus
        {
            InstallUpdate,
            SkipUpdate,
            UpdateLater,
            UpdateFailed,
            NoUpdateAvailable,
            ForceUpdateFailed,
        };

        /// <summary>
        /// Event raised when the status is updated by the web download
        /// </summary>
        public event EventHandler<UpdateStatusArgs> StatusUpdate;

        /// <summary>
        /// Gets a list of required certificates to chain-trust to verify an update's digital signature
        /// </summary>
        public IList<byte[]> RequiredChainTrustCertificateData
        {
            get
            {
                // Returns the live list rather than a copy, so certificates a caller adds here are
                // the ones ValidateAvailableUpdate hands to the trust verifier; while the list is
                // empty, the chain-trust step is skipped.
                lock (this.synchLock)
                {
                    return this.trustedCertificateData;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not binaries must be digitally signed for verification
        /// </summary>
        public bool RequireDigitallySignedBinaries
        {
            get
            {
                lock (this.synchLock)
                {
                    return this.requireDigitallySigned;
                }
            }

            set
            {
                // ValidateAvailableUpdate reads this under the lock; with false, validation
                // succeeds as soon as a ready manifest exists, and the version comparison is
                // skipped as well.
                lock (this.synchLock)
                {
                    this.requireDigitallySigned = value;
                }
            }
        }

        public void RunUpdateCheckWithUI()
        {
            // Runs the whole dialog flow on a new foreground thread, so this call returns at once
            // and the result arrives later through the callback; the thread keeps the process
            // alive until the flow ends.
            Thread updateUIThread = new Thread(this.CheckUpdateWithUI);
            // The release-notes dialog and message boxes are Windows Forms UI, which needs a
            // single-threaded apartment, and the apartment must be set before Start.
            updateUIThread.SetApartmentState(ApartmentState.STA);
            updateUIThread.Start();
        }

        /// <summary>
        /// Runs the update check synchronously
        /// </summary>
        public bool RunUpdateCheck()
        {
            // Only checks, with no dialog, download or callback; UpdateVersion changes only when
            // an update is found, so a check that finds nothing leaves the previous value in
            // place.
            lock (this.synchLock)
            {
                this.availableUpdateManifest = this.CheckUpdateAvailable();
                if (this.availableUpdateManifest != null && this.availableUpdateManifest.UpdateVersion != null)
                {
                    this.UpdateVersion = availableUpdateManifest.UpdateVersion;
                }

                return availableUpdateManifest != null;
            }
        }

        /// <summary>
        /// Runs the update check and prompts the user to install an available update
        /// </summary>
        public void CheckUpdateWithUI()
        {
            // Ends as one of SendCallBack's codes; every branch below assigns a code, so the
            // starting 0, which SendCallBack ignores, is never sent.
            int updateProgress = 0;
            // Reset first so that a run which finds nothing reports "0.0" rather than the version
            // from an earlier check.
            this.UpdateVersion = new Version(0,0);
            // The lock is held through the dialog, download and launch; DownloadAndVerifyUpdate
            // and InvokeInstaller take it again on this same thread, which a reentrant lock
            // allows, while calls from other threads wait.
            lock (this.synchLock)
            {
                this.availableUpdateManifest = this.CheckUpdateAvailable();
                if (this.availableUpdateManifest != null)
                {
                    if (this.availableUpdateManifest.UpdateVersion != null)
                    {
                        this.UpdateVersion = this.availableUpdateManifest.UpdateVersion;
                        Version currentSkippedVersion;
                        using (RegistryKey regISEntry = Registry.CurrentUser.OpenSubKey(this.UpdateInformation.registryPath, true))
                        {
                            if (regISEntry == null)
                            {
                                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(this.UpdateInformation.registryPath))
                                {
                                    rk.SetValue("SkippedVersion", "0.0.0.0");
                                    currentSkippedVersion = new Version((string)rk.GetValue("SkippedVersion", "0.0.0.0"));
                                }
                            }
                            else
                            {
                                // The stored value must be a string that Version can parse;
                                // anything else throws out of this method.
                                currentSkippedVersion = new Version((string)regISEntry.GetValue("SkippedVersion", "0.0.0.0"));
                            }
                        }

                        if ((this.availableUpdateManifest.ForceUpdate == false) && (this.UpdateInformation.Updatetype == SoftwareUpdateInformation.UpdateType.Auto) && (currentSkippedVersion == this.UpdateVersion))
                        {
                            updateProgress = -1;
                        }
                        else
                        {
                            // The dialog also receives the registry path and the force flag; OK
                            // counts as accepting the update, and any other result falls to the
                            // decline branch.
                            SoftwareUpdateLib.Screens.ReleaseNote releaseNote = new SoftwareUpdateLib.Screens.ReleaseNote(this.UpdateInformation.productName, this.UpdateInformation.currentVersion.ToString(), this.UpdateVersion.ToString(), this.availableUpdateManifest.ReleaseNotesURL, this.UpdateInformation.registryPath, this.availableUpdateManifest.ForceUpdate);
                            if (releaseNote.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                // On success the installer is started and InstallUpdate is
                                // reported; a failed download or launch shows the configured error
                                // text and reports UpdateFailed.
                                if (this.DownloadAndVerifyUpdate())
                                {
                                    Process installerProcess;
                                    bool result = this.InvokeInstaller(out installerProcess);
                                    if (result)
                                    {
                                        updateProgress = 1;
                                    }
                                    else
                                    {
                                        System.Windows.Forms.MessageBox.Show(this.UpdateInformation.errorMessage, this.UpdateInformation.productName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                        updateProgress = 3;
                                    }
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show(this.UpdateInformation.errorMessage, this.UpdateInformation.productName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                    updateProgress = 3;
                                }
                            }
                            else
                            {
                                // A declined forced update is reported as ForceUpdateFailed, and a
                                // declined optional one as SkipUpdate.
                                if (availableUpdateManifest.ForceUpdate == true)
                                {
                                    updateProgress = 4;
                                }
                                else
                                {
                                    updateProgress = 2;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A manifest entry without a version is handled the same as no update at
                        // all.
                        updateProgress = -1;
                    }
                }
                else
                {
                    updateProgress = -1;
                }
            }

            // Sent after the lock is released, so other threads are not held up while the callback
            // runs.
            SendCallBack(updateProgress);
        }

        public void SendCallBack(int val)
        {
            // Codes other than 1, 2, 3, 4 and -1 send nothing; callback is invoked without a null
            // check, so it must be set.
            switch (val)
            {
                case 1:
                    UpdateInformation.callback(SoftwareUpdate.UpdateProgressStatus.InstallUpdate, UpdateVersion.ToString());
                    break;
                case 2:
                    UpdateInformation.callback(SoftwareUpdate.UpdateProgressStatus.SkipUpdate, UpdateVersion.ToString());
                    break;
                case 3:
                    UpdateInformation.callback(SoftwareUpdate.UpdateProgressStatus.UpdateFailed, UpdateVersion.ToString());
                    break;
                case -1:
                    UpdateInformation.callback(SoftwareUpdate.UpdateProgressStatus.NoUpdateAvailable, UpdateVersion.ToString());
                    break;
                case 4:
                    UpdateInformation.callback(SoftwareUpdate.UpdateProgressStatus.ForceUpdateFailed, UpdateVersion.ToString());
                    break;
            }
        }

        public bool DownloadAndVerifyUpdate()
        {
            // Returns false without raising any event when no update has been found or the entry
            // lists no download locations.
            lock (this.synchLock)
            {
                if (this.availableUpdateManifest != null)
                {
                    if (this.availableUpdateManifest.DownloadLocations != null)
                    {
                        try
                        {
                            // Raised before any file work, giving listeners an indeterminate
                            // DownloadingUpdate at 0.1 percent.
                            this.OnStatusUpdateDownloadUpdate(this.availableUpdateManifest, true, 0.1M, 0);

                            // Set before downloading because ValidateAvailableUpdate returns false
                            // while readyUpdateManifest is null; each failure path below sets it
                            // back to null.
                            this.readyUpdateManifest = this.availableUpdateManifest;

                            // ensure temppath exists
                            Directory.CreateDirectory(UpdateInformation.tempFilePath);

                            // specify culture-specific download
                            Uri downloadUri = null;
                            // languageMatch is the key chosen by CheckUpdateAvailable; a missing
                            // key or a null URI skips the download and ends in DownloadError.
                            if (this.availableUpdateManifest.DownloadLocations.TryGetValue(this.languageMatch, out downloadUri))
                            {
                                if (downloadUri != null)
                                {
                                    // The file is first saved under the URI's file name with a
                                    // .temp extension; for a LocalPath of /dl/Setup.exe it is
                                    // written as Setup.temp in the temp path and later renamed to
                                    // Setup.exe.
                                    string updateFilePath = Path.Combine(UpdateInformation.tempFilePath, Path.GetFileNameWithoutExtension(downloadUri.LocalPath));
                                    updateFilePath += ".temp"; // acquire to .temp to remove dependency issues with non-matching names

                                    // download the update to a path, passing the status update
                                    AcquireStatus acquireStatus = AcquireStatus.Error;
                                    // FileMode.Create overwrites a leftover file of the same name,
                                    // and FileShare.None keeps other openers out while the
                                    // download writes to it.
                                    using (FileStream updateStream = new FileStream(updateFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
                                    {
                                        // Kept in a field so that CancelDownload can reach this
                                        // download from another thread.
                                        this.webDownloader = new WebDownload(downloadUri.OriginalString, updateStream);

                                        // register to the web download acquire status events, and provide updates
                                        this.webDownloader.AcquireStatusUpdate += (object send, AcquireStatusUpdateArgs args) =>
                                        {
                                            OnStatusUpdateDownloadUpdate(this.availableUpdateManifest, args.Indeterminate, args.PercentageComplete, args.DownloadRate);
                                        };
                                        this.webDownloader.AsyncBeginDownload();
                                        // JoinDownload blocks until the worker ends and returns
                                        // its last status, such as Completed, Cancelled or Error;
                                        // the using block then closes the file so it can be moved.
                                        acquireStatus = this.webDownloader.JoinDownload();
                                    }

                                    // if we've cancelled BEFORE copying it, just purge
                                    if (this.webDownloader.DownloadCancelled)
                                    {
                                        // A cancelled download is deleted, and the method returns
                                        // false without a DownloadError event.
                                        File.Delete(updateFilePath);
                                        this.readyUpdateManifest = null;
                                        return false;
                                    }

                                    // finalize by removing the .temp extension
                                    string updaterPath = Path.Combine(UpdateInformation.tempFilePath, Path.GetFileName(downloadUri.LocalPath));
                                    // Any existing file with the final name is removed, because
                                    // File.Move throws when the destination exists. The name check
                                    // covers a URI that already ends in .temp: for /dl/Setup.temp
                                    // both paths are Setup.temp, and nothing may be deleted.
                                    if (updateFilePath != updaterPath && File.Exists(updaterPath))
                                    {
                                        File.Delete(updaterPath);
                                    }

                                    // The rename happens even after a failed download, so the
                                    // cleanup below deletes the file by its final name.
                                    File.Move(updateFilePath, updaterPath);

                                    // verify the update file now
                                    using (FileStream updateStream = new FileStream(updaterPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                                    {
                                        // Only a Completed download is validated; Error or Unknown
                                        // go straight to deleting the file and raising
                                        // DownloadError.
                                        if (acquireStatus == AcquireStatus.Completed)
                                        {
                                            // check available update - verifying update
                                            this.OnStatusUpdate(SoftwareUpdateStatus.VerifyingUpdate, this.availableUpdateManifest, true);

                                            // ensure file is valid - digital signature and CRL check
                                            if (this.ValidateAvailableUpdate(updateStream, this.availableUpdateManifest.UpdateVersion))
                                            {
                                                // Recorded only after validation passes;
                                                // InvokeInstaller needs both this path and
                                                // readyUpdateManifest.
                                                this.readyUpdatePath = updaterPath;

                                                this.OnStatusUpdate(SoftwareUpdateStatus.UpdateReadyForInstall, this.readyUpdateManifest, false);

                                                return true;
                                            }
                                            else
                                            {
                                                // Also raised when the signature is fine but the
                                                // product version differs, since
                                                // ValidateAvailableUpdate returns the same false for
                                                // both; the code then falls through to the deletion
                                                // and a DownloadError event.
                                                this.OnStatusUpdate(new UpdateStatusArgs { Status = SoftwareUpdateStatus.InvalidSignature });
                                            }
                                        }
                                    }

                                    // if the validation failed for any reason, remove the downloaded update
                                    File.Delete(updaterPath);
                                }
                            }

                            // if at any point we're not ready (i.e. cancel, error), set back to null
                            this.readyUpdateManifest = null;

                            // download error
                            this.OnStatusUpdate(SoftwareUpdateStatus.DownloadError, this.availableUpdateManifest, false);
                        }
                        catch (Exception e)
                        {
                            // Any exception, for example from file access or from parsing a
                            // product version, clears both ready fields and raises a generic Error
                            // instead of DownloadError.
                            Trace.TraceError("Exception caught during update download / verification - {0}", e);

                            // generic error
                            this.OnStatusUpdate(new UpdateStatusArgs { Status = SoftwareUpdateStatus.Error });

                            this.readyUpdateManifest = null; // failed - set to null
                            this.readyUpdatePath = null; // failed - empty the path
                        }
                    }
                }

                // no update was made ready
                return false;
            }
        }

        /// <summary>
        /// Needs an earlier successful DownloadAndVerifyUpdate; without a ready manifest and path
        /// it returns false without raising any event.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification = "Verification performed on application being run")]
        public bool InvokeInstaller(out Process invokedProcess)
        {
            bool result = false;
            invokedProcess = null;

            lock (this.synchLock)
            {
                if (this.readyUpdateManifest != null && string.IsNullOrEmpty(this.readyUpdatePath) == false)
                {
                    // A file removed since the download clears the ready state, so another
                    // download is needed before the next attempt.
                    if (File.Exists(this.readyUpdatePath) == false)
                    {
                        Trace.TraceError("Provided update file {0} does not exist", this.readyUpdatePath);
                        this.OnStatusUpdate(new UpdateStatusArgs { Status = SoftwareUpdateStatus.Error });
                        this.readyUpdateManifest = null;
                        this.readyUpdatePath = null;
                        return false;
                    }

                    // verify that the update file is valid - again.
                    this.OnStatusUpdate(SoftwareUpdateStatus.VerifyingUpdate, this.readyUpdateManifest, true);
                    try
                    {
                        // The file stays open with FileShare.Read from validation through process
                        // creation, so no one can open it for writing in between.
                        using (FileStream updateStream = new FileStream(this.readyUpdatePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            // validate the update file again.
                            if (this.ValidateAvailableUpdate(updateStream, this.readyUpdateManifest.UpdateVersion) == false)
                            {
                                // A failed second check raises Error but keeps readyUpdateManifest
                                // and readyUpdatePath as they are.
                                this.OnStatusUpdate(new UpdateStatusArgs { Status = SoftwareUpdateStatus.Error });
                                Trace.TraceError("Software update failed verification during update invocation");
                                return false;
                            }

                            // at this point, we're ready to invoke..
                            this.OnStatusUpdate(SoftwareUpdateStatus.StartingUpdateProcess, this.readyUpdateManifest, true);

                            // start process
                            uint procId = 0;
                            // On success procId is cast to int for GetProcessById, so the caller
                            // gets a Process object for the started installer.
                            result = NativeMethods.CallCreateProcess(this.readyUpdatePath, this.readyUpdateManifest.InstallParameters, out procId);
                            if (result)
                            {
                                invokedProcess = Process.GetProcessById((int)procId);
                                Trace.TraceInformation("Update process started. PID = {0}, Updater = {1}", procId, this.readyUpdatePath);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception here, including one from reading the product version, is
                        // logged and raised as a generic Error.
                        Trace.TraceError(e.Message);
                        this.OnStatusUpdate(new UpdateStatusArgs { Status = SoftwareUpdateStatus.Error });
                    }
                }

                return result;
            }
        }

        public void CancelDownload()
        {
            // Only the latest update download can be cancelled, because the manifest download in
            // CheckUpdateAvailable uses its own local downloader; no lock is taken, so this works
            // while DownloadAndVerifyUpdate holds the lock.
            if (this.webDownloader != null)
            {
                this.webDownloader.CancelDownload();
            }
        }

        /// <summary>
        /// Replaces unicode charaters with closest equivalent ASCII representation
        /// </summary>
        /// <param name="str">string object</param>
        /// <returns>string object with special unicode charaters replaced.</returns>
        private static string ReplaceSpecialUnicodeCharacters(string str)
        {
            str = Regex.Replace(str, @"[\u00A9]", "(C)");
            str = Regex.Replace(str, @"[\u00AE]", "(R)");
            str = Regex.Replace(str, @"[\u2122]", "(TM)");
            return str;
        }

        /// <summary>
        /// Validates whether an available update has a valid Authenticode signature, and
        /// the file presented represents said signature
        /// </summary>
        /// <param name="updateFile">File to validate</param>
        /// <param name="version">Expected version of the update file</param>
        /// <returns>True if the update is valid, false otherwise</returns>
        private bool ValidateAvailableUpdate(FileStream updateFile, Version version)
        {
            // Works only on a ready update: when readyUpdateManifest is null it returns false
            // before any check.
            lock (this.synchLock)
            {
                if (this.readyUpdateManifest != null)
                {
                    // skip verification when signed binaries are not required
                    if (this.requireDigitallySigned == false)
                    {
                        return true;
                    }

                    SoftwareTrustVerification trustVerification = null;

                    // Building the verifier with the trusted certificates can throw; the exception
                    // is logged and the file counts as invalid.
                    try
                    {
                        // Initialize the trust verification library
                        trustVerification = new SoftwareTrustVerification(this.trustedCertificateData);
                    }
                    catch (Exception e)
                    {
                        Trace.TraceError("Exception caught initializing trust verification library: {0}", e);
                        return false;
                    }

                    // verify the binary has a valid digital signature
                    if (trustVerification.VerifyFileSignature(updateFile) == false)
                    {
                        // A bad signature fails at once, before chain trust or the version are
                        // looked at.
                        return false;
                    }

                    // if the caller has setup trusted certificates, verify them during chain-trust
                    if (this.trustedCertificateData.Count > 0 && trustVerification.VerifyFileTrustChain(updateFile) == false)
                    {
                        // Chain trust is checked only when the caller supplied certificates; with
                        // an empty list, a file whose signature verified passes this step.
                        return false;
                    }

                    // check that the version is equal to the provided manifest version
                    if (CheckVersion(updateFile.Name, version) == false)
                    {
                        // The product version inside the file must equal the manifest version, so
                        // a correctly signed file of a different build is rejected.
                        return false;
                    }

                    return true;
                }

                return false;
            }
        }

        private bool CheckVersion(string filepath, Version version)
        {
            return version != null && version == new Version(FileVersionInfo.GetVersionInfo(filepath).ProductVersion);
        }

        /// <summary>
        /// Reads and parses the update manifest file
        /// </summary>
        /// <returns>Manifest describing an update if one is available, null otherwise</returns>
        private UpdateManifest CheckUpdateAvailable()
        {
            UpdateManifest foundManifest = null;

            try
            {
                // Indicator that checks are running
                this.OnStatusUpdate(new UpdateStatusArgs { Status = SoftwareUpdateStatus.CheckingForUpdates, Indeterminate = true });

                // Download the manifest, and verify the result
                using (MemoryStream manifestDocument = new MemoryStream())
                {
                    // The manifest is fetched into memory through the same HTTPS-only WebDownload
                    // used for installers, and JoinDownload blocks until the fetch ends.
                    WebDownload manifestDownload = new WebDownload(this.UpdateInformation.manifestUrl, manifestDocument);

                    manifestDownload.AsyncBeginDownload();
                    // Any status other than Completed, including a refused server certificate,
                    // ends the check with ManifestError.
                    if (manifestDownload.JoinDownload() != AcquireStatus.Completed)
                    {
                        this.OnStatusUpdate(new UpdateStatusArgs { Status = SoftwareUpdateStatus.ManifestError });
                        return null;
                    }

                    // The download leaves the position at the end, so the stream is rewound before
                    // parsing; entries are then kept only when their product name, after
                    // ReplaceSpecialUnicodeCharacters, equals productName exactly.
                    manifestDocument.Seek(0, SeekOrigin.Begin);

                    // Evaluate the update list for suitable update candidates
                    foreach (UpdateManifest update in UpdateManifest.ProcessManifestFile(manifestDocument).Where((UpdateManifest v) => { return ReplaceSpecialUnicodeCharacters(v.ProductName) == this.UpdateInformation.productName; }))
                    {
                        // check version is higher than current version
                        if (this.UpdateInformation.currentVersion < update.UpdateVersion)
                        {
                            // use the english download
                            this.languageMatch = "en";

                            // languageMatch has just been fixed to "en", the key
                            // DownloadAndVerifyUpdate looks up, so the first matching entry newer
                            // than the current version is taken, in manifest order rather than by
                            // highest version.
                            if (false == string.IsNullOrEmpty(this.languageMatch))
                            {
                                // response has an available update
                                this.OnStatusUpdate(SoftwareUpdateStatus.UpdateAvailable, update, false);
                                foundManifest = update;
                                break;
                            }
                        }
                    }
                }

                // Without a match the result is null and NoUpdateAvailable is raised;
                // ProcessManifestFile returns an empty list for an unreadable document, which also
                // ends up here.
                if (null == foundManifest || string.IsNullOrEmpty(this.languageMatch))
                {
                    this.OnStatusUpdate(new UpdateStatusArgs { Status = SoftwareUpdateStatus.NoUpdateAvailable });
                }
            }
            catch (Exception e)
            {
                // Exceptions, such as WebDownload's constructor rejecting a malformed manifest
                // URL, are reported as ManifestError and return null.
                Trace.TraceError("Caught exception during update check - {0}", e);
                this.OnStatusUpdate(new UpdateStatusArgs { Status = SoftwareUpdateStatus.ManifestError });
                return null;
            }

            return foundManifest;
        }

        /// <summary>
        /// Picks a download language from most to least specific: the configured culture, then each
        /// parent culture up to the invariant one, then the console fallback UI culture, then en
        /// and finally en-US. An empty result means none matched. Example: de-AT tries de-AT first,
        /// then de.
        /// </summary>
        private string GetClosestLanguageMatch(UpdateManifest manifest)
        {
            Trace.TraceInformation("Looking for a language match for {0}", this.UpdateInformation.language.Name);
            if (!string.IsNullOrEmpty(this.UpdateInformation.language.Name))
            {
                // try the requested culture
                if (LanguageMatchAvailable(ref manifest, this.UpdateInformation.language.Name))
                {
                    return this.UpdateInformation.language.Name;
                }

                // try an unspecified culture
                for (CultureInfo ci = this.UpdateInformation.language.Parent; ci != null && !string.IsNullOrEmpty(ci.Name); ci = ci.Parent)
                {
                    if (LanguageMatchAvailable(ref manifest, ci.Name))
                    {
                        return ci.Name;
                    }
                }

                // use the console fall back language
                var consoleFallbackLang = this.UpdateInformation.language.GetConsoleFallbackUICulture();
                if (consoleFallbackLang != null && !string.IsNullOrEmpty(consoleFallbackLang.Name))
                {
                    if (LanguageMatchAvailable(ref manifest, consoleFallbackLang.Name))
                    {
                        return consoleFallbackLang.Name;
                    }
                }
            }

            if (LanguageMatchAvailable(ref manifest, "en"))
            {
                Trace.TraceInformation("Could not find appropriate language match. Using default english update.");
                return "en";
            }

            if (LanguageMatchAvailable(ref manifest, "en-US"))
            {
                Trace.TraceInformation("Could not find appropriate language match. Using default US english update.");
                return "en-US";
            }

            Trace.TraceError("Could not find appropriate language match. No default language update available.");

            // no eligible provision found - don't update
            return string.Empty;
        }

        private bool LanguageMatchAvailable(ref UpdateManifest manifest, string requestedlanguage)
        {
            // Keys are compared ignoring case, so a requested en-us matches a manifest key en-US;
            // a null manifest or a null location table gives false.
            if (manifest != null && manifest.DownloadLocations != null)
            {
                foreach (string key in manifest.DownloadLocations.Keys)
                {
                    if (string.Compare(requestedlanguage, key, true) == 0)
                    {
                        Trace.TraceInformation("Language match found for {0}", requestedlanguage);
                        return true;
                    }
                }
            }

            return false;
        }

        private void OnStatusUpdateDownloadUpdate(UpdateManifest availableUpdate, bool indeterminateProgress, decimal progressPctg, uint downloadRate)
        {
            // Wraps download progress together with the manifest's version and publish date;
            // availableUpdate must not be null.
            this.OnStatusUpdate(new UpdateStatusArgs { Status = SoftwareUpdateStatus.DownloadingUpdate, UpdateDate = availableUpdate.PublishDate, UpdateVersion = availableUpdate.UpdateVersion, Indeterminate = indeterminateProgress, DownloadCompletionPercentage = progressPctg, DownloadRate = downloadRate });
        }

        private void OnStatusUpdate(SoftwareUpdateStatus status, UpdateManifest availableUpdate, bool indeterminateProgress)
        {
            // Status helper for events tied to a manifest; it reads availableUpdate without a null
            // check, and every caller here passes a manifest it has already checked or set.
            this.OnStatusUpdate(new UpdateStatusArgs { Status = status, UpdateVersion = availableUpdate.UpdateVersion, UpdateDate = availableUpdate.PublishDate, Indeterminate = indeterminateProgress});
        }

        /// <summary>
        /// Raises the StatusUpdate event
        /// </summary>
        /// <param name="args">UpdateStatusArgs object</param>
        private void OnStatusUpdate(UpdateStatusArgs args)
        {
            // The delegate is copied first, so a subscriber removed on another thread between the
            // null check and the call cannot cause a null invocation; handlers run on the thread
            // that raises the event.
            EventHandler<UpdateStatusArgs> handler = this.StatusUpdate;
            if (handler != null)
            {
                handler(this, args);
            }
        }
    }
}
