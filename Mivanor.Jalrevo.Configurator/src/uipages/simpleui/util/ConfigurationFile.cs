/*
 * Keeps the configurator's persistent settings in two places: the last UI configuration as a file
 * in a "UIPages" folder under the user's documents folder, and single preferences under one
 * current-user registry key. Saving writes the configuration to a temporary file and then renames
 * it over the main file, while opening prefers the main file and falls back to the temporary one.
 * The static advanced parameter objects are shared state: save and open refresh them from the
 * registry or from the UI configuration and clear their Active flags, and isAnyServiceDaemonOn
 * reads those flags. The screen and ActiveSync accessors also cache the registry value in a static
 * field.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using mivanor.jalrevo.uipages.daemons;

namespace mivanor.jalrevo.uipages.simpleui.util
{
    /// <summary>
    /// Every configuration file should be in a folder, within the root folder
    /// "UIPages", this class will determine your working configuration folder.
    /// 
    /// This class also takes care of any required interaction with any file type.
    /// </summary>
    public class ConfigurationFile
    {
        #region Statics

        /// <summary>
        /// Array of months in english.
        /// </summary>
        public static string[] MonthString = { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };

        /// <summary>
        /// Array of 3 letter abbreviation of months in english.
        /// </summary>
        public static string[] MonthShortString = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };

        /// <summary>
        /// Array of display face colour options.
        /// </summary>
        public static readonly string[] FaceColorOptions = new string[] {"Dark" , "Light"};

        /// <summary>
        /// Dictionary of language strings (localization).
        /// </summary>
        public static readonly Dictionary<String, String> LanguageTexts = new Dictionary<String, string>();

        /// <summary>
        /// Default filename of lanuage locale source.
        /// </summary>
        public static readonly string LanguagePack = "lanLocale.txt";

        /// <summary>
        /// Default base working folder.
        /// </summary>
        public static readonly string workFolder = "UIPages";

        /// <summary>
        /// Load/save last configuration when the application starts/ends.
        /// </summary>
        public static readonly string LastConfigurationFile = "LastConfiguration.cnf";
        /// <summary>
        /// Name of the file a save writes first; saveUIConfigurationFile renames it to
        /// LastConfigurationFile only after the write has finished, and openLastFile reads it when
        /// the main file is absent.
        /// </summary>
        public static readonly string LastConfigurationTemp = "LastConfiguration.cnf.back";

        /// <summary>
        /// Whether Screen Always On.
        /// </summary> 
        public static bool ScreenAlwaysOn = false;

        /// <summary>
        /// Whether ActiveSync Is On.
        /// </summary> 
        public static bool ActiveSyncStatusOn = false;

        /// <summary>
        /// The default of 100 is also what getActiveSyncTimeSpeed falls back to when the stored
        /// value is missing or cannot be parsed.
        /// </summary>
        public static int ActiveSyncTimeSpeed = 100;

        /// <summary>
        /// Advance mode parameters for Midday Rest CCT Control activity.
        /// </summary>
        public static AdvanceMiddayRestCCTParameters MidRestCCTParameters = new AdvanceMiddayRestCCTParameters();

        /// <summary>
        /// Advance mode parameters for Circadian Lighting Control activity.
        /// </summary>
        public static AdvanceCircadianLightingParameters CircadianParameters = new AdvanceCircadianLightingParameters();

        /// <summary>
        /// Advance mode parameters for Energy Manager Control activity.
        /// </summary>
        public static AdvanceEnergyManagerParameters EnergyManagerParameters = new AdvanceEnergyManagerParameters();

        /// <summary>
        /// Advance mode parameters for Smart Auto Off Control activity.
        /// </summary>
        public static AdvanceOfficeOffControlParameters OfficeOffParameters = new AdvanceOfficeOffControlParameters();

        /// <summary>
        /// Unlike the other four parameter sets, isAnyServiceDaemonOn does not look at this set's
        /// Active flag.
        /// </summary>
        public static AdvanceModBusTCPParameters ModBusTCPParameters = new AdvanceModBusTCPParameters();

        public static bool DetailPageShowResettableValues = true;

        #endregion




        #region Configurations

        /// <summary>
        /// Gets the working folder for this environment.
        /// </summary>
        /// <returns></returns>
        public static DirectoryInfo getWorkingFolder()
        {
            // Personal resolves to the user's documents folder; the search below only looks at its
            // direct subfolders.
            string strParent = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string[] strSubList = System.IO.Directory.GetDirectories(strParent);
            int parentlength = strParent.Length;
            string workFolderName = "";
            for (int i = 0; (i < strSubList.Length); i++)
            {
                // Substring cuts off the parent path and its separator, leaving the bare folder
                // name: with parent "C:\Docs" (length 7), "C:\Docs\UIPages" becomes Substring(8) =
                // "UIPages". The comparison is ordinal and case-sensitive.
                if (strSubList[i].Substring(parentlength + 1) == workFolder)
                {
                    workFolderName = strSubList[i];
                    break;
                }
            }
            // An empty name means no subfolder matched, so the folder is created; null is returned
            // if it still does not exist, and both callers below treat null as failure.
            if (workFolderName.Length == 0)
            {
                DirectoryInfo parent = new DirectoryInfo(strParent);
                DirectoryInfo newF = parent.CreateSubdirectory(workFolder);
                if (newF == null || !newF.Exists)
                    return null;
                else
                    workFolderName = newF.FullName;
            }
            return new DirectoryInfo(workFolderName);
        }

        /// <summary>
        /// Each advanced parameter set is copied from the configuration's main UI file with its
        /// Active flag cleared, then the file is written. Only after a successful write are the
        /// circadian, midday rest, energy manager and office off sets stored to the registry; on
        /// failure nothing reaches the registry and false is returned.
        /// </summary>
        public static bool saveNewUIConfigurationFile(mivanor.jalrevo.dali.MivanorConfiguration cnfFile)
        {
            mivanor.jalrevo.dali.config.UIConfiguration ui = cnfFile.mainUIFile();
            CircadianParameters.copyFrom(ui, ui.AdvCircadianLighting);
            CircadianParameters.Active = false;
            MidRestCCTParameters.copyFrom(ui, ui.AdvMiddayRest);
            MidRestCCTParameters.Active = false;
            EnergyManagerParameters.copyFrom(ui, ui.AdvEnergyManager);
            EnergyManagerParameters.Active = false;
            OfficeOffParameters.copyFrom(ui, ui.AdvOfficeOff);
            OfficeOffParameters.Active = false;
            ModBusTCPParameters.copyFrom(ui, ui.AdvModBusTCP);
            ModBusTCPParameters.Active = false;

            if (saveUIConfigurationFile(cnfFile))
            {
                // saveUIConfigurationFile calls getEnergyManagerParameters on this same object
                // before writing, so the energy manager values are copied from the UI file and
                // deactivated again here before being saved to the registry.
                EnergyManagerParameters.copyFrom(ui, ui.AdvEnergyManager);
                EnergyManagerParameters.Active = false;
                saveCircadianParameters();
                saveMiddayRestCCTParameters();
                saveEnergyManagerParameters();
                saveOfficeOffControlParameters();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Figures out the working folder and always save the data:
        /// *  Save Configuration
        /// </summary>
        /// <param name="cnfFile"></param>
        public static bool saveUIConfigurationFile(dali.MivanorConfiguration cnfFile)
        {
            getEnergyManagerParameters();
            getScreenAlwaysOn();
            DirectoryInfo dirWork = getWorkingFolder();
            if (dirWork == null || !dirWork.Exists)
                return false;

            // FileMode.Create truncates any leftover temporary file; writing to the temporary name
            // first means an interrupted write leaves the previous LastConfigurationFile intact.
            FileStream ioStream = new FileStream(dirWork.FullName + @"\" + LastConfigurationTemp, FileMode.Create, FileAccess.Write);
            StreamWriter ioWrite = new StreamWriter(ioStream);

            cnfFile.saveToStream(ioWrite);

            // Closing the writer flushes its buffer, which must happen before the temporary file
            // is renamed below.
            ioWrite.Close();
            ioStream.Close();

            // FileInfo.MoveTo does not overwrite an existing file, so the old main file is deleted
            // first; between the delete and the move only the temporary file exists, the case
            // openLastFile's fallback covers.
            FileInfo mf = new FileInfo(dirWork.FullName + @"\" + LastConfigurationFile);
            if (mf.Exists)
                mf.Delete();
            FileInfo nm = new FileInfo(dirWork.FullName + @"\" + LastConfigurationTemp);
            nm.MoveTo(dirWork.FullName + @"\" + LastConfigurationFile);
            return true;
        }


        /// <summary>
        /// Saves the last connection details and the gateway identity to the registry.
        /// </summary>
        /// <param name="cnType"></param>
        /// <param name="cnName"></param>
        /// <param name="usr"></param>
        /// <param name="pas"></param>
        /// <param name="gw"></param>
        public static void saveFileTypes(string cnType, string cnName, string usr, string pas, dali.MivanorGateway gw)
        {
            // OpenSubKey with true asks for write access and CreateSubKey makes the key when it is
            // missing; every registry accessor in this class repeats this pattern on the same key.
            RegistryKey root = Registry.CurrentUser;
            RegistryKey lc = root.OpenSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            if (lc == null)
                lc = root.CreateSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            if (lc != null)
            {
                lc.SetValue("ConnType", cnType);
                lc.SetValue("ConnName", cnName);
                lc.SetValue("ConnUser", usr);
                lc.SetValue("ConnPass", pas);
                // The gateway identity is stored as the two UUID parts joined by a dot; gw and its
                // cached device information are dereferenced without checks, so they must be
                // present.
                lc.SetValue("ConnUUID", gw.Cache.DeviceInformation.DeviceUUID1.ToString() + "." + gw.Cache.DeviceInformation.DeviceUUID2.ToString());
            }
            root.Close();
        }

        public static void saveDisplayFace(string face)
        {
            RegistryKey root = Registry.CurrentUser;
            RegistryKey lc = root.OpenSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            if (lc == null)
                lc = root.CreateSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            if (lc != null)
            {
                lc.SetValue("DisplayFace", face);
            }
            root.Close();
        }

        public static string getDisplayFace()
        {
            RegistryKey root = Registry.CurrentUser;
            RegistryKey lc = root.OpenSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            if (lc == null)
                lc = root.CreateSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            // "Dark" is returned both when the key cannot be opened and when DisplayFace has never
            // been written; FaceColorOptions lists the two faces.
            Object vDisplayFace = "Dark";
            if (lc != null)
            {
                vDisplayFace = lc.GetValue("DisplayFace", "Dark");
            }
            root.Close();
            return vDisplayFace.ToString();
        }

        public static void saveDisplayLanguage(string language)
        {
            RegistryKey root = Registry.CurrentUser;
            RegistryKey lc = root.OpenSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            if (lc == null)
                lc = root.CreateSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            if (lc != null)
            {
                lc.SetValue("DisplayLanguage", language);
            }
            root.Close();
        }

        public static string getDisplayLanguage()
        {
            RegistryKey root = Registry.CurrentUser;
            RegistryKey lc = root.OpenSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            if (lc == null)
                lc = root.CreateSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            Object vDisplayLanguage = "Dark";
            if (lc != null)
            {
                // When the key exists but DisplayLanguage has never been written, "EN" is
                // returned.
                vDisplayLanguage = lc.GetValue("DisplayLanguage", "EN");
            }
            root.Close();
            return vDisplayLanguage.ToString();
        }

        /// <summary>
        /// These wrappers delegate each advanced parameter set to its own registry methods; the get
        /// variants pass on the bool those methods return.
        /// </summary>
        public static void saveEnergyManagerParameters()
        {
            EnergyManagerParameters.saveParametersToRegistry();
        }

        /// <summary>
        /// Get whether the Energy Manager parameters is enabled.
        /// </summary>
        /// <returns></returns>
        public static bool getEnergyManagerParameters()
        {
            return EnergyManagerParameters.getParametersFromRegistry();
        }

        public static void saveMiddayRestCCTParameters()
        {
            MidRestCCTParameters.saveParametersToRegistry();
        }

        public static bool getMiddayRestCCTParameters()
        {
            return MidRestCCTParameters.getParametersFromRegistry();
        }

        public static void saveCircadianParameters()
        {
            CircadianParameters.saveParametersToRegistry();
        }

        public static bool getCircadianParameters()
        {
            return CircadianParameters.getParametersFromRegistry();
        }

        public static void saveOfficeOffControlParameters()
        {
            OfficeOffParameters.saveParametersToRegistry();
        }

        public static bool getOfficeOffControlParameters()
        {
            return OfficeOffParameters.getParametersFromRegistry();
        }

        public static void saveModBusTCPParameters()
        {
            ModBusTCPParameters.saveParametersToRegistry();
        }

        public static bool getModBusTCPParameters()
        {
            return ModBusTCPParameters.getParametersFromRegistry();
        }

        public static void saveScreenAlwaysOn(bool enable)
        {
            RegistryKey root = Registry.CurrentUser;
            RegistryKey lc = root.OpenSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            if (lc == null)
                lc = root.CreateSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            if (lc != null)
            {
                // SetValue stores a bool as the string "True" or "False", which is why
                // getScreenAlwaysOn also accepts a string value.
                lc.SetValue("ScreenAlwaysOn", enable);
            }
            root.Close();
            ScreenAlwaysOn = enable;
        }

        public static bool getScreenAlwaysOn()
        {
            RegistryKey root = Registry.CurrentUser;
            RegistryKey lc = root.OpenSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            if (lc == null)
                lc = root.CreateSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            Object vScreen = true;
            if (lc != null)
            {
                vScreen = lc.GetValue("ScreenAlwaysOn", true);
            }
            root.Close();

            // A string is compared case-insensitively: "False" gives false, "True" or any other
            // text gives true, and a value of any other type also gives true. The result is cached
            // in ScreenAlwaysOn.
            if (vScreen is bool)
                ScreenAlwaysOn = (bool)vScreen;
            else if (vScreen is string)
                ScreenAlwaysOn = vScreen.ToString().ToUpper() != "FALSE";
            else
                ScreenAlwaysOn = true;

            return ScreenAlwaysOn;
        }

        public static void saveActiveSyncStatusOn(bool enable)
        {
            RegistryKey root = Registry.CurrentUser;
            RegistryKey lc = root.OpenSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            if (lc == null)
                lc = root.CreateSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            if (lc != null)
            {
                lc.SetValue("ActiveSyncOn", enable);
            }
            root.Close();
            ActiveSyncStatusOn = enable;
        }

        public static bool getActiveSyncStatusOn()
        {
            RegistryKey root = Registry.CurrentUser;
            RegistryKey lc = root.OpenSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            if (lc == null)
                lc = root.CreateSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            Object vActiveSync = true;
            if (lc != null)
            {
                vActiveSync = lc.GetValue("ActiveSyncOn", true);
            }
            root.Close();

            // Same decoding as getScreenAlwaysOn: only a string equal to "false" ignoring case
            // turns the flag off, and a missing value yields the default true.
            if (vActiveSync is bool)
                ActiveSyncStatusOn = (bool)vActiveSync;
            else if (vActiveSync is string)
                ActiveSyncStatusOn = vActiveSync.ToString().ToUpper() != "FALSE";
            else
                ActiveSyncStatusOn = true;

            return ActiveSyncStatusOn;
        }

        public static void saveActiveSyncTimeSpeed(int timespeed)
        {
            RegistryKey root = Registry.CurrentUser;
            RegistryKey lc = root.OpenSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            if (lc == null)
                lc = root.CreateSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            if (lc != null)
            {
                // An int is stored as a DWORD and comes back as an int, so the first branch of
                // getActiveSyncTimeSpeed handles the normal case.
                lc.SetValue("ActiveSyncTimeSpeed", timespeed);
            }
            root.Close();
            ActiveSyncTimeSpeed = timespeed;
        }

        public static int getActiveSyncTimeSpeed()
        {
            RegistryKey root = Registry.CurrentUser;
            RegistryKey lc = root.OpenSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            if (lc == null)
                lc = root.CreateSubKey(configurator.CommonAttributes.LastConnectionRegKey, true);
            // The default is a bool, so a missing value matches neither the int nor the string
            // branch and becomes 100.
            Object vTimeSpeed = true;
            if (lc != null)
            {
                vTimeSpeed = lc.GetValue("ActiveSyncTimeSpeed", true);
            }
            root.Close();

            if (vTimeSpeed is int)
                ActiveSyncTimeSpeed = (int)vTimeSpeed;
            else if (vTimeSpeed is string) {
                // TryParse writes straight into the static field and sets 0 on failure, which is
                // then replaced by 100: "250" gives 250, "fast" gives 100.
                if (!int.TryParse(vTimeSpeed.ToString(), out ActiveSyncTimeSpeed))
                    ActiveSyncTimeSpeed = 100;
            }
            else
                ActiveSyncTimeSpeed = 100;

            return ActiveSyncTimeSpeed;
        }



        /// <summary>
        /// Figures out the working folder and opens last saved file.
        /// </summary>
        public static dali.MivanorGateway openLastFile()
        {
            // Loads the registry-held energy manager parameters and screen flag first, so the
            // Enabled checks below act on current values.
            getEnergyManagerParameters();
            getScreenAlwaysOn();
            DirectoryInfo dirWork = getWorkingFolder();
            if (dirWork == null || !dirWork.Exists)
                return null;

            mivanor.jalrevo.dali.MivanorConfiguration ac;
            // The main file wins; the temporary file is used only when the main one is missing, as
            // happens if a save stopped after deleting it.
            if (!(File.Exists(dirWork.FullName + @"\" + LastConfigurationFile)))
            {
                if (!(File.Exists(dirWork.FullName + @"\" + LastConfigurationTemp)))
                {
                    return null;
                }
                ac = configurator.ConfigFileOpener.OpenConfigurationFile(dirWork.FullName + @"\" + LastConfigurationTemp, false);
            }
            else
            {
                ac = configurator.ConfigFileOpener.OpenConfigurationFile(dirWork.FullName + @"\" + LastConfigurationFile, false);
            }
            if (ac == null)
                return null;

            // A missing configuration, a null gateway list or an empty one all give null;
            // otherwise only the first gateway is returned.
            if (ac.Gateways == null)
                return null;

            if (ac.Gateways.Count == 0)
                return null;

            mivanor.jalrevo.dali.config.UIConfiguration ui = ac.mainUIFile();

            // A daemon disabled in the loaded UI configuration has its Active flag cleared; an
            // enabled one keeps whatever Active value it already had.
            if (!(ui.AdvEnergyManager.Enabled))
                EnergyManagerParameters.Active = false;
            if (!(ui.AdvCircadianLighting.Enabled))
                CircadianParameters.Active = false;
            if (!(ui.AdvMiddayRest.Enabled))
                MidRestCCTParameters.Active = false;
            if (!(ui.AdvOfficeOff.Enabled))
                OfficeOffParameters.Active = false;

            return ac.Gateways[0];
        }
        #endregion

        #region Others

        /// <summary>
        /// True when any of the four daemons is active; ModBusTCPParameters is not consulted.
        /// </summary>
        public static bool isAnyServiceDaemonOn()
        {
            return MidRestCCTParameters.Active || CircadianParameters.Active || EnergyManagerParameters.Active || OfficeOffParameters.Active;
        }

        #endregion
    }
}
