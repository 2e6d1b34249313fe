namespace ProcID.Resources {
    /// <summary>
    ///   Class to look up bitmap resources
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Bitmaps {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Bitmaps() {
        }

		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ProcID.Resources.Bitmaps", typeof(Bitmaps).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ATOM {
            get {
                object obj = ResourceManager.GetObject("ATOM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ATOM_4TH_GEN {
            get {
                object obj = ResourceManager.GetObject("ATOM_4TH_GEN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ATOM_NEW {
            get {
                object obj = ResourceManager.GetObject("ATOM_NEW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ATOM_NEW_2 {
            get {
                object obj = ResourceManager.GetObject("ATOM_NEW_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ATOM_X3 {
            get {
                object obj = ResourceManager.GetObject("ATOM_X3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ATOM_X5 {
            get {
                object obj = ResourceManager.GetObject("ATOM_X5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ATOM_X7 {
            get {
                object obj = ResourceManager.GetObject("ATOM_X7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CELERON {
            get {
                object obj = ResourceManager.GetObject("CELERON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CELERON_D {
            get {
                object obj = ResourceManager.GetObject("CELERON_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CELERON_D_3_0 {
            get {
                object obj = ResourceManager.GetObject("CELERON_D_3_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CELERON_M {
            get {
                object obj = ResourceManager.GetObject("CELERON_M", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CELERON_M_LOGO {
            get {
                object obj = ResourceManager.GetObject("CELERON_M_LOGO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CELERON_NEW {
            get {
                object obj = ResourceManager.GetObject("CELERON_NEW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CELERON_NEW_2 {
            get {
                object obj = ResourceManager.GetObject("CELERON_NEW_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CELERON_PM5 {
            get {
                object obj = ResourceManager.GetObject("CELERON_PM5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CELERON_PM5_NEW {
            get {
                object obj = ResourceManager.GetObject("CELERON_PM5_NEW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CELERON_WHITE {
            get {
                object obj = ResourceManager.GetObject("CELERON_WHITE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_2_DUO {
            get {
                object obj = ResourceManager.GetObject("CORE_2_DUO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_2_QUAD {
            get {
                object obj = ResourceManager.GetObject("CORE_2_QUAD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_2_SOLO {
            get {
                object obj = ResourceManager.GetObject("CORE_2_SOLO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_2_X {
            get {
                object obj = ResourceManager.GetObject("CORE_2_X", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I3 {
            get {
                object obj = ResourceManager.GetObject("CORE_I3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I3_10TH {
            get {
                object obj = ResourceManager.GetObject("CORE_I3_10TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I3_11TH {
            get {
                object obj = ResourceManager.GetObject("CORE_I3_11TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I3_7TH {
            get {
                object obj = ResourceManager.GetObject("CORE_I3_7TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I3_8TH {
            get {
                object obj = ResourceManager.GetObject("CORE_I3_8TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I3_9TH {
            get {
                object obj = ResourceManager.GetObject("CORE_I3_9TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I3_NEW {
            get {
                object obj = ResourceManager.GetObject("CORE_I3_NEW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I3_NEW2 {
            get {
                object obj = ResourceManager.GetObject("CORE_I3_NEW2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I3_OLD {
            get {
                object obj = ResourceManager.GetObject("CORE_I3_OLD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I3_PM8 {
            get {
                object obj = ResourceManager.GetObject("CORE_I3_PM8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I5 {
            get {
                object obj = ResourceManager.GetObject("CORE_I5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I5_10TH {
            get {
                object obj = ResourceManager.GetObject("CORE_I5_10TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I5_11TH {
            get {
                object obj = ResourceManager.GetObject("CORE_I5_11TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I5_7TH {
            get {
                object obj = ResourceManager.GetObject("CORE_I5_7TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I5_8TH {
            get {
                object obj = ResourceManager.GetObject("CORE_I5_8TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I5_9TH {
            get {
                object obj = ResourceManager.GetObject("CORE_I5_9TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I5_NEW {
            get {
                object obj = ResourceManager.GetObject("CORE_I5_NEW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I5_NEW2 {
            get {
                object obj = ResourceManager.GetObject("CORE_I5_NEW2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I5_OLD {
            get {
                object obj = ResourceManager.GetObject("CORE_I5_OLD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I5_PM8 {
            get {
                object obj = ResourceManager.GetObject("CORE_I5_PM8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I7 {
            get {
                object obj = ResourceManager.GetObject("CORE_I7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I7_10TH {
            get {
                object obj = ResourceManager.GetObject("CORE_I7_10TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I7_11TH {
            get {
                object obj = ResourceManager.GetObject("CORE_I7_11TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I7_7TH {
            get {
                object obj = ResourceManager.GetObject("CORE_I7_7TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I7_8TH {
            get {
                object obj = ResourceManager.GetObject("CORE_I7_8TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I7_9TH {
            get {
                object obj = ResourceManager.GetObject("CORE_I7_9TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I7_NEW {
            get {
                object obj = ResourceManager.GetObject("CORE_I7_NEW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I7_NEW2 {
            get {
                object obj = ResourceManager.GetObject("CORE_I7_NEW2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I7_OLD {
            get {
                object obj = ResourceManager.GetObject("CORE_I7_OLD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I7_PM8 {
            get {
                object obj = ResourceManager.GetObject("CORE_I7_PM8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I7_X {
            get {
                object obj = ResourceManager.GetObject("CORE_I7_X", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I7_X_PM8 {
            get {
                object obj = ResourceManager.GetObject("CORE_I7_X_PM8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I9_10TH {
            get {
                object obj = ResourceManager.GetObject("CORE_I9_10TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I9_11TH {
            get {
                object obj = ResourceManager.GetObject("CORE_I9_11TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I9_8TH {
            get {
                object obj = ResourceManager.GetObject("CORE_I9_8TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I9_9TH {
            get {
                object obj = ResourceManager.GetObject("CORE_I9_9TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_I9_NEW2 {
            get {
                object obj = ResourceManager.GetObject("CORE_I9_NEW2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_M {
            get {
                object obj = ResourceManager.GetObject("CORE_M", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_M3_7TH {
            get {
                object obj = ResourceManager.GetObject("CORE_M3_7TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_M3_8TH {
            get {
                object obj = ResourceManager.GetObject("CORE_M3_8TH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_M3_NEW {
            get {
                object obj = ResourceManager.GetObject("CORE_M3_NEW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_M5_NEW {
            get {
                object obj = ResourceManager.GetObject("CORE_M5_NEW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_M7_NEW {
            get {
                object obj = ResourceManager.GetObject("CORE_M7_NEW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_X_I5 {
            get {
                object obj = ResourceManager.GetObject("CORE_X_I5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_X_I7 {
            get {
                object obj = ResourceManager.GetObject("CORE_X_I7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CORE_X_I9 {
            get {
                object obj = ResourceManager.GetObject("CORE_X_I9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DEFAULT_LOGO {
            get {
                object obj = ResourceManager.GetObject("DEFAULT_LOGO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DEFAULT_LOGO_NEW {
            get {
                object obj = ResourceManager.GetObject("DEFAULT_LOGO_NEW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DEFAULT_LOGO_NEW_2 {
            get {
                object obj = ResourceManager.GetObject("DEFAULT_LOGO_NEW_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap MOBILE_DUO {
            get {
                object obj = ResourceManager.GetObject("MOBILE_DUO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap MOBILE_SOLO {
            get {
                object obj = ResourceManager.GetObject("MOBILE_SOLO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap P4_EE_LOGO {
            get {
                object obj = ResourceManager.GetObject("P4_EE_LOGO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap P4_LOGO {
            get {
                object obj = ResourceManager.GetObject("P4_LOGO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap P4_MOBILE {
            get {
                object obj = ResourceManager.GetObject("P4_MOBILE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap P4_XEON_LOGO {
            get {
                object obj = ResourceManager.GetObject("P4_XEON_LOGO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PENTIUM {
            get {
                object obj = ResourceManager.GetObject("PENTIUM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PENTIUM_4 {
            get {
                object obj = ResourceManager.GetObject("PENTIUM_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PENTIUM_4_EE {
            get {
                object obj = ResourceManager.GetObject("PENTIUM_4_EE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PENTIUM_D {
            get {
                object obj = ResourceManager.GetObject("PENTIUM_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PENTIUM_EE {
            get {
                object obj = ResourceManager.GetObject("PENTIUM_EE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PENTIUM_GOLD {
            get {
                object obj = ResourceManager.GetObject("PENTIUM_GOLD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PENTIUM_GOLD_NEW {
            get {
                object obj = ResourceManager.GetObject("PENTIUM_GOLD_NEW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PENTIUM_M {
            get {
                object obj = ResourceManager.GetObject("PENTIUM_M", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PENTIUM_M_LOGO {
            get {
                object obj = ResourceManager.GetObject("PENTIUM_M_LOGO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PENTIUM_NEW {
            get {
                object obj = ResourceManager.GetObject("PENTIUM_NEW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PENTIUM_NEW_2 {
            get {
                object obj = ResourceManager.GetObject("PENTIUM_NEW_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PENTIUM_PM5 {
            get {
                object obj = ResourceManager.GetObject("PENTIUM_PM5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PENTIUM_SILVER {
            get {
                object obj = ResourceManager.GetObject("PENTIUM_SILVER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PENTIUM_SILVER_NEW {
            get {
                object obj = ResourceManager.GetObject("PENTIUM_SILVER_NEW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PENTIUM_WHITE {
            get {
                object obj = ResourceManager.GetObject("PENTIUM_WHITE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap XEON {
            get {
                object obj = ResourceManager.GetObject("XEON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap XEON_3RD {
            get {
                object obj = ResourceManager.GetObject("XEON_3RD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap XEON_BRONZE {
            get {
                object obj = ResourceManager.GetObject("XEON_BRONZE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap XEON_BRONZE_3RD {
            get {
                object obj = ResourceManager.GetObject("XEON_BRONZE_3RD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap XEON_GOLD {
            get {
                object obj = ResourceManager.GetObject("XEON_GOLD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap XEON_GOLD_3RD {
            get {
                object obj = ResourceManager.GetObject("XEON_GOLD_3RD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap XEON_NEW {
            get {
                object obj = ResourceManager.GetObject("XEON_NEW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap XEON_OLD {
            get {
                object obj = ResourceManager.GetObject("XEON_OLD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap XEON_PHI {
            get {
                object obj = ResourceManager.GetObject("XEON_PHI", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap XEON_PLATINUM {
            get {
                object obj = ResourceManager.GetObject("XEON_PLATINUM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap XEON_PLATINUM_3RD {
            get {
                object obj = ResourceManager.GetObject("XEON_PLATINUM_3RD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap XEON_PM6 {
            get {
                object obj = ResourceManager.GetObject("XEON_PM6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap XEON_PM8 {
            get {
                object obj = ResourceManager.GetObject("XEON_PM8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap XEON_SILVER {
            get {
                object obj = ResourceManager.GetObject("XEON_SILVER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap XEON_SILVER_3RD {
            get {
                object obj = ResourceManager.GetObject("XEON_SILVER_3RD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
	}
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	// This class was auto-generated by the StronglyTypedResourceBuilder
	// class via a tool like ResGen or Visual Studio.
	// To add or remove a member, edit your .ResX file then rerun ResGen
	// with the /str option, or rebuild your VS project.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class localization {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal localization() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ProcID.Resources.localization", typeof(localization).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap app_icon {
            get {
                object obj = ResourceManager.GetObject("app_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap app_icon_tray {
            get {
                object obj = ResourceManager.GetObject("app_icon_tray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap background {
            get {
                object obj = ResourceManager.GetObject("background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

		/// <summary>
		///   Looks up the localized license terms (German).
		/// </summary>
		public static string DE_License {
			get {
				return ResourceManager.GetString("DE_License", resourceCulture);
			}
		}


		
        /// <summary>
        ///   Looks up the localized license terms (English).
        /// </summary>
        public static string ENU_License {
            get {
                return ResourceManager.GetString("ENU_License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized license terms (Spanish).
        /// </summary>
        public static string ES_License {
            get {
                return ResourceManager.GetString("ES_License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized license terms (French).
        /// </summary>
        public static string FR_License {
            get {
                return ResourceManager.GetString("FR_License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap icon_caution {
            get {
                object obj = ResourceManager.GetObject("icon_caution", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		public static System.Drawing.Bitmap icon_check {
            get {
                object obj = ResourceManager.GetObject("icon_check", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap icon_collapse {
            get {
                object obj = ResourceManager.GetObject("icon_collapse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap icon_expand {
            get {
                object obj = ResourceManager.GetObject("icon_expand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap icon_information {
            get {
                object obj = ResourceManager.GetObject("icon_information", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap icon_link {
            get {
                object obj = ResourceManager.GetObject("icon_link", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap icon_uncheck {
            get {
                object obj = ResourceManager.GetObject("icon_uncheck", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap intro_slide_order_blue_no_processor {
            get {
                object obj = ResourceManager.GetObject("intro_slide_order_blue_no_processor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up the localized license terms (Italian).
        /// </summary>
        public static string IT_License {
            get {
                return ResourceManager.GetString("IT_License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized license terms (Japanese).
        /// </summary>
        public static string JA_License {
            get {
                return ResourceManager.GetString("JA_License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized license terms (Korean).
        /// </summary>
        public static string KO_License {
            get {
                return ResourceManager.GetString("KO_License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap logo_intel {
            get {
                object obj = ResourceManager.GetObject("logo_intel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up the localized privacy notice.
        /// </summary>
        public static string Privacy {
            get {
                return ResourceManager.GetString("Privacy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized privacy notice.
        /// </summary>
        public static string Privacy_de {
            get {
                return ResourceManager.GetString("Privacy_de", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized privacy notice.
        /// </summary>
        public static string Privacy_es {
            get {
                return ResourceManager.GetString("Privacy_es", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized privacy notice.
        /// </summary>
        public static string Privacy_fr {
            get {
                return ResourceManager.GetString("Privacy_fr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized privacy notice.
        /// </summary>
        public static string Privacy_it {
            get {
                return ResourceManager.GetString("Privacy_it", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized privacy notice.
        /// </summary>
        public static string Privacy_ja {
            get {
                return ResourceManager.GetString("Privacy_ja", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized privacy notice.
        /// </summary>
        public static string Privacy_ko {
            get {
                return ResourceManager.GetString("Privacy_ko", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized privacy notice.
        /// </summary>
        public static string Privacy_pt_br {
            get {
                return ResourceManager.GetString("Privacy_pt_br", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized privacy notice.
        /// </summary>
        public static string Privacy_ru {
            get {
                return ResourceManager.GetString("Privacy_ru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized privacy notice.
        /// </summary>
        public static string Privacy_zh_cn {
            get {
                return ResourceManager.GetString("Privacy_zh_cn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized privacy notice.
        /// </summary>
        public static string Privacy_zh_tw {
            get {
                return ResourceManager.GetString("Privacy_zh_tw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized license terms (Portuguese-Brazil).
        /// </summary>
        public static string PT_BR_License {
            get {
                return ResourceManager.GetString("PT_BR_License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized license terms (Russian).
        /// </summary>
        public static string RU_License {
            get {
                return ResourceManager.GetString("RU_License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap splash {
            get {
                object obj = ResourceManager.GetObject("splash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up the localized license terms (Chinese-S).
        /// </summary>
        public static string ZH_CN_License {
            get {
                return ResourceManager.GetString("ZH_CN_License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized license terms (Chinese-T).
        /// </summary>
        public static string ZH_TW_License {
            get {
                return ResourceManager.GetString("ZH_TW_License", resourceCulture);
            }
        }
    }
}
