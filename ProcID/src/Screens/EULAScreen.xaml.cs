/*
 * Shows the license window: it first deletes the executable at a fixed path under the 32-bit
 * Program Files folder if that file is over 10,000,000 bytes. It then loads an RTF license into
 * rtfAgreement, chosen by the language code in the environment variable named by
 * Common.RValue_Language, and binds an EulaViewModel that wraps this window.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using ProcID.Utils;
using System.Text;

namespace ProcID.Screens
{
    public partial class EULAScreen : Window
    {
        #region Constructors
        public EULAScreen()
        {
            InitializeComponent();
            String sInstalledIPUPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\Intel Corporation\\Intel Processor Identification Utility\\" + "Intel(R) Processor Identification Utility.exe";
            if (System.IO.File.Exists(sInstalledIPUPath))
            {
                FileInfo fInfo = new FileInfo(sInstalledIPUPath);
                // Length is in bytes, so only a file strictly above 10,000,000 bytes is deleted.
                if (fInfo.Length > 10000000)
                {
                    File.Delete(sInstalledIPUPath);
                }
            }

            Console.WriteLine(Environment.GetEnvironmentVariable(Common.RValue_Language));

            // Matching is exact and case-sensitive, so "DE", "en-US" or an unset (null) variable
            // all reach the default branch, which loads the same English text as "en".
            switch (Environment.GetEnvironmentVariable(Common.RValue_Language))
            {
                case "de":
                    // Encoding.Default turns the resource string into bytes, and Selection.Load
                    // parses them as RTF into the box's empty starting selection.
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
                    // Portuguese always gets the PT_BR text.
                    rtfAgreement.Selection.Load(new MemoryStream(Encoding.Default.GetBytes(ProcID.Resources.localization.PT_BR_License)), DataFormats.Rtf);
                    break;
                // The two Chinese script tags select the ZH_CN and ZH_TW resources.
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
            // The view model is created after the text is in place and receives this window
            // instance.
            DataContext = new ProcID.ViewModels.EulaViewModel(this);
            // Gives the accept button keyboard focus as soon as the window opens.
            EulaAcceptAndLaunchButton.Focus();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Only closes this window; what happens to the rest of the application depends on how it
        /// handles that close.
        /// </summary>
        public void DeclineAndCloseApplication()
        {
            Close();
        }
        #endregion
    }
}
