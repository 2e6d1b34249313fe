using System;
using System.IO;
using System.Reflection;

namespace ProcID.Utils
{
    /// <summary>
    /// Constants and shared types: registry names, labels, log paths, update settings and the
    /// processor information that detection fills.
    /// </summary>
    public class Common
    {
        public static readonly string CURRENT_VERSION = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// Name of the process environment variable that holds the start mode ("q": quiet).
        /// </summary>
        public const string Env_Mode = "PROCID_MODE";

        // Registry: HKCU\Software\<vendor>\<product>, with the update settings under Updates.
        public const string RKey_Softwares = "Software";
        public const string RKey_Intel = "ProcID";
        public const string RKey_ProcID = "ProcID";
        public const string RKey_Updates = "Updates";
        public const string RValue_Language = "Language";
        public const string RValue_AutoUpdate = "AutoUpdate";
        public const string RValue_EulaAccepted = "EulaAccepted";
        public const string RValue_PrivacyAccepted = "PrivacyAccepted";
        public const string RValue_DisplayPrivacy = "DisplayPrivacy";
        public const string RValue_TimeStamp = "InstallTimeStamp";
        public const string RValue_Accepted = "1";
        public const string RValue_Declined = "0";

        public const string Label_Enabled = "Enabled";
        public const string Label_Disabled = "Disabled";
        public const string Label_Yes = "Yes";
        public const string Label_No = "No";

        public static readonly string LOG_DIRECTORY_PATH = Path.Combine(Path.GetTempPath(), "ProcID");
        public static readonly string LOG_FILE_PATH = Path.Combine(LOG_DIRECTORY_PATH, "ProcID.log");

        // Self update: the manifest on the update host, whose name IsConnected resolves.
        public const string PingSite = "update.procid.example";
        public const string UPDATE_MANIFEST_URL = "https://" + PingSite + "/procid/manifest.xml";
        public const string UPDATE_PRODUCT_NAME = "ProcID";
        public const string UPDATE_PLATFORM = "x64";

        /// <summary>
        /// E_FAIL, the general failure HRESULT.
        /// </summary>
        public const int RPG_RT_E_FAIL = unchecked((int)0x80004005);

        public enum LOG_LEVEL
        {
            TRACE,
            INFO,
            ERROR
        }

        /// <summary>
        /// The frequency page variant MainWindow.SetFreqPage shows.
        /// </summary>
        public enum FreqPage
        {
            Future,
            FreqPage1,
            FreqPage2,
            FreqPage3,
            FreqPage4
        }

        /// <summary>
        /// Tri-state answer, as PMConstants.YES / NO / UNSURE.
        /// </summary>
        public enum ValueFlg
        {
            VALUE_UNSURE = PMConstants.UNSURE,
            VALUE_NO = PMConstants.NO,
            VALUE_YES = PMConstants.YES
        }

        /// <summary>
        /// What detection knows of one processor package. Counts, flags and codes follow
        /// PMConstants; caches are in KB with their unit code and the number of instances per
        /// package (-1: not available, 0: none).
        /// </summary>
        public struct ProcessorInfoStruct
        {
            public int iCurrentCPU;
            public int iTotalCores;
            public int iTotalCPU;
            public int iDisabledCoreCount;
            public bool bCMPEnabled;
            public int iIsServer;
            public int iIsProduction;
            public int iCPUName;
            public int iLoadedPM;
            public string strVendor;
            public string strCPUBrand;
            public string strGFXName;
            public string strPackageName;
            public string strPCGIndicator;
            public int iType;
            public int iFamily;
            public int iModel;
            public int iExtModel;
            public int iStepping;
            public uint dwMaxCPUID;
            public ValueFlg vMicroCodeRevisionAvailable;
            public uint dwMicroCodeRevision;
            public int iL1ICache;
            public int iL1ICacheUnit;
            public int iL1IMultiplier;
            public int iL1DCache;
            public int iL1DCacheUnit;
            public int iL1DMultiplier;
            public int iL2Cache;
            public int iL2CacheUnit;
            public int iL2Multiplier;
            public int iL3Cache;
            public int iL3CacheUnit;
            public int iL3Multiplier;
            public int iEISTEnabled;
            public bool bHasMMX;
            public bool bHasSSE;
            public bool bHasSSE2;
            public bool bHasSSE3;
            public bool bHasSSE4;
            public bool bHasAES;
            public bool bHasAVX;
            public int iHasC1E;
            public int iHasXDBit;
            public int iHasHT;
            public ValueFlg vHTEnabled;
            public int iHasEM64T;
            public ValueFlg vEM64TEnabled;
            public int iHasVT;
            public ValueFlg vVTCapable;
            public int iHasEPT;
            public int iGFXDisabled;
            public string iConvertedTDPValue;
            public int iSupportSpeedTest;
            public int iHasExpectedSpeeds;
            public float fCPUFreqReported;
            public float fCPUFreqReported2;
            public float fCPUFreqExpected;
            public float fFSBFreqReported;
            public float fFSBFreqExpected;
            public int iSupportQPI;
            public float fIMCFreqReported;
            public float fIMCFreqExpected;
            public float fQPIFreqReported;
            public float fQPIFreqExpected;
        }
    }
}
