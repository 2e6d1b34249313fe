namespace SoftwareUpdateLib
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Xml.Linq;

    /// <summary>
    /// Singular update available
    /// </summary>
    internal class UpdateManifest
    {
        /// <summary>
        /// Private constructor
        /// </summary>
        private UpdateManifest()
        {
        }

        /// <summary>
        /// Gets the Update product name
        /// </summary>
        public string ProductName { get; private set; }

        /// <summary>
        /// Gets the Update publish date
        /// </summary>
        public DateTime PublishDate { get; private set; }

        /// <summary>
        /// Gets the Update version
        /// </summary>
        public Version UpdateVersion { get; private set; }

        /// <summary>
        /// Gets or sets the target platform type of this update
        /// </summary>
        public string PlatformType { get; set; }

        /// <summary>
        /// Gets or sets the command line arguments to pass to the update executable
        /// </summary>
        public string InstallParameters { get; set; }

        /// <summary>
        /// Gets or sets the URL for release notes
        /// </summary>
        public string ReleaseNotesURL { get; set; }

        /// <summary>
        /// Gets the language collection of download locations for this update
        /// </summary>
        public IDictionary<string, Uri> DownloadLocations { get; private set; }

        /// <summary>
        /// Gets or sets the flag indicating a force update
        /// </summary>
        public bool ForceUpdate { get; set; }

        /// <summary>
        /// Parses the update manifest document
        /// </summary>
        /// <param name="manifestDocument">Stream holding the manifest document</param>
        /// <returns>Enumeration of parsed updates</returns>
        public static IEnumerable<UpdateManifest> ProcessManifestFile(Stream manifestDocument)
        {
            // A manifest yields either all its well-formed packages or none; a document-level
            // failure clears whatever was collected.
            List<UpdateManifest> availableUpdates = new List<UpdateManifest>();
            try
            {
                // Disposing the reader also disposes the caller's stream, so the stream must not
                // be reused after this call.
                using (StreamReader reader = new StreamReader(manifestDocument))
                {
                    XDocument manifestXDocument = XDocument.Load(reader);

                    // Descendants matches UpgradePackage elements at any depth, not only direct
                    // children of the root.
                    foreach (XElement update in manifestXDocument.Descendants("UpgradePackage"))
                    {
                        // Each package is parsed on its own, so a missing attribute or bad value
                        // drops only that package.
                        try
                        {
                            // Every attribute read here is required; a missing one throws
                            // NullReferenceException and the package is skipped. ForceUpdate is
                            // true only for "yes" in any letter case.
                            UpdateManifest manifest = new UpdateManifest()
                            {
                                ProductName = update.Attribute("ProductName").Value,
                                PublishDate = DateTime.Parse(update.Attribute("Date").Value, CultureInfo.InvariantCulture),
                                UpdateVersion = new Version(update.Attribute("Version").Value),
                                PlatformType = update.Attribute("Platform").Value,
                                ForceUpdate = update.Attribute("ForceUpdate").Value.ToLower().Equals("yes")
                            };

                            Dictionary<string, Uri> locations = new Dictionary<string, Uri>();
                            // Every descendant of InstallURL must carry a Language attribute and
                            // an absolute URI; a repeated language makes Add throw and drops the
                            // whole package.
                            foreach (XElement location in update.Element("InstallURL").Descendants())
                            {
                                string key = location.Attribute("Language").Value;
                                Uri val = new Uri(location.Value);
                                locations.Add(key, val);
                            }

                            manifest.DownloadLocations = locations;
                            manifest.InstallParameters = update.Element("InstallParameters").Value;
                            manifest.ReleaseNotesURL = update.Element("ReleaseNotesURL").Value;

                            availableUpdates.Add(manifest);
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Trace.TraceInformation("Failed to parse upgrade package - {0}", e);
                            continue; // don't fail completely on a single bad parse - just log and continue
                        }
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.TraceError("Exception caught while processing manifest document - {0}", e);
                // Clearing here means a late XML error also discards packages that had already
                // parsed.
                availableUpdates.Clear(); // invalidate the updates available since we couldn't read the manifest flawlessly
            }

            return availableUpdates;
        }
    }
}
