/*
 * Drives SoftwareUpdate from the command line in one of two ways. With --ui it hands the whole
 * update to the library's dialog and blocks until the callback fires. Otherwise it runs the check,
 * the download with verification and the installer start itself, and stops at the first step that
 * fails. Exit code 2 means too few arguments, 1 means a failed download or installer start, and 0
 * covers everything else, including no update.
 */
namespace UpdateCheck
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;
    using SoftwareUpdateLib;

    /// <summary>
    /// The library's example: checks a manifest for a newer version of a product, then downloads,
    /// verifies and starts the installer; with --ui the library's own dialog does it instead.
    /// Usage: UpdateCheck.exe MANIFEST_URL PRODUCT CURRENT_VERSION [--ui]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("Usage: UpdateCheck.exe MANIFEST_URL PRODUCT CURRENT_VERSION [--ui]");
                return 2;
            }

            // Only the callback sets this, and only the --ui path waits on it, so in that mode
            // Main returns only after the callback has run.
            ManualResetEvent done = new ManualResetEvent(false);
            // new Version(args[2]) throws on text that is not a version, before any update work
            // starts.
            SoftwareUpdateInformation info = new SoftwareUpdateInformation
            {
                manifestUrl = args[0],
                productName = args[1],
                currentVersion = new Version(args[2]),
                platform = "x64",
                registryPath = @"Software\ProcID\UpdateCheckExample",
                tempFilePath = Path.Combine(Path.GetTempPath(), "UpdateCheckExample"),
                errorMessage = "The update could not be installed.",
                Updatetype = SoftwareUpdateInformation.UpdateType.Manual,
                callback = (status, version) =>
                {
                    Console.WriteLine("Callback: " + status + " " + version);
                    done.Set();
                }
            };

            SoftwareUpdate update = new SoftwareUpdate(info);
            // The percentage appears only during DownloadingUpdate, with at most one decimal, so
            // it prints 42.5% or 40%.
            update.StatusUpdate += (sender, e) => Console.WriteLine("Status: " + e.Status + (e.UpdateVersion != null ? " " + e.UpdateVersion : string.Empty) + (e.Status == SoftwareUpdateStatus.DownloadingUpdate ? " " + e.DownloadCompletionPercentage.ToString("0.#") + "%" : string.Empty));

            if (args.Length > 3 && args[3] == "--ui")
            {
                update.RunUpdateCheckWithUI();
                done.WaitOne();
                return 0;
            }

            if (!update.RunUpdateCheck())
            {
                Console.WriteLine("No update available.");
                return 0;
            }

            Console.WriteLine("Update available: " + update.UpdateVersion);
            if (!update.DownloadAndVerifyUpdate())
            {
                Console.WriteLine("The update did not pass download and verification.");
                return 1;
            }

            Process installer;
            if (!update.InvokeInstaller(out installer))
            {
                Console.WriteLine("The installer did not start.");
                return 1;
            }

            // Main waits for the installer to exit before it prints the pid and returns 0.
            installer.WaitForExit();
            Console.WriteLine("Installer started, pid " + installer.Id);
            return 0;
        }
    }
}
