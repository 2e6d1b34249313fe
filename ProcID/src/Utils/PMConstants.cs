/*
 * Holds only integer and long constants for describing a processor: cache units, a yes/no/unsure
 * answer, attribute property IDs with matching bit flags, family numbers, processor model codes,
 * package form codes, cache-level selectors and feature result codes. The class has no state or
 * methods, so no call order applies; the groups are tied together only by value. Each PROPERTY_ID
 * value n corresponds to the ATTRIB flag at bit n minus 1, so the two groups must grow together.
 * Because C# const values are copied into every assembly that reads them at build time, changing a
 * number here takes effect only once those assemblies are rebuilt.
 */
using System.Windows;
using Microsoft.Win32;
using ProcID.Utils;

namespace ProcID.Utils
{
    /// <summary>
    /// Declared as a plain, non-static class, but every member is a const and is reached through
    /// the type name, for example PMConstants.CPU_ATOM.
    /// </summary>
    public class PMConstants
    {
        /// <summary>
        /// Cache size units are numbered 1 to 3; 0 is unassigned in this group, so a zero unit
        /// matches none of them.
        /// </summary>
        public const int CACHE_UNIT_K = 1;
        public const int CACHE_UNIT_M = 2;
        public const int CACHE_UNIT_KUOP = 3;
        /// <summary>
        /// Three-state answer with UNSURE at -1, distinct from NO (0) and YES (1); a test written
        /// as value != NO counts UNSURE as yes, so compare against YES directly.
        /// </summary>
        public const int YES = 1;
        public const int NO = 0;
        public const int UNSURE = -1;

        /// <summary>
        /// Property IDs run from 1 to 19 with no gaps. ID n pairs with the flag 1L &lt;&lt; (n -
        /// 1): ID 1 gives 0x1, ID 11 (HAS_HT) gives 0x400, ID 19 (HAS_TDP) gives 0x40000.
        /// </summary>
        public const int PROPERTY_ID_CPU_SUPPORTED = 1;
        public const int PROPERTY_ID_CPU_FDIV_ISSUE = 2;
        public const int PROPERTY_ID_CPU_SUPPORT_SPEED_TEST = 3;
        public const int PROPERTY_ID_CPU_MOBILE = 4;
        public const int PROPERTY_ID_CPU_IST_ENABLED = 5;
        public const int PROPERTY_ID_CPU_DESKTOP = 6;
        public const int PROPERTY_ID_CPU_SERVER = 7;
        public const int PROPERTY_ID_CPU_CELERON = 8;
        public const int PROPERTY_ID_CPU_PRODUCTION = 9;
        /// <summary>
        /// ID 10 pairs with ATTRIB_CPU_HAS_EXP_SPEEDS at 0x200, even though the two names differ.
        /// </summary>
        public const int PROPERTY_ID_CPU_HAS_EXPECTED = 10;
        public const int PROPERTY_ID_CPU_HAS_HT = 11;
        public const int PROPERTY_ID_CPU_HAS_EM64T = 12;
        public const int PROPERTY_ID_CPU_HAS_CPU_NUM = 13;
        public const int PROPERTY_ID_CPU_EIST_ENABLED = 14;
        public const int PROPERTY_ID_CPU_HAS_XD_BIT = 15;
        public const int PROPERTY_ID_CPU_HAS_VT = 16;
        public const int PROPERTY_ID_CPU_HAS_IDAT = 17;
        public const int PROPERTY_ID_CPU_HAS_EPT = 18;
        public const int PROPERTY_ID_CPU_HAS_TDP = 19;
      
        /// <summary>
        /// Each value has exactly one bit set, so flags combine with | and are tested with &amp;; a
        /// mask holding HT and VT is 0x400 | 0x8000 = 0x8400. They are typed long although the
        /// highest, 0x40000, fits in an int, so combined masks are long as well.
        /// </summary>
        public const long ATTRIB_CPU_SUPPORTED = 0x00000001;
        public const long ATTRIB_CPU_FDIV_ISSUE = 0x00000002;
        public const long ATTRIB_CPU_SUPPORT_SPEED_TEST = 0x00000004;
        public const long ATTRIB_CPU_MOBILE = 0x00000008;
        public const long ATTRIB_CPU_IST_ENABLED = 0x00000010;
        public const long ATTRIB_CPU_DESKTOP = 0x00000020;
        public const long ATTRIB_CPU_SERVER = 0x00000040;
        public const long ATTRIB_CPU_CELERON = 0x00000080;
        public const long ATTRIB_CPU_PRODUCTION = 0x00000100;
        public const long ATTRIB_CPU_HAS_EXP_SPEEDS = 0x00000200;
        public const long ATTRIB_CPU_HAS_HT = 0x00000400;
        public const long ATTRIB_CPU_HAS_EM64T = 0x00000800;
        public const long ATTRIB_CPU_HAS_CPU_NUM = 0x00001000;
        public const long ATTRIB_CPU_EIST_ENABLED = 0x00002000;
        public const long ATTRIB_CPU_HAS_XD_BIT = 0x00004000;
        public const long ATTRIB_CPU_HAS_VT = 0x00008000;
        public const long ATTRIB_CPU_HAS_IDAT = 0x00010000;
        public const long ATTRIB_CPU_HAS_EPT = 0x00020000;
        /// <summary>
        /// This flag uses bit 18, the highest in the set; following the pattern, a next flag would
        /// be 0x80000 and pair with property ID 20.
        /// </summary>
        public const long ATTRIB_CPU_HAS_TDP = 0x00040000;

        /// <summary>
        /// Family numbers share values with unrelated constants, for example CPU_FAMILY_WILLAMETTE
        /// and CPU_TANNER_SERVER are both 15, so a number's meaning depends on which field it was
        /// read from.
        /// </summary>
        public const int CPU_FAMILY_PENTIUM = 5;
        public const int CPU_FAMILY_PIII = 6;
        public const int CPU_FAMILY_WILLAMETTE = 15;

        /// <summary>
        /// Codes 0 to 4 name general outcomes (unknown, non-Intel, non-Intel by string, not
        /// supported, future) rather than specific models; model codes begin at 5.
        /// </summary>
        public const int CPU_UNKNOWN = 0;
        public const int CPU_NON_INTEL = 1;
        public const int CPU_NON_INTEL_STRING = 2;
        public const int CPU_NOT_SUPPORTED = 3;
        public const int CPU_FUTURE = 4;
        public const int CPU_DESCHUTES_DESKTOP = 5;
        public const int CPU_DESCHUTES_SERVER = 6;
        public const int CPU_DESCHUTES_MOBILE = 7;
        public const int CPU_COVINGTON = 8;
        public const int CPU_DESCHUTES_OVERDRIVE = 9;
        public const int CPU_MENDOCINO_DESKTOP = 10;
        public const int CPU_MENDOCINO_MOBILE = 11;
        public const int CPU_DIXON_MOBILE = 12;
        public const int CPU_DIXON128_MOBILE = 13;
        public const int CPU_KATMAI_DESKTOP = 14;
        public const int CPU_TANNER_SERVER = 15;
        /// <summary>
        /// The sequence skips 16 here and 24 further down; no constant in this class has either
        /// value.
        /// </summary>
        public const int CPU_PENTIUM = 17;
        public const int CPU_PENTIUM_WITH_MMX = 18;
        public const int CPU_PENTIUM_OD_FOR_P5 = 19;
        public const int CPU_PENTIUM_OD_FOR_486 = 20;
        public const int CPU_PENTIUM_OD_WITH_MMX_FOR_P5 = 21;
        public const int CPU_PENTIUM_OD_WITH_MMX = 22;
        public const int CPU_PENTIUM_PRO = 23;
        public const int CPU_PII_OD_WITH_MMX_FOR_P6 = 25;
        public const int CPU_COPPERMINE_DESKTOP = 26;
        public const int CPU_CASCADES_SERVER = 27;
        public const int CPU_COPPERMINE_CELERON = 28;
        public const int CPU_COPPERMINE_MOBILE = 29;
        public const int CPU_COPPERMINE_MOBILE_IST = 30;
        public const int CPU_COPPERMINE_MOBILE_CELERON = 31;
        public const int CPU_KATMAI_500 = 32;
        public const int CPU_KATMAI_533 = 33;
        public const int CPU_CU_500 = 34;
        public const int CPU_CU_533 = 35;
        public const int CPU_KATMAI_550 = 36;
        public const int CPU_CU_550 = 37;
        public const int CPU_KATMAI_600 = 38;
        public const int CPU_KATMAI_600B = 39;
        public const int CPU_CU_600 = 40;
        public const int CPU_CU_600EB = 41;
        public const int CPU_CU_800EB = 42;
        public const int CPU_TUALATIN_SERVER = 43;
        public const int CPU_TUALATIN_DESKTOP = 44;
        public const int CPU_TUALATIN_MOBILE = 45;
        public const int CPU_TUALATIN_CELERON = 46;
        public const int CPU_TUALATIN_MOBILE_CELERON = 47;
        public const int CPU_P4_DESKTOP = 48;
        public const int CPU_P4_SERVER = 49;
        public const int CPU_P4_CELERON = 50;
        public const int CPU_MOBILE_P4 = 51;
        public const int CPU_MOBILE_P4_IST = 52;
        public const int CPU_MOBILE_P4_CELERON = 53;
        public const int CPU_BANIAS_MOBILE = 54;
        public const int CPU_BANIAS_CELERON = 55;
        public const int CPU_NAME_INTEL_SAMPLE = 56;
        public const int CPU_BANIAS_CELERON_M = 57;
        public const int CPU_P4_CELERON_D = 58;
        public const int CPU_PENTIUM_D = 59;
        public const int CPU_YONAH_MOBILE_SOLO = 60;
        public const int CPU_YONAH_MOBILE_DUO = 61;
        public const int CPU_YONAH_MOBILE = 62;
        public const int CPU_YONAH_CELERON_M = 63;
        public const int CPU_YONAH_SERVER = 64;
        public const int CPU_CONROE_DESKTOP = 65;
        public const int CPU_CONROE_EXTREME = 66;
        public const int CPU_MEROM_MOBILE = 67;
        public const int CPU_WOODCREST_SERVER = 68;
        public const int CPU_YONAH_PENTIUM = 69;
        public const int CPU_KENTSFIELD_EXTREME = 70;
        public const int CPU_KENTSFIELD_DESKTOP = 71;
        public const int CPU_MEROM_PENTIUM = 72;
        public const int CPU_MEROM_CELERON = 73;
        public const int CPU_YONAH_CELERON = 74;
        public const int CPU_MEROM_CELERON_M = 75;
        public const int CPU_CONROE_SOLO = 76;
        public const int CPU_CELERON_DUAL = 77;
        public const int CPU_ATOM = 78;
        public const int CPU_NEHALEM_XEON = 79;
        public const int CPU_CORE_I7_DESKTOP = 80;
        public const int CPU_CORE_I7_EXTREME = 81;
        public const int CPU_PENRYN_PENTIUM = 82;
        public const int CPU_PENRYN_CELERON = 83;
        public const int CPU_NEHALEM_XEON_EX = 84;
        public const int CPU_CORE_I5_DESKTOP = 85;
        public const int CPU_CORE_I3_DESKTOP = 86;
        /// <summary>
        /// Values 87 to 90 are skipped between CPU_CORE_I3_DESKTOP (86) and this constant.
        /// </summary>
        public const int CPU_CLARKDALE_PENTIUM = 91;
        public const int CPU_CLARKDALE_CELERON = 92;
        public const int CPU_CELERON = 93;
        public const int CPU_SANDY_XEON = 94;
        public const int CPU_SANDY_XEON_EX = 95;
        public const int CPU_SANDY_CELERON = 96;
        public const int CPU_SANDY_PENTIUM = 97;
        public const int CPU_HASWELL_XEON = 98;
        public const int CPU_HASWELL_XEON_EX = 99;
        public const int CPU_HASWELL_CELERON = 100;
        public const int CPU_HASWELL_PENTIUM = 101;
        public const int CPU_BAYTRAIL_CELERON = 102;
        public const int CPU_BAYTRAIL_PENTIUM = 103;
        public const int CPU_BRASWELL_CELERON = 104;
        public const int CPU_BRASWELL_PENTIUM = 105;
        public const int CPU_BRASWELL_ATOM = 106;
        public const int CPU_BROADWELL_XEON_EX = 107;
        public const int CPU_BROADWELL_CELERON = 108;
        public const int CPU_BROADWELL_PENTIUM = 109;
        public const int CPU_BROADWELL_XEON = 110;
        public const int CPU_CORE_M = 111;

        /// <summary>
        /// From here the codes run without gaps up to 145, grouped only by blank lines; a reused
        /// value would be indistinguishable from an existing model, so a new entry needs an unused
        /// number such as 146.
        /// </summary>
        public const int CPU_SKYLAKE_CORE_M3_MOBILE = 112;
        public const int CPU_SKYLAKE_CORE_M5_MOBILE = 113;
        public const int CPU_SKYLAKE_CORE_M7_MOBILE = 114;
        public const int CPU_SKYLAKE_CORE_I3_MOBILE = 115;
        public const int CPU_SKYLAKE_CORE_I5_MOBILE = 116;
        public const int CPU_SKYLAKE_CORE_I7_MOBILE = 117;
        public const int CPU_SKYLAKE_CORE_I7_MOBILE_EXTREME = 118;
        public const int CPU_SKYLAKE_CORE_I3_DESKTOP = 119;
        public const int CPU_SKYLAKE_CORE_I5_DESKTOP = 120;
        public const int CPU_SKYLAKE_CORE_I7_DESKTOP = 121;
        public const int CPU_SKYLAKE_CELERON = 122;
        public const int CPU_SKYLAKE_PENTIUM = 123;
        public const int CPU_SKYLAKE_XEON = 124;
        public const int CPU_SKYLAKE_XEON_EX = 125;

        public const int CPU_SKYLAKE_CORE_M = 126;
        public const int CPU_SKYLAKE_CORE_I7_DESKTOP_EXTREME = 127;
        public const int CPU_SKYLAKE_CORE_M7_EXTREME = 128;

        public const int CPU_BROADWELL_D_XEON = 129;
        public const int CPU_SKYLAKE_D_XEON = 130;

        public const int CPU_KABYLAKE_CORE_I3_DESKTOP = 131;
        public const int CPU_KABYLAKE_CORE_I5_DESKTOP = 132;
        public const int CPU_KABYLAKE_CORE_I7_DESKTOP = 133;
        public const int CPU_KABYLAKE_CORE_I3_MOBILE = 134;
        public const int CPU_KABYLAKE_CORE_I5_MOBILE = 135;
        public const int CPU_KABYLAKE_CORE_I7_MOBILE = 136;
        public const int CPU_KABYLAKE_CORE_M3_MOBILE = 137;

        public const int CPU_SKYLAKE_CORE_X_I7_DESKTOP = 138;
        public const int CPU_SKYLAKE_CORE_X_I9_DESKTOP = 139;
        public const int CPU_KABYLAKE_CORE_X_I5_DESKTOP = 140;
        public const int CPU_KABYLAKE_CORE_X_I7_DESKTOP = 141;

        public const int CPU_SKYLAKE_XEON_PLATINUM = 142;
        public const int CPU_SKYLAKE_XEON_GOLD = 143;
        public const int CPU_SKYLAKE_XEON_SILVER = 144;
        public const int CPU_SKYLAKE_XEON_BRONZE = 145;

        /// <summary>
        /// Form codes use -2 for unknown and -1 for not applicable, so real package codes start at
        /// 0 and a zero value means FORM_SECC rather than absence.
        /// </summary>
        public const int FORM_UNKNOWN = -2;
        public const int FORM_NA = -1;
        public const int FORM_SECC = 0;
        public const int FORM_SC330 = 1;
        public const int FORM_FCPGA = 2;
        public const int FORM_PPGA = 3;
        public const int FORM_MC = 4;
        public const int FORM_MM = 5;
        public const int FORM_UPGA = 6;
        public const int FORM_SEPP = 7;
        public const int FORM_OLGA = 8;
        /// <summary>
        /// The form list jumps from 8 to 13, leaving 9 to 12 unnamed. C# names are case-sensitive,
        /// so FORM_UPGA (6) and FORM_uPGA (19) are separate constants with different values, as are
        /// the two BGA spellings FORM_UFCBGA and FORM_uBGA.
        /// </summary>
        public const int FORM_UFCPGA = 13;
        public const int FORM_UFCBGA = 14;
        public const int FORM_UFCPGA_BGA = 15;
        public const int FORM_FCPGA2 = 16;
        public const int FORM_OOI = 17;
        public const int FORM_LGA775 = 18;
        public const int FORM_uPGA = 19;
        public const int FORM_LGA771 = 20;
        public const int FORM_LGA1366 = 21;
        public const int FORM_LGA1156 = 22;
        public const int FORM_uBGA = 23;
        public const int FORM_uPGA_BGA = 24;
        public const int FORM_LGA1567 = 25;
        public const int FORM_LGA1155 = 26;
        public const int FORM_LGA2011 = 27;
        public const int FORM_LGA1356 = 28;
        public const int FORM_LGA1150 = 29;
        public const int FORM_LGA1151 = 30;
        public const int FORM_LGA1440 = 31;
        public const int FORM_BGA1356 = 32;
        public const int FORM_LGA3647 = 33;
        public const int FORM_LGA2066 = 34;

        /// <summary>
        /// Cache-level selectors numbered 0 to 3 without gaps: L1 data, L1 instruction, L2 and L3.
        /// </summary>
        public const int QUERY_L1_D = 0;
        public const int QUERY_L1_I = 1;
        public const int QUERY_L2 = 2;
        public const int QUERY_L3 = 3;

        // Results for CheckXX
        public const int FeatureIdMMX = 10;
        /// <summary>
        /// Feature result codes rise in steps of 10 from 10 (MMX) to 150 (AES). Four names,
        /// FeatureEM64T, FeatureVT, FeatureEPT and FeatureIDAT, lack the Id prefix, so search by
        /// full name or by value.
        /// </summary>
        public const int FeatureIdSSE = 20;
        public const int FeatureIdSSE2 = 30;
        public const int FeatureIdNetBurst = 40;
        public const int FeatureIdHTEnabled = 50;
        public const int FeatureIdSSE3 = 60;
        public const int FeatureEM64T = 70;
        public const int FeatureIdXD = 80;
        public const int FeatureIdC1E = 90;
        public const int FeatureVT = 100;
        public const int FeatureEPT = 110;
        public const int FeatureIDAT = 120;
        public const int FeatureIdSSE4 = 130;
        public const int FeatureIdAVX = 140;
        public const int FeatureIdAES = 150;
    }
}
