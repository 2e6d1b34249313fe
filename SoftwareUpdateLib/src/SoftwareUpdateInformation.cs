/*
 * Holds the settings that SoftwareUpdate's constructor checks and keeps: required paths, URL,
 * product name, version and platform, plus an optional culture, the update type, error text and
 * the result callback.
 */
namespace SoftwareUpdateLib
{
    using System;
    using System.Globalization;

    public class SoftwareUpdateInformation
    {
        public enum UpdateType
        {
            Auto,
            Manual
        };

        public string tempFilePath = string.Empty;
        public string manifestUrl = string.Empty; 
        public string productName = string.Empty;
        public string platform = string.Empty;
        public string registryPath = string.Empty;
        public string errorMessage = string.Empty;
        public Version currentVersion;
        public CultureInfo language;
        public SoftwareUpdateInformation.UpdateType Updatetype;
        public SoftwareUpdate.UpdateProgressCallBack callback;
    }
}
