// Stand-in for a product installer: it records that it ran, with its version, in the file its
// first argument names (the manifest's InstallParameters), so the installer start can be seen.
namespace Installer
{
    using System;
    using System.IO;
    using System.Reflection;

    public static class Program
    {
        public static int Main(string[] args)
        {
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            File.WriteAllText(args.Length > 0 ? args[0] : "installed.txt", "installed " + version + Environment.NewLine);
            return 0;
        }
    }
}
