/*
 * Starts and stops the background services as one group. startDaemons clears the shared
 * ServiceAllStop flag, starts DALI monitoring and the EMS daemon, and starts the generic service
 * thread only when the circadian, midday-rest or office-off feature is enabled. Last, it starts or
 * stops the ModBus TCP server from its saved parameters. The region helpers push fade speeds to
 * gear and turn stored region indexes back into regions.
 */
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.uipages.simpleui.util;
using System;
using System.Collections.Generic;

namespace mivanor.jalrevo.uipages.daemons
{
    public class DaemonServer
    {
        public static bool ServiceAllStop = false;

        public static void stopAllDaemon()
        {
            // The generic service loops test this flag only between rounds, so a running thread
            // ends after finishing its current round.
            ServiceAllStop = true;
            ConfigurationFile.EnergyManagerParameters.Active = false;
            ModBusTCPServerDaemon.stopServer();
            EMSDaemon.ems.EMSEnabled = false;
        }

        /// <summary>
        /// 설정에 따라 DALI 모니터링, EMS, 서비스 데몬, ModBus TCP 서버를 시작
        /// </summary>
        /// <param name="cnfFile"></param>
        public static void startDaemons(MivanorConfiguration cnfFile)
        {
            ServiceAllStop = false;
            UIConfiguration uicnf = cnfFile.mainUIFile();

            // With no main UI configuration nothing starts, though ServiceAllStop has already been
            // cleared.
            if (uicnf == null) return;

            // DALI 통신 이벤트 감시같은 기본 서비스는 우선시작함
            BackEndMonitorDALILogs.registerDALIMonitor(cnfFile);
            EMSDaemon.startEMSDaemon(cnfFile);
            // 조색온도, 중식, 조조 소등 관련 서비스들은 하나라도 사용할 때 시작
            if (uicnf.AdvCircadianLighting.Enabled
                || uicnf.AdvMiddayRest.Enabled
                || uicnf.AdvOfficeOff.Enabled)
            {
                GenericServiceDaemon.startDaemons(cnfFile);
            }
            if (ConfigurationFile.ModBusTCPParameters.Active)
            {
                ModBusTCPServerDaemon.startServer("", ConfigurationFile.ModBusTCPParameters.TCPPort, cnfFile);
            }
            else
            {
                ModBusTCPServerDaemon.stopServer();
            }

        }

        /// <summary>
        /// Regions with no members are skipped. A region using a DALI group sends one
        /// group-addressed fade command per linked channel. Otherwise each member gear gets its own
        /// command on its owner channel, and gears without one are skipped.
        /// </summary>
        public static void resetAllRegionFadingTimes(UIConfiguration uif)
        {
            for (int i = 0; i < uif.Regions.Count; i++)
            {
                UICnfRegion region = uif.Regions[i];
                if (region.MemberUIs.Count == 0) continue;
                if (region.UseDALIGroup)
                {
                    List<DALIChannelControl> chnls = region.getAssociatedChannels();
                    DALIAddress daddr = DALIAddress.fromGroupShortAddress(region.DALIGroupNo);
                    for (int j = 0; j < chnls.Count; j++)
                    {
                        chnls[j].CtrlGear.setFadeTime(daddr, region.FadingSpeed);
                    }
                }
                else
                {
                    for (int j = 0; j < region.MemberUIs.Count; j++)
                    {
                        DALIChannelControl ch = region.MemberUIs[j].MemberGear.OwnerChannel;
                        if (ch != null)
                        {
                            ch.CtrlGear.setFadeTime(region.MemberUIs[j].MemberGear.ShortAddress,
                                region.FadingSpeed);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps stored indexes to regions in index order, dropping any index outside Regions and
        /// any listed in notList; a repeated index yields the region twice. For example, indexes
        /// {2, 0, 7} with 5 regions and notList {0} give only Regions[2]. Regions is locked before
        /// inxs.
        /// </summary>
        public static List<UICnfRegion> getSelectedRegions(List<UICnfRegion> Regions, List<int> inxs, List<int> notList = null)
        {
            List<UICnfRegion> regions = new List<UICnfRegion>();
            lock (Regions)
            {
                lock (inxs)
                {
                    for (int i = 0; i < inxs.Count; i++)
                    {
                        int no = inxs[i];
                        if (no >= 0 && no < Regions.Count)
                        {
                            if (notList == null || !notList.Contains(no))
                            {
                                regions.Add(Regions[no]);
                            }
                        }
                    }
                }
            }
            return regions;
        }
    }
}
