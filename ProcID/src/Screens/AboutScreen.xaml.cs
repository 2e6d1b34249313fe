/*
 * Shows the about window with a localized license agreement that starts collapsed. The constructor
 * squeezes the back button to zero size, loads the license RTF chosen by the language environment
 * variable into the rich text box, and hands the window itself to an AboutViewModel as data
 * context. The license button expands the agreement and reveals the back button, while the back
 * button undoes those same layout changes, so the two handlers must stay mirror images. The
 * opt-out checkbox reports its state through Utilities.UpdatePrivacyStatus as "1" when checked and
 * "0" when cleared.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ProcID.ViewModels;
using ProcID.Utils;


namespace ProcID.Screens
{
    /// <summary>
    /// Interaction logic for AboutScreen.xaml
    /// </summary>
    public partial class AboutScreen : Window
    {
        public AboutScreen()
        {
            InitializeComponent();

            // Originally set for splash screen, not needed for about screen
            BackButton.MinWidth = 0.0;
            // Both MinWidth and Width are zeroed because WPF lets MinWidth win over a smaller
            // Width; the license handler later depends on this by raising only MinWidth.
            BackButton.Width = 0.0;
            BackButton.Margin = new Thickness(0.0, 0.0, 0.0, 0.0);
            CloseButton.Margin = new Thickness(0.0, 0.0, 0.0, 0.0);

            // Diplay license text in rich text box, localized using rtf files.
            switch (Environment.GetEnvironmentVariable(Common.RValue_Language))
            {
                // The variable named by Common.RValue_Language is matched case-sensitively, so a
                // missing variable (null) or any unlisted code such as "pt-BR" or "DE" falls to
                // the default branch and shows English. "pt" loads the Brazilian text and the two
                // Chinese codes pick simplified and traditional text. Selection.Load inserts into
                // the still-empty document, reading bytes produced by Encoding.Default, which
                // varies with the runtime and system.
                case "de":
                    rtfAgreement.Selection.Load(new MemoryStream(Encoding.Default.GetBytes(ProcID.Resources.localization.DE_License)), DataFormats.Rtf);
                    break;
                case "en":
                    rtfAgreement.Selection.Load(new MemoryStream(Encoding.Default.GetBytes(ProcID.Resources.localization.ENU_License)), DataFormats.Rtf);
                    break;
                case "es":
                    rtfAgreement.Selection.Load(new MemoryStream(Encoding.Default.GetBytes(ProcID.Resources.localization.ES_License)), DataFormats.Rtf);
                    break;
                case "fr":
                    rtfAgreement.Selection.Load(new MemoryStream(Encoding.Default.GetBytes(ProcID.Resources.localization.FR_License)), DataFormats.Rtf);
                    break;
                case "it":
                    rtfAgreement.Selection.Load(new MemoryStream(Encoding.Default.GetBytes(ProcID.Resources.localization.IT_License)), DataFormats.Rtf);
                    break;
                case "ko":
                    rtfAgreement.Selection.Load(new MemoryStream(Encoding.Default.GetBytes(ProcID.Resources.localization.KO_License)), DataFormats.Rtf);
                    break;
                case "ja":
                    rtfAgreement.Selection.Load(new MemoryStream(Encoding.Default.GetBytes(ProcID.Resources.localization.JA_License)), DataFormats.Rtf);
                    break;
                case "ru":
                    rtfAgreement.Selection.Load(new MemoryStream(Encoding.Default.GetBytes(ProcID.Resources.localization.RU_License)), DataFormats.Rtf);
                    break;
                case "pt":
                    rtfAgreement.Selection.Load(new MemoryStream(Encoding.Default.GetBytes(ProcID.Resources.localization.PT_BR_License)), DataFormats.Rtf);
                    break;
                case "zh-hans":
                    rtfAgreement.Selection.Load(new MemoryStream(Encoding.Default.GetBytes(ProcID.Resources.localization.ZH_CN_License)), DataFormats.Rtf);
                    break;
                case "zh-hant":
                    rtfAgreement.Selection.Load(new MemoryStream(Encoding.Default.GetBytes(ProcID.Resources.localization.ZH_TW_License)), DataFormats.Rtf);
                    break;
                default:
                    rtfAgreement.Selection.Load(new MemoryStream(Encoding.Default.GetBytes(ProcID.Resources.localization.ENU_License)), DataFormats.Rtf);
                    break;
            }

            // The view model receives this window instance, whose public CloseWindow it can reach.
            this.DataContext = new AboutViewModel(this);
        }

        public void CloseWindow()
        {
            this.Close();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so other buttons are filtered out
            // before calling it.
            if (e.ChangedButton == MouseButton.Left)
                this.DragMove();
        }

        #region Event Handlers
        private void OptOutChkBox_Checked(object sender, RoutedEventArgs e)
        {
            Utilities.UpdatePrivacyStatus("1");

        }

        private void OptOutChkBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Utilities.UpdatePrivacyStatus("0");
        }

        private void btnLicense_Click(object sender, RoutedEventArgs e)
        {
            LicensePanel.Margin = new Thickness(30, 0, 0, 0);
            svAgreement.Height = 290;
            // Width is still 0 from the constructor or the back handler, so MinWidth 100 alone
            // makes the button 100 wide; the 30 margins space both navigation buttons apart.
            BackButton.MinWidth = 100;
            BackButton.Margin = new Thickness(30, 0, 0, 0);
            CloseButton.Margin = new Thickness(30, 0, 0, 0);
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            // Collapse License Agreement Panel
            LicensePanel.Margin = new Thickness(30, 50, 0, 0);
            // Zero height hides the agreement scroller and the 50 top margin restores the
            // collapsed position, reversing the license handler's 0 margin and 290 height.
            svAgreement.Height = 0;

            // Remove navigation buttons from layout
            BackButton.MinWidth = 0;
            BackButton.Width = 0;
            BackButton.Margin = new Thickness(0, 0, 0, 0);
            CloseButton.Margin = new Thickness(0, 0, 0, 0);
        }
        #endregion
    }
}
