namespace mivanor.jalrevo.Properties {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("mivanor.jalrevo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap Lamp_1 {
            get {
                object obj = ResourceManager.GetObject("Lamp_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Lamp_1h {
            get {
                object obj = ResourceManager.GetObject("Lamp_1h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Lamp_1r {
            get {
                object obj = ResourceManager.GetObject("Lamp_1r", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cie1931xy {
            get {
                object obj = ResourceManager.GetObject("cie1931xy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cie1931xy_cmp {
            get {
                object obj = ResourceManager.GetObject("cie1931xy_cmp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap logo_slogan {
            get {
                object obj = ResourceManager.GetObject("logo_slogan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tbl_left_right {
            get {
                object obj = ResourceManager.GetObject("tbl_left_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tbl_up_down_2 {
            get {
                object obj = ResourceManager.GetObject("tbl_up_down_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tbl_up_down_2Rev {
            get {
                object obj = ResourceManager.GetObject("tbl_up_down_2Rev", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ToolLocale_EN {
            get {
                return ResourceManager.GetString("ToolLocale_EN", resourceCulture);
            }
        }

        internal static string ToolLocale_TW {
            get {
                return ResourceManager.GetString("ToolLocale_TW", resourceCulture);
            }
        }

        internal static string ToolLocale_RU {
            get {
                return ResourceManager.GetString("ToolLocale_RU", resourceCulture);
            }
        }

        internal static string ToolLocale_JP {
            get {
                return ResourceManager.GetString("ToolLocale_JP", resourceCulture);
            }
        }

        internal static string ToolLocaleAdv_EN {
            get {
                return ResourceManager.GetString("ToolLocaleAdv_EN", resourceCulture);
            }
        }

        internal static string ToolLocaleAdv_TW {
            get {
                return ResourceManager.GetString("ToolLocaleAdv_TW", resourceCulture);
            }
        }

        internal static string ToolLocaleAdv_RU {
            get {
                return ResourceManager.GetString("ToolLocaleAdv_RU", resourceCulture);
            }
        }

        internal static string ToolLocaleAdv_JP {
            get {
                return ResourceManager.GetString("ToolLocaleAdv_JP", resourceCulture);
            }
        }

        internal static string UILocale_EN {
            get {
                return ResourceManager.GetString("UILocale_EN", resourceCulture);
            }
        }

        internal static string UILocale_TW {
            get {
                return ResourceManager.GetString("UILocale_TW", resourceCulture);
            }
        }

        internal static string UILocale_RU {
            get {
                return ResourceManager.GetString("UILocale_RU", resourceCulture);
            }
        }

        internal static string UILocale_JP {
            get {
                return ResourceManager.GetString("UILocale_JP", resourceCulture);
            }
        }

        internal static string IPV4Firmware {
            get {
                return ResourceManager.GetString("IPV4Firmware", resourceCulture);
            }
        }

        internal static string USBFirmware {
            get {
                return ResourceManager.GetString("USBFirmware", resourceCulture);
            }
        }
    }
}
