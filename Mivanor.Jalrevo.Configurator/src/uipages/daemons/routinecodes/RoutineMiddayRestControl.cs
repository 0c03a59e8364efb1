/*
 * Drives a daily midday rest period for selected lighting regions from the settings in
 * ConfigurationFile.MidRestCCTParameters. routineMiddayRestControl is called repeatedly with the
 * current time and recomputes the start and stop times when the settings change. It calls
 * routineMiddayRestStart once the start time passes and routineMiddayRestStop once the stop time
 * passes, using the Running flag so each happens once per day. Start changes the colour
 * temperature of lit lamps, waits and then dims them in steps; Stop recalls a scene on lit lamps.
 * Every bus step checks DaemonServer.ServiceAllStop so that a service shutdown cuts the sequence
 * short.
 */
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.uipages.simpleui.util;
using System;
using System.Collections.Generic;
using System.Threading;

namespace mivanor.jalrevo.uipages.daemons.routinecodes {
    public class RoutineMiddayRestControl {
        /// <summary>
        /// The current window, held statically; both times start at DateTime.MinValue, so
        /// renewMiddayRestCCTControl has to run, via ParameterRenewed, before
        /// routineMiddayRestControl compares against them.
        /// </summary>
        static DateTime OfficeRest_StartTime = DateTime.MinValue;
        static DateTime OfficeRest_StopTime = DateTime.MinValue;

        /// <summary>
        /// Builds the next window from the configured hours and minutes. Now is cut to the whole
        /// minute, then the hour and minute are moved to the configured start by adding
        /// differences, keeping today's date; the stop is built on the same date. Example: at 14:20
        /// with a window of 12:00 to 13:30, today's window has already ended, so both times move to
        /// tomorrow.
        /// </summary>
        public static void renewMiddayRestCCTControl() {
            DateTime dt = DateTime.Now;
            OfficeRest_StartTime = dt.AddSeconds(0 - dt.Second).AddMilliseconds(0 - dt.Millisecond);
            OfficeRest_StartTime = OfficeRest_StartTime.AddHours(ConfigurationFile.MidRestCCTParameters.StartHour - OfficeRest_StartTime.Hour);
            OfficeRest_StartTime = OfficeRest_StartTime.AddMinutes(ConfigurationFile.MidRestCCTParameters.StartMinute - OfficeRest_StartTime.Minute);
            OfficeRest_StopTime = OfficeRest_StartTime;
            OfficeRest_StopTime = OfficeRest_StopTime.AddHours(ConfigurationFile.MidRestCCTParameters.EndHour - OfficeRest_StopTime.Hour);
            OfficeRest_StopTime = OfficeRest_StopTime.AddMinutes(ConfigurationFile.MidRestCCTParameters.EndMinute - OfficeRest_StopTime.Minute);
            // A stop earlier than the start means the window crosses midnight, so the stop moves
            // to the next day: 23:00 to 01:00 becomes today 23:00 to tomorrow 01:00.
            if (OfficeRest_StopTime < OfficeRest_StartTime)
                OfficeRest_StopTime = OfficeRest_StopTime.AddDays(1);

            if (OfficeRest_StopTime < DateTime.Now) {
                OfficeRest_StartTime = OfficeRest_StartTime.AddDays(1);
                OfficeRest_StopTime = OfficeRest_StopTime.AddDays(1);
            }
        }

        /// <summary>
        /// Runs on the caller's thread and blocks for at least two minutes when any selected lamp
        /// is on, because of the wait before dimming.
        /// </summary>
        public static void routineMiddayRestStart(MivanorConfiguration ccdCNF) {
            UIConfiguration mgrCnf = ccdCNF.mainUIFile();
            List<UICnfRegion> regs = new List<UICnfRegion>();
            // The region list is read under a lock on the parameter object, so any writer taking
            // the same lock cannot change RegionIndexs during the selection.
            lock (ConfigurationFile.MidRestCCTParameters) {
                regs = DaemonServer.getSelectedRegions(mgrCnf.Regions, ConfigurationFile.MidRestCCTParameters.RegionIndexs);
            }

            #region smooth stop light source
            bool hasOnLight = false;
            // The two-minute wait is measured from here, before any bus command, so slow commands
            // shorten the later wait rather than lengthen it.
            DateTime noack = DateTime.Now.AddMinutes(2);
            for (int i = 0; i < regs.Count; i++) {
                UICnfRegion reg = regs[i];
                if (DaemonServer.ServiceAllStop) return;

                // A region with a valid DALI group number, 0 to 15, is addressed through the group
                // once per associated channel; otherwise each member gear is addressed by its
                // short address on its own channel.
                if (reg.UseDALIGroup && reg.DALIGroupNo >= 0 && reg.DALIGroupNo < 16) {
                    List<DALIChannelControl> chs = reg.getAssociatedChannels();
                    DALIAddress grp = DALIAddress.fromGroupShortAddress(reg.DALIGroupNo);
                    for (int c = 0; c < chs.Count; c++) {
                        // Only lamps that report on are changed, and hasOnLight records whether
                        // any were.
                        bool t = chs[c].CtrlGear.isDeviceLampOn(grp);
                        if (DaemonServer.ServiceAllStop) break;

                        if (t) {
                            hasOnLight = true;

                            if (DaemonServer.ServiceAllStop) return;
                            // When the configured EndFadingTime differs from the region's
                            // FadingSpeed, StartFadingTime is set for the colour change, and the
                            // region's own FadingSpeed is restored right after so later commands
                            // fade at the region's normal speed.
                            if (ConfigurationFile.MidRestCCTParameters.EndFadingTime != reg.FadingSpeed)
                                chs[c].CtrlGear.setFadeTime(grp, ConfigurationFile.MidRestCCTParameters.StartFadingTime);

                            if (DaemonServer.ServiceAllStop) return;
                            chs[c].CtrlColor.setColorTemperature(grp, ConfigurationFile.MidRestCCTParameters.StartCCTLv, true);

                            if (DaemonServer.ServiceAllStop) return;
                            if (ConfigurationFile.MidRestCCTParameters.EndFadingTime != reg.FadingSpeed)
                                chs[c].CtrlGear.setFadeTime(grp, reg.FadingSpeed);
                        }
                    }
                }
                else {
                    if (reg.MemberUIs.Count == 0) continue;
                    for (int c = 0; c < reg.MemberUIs.Count; c++) {
                        DALIAddress gearAddr = reg.MemberUIs[c].MemberGear.ShortAddress;
                        DALIChannelControl ch = reg.MemberUIs[c].MemberGear.OwnerChannel;
                        bool t = ch.CtrlGear.isDeviceLampOn(gearAddr);
                        if (DaemonServer.ServiceAllStop) break;
                        if (t) {
                            hasOnLight = true;

                            if (DaemonServer.ServiceAllStop) return;
                            if (ConfigurationFile.MidRestCCTParameters.EndFadingTime != reg.FadingSpeed)
                                ch.CtrlGear.setFadeTime(gearAddr, ConfigurationFile.MidRestCCTParameters.StartFadingTime);

                            if (DaemonServer.ServiceAllStop) return;
                            ch.CtrlColor.setColorTemperature(gearAddr, ConfigurationFile.MidRestCCTParameters.StartCCTLv, true);

                            if (DaemonServer.ServiceAllStop) return;
                            if (ConfigurationFile.MidRestCCTParameters.EndFadingTime != reg.FadingSpeed)
                                ch.CtrlGear.setFadeTime(gearAddr, reg.FadingSpeed);
                        }
                    }
                }

                if (DaemonServer.ServiceAllStop) break;
            }
            if (DaemonServer.ServiceAllStop) return;

            // With no lamp on, nothing is dimmed and the routine ends at once.
            if (hasOnLight) {
                while (DateTime.Now < noack) {
                    Thread.Sleep(1000);
                    if (DaemonServer.ServiceAllStop) break;
                }
            }
            else
                return;

            if (DaemonServer.ServiceAllStop) return;
            // Runs StartDimDown rounds of one stepDown per region or member, 100 ms apart. Unlike
            // the first pass, this goes to every member regardless of lamp state, and regions with
            // no MemberUIs are skipped even when addressed by group.
            for (int j = 0; j < ConfigurationFile.MidRestCCTParameters.StartDimDown; j++) {
                for (int i = 0; i < regs.Count; i++) {
                    UICnfRegion reg = regs[i];
                    if (reg.MemberUIs.Count == 0) continue;

                    if (DaemonServer.ServiceAllStop) return;
                    if (reg.UseDALIGroup && reg.DALIGroupNo >= 0 && reg.DALIGroupNo < 16) {
                        List<DALIChannelControl> chs = reg.getAssociatedChannels();
                        DALIAddress grp = DALIAddress.fromGroupShortAddress(reg.DALIGroupNo);
                        for (int c = 0; c < chs.Count; c++)
                            chs[c].CtrlGear.stepDown(grp);
                    }
                    else {
                        for (int c = 0; c < reg.MemberUIs.Count; c++)
                            reg.MemberUIs[c].MemberGear.OwnerChannel.CtrlGear.stepDown(reg.MemberUIs[c].MemberGear.ShortAddress);
                    }

                    if (DaemonServer.ServiceAllStop) break;
                }
                if (DaemonServer.ServiceAllStop) break;

                Thread.Sleep(100);
            }
            #endregion smooth stop light source
        }

        /// <summary>
        /// Recalls the configured end scene on every selected lamp that is on, with the same
        /// temporary fade-time swap as the start routine but using EndFadingTime.
        /// </summary>
        public static void routineMiddayRestStop(MivanorConfiguration ccdCNF) {
            UIConfiguration mgrCnf = ccdCNF.mainUIFile();
            List<UICnfRegion> regs = new List<UICnfRegion>();
            lock (ConfigurationFile.MidRestCCTParameters) {
                regs = DaemonServer.getSelectedRegions(mgrCnf.Regions, ConfigurationFile.MidRestCCTParameters.RegionIndexs);
            }

            #region slowly on lights
            // The outer loop runs exactly once.
            for (int j = 0; j < 1; j++) {
                for (int i = 0; i < regs.Count; i++) {
                    if (DaemonServer.ServiceAllStop) return;
                    UICnfRegion reg = regs[i];

                    // EndScene is an index into the region's ScenesID list, clamped at both ends:
                    // with ScenesID [3, 5, 9], EndScene -1 gives 3, 1 gives 5 and 7 gives 9.
                    // Regions without scenes are skipped.
                    int scene = ConfigurationFile.MidRestCCTParameters.EndScene;
                    if (reg.ScenesID.Count == 0) continue;
                    if (scene < 0)
                        scene = reg.ScenesID[0];
                    else if (scene >= reg.ScenesID.Count)
                        scene = reg.ScenesID[reg.ScenesID.Count - 1];
                    else
                        scene = reg.ScenesID[scene];

                    if (DaemonServer.ServiceAllStop) return;
                    if (reg.UseDALIGroup && reg.DALIGroupNo >= 0 && reg.DALIGroupNo < 16) {
                        List<DALIChannelControl> chs = reg.getAssociatedChannels();
                        DALIAddress grp = DALIAddress.fromGroupShortAddress(reg.DALIGroupNo);
                        for (int c = 0; c < chs.Count; c++) {
                            bool t = chs[c].CtrlGear.isDeviceLampOn(grp);
                            if (DaemonServer.ServiceAllStop) break;

                            if (t) {
                                if (DaemonServer.ServiceAllStop) return;
                                if (ConfigurationFile.MidRestCCTParameters.EndFadingTime != reg.FadingSpeed)
                                    chs[c].CtrlGear.setFadeTime(grp, ConfigurationFile.MidRestCCTParameters.EndFadingTime);

                                if (DaemonServer.ServiceAllStop) return;
                                chs[c].CtrlGear.recallScene(grp, scene);

                                if (DaemonServer.ServiceAllStop) return;
                                if (ConfigurationFile.MidRestCCTParameters.EndFadingTime != reg.FadingSpeed)
                                    chs[c].CtrlGear.setFadeTime(grp, reg.FadingSpeed);
                            }
                        }
                    }
                    else {
                        if (reg.MemberUIs.Count == 0) continue;
                        for (int c = 0; c < reg.MemberUIs.Count; c++) {
                            DALIAddress gearAddr = reg.MemberUIs[c].MemberGear.ShortAddress;
                            DALIChannelControl ch = reg.MemberUIs[c].MemberGear.OwnerChannel;
                            bool t = ch.CtrlGear.isDeviceLampOn(gearAddr);
                            if (DaemonServer.ServiceAllStop) break;

                            if (t) {
                                if (DaemonServer.ServiceAllStop) return;
                                if (ConfigurationFile.MidRestCCTParameters.EndFadingTime != reg.FadingSpeed)
                                    ch.CtrlGear.setFadeTime(gearAddr, ConfigurationFile.MidRestCCTParameters.EndFadingTime);

                                if (DaemonServer.ServiceAllStop) return;
                                ch.CtrlGear.recallScene(gearAddr, scene);

                                if (DaemonServer.ServiceAllStop) return;
                                if (ConfigurationFile.MidRestCCTParameters.EndFadingTime != reg.FadingSpeed)
                                    ch.CtrlGear.setFadeTime(gearAddr, reg.FadingSpeed);
                            }
                        }
                    }

                    if (DaemonServer.ServiceAllStop) break;
                }
            }
            #endregion slowly on lights
        }

        /// <summary>
        /// nowTime is not re-read, so the start and stop checks in one call use the same instant
        /// even though the start routine can take minutes.
        /// </summary>
        public static void routineMiddayRestControl(MivanorConfiguration cnfFile, DateTime nowTime) {
            if (ConfigurationFile.MidRestCCTParameters.ParameterRenewed) {
                ConfigurationFile.MidRestCCTParameters.ParameterRenewed = false;
                renewMiddayRestCCTControl();
                // If new settings move the start later than now while a rest period is running,
                // the lamps are restored and Running is cleared.
                if (nowTime < OfficeRest_StartTime && ConfigurationFile.MidRestCCTParameters.Running) {
                    ConfigurationFile.MidRestCCTParameters.Running = false;
                    routineMiddayRestStop(cnfFile);
                }
            }

            if (ConfigurationFile.MidRestCCTParameters.Active) {
                // Running is set before the routine runs, so a later call during or after it does
                // not start the period again.
                if (!ConfigurationFile.MidRestCCTParameters.Running && nowTime > OfficeRest_StartTime) {
                    ConfigurationFile.MidRestCCTParameters.Running = true;
                    routineMiddayRestStart(cnfFile);
                }

                if (ConfigurationFile.MidRestCCTParameters.Running && nowTime > OfficeRest_StopTime) {
                    ConfigurationFile.MidRestCCTParameters.Running = false;
                    routineMiddayRestStop(cnfFile);

                    // After the stop, the window moves one day forward, so the next start fires at
                    // the same time tomorrow.
                    OfficeRest_StartTime = OfficeRest_StartTime.AddDays(1);
                    OfficeRest_StopTime = OfficeRest_StopTime.AddDays(1);
                }
            }
        }
    }
}
