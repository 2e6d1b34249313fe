using System;
using System.IO;
using System.Windows;
using ProcID.Utils;
using ProcID.ViewModels;
using SoftwareUpdateLib;

namespace ProcID.Screens
{
    /// <summary>
    /// The start screen, never shown. Quiet mode writes the report of processor 1 (behind the
    /// accepted licence) and ends; otherwise the automatic update check runs, then the splash
    /// screen or, without an accepted licence, the licence screen follows.
    /// </summary>
    public partial class SoftwareUpdateScreen : Window
    {
        public SoftwareUpdateScreen()
        {
            InitializeComponent();
            // Runs once startup has finished, so Shutdown and new windows are safe.
            Dispatcher.BeginInvoke(new Action(Start));
        }

        /// <summary>
        /// The library's settings for ProcID, with the update check's kind and its callback.
        /// </summary>
        public static SoftwareUpdateInformation UpdateSettings(SoftwareUpdateInformation.UpdateType type, SoftwareUpdate.UpdateProgressCallBack callback)
        {
            return new SoftwareUpdateInformation
            {
                manifestUrl = Common.UPDATE_MANIFEST_URL,
                productName = Common.UPDATE_PRODUCT_NAME,
                platform = Common.UPDATE_PLATFORM,
                currentVersion = new Version(Common.CURRENT_VERSION),
                registryPath = Common.RKey_Softwares + @"\" + Common.RKey_Intel + @"\" + Common.RKey_ProcID + @"\" + Common.RKey_Updates,
                tempFilePath = Path.Combine(Path.GetTempPath(), Common.RKey_ProcID, Common.RKey_Updates),
                errorMessage = Properties.strings.MSG_ERROR_WINSPARKLE_NETWORK,
                language = System.Globalization.CultureInfo.CurrentUICulture,
                Updatetype = type,
                callback = callback
            };
        }

        private void Start()
        {
            if (Environment.GetEnvironmentVariable(Common.Env_Mode) == "q")
            {
                if (Utilities.IsEulaAccepted() == 1)
                {
                    int processorCount;
                    CpuInformationViewModel vm = new CpuInformationViewModel(ProcessorDetection.Detect(1, out processorCount), processorCount);
                    new Save().SaveFile(vm.ProcessorInfo, vm);
                }
                Application.Current.Shutdown();
                return;
            }

            if (Utilities.IsAutoUpdateEnabled() && Utilities.IsConnected())
            {
                // The library calls back on its own thread.
                new SoftwareUpdate(UpdateSettings(SoftwareUpdateInformation.UpdateType.Auto, (status, version) => Dispatcher.Invoke(() => OnUpdateChecked(status)))).RunUpdateCheckWithUI();
            }
            else
            {
                OnUpdateChecked(SoftwareUpdate.UpdateProgressStatus.NoUpdateAvailable);
            }
        }

        private void OnUpdateChecked(SoftwareUpdate.UpdateProgressStatus status)
        {
            if (status == SoftwareUpdate.UpdateProgressStatus.InstallUpdate || status == SoftwareUpdate.UpdateProgressStatus.ForceUpdateFailed)
            {
                Application.Current.Shutdown();
                return;
            }

            Window next = Utilities.IsEulaAccepted() == 1 ? (Window)new SplashScreen() : new EULAScreen();
            Application.Current.MainWindow = next;
            next.Show();
            Close();
        }
    }
}
