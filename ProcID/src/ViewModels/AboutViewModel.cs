/*
 * Supplies the About screen's bindable text and its close command. The constructor fills a version
 * line from the localized version label plus the current version, a privacy status string, and a
 * button caption. Each text setter raises a property-changed notification with a null name, which
 * WPF treats as a change to every property. Closing is handed back to the screen passed to the
 * constructor.
 */
using System.Windows.Input;
using ProcID.Screens;
using ProcID.Utils;
using ProcID.Properties;

namespace ProcID.ViewModels
{
    /// <summary>
    /// About View Model
    /// </summary>
    public class AboutViewModel : ViewModelBase
    {
        private string _versionText;
        private ICommand _closeAboutCommand = null;
        AboutScreen _view;
        private string _privacyStatus;
        private string _aboutButtonText;

        /// <summary>
        /// Close Window Button event
        /// </summary>
        public ICommand CloseAboutCommand
        {
            get
            {
                // The command is built on the first get and the same instance is returned
                // afterwards.
                if (_closeAboutCommand == null)
                {
                    _closeAboutCommand = new RelayCommand(
                        param =>
                        {
                            // This relies on _view, which is set only by the constructor.
                            _view.CloseWindow();
                        });
                }
                return _closeAboutCommand;
            }
        }
        /// <summary>
        /// version string
        /// </summary>
        public string VersionText
        {
            get { return this._versionText; }
            set
            {
                this._versionText = value;
                this.OnPropertyChanged(null);
            }
        }
        /// <summary>
        /// Privacy Status
        /// </summary>
        public string PrivacyStatus
        {
            get
            {
                return _privacyStatus;
            }
            set
            {
                _privacyStatus = value;
                OnPropertyChanged(null);
            }
        }
        public string AboutButtonText
        {
            get
            {
                return _aboutButtonText;
            }
            set
            {
                _aboutButtonText = value;
                OnPropertyChanged(null);
            }
        }

        /// <summary>
        /// About ScreenView Model
        /// </summary>
        /// <param name="view">view model of About screen</param>
        public AboutViewModel(AboutScreen view)
        {
            _view = view;
            this._versionText = strings.LABEL_VERSION + strings.LABEL_SPACE + Common.CURRENT_VERSION;
            // Only a result of exactly 1 gives "True"; any other value gives "False".
            _privacyStatus = Utilities.IsPrivacyAccepted() == 1 ? "True" : "False";

            // The caption is the version label minus its last character, so a label "Version:"
            // becomes "Version"; an empty label makes Remove throw.
            var length = Properties.strings.LABEL_VERSION.Length - 1;
            _aboutButtonText = Properties.strings.LABEL_VERSION.Remove(length, 1);
        }
    }
}
