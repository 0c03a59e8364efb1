/*
 * Holds the settings for the daily office light-off routine. They are filled either from a UI
 * configuration through copyFrom or from the current user's registry through
 * getParametersFromRegistry, and written back by saveParametersToRegistry. Times are kept as
 * separate hour and minute integers and the colour temperature as an integer level. Regions are
 * kept as positions in the UI configuration's region list. copyFrom and getParametersFromRegistry
 * lock this instance while they rewrite the fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using mivanor.jalrevo.configurator;
using System.Windows.Forms;
using Microsoft.Win32;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.config;

namespace mivanor.jalrevo.uipages.daemons
{
    public class AdvanceOfficeOffControlParameters
    {
        /// <summary>
        /// 게이트웨이에서 직접 구동할 때
        /// </summary>
        public bool RunInGateway = false;

        /// <summary>
        /// 구동여부
        /// </summary>
        public bool Active = false;

        /// <summary>
        /// 레지스터에 있는것 다시 읽어드림
        /// </summary>
        public bool ParameterRenewed = false;

        public static int V4ENABLE_REGISTER = 0X200;    // 구동여부
        public static int V4HOURS_REGISTER = 0X209;
        public static int V4SPEED_REPRT_REGISTER = 0X20A;    // 색온/보고주기/속도
        public static int V4REGIONS1_REGISTER = 0X20B;
        public static int V4REGIONS2_REGISTER = 0X20C;


        /// <summary>
        /// 소등 시각: 기본 12:02 
        /// </summary>
        public int TurnOffHour = 12;
        public int TurnOffMinute = 2;
        public int LastHour = 13;
        /// <summary>
        /// Has no initializer, so it starts at 0 and the default last time is 13:00 until copyFrom
        /// or a registry load replaces it.
        /// </summary>
        public int LastMinute;
        /// <summary>
        /// 끌 때의 색온
        /// </summary>
        public int TurnOffCCT = 2000;
        /// <summary>
        /// On registry load this is held to 0..600, so a stored 900 comes back as 600.
        /// </summary>
        public int RepeatMinutes = 60;
        /// <summary>
        /// On registry load this is held to 0..15.
        /// </summary>
        public int TurnOffSpeed = 8;


        /// <summary>
        /// 선택된 구역들 
        /// </summary>
        public List<int> RegionIndexs = new List<int>();

        /// <summary>
        /// Replaces every field from the UI settings. Each control region becomes its position in
        /// uif.Regions through IndexOf, and a region not found there (-1) is dropped. The stored
        /// indexes therefore stay valid only while uif.Regions keeps the same order. A region
        /// listed twice is added twice.
        /// </summary>
        public void copyFrom(UIConfiguration uif, UICnfAdvCtrl_OfficeOffControl uicnf)
        {
            lock (this)
            {
                Active = uicnf.Enabled;
                RunInGateway = uicnf.RunInGateway;
                parseTime(uicnf.TurnOffTime, ref TurnOffHour, ref TurnOffMinute);
                parseTime(uicnf.LastTurnOffTime, ref LastHour, ref LastMinute);
                parseCCTTxt(uicnf.TurnOffCCTLv, ref TurnOffCCT);
                RepeatMinutes = uicnf.RepeatOffMinute;
                TurnOffSpeed = uicnf.TurnOffSpeed;

                RegionIndexs.Clear();
                for (int i = 0; i < uicnf.ControlRegions.Count; i++)
                {
                    int inx = uif.Regions.IndexOf(uicnf.ControlRegions[i]);
                    if (inx >= 0)
                    {
                        RegionIndexs.Add(inx);
                    }
                }

            }
        }

        /// <summary>
        /// Splits "H:M" at the first colon, so "18:30" gives hour 18 and minute 30. Text with no
        /// colon, or text starting with one, leaves both values unchanged. No range check is done
        /// here.
        /// </summary>
        private void parseTime(String txt, ref int hour, ref int minute)
        {
            int inx = txt.IndexOf(':');
            if (inx <= 0)
            {
                return;
            }
            String val1 = txt.Substring(0, inx);
            String val2 = txt.Substring(inx + 1);

            // On failure TryParse still writes 0 into hour, so "xx:30" gives hour 0 and leaves
            // minute unchanged.
            if (!Int32.TryParse(val1, out hour)) return;
            // A minute part that is not a number, as in "18:" or "18:xx", becomes 0.
            if (!Int32.TryParse(val2, out minute))
            {
                minute = 0;
            }
        }

        /// <summary>
        /// Turns colour text into the integer level kept in TurnOffCCT. A value ending in K is
        /// converted as 1000000 divided by the number with integer division, so "3000K" gives 333
        /// and "4000K" gives 250. Text ending in M, or with no suffix, is taken as the level
        /// itself, so "250M" gives 250. Unparsable, zero or negative input falls back to 370.
        /// </summary>
        private void parseCCTTxt(String txt, ref int cctlv)
        {
            int cct;
            if (txt.EndsWith("K"))
            {
                if (!Int32.TryParse(txt.Substring(0, txt.Length - 1), out cct))
                {
                    cctlv = 370;    //Default
                    return;
                }
                if (cct > 0)
                {
                    cctlv = 1000000 / cct;
                }
                else
                {
                    cctlv = 370;
                }
            }
            else
            {
                if (txt.EndsWith("M")) txt = txt.Substring(0, txt.Length - 1);
                if (!Int32.TryParse(txt, out cct))
                {
                    cctlv = 370;    //Default
                    return;
                }
                if (cct <= 0)
                {
                    cctlv = 370;    //Default
                }
                else
                {
                    cctlv = cct;
                }

            }
        }

        /// <summary>
        /// Writes two values under CommonAttributes.LastConnectionRegKey in HKEY_CURRENT_USER,
        /// creating the key if needed. OfficeDailyOffSetting holds T or F for Active, then the
        /// seven integer fields in a fixed order, each ending in a semicolon, for example
        /// "T;12;2;13;0;370;60;8;". getParametersFromRegistry reads the fields back by position, so
        /// the order here must match the order there. RunInGateway is not written.
        /// </summary>
        public void saveParametersToRegistry()
        {
            RegistryKey r_Key = Registry.CurrentUser;
            RegistryKey k_Key = r_Key.OpenSubKey(CommonAttributes.LastConnectionRegKey, true);
            if (k_Key == null)
            {
                k_Key = r_Key.CreateSubKey(CommonAttributes.LastConnectionRegKey, true);
            }
            if (k_Key != null)
            {
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                builder.Append(Active ? "T;" : "F;");
                builder.Append(TurnOffHour.ToString() + ";");
                builder.Append(TurnOffMinute.ToString() + ";");
                builder.Append(LastHour.ToString() + ";");
                builder.Append(LastMinute.ToString() + ";");
                builder.Append(TurnOffCCT.ToString() + ";");
                builder.Append(RepeatMinutes.ToString() + ";");
                builder.Append(TurnOffSpeed.ToString() + ";");

                k_Key.SetValue("OfficeDailyOffSetting", builder.ToString());
                builder.Clear();
                for (int i = 0; i < RegionIndexs.Count; i++)
                {
                    builder.Append(RegionIndexs[i].ToString() + ";");
                }

                k_Key.SetValue("OfficeDailyOffregions", builder.ToString());
                ParameterRenewed = true;

            }
            r_Key.Close();
        }

        /// <summary>
        /// Returns false when the setting string has fewer than 8 semicolon-separated parts. A
        /// missing value counts as such, because its empty default splits into one part. Otherwise
        /// it returns true, even when single fields fail to parse.
        /// </summary>
        public bool getParametersFromRegistry()
        {
            lock (this)
            {
                RegistryKey r_Key = Registry.CurrentUser;
                RegistryKey k_Key = r_Key.OpenSubKey(CommonAttributes.LastConnectionRegKey, true);
                if (k_Key == null)
                {
                    k_Key = r_Key.CreateSubKey(CommonAttributes.LastConnectionRegKey, true);
                }
                Object s_setting = "";
                Object s_regions = "";
                if (k_Key != null)
                {
                    s_setting = k_Key.GetValue("OfficeDailyOffSetting", "");
                    s_regions = k_Key.GetValue("OfficeDailyOffregions", "");

                }
                r_Key.Close();

                if (s_setting == null) return false;
                String[] sts = s_setting.ToString().Split(';');
                if (sts.Length < 8) return false;

                Active = ("T".Equals(sts[0]));

                // A field that fails to parse becomes 0 through TryParse, and the range checks
                // below then apply to that 0; for example, a bad colour field ends as 370.
                Int32.TryParse(sts[1], out TurnOffHour);
                Int32.TryParse(sts[2], out TurnOffMinute);


                Int32.TryParse(sts[3], out LastHour);
                Int32.TryParse(sts[4], out LastMinute);
                Int32.TryParse(sts[5], out TurnOffCCT);
                Int32.TryParse(sts[6], out RepeatMinutes);
                Int32.TryParse(sts[7], out TurnOffSpeed);

                // Out-of-range values are pulled to the nearest bound rather than rejected, so
                // hour 25 becomes 23 and minute -5 becomes 0.
                if (TurnOffHour < 0)
                {
                    TurnOffHour = 0;
                }
                else if (TurnOffHour >= 24)
                {
                    TurnOffHour = 23;
                }
                if (TurnOffMinute < 0)
                {
                    TurnOffMinute = 0;
                }
                else if (TurnOffMinute >= 60)
                {
                    TurnOffMinute = 59;
                }
                if (LastHour < 0)
                {
                    LastHour = 0;
                }
                else if (LastHour >= 24)
                {
                    LastHour = 23;
                }
                if (LastMinute < 0)
                {
                    LastMinute = 0;
                }
                else if (LastMinute >= 60)
                {
                    LastMinute = 59;
                }


                if (TurnOffCCT <= 0)
                {
                    TurnOffCCT = 370;
                }
                else if (TurnOffCCT > 1000000)
                {
                    TurnOffCCT = 1000000;
                }

                if (RepeatMinutes < 0)
                {
                    RepeatMinutes = 0;
                }
                else if (RepeatMinutes >= 600)
                {
                    RepeatMinutes = 600;
                }

                if (TurnOffSpeed < 0)
                {
                    TurnOffSpeed = 0;
                }
                else if (TurnOffSpeed > 15)
                {
                    TurnOffSpeed = 15;
                }

                // Empty parts, including the one after the last semicolon, and negative numbers
                // are skipped. The indexes are not checked against any region count here.
                sts = s_regions.ToString().Split(';');
                RegionIndexs.Clear();
                for (int i = 0; i < sts.Length; i++)
                {
                    int val;
                    if (Int32.TryParse(sts[i], out val))
                    {
                        if (val >= 0) RegionIndexs.Add(val);
                    }
                }
                return true;
            }

        }

    }
}
