/*
 * Gathers identification data for one processor package into a ProcessorInfoStruct. Detect reads
 * package and core masks from the OS topology, then runs Decode on a new thread pinned to that
 * package's logical processors, where a CpuidThunk executes CPUID from allocated code. Decode
 * turns the registers into vendor, brand, signature, feature flags, caches and frequencies, and
 * asks IdentifyProcessor for a processor code. Detect then adds core counts, registry speeds and
 * microcode revision, the graphics adapter name and the EPT flag. Decode takes its CPUID source as
 * a delegate, so any CpuidReader can feed it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Win32;

namespace ProcID.Utils
{
    /// <summary>
    /// Identifies a processor package: CPUID read on one of its logical processors (through a
    /// small machine-code thunk, since net48 has no CPUID call), the reported speed and microcode
    /// revision from the registry, and the graphics adapter's name.
    /// </summary>
    class ProcessorDetection
    {
        /// <summary>
        /// Returns EAX, EBX, ECX and EDX of CPUID for a leaf and subleaf.
        /// </summary>
        public delegate uint[] CpuidReader(uint leaf, uint subleaf);

        /// <summary>
        /// Each logical processor has a subkey here named by its index, so appending a logical
        /// processor number selects its key.
        /// </summary>
        private const string CpuRegistryPath = @"HARDWARE\DESCRIPTION\System\CentralProcessor\";
        /// <summary>
        /// The display adapter device class; its subkeys are searched for a DriverDesc value.
        /// </summary>
        private const string DisplayClassPath = @"SYSTEM\CurrentControlSet\Control\Class\{4d36e968-e325-11ce-bfc1-08002be10318}";

        /// <summary>
        /// Detects processor package cpuNumber (1-based) of this machine and counts the packages.
        /// </summary>
        public static Common.ProcessorInfoStruct Detect(int cpuNumber, out int packageCount)
        {
            // Filled by ReadTopology with one affinity mask per package and one per core; both
            // stay empty if the topology call fails.
            List<ulong> packages = new List<ulong>();
            List<ulong> cores = new List<ulong>();
            ReadTopology(packages, cores);
            packageCount = packages.Count;
            // With fewer packages than cpuNumber, an empty topology included, the package is
            // unknown and the thread gets no affinity mask, so CPUID comes from whichever
            // processor the scheduler picks.
            bool known = packages.Count >= cpuNumber;
            // ulong.MaxValue has every bit set, so in the unknown case every core mask passes the
            // overlap test below.
            ulong package = known ? packages[cpuNumber - 1] : ulong.MaxValue;

            Common.ProcessorInfoStruct info = new Common.ProcessorInfoStruct();
            // A separate thread takes the affinity change, so the caller's thread keeps its
            // processor set; the lambda writes info through the closure.
            Thread pinned = new Thread(() =>
            {
                // Tells the runtime this managed thread must stay on its current OS thread,
                // because the affinity mask belongs to the OS thread.
                Thread.BeginThreadAffinity();
                if (known)
                {
                    // Restricts the OS thread to the package's logical processors, so every CPUID
                    // read below reports that package.
                    InteropServiceMethods.SetThreadAffinityMask(InteropServiceMethods.GetCurrentThread(), new UIntPtr(package));
                }
                using (CpuidThunk thunk = new CpuidThunk())
                {
                    // The thunk's executable memory is released when the using block ends, after
                    // Decode has made all its reads.
                    info = Decode(thunk.Read);
                }
                Thread.EndThreadAffinity();
            });
            pinned.Start();
            // Join returns only after the lambda has finished, so from here on info holds Decode's
            // result.
            pinned.Join();

            // Set after Decode, which starts from an empty struct and would leave it zero.
            info.iCurrentCPU = cpuNumber;
            // For each core overlapping the package, the index of its lowest logical processor;
            // e.g. core mask 0b1100 gives 2, which names the registry subkey read for that core.
            List<int> firstThreads = new List<int>();
            foreach (ulong core in cores)
            {
                if ((core & package) != 0)
                {
                    firstThreads.Add(LowestBit(core & package));
                }
            }
            // One entry per overlapping core gives the core count; a package mask 0xFF with core
            // masks 0x03, 0x0C, 0x30 and 0xC0 gives 4 cores and, through BitCount, 8 logical
            // processors.
            info.iTotalCores = firstThreads.Count;
            info.iTotalCPU = known ? BitCount(package) : 0;
            info.bCMPEnabled = info.iTotalCores > 1;
            // ReadProcessorRegistry indexes firstThreads[0], so it needs at least one entry.
            if (firstThreads.Count > 0)
            {
                ReadProcessorRegistry(firstThreads, ref info);
            }
            info.strGFXName = ReadGraphicsName();
            // Taken from the OS, not from CPUID, and not tied to the chosen package.
            info.iHasEPT = InteropServiceMethods.IsProcessorFeaturePresent(InteropServiceMethods.PF_SECOND_LEVEL_ADDRESS_TRANSLATION) ? 1 : 0;
            return info;
        }

        /// <summary>
        /// Decodes the CPUID registers into the processor information. Data CPUID does not give
        /// (package, PCG, QPI, memory controller, TDP) stays not available.
        /// </summary>
        public static Common.ProcessorInfoStruct Decode(CpuidReader cpuid)
        {
            // Fields CPUID may not fill start as not available: the NA label for strings,
            // VALUE_UNSURE for tri-states and -1 for the L1 and L2 sizes; L3 stays 0, which the
            // struct reads as none.
            Common.ProcessorInfoStruct info = new Common.ProcessorInfoStruct();
            info.strPackageName = Properties.strings.LABEL_NA;
            info.strPCGIndicator = Properties.strings.LABEL_NA;
            info.iConvertedTDPValue = Properties.strings.LABEL_NA;
            info.vMicroCodeRevisionAvailable = Common.ValueFlg.VALUE_UNSURE;
            info.vHTEnabled = Common.ValueFlg.VALUE_UNSURE;
            info.iL1DCache = info.iL1ICache = info.iL2Cache = -1;

            // Leaf 0 gives the highest standard leaf in EAX and the vendor string spread over EBX,
            // EDX and ECX in that order, hence the argument order passed to Ascii.
            uint[] leaf0 = cpuid(0, 0);
            info.dwMaxCPUID = leaf0[0];
            info.strVendor = Ascii(leaf0[1], leaf0[3], leaf0[2]);
            // Highest extended leaf; the brand loop and the later extended reads check it before
            // calling.
            uint maxExtended = cpuid(0x80000000, 0)[0];
            StringBuilder brand = new StringBuilder();
            // Three leaves of 16 ASCII bytes each make the 48-character brand string; if the
            // extended range stops short, the brand stays empty.
            for (uint leaf = 0x80000002; leaf <= 0x80000004 && maxExtended >= 0x80000004; leaf++)
            {
                uint[] r = cpuid(leaf, 0);
                brand.Append(Ascii(r[0], r[1], r[2], r[3]));
            }
            // Collapses runs of padding spaces, so "Intel(R)   Core(TM)" becomes "Intel(R)
            // Core(TM)".
            info.strCPUBrand = Regex.Replace(brand.ToString(), @"\s+", " ").Trim();

            uint[] leaf1 = cpuid(1, 0);
            // Leaf 1 EAX is the signature: stepping in bits 3-0, model 7-4, family 11-8, type
            // 13-12 and extended model 19-16.
            uint signature = leaf1[0], ecx = leaf1[2], edx = leaf1[3];
            info.iStepping = (int)(signature & 0xF);
            info.iModel = (int)((signature >> 4) & 0xF);
            info.iFamily = (int)((signature >> 8) & 0xF);
            info.iType = (int)((signature >> 12) & 0x3);
            // The extended model counts only for the two family codes named here;
            // IdentifyProcessor combines it as (iExtModel << 4) + iModel, so extended model 5 with
            // model 0xE gives 0x5E.
            info.iExtModel = (info.iFamily == PMConstants.CPU_FAMILY_PIII || info.iFamily == PMConstants.CPU_FAMILY_WILLAMETTE) ? (int)((signature >> 16) & 0xF) : 0;
            // Feature flags come from leaf 1 EDX bits 23, 25, 26, 28 and ECX bits 0, 5, 7, 19, 20,
            // 25, 28; bHasSSE4 is set by either bit 19 or bit 20.
            info.bHasMMX = Bit(edx, 23);
            info.bHasSSE = Bit(edx, 25);
            info.bHasSSE2 = Bit(edx, 26);
            info.iHasHT = Bit(edx, 28) ? 1 : 0;
            info.bHasSSE3 = Bit(ecx, 0);
            info.iHasVT = Bit(ecx, 5) ? 1 : 0;
            info.vVTCapable = Bit(ecx, 5) ? Common.ValueFlg.VALUE_YES : Common.ValueFlg.VALUE_NO;
            info.iEISTEnabled = Bit(ecx, 7) ? 1 : 0;
            info.bHasSSE4 = Bit(ecx, 19) || Bit(ecx, 20);
            info.bHasAES = Bit(ecx, 25);
            info.bHasAVX = Bit(ecx, 28);

            if (info.dwMaxCPUID >= 5)
            {
                // More than one C1 sub-state of MWAIT is the enhanced halt state.
                info.iHasC1E = ((cpuid(5, 0)[3] >> 4) & 0xF) > 1 ? 1 : 0;
            }

            // Default logical processors per package from leaf 1 EBX bits 23-16, replaced below
            // when leaf 0xB reports a core level.
            int logicalPerPackage = (int)((leaf1[1] >> 16) & 0xFF);
            if (info.dwMaxCPUID >= 0xB)
            {
                // For each subleaf, ECX bits 15-8 give the level type (1 the SMT level, 2 the core
                // level) and EBX bits 15-0 count the logical processors at that level.
                uint[] smt = cpuid(0xB, 0), core = cpuid(0xB, 1);
                if (((smt[2] >> 8) & 0xFF) == 1)
                {
                    // More than one logical processor per core means Hyper-Threading is on; e.g.
                    // EBX 2 gives VALUE_YES, EBX 1 gives VALUE_NO.
                    info.vHTEnabled = (smt[1] & 0xFFFF) > 1 ? Common.ValueFlg.VALUE_YES : Common.ValueFlg.VALUE_NO;
                }
                if (((core[2] >> 8) & 0xFF) == 2)
                {
                    // At the core level the count covers the whole package, e.g. 16 for 8 cores
                    // with two threads each.
                    logicalPerPackage = (int)(core[1] & 0xFFFF);
                }
            }

            if (maxExtended >= 0x80000001)
            {
                // Extended leaf EDX bit 20 is the execute-disable bit and bit 29 64-bit mode; the
                // enabled flag here simply mirrors support.
                uint extended = cpuid(0x80000001, 0)[3];
                info.iHasXDBit = Bit(extended, 20) ? 1 : 0;
                info.iHasEM64T = Bit(extended, 29) ? 1 : 0;
                info.vEM64TEnabled = Bit(extended, 29) ? Common.ValueFlg.VALUE_YES : Common.ValueFlg.VALUE_NO;
            }

            // Math.Max keeps at least one logical processor so the cache instance counts stay
            // positive.
            DecodeCaches(cpuid, info.dwMaxCPUID, maxExtended, Math.Max(1, logicalPerPackage), ref info);

            // Leaf 0x16: base frequency in EAX, bus (reference) frequency in ECX, both in MHz.
            uint[] frequencies = info.dwMaxCPUID >= 0x16 ? cpuid(0x16, 0) : new uint[4];
            // Without leaf 0x16 the array is all zero, so both tests fail and the brand string
            // supplies the expected speed.
            if (frequencies[2] != 0)
            {
                info.fFSBFreqReported = info.fFSBFreqExpected = frequencies[2];
            }
            if (frequencies[0] != 0)
            {
                info.fCPUFreqExpected = frequencies[0];
            }
            else
            {
                // Takes the rated speed after '@', e.g. "@ 3.60GHz" gives 3.60 * 1000 = 3600 MHz;
                // the invariant culture keeps '.' as the decimal point whatever the user's locale.
                Match rated = Regex.Match(info.strCPUBrand, @"@\s*([0-9.]+)\s*GHz");
                if (rated.Success)
                {
                    info.fCPUFreqExpected = (float)Math.Round(float.Parse(rated.Groups[1].Value, CultureInfo.InvariantCulture) * 1000);
                }
            }

            // Passes the combined model number, so the switch cases in IdentifyProcessor are full
            // model values.
            info.iCPUName = IdentifyProcessor(info.strVendor, info.iFamily, (info.iExtModel << 4) + info.iModel, info.strCPUBrand);
            info.iIsServer = info.strCPUBrand.Contains("Xeon") ? 1 : 0;
            // Counts as production only codes numerically above CPU_FUTURE.
            info.iIsProduction = info.iCPUName > PMConstants.CPU_FUTURE ? 1 : 0;
            info.iHasExpectedSpeeds = info.fCPUFreqExpected > 0 ? 1 : 0;
            info.iSupportSpeedTest = 1;
            return info;
        }

        /// <summary>
        /// The processor code of PMConstants: CPU_NON_INTEL for another vendor, a known code
        /// where signature and brand identify one, CPU_FUTURE for a newer Intel processor.
        /// </summary>
        public static int IdentifyProcessor(string vendor, int family, int model, string brand)
        {
            // Exact comparison with the leaf 0 vendor string; any other vendor, an empty one
            // included, ends here.
            if (vendor != "GenuineIntel")
            {
                return PMConstants.CPU_NON_INTEL;
            }

            if (family == PMConstants.CPU_FAMILY_WILLAMETTE)
            {
                return Pick(brand, PMConstants.CPU_P4_DESKTOP, ("Xeon", PMConstants.CPU_P4_SERVER), ("Celeron", PMConstants.CPU_P4_CELERON), ("Pentium(R) D", PMConstants.CPU_PENTIUM_D));
            }

            // For other families, a higher family number is treated as a newer processor and a
            // lower one as unknown.
            if (family != PMConstants.CPU_FAMILY_PIII)
            {
                return family > PMConstants.CPU_FAMILY_PIII ? PMConstants.CPU_FUTURE : PMConstants.CPU_UNKNOWN;
            }

            // Keyword order in each Pick matters because the first match wins: "Xeon(R) CPU E7"
            // precedes "Xeon", so E7 parts get the EX code rather than the plain Xeon one.
            switch (model)
            {
                case 0x4E:
                    return Pick(brand, PMConstants.CPU_FUTURE, ("m3-", PMConstants.CPU_SKYLAKE_CORE_M3_MOBILE), ("m5-", PMConstants.CPU_SKYLAKE_CORE_M5_MOBILE), ("m7-", PMConstants.CPU_SKYLAKE_CORE_M7_MOBILE),
                        ("i3-", PMConstants.CPU_SKYLAKE_CORE_I3_MOBILE), ("i5-", PMConstants.CPU_SKYLAKE_CORE_I5_MOBILE), ("i7-", PMConstants.CPU_SKYLAKE_CORE_I7_MOBILE),
                        ("Celeron", PMConstants.CPU_SKYLAKE_CELERON), ("Pentium", PMConstants.CPU_SKYLAKE_PENTIUM));
                case 0x5E:
                    return Pick(brand, PMConstants.CPU_FUTURE, ("Xeon", PMConstants.CPU_SKYLAKE_XEON), ("i3-", PMConstants.CPU_SKYLAKE_CORE_I3_DESKTOP), ("i5-", PMConstants.CPU_SKYLAKE_CORE_I5_DESKTOP),
                        ("i7-", PMConstants.CPU_SKYLAKE_CORE_I7_DESKTOP), ("Celeron", PMConstants.CPU_SKYLAKE_CELERON), ("Pentium", PMConstants.CPU_SKYLAKE_PENTIUM));
                case 0x55:
                    return Pick(brand, PMConstants.CPU_SKYLAKE_XEON_EX, ("Platinum", PMConstants.CPU_SKYLAKE_XEON_PLATINUM), ("Gold", PMConstants.CPU_SKYLAKE_XEON_GOLD), ("Silver", PMConstants.CPU_SKYLAKE_XEON_SILVER),
                        ("Bronze", PMConstants.CPU_SKYLAKE_XEON_BRONZE), ("i9-", PMConstants.CPU_SKYLAKE_CORE_X_I9_DESKTOP), ("i7-", PMConstants.CPU_SKYLAKE_CORE_X_I7_DESKTOP));
                case 0x8E:
                    return Pick(brand, PMConstants.CPU_FUTURE, ("m3-", PMConstants.CPU_KABYLAKE_CORE_M3_MOBILE), ("i3-", PMConstants.CPU_KABYLAKE_CORE_I3_MOBILE), ("i5-", PMConstants.CPU_KABYLAKE_CORE_I5_MOBILE),
                        ("i7-", PMConstants.CPU_KABYLAKE_CORE_I7_MOBILE));
                case 0x9E:
                    return Pick(brand, PMConstants.CPU_FUTURE, ("i3-", PMConstants.CPU_KABYLAKE_CORE_I3_DESKTOP), ("i5-", PMConstants.CPU_KABYLAKE_CORE_I5_DESKTOP), ("i7-", PMConstants.CPU_KABYLAKE_CORE_I7_DESKTOP));
                case 0x3D:
                case 0x47:
                case 0x4F:
                case 0x56:
                    // CoreCode runs before Pick, as its argument, and supplies the fallback for
                    // brands matching none of the keywords; it checks "Extreme" before "i7-" for
                    // the same first-match reason.
                    return Pick(brand, CoreCode(brand), ("Xeon(R) CPU E7", PMConstants.CPU_BROADWELL_XEON_EX), ("Xeon(R) CPU D", PMConstants.CPU_BROADWELL_D_XEON), ("Xeon", PMConstants.CPU_BROADWELL_XEON),
                        ("Celeron", PMConstants.CPU_BROADWELL_CELERON), ("Pentium", PMConstants.CPU_BROADWELL_PENTIUM), ("M-5", PMConstants.CPU_CORE_M));
                case 0x3C:
                case 0x3F:
                case 0x45:
                case 0x46:
                    return Pick(brand, CoreCode(brand), ("Xeon(R) CPU E7", PMConstants.CPU_HASWELL_XEON_EX), ("Xeon", PMConstants.CPU_HASWELL_XEON),
                        ("Celeron", PMConstants.CPU_HASWELL_CELERON), ("Pentium", PMConstants.CPU_HASWELL_PENTIUM));
                case 0x2A:
                case 0x2D:
                case 0x3A:
                case 0x3E:
                    return Pick(brand, CoreCode(brand), ("Xeon(R) CPU E7", PMConstants.CPU_SANDY_XEON_EX), ("Xeon", PMConstants.CPU_SANDY_XEON),
                        ("Celeron", PMConstants.CPU_SANDY_CELERON), ("Pentium", PMConstants.CPU_SANDY_PENTIUM));
                case 0x1A:
                case 0x1E:
                case 0x1F:
                case 0x25:
                case 0x2C:
                case 0x2E:
                case 0x2F:
                    return Pick(brand, CoreCode(brand), ("Xeon(R) CPU E7", PMConstants.CPU_NEHALEM_XEON_EX), ("Xeon", PMConstants.CPU_NEHALEM_XEON),
                        ("Celeron", PMConstants.CPU_CLARKDALE_CELERON), ("Pentium", PMConstants.CPU_CLARKDALE_PENTIUM));
                case 0x0F:
                case 0x16:
                case 0x17:
                case 0x1D:
                    return Pick(brand, PMConstants.CPU_CONROE_DESKTOP, ("Xeon", PMConstants.CPU_WOODCREST_SERVER), ("Extreme", PMConstants.CPU_CONROE_EXTREME), ("Quad", PMConstants.CPU_KENTSFIELD_DESKTOP),
                        ("Celeron", PMConstants.CPU_MEROM_CELERON), ("Pentium", PMConstants.CPU_PENRYN_PENTIUM));
                case 0x37:
                case 0x4C:
                    // The same keywords map to one pair of codes for model 0x37 and another for
                    // 0x4C.
                    return Pick(brand, PMConstants.CPU_ATOM, ("Celeron", model == 0x37 ? PMConstants.CPU_BAYTRAIL_CELERON : PMConstants.CPU_BRASWELL_CELERON),
                        ("Pentium", model == 0x37 ? PMConstants.CPU_BAYTRAIL_PENTIUM : PMConstants.CPU_BRASWELL_PENTIUM));
                case 0x1C:
                case 0x26:
                case 0x36:
                    return PMConstants.CPU_ATOM;
                default:
                    // Unlisted models above 0x0F count as newer, lower ones as unknown.
                    return model > 0x0F ? PMConstants.CPU_FUTURE : PMConstants.CPU_UNKNOWN;
            }
        }

        private static int CoreCode(string brand)
        {
            return Pick(brand, PMConstants.CPU_FUTURE, ("Extreme", PMConstants.CPU_CORE_I7_EXTREME), ("i7-", PMConstants.CPU_CORE_I7_DESKTOP), ("i5-", PMConstants.CPU_CORE_I5_DESKTOP), ("i3-", PMConstants.CPU_CORE_I3_DESKTOP));
        }

        /// <summary>
        /// The code of the first brand keyword the brand string holds, else the fallback.
        /// </summary>
        private static int Pick(string brand, int fallback, params (string keyword, int code)[] codes)
        {
            // A linear, case-sensitive Contains scan; with no entries the fallback is returned.
            foreach ((string keyword, int code) entry in codes)
            {
                if (brand.Contains(entry.keyword))
                {
                    return entry.code;
                }
            }
            return fallback;
        }

        /// <summary>
        /// Caches from the deterministic cache leaf 4, else from the extended leaves
        /// 0x80000005/6 (other vendors): size in KB and instances per package.
        /// </summary>
        private static void DecodeCaches(CpuidReader cpuid, uint maxLeaf, uint maxExtended, int logicalPerPackage, ref Common.ProcessorInfoStruct info)
        {
            bool found = false;
            // Subleaves of leaf 4 describe one cache each until one reports type 0; at most 16 are
            // read.
            for (uint index = 0; maxLeaf >= 4 && index < 16; index++)
            {
                uint[] r = cpuid(4, index);
                // Type 1 is data, 2 instruction, 3 unified; unified caches are placed by level
                // alone.
                uint type = r[0] & 0x1F;
                if (type == 0)
                {
                    break;
                }
                found = true;
                int level = (int)((r[0] >> 5) & 0x7);
                // EAX bits 25-14 hold the number of logical processors sharing this cache, minus
                // one.
                int sharing = (int)((r[0] >> 14) & 0xFFF) + 1;
                // Ways, partitions, line size and sets are each stored minus one in EBX and ECX;
                // e.g. 8 ways, 1 partition, 64-byte lines and 64 sets give 8 * 1 * 64 * 64 / 1024
                // = 32 KB.
                int size = (int)(((r[1] >> 22) + 1) * (((r[1] >> 12) & 0x3FF) + 1) * ((r[1] & 0xFFF) + 1) * (r[2] + 1) / 1024);
                // Instances per package, e.g. 16 logical processors with an L2 shared by 2 gives
                // 8; never below 1.
                int count = Math.Max(1, logicalPerPackage / sharing);
                if (level == 1 && type == 1)
                {
                    SetCache(ref info.iL1DCache, ref info.iL1DCacheUnit, ref info.iL1DMultiplier, size, count);
                }
                else if (level == 1 && type == 2)
                {
                    SetCache(ref info.iL1ICache, ref info.iL1ICacheUnit, ref info.iL1IMultiplier, size, count);
                }
                else if (level == 2)
                {
                    SetCache(ref info.iL2Cache, ref info.iL2CacheUnit, ref info.iL2Multiplier, size, count);
                }
                else if (level == 3)
                {
                    SetCache(ref info.iL3Cache, ref info.iL3CacheUnit, ref info.iL3Multiplier, size, count);
                }
            }

            // Used only when leaf 4 gave nothing; every size found this way is recorded as one
            // instance.
            if (!found && maxExtended >= 0x80000006)
            {
                uint[] l1 = cpuid(0x80000005, 0), l2 = cpuid(0x80000006, 0);
                // The L1 data and instruction sizes in KB are the top bytes of ECX and EDX of leaf
                // 0x80000005.
                SetCache(ref info.iL1DCache, ref info.iL1DCacheUnit, ref info.iL1DMultiplier, (int)(l1[2] >> 24), 1);
                SetCache(ref info.iL1ICache, ref info.iL1ICacheUnit, ref info.iL1IMultiplier, (int)(l1[3] >> 24), 1);
                // L2 size in KB is ECX bits 31-16; L3 is EDX bits 31-18 in 512 KB units, so a
                // field value of 16 gives 8192 KB.
                SetCache(ref info.iL2Cache, ref info.iL2CacheUnit, ref info.iL2Multiplier, (int)(l2[2] >> 16), 1);
                SetCache(ref info.iL3Cache, ref info.iL3CacheUnit, ref info.iL3Multiplier, (int)(l2[3] >> 18) * 512, 1);
            }
        }

        private static void SetCache(ref int size, ref int unit, ref int multiplier, int kilobytes, int count)
        {
            size = kilobytes;
            // Every caller passes kilobytes, so the unit code is always CACHE_UNIT_K.
            unit = PMConstants.CACHE_UNIT_K;
            multiplier = count;
        }

        /// <summary>
        /// Reported speed of the first two cores (~MHz) and the microcode revision, whose high
        /// 32 bits "Update Revision" holds.
        /// </summary>
        private static void ReadProcessorRegistry(List<int> firstThreads, ref Common.ProcessorInfoStruct info)
        {
            // Keys are named by logical processor index, so firstThreads[0] selects the first
            // core's lowest logical processor.
            using (RegistryKey core1 = Registry.LocalMachine.OpenSubKey(CpuRegistryPath + firstThreads[0]))
            {
                if (core1 != null)
                {
                    // A missing ~MHz value reads as 0.
                    info.fCPUFreqReported = Convert.ToSingle(core1.GetValue("~MHz", 0));
                    byte[] revision = core1.GetValue("Update Revision") as byte[];
                    // The revision counts only when the value is exactly 8 bytes; bytes 4-7, read
                    // low byte first, are the high 32 bits.
                    if (revision != null && revision.Length == 8)
                    {
                        info.dwMicroCodeRevision = BitConverter.ToUInt32(revision, 4);
                        info.vMicroCodeRevisionAvailable = Common.ValueFlg.VALUE_YES;
                    }
                }
            }

            // With a single core no second key is opened and fCPUFreqReported2 stays 0; the using
            // block accepts the null.
            using (RegistryKey core2 = firstThreads.Count > 1 ? Registry.LocalMachine.OpenSubKey(CpuRegistryPath + firstThreads[1]) : null)
            {
                if (core2 != null)
                {
                    info.fCPUFreqReported2 = Convert.ToSingle(core2.GetValue("~MHz", 0));
                }
            }
        }

        /// <summary>
        /// The first display adapter's driver description, or null.
        /// </summary>
        private static string ReadGraphicsName()
        {
            using (RegistryKey adapters = Registry.LocalMachine.OpenSubKey(DisplayClassPath))
            {
                // A missing class key yields an empty list and so null; otherwise the first
                // subkey, in GetSubKeyNames order, with a non-empty DriverDesc wins.
                foreach (string name in adapters == null ? new string[0] : adapters.GetSubKeyNames())
                {
                    using (RegistryKey adapter = adapters.OpenSubKey(name))
                    {
                        string description = adapter == null ? null : adapter.GetValue("DriverDesc") as string;
                        if (!string.IsNullOrEmpty(description))
                        {
                            return description;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Processor package and core masks from GetLogicalProcessorInformation.
        /// </summary>
        private static void ReadTopology(List<ulong> packages, List<ulong> cores)
        {
            uint length = 0;
            // The first call only reports the needed length in bytes; its result is ignored.
            InteropServiceMethods.GetLogicalProcessorInformation(IntPtr.Zero, ref length);
            IntPtr buffer = Marshal.AllocHGlobal((int)length);
            try
            {
                // On failure nothing is added, and Detect then sees zero packages.
                if (InteropServiceMethods.GetLogicalProcessorInformation(buffer, ref length))
                {
                    // SYSTEM_LOGICAL_PROCESSOR_INFORMATION: mask, relationship, 16-byte union.
                    int entrySize = IntPtr.Size == 8 ? 32 : 24;
                    // Stops before any partial trailing entry.
                    for (int offset = 0; offset + entrySize <= length; offset += entrySize)
                    {
                        // The mask is pointer-sized, so it is read as 64 or 32 bits; the uint cast
                        // keeps a 32-bit mask from sign-extending.
                        ulong mask = IntPtr.Size == 8 ? (ulong)Marshal.ReadInt64(buffer, offset) : (uint)Marshal.ReadInt32(buffer, offset);
                        int relationship = Marshal.ReadInt32(buffer, offset + IntPtr.Size);
                        // Relationship 3 is RelationProcessorPackage and 0 is
                        // RelationProcessorCore; cache and NUMA entries are skipped.
                        if (relationship == 3)
                        {
                            packages.Add(mask);
                        }
                        else if (relationship == 0)
                        {
                            cores.Add(mask);
                        }
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        private static bool Bit(uint value, int bit)
        {
            return ((value >> bit) & 1) == 1;
        }

        private static int BitCount(ulong value)
        {
            int count = 0;
            // Each round clears the lowest set bit, so 0b1011 takes three rounds and returns 3.
            for (; value != 0; value &= value - 1)
            {
                count++;
            }
            return count;
        }

        private static int LowestBit(ulong value)
        {
            int bit = 0;
            // The value must be nonzero; Detect only passes masks it has already tested against
            // zero.
            while (((value >> bit) & 1) == 0)
            {
                bit++;
            }
            return bit;
        }

        private static string Ascii(params uint[] registers)
        {
            StringBuilder text = new StringBuilder();
            foreach (uint register in registers)
            {
                // BitConverter gives each register's bytes low byte first on x86 and x64, so the
                // characters come out in register order; trailing NULs of short strings are
                // trimmed.
                text.Append(Encoding.ASCII.GetString(BitConverter.GetBytes(register)));
            }
            return text.ToString().TrimEnd('\0');
        }

        /// <summary>
        /// CPUID through machine code in executable memory: the x64 or x86 (cdecl) form of
        /// cpuid(leaf, subleaf, int[4] registers).
        /// </summary>
        private sealed class CpuidThunk : IDisposable
        {
            /// <summary>
            /// Windows x64 passes the first three arguments in RCX, RDX and R8, read here as leaf,
            /// subleaf and array pointer; RBX is saved because CPUID overwrites it and the
            /// convention requires it preserved.
            /// </summary>
            private static readonly byte[] X64 =
            {
                0x53,                   // push rbx
                0x89, 0xC8,             // mov eax, ecx
                0x89, 0xD1,             // mov ecx, edx
                0x0F, 0xA2,             // cpuid
                0x41, 0x89, 0x00,       // mov [r8], eax
                0x41, 0x89, 0x58, 0x04, // mov [r8+4], ebx
                0x41, 0x89, 0x48, 0x08, // mov [r8+8], ecx
                0x41, 0x89, 0x50, 0x0C, // mov [r8+12], edx
                0x5B,                   // pop rbx
                0xC3                    // ret
            };

            /// <summary>
            /// The cdecl form takes its arguments from the stack and saves EBX and EDI, which the
            /// convention requires it to preserve.
            /// </summary>
            private static readonly byte[] X86 =
            {
                0x53,                   // push ebx
                0x57,                   // push edi
                0x8B, 0x44, 0x24, 0x0C, // mov eax, [esp+12]
                0x8B, 0x4C, 0x24, 0x10, // mov ecx, [esp+16]
                0x8B, 0x7C, 0x24, 0x14, // mov edi, [esp+20]
                0x0F, 0xA2,             // cpuid
                0x89, 0x07,             // mov [edi], eax
                0x89, 0x5F, 0x04,       // mov [edi+4], ebx
                0x89, 0x4F, 0x08,       // mov [edi+8], ecx
                0x89, 0x57, 0x0C,       // mov [edi+12], edx
                0x5F,                   // pop edi
                0x5B,                   // pop ebx
                0xC3                    // ret
            };

            /// <summary>
            /// Cdecl matches the x86 form; an x64 process has a single native convention, so the
            /// attribute does not change how the x64 form is called.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private delegate void CpuidFunction(uint leaf, uint subleaf, [In, Out] uint[] registers);

            private readonly IntPtr code;
            /// <summary>
            /// Wraps the raw code pointer and is valid only while the code memory is allocated.
            /// </summary>
            private readonly CpuidFunction function;

            public CpuidThunk()
            {
                // Picks the machine code for the process bitness, since a 32-bit process runs the
                // x86 form.
                byte[] bytes = IntPtr.Size == 8 ? X64 : X86;
                // Reserves and commits pages that are readable, writable and executable, then the
                // bytes are copied in.
                code = InteropServiceMethods.VirtualAlloc(IntPtr.Zero, new UIntPtr((uint)bytes.Length), InteropServiceMethods.MEM_COMMIT_RESERVE, InteropServiceMethods.PAGE_EXECUTE_READWRITE);
                Marshal.Copy(bytes, 0, code, bytes.Length);
                function = (CpuidFunction)Marshal.GetDelegateForFunctionPointer(code, typeof(CpuidFunction));
            }

            public uint[] Read(uint leaf, uint subleaf)
            {
                // A fresh array on each call, marshalled in and out so the native writes come
                // back; callers may keep it.
                uint[] registers = new uint[4];
                function(leaf, subleaf, registers);
                return registers;
            }

            public void Dispose()
            {
                // Size zero with MEM_RELEASE frees the whole region VirtualAlloc reserved; the
                // delegate must not be called after this.
                InteropServiceMethods.VirtualFree(code, UIntPtr.Zero, InteropServiceMethods.MEM_RELEASE);
            }
        }
    }
}
