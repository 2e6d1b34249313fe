namespace SoftwareUpdateLib
{
    using System;

    /// <summary>
    /// Encapsulates an acquire status update
    /// </summary>
    public class AcquireStatusUpdateArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the acquire status
        /// </summary>
        public AcquireStatus Status { get; set; }

        /// <summary>
        /// Gets or sets whether or not the progress is indeterminate
        /// </summary>
        public bool Indeterminate { get; set; }

        /// <summary>
        /// Gets or sets the percentage completed of the Download
        /// </summary>
        public decimal PercentageComplete { get; set; }

        /// <summary>
        /// Gets or sets the current DownloadRate
        /// </summary>
        public uint DownloadRate { get; set; }
    }
}
