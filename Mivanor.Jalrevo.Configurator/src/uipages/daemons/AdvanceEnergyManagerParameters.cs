/*
 * Holds the settings for the energy manager and the ModBus TCP server. copyFrom fills them from
 * the UI configuration objects. The save methods write them as semicolon-separated strings under
 * the current user's registry key named by CommonAttributes.LastConnectionRegKey. The get methods
 * parse those strings back, putting defaults or limits in place of bad fields. copyFrom and the
 * get methods update the fields while holding the instance's lock.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;

using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.configurator;

namespace mivanor.jalrevo.uipages.daemons
{
    /// <summary>
    /// Energy-reading settings that copyFrom fills from the UI configuration and that are kept
    /// under the current user's registry key.
    /// </summary>
    public class AdvanceEnergyManagerParameters
    {
        public bool Active = false;
        /// <summary>
        /// Only saveParametersToRegistry sets this, after a successful write, and nothing here
        /// clears it.
        /// </summary>
        public bool ParameterRenewed = false;

        /// <summary>
        /// Minutes between saved records; records are saved on multiples of it within the hour.
        /// </summary>
        public int EMSSavePeriod = 15;
        /// <summary>
        /// 0 low, 1 normal, 2 high.
        /// </summary>
        public int EMSReadSpeed = 1;
        /// <summary>
        /// kg of CO2 per kWh, as text.
        /// </summary>
        public String CO2eKW = "0.58";

        /// <summary>
        /// Holds positions in uif.Regions rather than the region objects, so they can be written to
        /// the registry as plain numbers.
        /// </summary>
        public List<int> RegionIndexs = new List<int>();

        public void copyFrom(UIConfiguration uif, UICnfAdvCtrl_EnergyManagement uicnf)
        {
            lock (this)
            {
                Active = uicnf.Enabled;
                EMSSavePeriod = uicnf.ReadPeriod;
                EMSReadSpeed = uicnf.ReadSpeed;
                CO2eKW = uicnf.CO2eKW;

                RegionIndexs.Clear();
                for (int i = 0; i < uicnf.ControlRegions.Count; i++)
                {
                    // A region missing from uif.Regions gives -1 and is dropped, so this list can
                    // be shorter than ControlRegions.
                    int n = uif.Regions.IndexOf(uicnf.ControlRegions[i]);
                    if (n >= 0)
                    {
                        RegionIndexs.Add(n);
                    }
                }
            }
        }

        /// <summary>
        /// Written as "T;period;speed;CO2;" and the regions as "0;3;".
        /// </summary>
        public void saveParametersToRegistry()
        {
            RegistryKey root = Registry.CurrentUser;
            // The key is opened for writing and created if it is absent. If both steps fail, lc
            // stays null and nothing is written.
            RegistryKey lc = root.OpenSubKey(CommonAttributes.LastConnectionRegKey, true);
            if (lc == null)
            {
                lc = root.CreateSubKey(CommonAttributes.LastConnectionRegKey, true);
            }
            if (lc != null)
            {
                // Active true, period 15, speed 1 and CO2 "0.58" give "T;15;1;0.58;". The trailing
                // semicolon makes Split give five parts, the last of them empty.
                lc.SetValue("EnergyManagerSetting", (Active ? "T;" : "F;") + EMSSavePeriod + ";" + EMSReadSpeed + ";" + CO2eKW + ";");
                StringBuilder toWrite = new StringBuilder();
                for (int i = 0; i < RegionIndexs.Count; i++)
                {
                    // Each index is followed by its own semicolon, so an empty list writes an
                    // empty string.
                    toWrite.Append(RegionIndexs[i].ToString() + ";");
                }
                lc.SetValue("EnergyManagerregions", toWrite.ToString());
                ParameterRenewed = true;
            }
            root.Close();
        }

        /// <summary>
        /// Returns false, changing nothing, when fewer than four fields are stored. The period is
        /// kept within 1..60 minutes and the speed within 0..2.
        /// </summary>
        public bool getParametersFromRegistry()
        {
            lock (this)
            {
                RegistryKey root = Registry.CurrentUser;
                RegistryKey lc = root.OpenSubKey(CommonAttributes.LastConnectionRegKey, true);
                if (lc == null)
                {
                    lc = root.CreateSubKey(CommonAttributes.LastConnectionRegKey, true);
                }
                // Starts as an empty string, so a missing key or value splits into one field and
                // fails the length check below.
                Object setting = "";
                Object regions = "";
                if (lc != null)
                {
                    setting = lc.GetValue("EnergyManagerSetting", "");
                    regions = lc.GetValue("EnergyManagerregions", "");
                }
                root.Close();

                string[] sts = setting.ToString().Split(';');
                if (sts.Length < 4) return false;

                Active = "T".Equals(sts[0]);
                // On failure TryParse leaves 0 in the field, so the < 1 test also catches text
                // that is not a number. For example "abc" or "0" becomes 15, and "90" is cut to
                // 60.
                if (!int.TryParse(sts[1], out EMSSavePeriod) || EMSSavePeriod < 1) EMSSavePeriod = 15;
                if (EMSSavePeriod > 60) EMSSavePeriod = 60;
                if (!int.TryParse(sts[2], out EMSReadSpeed) || EMSReadSpeed < 0 || EMSReadSpeed > 2) EMSReadSpeed = 1;
                // Taken as stored text, with no check that it is a number.
                CO2eKW = sts[3];

                RegionIndexs.Clear();
                // "0;3;" splits into "0", "3" and an empty part. The empty part fails TryParse and
                // is skipped, as are negative values.
                foreach (string st in regions.ToString().Split(';'))
                {
                    int n;
                    if (int.TryParse(st, out n) && n >= 0)
                    {
                        RegionIndexs.Add(n);
                    }
                }
                return true;
            }
        }
    }

    /// <summary>
    /// The ModBus TCP server's settings: whether it runs and its port.
    /// </summary>
    public class AdvanceModBusTCPParameters
    {
        public bool Active = false;
        public int TCPPort = 502;

        public void copyFrom(UIConfiguration uif, UICnfAdvCtrl_ModBusTCP uicnf)
        {
            lock (this)
            {
                Active = uicnf.Enabled;
                TCPPort = uicnf.TCPPort;
            }
        }

        /// <summary>
        /// Written as "T;502;".
        /// </summary>
        public void saveParametersToRegistry()
        {
            RegistryKey root = Registry.CurrentUser;
            RegistryKey lc = root.OpenSubKey(CommonAttributes.LastConnectionRegKey, true);
            if (lc == null)
            {
                lc = root.CreateSubKey(CommonAttributes.LastConnectionRegKey, true);
            }
            if (lc != null)
            {
                // Uses the same registry key as the energy settings but a different value name.
                lc.SetValue("ModBusTCPSetting", (Active ? "T;" : "F;") + TCPPort + ";");
            }
            root.Close();
        }

        /// <summary>
        /// Returns false, changing nothing, when no setting is stored. A port outside 1..65535
        /// falls back to 502.
        /// </summary>
        public bool getParametersFromRegistry()
        {
            lock (this)
            {
                RegistryKey root = Registry.CurrentUser;
                RegistryKey lc = root.OpenSubKey(CommonAttributes.LastConnectionRegKey, true);
                if (lc == null)
                {
                    lc = root.CreateSubKey(CommonAttributes.LastConnectionRegKey, true);
                }
                Object setting = "";
                if (lc != null)
                {
                    setting = lc.GetValue("ModBusTCPSetting", "");
                }
                root.Close();

                string[] sts = setting.ToString().Split(';');
                // A stored "T;502;" splits into three parts. A missing value gives one part, so
                // the method returns false.
                if (sts.Length < 2) return false;
                Active = "T".Equals(sts[0]);
                // "0", "70000" or text that is not a number all give 502, because a failed
                // TryParse leaves 0 in the field.
                if (!int.TryParse(sts[1], out TCPPort) || TCPPort < 1 || TCPPort > 65535) TCPPort = 502;
                return true;
            }
        }
    }
}
