/*
 * Keeps each channel's cached DALI gear state in step with the frames the gateways report.
 * registerDALIMonitor stores the configuration, hooks DALIEventListener to every gateway and
 * starts each notifier; the cache is not updated before it runs. Each event is decoded into a
 * message. A 16-bit frame is read as an address byte and a data byte, resolved to cached gear,
 * group and broadcast objects by getMatchedGears, and applied through updateGearArcLevel. A 24-bit
 * frame only records data-transfer register values. State lives in static fields and in the
 * channel caches reached through each gateway.
 */
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.uipages.daemons.routinecodes;
using System;
using System.Collections.Generic;


namespace mivanor.jalrevo.uipages.daemons
{
    /// <summary>
    /// 각 게이트웨이로 부터 오는 통신 이벤트를 모니터링 하여 조명 레벨, 조명 On/Off 정보를 받아서 처리
    /// </summary>
    public class BackEndMonitorDALILogs
    {
        private static List<AccessEventMesssage> eventMsgs = new List<AccessEventMesssage>();
        private static MivanorConfiguration configF = null;
        /// <summary>
        /// 현재 사용중인 메인 Configuraiton 파일 입력받아 고정하고 각 게이트웨이에 DALI 메시지 리스너를 등록하여 알림을 시작
        /// </summary>
        /// <param name="cnfFile"></param>
        /// <returns></returns>
        public static bool registerDALIMonitor(MivanorConfiguration cnfFile)
        {
            // Kept in a static field, so a later call replaces the configuration for the whole
            // class. Listeners added by an earlier call are not removed here.
            configF = cnfFile;
            foreach (MivanorGateway gw in cnfFile.Gateways)
            {
                gw.registerNotifyListeners(DALIEventListener);
                gw.startDaemonNotifier();
            }
            return true;
        }

        /// <summary>
        /// Applies a new level to one cached gear. A non-zero level is also kept as LastArcLevel so
        /// the Last command can restore it. The update time moves only when the level or the on
        /// flag actually changes. Example: a gear at 120 receiving 0 keeps LastArcLevel 120, gets
        /// ArcLevel 0 and ArcPowerOn false.
        /// </summary>
        private static void updateGearArcLevel(DALI102Gear gr, int newLv, DateTime chgedTime)
        {
            if (newLv != 0) // Off(0)가 아닌 레벨만 마지막 레벨로 기억함
            {
                gr.LastArcLevel = (short)newLv;
            }
            if (gr.ArcLevel != newLv)
            {
                gr.ArcLevel = (short)newLv;
                gr.ReservedLastUpdateTime = chgedTime;
            }
            if (gr.Status.ArcPowerOn != (gr.ArcLevel > 0))
            {
                gr.Status.ArcPowerOn = gr.ArcLevel > 0;
                gr.ReservedLastUpdateTime = chgedTime;
            }
        }

        /// <summary>
        /// Decodes the address byte into the cached objects it reaches. 0xFE or 0xFF returns the
        /// all and unaddressed entries plus every gear and every group; 0xFC or 0xFD returns only
        /// the unaddressed entry. A byte with the top bit clear picks one gear by short address, so
        /// 0x0A gives Gears[5]. A byte from 0x80 to 0x9F picks a group, so 0x85 gives group 2, plus
        /// every gear whose Groups flag for it is set. Any other byte gives an empty list.
        /// </summary>
        public static List<DALI102Gear> getMatchedGears(DALIChannelControl wrkChnl, int target)
        {
            List<DALI102Gear> tgr = new List<DALI102Gear>();
            if ((target & 0XFE) == 0xFE) // Broadcast Control Command
            {
                tgr.Add(wrkChnl.Cache.GearAll);
                tgr.Add(wrkChnl.Cache.GearUnaddr);
                for (int i = 0; i < wrkChnl.Cache.Gears.Length; i++)
                {
                    tgr.Add(wrkChnl.Cache.Gears[i]);
                }
                for (int i = 0; i < wrkChnl.Cache.GearGroups.Length; i++)
                {
                    tgr.Add(wrkChnl.Cache.GearGroups[i]);
                }
            }
            else if ((target & 0XFE) == 0xFC) // Broadcast UnAddressed Command
            {
                tgr.Add(wrkChnl.Cache.GearUnaddr);
            }
            else if ((target & 0x80) == 0)
            {
                // Bits 1 to 6 give an index from 0 to 63.
                tgr.Add(wrkChnl.Cache.Gears[(target >> 1) & 0x3F]);
            }
            else if ((target & 0xE0) == 0x80)
            {
                // Bits 1 to 4 give a group from 0 to 15.
                int grpno = (target >> 1) & 0x0F;
                tgr.Add(wrkChnl.Cache.GearGroups[grpno]);
                for (int i = 0; i < wrkChnl.Cache.Gears.Length; i++)
                {
                    if (wrkChnl.Cache.Gears[i].Groups[grpno])
                    {
                        tgr.Add(wrkChnl.Cache.Gears[i]);
                    }
                }
            }


            return tgr;
        }

        /// <summary>
        /// 모든 게이트웨이(채널)로 부터 오는 DALI 메시지를 분석하는 핸들러 이벤트임
        /// 처리대상이 아닌것도 있어서 처리하는 것은 목표 DALI 주소,명령,DTR 설정값임
        /// </summary>
        /// <param name="srcGateway"></param>
        /// <param name="evdata"></param>
        /// <param name="ctime"></param>
        public static void DALIEventListener(MivanorGateway srcGateway, byte[] evdata, DateTime ctime)
        {

            AccessEventMesssage em = new AccessEventMesssage(evdata);
            if (!em.isEventMessage()) return; // Mirro Message와 같은것들은 필요없다.
            if (em.isMessageCollided()) return; // 충돌된 Message는 처리하지 않는다.

            em.Gateway = srcGateway;
            em.CreateTime = ctime;
            // A channel index beyond the gateway's channel array ends processing without any
            // change.
            int chnl = em.RepliedChannel();
            if (srcGateway.Channels.Length <= chnl) return;

            DALIChannelControl wrkChnl = srcGateway.Channels[chnl];
            byte[] ed = em.getEventLogData();
            byte cmd1 = 0XFF;
            byte cmd2 = 0xFF;
            byte cmd3 = 0xFF;
            // Cache update times use the local clock when the frame is handled, not ctime.
            DateTime pTime = DateTime.Now;
            // In a 16-bit frame the address is at index 2 and the data at index 3 of the log data.
            // With 4 or fewer bytes both stay 0xFF; that decodes as a broadcast with no matching
            // command, so only ReservedLastCommand changes, to 0xFFFF.
            if (em.DALIMessageSize() == 16)
            {
                if (ed.Length > 4)
                {
                    cmd1 = ed[2];
                    cmd2 = ed[3];
                }
                // The list is built before the register checks. For 0xA3, 0xC3 and 0xC5 the
                // address decode matches no case, so the list is empty and no gear state changes.
                List<DALI102Gear> tgr = getMatchedGears(wrkChnl, cmd1 & 0xFF);
                // GW에서 OPER에 DTR에 설정된 값 수집하는 부분
                if (cmd1 == 0xA3)
                {
                    wrkChnl.Cache.GearDTR0 = cmd2;
                }
                else if (cmd1 == 0xC3)
                {
                    wrkChnl.Cache.GearDTR1 = cmd2;
                }
                else if (cmd1 == 0xC5)
                {
                    wrkChnl.Cache.GearDTR2 = cmd2;
                }
                else
                {
                    // An even address byte means the data byte is a direct level; the value 0xFF
                    // is skipped and leaves levels unchanged.
                    if ((cmd1 & 1) == 0)
                    {
                        if (cmd2 != 0xFF)
                        {
                            foreach (DALI102Gear gr in tgr)
                            {
                                updateGearArcLevel(gr, cmd2, pTime);
                            }
                        }
                    }
                    else
                    {
                        // An odd address byte means the data byte is a command number. Each test
                        // below is checked in turn, and at most one matches a given value.
                        if (cmd2 == 0)
                        {
                            foreach (DALI102Gear gr in tgr)
                            {
                                updateGearArcLevel(gr, 0, pTime);
                            }
                            // 처리 Off명령임
                        }
                        if (cmd2 == 3)
                        {
                            foreach (DALI102Gear gr in tgr)
                            {
                                // Step up moves only gear that is on and below its max, so an off
                                // gear stays off.
                                if (gr.ArcLevel > 0 && gr.ArcLevel < gr.MaxLevel)
                                {
                                    updateGearArcLevel(gr, (byte)(gr.ArcLevel + 1), pTime);

                                }
                            }
                            // Step Up 명령임
                        }
                        if (cmd2 == 4)
                        {
                            foreach (DALI102Gear gr in tgr)
                            {
                                // Step down stops at MinLevel and does not turn a gear off.
                                if (gr.ArcLevel > gr.MinLevel)
                                {
                                    updateGearArcLevel(gr, (byte)(gr.ArcLevel - 1), pTime);
                                }
                            }
                            //Step Down명령임
                        }
                        if (cmd2 == 5)
                        {
                            foreach (DALI102Gear gr in tgr)
                            {
                                updateGearArcLevel(gr, gr.MaxLevel, pTime);
                            }
                            // Max Level 명령임
                        }

                        if (cmd2 == 6)
                        {
                            foreach (DALI102Gear gr in tgr)
                            {
                                updateGearArcLevel(gr, gr.MinLevel, pTime);
                            }
                            // Min Level 명령임
                        }
                        if (cmd2 == 7)
                        {
                            foreach (DALI102Gear gr in tgr)
                            {
                                // At or below MinLevel, including already off, the gear goes to 0.
                                // For example, with MinLevel 1, level 1 gives 0 and level 5 gives
                                // 4.
                                if (gr.ArcLevel > gr.MinLevel)
                                {
                                    updateGearArcLevel(gr, (byte)(gr.ArcLevel - 1), pTime);
                                }
                                else
                                {
                                    updateGearArcLevel(gr, 0, pTime);
                                }
                            }
                            // Off if min
                        }
                        if (cmd2 == 8)
                        {
                            foreach (DALI102Gear gr in tgr)
                            {
                                // An off gear comes on at MinLevel; a gear that is on and below
                                // max steps up by one.
                                if (gr.ArcLevel == 0)
                                {
                                    updateGearArcLevel(gr, gr.MinLevel, pTime);
                                }
                                else if (gr.ArcLevel > 0 && gr.ArcLevel < gr.MaxLevel)
                                {
                                    updateGearArcLevel(gr, (byte)(gr.ArcLevel + 1), pTime);
                                }
                            }
                            //Up & On
                        }
                        if (cmd2 == 10)
                        {
                            foreach (DALI102Gear gr in tgr)
                            {
                                // Restores the level saved by updateGearArcLevel, which only ever
                                // stores non-zero levels there.
                                updateGearArcLevel(gr, gr.LastArcLevel, pTime);
                            }
                            //Last 명령임
                        }
                        // Data bytes 0x10 to 0x1F call scenes 0 to 15 from the low four bits, so
                        // 0x13 calls scene 3.
                        if ((cmd2 & 0XF0) == 0x10)
                        {
                            int scno = (cmd2 & 0X0F);

                            foreach (DALI102Gear gr in tgr)
                            {
                                if (gr.Scenes[scno] < 0xFF) // 저장하지 않은 씬에 대해서는 아무일도 일어나지 않는다.
                                {
                                    updateGearArcLevel(gr, gr.Scenes[scno], pTime);
                                }
                            }

                            //Scene Call
                        }
                        // 0x20 puts the cached gear back to defaults: max 0xFE, min from
                        // PhysicalMinLevel, no groups, every scene 0xFF, and level set to max.
                        if (cmd2 == 0X20)
                        {
                            foreach (DALI102Gear gr in tgr)
                            {
                                gr.MaxLevel = 0XFE;
                                gr.MinLevel = gr.PhysicalMinLevel;
                                for (int i = 0; i < gr.Groups.Length; i++)
                                {
                                    gr.Groups[i] = false;
                                }
                                for (int i = 0; i < gr.Scenes.Length; i++)
                                {
                                    gr.Scenes[i] = 0xFF;
                                }
                                updateGearArcLevel(gr, gr.MaxLevel, pTime);// Reset은 일단 최대 Arc Level로...
                            }
                        }
                    }
                }

                // Packs address and data into one number for each matched gear, so address 0x05
                // with data 0x05 gives 0x0505.
                int cmdno = ((int)cmd1 << 8 | cmd2 & 0xFF) & 0xFFFF;
                foreach (DALI102Gear gr in tgr)
                {
                    gr.ReservedLastCommand = cmdno;
                }
            }
            else if (em.DALIMessageSize() == 24)
            {
                // In a 24-bit frame the three bytes are read from indexes 1 to 3. With 4 or fewer
                // bytes they stay 0xFF and none of the cases below match.
                if (ed.Length > 4)
                {
                    cmd1 = ed[1];
                    cmd2 = ed[2];
                    cmd3 = ed[3];

                }
                // 동일대상으로 보내는 명령이 DTR/DTR1/DTR2에 데이터를 넣고 명령을 보낸것임.
                // 여기서 읽을 수 있는 것은 전달하는 key값 추정까지만
                if (cmd1 == 0XC1)
                {
                    // Under 0xC1 the second byte picks the target register (0x30 gives InputDTR0,
                    // 0x31 gives InputDTR1, 0x32 gives InputDTR2) and the third byte is stored
                    // there. Any other second byte stores nothing.
                    if (cmd2 == 0X30)
                    {
                        wrkChnl.Cache.InputDTR0 = (cmd3 & 0xFF);
                    }
                    else if (cmd2 == 0X31)
                    {
                        wrkChnl.Cache.InputDTR1 = (cmd3 & 0xFF);
                    }
                    else if (cmd2 == 0X32)
                    {
                        wrkChnl.Cache.InputDTR2 = (cmd3 & 0xFF);
                    }
                }
                else if (cmd1 == 0xC7) // DTR1 DTR로 넣어보내는 명령
                {
                    // The third byte goes to InputDTR0 and the second to InputDTR1; 0xC9 below
                    // applies the same pattern to DTR1 and DTR2.
                    wrkChnl.Cache.InputDTR0 = cmd3;
                    wrkChnl.Cache.InputDTR1 = cmd2;
                }
                else if (cmd1 == 0xC9)
                {
                    wrkChnl.Cache.InputDTR1 = cmd3;
                    wrkChnl.Cache.InputDTR2 = cmd2;
                }
            }
        }

    }
}
