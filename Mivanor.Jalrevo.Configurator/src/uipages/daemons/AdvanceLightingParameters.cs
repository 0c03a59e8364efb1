/*
 * Holds two sets of lighting-schedule parameters, circadian and midday rest, each filled from UI
 * configuration objects and stored in the current user's registry under
 * CommonAttributes.LastConnectionRegKey. copyFrom turns the UI's control-region objects into
 * indexes of UIConfiguration.Regions. saveParametersToRegistry writes the values as
 * semicolon-separated strings and sets ParameterRenewed. getParametersFromRegistry reads those
 * strings back by position, so both methods must keep the same field order. copyFrom and
 * getParametersFromRegistry lock the instance while they rewrite fields and clear the region list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Win32;

using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.configurator;

namespace mivanor.jalrevo.uipages.daemons
{
    /// <summary>
    /// Circadian settings: only the on/off flag and the region list are written to the registry;
    /// RunInGateway is filled by copyFrom but is not persisted.
    /// </summary>
    public class AdvanceCircadianLightingParameters
    {
        /// <summary>
        /// The enable register shares the value 0x200 with
        /// AdvanceMiddayRestCCTParameters.V4ENABLE_REGISTER.
        /// </summary>
        public static int V4ENABLE_REGISTER = 0x200;    // 0512
        public static int V4REGIONS1_REGISTER = 0x207;  // 0519
        public static int V4REGIONS2_REGISTER = 0x208;  // 0520

        public bool RunInGateway = false;
        public bool Active = false;
        /// <summary>
        /// Positions in UIConfiguration.Regions rather than region objects, so they keep their
        /// meaning only while that list keeps its order.
        /// </summary>
        public List<int> RegionIndexs = new List<int>();

        /// <summary>
        /// Set true after every registry write; nothing in this class clears it.
        /// </summary>
        public bool ParameterRenewed = false;

        /// <summary>
        /// Rebuilds the index list from scratch. Each control region is looked up with IndexOf, and
        /// one not found in uif.Regions is skipped, so the result can be shorter than
        /// ControlRegions. A region listed twice yields its index twice.
        /// </summary>
        public void copyFrom(UIConfiguration uif, UICnfAdvCtrl_CircadianLighting uicnf)
        {
            lock (this)
            {
                Active = uicnf.Enabled;
                RunInGateway = uicnf.RunInGateway;

                RegionIndexs.Clear();
                for (int i = 0; i < uicnf.ControlRegions.Count; i++)
                {
                    int n = uif.Regions.IndexOf(uicnf.ControlRegions[i]);
                    if(n >= 0)
                    {
                        RegionIndexs.Add(n);
                    }
                }
            }
        }
        /// <summary>
        /// Stores Active as "T" or "F" and the regions as indexes, each followed by ';', so indexes
        /// 0 and 3 give "0;3;". The key is opened writable and created when absent; if creation
        /// also fails, nothing is written and ParameterRenewed is left unchanged.
        /// </summary>
        public void saveParametersToRegistry()
        {
            // Registry: obtain, write and compute files seeting..
            RegistryKey root = Registry.CurrentUser;
            RegistryKey mivanorSubKey = root.OpenSubKey(CommonAttributes.LastConnectionRegKey, true);
            if(mivanorSubKey == null)
            {
                mivanorSubKey = root.CreateSubKey(CommonAttributes.LastConnectionRegKey, true);
            }
            if (mivanorSubKey != null)
            {
                StringBuilder toWrite = new StringBuilder();

                mivanorSubKey.SetValue("CircadianSetting", Active ? "T" : "F");

                toWrite.Clear();
                for (int i = 0; i < RegionIndexs.Count; i++)
                {
                    toWrite.Append(RegionIndexs[i].ToString() + ";");
                }
                mivanorSubKey.SetValue("Circadianregions", toWrite.ToString());

                ParameterRenewed = true;
            }
            root.Close();
        }
        /// <summary>
        /// Returns false when the setting value is null. An absent value comes back as the ""
        /// default, which leaves Active false and the list empty but still returns true.
        /// </summary>
        public bool getParametersFromRegistry()
        {
            lock (this)
            {
                // Registry: obtain, write and compute files seeting..
                RegistryKey root = Registry.CurrentUser;
                RegistryKey mivanorSubKey = root.OpenSubKey(CommonAttributes.LastConnectionRegKey, true);
                if (mivanorSubKey == null)
                {
                    mivanorSubKey = root.CreateSubKey(CommonAttributes.LastConnectionRegKey, true);
                }

                Object setting = "";
                Object regions = "";

                if (mivanorSubKey != null)
                {
                    setting = mivanorSubKey.GetValue("CircadianSetting", "");
                    regions = mivanorSubKey.GetValue("Circadianregions", "");
                }
                root.Close();

                if (setting == null)
                    return false;
                string[] rettxts = setting.ToString().Split(';');
                int pptIndex = 0;

                if (rettxts.Length < 1)
                    return false;

                // The stored flag has no ';', so the split yields one element and only an exact
                // "T" turns the feature on.
                Active = "T".Equals(rettxts[pptIndex++]);

                // Text like "0;3;" splits into "0", "3" and "". The empty trailing piece fails
                // TryParse and negative numbers are dropped; no upper bound against the region
                // count is checked here.
                rettxts = regions.ToString().Split(';');
                RegionIndexs.Clear();
                for (int i = 0; i < rettxts.Length; i++)
                {
                    int n;
                    if(int.TryParse(rettxts[i], out n))
                    {
                        if (n >= 0)
                            RegionIndexs.Add(n);
                    }
                }

                return true;
            }
        }
    }


    /// <summary>
    /// Midday-rest settings: start and end time, a colour-temperature level, dim-down amount,
    /// closing scene, fading times and the controlled regions. Running and CancelToday are neither
    /// filled nor persisted by these methods.
    /// </summary>
    public class AdvanceMiddayRestCCTParameters
    {
        public static int V4ENABLE_REGISTER = 0x200;    // 0512
        public static int V4HOURS_REGISTER = 0x201;     // 0513
        public static int V4FADING_REGISTER = 0x202;    // 0514
        public static int V4CCTnScene_REGISTER = 0x203; // 0515
        public static int V4DIMDOWN_REGISTER = 0x204;   // 0516
        public static int V4REGIONS1_REGISTER = 0x205;  // 0517
        public static int V4REGIONS2_REGISTER = 0x206;  // 0518

        public bool RunInGateway = false;
        public bool Active = false;
        public bool Running = false;
        public bool CancelToday = false;

        /// <summary>
        /// Defaults are 12:02 to 13:00, level 370, dim-down 20, end scene 2 and fading 8 both ways;
        /// they stand until copyFrom or a registry read replaces them.
        /// </summary>
        public int StartHour = 12;
        public int StartMinute = 02;
        public int EndHour = 13;
        public int EndMinute = 00;

        public int StartCCTLv = 370;
        public int StartDimDown = 20;
        public int EndScene = 2;
        public int StartFadingTime = 8;
        public int EndFadingTime = 8;

        public List<int> RegionIndexs = new List<int>();

        public bool ParameterRenewed = false;

        /// <summary>
        /// Times go through parseTime and the CCT text through parseCCTTxt, both of which can leave
        /// the current value in place on bad input. The region list is rebuilt the same way as in
        /// the circadian class.
        /// </summary>
        public void copyFrom(UIConfiguration uif, UICnfAdvCtrl_MiddayRestCCT uicnf)
        {
            lock (this)
            {
                Active = uicnf.Enabled;
                RunInGateway = uicnf.RunInGateway;

                StartDimDown = uicnf.StartDimDownCount;
                parseTime(uicnf.StartTime, ref StartHour, ref StartMinute);
                parseTime(uicnf.EndTime, ref EndHour, ref EndMinute);
                parseCCTTxt(uicnf.StartCCTLv, ref StartCCTLv);
                StartFadingTime = uicnf.StartFadingTime;
                EndFadingTime = uicnf.EndFadingTime;
                EndScene = uicnf.EndScene;

                RegionIndexs.Clear();
                for (int i = 0; i < uicnf.ControlRegions.Count; i++)
                {
                    int n = uif.Regions.IndexOf(uicnf.ControlRegions[i]);
                    if (n >= 0)
                    {
                        RegionIndexs.Add(n);
                    }
                }
            }
        }
        /// <summary>
        /// Splits "H:M" at the first colon, so "12:30" gives hour 12 and minute 30. With no colon,
        /// or a colon first, both stay unchanged. A failed hour parse leaves hour at 0, since
        /// TryParse writes 0 on failure, and leaves minute unchanged. A failed minute parse sets
        /// minute to 0. No range check is done here; clamping happens only in
        /// getParametersFromRegistry.
        /// </summary>
        private void parseTime(String txt, ref int hour, ref int minute)
        {
            int firstColon = txt.IndexOf(':');
            if (firstColon <= 0)
                return;
            String strHour = txt.Substring(0, firstColon);
            String strMinute = txt.Substring(firstColon + 1);
            if (!int.TryParse(strHour, out hour))
                return;
            if (!int.TryParse(strMinute, out minute))
                minute = 0;
        }
        /// <summary>
        /// A trailing "K" marks a kelvin value, converted to mirek by 1000000 / K with integer
        /// division: "2700K" gives 370 and "6500K" gives 153. Other text, after one trailing "M" is
        /// dropped, is used as the level directly. Anything unparseable or not positive becomes
        /// 370.
        /// </summary>
        private void parseCCTTxt(String txt, ref int cctlv)
        {
            int lvOrCCT;
            if (txt.EndsWith("K"))
            {
                if (!int.TryParse(txt.Substring(0, txt.Length-1), out lvOrCCT))
                {
                    cctlv = 370;
                    return;
                }
                if (lvOrCCT > 0)
                    cctlv = 1000000 / lvOrCCT;
                else
                    cctlv = 370;
            }
            else
            {
                if (txt.EndsWith("M"))
                    txt = txt.Substring(0, txt.Length - 1);
                if (!int.TryParse(txt, out lvOrCCT))
                {
                    cctlv = 370;
                    return;
                }

                // set 370 for invalid settings
                if (lvOrCCT <= 0)
                    cctlv = 370;
                else
                    cctlv = lvOrCCT;
            }
        }
        /// <summary>
        /// Writes ten values in a fixed order, each followed by ';': Active, start hour, start
        /// minute, end hour, end minute, CCT level, dim-down, end scene, start fading, end fading.
        /// With the defaults and Active set, this gives "T;12;2;13;0;370;20;2;8;8;". Regions go to
        /// a separate value in the "0;3;" form.
        /// </summary>
        public void saveParametersToRegistry()
        {
            // Registry: obtain, write and compute files seeting..
            RegistryKey root = Registry.CurrentUser;
            RegistryKey mivanorSubKey = root.OpenSubKey(CommonAttributes.LastConnectionRegKey, true);
            if (mivanorSubKey == null)
            {
                mivanorSubKey = root.CreateSubKey(CommonAttributes.LastConnectionRegKey, true);
            }
            if (mivanorSubKey != null)
            {
                StringBuilder toWrite = new StringBuilder();

                toWrite.Append(Active ? "T;" : "F;");
                toWrite.Append(StartHour.ToString() + ";");
                toWrite.Append(StartMinute.ToString() + ";");
                toWrite.Append(EndHour.ToString() + ";");
                toWrite.Append(EndMinute.ToString() + ";");
                toWrite.Append(StartCCTLv.ToString() + ";");
                toWrite.Append(StartDimDown.ToString() + ";");
                toWrite.Append(EndScene.ToString() + ";");
                toWrite.Append(StartFadingTime.ToString() + ";");
                toWrite.Append(EndFadingTime.ToString() + ";");
                mivanorSubKey.SetValue("MidRestCCTSetting", toWrite.ToString());

                toWrite.Clear();
                for (int i = 0; i < RegionIndexs.Count; i++)
                {
                    toWrite.Append(RegionIndexs[i].ToString() + ";");
                }
                mivanorSubKey.SetValue("MidRestCCTregions", toWrite.ToString());

                ParameterRenewed = true;
            }
            root.Close();
        }
        /// <summary>
        /// Reads the string written by saveParametersToRegistry and clamps each field into range.
        /// It returns false and leaves every field untouched when the value is null or has fewer
        /// than 8 parts.
        /// </summary>
        public bool getParametersFromRegistry()
        {
            lock (this)
            {
                // Registry: obtain, write and compute files seeting..
                RegistryKey root = Registry.CurrentUser;
                RegistryKey mivanorSubKey = root.OpenSubKey(CommonAttributes.LastConnectionRegKey, true);
                if (mivanorSubKey == null)
                {
                    mivanorSubKey = root.CreateSubKey(CommonAttributes.LastConnectionRegKey, true);
                }

                Object setting = "";
                Object regions = "";

                if (mivanorSubKey != null)
                {
                    setting = mivanorSubKey.GetValue("MidRestCCTSetting", "");
                    regions = mivanorSubKey.GetValue("MidRestCCTregions", "");
                }
                root.Close();

                if (setting == null)
                    return false;
                string[] rettxts = setting.ToString().Split(';');
                int pptIndex = 0;

                // A full save splits into 11 parts because of the trailing ';'. Eight or nine
                // parts still load the first eight fields; the fading times are read only when
                // there are ten or more parts.
                if (rettxts.Length < 8)
                    return false;

                Active = "T".Equals(rettxts[pptIndex++]);
                // A part that fails to parse sets its field to 0 through the out argument. Of the
                // clamps below, only the one for the CCT level changes a 0, turning it into 370.
                int.TryParse(rettxts[pptIndex++], out StartHour);
                int.TryParse(rettxts[pptIndex++], out StartMinute);
                int.TryParse(rettxts[pptIndex++], out EndHour);
                int.TryParse(rettxts[pptIndex++], out EndMinute);
                int.TryParse(rettxts[pptIndex++], out StartCCTLv);
                int.TryParse(rettxts[pptIndex++], out StartDimDown);
                int.TryParse(rettxts[pptIndex++], out EndScene);
                if (rettxts.Length >= 10)
                {
                    if (!int.TryParse(rettxts[pptIndex++], out StartFadingTime))
                        StartFadingTime = 8;
                    if (!int.TryParse(rettxts[pptIndex++], out EndFadingTime))
                        EndFadingTime = 8;
                }

                // Clamped ranges are hours 0–23, minutes 0–59, CCT level up to 1000000 with
                // non-positive values replaced by 370, dim-down 0–200 and end scene 0–15. A stored
                // start hour of 25, for example, loads as 23.
                if (StartHour < 0)
                    StartHour = 0;
                else if (StartHour >= 24)
                    StartHour = 23;
                if (StartMinute < 0)
                    StartMinute = 0;
                else if (StartMinute >= 60)
                    StartMinute = 59;
                if (EndHour < 0)
                    EndHour = 0;
                else if (EndHour >= 24)
                    EndHour = 23;
                if (EndMinute < 0)
                    EndMinute = 0;
                else if (EndMinute >= 60)
                    EndMinute = 59;

                if (StartCCTLv <= 0)
                    StartCCTLv = 370;
                else if (StartCCTLv >= 1000000)
                    StartCCTLv = 1000000;

                if (StartDimDown < 0)
                    StartDimDown = 0;
                else if (StartDimDown >= 200)
                    StartDimDown = 200;

                if (EndScene < 0)
                    EndScene = 0;
                else if (EndScene > 15)
                    EndScene = 15;


                // Parsed as in the circadian class: non-numeric pieces and negative indexes are
                // skipped.
                rettxts = regions.ToString().Split(';');
                RegionIndexs.Clear();
                for (int i = 0; i < rettxts.Length; i++)
                {
                    int n;
                    if (int.TryParse(rettxts[i], out n))
                    {
                        if (n >= 0)
                            RegionIndexs.Add(n);
                    }
                }

                return true;
            }
        }
    }
}
