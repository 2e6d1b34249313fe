/*
 * Enumerates software update states, from checking through download and verification to install,
 * plus four failure kinds.
 */
namespace SoftwareUpdateLib
{
    public enum SoftwareUpdateStatus
    {
        NoUpdateAvailable,
        CheckingForUpdates,
        UpdateAvailable,
        UpdateRequired,
        DownloadingUpdate,
        VerifyingUpdate,
        UpdateReadyForInstall,
        StartingUpdateProcess,
        Error,
        InvalidSignature,
        ManifestError,
        DownloadError
    }
}
