/*
 * Enumerates the states of an acquire, from sending a request onward.
 */
namespace SoftwareUpdateLib
{
    public enum AcquireStatus
    {
        Unknown,
        SendingRequest,
        Downloading,
        Completed,
        Cancelled,
        Error
    }
}
