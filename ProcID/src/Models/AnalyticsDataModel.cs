/*
 * Holds one set of analytics values as string and integer fields behind plain get/set properties,
 * plus a string-keyed indexer over click counts. The constructor gives every string field an empty
 * value, Screens zero, and the count table one key at zero, so a fresh instance has no null
 * fields.
 */
using System.Collections.Generic;

namespace ProcID.Models
{
    public class AnalyticsDataModel
    {
        string clientID;
        string version;
        string language;
        int screens;
        string processorName;
        string pmUsed;
        string autoUpdate;
        string manualUpdate;
        string helpUsed;
        string overClockDetected;
        string cpuID;
        string oS;
        string swUpdate;
        Dictionary<string, int> linkClicks;

        public AnalyticsDataModel()
        {
            clientID = string.Empty;
            version = string.Empty;
            language = string.Empty;
            screens = 0;
            processorName = string.Empty;
            pmUsed = string.Empty;
            autoUpdate = string.Empty;
            manualUpdate = string.Empty;
            helpUsed = string.Empty;
            overClockDetected = string.Empty;
            cpuID = string.Empty;
            oS = string.Empty;
            swUpdate = string.Empty;
            linkClicks = new Dictionary<string, int>();
            // Seeding this key lets callers read or increment it before any assignment, so
            // this["XTU"] += 1 on a new instance gives 1.
            linkClicks.Add("XTU", 0);
        }

        public string ClientID { get => clientID; set => clientID = value; }
        public string Version { get => version; set => version = value; }
        public string Language { get => language; set => language = value; }
        public int Screens { get => screens; set => screens = value; }
        public string ProcessorName { get => processorName; set => processorName = value; }
        public string PmUsed { get => pmUsed; set => pmUsed = value; }
        public string CpuID { get => cpuID; set => cpuID = value; }
        public string AutoUpdate { get => autoUpdate; set => autoUpdate = value; }
        public string ManualUpdate { get => manualUpdate; set => manualUpdate = value; }
        public string HelpUsed { get => helpUsed; set => helpUsed = value; }
        public string OverClockDetected { get => overClockDetected; set => overClockDetected = value; }
        public string OS { get => oS; set => oS = value; }
        public string SwUpdate { get => swUpdate; set => swUpdate = value; }
        /// <summary>
        /// Reads and writes go straight to the dictionary.
        /// </summary>
        public int this[string key]
        {
            // A key that was never added throws KeyNotFoundException, so this["Other"]++ fails on
            // its read.
            get => linkClicks[key];
            // Assignment adds an unseen key or overwrites an existing count.
            set => linkClicks[key] = value;
        }
    }
}
