/*
 * Turns one detected processor's raw ProcessorInfoStruct into display strings and flags in a
 * single constructor pass. Frequency, bus and cache texts come from the Utilities formatters,
 * capability flags come from the struct's capability and enabled fields, and the CPUID identifiers
 * become hexadecimal text. Every settable property has a private setter and is set only during
 * construction, and no PropertyChanged is raised, so the values stay as first computed.
 * SendAnalyticsData runs later and reuses the formatted brand and CPUID texts to fill the usage
 * record.
 */
using System;
using System.Globalization;
using System.Windows;
using ProcID.Models;
using ProcID.Properties;
using ProcID.Utils;

namespace ProcID.ViewModels
{
    /// <summary>
    /// What MainWindow, the report and GUISpoofChecker show of one detected processor, formatted
    /// once from its ProcessorInfoStruct.
    /// </summary>
    public class CpuInformationViewModel : ViewModelBase
    {
        /// <summary>
        /// Shared logger from GetInstance; within this class only SendAnalyticsData writes to it.
        /// </summary>
        private readonly Logging _logger = Logging.GetInstance();

        /// <summary>
        /// processorCount is only stored for the multi-processor menu; info supplies everything
        /// else the view model shows.
        /// </summary>
        public CpuInformationViewModel(Common.ProcessorInfoStruct info, int processorCount)
        {
            ProcessorInfo = info;
            menuProcessorCount = processorCount;
            AnalyticsData = new AnalyticsDataModel();
            // For each Core2 field and label, this flag chooses between a second value and an
            // empty string, so a single-core part shows one column.
            bool twoCores = info.iTotalCores > 1;

            // Empty or null brand and graphics names fall back to the default brand text and the
            // N/A text.
            BrandString = string.IsNullOrEmpty(info.strCPUBrand) ? strings.DEFAULT_BRANDSTRING : info.strCPUBrand;
            GraphicsString = string.IsNullOrEmpty(info.strGFXName) ? strings.LABEL_NA : info.strGFXName;
            // Only names above CPU_FUTURE get the first frequency page. CPU_FUTURE itself and
            // every name below it get the Future page, and the tests show this includes the
            // other-vendor value.
            FreqPage = info.iCPUName > PMConstants.CPU_FUTURE ? Common.FreqPage.FreqPage1 : Common.FreqPage.Future;

            // Frequency page: expected (base) frequency, reported speed, bus and L2 cache per core.
            string reported, expected, reported2, unused, busReported, busExpected;
            // The floats are cast to int before formatting, so fractions are dropped, and 3408.7
            // becomes 3408. The second call exists only to fill reported2, and its expected text
            // goes to unused. The third call passes true for the bus values.
            Utilities.GetFreqMsg((int)info.fCPUFreqReported, (int)info.fCPUFreqExpected, out reported, out expected, false);
            Utilities.GetFreqMsg((int)info.fCPUFreqReported2, (int)info.fCPUFreqExpected, out reported2, out unused, false);
            Utilities.GetFreqMsg((int)info.fFSBFreqReported, (int)info.fFSBFreqExpected, out busReported, out busExpected, true);
            // Expected texts fall back to N/A when the expected value is zero or negative.
            // ReportedSpeedCore1 takes the formatted text whatever the reported value is.
            ExpectedSpeed = info.fCPUFreqExpected > 0 ? expected : strings.LABEL_NA;
            ReportedSpeedCore1 = reported;
            ReportedSpeedCore2 = twoCores ? reported2 : string.Empty;
            Page1ReportedLabel = twoCores ? strings.LABEL_FPAGE_REPORTED_CORE1 : strings.LABEL_FPAGE_REPORTED;
            Page1ReportedLabel2 = twoCores ? strings.LABEL_FPAGE_REPORTED_CORE2 : string.Empty;
            Page1BusLabel = strings.LABEL_FPAGE_SYSTEM_BUS;
            ExpectedSystemBus = info.fFSBFreqExpected > 0 ? busExpected : strings.LABEL_NA;
            ReportedSystemBusCore1 = info.fFSBFreqReported > 0 ? busReported : strings.LABEL_NA;
            // Bus and L2 cache are not read per core, so the second-core column repeats the first
            // core's text.
            ReportedSystemBusCore2 = twoCores ? ReportedSystemBusCore1 : string.Empty;
            Page1CacheLabel = strings.LABEL_FPAGE_L2_CACHE;
            // This is the bare L2 size without the instance multiplier, unlike CpuidC3R3_Value.
            // With the recorded test data it gives 256 KB, while the report prints 4 x 256 KB.
            ReportedL2CacheCore1 = Utilities.GetCacheMsg(info.iL2Cache, info.iL2CacheUnit);
            ReportedL2CacheCore2 = twoCores ? ReportedL2CacheCore1 : string.Empty;
            // More than 1% above the expected frequency is more than a small variation.
            OverClockedText = info.fCPUFreqExpected > 0 && info.fCPUFreqReported > info.fCPUFreqExpected * 1.01f ? strings.LABEL_FPAGE_OVERCLOCKED : string.Empty;

            // CPU technologies: Hyper-Threading, 64-bit and VT need the capability and the enabled state.
            HasVTEnabled = info.vVTCapable == Common.ValueFlg.VALUE_YES && info.iHasVT == 1;
            // A ValueFlg of VALUE_UNSURE or VALUE_NO makes the flag false, and so does any Has
            // value other than exactly 1.
            HasHTEnabled = info.vHTEnabled == Common.ValueFlg.VALUE_YES && info.iHasHT == 1;
            Has64Architecture = info.vEM64TEnabled == Common.ValueFlg.VALUE_YES && info.iHasEM64T == 1;
            // The remaining flags read one field each. The int fields count only when they are
            // exactly 1, and the bool fields are copied as they are.
            HasIntelSpeedStepTechnology = info.iEISTEnabled == 1;
            HasExecuteDisableBits = info.iHasXDBit == 1;
            HasEnhancedHaltState = info.iHasC1E == 1;
            HasAVX = info.bHasAVX;
            HasAESInstruction = info.bHasAES;
            HasVTXPageTables = info.iHasEPT == 1;
            HasSSE = info.bHasSSE;
            HasSSE2 = info.bHasSSE2;
            HasSSE3 = info.bHasSSE3;
            HasSSE4 = info.bHasSSE4;

            // CPUID data.
            CPUType = info.iType.ToString("X");
            // Identifiers are shown as uppercase hexadecimal without leading zeros, so family 0xF
            // would show as F.
            CPUFamily = info.iFamily.ToString("X");
            // The extended model becomes the high hex digit in front of the base model. Extended 5
            // and model 0xE give (5 << 4) + 14 = 94 = 0x5E, shown as 5E.
            CPUModel = ((info.iExtModel << 4) + info.iModel).ToString("X");
            CPUStepping = info.iStepping.ToString("X");
            // There are three cases: VALUE_YES shows the revision in hex, VALUE_NO shows N/A, and
            // any other flag shows the Unknown text.
            MicroCodeVersion = info.vMicroCodeRevisionAvailable == Common.ValueFlg.VALUE_YES ? info.dwMicroCodeRevision.ToString("X")
                : info.vMicroCodeRevisionAvailable == Common.ValueFlg.VALUE_NO ? strings.LABEL_NA : strings.LABEL_UNKNOWN;
            // The CpuidC2 labels and CpuidC3 values are the label and value columns of the CPUID
            // page, paired by row number.
            CpuidC2R1_Label = strings.LABEL_CPUIDPAGE_L1_D_CACHE;
            CpuidC3R1_Value = CacheText(info.iL1DCache, info.iL1DCacheUnit, info.iL1DMultiplier);
            // Names in the inclusive range CPU_P4_DESKTOP to CPU_MOBILE_P4_CELERON get the L1_T
            // label, and all others get the instruction-cache label. The value below uses the L1
            // instruction cache fields either way.
            CpuidC2R2_Label = info.iCPUName >= PMConstants.CPU_P4_DESKTOP && info.iCPUName <= PMConstants.CPU_MOBILE_P4_CELERON ? strings.LABEL_CPUIDPAGE_L1_T_CACHE : strings.LABEL_CPUIDPAGE_L1_I_CACHE;
            CpuidC3R2_Value = CacheText(info.iL1ICache, info.iL1ICacheUnit, info.iL1IMultiplier);
            CpuidC2R3_Label = strings.LABEL_CPUIDPAGE_L2_CACHE;
            CpuidC3R3_Value = CacheText(info.iL2Cache, info.iL2CacheUnit, info.iL2Multiplier);
            CpuidC2R4_Label = strings.LABEL_CPUIDPAGE_L3_CACHE;
            CpuidC3R4_Value = CacheText(info.iL3Cache, info.iL3CacheUnit, info.iL3Multiplier);
            CpuidC2R5_Label = strings.LABEL_CPUIDPAGE_PACKAGING;
            // Package name and the PCG indicator are copied without an empty check. The graphics
            // row instead reuses GraphicsString, which already has its N/A fallback.
            CpuidC3R5_Value = info.strPackageName;
            CpuidC2R7_Label = strings.LABEL_CPUIDPAGE_GRAPHICS;
            CpuidC3R7_Value = GraphicsString;
            CpuidC2R8_Label = strings.LABEL_CPUIDPAGE_PCG;
            CpuidC3R8_Value = info.strPCGIndicator;
        }

        /// <summary>
        /// The raw detection data stays available after formatting, and the report writer takes it
        /// together with this view model.
        /// </summary>
        public Common.ProcessorInfoStruct ProcessorInfo { get; private set; }
        public Common.FreqPage FreqPage { get; private set; }
        /// <summary>
        /// After detection, the splash screen passes this to MainWindow.DisplayMultiCPUMenu.
        /// </summary>
        public int menuProcessorCount { get; private set; }
        /// <summary>
        /// Each view model gets its own record, and SendAnalyticsData fills part of it.
        /// </summary>
        public AnalyticsDataModel AnalyticsData { get; private set; }

        public string BrandString { get; private set; }
        public string GraphicsString { get; private set; }
        public string OverClockedText { get; private set; }
        /// <summary>
        /// The tuning utility link is for this vendor's processors only.
        /// </summary>
        public Visibility Visibility_XTULink
        {
            // This is read from the stored struct on each get rather than fixed in the
            // constructor. Only CPU_NON_INTEL hides the link.
            get { return ProcessorInfo.iCPUName == PMConstants.CPU_NON_INTEL ? Visibility.Collapsed : Visibility.Visible; }
        }

        public string Page1ReportedLabel { get; private set; }
        public string Page1ReportedLabel2 { get; private set; }
        public string Page1BusLabel { get; private set; }
        public string Page1CacheLabel { get; private set; }
        public string ExpectedSpeed { get; private set; }
        public string ReportedSpeedCore1 { get; private set; }
        public string ReportedSpeedCore2 { get; private set; }
        public string ExpectedSystemBus { get; private set; }
        public string ReportedSystemBusCore1 { get; private set; }
        public string ReportedSystemBusCore2 { get; private set; }
        public string ReportedL2CacheCore1 { get; private set; }
        public string ReportedL2CacheCore2 { get; private set; }

        // The multi-core frequency pages (FreqPage2 to 4) are not chosen by FreqPage, so their
        // cells stay empty.
        public string Page2C0R1_Label { get; private set; } = string.Empty;
        public string Page2C0R2_Label { get; private set; } = string.Empty;
        public string Page2C0R3_Label { get; private set; } = string.Empty;
        public string Page2C1R0_Label { get; private set; } = string.Empty;
        public string Page2C1R1_Value { get; private set; } = string.Empty;
        public string Page2C1R2_Value { get; private set; } = string.Empty;
        public string Page2C1R3_Value { get; private set; } = string.Empty;
        public string Page2C2R0_Label { get; private set; } = string.Empty;
        public string Page2C2R1_Value { get; private set; } = string.Empty;
        public string Page2C2R2_Value { get; private set; } = string.Empty;
        public string Page2C3R0_Label { get; private set; } = string.Empty;
        public string Page2C3R1_Value { get; private set; } = string.Empty;
        public string Page2C3R2_Value { get; private set; } = string.Empty;
        public string Page2C4R0_Label { get; private set; } = string.Empty;
        public string Page2C4R1_Value { get; private set; } = string.Empty;
        public string Page2C4R2_Value { get; private set; } = string.Empty;
        public string Page2C5R0_Label { get; private set; } = string.Empty;
        public string Page2C5R1_Value { get; private set; } = string.Empty;
        public string Page2C5R2_Value { get; private set; } = string.Empty;
        public string Page3C0R1_Label { get; private set; } = string.Empty;
        public string Page3C0R2_Label { get; private set; } = string.Empty;
        public string Page3C1R0_Label { get; private set; } = string.Empty;
        public string Page3C1R1_Value { get; private set; } = string.Empty;
        public string Page3C1R2_Value { get; private set; } = string.Empty;
        public string Page3C2R0_Label { get; private set; } = string.Empty;
        public string Page3C2R1_Value { get; private set; } = string.Empty;
        public string Page3C2R2_Value { get; private set; } = string.Empty;
        public string Page3C3R0_Label { get; private set; } = string.Empty;
        public string Page3C3R1_Value { get; private set; } = string.Empty;
        public string Page3C3R2_Value { get; private set; } = string.Empty;
        public string Page3C4R0_Label { get; private set; } = string.Empty;
        public string Page3C4R1_Value { get; private set; } = string.Empty;
        public string Page3C4R2_Value { get; private set; } = string.Empty;
        public string Page3C5R0_Label { get; private set; } = string.Empty;
        public string Page3C5R1_Value { get; private set; } = string.Empty;
        public string Page3C5R2_Value { get; private set; } = string.Empty;

        public bool HasVTEnabled { get; private set; }
        public bool HasHTEnabled { get; private set; }
        public bool Has64Architecture { get; private set; }
        public bool HasIntelSpeedStepTechnology { get; private set; }
        public bool HasExecuteDisableBits { get; private set; }
        public bool HasEnhancedHaltState { get; private set; }
        public bool HasAVX { get; private set; }
        public bool HasAESInstruction { get; private set; }
        public bool HasVTXPageTables { get; private set; }
        public bool HasSSE { get; private set; }
        public bool HasSSE2 { get; private set; }
        public bool HasSSE3 { get; private set; }
        public bool HasSSE4 { get; private set; }

        public string CPUType { get; private set; }
        public string CPUFamily { get; private set; }
        public string CPUModel { get; private set; }
        public string CPUStepping { get; private set; }
        public string MicroCodeVersion { get; private set; }
        public string CpuidC2R1_Label { get; private set; }
        public string CpuidC2R2_Label { get; private set; }
        public string CpuidC2R3_Label { get; private set; }
        public string CpuidC2R4_Label { get; private set; }
        public string CpuidC2R5_Label { get; private set; }
        public string CpuidC2R7_Label { get; private set; }
        public string CpuidC2R8_Label { get; private set; }
        public string CpuidC3R1_Value { get; private set; }
        public string CpuidC3R2_Value { get; private set; }
        public string CpuidC3R3_Value { get; private set; }
        public string CpuidC3R4_Value { get; private set; }
        public string CpuidC3R5_Value { get; private set; }
        public string CpuidC3R7_Value { get; private set; }
        public string CpuidC3R8_Value { get; private set; }

        /// <summary>
        /// Fills the usage record and passes it on only when the privacy consent is recorded. The
        /// program has no analytics endpoint, so the record goes to the log.
        /// </summary>
        public void SendAnalyticsData()
        {
            // Only a result of exactly 1 counts as consent. Any other value skips the record and
            // logs why.
            if (Utilities.IsPrivacyAccepted() != 1)
            {
                _logger.WriteLog(Common.LOG_LEVEL.INFO, "Usage data not sent: no privacy consent");
                return;
            }

            AnalyticsData.ClientID = Utilities.GetClientInstallationTimestamp();
            AnalyticsData.Version = Common.CURRENT_VERSION;
            AnalyticsData.Language = CultureInfo.CurrentUICulture.Name;
            AnalyticsData.ProcessorName = BrandString;
            // Joined with dashes, so the recorded test processor gives 6-5E-3.
            AnalyticsData.CpuID = CPUFamily + "-" + CPUModel + "-" + CPUStepping;
            AnalyticsData.OS = Environment.OSVersion.VersionString;
            // Fields this method does not set, such as Screens, the update counters, HelpUsed,
            // OverClockDetected and the XTU entry, are logged with whatever values the record
            // holds at this point.
            _logger.WriteLog(Common.LOG_LEVEL.INFO, "Usage data: ClientID=" + AnalyticsData.ClientID + "; Version=" + AnalyticsData.Version
                + "; Language=" + AnalyticsData.Language + "; Screens=" + AnalyticsData.Screens + "; Processor=" + AnalyticsData.ProcessorName
                + "; CPUID=" + AnalyticsData.CpuID + "; AutoUpdate=" + AnalyticsData.AutoUpdate + "; ManualUpdate=" + AnalyticsData.ManualUpdate
                + "; HelpUsed=" + AnalyticsData.HelpUsed + "; OverClockDetected=" + AnalyticsData.OverClockDetected + "; OS=" + AnalyticsData.OS
                + "; XTU=" + AnalyticsData["XTU"]);
        }

        /// <summary>
        /// Cache size as the report prints it: "N x size" for more than one instance.
        /// </summary>
        private static string CacheText(int size, int unit, int multiplier)
        {
            string text = Utilities.GetCacheMsg(size, unit);
            // A multiplier of 1, 0 or less prints the size alone. A multiplier of 4 with 32 KB
            // gives 4 x 32 KB.
            return multiplier > 1 ? multiplier + " x " + text : text;
        }
    }
}
