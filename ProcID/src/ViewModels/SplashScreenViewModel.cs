using System.Threading.Tasks;
using System.Windows;
using ProcID.Screens;
using SplashScreen = ProcID.Screens.SplashScreen;
using ProcID.Utils;

namespace ProcID.ViewModels
{
    /// <summary>
    /// Detects processor iCPUNumber off the UI thread while the splash screen shows its progress,
    /// then opens the main window for it and closes the splash screen.
    /// </summary>
    public class SplashScreenViewModel : ViewModelBase
    {
        private readonly SplashScreen _view;

        public int iCPUNumber { get; set; }

        public SplashScreenViewModel(SplashScreen view)
        {
            _view = view;
            // Detection starts once the window shows, when iCPUNumber has been set.
            _view.Loaded += (sender, e) => StartDetection();
        }

        private void StartDetection()
        {
            int processorCount = 0;
            int cpuNumber = iCPUNumber;
            Task.Run(() => new CpuInformationViewModel(ProcessorDetection.Detect(cpuNumber, out processorCount), processorCount))
                .ContinueWith(task =>
                {
                    CpuInformationViewModel cpuVM = task.Result;
                    MainWindow mainWindow = new MainWindow(cpuVM);
                    mainWindow.SetFreqPage(cpuVM.FreqPage);
                    mainWindow.DisplayMultiCPUMenu(cpuVM.menuProcessorCount);
                    Application.Current.MainWindow = mainWindow;
                    mainWindow.Show();
                    _view.Close();
                }, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
