/*
 * Checks detection and display against recorded CPUID data. Decode turns recorded register reads
 * into a ProcessorInfoStruct, and IdentifyProcessor maps vendor, family, model and brand to a name
 * constant. CpuInformationViewModel then formats the result, and Save writes the quiet-mode
 * report. Values the tests need beyond the recording, such as core count and measured speeds, are
 * set by hand before the view model is built.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ProcID.Utils;
using ProcID.ViewModels;
using Xunit;

namespace ProcID.Tests
{
    public class DetectionTests
    {
        [Fact]
        public void DecodesIntelProcessorWithAesAndAvx()
        {
            // Decode is given the read function of a recorded CPUID set rather than live readings,
            // so every expected value below is fixed.
            Common.ProcessorInfoStruct info = ProcessorDetection.Decode(RecordedCpuid.IntelCoreI7().Read);

            Assert.Equal("Intel(R) Core(TM) i7-6700 CPU @ 3.40GHz", info.strCPUBrand);
            Assert.Equal(PMConstants.CPU_SKYLAKE_CORE_I7_DESKTOP, info.iCPUName);
            // The order is family, extended model, model and stepping; the view model later joins
            // extended model and model into 5E.
            Assert.Equal(new[] { 6, 5, 0xE, 3 }, new[] { info.iFamily, info.iExtModel, info.iModel, info.iStepping });
            Assert.True(info.bHasAES && info.bHasAVX && info.bHasSSE4 && info.bHasSSE3 && info.bHasMMX);
            Assert.Equal(Common.ValueFlg.VALUE_YES, info.vHTEnabled);
            Assert.Equal(Common.ValueFlg.VALUE_YES, info.vEM64TEnabled);
            Assert.Equal(Common.ValueFlg.VALUE_YES, info.vVTCapable);
            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { info.iHasXDBit, info.iHasC1E, info.iEISTEnabled, info.iHasHT });
            // These are pairs of size and instance count for L1 data, L1 instruction, L2 and L3.
            // The counts become the 4 x prefixes on the CPUID page and in the report.
            Assert.Equal(new[] { 32, 4, 32, 4, 256, 4, 8192, 1 }, new[] { info.iL1DCache, info.iL1DMultiplier, info.iL1ICache, info.iL1IMultiplier, info.iL2Cache, info.iL2Multiplier, info.iL3Cache, info.iL3Multiplier });
            Assert.Equal(3400f, info.fCPUFreqExpected);
            Assert.Equal(new[] { 100f, 100f }, new[] { info.fFSBFreqReported, info.fFSBFreqExpected });
            // The recorded data gives the N/A text as package name, which the report later prints
            // as Packaging: N/A.
            Assert.Equal(Properties.strings.LABEL_NA, info.strPackageName);
        }

        [Fact]
        public void DecodesOtherVendorFromExtendedLeaves()
        {
            Common.ProcessorInfoStruct info = ProcessorDetection.Decode(RecordedCpuid.OtherVendor().Read);

            Assert.Equal(PMConstants.CPU_NON_INTEL, info.iCPUName);
            Assert.Equal("AMD Phenom(tm) II X4 965 Processor", info.strCPUBrand);
            Assert.Equal(0, info.iExtModel);
            Assert.False(info.bHasAES || info.bHasAVX || info.bHasSSE4);
            // Hyper-Threading for this vendor is neither yes nor no, so the view model's
            // HasHTEnabled would be false.
            Assert.Equal(Common.ValueFlg.VALUE_UNSURE, info.vHTEnabled);
            Assert.Equal(1, info.iHasEM64T);
            Assert.Equal(new[] { 64, 64, 512, 6144 }, new[] { info.iL1DCache, info.iL1ICache, info.iL2Cache, info.iL3Cache });
            // A zero expected frequency is what makes ExpectedSpeed show N/A in
            // ViewModelFlagsOverclockAndFuturePage.
            Assert.Equal(0f, info.fCPUFreqExpected);
        }

        [Fact]
        public void IdentifiesKnownOlderAndNewerIntelProcessors()
        {
            // Each call gives vendor text, family, model and brand. The cases include a brand and
            // model that yield CPU_FUTURE and an older family that yields CPU_UNKNOWN.
            Assert.Equal(PMConstants.CPU_SKYLAKE_XEON_GOLD, ProcessorDetection.IdentifyProcessor("GenuineIntel", 6, 0x55, "Intel(R) Xeon(R) Gold 6148 CPU @ 2.40GHz"));
            Assert.Equal(PMConstants.CPU_HASWELL_PENTIUM, ProcessorDetection.IdentifyProcessor("GenuineIntel", 6, 0x3C, "Intel(R) Pentium(R) CPU G3258 @ 3.20GHz"));
            Assert.Equal(PMConstants.CPU_CORE_I5_DESKTOP, ProcessorDetection.IdentifyProcessor("GenuineIntel", 6, 0x3A, "Intel(R) Core(TM) i5-3570 CPU @ 3.40GHz"));
            Assert.Equal(PMConstants.CPU_P4_DESKTOP, ProcessorDetection.IdentifyProcessor("GenuineIntel", 0xF, 0x2, "Intel(R) Pentium(R) 4 CPU 2.80GHz"));
            Assert.Equal(PMConstants.CPU_FUTURE, ProcessorDetection.IdentifyProcessor("GenuineIntel", 6, 0x97, "12th Gen Intel(R) Core(TM) i7-12700K"));
            Assert.Equal(PMConstants.CPU_UNKNOWN, ProcessorDetection.IdentifyProcessor("GenuineIntel", 5, 0x4, "Pentium MMX"));
        }

        [Fact]
        public void ViewModelShowsDetectedProcessor()
        {
            Common.ProcessorInfoStruct info = ProcessorDetection.Decode(RecordedCpuid.IntelCoreI7().Read);
            // Four cores makes the view model's two-core check true, so the second-core cells are
            // filled.
            info.iTotalCores = 4;
            // 3408 stays below 3400 × 1.01 = 3434, so no overclock text is expected.
            info.fCPUFreqReported = 3408;
            info.fCPUFreqReported2 = 3401;
            info.strGFXName = "Graphics 530";
            CpuInformationViewModel vm = new CpuInformationViewModel(info, 1);

            Assert.Equal(Common.FreqPage.FreqPage1, vm.FreqPage);
            Assert.Equal(new[] { "3.40 GHz", "3.40 GHz", "3.40 GHz" }, new[] { vm.ExpectedSpeed, vm.ReportedSpeedCore1, vm.ReportedSpeedCore2 });
            Assert.Equal(new[] { "100 MHz", "100 MHz", "100 MHz" }, new[] { vm.ExpectedSystemBus, vm.ReportedSystemBusCore1, vm.ReportedSystemBusCore2 });
            // L2 shows 256 KB without its multiplier, while the L1 data value carries 4 x. L3 has
            // multiplier 1, so it has no prefix.
            Assert.Equal(new[] { "256 KB", "256 KB", "4 x 32 KB", "8 MB" }, new[] { vm.ReportedL2CacheCore1, vm.ReportedL2CacheCore2, vm.CpuidC3R1_Value, vm.CpuidC3R4_Value });
            // Microcode shows Unknown because the recorded availability flag is neither VALUE_YES
            // nor VALUE_NO.
            Assert.Equal(new[] { "0", "6", "5E", "3", "Unknown" }, new[] { vm.CPUType, vm.CPUFamily, vm.CPUModel, vm.CPUStepping, vm.MicroCodeVersion });
            Assert.True(vm.HasAVX && vm.HasAESInstruction && vm.HasHTEnabled && vm.HasVTEnabled && vm.Has64Architecture);
            Assert.False(vm.HasVTXPageTables);
            Assert.Equal("Graphics 530", vm.GraphicsString);
            Assert.Equal(string.Empty, vm.OverClockedText);
        }

        [Fact]
        public void ViewModelFlagsOverclockAndFuturePage()
        {
            Common.ProcessorInfoStruct info = ProcessorDetection.Decode(RecordedCpuid.IntelCoreI7().Read);
            info.fCPUFreqReported = 3600;
            // 3600 is above 3434, the 1% margin over the expected 3400.
            Assert.Equal(Properties.strings.LABEL_FPAGE_OVERCLOCKED, new CpuInformationViewModel(info, 1).OverClockedText);

            CpuInformationViewModel other = new CpuInformationViewModel(ProcessorDetection.Decode(RecordedCpuid.OtherVendor().Read), 1);
            // The other vendor's name constant is not above CPU_FUTURE, so it gets the Future
            // page. Its zero expected and bus values show as N/A.
            Assert.Equal(Common.FreqPage.Future, other.FreqPage);
            Assert.Equal(new[] { "N/A", "N/A", "N/A" }, new[] { other.ExpectedSpeed, other.ExpectedSystemBus, other.ReportedSystemBusCore1 });
        }

        [Fact]
        public void QuietReportGoesToResultsFolder()
        {
            Common.ProcessorInfoStruct info = ProcessorDetection.Decode(RecordedCpuid.IntelCoreI7().Read);
            // Current processor 1 and processorCount 2 are what the report's first lines are
            // checked against.
            info.iCurrentCPU = 1;
            info.iTotalCores = 4;
            info.iTotalCPU = 8;
            info.bCMPEnabled = true;
            info.fCPUFreqReported = 3408;
            CpuInformationViewModel vm = new CpuInformationViewModel(info, 2);
            string results = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Results");
            // Removing old results leaves exactly one report for Single, which throws if it finds
            // no file or more than one.
            if (Directory.Exists(results))
            {
                Directory.Delete(results, true);
            }

            System.DateTime before = System.DateTime.Now;
            // The mode variable is set to q only around SaveFile and is cleared in finally, so a
            // failing save does not leave it set for other tests.
            System.Environment.SetEnvironmentVariable(Common.Env_Mode, "q");
            try
            {
                new Save().SaveFile(vm.ProcessorInfo, vm);
            }
            finally
            {
                System.Environment.SetEnvironmentVariable(Common.Env_Mode, null);
            }

            string report = File.ReadAllText(Directory.GetFiles(results, "ProcessorID_*.txt").Single());
            // The report prints L2 as 4 x 256 KB, with the multiplier that the view model's
            // ReportedL2CacheCore1 leaves out.
            foreach (string line in new[]
            {
                "Number of processors in system: 2", "Current processor: 1", "Active cores per processor: 4", "Disabled cores per processor: 0",
                "Processor Name: Intel(R) Core(TM) i7-6700 CPU @ 3.40GHz", "Model : 5E", "Stepping : 3", "Revision: Unknown", "Maximum CPUID Level: 22",
                "L1 Instruction Cache: 4 x 32 KB", "L1 Data Cache: 4 x 32 KB", "L2 Cache: 4 x 256 KB", "L3 Cache: 8 MB", "Packaging: N/A",
                "Intel® AES-NI: Yes", "Intel® AVX: Yes", "Intel® Hyper-Threading Technology: Yes", "Intel® vt-x with extended page tables: No",
                "System Graphics: N/A", "Expected Processor Frequency: 3.40 GHz", "Reported Processor Frequency: 3.40 GHz",
                "Expected System Bus Frequency: 100 MHz", "Reported System Bus Frequency: 100 MHz",
            })
            {
                // Each expected line must be followed by a newline, so a report line that merely
                // starts with the text does not pass.
                Assert.Contains(line + System.Environment.NewLine, report);
            }

            // The time of day is on the 24-hour clock, as in the file name.
            string stamp = Regex.Match(report, "TimeStamp : (.*)").Groups[1].Value.Trim();
            // The lower bound is one second early because the stamp drops fractions. A save begun
            // at second 10.7 is stamped second 10, which is earlier than before.
            Assert.InRange(System.DateTime.ParseExact(stamp, "yyyy/MM/dd HH:mm:ss", null), before.AddSeconds(-1), System.DateTime.Now);
        }
    }
}
