/*
 * Sends a colour temperature to selected regions, read from a table of half-hour slots for each
 * month in the UI configuration. Each run takes the entry for the current half-hour of the current
 * month and the next entry. It converts both to mirek and blends them by the minutes elapsed.
 * Static fields make calls return for a minute after each send, and an unchanged value is repeated
 * at most every five minutes.
 */
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.uipages.simpleui.util;
using System;
using System.Collections.Generic;
using System.Threading;

namespace mivanor.jalrevo.uipages.daemons.routinecodes
{
    public class RoutineUpdateCircadianCCT
    {
        /// <summary>
        /// Earliest time of the next run after a send; earlier calls return at once.
        /// </summary>
        private static DateTime CircadianLastCCTSentTime = DateTime.MinValue;
        private static DateTime CircadianCCTResendTime = DateTime.MinValue;

        /// <summary>
        /// Last value sent, in mirek; -1 until the first send.
        /// </summary>
        public static int CircadianLastCCTSent = -1;

        /// <summary>
        /// Kelvin comes with a K suffix or no suffix and is turned into mirek as 1000000/kelvin,
        /// truncated: "4000K" gives 250, "2700" gives 370. Text that does not parse, including an
        /// empty string, and zero or negative kelvin give 1000. Values with an M suffix are
        /// returned unchecked.
        /// </summary>
        private static int parseToMirek(string cct)
        {
            int retValue;
            bool ret;

            if (cct.EndsWith("K") || cct.EndsWith("k"))
            {
                ret = int.TryParse(cct.Substring(0, cct.Length - 1), out retValue);
                if (!ret) { return 1000; }
                if (retValue <= 0) { return 1000; }
                retValue = 1000000 / retValue;
            }
            else if (cct.EndsWith("M") || cct.EndsWith("m"))
            {
                ret = int.TryParse(cct.Substring(0, cct.Length - 1), out retValue);
                if (!ret) { return 1000; }
            }
            else
            {
                ret = int.TryParse(cct, out retValue);
                if (!ret) { return 1000; }
                if (retValue <= 0) { return 1000; }
                retValue = 1000000 / retValue;
            }

            return retValue;
        }

        public static void routineUpdateCircadianCCT(MivanorConfiguration ccdCNF, DateTime nowTime)
        {
            if (!ConfigurationFile.CircadianParameters.Active) { return; }

            if (CircadianLastCCTSentTime > nowTime) { return; }

            UIConfiguration mainUICfg = ccdCNF.mainUIFile();
            if (!mainUICfg.AdvCircadianLighting.Enabled)
            {
                // Also clears Active, so later calls stop at the first check until something sets
                // the flag again.
                ConfigurationFile.CircadianParameters.Active = false;
                return;
            }

            List<UICnfRegion> syncRegionList;

            lock(ConfigurationFile.MidRestCCTParameters)
            {
                if (!ConfigurationFile.MidRestCCTParameters.Running)
                {
                    syncRegionList = DaemonServer.getSelectedRegions(mainUICfg.Regions, ConfigurationFile.CircadianParameters.RegionIndexs, null);
                }
                else
                {
                    syncRegionList = DaemonServer.getSelectedRegions(mainUICfg.Regions, ConfigurationFile.CircadianParameters.RegionIndexs, ConfigurationFile.MidRestCCTParameters.RegionIndexs);
                }
            }

            List<string> ctrlAddPara = mainUICfg.AdvCircadianLighting.ControlAdditionParameters;
            if (ctrlAddPara == null || ctrlAddPara.Count < 144) { return; }

            int monthNum = ctrlAddPara.Count / 12; // slots per month (by default 48: two per hour)

            int periodIdx = nowTime.Hour * 2;
            periodIdx += nowTime.Minute / 30;
            // Example: 576 entries give 48 slots a month. March 14:45 gives slot 29 and target 30,
            // which become indexes 125 and 126 after the 2*48 month offset. After the last slot,
            // the target wraps to slot 0 of the same month. Half-hours past the slot count send
            // nothing.
            if (periodIdx >= monthNum) { return; }
            int periodIdxTarget = (periodIdx + 1) % monthNum;
            periodIdx = (nowTime.Month - 1) * monthNum + periodIdx;
            periodIdxTarget = (nowTime.Month - 1) * monthNum + periodIdxTarget;

            if (periodIdx < 0 || periodIdx >= ctrlAddPara.Count) { return; }
            if (periodIdxTarget < 0 || periodIdxTarget >= ctrlAddPara.Count) { return; }

            int nowCCTValue = parseToMirek(ctrlAddPara[periodIdx]);
            int dstCCTValue = parseToMirek(ctrlAddPara[periodIdxTarget]);

            // The blend is linear in mirek, with integer truncation: 250 and 300 at minute 15 give
            // 250 + 50*15/30 = 275.
            int minutes = nowTime.Minute % 30;
            dstCCTValue = (dstCCTValue - nowCCTValue) * minutes / 30;
            nowCCTValue += dstCCTValue;

            if (CircadianLastCCTSent == nowCCTValue && CircadianCCTResendTime > nowTime) { return; }
            // The timers are set before the stop check and the sends, so the next attempt waits a
            // minute even if nothing is sent.
            CircadianLastCCTSentTime = nowTime.AddMinutes(1);
            CircadianCCTResendTime = nowTime.AddMinutes(5);
            CircadianLastCCTSent = nowCCTValue;

            if (DaemonServer.ServiceAllStop) { return; }

            for (int k = 0; k < syncRegionList.Count; k++)
            {
                UICnfRegion ccdRegion = syncRegionList[k];
                if (ccdRegion.UseDALIGroup && ccdRegion.DALIGroupNo >= 0 && ccdRegion.DALIGroupNo < 16)
                {
                    List<DALIChannelControl> ccdCHL_ass_list = ccdRegion.getAssociatedChannels();
                    DALIAddress groupAddr = DALIAddress.fromGroupShortAddress(ccdRegion.DALIGroupNo);

                    for (int i = 0; i < ccdCHL_ass_list.Count; i++)
                    {
                        if (DaemonServer.ServiceAllStop) { return; }

                        ccdCHL_ass_list[i].CtrlColor.setColorTemperature(groupAddr, nowCCTValue, true);
                        // Pauses 150 ms between commands.
                        Thread.Sleep(150);
                    }
                }
                else if (ccdRegion.MemberUIs.Count != 0)
                {
                    for (int i = 0; i < ccdRegion.MemberUIs.Count; i++)
                    {
                        if (DaemonServer.ServiceAllStop) { return; }

                        DALIChannelControl ccdCHL = ccdRegion.MemberUIs[i].MemberGear.OwnerChannel;
                        DALI102Gear ccdGear = ccdRegion.MemberUIs[i].MemberGear;

                        ccdCHL.CtrlColor.setColorTemperature(ccdGear.ShortAddress, nowCCTValue, true);
                        Thread.Sleep(150);
                    }
                }
            }
        }
    }
}
