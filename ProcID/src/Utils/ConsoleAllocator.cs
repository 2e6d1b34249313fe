namespace ProcID.Utils
{
    /// <summary>
    /// Gives the windowed program a console for the command-line help.
    /// </summary>
    static class ConsoleAllocator
    {
        public static void ShowConsoleWindow()
        {
            if (InteropServiceMethods.GetConsoleWindow() == System.IntPtr.Zero)
            {
                InteropServiceMethods.AllocConsole();
            }
        }
    }
}
