namespace ProcID.Properties {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class strings {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal strings() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("ProcID.Properties.strings", typeof(strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string ACCEPT_AND_LAUNCH {
            get {
                return ResourceManager.GetString("ACCEPT_AND_LAUNCH", resourceCulture);
            }
        }
        
        public static string APPLICATION_NAME {
            get {
                return ResourceManager.GetString("APPLICATION_NAME", resourceCulture);
            }
        }
        
        public static string CLICK_HERE {
            get {
                return ResourceManager.GetString("CLICK_HERE", resourceCulture);
            }
        }
        
        public static string DECLINE_AND_CLOSE {
            get {
                return ResourceManager.GetString("DECLINE_AND_CLOSE", resourceCulture);
            }
        }
        
        public static string DEFAULT_BRANDSTRING {
            get {
                return ResourceManager.GetString("DEFAULT_BRANDSTRING", resourceCulture);
            }
        }
        
        public static string DEFAULT_GFX {
            get {
                return ResourceManager.GetString("DEFAULT_GFX", resourceCulture);
            }
        }
        
        public static string DISCLAIMER_PERFORMANCE_NUMBER {
            get {
                return ResourceManager.GetString("DISCLAIMER_PERFORMANCE_NUMBER", resourceCulture);
            }
        }
        
        public static string HEADER_CPU_TECHNOLOGY_TAB {
            get {
                return ResourceManager.GetString("HEADER_CPU_TECHNOLOGY_TAB", resourceCulture);
            }
        }
        
        public static string HEADER_CPUID_TAB {
            get {
                return ResourceManager.GetString("HEADER_CPUID_TAB", resourceCulture);
            }
        }
        
        public static string HEADER_FREQUENCY_TAB {
            get {
                return ResourceManager.GetString("HEADER_FREQUENCY_TAB", resourceCulture);
            }
        }
        
        public static string HEADER_PROCESSOR_CLASSIFICATION {
            get {
                return ResourceManager.GetString("HEADER_PROCESSOR_CLASSIFICATION", resourceCulture);
            }
        }
        
        public static string HEADER_PROCESSOR_DETAILS {
            get {
                return ResourceManager.GetString("HEADER_PROCESSOR_DETAILS", resourceCulture);
            }
        }
        
        public static string HEADER_TOOLS_TAB {
            get {
                return ResourceManager.GetString("HEADER_TOOLS_TAB", resourceCulture);
            }
        }
        
        public static string INTEL_WEBPAGE {
            get {
                return ResourceManager.GetString("INTEL_WEBPAGE", resourceCulture);
            }
        }
        
        public static string LABEL_ACCEPT {
            get {
                return ResourceManager.GetString("LABEL_ACCEPT", resourceCulture);
            }
        }
        
        public static string LABEL_ADDITIONAL_INFORMATION {
            get {
                return ResourceManager.GetString("LABEL_ADDITIONAL_INFORMATION", resourceCulture);
            }
        }
        
        public static string LABEL_ADVANCED_TECH {
            get {
                return ResourceManager.GetString("LABEL_ADVANCED_TECH", resourceCulture);
            }
        }
        
        public static string LABEL_ADVISORY {
            get {
                return ResourceManager.GetString("LABEL_ADVISORY", resourceCulture);
            }
        }
        
        public static string LABEL_BASE_FREQ {
            get {
                return ResourceManager.GetString("LABEL_BASE_FREQ", resourceCulture);
            }
        }
        
        public static string LABEL_CANCEL {
            get {
                return ResourceManager.GetString("LABEL_CANCEL", resourceCulture);
            }
        }
        
        public static string LABEL_CHECK_UPDATES {
            get {
                return ResourceManager.GetString("LABEL_CHECK_UPDATES", resourceCulture);
            }
        }
        
        public static string LABEL_CLOSE {
            get {
                return ResourceManager.GetString("LABEL_CLOSE", resourceCulture);
            }
        }
        
        public static string LABEL_COPYRIGHT_2020 {
            get {
                return ResourceManager.GetString("LABEL_COPYRIGHT_2020", resourceCulture);
            }
        }
        
        public static string LABEL_CPAGE_64ARCH {
            get {
                return ResourceManager.GetString("LABEL_CPAGE_64ARCH", resourceCulture);
            }
        }
        
        public static string LABEL_CPAGE_AES_INSTRUCTION {
            get {
                return ResourceManager.GetString("LABEL_CPAGE_AES_INSTRUCTION", resourceCulture);
            }
        }
        
        public static string LABEL_CPAGE_AVX {
            get {
                return ResourceManager.GetString("LABEL_CPAGE_AVX", resourceCulture);
            }
        }
        
        public static string LABEL_CPAGE_EIST {
            get {
                return ResourceManager.GetString("LABEL_CPAGE_EIST", resourceCulture);
            }
        }
        
        public static string LABEL_CPAGE_ENHANCED_HALT_STATE {
            get {
                return ResourceManager.GetString("LABEL_CPAGE_ENHANCED_HALT_STATE", resourceCulture);
            }
        }
        
        public static string LABEL_CPAGE_EXECUTE_DISABLE_BITS {
            get {
                return ResourceManager.GetString("LABEL_CPAGE_EXECUTE_DISABLE_BITS", resourceCulture);
            }
        }
        
        public static string LABEL_CPAGE_EXTENDED_PAGE_TABLES {
            get {
                return ResourceManager.GetString("LABEL_CPAGE_EXTENDED_PAGE_TABLES", resourceCulture);
            }
        }
        
        public static string LABEL_CPAGE_HYPERTHREADING {
            get {
                return ResourceManager.GetString("LABEL_CPAGE_HYPERTHREADING", resourceCulture);
            }
        }
        
        public static string LABEL_CPAGE_SPEEDSTEP_TECH {
            get {
                return ResourceManager.GetString("LABEL_CPAGE_SPEEDSTEP_TECH", resourceCulture);
            }
        }
        
        public static string LABEL_CPAGE_SSE {
            get {
                return ResourceManager.GetString("LABEL_CPAGE_SSE", resourceCulture);
            }
        }
        
        public static string LABEL_CPAGE_SSE2 {
            get {
                return ResourceManager.GetString("LABEL_CPAGE_SSE2", resourceCulture);
            }
        }
        
        public static string LABEL_CPAGE_SSE3 {
            get {
                return ResourceManager.GetString("LABEL_CPAGE_SSE3", resourceCulture);
            }
        }
        
        public static string LABEL_CPAGE_SSE4 {
            get {
                return ResourceManager.GetString("LABEL_CPAGE_SSE4", resourceCulture);
            }
        }
        
        public static string LABEL_CPAGE_VIRTUALIZATION {
            get {
                return ResourceManager.GetString("LABEL_CPAGE_VIRTUALIZATION", resourceCulture);
            }
        }
        
        public static string LABEL_CPU_GENUINE {
            get {
                return ResourceManager.GetString("LABEL_CPU_GENUINE", resourceCulture);
            }
        }
        
        public static string LABEL_CPUIDPAGE_CHIPSETID {
            get {
                return ResourceManager.GetString("LABEL_CPUIDPAGE_CHIPSETID", resourceCulture);
            }
        }
        
        public static string LABEL_CPUIDPAGE_CPU_FAMILY {
            get {
                return ResourceManager.GetString("LABEL_CPUIDPAGE_CPU_FAMILY", resourceCulture);
            }
        }
        
        public static string LABEL_CPUIDPAGE_CPU_MODEL {
            get {
                return ResourceManager.GetString("LABEL_CPUIDPAGE_CPU_MODEL", resourceCulture);
            }
        }
        
        public static string LABEL_CPUIDPAGE_CPU_REVISION {
            get {
                return ResourceManager.GetString("LABEL_CPUIDPAGE_CPU_REVISION", resourceCulture);
            }
        }
        
        public static string LABEL_CPUIDPAGE_CPU_STEPPING {
            get {
                return ResourceManager.GetString("LABEL_CPUIDPAGE_CPU_STEPPING", resourceCulture);
            }
        }
        
        public static string LABEL_CPUIDPAGE_CPU_TYPE {
            get {
                return ResourceManager.GetString("LABEL_CPUIDPAGE_CPU_TYPE", resourceCulture);
            }
        }
        
        public static string LABEL_CPUIDPAGE_CPUID {
            get {
                return ResourceManager.GetString("LABEL_CPUIDPAGE_CPUID", resourceCulture);
            }
        }
        
        public static string LABEL_CPUIDPAGE_GRAPHICS {
            get {
                return ResourceManager.GetString("LABEL_CPUIDPAGE_GRAPHICS", resourceCulture);
            }
        }
        
        public static string LABEL_CPUIDPAGE_L1_D_CACHE {
            get {
                return ResourceManager.GetString("LABEL_CPUIDPAGE_L1_D_CACHE", resourceCulture);
            }
        }
        
        public static string LABEL_CPUIDPAGE_L1_I_CACHE {
            get {
                return ResourceManager.GetString("LABEL_CPUIDPAGE_L1_I_CACHE", resourceCulture);
            }
        }
        
        public static string LABEL_CPUIDPAGE_L1_T_CACHE {
            get {
                return ResourceManager.GetString("LABEL_CPUIDPAGE_L1_T_CACHE", resourceCulture);
            }
        }
        
        public static string LABEL_CPUIDPAGE_L2_CACHE {
            get {
                return ResourceManager.GetString("LABEL_CPUIDPAGE_L2_CACHE", resourceCulture);
            }
        }
        
        public static string LABEL_CPUIDPAGE_L3_CACHE {
            get {
                return ResourceManager.GetString("LABEL_CPUIDPAGE_L3_CACHE", resourceCulture);
            }
        }
        
        public static string LABEL_CPUIDPAGE_PACKAGING {
            get {
                return ResourceManager.GetString("LABEL_CPUIDPAGE_PACKAGING", resourceCulture);
            }
        }
        
        public static string LABEL_CPUIDPAGE_PCG {
            get {
                return ResourceManager.GetString("LABEL_CPUIDPAGE_PCG", resourceCulture);
            }
        }
        
        public static string LABEL_CPUIDPAGE_PROCESSOR_CLASSIFICATION {
            get {
                return ResourceManager.GetString("LABEL_CPUIDPAGE_PROCESSOR_CLASSIFICATION", resourceCulture);
            }
        }
        
        public static string LABEL_CPUIDPAGE_PROCESSOR_DETAILS {
            get {
                return ResourceManager.GetString("LABEL_CPUIDPAGE_PROCESSOR_DETAILS", resourceCulture);
            }
        }
        
        public static string LABEL_CTDP_DOWN {
            get {
                return ResourceManager.GetString("LABEL_CTDP_DOWN", resourceCulture);
            }
        }
        
        public static string LABEL_CTDP_UP {
            get {
                return ResourceManager.GetString("LABEL_CTDP_UP", resourceCulture);
            }
        }
        
        public static string LABEL_DECLINE {
            get {
                return ResourceManager.GetString("LABEL_DECLINE", resourceCulture);
            }
        }
        
        public static string LABEL_DISABLED {
            get {
                return ResourceManager.GetString("LABEL_DISABLED", resourceCulture);
            }
        }
        
        public static string LABEL_DONT_SHOW_AGAIN {
            get {
                return ResourceManager.GetString("LABEL_DONT_SHOW_AGAIN", resourceCulture);
            }
        }
        
        public static string LABEL_DOT {
            get {
                return ResourceManager.GetString("LABEL_DOT", resourceCulture);
            }
        }
        
        public static string LABEL_ERROR {
            get {
                return ResourceManager.GetString("LABEL_ERROR", resourceCulture);
            }
        }
        
        public static string LABEL_EULA_DISCLAIMER {
            get {
                return ResourceManager.GetString("LABEL_EULA_DISCLAIMER", resourceCulture);
            }
        }
        
        public static string LABEL_EULA_READ {
            get {
                return ResourceManager.GetString("LABEL_EULA_READ", resourceCulture);
            }
        }
        
        public static string LABEL_FLAW_NOTICE {
            get {
                return ResourceManager.GetString("LABEL_FLAW_NOTICE", resourceCulture);
            }
        }
        
        public static string LABEL_FPAGE_BUS_SPEED {
            get {
                return ResourceManager.GetString("LABEL_FPAGE_BUS_SPEED", resourceCulture);
            }
        }
        
        public static string LABEL_FPAGE_CORE_COUNT {
            get {
                return ResourceManager.GetString("LABEL_FPAGE_CORE_COUNT", resourceCulture);
            }
        }
        
        public static string LABEL_FPAGE_CPU_SPEED {
            get {
                return ResourceManager.GetString("LABEL_FPAGE_CPU_SPEED", resourceCulture);
            }
        }
        
        public static string LABEL_FPAGE_EXPECTED {
            get {
                return ResourceManager.GetString("LABEL_FPAGE_EXPECTED", resourceCulture);
            }
        }
        
        public static string LABEL_FPAGE_IMC_SPEED {
            get {
                return ResourceManager.GetString("LABEL_FPAGE_IMC_SPEED", resourceCulture);
            }
        }
        
        public static string LABEL_FPAGE_L2_CACHE {
            get {
                return ResourceManager.GetString("LABEL_FPAGE_L2_CACHE", resourceCulture);
            }
        }
        
        public static string LABEL_FPAGE_L3_CACHE {
            get {
                return ResourceManager.GetString("LABEL_FPAGE_L3_CACHE", resourceCulture);
            }
        }
        
        public static string LABEL_FPAGE_OVERCLOCKED {
            get {
                return ResourceManager.GetString("LABEL_FPAGE_OVERCLOCKED", resourceCulture);
            }
        }
        
        public static string LABEL_FPAGE_QPI_SPEED {
            get {
                return ResourceManager.GetString("LABEL_FPAGE_QPI_SPEED", resourceCulture);
            }
        }
        
        public static string LABEL_FPAGE_REPORTED {
            get {
                return ResourceManager.GetString("LABEL_FPAGE_REPORTED", resourceCulture);
            }
        }
        
        public static string LABEL_FPAGE_REPORTED_CORE1 {
            get {
                return ResourceManager.GetString("LABEL_FPAGE_REPORTED_CORE1", resourceCulture);
            }
        }
        
        public static string LABEL_FPAGE_REPORTED_CORE2 {
            get {
                return ResourceManager.GetString("LABEL_FPAGE_REPORTED_CORE2", resourceCulture);
            }
        }
        
        public static string LABEL_FPAGE_REPORTED_CORE3 {
            get {
                return ResourceManager.GetString("LABEL_FPAGE_REPORTED_CORE3", resourceCulture);
            }
        }
        
        public static string LABEL_FPAGE_REPORTED_CORE4 {
            get {
                return ResourceManager.GetString("LABEL_FPAGE_REPORTED_CORE4", resourceCulture);
            }
        }
        
        public static string LABEL_FPAGE_SPEED {
            get {
                return ResourceManager.GetString("LABEL_FPAGE_SPEED", resourceCulture);
            }
        }
        
        public static string LABEL_FPAGE_SYSTEM_BUS {
            get {
                return ResourceManager.GetString("LABEL_FPAGE_SYSTEM_BUS", resourceCulture);
            }
        }
        
        public static string LABEL_FPAGE_THREAD {
            get {
                return ResourceManager.GetString("LABEL_FPAGE_THREAD", resourceCulture);
            }
        }
        
        public static string LABEL_FREQ_MAX {
            get {
                return ResourceManager.GetString("LABEL_FREQ_MAX", resourceCulture);
            }
        }
        
        public static string LABEL_FREQ_REPORTED {
            get {
                return ResourceManager.GetString("LABEL_FREQ_REPORTED", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_ADD_IN {
            get {
                return ResourceManager.GetString("LABEL_GFX_ADD_IN", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_2000 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_2000", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_2500 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_2500", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_3000 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_3000", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_400 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_400", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_4000 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_4000", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_405 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_405", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_4200 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_4200", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_4400 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_4400", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_4600 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_4600", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_500 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_500", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_5000 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_5000", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_505 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_505", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_510 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_510", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_5100 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_5100", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_515 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_515", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_520 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_520", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_5200 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_5200", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_530 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_530", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_5300 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_5300", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_535 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_535", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_5500 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_5500", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_5600 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_5600", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_6000 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_6000", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_610 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_610", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_615 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_615", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_620 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_620", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_630 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_630", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_P4600 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_P4600", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_P4700 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_P4700", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_P530 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_P530", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_HD_P630 {
            get {
                return ResourceManager.GetString("LABEL_GFX_HD_P630", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_5100 {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_5100", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_540 {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_540", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_550 {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_550", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_555 {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_555", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_6100 {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_6100", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_PLUS {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_PLUS", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_PLUS_640 {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_PLUS_640", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_PLUS_645 {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_PLUS_645", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_PLUS_650 {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_PLUS_650", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_PLUS_655 {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_PLUS_655", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_PRO {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_PRO", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_PRO_5200 {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_PRO_5200", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_PRO_570 {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_PRO_570", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_PRO_580 {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_PRO_580", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_PRO_6200 {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_PRO_6200", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_PRO_6300 {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_PRO_6300", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_PRO_6300P {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_PRO_6300P", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_PRO_6300S {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_PRO_6300S", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_PRO_P580 {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_PRO_P580", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_IRIS_XE {
            get {
                return ResourceManager.GetString("LABEL_GFX_IRIS_XE", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_RX_VEGA_M_GL {
            get {
                return ResourceManager.GetString("LABEL_GFX_RX_VEGA_M_GL", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_SYSTEM {
            get {
                return ResourceManager.GetString("LABEL_GFX_SYSTEM", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_UHD {
            get {
                return ResourceManager.GetString("LABEL_GFX_UHD", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_UHD_600 {
            get {
                return ResourceManager.GetString("LABEL_GFX_UHD_600", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_UHD_605 {
            get {
                return ResourceManager.GetString("LABEL_GFX_UHD_605", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_UHD_610 {
            get {
                return ResourceManager.GetString("LABEL_GFX_UHD_610", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_UHD_615 {
            get {
                return ResourceManager.GetString("LABEL_GFX_UHD_615", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_UHD_617 {
            get {
                return ResourceManager.GetString("LABEL_GFX_UHD_617", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_UHD_620 {
            get {
                return ResourceManager.GetString("LABEL_GFX_UHD_620", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_UHD_630 {
            get {
                return ResourceManager.GetString("LABEL_GFX_UHD_630", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_UHD_710 {
            get {
                return ResourceManager.GetString("LABEL_GFX_UHD_710", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_UHD_730 {
            get {
                return ResourceManager.GetString("LABEL_GFX_UHD_730", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_UHD_750 {
            get {
                return ResourceManager.GetString("LABEL_GFX_UHD_750", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_UHD_770 {
            get {
                return ResourceManager.GetString("LABEL_GFX_UHD_770", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_UHD_P630 {
            get {
                return ResourceManager.GetString("LABEL_GFX_UHD_P630", resourceCulture);
            }
        }
        
        public static string LABEL_GFX_UHD_P750 {
            get {
                return ResourceManager.GetString("LABEL_GFX_UHD_P750", resourceCulture);
            }
        }
        
        public static string LABEL_INFORMATION {
            get {
                return ResourceManager.GetString("LABEL_INFORMATION", resourceCulture);
            }
        }
        
        public static string LABEL_LICENSE_AGREEMENT {
            get {
                return ResourceManager.GetString("LABEL_LICENSE_AGREEMENT", resourceCulture);
            }
        }
        
        public static string LABEL_LOADING {
            get {
                return ResourceManager.GetString("LABEL_LOADING", resourceCulture);
            }
        }
        
        public static string LABEL_METRIC_BYTE {
            get {
                return ResourceManager.GetString("LABEL_METRIC_BYTE", resourceCulture);
            }
        }
        
        public static string LABEL_METRIC_GHZ {
            get {
                return ResourceManager.GetString("LABEL_METRIC_GHZ", resourceCulture);
            }
        }
        
        public static string LABEL_METRIC_GT {
            get {
                return ResourceManager.GetString("LABEL_METRIC_GT", resourceCulture);
            }
        }
        
        public static string LABEL_METRIC_K {
            get {
                return ResourceManager.GetString("LABEL_METRIC_K", resourceCulture);
            }
        }
        
        public static string LABEL_METRIC_M {
            get {
                return ResourceManager.GetString("LABEL_METRIC_M", resourceCulture);
            }
        }
        
        public static string LABEL_METRIC_MB {
            get {
                return ResourceManager.GetString("LABEL_METRIC_MB", resourceCulture);
            }
        }
        
        public static string LABEL_METRIC_MHZ {
            get {
                return ResourceManager.GetString("LABEL_METRIC_MHZ", resourceCulture);
            }
        }
        
        public static string LABEL_METRIC_UOP {
            get {
                return ResourceManager.GetString("LABEL_METRIC_UOP", resourceCulture);
            }
        }
        
        public static string LABEL_METRIC_W {
            get {
                return ResourceManager.GetString("LABEL_METRIC_W", resourceCulture);
            }
        }
        
        public static string LABEL_MMX {
            get {
                return ResourceManager.GetString("LABEL_MMX", resourceCulture);
            }
        }
        
        public static string LABEL_NA {
            get {
                return ResourceManager.GetString("LABEL_NA", resourceCulture);
            }
        }
        
        public static string LABEL_NO {
            get {
                return ResourceManager.GetString("LABEL_NO", resourceCulture);
            }
        }
        
        public static string LABEL_NOMINAL_TDP {
            get {
                return ResourceManager.GetString("LABEL_NOMINAL_TDP", resourceCulture);
            }
        }
        
        public static string LABEL_NONE {
            get {
                return ResourceManager.GetString("LABEL_NONE", resourceCulture);
            }
        }
        
        public static string LABEL_OK {
            get {
                return ResourceManager.GetString("LABEL_OK", resourceCulture);
            }
        }
        
        public static string LABEL_OPTOUT {
            get {
                return ResourceManager.GetString("LABEL_OPTOUT", resourceCulture);
            }
        }
        
        public static string LABEL_OTHER_FEATURES {
            get {
                return ResourceManager.GetString("LABEL_OTHER_FEATURES", resourceCulture);
            }
        }
        
        public static string LABEL_OTHER_TECH {
            get {
                return ResourceManager.GetString("LABEL_OTHER_TECH", resourceCulture);
            }
        }
        
        public static string LABEL_OVERCLOCKED {
            get {
                return ResourceManager.GetString("LABEL_OVERCLOCKED", resourceCulture);
            }
        }
        
        public static string LABEL_POWERMANAGEMENT_TITLE {
            get {
                return ResourceManager.GetString("LABEL_POWERMANAGEMENT_TITLE", resourceCulture);
            }
        }
        
        public static string LABEL_PRIVACY_PAGE_TITLE {
            get {
                return ResourceManager.GetString("LABEL_PRIVACY_PAGE_TITLE", resourceCulture);
            }
        }
        
        public static string LABEL_PROCESSOR {
            get {
                return ResourceManager.GetString("LABEL_PROCESSOR", resourceCulture);
            }
        }
        
        public static string LABEL_REPORTED_FREQ1 {
            get {
                return ResourceManager.GetString("LABEL_REPORTED_FREQ1", resourceCulture);
            }
        }
        
        public static string LABEL_REPORTED_FREQ2 {
            get {
                return ResourceManager.GetString("LABEL_REPORTED_FREQ2", resourceCulture);
            }
        }
        
        public static string LABEL_REPORTED_FREQ3 {
            get {
                return ResourceManager.GetString("LABEL_REPORTED_FREQ3", resourceCulture);
            }
        }
        
        public static string LABEL_REPORTED_FREQ4 {
            get {
                return ResourceManager.GetString("LABEL_REPORTED_FREQ4", resourceCulture);
            }
        }
        
        public static string LABEL_SHOW_NO_UPDATE {
            get {
                return ResourceManager.GetString("LABEL_SHOW_NO_UPDATE", resourceCulture);
            }
        }
        
        public static string LABEL_SOFTWARE_UPDATE_DISABLED {
            get {
                return ResourceManager.GetString("LABEL_SOFTWARE_UPDATE_DISABLED", resourceCulture);
            }
        }
        
        public static string LABEL_SOFTWARE_UPDATE_ENABLED {
            get {
                return ResourceManager.GetString("LABEL_SOFTWARE_UPDATE_ENABLED", resourceCulture);
            }
        }
        
        public static string LABEL_SPACE {
            get {
                return ResourceManager.GetString("LABEL_SPACE", resourceCulture);
            }
        }
        
        public static string LABEL_STATIC {
            get {
                return ResourceManager.GetString("LABEL_STATIC", resourceCulture);
            }
        }
        
        public static string LABEL_TDP {
            get {
                return ResourceManager.GetString("LABEL_TDP", resourceCulture);
            }
        }
        
        public static string LABEL_TEXT_FILES {
            get {
                return ResourceManager.GetString("LABEL_TEXT_FILES", resourceCulture);
            }
        }
        
        public static string LABEL_TXT_EXTENSION {
            get {
                return ResourceManager.GetString("LABEL_TXT_EXTENSION", resourceCulture);
            }
        }
        
        public static string LABEL_UNKNOWN {
            get {
                return ResourceManager.GetString("LABEL_UNKNOWN", resourceCulture);
            }
        }
        
        public static string LABEL_UTILITY_NOTICE {
            get {
                return ResourceManager.GetString("LABEL_UTILITY_NOTICE", resourceCulture);
            }
        }
        
        public static string LABEL_UTILITY_NOTIFY {
            get {
                return ResourceManager.GetString("LABEL_UTILITY_NOTIFY", resourceCulture);
            }
        }
        
        public static string LABEL_VERSION {
            get {
                return ResourceManager.GetString("LABEL_VERSION", resourceCulture);
            }
        }
        
        public static string LABEL_WEB_UPDATE {
            get {
                return ResourceManager.GetString("LABEL_WEB_UPDATE", resourceCulture);
            }
        }
        
        public static string LABEL_WEBSITE {
            get {
                return ResourceManager.GetString("LABEL_WEBSITE", resourceCulture);
            }
        }
        
        public static string LABEL_WINSPARKLE_LICENSE_AGREEMENT {
            get {
                return ResourceManager.GetString("LABEL_WINSPARKLE_LICENSE_AGREEMENT", resourceCulture);
            }
        }
        
        public static string LABEL_YES {
            get {
                return ResourceManager.GetString("LABEL_YES", resourceCulture);
            }
        }
        
        public static string LINK_AES {
            get {
                return ResourceManager.GetString("LINK_AES", resourceCulture);
            }
        }
        
        public static string LINK_BOOTABLE {
            get {
                return ResourceManager.GetString("LINK_BOOTABLE", resourceCulture);
            }
        }
        
        public static string LINK_FREQID {
            get {
                return ResourceManager.GetString("LINK_FREQID", resourceCulture);
            }
        }
        
        public static string LINK_HYPERTHREADING {
            get {
                return ResourceManager.GetString("LINK_HYPERTHREADING", resourceCulture);
            }
        }
        
        public static string LINK_IPDT {
            get {
                return ResourceManager.GetString("LINK_IPDT", resourceCulture);
            }
        }
        
        public static string LINK_SUPPORT_WEBPAGE {
            get {
                return ResourceManager.GetString("LINK_SUPPORT_WEBPAGE", resourceCulture);
            }
        }
        
        public static string LINK_TURBO {
            get {
                return ResourceManager.GetString("LINK_TURBO", resourceCulture);
            }
        }
        
        public static string LINK_XTU_DOWNLOAD {
            get {
                return ResourceManager.GetString("LINK_XTU_DOWNLOAD", resourceCulture);
            }
        }
        
        public static string MENU_ABOUT {
            get {
                return ResourceManager.GetString("MENU_ABOUT", resourceCulture);
            }
        }
        
        public static string MENU_CONTENT {
            get {
                return ResourceManager.GetString("MENU_CONTENT", resourceCulture);
            }
        }
        
        public static string MENU_CPU {
            get {
                return ResourceManager.GetString("MENU_CPU", resourceCulture);
            }
        }
        
        public static string MENU_CPU_FEATURES {
            get {
                return ResourceManager.GetString("MENU_CPU_FEATURES", resourceCulture);
            }
        }
        
        public static string MENU_CPU1 {
            get {
                return ResourceManager.GetString("MENU_CPU1", resourceCulture);
            }
        }
        
        public static string MENU_EXIT {
            get {
                return ResourceManager.GetString("MENU_EXIT", resourceCulture);
            }
        }
        
        public static string MENU_FILE {
            get {
                return ResourceManager.GetString("MENU_FILE", resourceCulture);
            }
        }
        
        public static string MENU_HELP {
            get {
                return ResourceManager.GetString("MENU_HELP", resourceCulture);
            }
        }
        
        public static string MENU_NEW {
            get {
                return ResourceManager.GetString("MENU_NEW", resourceCulture);
            }
        }
        
        public static string MENU_PROCESSOR {
            get {
                return ResourceManager.GetString("MENU_PROCESSOR", resourceCulture);
            }
        }
        
        public static string MENU_SAVE {
            get {
                return ResourceManager.GetString("MENU_SAVE", resourceCulture);
            }
        }
        
        public static string MENU_UPDATE {
            get {
                return ResourceManager.GetString("MENU_UPDATE", resourceCulture);
            }
        }
        
        public static string MORE_DETAILS {
            get {
                return ResourceManager.GetString("MORE_DETAILS", resourceCulture);
            }
        }
        
        public static string MSF_ERROR_OS_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("MSF_ERROR_OS_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        public static string MSG_ADV_B_ABOVE_SPEC {
            get {
                return ResourceManager.GetString("MSG_ADV_B_ABOVE_SPEC", resourceCulture);
            }
        }
        
        public static string MSG_ADV_POWERMANAGEMENT {
            get {
                return ResourceManager.GetString("MSG_ADV_POWERMANAGEMENT", resourceCulture);
            }
        }
        
        public static string MSG_ADVISORY_P_ABOVE_SPEC {
            get {
                return ResourceManager.GetString("MSG_ADVISORY_P_ABOVE_SPEC", resourceCulture);
            }
        }
        
        public static string MSG_ADVISORY_P_B_WITHIN_SPEC {
            get {
                return ResourceManager.GetString("MSG_ADVISORY_P_B_WITHIN_SPEC", resourceCulture);
            }
        }
        
        public static string MSG_EROR_ADVISORY {
            get {
                return ResourceManager.GetString("MSG_EROR_ADVISORY", resourceCulture);
            }
        }
        
        public static string MSG_ERROR {
            get {
                return ResourceManager.GetString("MSG_ERROR", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_ADVISORY {
            get {
                return ResourceManager.GetString("MSG_ERROR_ADVISORY", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_CODE {
            get {
                return ResourceManager.GetString("MSG_ERROR_CODE", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_DISK_FULL {
            get {
                return ResourceManager.GetString("MSG_ERROR_DISK_FULL", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_DRIVER {
            get {
                return ResourceManager.GetString("MSG_ERROR_DRIVER", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_DRIVER_CREATION_FAIL {
            get {
                return ResourceManager.GetString("MSG_ERROR_DRIVER_CREATION_FAIL", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_FILE_CREATE_WRITE {
            get {
                return ResourceManager.GetString("MSG_ERROR_FILE_CREATE_WRITE", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_FLOATING_POINT_FLAW {
            get {
                return ResourceManager.GetString("MSG_ERROR_FLOATING_POINT_FLAW", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_HACKED {
            get {
                return ResourceManager.GetString("MSG_ERROR_HACKED", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_LICENSE_ERROR {
            get {
                return ResourceManager.GetString("MSG_ERROR_LICENSE_ERROR", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_NO_BROWSER {
            get {
                return ResourceManager.GetString("MSG_ERROR_NO_BROWSER", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_NO_MEMORY {
            get {
                return ResourceManager.GetString("MSG_ERROR_NO_MEMORY", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_NOT_SUPPORTED_PROCESSOR {
            get {
                return ResourceManager.GetString("MSG_ERROR_NOT_SUPPORTED_PROCESSOR", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_NOTSUPPORTED1 {
            get {
                return ResourceManager.GetString("MSG_ERROR_NOTSUPPORTED1", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_NOTSUPPORTED2 {
            get {
                return ResourceManager.GetString("MSG_ERROR_NOTSUPPORTED2", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_OLD_VERSION {
            get {
                return ResourceManager.GetString("MSG_ERROR_OLD_VERSION", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_OLD_VERSION_UPDATE {
            get {
                return ResourceManager.GetString("MSG_ERROR_OLD_VERSION_UPDATE", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_POWER {
            get {
                return ResourceManager.GetString("MSG_ERROR_POWER", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_REG_CREATE_FAIL {
            get {
                return ResourceManager.GetString("MSG_ERROR_REG_CREATE_FAIL", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_REG_SET_FAIL {
            get {
                return ResourceManager.GetString("MSG_ERROR_REG_SET_FAIL", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_RESOURCE_NOT_FOUND {
            get {
                return ResourceManager.GetString("MSG_ERROR_RESOURCE_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_USE_FREQID {
            get {
                return ResourceManager.GetString("MSG_ERROR_USE_FREQID", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_WEBBROWSER_NOTFOUND {
            get {
                return ResourceManager.GetString("MSG_ERROR_WEBBROWSER_NOTFOUND", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_WINSPARKLE_NETWORK {
            get {
                return ResourceManager.GetString("MSG_ERROR_WINSPARKLE_NETWORK", resourceCulture);
            }
        }
        
        public static string MSG_ERROR_WRITE_PROTECTED {
            get {
                return ResourceManager.GetString("MSG_ERROR_WRITE_PROTECTED", resourceCulture);
            }
        }
        
        public static string MSG_INFO_64ARCH_DETAILED {
            get {
                return ResourceManager.GetString("MSG_INFO_64ARCH_DETAILED", resourceCulture);
            }
        }
        
        public static string MSG_INFO_ADV1 {
            get {
                return ResourceManager.GetString("MSG_INFO_ADV1", resourceCulture);
            }
        }
        
        public static string MSG_INFO_ADV4 {
            get {
                return ResourceManager.GetString("MSG_INFO_ADV4", resourceCulture);
            }
        }
        
        public static string MSG_INFO_ADV5 {
            get {
                return ResourceManager.GetString("MSG_INFO_ADV5", resourceCulture);
            }
        }
        
        public static string MSG_INFO_ADVISORY {
            get {
                return ResourceManager.GetString("MSG_INFO_ADVISORY", resourceCulture);
            }
        }
        
        public static string MSG_INFO_ADVISORY_SYSTEM_SUPPORT {
            get {
                return ResourceManager.GetString("MSG_INFO_ADVISORY_SYSTEM_SUPPORT", resourceCulture);
            }
        }
        
        public static string MSG_INFO_AES {
            get {
                return ResourceManager.GetString("MSG_INFO_AES", resourceCulture);
            }
        }
        
        public static string MSG_INFO_AES_DETAILED {
            get {
                return ResourceManager.GetString("MSG_INFO_AES_DETAILED", resourceCulture);
            }
        }
        
        public static string MSG_INFO_BASE_FREQ {
            get {
                return ResourceManager.GetString("MSG_INFO_BASE_FREQ", resourceCulture);
            }
        }
        
        public static string MSG_INFO_BELOW_FREQ {
            get {
                return ResourceManager.GetString("MSG_INFO_BELOW_FREQ", resourceCulture);
            }
        }
        
        public static string MSG_INFO_BUS_OVERCLOCKED {
            get {
                return ResourceManager.GetString("MSG_INFO_BUS_OVERCLOCKED", resourceCulture);
            }
        }
        
        public static string MSG_INFO_BUS_PROC_OVERCLOCKED {
            get {
                return ResourceManager.GetString("MSG_INFO_BUS_PROC_OVERCLOCKED", resourceCulture);
            }
        }
        
        public static string MSG_INFO_CONTACT_MANUFACTURER {
            get {
                return ResourceManager.GetString("MSG_INFO_CONTACT_MANUFACTURER", resourceCulture);
            }
        }
        
        public static string MSG_INFO_FRESHNESS {
            get {
                return ResourceManager.GetString("MSG_INFO_FRESHNESS", resourceCulture);
            }
        }
        
        public static string MSG_INFO_HYPERTHREADING {
            get {
                return ResourceManager.GetString("MSG_INFO_HYPERTHREADING", resourceCulture);
            }
        }
        
        public static string MSG_INFO_HYPERTHREADING_DETAILED1 {
            get {
                return ResourceManager.GetString("MSG_INFO_HYPERTHREADING_DETAILED1", resourceCulture);
            }
        }
        
        public static string MSG_INFO_MAX_FREQ {
            get {
                return ResourceManager.GetString("MSG_INFO_MAX_FREQ", resourceCulture);
            }
        }
        
        public static string MSG_INFO_MOBILE_THROTTLE {
            get {
                return ResourceManager.GetString("MSG_INFO_MOBILE_THROTTLE", resourceCulture);
            }
        }
        
        public static string MSG_INFO_OLD_VERSION {
            get {
                return ResourceManager.GetString("MSG_INFO_OLD_VERSION", resourceCulture);
            }
        }
        
        public static string MSG_INFO_OVERCLOCKED {
            get {
                return ResourceManager.GetString("MSG_INFO_OVERCLOCKED", resourceCulture);
            }
        }
        
        public static string MSG_INFO_PMODE {
            get {
                return ResourceManager.GetString("MSG_INFO_PMODE", resourceCulture);
            }
        }
        
        public static string MSG_INFO_PMODE_BUS_OVERCLOCKED {
            get {
                return ResourceManager.GetString("MSG_INFO_PMODE_BUS_OVERCLOCKED", resourceCulture);
            }
        }
        
        public static string MSG_INFO_PMODE_BUS_PROC_OVERCLOCKED {
            get {
                return ResourceManager.GetString("MSG_INFO_PMODE_BUS_PROC_OVERCLOCKED", resourceCulture);
            }
        }
        
        public static string MSG_INFO_PMODE_OVERCLOCKED {
            get {
                return ResourceManager.GetString("MSG_INFO_PMODE_OVERCLOCKED", resourceCulture);
            }
        }
        
        public static string MSG_INFO_PMODE_WITHIN_FREQ {
            get {
                return ResourceManager.GetString("MSG_INFO_PMODE_WITHIN_FREQ", resourceCulture);
            }
        }
        
        public static string MSG_INFO_PROCESSORDIAGNOSTIC {
            get {
                return ResourceManager.GetString("MSG_INFO_PROCESSORDIAGNOSTIC", resourceCulture);
            }
        }
        
        public static string MSG_INFO_REDIRECT_WEBPAGE {
            get {
                return ResourceManager.GetString("MSG_INFO_REDIRECT_WEBPAGE", resourceCulture);
            }
        }
        
        public static string MSG_INFO_REPORTED_EXPECTED_FREQ {
            get {
                return ResourceManager.GetString("MSG_INFO_REPORTED_EXPECTED_FREQ", resourceCulture);
            }
        }
        
        public static string MSG_INFO_SAMPLE_PRODUCT {
            get {
                return ResourceManager.GetString("MSG_INFO_SAMPLE_PRODUCT", resourceCulture);
            }
        }
        
        public static string MSG_INFO_SMALL_VARAIATION {
            get {
                return ResourceManager.GetString("MSG_INFO_SMALL_VARAIATION", resourceCulture);
            }
        }
        
        public static string MSG_INFO_TDP {
            get {
                return ResourceManager.GetString("MSG_INFO_TDP", resourceCulture);
            }
        }
        
        public static string MSG_INFO_TRADEMARK {
            get {
                return ResourceManager.GetString("MSG_INFO_TRADEMARK", resourceCulture);
            }
        }
        
        public static string MSG_INFO_TURBO {
            get {
                return ResourceManager.GetString("MSG_INFO_TURBO", resourceCulture);
            }
        }
        
        public static string MSG_INFO_TURBO1 {
            get {
                return ResourceManager.GetString("MSG_INFO_TURBO1", resourceCulture);
            }
        }
        
        public static string MSG_INFO_UPDATE_AVAILABLE {
            get {
                return ResourceManager.GetString("MSG_INFO_UPDATE_AVAILABLE", resourceCulture);
            }
        }
        
        public static string MSG_INFO_UPTODATE {
            get {
                return ResourceManager.GetString("MSG_INFO_UPTODATE", resourceCulture);
            }
        }
        
        public static string MSG_INFO_VIRTUALIZATION_DETAILED {
            get {
                return ResourceManager.GetString("MSG_INFO_VIRTUALIZATION_DETAILED", resourceCulture);
            }
        }
        
        public static string MSG_INFO_WITHIN_FREQ {
            get {
                return ResourceManager.GetString("MSG_INFO_WITHIN_FREQ", resourceCulture);
            }
        }
        
        public static string MSG_INFO_XTU {
            get {
                return ResourceManager.GetString("MSG_INFO_XTU", resourceCulture);
            }
        }
        
        public static string MSG_WARN_OVERCLOCK {
            get {
                return ResourceManager.GetString("MSG_WARN_OVERCLOCK", resourceCulture);
            }
        }
        
        public static string MSG_WARN_THROTTLING {
            get {
                return ResourceManager.GetString("MSG_WARN_THROTTLING", resourceCulture);
            }
        }
        
        public static string TOOLTIP_64 {
            get {
                return ResourceManager.GetString("TOOLTIP_64", resourceCulture);
            }
        }
        
        public static string TOOLTIP_AES {
            get {
                return ResourceManager.GetString("TOOLTIP_AES", resourceCulture);
            }
        }
        
        public static string TOOLTIP_AVX {
            get {
                return ResourceManager.GetString("TOOLTIP_AVX", resourceCulture);
            }
        }
        
        public static string TOOLTIP_BUS_EXPECTED {
            get {
                return ResourceManager.GetString("TOOLTIP_BUS_EXPECTED", resourceCulture);
            }
        }
        
        public static string TOOLTIP_BUS_REPORTED {
            get {
                return ResourceManager.GetString("TOOLTIP_BUS_REPORTED", resourceCulture);
            }
        }
        
        public static string TOOLTIP_CACHES {
            get {
                return ResourceManager.GetString("TOOLTIP_CACHES", resourceCulture);
            }
        }
        
        public static string TOOLTIP_CHIPSET_ID {
            get {
                return ResourceManager.GetString("TOOLTIP_CHIPSET_ID", resourceCulture);
            }
        }
        
        public static string TOOLTIP_CORES {
            get {
                return ResourceManager.GetString("TOOLTIP_CORES", resourceCulture);
            }
        }
        
        public static string TOOLTIP_CPU_SPEED {
            get {
                return ResourceManager.GetString("TOOLTIP_CPU_SPEED", resourceCulture);
            }
        }
        
        public static string TOOLTIP_CPUID_CPUID {
            get {
                return ResourceManager.GetString("TOOLTIP_CPUID_CPUID", resourceCulture);
            }
        }
        
        public static string TOOLTIP_CPUID_FAMILY {
            get {
                return ResourceManager.GetString("TOOLTIP_CPUID_FAMILY", resourceCulture);
            }
        }
        
        public static string TOOLTIP_CPUID_MODEL {
            get {
                return ResourceManager.GetString("TOOLTIP_CPUID_MODEL", resourceCulture);
            }
        }
        
        public static string TOOLTIP_CPUID_REVISION {
            get {
                return ResourceManager.GetString("TOOLTIP_CPUID_REVISION", resourceCulture);
            }
        }
        
        public static string TOOLTIP_CPUID_STEPPING {
            get {
                return ResourceManager.GetString("TOOLTIP_CPUID_STEPPING", resourceCulture);
            }
        }
        
        public static string TOOLTIP_CPUID_TYPE {
            get {
                return ResourceManager.GetString("TOOLTIP_CPUID_TYPE", resourceCulture);
            }
        }
        
        public static string TOOLTIP_CTDP_DOWN {
            get {
                return ResourceManager.GetString("TOOLTIP_CTDP_DOWN", resourceCulture);
            }
        }
        
        public static string TOOLTIP_CTDP_UP {
            get {
                return ResourceManager.GetString("TOOLTIP_CTDP_UP", resourceCulture);
            }
        }
        
        public static string TOOLTIP_DISABLE_BITS {
            get {
                return ResourceManager.GetString("TOOLTIP_DISABLE_BITS", resourceCulture);
            }
        }
        
        public static string TOOLTIP_EIST {
            get {
                return ResourceManager.GetString("TOOLTIP_EIST", resourceCulture);
            }
        }
        
        public static string TOOLTIP_EPT {
            get {
                return ResourceManager.GetString("TOOLTIP_EPT", resourceCulture);
            }
        }
        
        public static string TOOLTIP_EXPECTED {
            get {
                return ResourceManager.GetString("TOOLTIP_EXPECTED", resourceCulture);
            }
        }
        
        public static string TOOLTIP_FILE_SAVE {
            get {
                return ResourceManager.GetString("TOOLTIP_FILE_SAVE", resourceCulture);
            }
        }
        
        public static string TOOLTIP_FREQ {
            get {
                return ResourceManager.GetString("TOOLTIP_FREQ", resourceCulture);
            }
        }
        
        public static string TOOLTIP_FREQ_EXPECTED {
            get {
                return ResourceManager.GetString("TOOLTIP_FREQ_EXPECTED", resourceCulture);
            }
        }
        
        public static string TOOLTIP_FREQ_EXPECTED2 {
            get {
                return ResourceManager.GetString("TOOLTIP_FREQ_EXPECTED2", resourceCulture);
            }
        }
        
        public static string TOOLTIP_FREQ_MAX {
            get {
                return ResourceManager.GetString("TOOLTIP_FREQ_MAX", resourceCulture);
            }
        }
        
        public static string TOOLTIP_FREQ_REPORTED {
            get {
                return ResourceManager.GetString("TOOLTIP_FREQ_REPORTED", resourceCulture);
            }
        }
        
        public static string TOOLTIP_FREQ_REPORTED2 {
            get {
                return ResourceManager.GetString("TOOLTIP_FREQ_REPORTED2", resourceCulture);
            }
        }
        
        public static string TOOLTIP_GFX {
            get {
                return ResourceManager.GetString("TOOLTIP_GFX", resourceCulture);
            }
        }
        
        public static string TOOLTIP_HALT_STATE {
            get {
                return ResourceManager.GetString("TOOLTIP_HALT_STATE", resourceCulture);
            }
        }
        
        public static string TOOLTIP_HT {
            get {
                return ResourceManager.GetString("TOOLTIP_HT", resourceCulture);
            }
        }
        
        public static string TOOLTIP_IMC_SPEED {
            get {
                return ResourceManager.GetString("TOOLTIP_IMC_SPEED", resourceCulture);
            }
        }
        
        public static string TOOLTIP_INTEL_QPI {
            get {
                return ResourceManager.GetString("TOOLTIP_INTEL_QPI", resourceCulture);
            }
        }
        
        public static string TOOLTIP_INTEL_WEBPAGE {
            get {
                return ResourceManager.GetString("TOOLTIP_INTEL_WEBPAGE", resourceCulture);
            }
        }
        
        public static string TOOLTIP_IST {
            get {
                return ResourceManager.GetString("TOOLTIP_IST", resourceCulture);
            }
        }
        
        public static string TOOLTIP_L1D {
            get {
                return ResourceManager.GetString("TOOLTIP_L1D", resourceCulture);
            }
        }
        
        public static string TOOLTIP_L1I {
            get {
                return ResourceManager.GetString("TOOLTIP_L1I", resourceCulture);
            }
        }
        
        public static string TOOLTIP_L1TRACE {
            get {
                return ResourceManager.GetString("TOOLTIP_L1TRACE", resourceCulture);
            }
        }
        
        public static string TOOLTIP_L2 {
            get {
                return ResourceManager.GetString("TOOLTIP_L2", resourceCulture);
            }
        }
        
        public static string TOOLTIP_L3 {
            get {
                return ResourceManager.GetString("TOOLTIP_L3", resourceCulture);
            }
        }
        
        public static string TOOLTIP_MMX {
            get {
                return ResourceManager.GetString("TOOLTIP_MMX", resourceCulture);
            }
        }
        
        public static string TOOLTIP_NOMINAM_TDP {
            get {
                return ResourceManager.GetString("TOOLTIP_NOMINAM_TDP", resourceCulture);
            }
        }
        
        public static string TOOLTIP_OVERCLOCKED_FREQ {
            get {
                return ResourceManager.GetString("TOOLTIP_OVERCLOCKED_FREQ", resourceCulture);
            }
        }
        
        public static string TOOLTIP_PACKAGE {
            get {
                return ResourceManager.GetString("TOOLTIP_PACKAGE", resourceCulture);
            }
        }
        
        public static string TOOLTIP_PCG {
            get {
                return ResourceManager.GetString("TOOLTIP_PCG", resourceCulture);
            }
        }
        
        public static string TOOLTIP_REPORTED {
            get {
                return ResourceManager.GetString("TOOLTIP_REPORTED", resourceCulture);
            }
        }
        
        public static string TOOLTIP_SSE {
            get {
                return ResourceManager.GetString("TOOLTIP_SSE", resourceCulture);
            }
        }
        
        public static string TOOLTIP_SSE2 {
            get {
                return ResourceManager.GetString("TOOLTIP_SSE2", resourceCulture);
            }
        }
        
        public static string TOOLTIP_SSE3 {
            get {
                return ResourceManager.GetString("TOOLTIP_SSE3", resourceCulture);
            }
        }
        
        public static string TOOLTIP_SSE4 {
            get {
                return ResourceManager.GetString("TOOLTIP_SSE4", resourceCulture);
            }
        }
        
        public static string TOOLTIP_SYSBUS {
            get {
                return ResourceManager.GetString("TOOLTIP_SYSBUS", resourceCulture);
            }
        }
        
        public static string TOOLTIP_TDP {
            get {
                return ResourceManager.GetString("TOOLTIP_TDP", resourceCulture);
            }
        }
        
        public static string TOOLTIP_THREADS {
            get {
                return ResourceManager.GetString("TOOLTIP_THREADS", resourceCulture);
            }
        }
        
        public static string TOOLTIP_VT {
            get {
                return ResourceManager.GetString("TOOLTIP_VT", resourceCulture);
            }
        }
    }
}
