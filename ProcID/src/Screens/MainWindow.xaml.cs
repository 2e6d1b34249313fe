/*
 * Drives the main processor information window. The constructor binds the supplied view model,
 * hands it to the shared spoof checker, reads the auto-update setting and opens the frequency
 * section. The three sections behave as an accordion: opening one sets its content height to 250,
 * sets the other two to 0, and swaps the header images and styles. On load, the text blocks and
 * stack panels are registered with the checker before checking starts. Picking another processor
 * from the menu stops and clears the checker, then reopens a splash screen for that processor.
 * Flags set while the user works are turned into analytics values and sent when the window closes.
 */
using ProcID.Properties;
using ProcID.Utils;
using ProcID.ViewModels;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ProcID.Screens
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// View model passed to the constructor; it is also the DataContext for bindings and the
        /// holder of the analytics data filled in on close.
        /// </summary>
        CpuInformationViewModel _viewModel = null;

        /// <summary>
        /// Checker obtained through GetInstance. Controls are added to its list on load, and
        /// Menu_Click stops and clears it before switching processor.
        /// </summary>
        GUISpoofChecker SpoofChecker;

        /// <summary>
        /// Visit and usage flags read only in Window_Closed, where they become analytics values;
        /// each is set once and never reset while the window lives.
        /// </summary>
        bool _cpuTechVisited = false;
        bool _cpuIDVisited = false;
        bool _isAutoUpdateEnabled = false;
        /// <summary>
        /// Public, so code outside this window can also mark a manual update; MenuUpdate_Click sets
        /// it here.
        /// </summary>
        public bool _isManualUpdateTriggered = false;
        bool _isHelpUsed = false;
        /// <summary>
        /// Fixed at construction from whether the view model reports any overclock text; it does
        /// not follow later changes to that text.
        /// </summary>
        bool _isOverclockDetected = false;

        /// <summary>
        /// Header icons shared by the three section headers: the open section shows the collapse
        /// image and the closed ones show the expand image.
        /// </summary>
        ImageSource _expandImage = Utilities.ImageSourceForBitmap(ProcID.Resources.localization.icon_expand);
        ImageSource _collapseImage = Utilities.ImageSourceForBitmap(ProcID.Resources.localization.icon_collapse);

        /// <summary>
        /// Starts true and is set again by the constructor's OpenFrequency call, so the frequency
        /// page always counts as visited in the analytics.
        /// </summary>
        bool _freqPageVisited = true;

        /// <summary>
        /// The caller builds and fills the view model, and this window only reads it.
        /// </summary>
        public MainWindow(CpuInformationViewModel cpuInfoVM)
        {
            // InitializeComponent must run first, because every named control used below, such as
            // Badge, link and the section panels, is created by it.
            InitializeComponent();
            _viewModel = cpuInfoVM;
            this.DataContext = _viewModel;

            // The checker gets the view model before any control is registered, so the later
            // registrations in Window_Loaded can be compared against this processor's data.
            SpoofChecker = GUISpoofChecker.GetInstance();
            SpoofChecker.SetCPUReferenceViewModel(cpuInfoVM);

            _isAutoUpdateEnabled = Utilities.IsAutoUpdateEnabled();
            // Overclock is counted as detected whenever the view model's overclock text is
            // non-empty, for example any warning string at all.
            _isOverclockDetected = !string.IsNullOrEmpty(_viewModel.OverClockedText);
            // Syncs the auto-update menu item's check mark and caption with the setting just read.
            ShowAutoUpdateState();
            Badge.Source = Utilities.Bitmap2BitmapImage(null);

            // Hyperlink navigation in WPF does nothing by itself, so the handler opens the target
            // address with the shell.
            link.RequestNavigate += (sender, args) => {
                Process.Start(args.Uri.ToString());
            };

            // The window opens with the frequency section expanded and the other two collapsed.
            OpenFrequency();
        }

        /// <summary>
        /// Opens the CPUID section. Like its two siblings, it writes all three heights, images and
        /// styles, so the result does not depend on which section was open before.
        /// </summary>
        public void OpenCPUID()
        {
            // Recorded for Window_Closed, which adds 7 to the screen count when this flag is set.
            _cpuIDVisited = true;

            FrequencyContent.Height = 0;
            CpuTechContent.Height = 0;
            // 250 is the expanded height used for whichever section is open; 0 hides a section
            // without removing it from the layout tree.
            CpuidContent.Height = 250;

            FreqPageHeaderImage.Source = _expandImage;
            CpuTechPageHeaderImage.Source = _expandImage;
            CpuidPageHeaderImage.Source = _collapseImage;

            // Styles are looked up by key in the application resources; the active key marks this
            // header and the inactive key marks the other two.
            CpuidPageHeader.Style = (Style)Application.Current.Resources["ActiveTabHeader"];
            CpuTechPageHeader.Style = (Style)Application.Current.Resources["InActiveTabHeader"];
            FreqPageHeader.Style = (Style)Application.Current.Resources["InActiveTabHeader"];

        }

        /// <summary>
        /// Opens the CPU technology section and collapses the other two; mirrors OpenCPUID.
        /// </summary>
        public void OpenCPUTech()
        {
            // Adds 3 to the screen count reported on close.
            _cpuTechVisited = true;
 
            FrequencyContent.Height = 0;
            CpuTechContent.Height = 250;
            CpuidContent.Height = 0;

            FreqPageHeaderImage.Source = _expandImage;
            CpuTechPageHeaderImage.Source = _collapseImage;
            CpuidPageHeaderImage.Source = _expandImage;

            CpuidPageHeader.Style = (Style)Application.Current.Resources["InActiveTabHeader"];
            CpuTechPageHeader.Style = (Style)Application.Current.Resources["ActiveTabHeader"];
            FreqPageHeader.Style = (Style)Application.Current.Resources["InActiveTabHeader"];

        }

        /// <summary>
        /// Opens the frequency section; the constructor calls it for the initial state and the
        /// frequency header calls it on click.
        /// </summary>
        public void OpenFrequency()
        {
            _freqPageVisited = true;

            FrequencyContent.Height = 250;
            CpuTechContent.Height = 0;
            CpuidContent.Height = 0;

            FreqPageHeaderImage.Source = _collapseImage;
            CpuTechPageHeaderImage.Source = _expandImage;
            CpuidPageHeaderImage.Source = _expandImage;

            CpuidPageHeader.Style = (Style)Application.Current.Resources["InActiveTabHeader"];
            CpuTechPageHeader.Style = (Style)Application.Current.Resources["InActiveTabHeader"];
            FreqPageHeader.Style = (Style)Application.Current.Resources["ActiveTabHeader"];
        }

        /// <summary>
        /// Shows one of the frequency page variants inside the frequency section by first
        /// collapsing all five and then expanding only the requested one.
        /// </summary>
        public void SetFreqPage(Common.FreqPage freqPageVersion)
        {
            FreqPageFuture.Height = 0;
            FreqPage1.Height = 0;
            FreqPage2.Height = 0;
            FreqPage3.Height = 0;
            FreqPage4.Height = 0;
            // The information layer gets a fixed 50 whichever variant is chosen.
            InformationLayer.Height = 50;

            switch (freqPageVersion)
            {
                case Common.FreqPage.Future:
                    // The Future variant is taller (250) than the numbered pages (200).
                    FreqPageFuture.Height = 250;
                    break;
                case Common.FreqPage.FreqPage1:
                    FreqPage1.Height = 200;
                    break;
                case Common.FreqPage.FreqPage2:
                    FreqPage2.Height = 200;
                    break;
                case Common.FreqPage.FreqPage3:
                    FreqPage3.Height = 200;
                    break;
                case Common.FreqPage.FreqPage4:
                    FreqPage4.Height = 200;
                    break;
                // Any other value leaves all five variants collapsed, with only the information
                // layer showing.
                default:
                    break;
            }
        }

        /// <summary>
        /// Registers the controls specific to this window with the checker. Each call passes the
        /// control in the slot for its kind, a key string and a kind name: text blocks go in the
        /// second slot, and stack panels in the third with "StackPanel".
        /// </summary>
        public void SpoofCheckControls()
        {
            SpoofChecker.AddControlTo_SpoofCheckList(null, BrandString, null, "BrandString", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, GraphicsString, null, "GraphicsString", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, TxtAppTitle, null, "Static_AppTitle", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, TxtFreqPageHeader, null, "Static_FreqPageHeader", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, TxtCPUTechPageHeader, null, "Static_CPUTechPageHeader", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, TxtCPUIDPageHeader, null, "Static_CPUIDPageHeader", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, TxtDisclaimer, null, "Static_Disclaimer", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, TxtDisclaimerMoreDetails, null, "Static_DisclaimerMoreDetails", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, TxtDisclaimerClickHere, null, "Static_DisclaimerClickHere", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, FPAGE_OVERCLOCKED_TEXT, null, "Static_OverclockedInformation", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, FPAGE_OVERCLOCKED_ADVISORY_BUTTON, null, "Static_Advisory", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, null, spXTU, "SP_XTU", "StackPanel");
        }

        /// <summary>
        /// Builds the processor menu when more than one processor is present. With 1 or fewer, the
        /// menu stays as the XAML declares it and no items are added.
        /// </summary>
        public void DisplayMultiCPUMenu(int cpuCount)
        {
            if(cpuCount > 1)
            {
                Menu_Processor.IsEnabled = true;
                // Numbering starts at 1, and the number is appended to the header text. Menu_Click
                // parses it back, so for cpuCount 3 the items read MENU_CPU, LABEL_SPACE, then 1,
                // 2 or 3.
                for(int cpu=1; cpu <= cpuCount; cpu++)
                {
                    MenuItem menuItem = new MenuItem();
                    menuItem.Header = strings.MENU_CPU + strings.LABEL_SPACE + cpu;
                    // Items are appended and never cleared here, so a second call would add a
                    // second set of entries.
                    menuItem.Click += Menu_Click;
                    Menu_Processor.Items.Add(menuItem);
                }
            }
        }

        /// <summary>
        /// The window is dragged by pressing the left button anywhere that does not mark the event
        /// handled; DragMove is called only for the left button.
        /// </summary>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
                DragMove();
        }

        /// <summary>
        /// Registration must finish before StartChecking, because only controls already in the
        /// checker's list are covered once checking starts.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            SpoofCheckCommonControls();

            SpoofCheckControls();

            SpoofChecker.StartChecking();
        }

        /// <summary>
        /// Registers the controls of the frequency pages, CPU technology and CPUID sections. Each
        /// control's key matches its element name or a label name, and stack panels are passed in
        /// the third slot with the "StackPanel" kind.
        /// </summary>
        private void SpoofCheckCommonControls()
        {
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE1_FREQ_LBL, null, "PAGE1_FREQ_LBL", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE1_FSB_LBL, null, "PAGE1_FSB_LBL", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE1_CACHE_LBL, null, "PAGE1_CACHE_LBL", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE1_EXPECTED_LBL, null, "PAGE1_EXPECTED_LBL", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE1_EXP_FREQ, null, "PAGE1_EXP_FREQ", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE1_EXP_FSB, null, "PAGE1_EXP_FSB", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE1_REPORTED_LBL, null, "PAGE1_REPORTED_LBL", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE1_REP_FREQ, null, "PAGE1_REP_FREQ", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE1_REP_FSB, null, "PAGE1_REP_FSB", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE1_REP_CACHE, null, "PAGE1_REP_CACHE", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE1_REPORTED2_LBL, null, "PAGE1_REPORTED2_LBL", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE1_REP_FREQ2, null, "PAGE1_REP_FREQ2", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE1_REP_FSB2, null, "PAGE1_REP_FSB2", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE1_REP_CACHE2, null, "PAGE1_REP_CACHE2", "TextBlock");

            // PAGE 2
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE2_C0_R1, null, "PAGE2_C0_R1", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE2_C0_R2, null, "PAGE2_C0_R2", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE2_C0_R3, null, "PAGE2_C0_R3", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE2_C1_R0, null, "PAGE2_C1_R0", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE2_C1_R1, null, "PAGE2_C1_R1", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE2_C1_R2, null, "PAGE2_C1_R2", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE2_C1_R3, null, "PAGE2_C1_R3", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE2_C2_R0, null, "PAGE2_C2_R0", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE2_C2_R1, null, "PAGE2_C2_R1", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE2_C2_R2, null, "PAGE2_C2_R2", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE2_C3_R0, null, "PAGE2_C3_R0", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE2_C3_R1, null, "PAGE2_C3_R1", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE2_C3_R2, null, "PAGE2_C3_R2", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE2_C4_R0, null, "PAGE2_C4_R0", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE2_C4_R1, null, "PAGE2_C4_R1", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE2_C4_R2, null, "PAGE2_C4_R2", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE2_C5_R0, null, "PAGE2_C5_R0", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE2_C5_R1, null, "PAGE2_C5_R1", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE2_C5_R2, null, "PAGE2_C5_R2", "TextBlock");

            // PAGE 3
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE3_C0_R1, null, "PAGE3_C0_R1", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE3_C0_R2, null, "PAGE3_C0_R2", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE3_C1_R0, null, "PAGE3_C1_R0", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE3_C1_R1, null, "PAGE3_C1_R1", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE3_C1_R2, null, "PAGE3_C1_R2", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE3_C2_R0, null, "PAGE3_C2_R0", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE3_C2_R1, null, "PAGE3_C2_R1", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE3_C2_R2, null, "PAGE3_C2_R2", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE3_C3_R0, null, "PAGE3_C3_R0", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE3_C3_R1, null, "PAGE3_C3_R1", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE3_C3_R2, null, "PAGE3_C3_R2", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE3_C4_R0, null, "PAGE3_C4_R0", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE3_C4_R1, null, "PAGE3_C4_R1", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE3_C4_R2, null, "PAGE3_C4_R2", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE3_C5_R0, null, "PAGE3_C5_R0", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE3_C5_R1, null, "PAGE3_C5_R1", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, PAGE3_C5_R2, null, "PAGE3_C5_R2", "TextBlock");

            // CPU TECH
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUTech_Virtualization, null, "Static_Virtualization", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUTech_Hyperthreading, null, "Static_Hyperthreading", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUTech_64Architecture, null, "Static_64Architecture", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUTech_SpeedStep, null, "Static_SpeedStep", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUTech_DisableBits, null, "Static_DisableBits", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUTech_EnhancedHaltState, null, "Static_HaltState", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUTech_AVX, null, "Static_AVX", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUTech_AES, null, "Static_AES", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUTech_EPT, null, "Static_EPT", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUTech_SSE, null, "Static_SSE", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUTech_SSE2, null, "Static_SSE2", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUTech_SSE3, null, "Static_SSE3", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUTech_SSE4, null, "Static_SSE4", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, null, spVirtualization, "SP_Virtualization", "StackPanel");
            SpoofChecker.AddControlTo_SpoofCheckList(null, null, spHyperthreading, "SP_HyperThreading", "StackPanel");
            SpoofChecker.AddControlTo_SpoofCheckList(null, null, sp64Architecture, "SP_64Architecture", "StackPanel");
            SpoofChecker.AddControlTo_SpoofCheckList(null, null, spSpeedStep, "SP_SpeedStepArchitecture", "StackPanel");
            SpoofChecker.AddControlTo_SpoofCheckList(null, null, spDisableBits, "SP_DisableBits", "StackPanel");
            SpoofChecker.AddControlTo_SpoofCheckList(null, null, spHaltState, "SP_HaltState", "StackPanel");
            SpoofChecker.AddControlTo_SpoofCheckList(null, null, spAVX, "SP_AVX", "StackPanel");
            SpoofChecker.AddControlTo_SpoofCheckList(null, null, spAES, "SP_AES", "StackPanel");
            SpoofChecker.AddControlTo_SpoofCheckList(null, null, spEPT, "SP_EPT", "StackPanel");
            SpoofChecker.AddControlTo_SpoofCheckList(null, null, spSSE, "SP_SSE", "StackPanel");
            SpoofChecker.AddControlTo_SpoofCheckList(null, null, spSSE2, "SP_SSE2", "StackPanel");
            SpoofChecker.AddControlTo_SpoofCheckList(null, null, spSSE3, "SP_SSE3", "StackPanel");
            SpoofChecker.AddControlTo_SpoofCheckList(null, null, spSSE4, "SP_SSE4", "StackPanel");

            // CPUID
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_C2_R1, null, "CPUID_C2_R1", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_C2_R2, null, "CPUID_C2_R2", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_C2_R3, null, "CPUID_C2_R3", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_C2_R4, null, "CPUID_C2_R4", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_C2_R5, null, "CPUID_C2_R5", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_C3_R1, null, "CPUID_C3_R1", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_C3_R2, null, "CPUID_C3_R2", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_C3_R3, null, "CPUID_C3_R3", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_C3_R4, null, "CPUID_C3_R4", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_C3_R5, null, "CPUID_C3_R5", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_C2_R7, null, "CPUID_C2_R7", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_C2_R8, null, "CPUID_C2_R8", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_C3_R7, null, "CPUID_C3_R7", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_C3_R8, null, "CPUID_C3_R8", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_CPU_TYPE_LABEL, null, "CPUType_Label", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_CPU_FAMILY_LABEL, null, "CPUFamily_Label", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_CPU_MODEL_LABEL, null, "CPUModel_Label", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_CPU_STEPPING_LABEL, null, "CPUStepping_Label", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_CPU_REVISION_LABEL, null, "CPURevision_Label", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_CPU_TYPE, null, "CPUType", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_CPU_FAMILY, null, "CPUFamily", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_CPU_MODEL, null, "CPUModel", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_CPU_STEPPING, null, "CPUStepping", "TextBlock");
            SpoofChecker.AddControlTo_SpoofCheckList(null, CPUID_CPU_REVISION, null, "CPURevision", "TextBlock");
        }

        /// <summary>
        /// Switches to another processor. The number is taken back out of the clicked item's header
        /// by removing the MENU_CPU text, and the rest, such as LABEL_SPACE followed by "2", is
        /// handed to Convert.ToInt32.
        /// </summary>
        private void Menu_Click(object sender, RoutedEventArgs e)
        {
            MenuItem item = (MenuItem)sender;
            GUISpoofChecker checker = GUISpoofChecker.GetInstance();
            // The checker is stopped and its list emptied before this window closes, so the next
            // window's Window_Loaded registers its controls into an empty list.
            checker.StopChecking();
            checker.ClearList();
            SplashScreen splashScreen = new SplashScreen(Convert.ToInt32((item.Header.ToString()).Replace(strings.MENU_CPU, string.Empty)));
            // The window closes before the splash screen shows; closing also raises Window_Closed,
            // which sends this window's analytics.
            this.Close();
            splashScreen.Show();
        }

        /// <summary>
        /// Turns the usage flags into analytics values and sends them, logging method entry and
        /// exit at trace level.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            Logging logger = Logging.GetInstance();
            logger.WriteLog(Common.LOG_LEVEL.TRACE, "ENTER : " + MethodBase.GetCurrentMethod().Name);
            // The weights 2, 3 and 7 give a distinct total for each combination of visited pages
            // (0, 2, 3, 5, 7, 9, 10, 12). For example, frequency plus CPUID gives 2 + 7 = 9.
            int screenCount = 0;
            if (_freqPageVisited == true)
            {
                screenCount += 2;
            }
            if (_cpuTechVisited == true)
            {
                screenCount += 3;
            }
            if (_cpuIDVisited == true)
            {
                screenCount += 7;
            }

            _viewModel.AnalyticsData.Screens = screenCount;
            // Flags are reported as label strings from Common rather than as booleans.
            _viewModel.AnalyticsData.AutoUpdate = _isAutoUpdateEnabled == true ? Common.Label_Enabled : Common.Label_Disabled;
            _viewModel.AnalyticsData.ManualUpdate = _isManualUpdateTriggered == true ? Common.Label_Yes : Common.Label_No;
            _viewModel.AnalyticsData.HelpUsed = _isHelpUsed == true ? Common.Label_Yes : Common.Label_No;
            _viewModel.AnalyticsData.OverClockDetected = _isOverclockDetected == true ? Common.Label_Yes : Common.Label_No;

            // Sending happens after every field is set, so the view model sees one complete
            // record.
            _viewModel.SendAnalyticsData();

            logger.WriteLog(Common.LOG_LEVEL.TRACE, "EXIT : " + MethodBase.GetCurrentMethod().Name);
            
        }

        private void FreqPageHeader_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Handled, so the window does not start a drag for the click.
            e.Handled = true;
            OpenFrequency();
        }

        /// <summary>
        /// Same handling as the frequency header: marking the click handled keeps Window_MouseDown
        /// from starting a drag.
        /// </summary>
        private void CpuTechPageHeader_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            OpenCPUTech();
        }

        private void CpuidPageHeader_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            OpenCPUID();
        }

        /// <summary>
        /// Saving is delegated to a new Save instance, given the processor info and the whole view
        /// model.
        /// </summary>
        private void MenuSave_Click(object sender, RoutedEventArgs e)
        {
            new Save().SaveFile(_viewModel.ProcessorInfo, _viewModel);
        }

        private void MenuExit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Marks help as used for the analytics before opening the support page.
        /// </summary>
        private void MenuContents_Click(object sender, RoutedEventArgs e)
        {
            _isHelpUsed = true;
            Process.Start(strings.LINK_SUPPORT_WEBPAGE);
        }

        /// <summary>
        /// A manual check offers even a skipped version; the library calls back on its own thread.
        /// </summary>
        private void MenuUpdate_Click(object sender, RoutedEventArgs e)
        {
            // Set before the check runs, so the manual update is reported even if the user cancels
            // it.
            _isManualUpdateTriggered = true;
            // The callback is wrapped in Dispatcher.Invoke so that the shutdown and message box
            // run on the UI thread.
            new SoftwareUpdateLib.SoftwareUpdate(SoftwareUpdateScreen.UpdateSettings(SoftwareUpdateLib.SoftwareUpdateInformation.UpdateType.Manual, (status, version) => Dispatcher.Invoke(() =>
            {
                // Either installing an update or a failed forced update ends the whole
                // application, not just this window.
                if (status == SoftwareUpdateLib.SoftwareUpdate.UpdateProgressStatus.InstallUpdate || status == SoftwareUpdateLib.SoftwareUpdate.UpdateProgressStatus.ForceUpdateFailed)
                {
                    Application.Current.Shutdown();
                }
                else if (status == SoftwareUpdateLib.SoftwareUpdate.UpdateProgressStatus.NoUpdateAvailable)
                {
                    // Only the no-update case tells the user anything; the other statuses are
                    // ignored here.
                    MessageBox.Show(this, strings.MSG_INFO_UPTODATE, strings.APPLICATION_NAME, MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }))).RunUpdateCheckWithUI();
        }

        /// <summary>
        /// IsChecked is read after the click has been applied, so it already holds the new choice.
        /// That choice is stored as "1" or "0", and the menu caption is then refreshed.
        /// </summary>
        private void MenuAutoUpdate_Click(object sender, RoutedEventArgs e)
        {
            _isAutoUpdateEnabled = MenuAutoUpdate.IsChecked;
            Utilities.SetSoftwareUpdateStatus(_isAutoUpdateEnabled ? "1" : "0");
            ShowAutoUpdateState();
        }

        /// <summary>
        /// Single place that keeps the menu item's check mark and caption in step with the
        /// auto-update flag; the constructor and the toggle handler both call it.
        /// </summary>
        private void ShowAutoUpdateState()
        {
            MenuAutoUpdate.IsChecked = _isAutoUpdateEnabled;
            MenuAutoUpdate.Header = _isAutoUpdateEnabled ? strings.LABEL_SOFTWARE_UPDATE_ENABLED : strings.LABEL_SOFTWARE_UPDATE_DISABLED;
        }

        private void MenuAbout_Click(object sender, RoutedEventArgs e)
        {
            // Owner plus ShowDialog makes the About screen modal over this window and centred
            // relative to it.
            AboutScreen aboutScreen = new AboutScreen();
            aboutScreen.Owner = this;
            aboutScreen.ShowDialog();
        }

        /// <summary>
        /// Increments the analytics counter kept under "XTU" in the view model's data, which is
        /// sent on close, then opens the download page.
        /// </summary>
        private void XTULink_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.AnalyticsData["XTU"]++;
            Process.Start(strings.LINK_XTU_DOWNLOAD);
        }

        /// <summary>
        /// Opens the fixed web address in the default browser.
        /// </summary>
        private void btnIntelLogo_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("https://www.chipvendor.example");
        }
    }
}
