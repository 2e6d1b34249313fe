/*
 * Shows the splash window and binds a SplashScreenViewModel to it, first giving the view model the
 * caller's CPU number, or 1 when none is passed.
 */
using System.Windows;
using System.Windows.Controls;
using ProcID.Utils;

namespace ProcID.Screens
{
    public partial class SplashScreen : Window
    {
        #region Constructors
        public SplashScreen(int cpuNumber = 1)
        {
            InitializeComponent();

            ProcID.ViewModels.SplashScreenViewModel vm = new ViewModels.SplashScreenViewModel(this);
            vm.iCPUNumber = cpuNumber;
            DataContext = vm;
        }
        #endregion
    }
}
