namespace SoftwareUpdateLib
{
    using System;

    /// <summary>
    /// Event arguments to update status
    /// </summary>
    public class UpdateStatusArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the update status
        /// </summary>
        public SoftwareUpdateStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the update version
        /// </summary>
        public Version UpdateVersion { get; set; }

        /// <summary>
        /// Gets or sets the version publish date
        /// </summary>
        public DateTime UpdateDate { get; set; }

        /// <summary>
        /// Gets or sets whether or not the progress is indeterminate
        /// </summary>
        public bool Indeterminate { get; set; }

        /// <summary>
        /// Gets or sets the percent completion of the download status
        /// </summary>
        public decimal DownloadCompletionPercentage { get; set; }

        /// <summary>
        /// Gets or sets the current DownloadRate
        /// </summary>
        public uint DownloadRate { get; set; }
    }
}
