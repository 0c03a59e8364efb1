/*
 * Sends timed turn-off commands to configured lighting regions, driven by repeated calls that pass
 * in the current time. A static state field carries the schedule across calls through idle,
 * repeating, past-last-time and finished stages, so only one schedule exists at a time. The first
 * call inside the configured window sends an off command. Repeats follow every RepeatMinutes until
 * the last time, and after a finished cycle nothing is sent until the clock leaves the window.
 * Each send dims every selected region to 0, swapping in the turn-off fade speed for the duration
 * of the command.
 */
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.uipages.simpleui.util;
using System;
using System.Collections.Generic;

namespace mivanor.jalrevo.uipages.daemons.routinecodes
{
    public class RoutineTurnOffOfficeLight
    {
        private static int OfficeOffState = 0; // 0 - Not triggered (and not between the turn off time), 1 - Start repeat calling, 2 - Repeat calling until lasttime, -1 - Finished a cycle of turn off (waiting for next day)

        private static DateTime OfficeOffTriggeredTime = DateTime.MinValue;
        /// <summary>
        /// End of the repeating stage as an absolute time, worked out from the configured last hour
        /// and minute.
        /// </summary>
        private static DateTime OfficeOffLastTime = DateTime.MinValue;
        /// <summary>
        /// Earliest time for the next repeated off command while the state is 1.
        /// </summary>
        private static DateTime OfficeOffNextSendTime = DateTime.MinValue;

        /// <summary>
        /// Compares times as HHMM integers (hour*100+minute). If the start is later than the end,
        /// the window wraps past midnight: start 2200 and end 0130 accept 2330 and 0100 but not
        /// 1200. Equal start and end give an empty window, because the end is exclusive.
        /// </summary>
        private static bool isOfficeOffBetweenTime(MivanorConfiguration ccdCNF, DateTime nowTime)
        {
            int startValue = ConfigurationFile.OfficeOffParameters.TurnOffHour * 100 + ConfigurationFile.OfficeOffParameters.TurnOffMinute;
            int endValue = ConfigurationFile.OfficeOffParameters.LastHour * 100 + ConfigurationFile.OfficeOffParameters.LastMinute;
            int nowValue = nowTime.Hour * 100 + nowTime.Minute;

            if (startValue > endValue)
            {
                return (nowValue >= startValue || nowValue < endValue);
            }
            else
            {
                return (nowValue >= startValue && nowValue < endValue);
            }
        }

        /// <summary>
        /// Projects the configured last hour and minute forward from the given time. Example:
        /// triggered at 23:10 with last time 01:30 gives 23:10 + (24-23+1)h + (30-10)min = next day
        /// 01:30.
        /// </summary>
        private static DateTime getOfficeOffLastTriggerTime(MivanorConfiguration ccdCNF, DateTime nowTime)
        {
            DateTime retTime = nowTime;

            // When the current hour equals the last hour, no hours are added, so a lower last
            // minute gives a time before nowTime: 18:40 with last time 18:20 returns 18:20 the
            // same day.
            if (nowTime.Hour > ConfigurationFile.OfficeOffParameters.LastHour)
            {
                retTime = nowTime.AddHours(24 - nowTime.Hour + ConfigurationFile.OfficeOffParameters.LastHour);
            }
            else
            {
                retTime = nowTime.AddHours(ConfigurationFile.OfficeOffParameters.LastHour - nowTime.Hour);
            }
            retTime = retTime.AddMinutes(ConfigurationFile.OfficeOffParameters.LastMinute - nowTime.Minute);

            return retTime;
        }

        /// <summary>
        /// Each call sends at most once. A send happens only on the first call in the window, on
        /// each due repeat, and once after the last time has passed; every other path returns
        /// before the send block.
        /// </summary>
        public static void routineTurnOffOfficeLight(MivanorConfiguration ccdCNF, DateTime nowTime)
        {
            if (!ConfigurationFile.OfficeOffParameters.Active) { return; }

            if (OfficeOffState == 0)
            {
                if (!isOfficeOffBetweenTime(ccdCNF, nowTime)) { return; }

                OfficeOffTriggeredTime = nowTime;
                OfficeOffState = 1;

                // Zero RepeatMinutes, or a last time earlier in the same hour as the turn-off
                // time, makes a single shot. The state jumps to finished, but this call still
                // falls through and sends once.
                if (ConfigurationFile.OfficeOffParameters.RepeatMinutes == 0 || ((ConfigurationFile.OfficeOffParameters.TurnOffHour == ConfigurationFile.OfficeOffParameters.LastHour) && (ConfigurationFile.OfficeOffParameters.TurnOffMinute > ConfigurationFile.OfficeOffParameters.LastMinute)))
                {
                    OfficeOffState = -1;
                }
                else
                {
                    OfficeOffNextSendTime = nowTime.AddMinutes(ConfigurationFile.OfficeOffParameters.RepeatMinutes);
                }
                OfficeOffLastTime = getOfficeOffLastTriggerTime(ccdCNF, nowTime);
            }
            else if (OfficeOffState == 1)
            {
                // Passing the last time sends nothing on this call; state 2 makes the next call
                // send.
                if (nowTime > OfficeOffLastTime)
                {
                    OfficeOffState = 2;
                    return;
                }

                if (ConfigurationFile.OfficeOffParameters.RepeatMinutes == 0 || !isOfficeOffBetweenTime(ccdCNF, nowTime))
                {
                    OfficeOffState = -1;
                    return;
                }

                // If the configured last time was edited while repeating, the end is recomputed
                // from now and may already lie behind it.
                if (OfficeOffLastTime.Hour != ConfigurationFile.OfficeOffParameters.LastHour || OfficeOffLastTime.Minute != ConfigurationFile.OfficeOffParameters.LastMinute)
                {
                    OfficeOffLastTime = getOfficeOffLastTriggerTime(ccdCNF, nowTime);
                    if (nowTime > OfficeOffLastTime)
                    {
                        OfficeOffState = 2;
                        return;
                    }
                }
                // Repeats are timed from the call that sent, so a late call shifts every later
                // repeat.
                if (nowTime < OfficeOffNextSendTime)
                {
                    return;
                }
                OfficeOffNextSendTime = nowTime.AddMinutes(ConfigurationFile.OfficeOffParameters.RepeatMinutes);
            }
            else if (OfficeOffState == 2)
            {
                // No return: leaving state 2 falls through to the send block, giving one last off
                // command after the last time.
                OfficeOffState = -1;
            }
            else
            {
                // A finished cycle goes back to 0 only once the clock has left the window, so a
                // new cycle waits for the next day.
                if (!isOfficeOffBetweenTime(ccdCNF, nowTime))
                {
                    OfficeOffState = 0;
                }
                return;
            }

            if (DaemonServer.ServiceAllStop) { return; }

            UIConfiguration mainUICfg = ccdCNF.mainUIFile();
            List<UICnfRegion> syncRegionList;

            // The lock covers reading the Running flag and the region indexes. While mid-rest is
            // running, its region indexes are also passed to getSelectedRegions.
            lock (ConfigurationFile.MidRestCCTParameters)
            {
                if (!ConfigurationFile.MidRestCCTParameters.Running)
                {
                    syncRegionList = DaemonServer.getSelectedRegions(mainUICfg.Regions, ConfigurationFile.OfficeOffParameters.RegionIndexs, null);
                }
                else
                {
                    syncRegionList = DaemonServer.getSelectedRegions(mainUICfg.Regions, ConfigurationFile.OfficeOffParameters.RegionIndexs, ConfigurationFile.MidRestCCTParameters.RegionIndexs);
                }
            }

            for (int k = 0; k < syncRegionList.Count; k++)
            {
                UICnfRegion ccdRegion = syncRegionList[k];
                // Regions tied to a valid DALI group (DALI groups are 0 to 15) get one group
                // command per associated channel. Other non-empty regions are addressed gear by
                // gear.
                if (ccdRegion.UseDALIGroup && ccdRegion.DALIGroupNo >= 0 && ccdRegion.DALIGroupNo < 16)
                {
                    List<DALIChannelControl> ccdCHL_ass_list = ccdRegion.getAssociatedChannels();
                    DALIAddress groupAddr = DALIAddress.fromGroupShortAddress(ccdRegion.DALIGroupNo);

                    for (int i = 0; i < ccdCHL_ass_list.Count; i++)
                    {
                        if (DaemonServer.ServiceAllStop) { return; }

                        // The fade time is swapped only when the turn-off speed differs from the
                        // region's own speed, and is put back after the dim. The stop flag is
                        // checked before every command.
                        if (ConfigurationFile.OfficeOffParameters.TurnOffSpeed != ccdRegion.FadingSpeed)
                        {
                            ccdCHL_ass_list[i].CtrlGear.setFadeTime(groupAddr, ConfigurationFile.OfficeOffParameters.TurnOffSpeed);
                        }
                        
                        if (DaemonServer.ServiceAllStop) { return; }
                        ccdCHL_ass_list[i].CtrlGear.dimDirectly(groupAddr, 0);

                        if (DaemonServer.ServiceAllStop) { return; }
                        if (ConfigurationFile.OfficeOffParameters.TurnOffSpeed != ccdRegion.FadingSpeed)
                        {
                            ccdCHL_ass_list[i].CtrlGear.setFadeTime(groupAddr, ccdRegion.FadingSpeed);
                        }
                    }
                }
                else if (ccdRegion.MemberUIs.Count != 0)
                {
                    for (int i = 0; i < ccdRegion.MemberUIs.Count; i++)
                    {
                        DALIAddress gearAddr = ccdRegion.MemberUIs[i].MemberGear.ShortAddress;
                        DALIChannelControl ccdCHL = ccdRegion.MemberUIs[i].MemberGear.OwnerChannel;

                        if (DaemonServer.ServiceAllStop) { return; }

                        if (ConfigurationFile.OfficeOffParameters.TurnOffSpeed != ccdRegion.FadingSpeed)
                        {
                            ccdCHL.CtrlGear.setFadeTime(gearAddr, ConfigurationFile.OfficeOffParameters.TurnOffSpeed);
                        }

                        if (DaemonServer.ServiceAllStop) { return; }
                        ccdCHL.CtrlGear.dimDirectly(gearAddr, 0);

                        if (DaemonServer.ServiceAllStop) { return; }
                        if (ConfigurationFile.OfficeOffParameters.TurnOffSpeed != ccdRegion.FadingSpeed)
                        {
                            ccdCHL.CtrlGear.setFadeTime(gearAddr, ccdRegion.FadingSpeed);
                        }
                    }
                }
            }
        }
    }
}
