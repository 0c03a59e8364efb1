/*
 * Holds process-wide static settings and constants, and keeps the DALI flags, the ZenriVan
 * activation code and the language index in a per-user registry key. loadAllAttributes copies the
 * stored values into the static fields, and saveAllAttributes writes the same fields back under
 * the same value names. Both methods open the key, or create it if it is missing, at a path built
 * from DefaultCompany and DefaultKeywork. Fields that neither method touches, such as fonts, scale
 * and gateway text, last only for the running process. Until the load runs, the persisted fields
 * hold their initializer values.
 */
using Microsoft.Win32;
using System;
using System.Drawing;

namespace mivanor.jalrevo.configurator
{
    /// <summary>
    /// Application-wide settings. The DALI display flags and the language are kept in the user's
    /// registry hive.
    /// </summary>
    public class CommonAttributes
    {
        public static string VersionCode = "2025-11-01";
        public static readonly int V4RecommendVersion = 20250805;

        public static bool ClosingApp = false;

        public static FontFamily MainFontFamily = FontFamily.GenericSansSerif;
        /// <summary>
        /// Starts as null, and nothing in this class assigns it.
        /// </summary>
        public static Font MainFont = null;
        public static float MainScale = 1;

        /// <summary>
        /// Holds an ExecutorControlFlags value as an int. The initial 0 matches no member of that
        /// enum.
        /// </summary>
        public static int ExecutorControlFlag = 0;

        /// <summary>
        /// What Main runs after the configurator's window closes: TABLET opens the tablet UI.
        /// </summary>
        public enum ExecutorControlFlags
        {
            TABLET = 1
        }

        /// <summary>
        /// Set when the class is first initialized. It is neither loaded nor saved with the other
        /// DALI fields.
        /// </summary>
        public static DateTime DALI_MuteTempStop = DateTime.Now;
        /// <summary>
        /// From here to DALI_102LoadAllBanks, each flag has its own registry value. Its initializer
        /// only matters until loadAllAttributes runs.
        /// </summary>
        public static bool DALI_MuteAllDevices = false;
        public static bool DALI_AutoUploadChanges = false;
        public static bool DALI_ListFoundDevices = false;
        public static bool DALI_DisplayInMireds = false;
        public static bool DALI_DisplayInArcLevel = true;
        public static bool DALI_XYDisplayInRealNumber = true;
        public static bool DALI_102LoadAllBanks = false;

        /// <summary>
        /// When the stored value is absent, the load leaves this field at whatever it already holds
        /// rather than resetting it.
        /// </summary>
        public static int SelectedLanguagePack = 0;

        public static readonly string DefaultUsername = "belnovan";
        public static readonly string DefaultUserPassword = "pass";

        /// <summary>
        /// Part of the registry path below. Changing this or DefaultCompany moves the key, so the
        /// next load finds no values and falls back to defaults.
        /// </summary>
        public static readonly string DefaultKeywork = "AG04";
        public static readonly string DefaultCompany = "SmartBelnovan";

        public static string VarCompanyName = "Example Lighting Co.";
        /// <summary>
        /// Five gateway names are packed into one string with ';' between them.
        /// </summary>
        public static string VarGatewayTypes = "USB Serial Gateways" + ";" +
                                                "BLE Serial Gateways" + ";" +
                                                "Smart Belnovan Gateways" + ";" +
                                                "Belnovan SmartGeneration Gateway" + ";" +
                                                "ZenriVan DLC-02 DALI Gateway";

        public static string VarCloudServer = "cloud.lightcontrol.example";
        /// <summary>
        /// Kept as text, not as a number.
        /// </summary>
        public static string VarCloudPort = "8078";
        public static string VarServerModel = "INTILLIGENT Belnovan DALI Controller";
        public static string VarServerCode = "ELROLIA";
        /// <summary>
        /// Empty until loaded. The load also sets it to empty when no value is stored.
        /// </summary>
        public static string ZenriVanActivationCode = "";

        /// <summary>
        /// Stored under HKEY_CURRENT_USER\SOFTWARE\&lt;company&gt;\&lt;keyword&gt;.
        /// </summary>
        public static readonly string registerykey = "SOFTWARE\\" + CommonAttributes.DefaultCompany + "\\" + CommonAttributes.DefaultKeywork;
        /// <summary>
        /// Subkey under the main key. The two methods here do not open it.
        /// </summary>
        public static readonly string LastConnectionRegKey = CommonAttributes.registerykey + "\\LastConnection";
        public static readonly string SimpleUIRegKey = CommonAttributes.registerykey + "\\SimpleUI";

        /// <summary>
        /// Value names inside registerykey. Renaming one leaves the old stored value unread, so
        /// that setting reverts to its default on the next load.
        /// </summary>
        public static readonly string CnfMuteAllDeviceRegKey = "MuteAllDevice";
        public static readonly string CnfAutoUploadChangesRegKey = "AutoUploadChanges";
        public static readonly string CnfListFoundDevicesRegKey = "ListFoundDevices";
        public static readonly string CnfDisplayInMiredsRegKey = "DisplayInMireds";
        public static readonly string CnfDisplayInDALIArcRegKey = "DisplayInDALIArcLevel";
        public static readonly string CnfDisplayXYInRealNumberRegKey = "DisplayXYInRealNumber";
        public static readonly string CnfLoadAll102BanksRegKey = "LoadAll102Banks";
        public static readonly string ZenriVanActivationRegKey = "ZenriVanDLC02Act";

        public static readonly string CnfSelectedLanguageRegKey = "SelectLanguage";
        /// <summary>
        /// Read from the embedded English resources when the class is initialized.
        /// </summary>
        public static readonly string DEFAULT_LAN_TXT = mivanor.jalrevo.Properties.Resources.UILocale_EN;
        public static readonly string DEFAULT_LAN_ADV_TXT = mivanor.jalrevo.Properties.Resources.ToolLocaleAdv_EN;

        public static void loadAllAttributes()
        {
            // The user hive, so each Windows account keeps its own settings.
            RegistryKey cuRootKey = Registry.CurrentUser;
            // The key is opened writable and created if missing, so the load also creates the key
            // on first run.
            RegistryKey registryKey = cuRootKey.OpenSubKey(CommonAttributes.registerykey, true);
            // OpenSubKey gives null when the key is absent. CreateSubKey then builds the whole
            // path, including the company level, and returns it writable.
            if (registryKey == null)
            {
                registryKey = cuRootKey.CreateSubKey(CommonAttributes.registerykey, true);
            }

            // load all
            object regObj = registryKey.GetValue(CommonAttributes.CnfMuteAllDeviceRegKey);
            // Flags are stored as the strings "1" and "0". Any other value reads as false.
            DALI_MuteAllDevices = (regObj == null) ? false : ("1".Equals(regObj));
            regObj = registryKey.GetValue(CommonAttributes.CnfAutoUploadChangesRegKey);
            DALI_AutoUploadChanges = (regObj == null) ? false : ("1".Equals(regObj));
            regObj = registryKey.GetValue(CommonAttributes.CnfListFoundDevicesRegKey);
            DALI_ListFoundDevices = (regObj == null) ? false : ("1".Equals(regObj));
            regObj = registryKey.GetValue(CommonAttributes.CnfDisplayInMiredsRegKey);
            DALI_DisplayInMireds = (regObj == null) ? false : ("1".Equals(regObj));
            regObj = registryKey.GetValue(CommonAttributes.CnfDisplayInDALIArcRegKey);
            // This flag is the only one that defaults to true when its value is absent.
            DALI_DisplayInArcLevel = (regObj == null) ? true : ("1".Equals(regObj));
            regObj = registryKey.GetValue(CommonAttributes.CnfDisplayXYInRealNumberRegKey);
            // This flag defaults to false when absent, although its field starts as true.
            DALI_XYDisplayInRealNumber = (regObj == null) ? false : ("1".Equals(regObj));
            regObj = registryKey.GetValue(CommonAttributes.CnfLoadAll102BanksRegKey);
            DALI_102LoadAllBanks = (regObj == null) ? false : ("1".Equals(regObj));
            regObj = registryKey.GetValue(CommonAttributes.ZenriVanActivationRegKey);
            // ToString turns any stored value kind into text.
            ZenriVanActivationCode = (regObj == null) ? "" : regObj.ToString();

            regObj = registryKey.GetValue(CommonAttributes.CnfSelectedLanguageRegKey);
            // A DWORD written by saveAllAttributes and a string entered by hand both reach
            // TryParse as text.
            if (regObj != null)
            {
                // The language may be stored as a DWORD or as a string. On a parse failure
                // TryParse writes 0 into the field.
                Int32.TryParse(regObj.ToString(), out CommonAttributes.SelectedLanguagePack);
            }

            // end open
            registryKey.Close();
        }

        /// <summary>
        /// Overwrites every persisted value with the current field contents, opening or creating
        /// the key the same way the load does.
        /// </summary>
        public static void saveAllAttributes()
        {
            RegistryKey cuRootKey = Registry.CurrentUser;
            RegistryKey registryKey = cuRootKey.OpenSubKey(CommonAttributes.registerykey, true);
            if (registryKey == null)
            {
                registryKey = cuRootKey.CreateSubKey(CommonAttributes.registerykey, true);
            }

            // save all
            registryKey.SetValue(CommonAttributes.CnfMuteAllDeviceRegKey, DALI_MuteAllDevices ? "1" : "0", RegistryValueKind.String);
            registryKey.SetValue(CommonAttributes.CnfAutoUploadChangesRegKey, DALI_AutoUploadChanges ? "1" : "0", RegistryValueKind.String);
            registryKey.SetValue(CommonAttributes.CnfListFoundDevicesRegKey, DALI_ListFoundDevices ? "1" : "0", RegistryValueKind.String);
            registryKey.SetValue(CommonAttributes.CnfDisplayInMiredsRegKey, DALI_DisplayInMireds ? "1" : "0", RegistryValueKind.String);
            registryKey.SetValue(CommonAttributes.CnfDisplayInDALIArcRegKey, DALI_DisplayInArcLevel ? "1" : "0", RegistryValueKind.String);
            registryKey.SetValue(CommonAttributes.CnfDisplayXYInRealNumberRegKey, DALI_XYDisplayInRealNumber ? "1" : "0", RegistryValueKind.String);
            registryKey.SetValue(CommonAttributes.CnfLoadAll102BanksRegKey, DALI_102LoadAllBanks ? "1" : "0", RegistryValueKind.String);
            // The code is stored as text, exactly as held in the field.
            registryKey.SetValue(CommonAttributes.ZenriVanActivationRegKey, ZenriVanActivationCode, RegistryValueKind.String);

            // The language is written as a DWORD while all the flags are written as strings; the
            // load reads both types.
            registryKey.SetValue(CommonAttributes.CnfSelectedLanguageRegKey, SelectedLanguagePack, RegistryValueKind.DWord);

            // end save
            registryKey.Flush();
            // Releases the key handle. Flush has already pushed the values to the registry.
            registryKey.Close();
        }
    }
}
