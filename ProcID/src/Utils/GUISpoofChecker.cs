/*
 * Watches a set of registered WPF controls on a timer and ends the process when what a control
 * shows no longer matches the value it should show. Callers get the single instance through
 * GetInstance, give it the two view models, register controls under keys with
 * AddControlTo_SpoofCheckList, and then call StartChecking. On each three-second tick the code
 * walks the text block, stack panel and button registries in that order. Each key picks what to
 * compare against: a view-model property, a fixed string from the strings class, or a style,
 * visibility or height. The first mismatch is logged, shown in a warning box and followed by
 * Environment.Exit(1), while each match is logged as Perfect.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using ProcID.ViewModels;
using ProcID.Properties;

namespace ProcID.Utils
{
    /// <summary>
    /// Holds three registries keyed by a name string, and that name selects the comparison to run.
    /// The control registered under a key is the one read on each tick. The constructor is private,
    /// so GetInstance is the only way to obtain the object.
    /// </summary>
    class GUISpoofChecker
    {
        /// <summary>
        /// Text blocks by key. The key, not the control, decides which expected string the tick
        /// uses, so each key maps to at most one control.
        /// </summary>
        private Dictionary<string, TextBlock> _textBlockList = new Dictionary<string, TextBlock>();
        /// <summary>
        /// Buttons by key. A button is compared through its Content converted to a string.
        /// </summary>
        private Dictionary<string, Button> _buttonList = new Dictionary<string, Button>();
        /// <summary>
        /// Stack panels by key. Depending on the key, a panel is compared by style, by visibility
        /// or by height.
        /// </summary>
        private Dictionary<string, StackPanel> _stackPanelList = new Dictionary<string, StackPanel>();
        /// <summary>
        /// Bound to the current application's dispatcher, so Tick runs on the UI thread, where WPF
        /// control properties can be read. Background priority queues the tick behind input and
        /// rendering work. Because this is a field initializer, Application.Current must already
        /// exist when GetInstance first constructs the instance.
        /// </summary>
        private DispatcherTimer _tmrGuiSpoof = new DispatcherTimer(DispatcherPriority.Background, Application.Current.Dispatcher);
        /// <summary>
        /// Set only by CompareTextBlockValue on a mismatch and cleared at the start of each of its
        /// calls. The tick reads this and _foundValue right after a failing text block check to
        /// build the log line.
        /// </summary>
        private string _expectedValue = string.Empty;
        private string _foundValue = string.Empty;
        /// <summary>
        /// Source of most dynamic expected values for text block and stack panel keys. It must be
        /// set through SetCPUReferenceViewModel before a tick reaches a key that reads it, because
        /// those branches dereference it directly.
        /// </summary>
        CpuInformationViewModel _cpuVM;
        /// <summary>
        /// Source of the overclock text and of the expected heights for INFO_ and several SP_ keys.
        /// It must be set through SetInfoReferenceViewModel before a tick reaches those keys.
        /// </summary>
        InformationViewModel _infoVM;


        /// <summary>
        /// Filled on the first GetInstance call and returned by every later call.
        /// </summary>
        public static GUISpoofChecker Instance;
        private Logging _logger = Logging.GetInstance();

        /// <summary>
        /// Only configures the timer and does not start it, so nothing is checked until
        /// StartChecking runs.
        /// </summary>
        private GUISpoofChecker()
        {
            // With a three-second period, a changed control is caught on the next tick. That is at
            // most about three seconds later, plus any delay from running at Background priority.
            _tmrGuiSpoof.Interval = TimeSpan.FromMilliseconds(3000);
            _tmrGuiSpoof.Tick += GUISpoofEvent;
        }

        /// <summary>
        /// Each tick reads this view model's properties at that moment, so expected values follow
        /// whatever it holds when the tick runs, not what it held at registration.
        /// </summary>
        public void SetCPUReferenceViewModel(CpuInformationViewModel cpuvm)
        {
            _cpuVM = cpuvm;
        }

        /// <summary>
        /// Same pattern as the CPU view model, for the keys that read the information view model.
        /// </summary>
        public void SetInfoReferenceViewModel(InformationViewModel infovm)
        {
            _infoVM = infovm;
        }

        /// <summary>
        /// The first call constructs the timer against Application.Current.Dispatcher, so it needs
        /// a running WPF application.
        /// </summary>
        public static GUISpoofChecker GetInstance()
        {
            if (Instance == null)
            {
                Instance = new GUISpoofChecker();
            }
            return Instance;
        }

        /// <summary>
        /// Begins periodic checking. A DispatcherTimer first fires one interval after it starts, so
        /// the first check comes about three seconds after this call, not immediately.
        /// </summary>
        public void StartChecking()
        {
            _tmrGuiSpoof.IsEnabled = true;
            _tmrGuiSpoof.Start();
        }

        /// <summary>
        /// Stops further ticks. The registries are kept, so a later StartChecking resumes checking
        /// the same controls.
        /// </summary>
        public void StopChecking()
        {
            _tmrGuiSpoof.IsEnabled = false;
            _tmrGuiSpoof.Stop();
        }

        /// <summary>
        /// Empties all three registries without stopping the timer. Ticks after this find nothing
        /// to check and pass until controls are registered again.
        /// </summary>
        public void ClearList()
        {
            _textBlockList.Clear();
            _buttonList.Clear();
            _stackPanelList.Clear();
        }

        /// <summary>
        /// Registers one control under the key valueToCompare, in the registry named by ListType
        /// ("TextBlock", "Button" or "StackPanel"). Only the control argument that matches ListType
        /// is stored; the other two are ignored. An unknown ListType does nothing. If the key is
        /// already present, the first control stays, so a rebuilt control registered under the same
        /// key is not checked until the old entry is removed.
        /// </summary>
        public void AddControlTo_SpoofCheckList(Button btnCtrl, TextBlock tbCtrl, StackPanel spCtrl, string valueToCompare, string ListType)
        {

            switch (ListType)
            {
                case "TextBlock":
                    // The ContainsKey guard is needed because Dictionary.Add throws
                    // ArgumentException on a duplicate key.
                    if (!_textBlockList.ContainsKey(valueToCompare))
                    {
                        _textBlockList.Add(valueToCompare, tbCtrl);
                    }
                    break;
                case "Button":
                    if (!_buttonList.ContainsKey(valueToCompare))
                    {
                        _buttonList.Add(valueToCompare, btnCtrl);
                    }
                    break;
                case "StackPanel":
                    if (!_stackPanelList.ContainsKey(valueToCompare))
                    {
                        _stackPanelList.Add(valueToCompare, spCtrl);
                    }
                    break;
            }

        }

        /// <summary>
        /// Removes by key only. The control arguments are never read, so removing a key drops
        /// whichever control was registered under it. Missing keys and an unknown ListType are
        /// ignored.
        /// </summary>
        public void RemoveControlsFromSpoofCheckList(Button btnCtrl, TextBlock tbCtrl, StackPanel spCtrl, string valueToCompare, string ListType)
        {
            switch (ListType)
            {
                case "TextBlock":
                    if (_textBlockList.ContainsKey(valueToCompare))
                    {
                        _textBlockList.Remove(valueToCompare);
                    }
                    break;
                case "Button":
                    if (_buttonList.ContainsKey(valueToCompare))
                    {
                        _buttonList.Remove(valueToCompare);
                    }
                    break;
                case "StackPanel":
                    if (_stackPanelList.ContainsKey(valueToCompare))
                    {
                        _stackPanelList.Remove(valueToCompare);
                    }
                    break;
            }
        }

        /// <summary>
        /// Tick handler, run on the UI thread once per interval. It checks text blocks, then stack
        /// panels, then buttons. At the first failure it logs, shows a modal warning and exits with
        /// code 1, so no later entry is checked on that tick.
        /// </summary>
        private void GUISpoofEvent(object sender, EventArgs e)
        {
            Console.WriteLine("################### GUI SPOOF CHECKING ###########################");

            // Every branch in each loop assigns result, including the default branches, so no
            // value carries over from one key to the next.
            bool result = false;
            //Perform Spoofs check for all textblocks
            foreach (KeyValuePair<string, TextBlock> kvp in _textBlockList)
            {
                // The key selects the expected value. For example, under "BrandString" a text
                // block still showing _cpuVM.BrandString passes. If its text differs in any
                // character, including letter case, the check fails and the process exits.
                switch (kvp.Key)
                {
                    // These two keys track live view-model properties, so they pass as long as the
                    // text block shows what the view model holds at tick time.
                    case "BrandString":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.BrandString);
                        break;
                    case "GraphicsString":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.GraphicsString);
                        break;
                    // Most Static_ keys compare against fixed members of the strings class rather
                    // than anything read from the processor.
                    case "Static_AppTitle":
                        result = CompareTextBlockValue(kvp.Value, strings.APPLICATION_NAME);
                        break;
                    case "Static_FreqPageHeader":
                        result = CompareTextBlockValue(kvp.Value, strings.HEADER_FREQUENCY_TAB);
                        break;
                    case "Static_CPUTechPageHeader":
                        result = CompareTextBlockValue(kvp.Value, strings.HEADER_CPU_TECHNOLOGY_TAB);
                        break;
                    case "Static_CPUIDPageHeader":
                        result = CompareTextBlockValue(kvp.Value, strings.HEADER_CPUID_TAB);
                        break;
                    case "Static_Disclaimer":
                        result = CompareTextBlockValue(kvp.Value, strings.DISCLAIMER_PERFORMANCE_NUMBER);
                        break;
                    case "Static_DisclaimerMoreDetails":
                        result = CompareTextBlockValue(kvp.Value, strings.MORE_DETAILS);
                        break;
                    case "Static_DisclaimerClickHere":
                        // Unlike its neighbours, this key compares against a string literal
                        // written in the code rather than a strings member.
                        result = CompareTextBlockValue(kvp.Value, "https://www.vendor.example/products/processor_number");
                        break;
                    // The one Static_ key that reads a view-model property instead of a fixed
                    // string.
                    case "Static_OverclockedInformation":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.OverClockedText);
                        break;
                    case "Static_Advisory":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_ADVISORY);
                        break;
                    // PAGE1_ keys mix fixed labels (PAGE1_EXPECTED_LBL, PAGE1_FREQ_LBL) with
                    // view-model labels and values. Keys ending in 2 read the second set of
                    // reported properties, such as ReportedSpeedCore2.
                    case "PAGE1_EXPECTED_LBL":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_BASE_FREQ);
                        break;
                    case "PAGE1_REPORTED_LBL":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page1ReportedLabel);
                        break;
                    case "PAGE1_REPORTED2_LBL":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page1ReportedLabel2);
                        break;
                    case "PAGE1_FREQ_LBL":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_FPAGE_SPEED);
                        break;
                    case "PAGE1_EXP_FREQ":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.ExpectedSpeed);
                        break;
                    case "PAGE1_REP_FREQ":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.ReportedSpeedCore1);
                        break;
                    case "PAGE1_REP_FREQ2":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.ReportedSpeedCore2);
                        break;
                    case "PAGE1_FSB_LBL":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page1BusLabel);
                        break;
                    case "PAGE1_EXP_FSB":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.ExpectedSystemBus);
                        break;
                    case "PAGE1_REP_FSB":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.ReportedSystemBusCore1);
                        break;
                    case "PAGE1_REP_FSB2":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.ReportedSystemBusCore2);
                        break;
                    case "PAGE1_CACHE_LBL":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page1CacheLabel);
                        break;
                    case "PAGE1_REP_CACHE":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.ReportedL2CacheCore1);
                        break;
                    case "PAGE1_REP_CACHE2":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.ReportedL2CacheCore2);
                        break;
                    // Each PAGE2_Cx_Ry key reads the view-model property with the same C and R
                    // digits: the R0 row and column C0 read _Label properties, and the rest read
                    // _Value properties. PAGE3_ keys follow the same pattern.
                    case "PAGE2_C0_R1":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page2C0R1_Label);
                        break;
                    case "PAGE2_C0_R2":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page2C0R2_Label);
                        break;
                    case "PAGE2_C0_R3":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page2C0R3_Label);
                        break;
                    case "PAGE2_C1_R0":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page2C1R0_Label);
                        break;
                    case "PAGE2_C1_R1":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page2C1R1_Value);
                        break;
                    case "PAGE2_C1_R2":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page2C1R2_Value);
                        break;
                    case "PAGE2_C1_R3":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page2C1R3_Value);
                        break;
                    case "PAGE2_C2_R0":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page2C2R0_Label);
                        break;
                    case "PAGE2_C2_R1":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page2C2R1_Value);
                        break;
                    case "PAGE2_C2_R2":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page2C2R2_Value);
                        break;
                    case "PAGE2_C3_R0":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page2C3R0_Label);
                        break;
                    case "PAGE2_C3_R1":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page2C3R1_Value);
                        break;
                    case "PAGE2_C3_R2":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page2C3R2_Value);
                        break;
                    case "PAGE2_C4_R0":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page2C4R0_Label);
                        break;
                    case "PAGE2_C4_R1":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page2C4R1_Value);
                        break;
                    case "PAGE2_C4_R2":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page2C4R2_Value);
                        break;
                    case "PAGE2_C5_R0":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page2C5R0_Label);
                        break;
                    case "PAGE2_C5_R1":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page2C5R1_Value);
                        break;
                    case "PAGE2_C5_R2":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page2C5R2_Value);
                        break;
                    case "PAGE3_C0_R1":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page3C0R1_Label);
                        break;
                    case "PAGE3_C0_R2":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page3C0R2_Label);
                        break;
                    case "PAGE3_C1_R0":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page3C1R0_Label);
                        break;
                    case "PAGE3_C1_R1":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page3C1R1_Value);
                        break;
                    case "PAGE3_C1_R2":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page3C1R2_Value);
                        break;
                    case "PAGE3_C2_R0":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page3C2R0_Label);
                        break;
                    case "PAGE3_C2_R1":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page3C2R1_Value);
                        break;
                    case "PAGE3_C2_R2":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page3C2R2_Value);
                        break;
                    case "PAGE3_C3_R0":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page3C3R0_Label);
                        break;
                    case "PAGE3_C3_R1":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page3C3R1_Value);
                        break;
                    case "PAGE3_C3_R2":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page3C3R2_Value);
                        break;
                    case "PAGE3_C4_R0":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page3C4R0_Label);
                        break;
                    case "PAGE3_C4_R1":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page3C4R1_Value);
                        break;
                    case "PAGE3_C4_R2":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page3C4R2_Value);
                        break;
                    case "PAGE3_C5_R0":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page3C5R0_Label);
                        break;
                    case "PAGE3_C5_R1":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page3C5R1_Value);
                        break;
                    case "PAGE3_C5_R2":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.Page3C5R2_Value);
                        break;
                    // Feature-name labels compare against fixed strings. The matching SP_ stack
                    // panels checked later decide whether each feature is shown in the active or
                    // inactive style.
                    case "Static_Virtualization":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPAGE_VIRTUALIZATION);
                        break;
                    case "Static_Hyperthreading":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPAGE_HYPERTHREADING);
                        break;
                    case "Static_64Architecture":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPAGE_64ARCH);
                        break;
                    case "Static_SpeedStep":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPAGE_EIST);
                        break;
                    case "Static_DisableBits":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPAGE_EXECUTE_DISABLE_BITS);
                        break;
                    case "Static_HaltState":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPAGE_ENHANCED_HALT_STATE);
                        break;
                    case "Static_AVX":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPAGE_AVX);
                        break;
                    case "Static_AES":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPAGE_AES_INSTRUCTION);
                        break;
                    case "Static_EPT":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPAGE_EXTENDED_PAGE_TABLES);
                        break;
                    case "Static_SSE":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPAGE_SSE);
                        break;
                    case "Static_SSE2":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPAGE_SSE2);
                        break;
                    case "Static_SSE3":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPAGE_SSE3);
                        break;
                    case "Static_SSE4":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPAGE_SSE4);
                        break;
                    // Keys ending in _Label compare against fixed strings, and the same names
                    // without _Label read view-model values. CPURevision reads MicroCodeVersion, a
                    // property not named after the key.
                    case "CPUType_Label":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPUIDPAGE_CPU_TYPE);
                        break;
                    case "CPUFamily_Label":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPUIDPAGE_CPU_FAMILY);
                        break;
                    case "CPUModel_Label":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPUIDPAGE_CPU_MODEL);
                        break;
                    case "CPUStepping_Label":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPUIDPAGE_CPU_STEPPING);
                        break;
                    case "CPURevision_Label":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPUIDPAGE_CPU_REVISION);
                        break;
                    case "CPUType":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.CPUType);
                        break;
                    case "CPUFamily":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.CPUFamily);
                        break;
                    case "CPUModel":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.CPUModel);
                        break;
                    case "CPUStepping":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.CPUStepping);
                        break;
                    case "CPURevision":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.MicroCodeVersion);
                        break;
                    // CPUID_C2 keys read _Label properties and CPUID_C3 keys read _Value
                    // properties. No case exists for R6, so a text block registered as CPUID_C2_R6
                    // or CPUID_C3_R6 falls to the default branch.
                    case "CPUID_C2_R1":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.CpuidC2R1_Label);
                        break;
                    case "CPUID_C2_R2":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.CpuidC2R2_Label);
                        break;
                    case "CPUID_C2_R3":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.CpuidC2R3_Label);
                        break;
                    case "CPUID_C2_R4":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.CpuidC2R4_Label);
                        break;
                    case "CPUID_C2_R5":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.CpuidC2R5_Label);
                        break;
                    case "CPUID_C3_R1":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.CpuidC3R1_Value);
                        break;
                    case "CPUID_C3_R2":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.CpuidC3R2_Value);
                        break;
                    case "CPUID_C3_R3":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.CpuidC3R3_Value);
                        break;
                    case "CPUID_C3_R4":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.CpuidC3R4_Value);
                        break;
                    case "CPUID_C3_R5":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.CpuidC3R5_Value);
                        break;
                    case "CPUID_C2_R7":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.CpuidC2R7_Label);
                        break;
                    case "CPUID_C2_R8":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.CpuidC2R8_Label);
                        break;
                    case "CPUID_C3_R7":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.CpuidC3R7_Value);
                        break;
                    case "CPUID_C3_R8":
                        result = CompareTextBlockValue(kvp.Value, _cpuVM.CpuidC3R8_Value);
                        break;

                    case "INFO_LABEL_INFORMATION":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_INFORMATION);
                        break;
                    // Two-stage check: the text is compared first, and only on a match is Height
                    // compared against a fixed 30.0. If only the height fails, the log line shows
                    // empty Expected and Reported values, because the text comparison that ran
                    // just before matched and left both fields cleared.
                    case "INFO_LABEL_OVERCLOCKED":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_FPAGE_OVERCLOCKED);
                        if (result)
                        {
                            result = CompareTextBlockHeight(kvp.Value, 30.0d);
                        }
                        break;
                    case "INFO_VALUE_OVERCLOCKED":
                        // Same two-stage check, but the expected text is _infoVM.OCTextContent.
                        // INFO_FREQTAB_OC_CPU compares against the same text but takes its height
                        // from the view model.
                        result = CompareTextBlockValue(kvp.Value, _infoVM.OCTextContent);
                        if (result)
                        {
                            result = CompareTextBlockHeight(kvp.Value, 30.0d);
                        }
                        break;

                    case "INFO_FREQTAB_HEADER":
                        result = CompareTextBlockValue(kvp.Value, strings.HEADER_FREQUENCY_TAB);
                        break;
                    case "INFO_FREQTAB_HT":
                        result = CompareTextBlockValue(kvp.Value, strings.MSG_INFO_HYPERTHREADING);
                        break;
                    case "INFO_FREQTAB_TURBO":
                        result = CompareTextBlockValue(kvp.Value, strings.MSG_INFO_TURBO1);
                        break;
                    // Here the expected height comes from _infoVM, so the view model's current
                    // number decides. For example, if the view model reports NaN, the text block's
                    // Height must also be NaN (unset) for the key to pass.
                    case "INFO_FREQTAB_SAMPLE_PRODUCT":
                        result = CompareTextBlockValue(kvp.Value, strings.MSG_INFO_SAMPLE_PRODUCT);
                        if (result)
                        {
                            result = CompareTextBlockHeight(kvp.Value, _infoVM.FreqInfo_SampleProductHeight);
                        }
                        break;
                    case "INFO_FREQTAB_REPEXP":
                        result = CompareTextBlockValue(kvp.Value, strings.MSG_INFO_REPORTED_EXPECTED_FREQ);
                        if (result)
                        {
                            result = CompareTextBlockHeight(kvp.Value, _infoVM.FreqInfo_ExpRptHeight);
                        }
                        break;
                    case "INFO_FREQTAB_OC_CPU":
                        result = CompareTextBlockValue(kvp.Value, _infoVM.OCTextContent);
                        if (result)
                        {
                            result = CompareTextBlockHeight(kvp.Value, _infoVM.FreqInfo_OC_CPUHeight);
                        }
                        break;
                    case "INFO_FREQTAB_PW":
                        result = CompareTextBlockValue(kvp.Value, strings.MSG_ADV_POWERMANAGEMENT);
                        if (result)
                        {
                            result = CompareTextBlockHeight(kvp.Value, _infoVM.FreqInfo_PMHeight);
                        }
                        break;
                    case "INFO_FREQTAB_CONTACT_MANUFACTURER":
                        result = CompareTextBlockValue(kvp.Value, strings.MSG_INFO_CONTACT_MANUFACTURER);
                        if (result)
                        {
                            result = CompareTextBlockHeight(kvp.Value, _infoVM.FreqInfo_ManufacturerHeight);
                        }
                        break;
                    case "INFO_FREQTAB_VARIATION":
                        result = CompareTextBlockValue(kvp.Value, strings.MSG_INFO_SMALL_VARAIATION);
                        if (result)
                        {
                            result = CompareTextBlockHeight(kvp.Value, _infoVM.FreqInfo_SmallVariationHeight);
                        }
                        break;

                    // Several of these keys reuse strings already enforced by Static_ keys, such
                    // as LABEL_CPAGE_HYPERTHREADING, so the same fixed text is checked in two
                    // places under different keys.
                    case "INFO_CPUTAB_HEADER":
                        result = CompareTextBlockValue(kvp.Value, strings.HEADER_CPU_TECHNOLOGY_TAB);
                        break;
                    case "INFO_CPUTAB_ADVISORY":
                        result = CompareTextBlockValue(kvp.Value, strings.MSG_INFO_ADVISORY_SYSTEM_SUPPORT);
                        break;
                    case "INFO_CPUTAB_HT":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPAGE_HYPERTHREADING);
                        break;
                    case "INFO_CPUTAB_HT_DETAILED":
                        result = CompareTextBlockValue(kvp.Value, strings.MSG_INFO_HYPERTHREADING_DETAILED1);
                        break;
                    case "INFO_CPUTAB_ARCH":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPAGE_64ARCH);
                        break;
                    case "INFO_CPUTAB_ARCH_DETAIELD":
                        result = CompareTextBlockValue(kvp.Value, strings.MSG_INFO_64ARCH_DETAILED);
                        break;
                    case "INFO_CPUTAB_VT":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPAGE_VIRTUALIZATION);
                        break;
                    case "INFO_CPUTAB_VT_DETAILED":
                        result = CompareTextBlockValue(kvp.Value, strings.MSG_INFO_VIRTUALIZATION_DETAILED);
                        break;
                    case "INFO_CPUTAB_AES":
                        result = CompareTextBlockValue(kvp.Value, strings.LABEL_CPAGE_AES_INSTRUCTION);
                        break;
                    case "INFO_CPUTAB_AES_DETAILED":
                        result = CompareTextBlockValue(kvp.Value, strings.MSG_INFO_AES_DETAILED);
                        break;

                    // The last keys of the information view all compare against fixed strings
                    // only.
                    case "INFO_TOOLSTAB_HEADER":
                        result = CompareTextBlockValue(kvp.Value, strings.HEADER_TOOLS_TAB);
                        break;
                    case "INFO_TOOLSTAB_IPDT":
                        result = CompareTextBlockValue(kvp.Value, strings.MSG_INFO_PROCESSORDIAGNOSTIC);
                        break;
                    case "INFO_TOOLSTAB_XTU":
                        result = CompareTextBlockValue(kvp.Value, strings.MSG_INFO_XTU);
                        break;
                    case "INFO_TRADEMARK":
                        result = CompareTextBlockValue(kvp.Value, strings.MSG_INFO_TRADEMARK);
                        break;
                    // A key with no case here is not compared on this tick, so it passes.
                    default:
                        // The key is only printed to the console; its control is never read.
                        Console.WriteLine("Default Reached : " + kvp.Key);
                        result = true;
                        break;
                }
                // The log line is written before the modal box blocks this handler, and the
                // process exits only after the user closes the box.
                if (!result)
                {
                    // Expected and Reported come from the fields set by the most recent
                    // CompareTextBlockValue call, which belongs to this key.
                    _logger.WriteLog(Common.LOG_LEVEL.INFO, kvp.Key + " : Spoofed Expected : " + _expectedValue + " Reported : " + _foundValue);
                    MessageBox.Show(strings.MSG_ERROR_HACKED, strings.APPLICATION_NAME, MessageBoxButton.OK, MessageBoxImage.Warning);
                    Environment.Exit(1);

                    break;
                }
                else
                {
                    // Each passing key is logged on every tick. For example, 50 registered
                    // controls add 50 lines every three seconds, about 1000 lines a minute.
                    _logger.WriteLog(Common.LOG_LEVEL.INFO, kvp.Key + " : Perfect");
                }
            }


            //Perform Spoofs check for all stackpanels
            foreach (KeyValuePair<string, StackPanel> kvp in _stackPanelList)
            {
                // Three kinds of stack panel check. Feature keys map a bool to one of two styles,
                // SP_XTU compares Visibility, and the remaining named keys compare Height against
                // _infoVM.
                switch (kvp.Key)
                {
                    case "SP_Virtualization":
                        // For example, HasVTEnabled true requires the panel's Style to be the
                        // ActiveTabContent resource, and false requires InActiveTabContent.
                        result = CompareStackPanelValue(kvp.Value, _cpuVM.HasVTEnabled);
                        break;
                    case "SP_HyperThreading":
                        result = CompareStackPanelValue(kvp.Value, _cpuVM.HasHTEnabled);
                        break;
                    case "SP_64Architecture":
                        result = CompareStackPanelValue(kvp.Value, _cpuVM.Has64Architecture);
                        break;
                    case "SP_SpeedStepArchitecture":
                        result = CompareStackPanelValue(kvp.Value, _cpuVM.HasIntelSpeedStepTechnology);
                        break;
                    case "SP_DisableBits":
                        result = CompareStackPanelValue(kvp.Value, _cpuVM.HasExecuteDisableBits);
                        break;
                    case "SP_HaltState":
                        result = CompareStackPanelValue(kvp.Value, _cpuVM.HasEnhancedHaltState);
                        break;
                    case "SP_AVX":
                        result = CompareStackPanelValue(kvp.Value, _cpuVM.HasAVX);
                        break;
                    case "SP_AES":
                        result = CompareStackPanelValue(kvp.Value, _cpuVM.HasAESInstruction);
                        break;
                    case "SP_EPT":
                        result = CompareStackPanelValue(kvp.Value, _cpuVM.HasVTXPageTables);
                        break;
                    case "SP_SSE":
                        result = CompareStackPanelValue(kvp.Value, _cpuVM.HasSSE);
                        break;
                    case "SP_SSE2":
                        result = CompareStackPanelValue(kvp.Value, _cpuVM.HasSSE2);
                        break;
                    case "SP_SSE3":
                        result = CompareStackPanelValue(kvp.Value, _cpuVM.HasSSE3);
                        break;
                    case "SP_SSE4":
                        result = CompareStackPanelValue(kvp.Value, _cpuVM.HasSSE4);
                        break;
                    case "SP_XTU":
                        // Passes only if the panel's Visibility equals the view model's value
                        // exactly.
                        result = CompareStackPanelVisibility(kvp.Value, _cpuVM.Visibility_XTULink);
                        break;
                    case "SP_FREQTURBO":
                        // Expected heights come from _infoVM at tick time and follow the NaN rule
                        // of CompareStackPanelHeight.
                        result = CompareStackPanelHeight(kvp.Value, _infoVM.FreqInfo_TurboHeight);
                        break;
                    case "SP_FREQ_HT":
                        result = CompareStackPanelHeight(kvp.Value, _infoVM.FreqInfo_HTHeight);
                        break;
                    case "SP_TOOLS_XTU":
                        result = CompareStackPanelHeight(kvp.Value, _infoVM.ToolsInfo_XTUHeight);
                        break;

                    case "SP_INFO_OVERCLOCKED":
                        result = CompareStackPanelHeight(kvp.Value, _infoVM.OCTextHeight);
                        break;

                    // Unlisted stack panel keys pass, and unlike the text block default they print
                    // nothing to the console.
                    default:
                        result = true;
                        break;
                }
                if (!result)
                {
                    // This log line has no Expected or Reported values, because only text block
                    // checks record them.
                    _logger.WriteLog(Common.LOG_LEVEL.INFO, kvp.Key + " : Spoofed");
                    MessageBox.Show(strings.MSG_ERROR_HACKED, strings.APPLICATION_NAME, MessageBoxButton.OK, MessageBoxImage.Warning);
                    Environment.Exit(1);
                    break;
                }
                else
                {
                    _logger.WriteLog(Common.LOG_LEVEL.INFO, kvp.Key + " : Perfect");
                }
            }

            //Perform Spoofs check for all buttons
            foreach (KeyValuePair<string, Button> kvp in _buttonList)
            {
                // Only the Static_Advisory key has a comparison for buttons; other keys pass.
                if (kvp.Key == "Static_Advisory")
                {
                    // Compared against LABEL_ADVISORY, the same string the Static_Advisory text
                    // block key uses.
                    result = CompareButtonValue(kvp.Value, strings.LABEL_ADVISORY);
                }
                else
                {
                    result = true;
                }

                if (!result)
                {
                    // Failure handling matches the other two loops: log, modal warning, then exit
                    // with code 1.
                    _logger.WriteLog(Common.LOG_LEVEL.INFO, kvp.Key + " : Spoofed");
                    MessageBox.Show(strings.MSG_ERROR_HACKED, strings.APPLICATION_NAME, MessageBoxButton.OK, MessageBoxImage.Warning);
                    Environment.Exit(1);
                    break;
                }
                else
                {
                    _logger.WriteLog(Common.LOG_LEVEL.INFO, kvp.Key + " : Perfect");
                }
            }
        }

        /// <summary>
        /// Both fields are reset first, so a passing check leaves them empty. string.Equals is
        /// ordinal and case-sensitive. For example, Text "2.40 GHz" against expected "2.4 GHz"
        /// returns false and records "2.40 GHz" as found and "2.4 GHz" as expected.
        /// </summary>
        private bool CompareTextBlockValue(TextBlock ctrl, string value)
        {
            _expectedValue = string.Empty;
            _foundValue = string.Empty;
            // A null view-model property therefore matches a text block showing an empty string.
            if (value == null)
                value = string.Empty;

            if (ctrl.Text.Equals(value))
            {
                return true;
            }
            else
            {
                _foundValue = ctrl.Text;
                _expectedValue = value;
                return false;
            }
        }

        /// <summary>
        /// A WPF element's Height is NaN when no explicit height is set. NaN is never equal to
        /// anything under ==, itself included, so NaN must be tested with IsNaN. An expected NaN
        /// passes only for a panel with no set height; any other value must match exactly. For
        /// example, expected 24.0 against Height 24.0 passes, but expected NaN against Height 24.0
        /// fails.
        /// </summary>
        private bool CompareStackPanelHeight(StackPanel ctrl, double height)
        {
            bool result = false;
            if (double.IsNaN(height))
            {
                if (double.IsNaN(ctrl.Height))
                {
                    result = true;
                }
            }
            else
            {
                if (ctrl.Height == height)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Same NaN-aware rule as CompareStackPanelHeight, applied to text blocks. The tick calls
        /// it only after the text already matched.
        /// </summary>
        private bool CompareTextBlockHeight(TextBlock ctrl, double height)
        {
            bool result = false;
            if (double.IsNaN(height))
            {
                if (double.IsNaN(ctrl.Height))
                {
                    result = true;
                }
            }
            else
            {
                if (ctrl.Height == height)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// String content yields itself from ToString, and other content yields its ToString text.
        /// The result is then compared ordinally with the expected string.
        /// </summary>
        private bool CompareButtonValue(Button ctrl, string value)
        {
            if (ctrl.Content.ToString().Equals(value))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Style does not overload ==, so the comparison is by reference. The panel must hold the
        /// exact object stored under the resource key, not another Style with the same setters.
        /// </summary>
        private bool CompareStackPanelValue(StackPanel ctrl, bool value)
        {
            bool result = false;

            if (value)
            {
                // The resource is looked up from Application.Current.Resources on every call, so
                // the current entry under that key is what counts.
                result = ctrl.Style == (Style)Application.Current.Resources["ActiveTabContent"];
            }
            else
            {
                result = ctrl.Style == (Style)Application.Current.Resources["InActiveTabContent"];
            }

            return result;
        }

        /// <summary>
        /// Exact enum comparison, so Hidden and Collapsed count as different values.
        /// </summary>
        private bool CompareStackPanelVisibility(StackPanel spanel, Visibility value)
        {
            if (spanel.Visibility != value)
            {
                return false;
            }
            return true;
        }
    }
}
