namespace SoftwareUpdateLib.Properties {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class strings {
        
        private static System.Resources.ResourceManager resourceMan;
        
        internal strings() {
        }

        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new System.Resources.ResourceManager("SoftwareUpdateLib.Properties.strings", typeof(strings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string APP_NAME => ResourceManager.GetString("APP_NAME");

        internal static string LABEL_TITLE => ResourceManager.GetString("LABEL_TITLE");

        internal static string LABEL_TITLE_DESC => ResourceManager.GetString("LABEL_TITLE_DESC");

        internal static string LABEL_DESCRIPTION => ResourceManager.GetString("LABEL_DESCRIPTION");

        internal static string LABEL_RELEASE_NOTES => ResourceManager.GetString("LABEL_RELEASE_NOTES");

        internal static string LABEL_INSTALL => ResourceManager.GetString("LABEL_INSTALL");

        internal static string LABEL_REMIND_LATER => ResourceManager.GetString("LABEL_REMIND_LATER");

        internal static string LABEL_SKIP_VERSION => ResourceManager.GetString("LABEL_SKIP_VERSION");
    }
}
