using ProcID.Utils;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Windows;

namespace ProcID
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// check single instance, if already running shut down.
        /// else start a new instance
        /// </summary>
        /// <param name="e">startup arguments</param>
        protected override void OnStartup(StartupEventArgs e)
        {
            // The count includes this process, so more than one means another copy is already
            // running.
            if (Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location)).Count() > 1)
            {
                Shutdown(1);
            }
            else
            {
                HandleCommandLine(e);
                Utilities.SetCulture();
            }
            // Replaces the EULA screen set in App.xaml, so startup opens the software update
            // screen. For a second copy that screen stays hidden and closes with the shutdown.
            StartupUri = new System.Uri("/ProcID;component/Screens/SoftwareUpdateScreen.xaml", UriKind.Relative);
        }

        private void HandleCommandLine(StartupEventArgs e)
        {
            if (e.Args.Length == 0)
            {
                return;
            }
            if (e.Args.Length == 1)
            {
                // Only the exact lowercase "q" selects quiet mode; any other single argument
                // starts normally.
                if (e.Args[0] == "q")
                {
                    // Stores the mode in this process's environment so later screens can read it.
                    Environment.SetEnvironmentVariable(Common.Env_Mode, e.Args[0].ToLower());
                    return;
                }
                return;
            }
            // Two or more arguments show usage help.
            ShowCommandLineHelp();
        }

        private void ShowCommandLineHelp()
        {
            ConsoleAllocator.ShowConsoleWindow();
            Console.WriteLine("===================================================");
            Console.WriteLine(" Intel(R) Processor Identification Commandline Usage ");
            Console.WriteLine("===================================================");
            Console.WriteLine("ProcID.exe arg[0]");
            Console.WriteLine("argv[0] -> mode 'q' will run the app with no UI");
            Console.WriteLine("===================================================");
            // Waits for Enter so the help stays readable before shutdown.
            Console.ReadLine();
            Shutdown(1);
        }
    }
}
