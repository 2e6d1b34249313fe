/*
 * Backs the licence screen's two buttons with commands that are built on first read and reused
 * after that. Accepting records the status through Utilities and hands over to a new splash
 * screen. Declining leaves closing the application to the view.
 */
using System.Windows;
using System.Windows.Input;
using ProcID.Screens;
using SplashScreen = ProcID.Screens.SplashScreen;
using ProcID.Utils;

namespace ProcID.ViewModels
{
    /// <summary>
    /// Licence screen: accepting stores the acceptance and goes on to the splash screen;
    /// declining closes the screen, which ends the program.
    /// </summary>
    public class EulaViewModel : ViewModelBase
    {
        private readonly EULAScreen _view;
        private ICommand _acceptCommand;
        private ICommand _declineCommand;

        public EulaViewModel(EULAScreen view)
        {
            _view = view;
        }

        public ICommand AcceptCommand
        {
            get
            {
                if (_acceptCommand == null)
                {
                    _acceptCommand = new RelayCommand(param =>
                    {
                        // The order matters: the acceptance is stored, the splash screen becomes
                        // the main window and is shown, and only then does this screen close, so a
                        // main window is always open.
                        Utilities.UpdateEulaStatus(Common.RValue_Accepted);
                        SplashScreen splashScreen = new SplashScreen();
                        Application.Current.MainWindow = splashScreen;
                        splashScreen.Show();
                        _view.Close();
                    });
                }
                return _acceptCommand;
            }
        }

        public ICommand DeclineCommand
        {
            get
            {
                if (_declineCommand == null)
                {
                    _declineCommand = new RelayCommand(param => _view.DeclineAndCloseApplication());
                }
                return _declineCommand;
            }
        }
    }
}
