/*
 * Runs one background thread that reads energy banks and status from DALI gears, keeps a snapshot
 * and a previous-day baseline per gear, and saves periodic records through the shared
 * EMSLocalManager. startEMSDaemon stores the configuration and starts the thread. The thread
 * restores the last stored records in initialEMSDaemon, then every 500 ms checks the save boundary
 * in SaveTimer, reads gears through EMSThreadReadOneChannel, saves when a boundary has passed, and
 * rebuilds its gear lists when the energy-manager parameters are renewed. All state is static and
 * shared with callers, who set ActiveEMSRegion and OnPageReadAll and receive
 * DeamonGearUpdateEvent. When DaemonServer.ServiceAllStop is set, the loop ends, closes gateway
 * connections and releases the manager.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.ems;

using mivanor.jalrevo.uipages.simpleui.util;
using mivanor.jalrevo.dali;

namespace mivanor.jalrevo.uipages.daemons
{
    public class EMSDaemon
    {
        public delegate void ProcessHandler(DALI102Gear gr);
        /// <summary>
        /// Raised on the daemon thread after a gear's status is read or the gear is marked lost, so
        /// handlers run on that thread.
        /// </summary>
        public static ProcessHandler DeamonGearUpdateEvent = null;
        /// <summary>
        /// Delay passed to status reads of gears that are not being read for energy; gears read for
        /// energy get 0.
        /// </summary>
        public static int ReadStatusDelayTime = 100;

        private static Thread EMSThread = null;
        /// <summary>
        /// Next save boundary. It starts at the next multiple of EMSSavePeriod minutes within the
        /// hour, plus 1 ms, and is then advanced by whole periods.
        /// </summary>
        private static DateTime SaveTimer;

        /// <summary>
        /// Configuration handed to startEMSDaemon; every gear list is built from its main UI file.
        /// </summary>
        private static MivanorConfiguration emsCNF = null;
        public static mivanor.jalrevo.dali.ems.EMSLocalManager ems = new mivanor.jalrevo.dali.ems.EMSLocalManager();
        /// <summary>
        /// Access parameters flagged DALI_DATA in the regions chosen for the energy manager; their
        /// gears get full energy reads.
        /// </summary>
        private static List<UICnfDeviceAccessParameter> EMSGearList = new List<UICnfDeviceAccessParameter>();

        /// <summary>
        /// Every member of every region. These get a status read when they are not read for energy
        /// in the same pass.
        /// </summary>
        private static List<UICnfDeviceAccessParameter> AllGearList = new List<UICnfDeviceAccessParameter>();

        /// <summary>
        /// Floor plan whose regions are read when neither the energy manager, sync status nor
        /// OnPageReadAll calls for the full read.
        /// </summary>
        public static mivanor.jalrevo.dali.config.UICnfFloorPlan ActiveEMSRegion = null;

        /// <summary>
        /// When true, the loop takes the full read path even with the energy manager inactive.
        /// </summary>
        public static bool OnPageReadAll = false;

        public static bool isGearOnEMSReadList(UICnfDeviceAccessParameter gr)
        {
            return EMSGearList.Contains(gr);
        }
        /// <summary>
        /// Copies the save period and maps the read speed to a sleep time: 0 gives 500 ms, 2 gives
        /// 50 ms and any other value 100 ms. Always returns true.
        /// </summary>
        public static bool changeEMSSavePeriod()
        {
            ems.EMSSavePeriod = ConfigurationFile.EnergyManagerParameters.EMSSavePeriod;

            // set local ems read speed
            if (ConfigurationFile.EnergyManagerParameters.EMSReadSpeed == 0)
            {   // LOW
                ems.EMSSleepTime = 500;
            }
            else if (ConfigurationFile.EnergyManagerParameters.EMSReadSpeed == 2)
            {   // HIGH
                ems.EMSSleepTime = 50;
            }
            else
            {   // NORMAL
                ems.EMSSleepTime = 100;
            }
            return true;
        }
        /*
         * read up records
         */
        private static void initialEMSDaemon()
        {
            /*
             * 讀取前次檔案內容
             */
            ems.initManagerWithLocalFile(ConfigurationFile.getWorkingFolder().FullName, emsCNF, ems.EMSSavePeriod);

            /*
         * read up the last records
         */
            List<DALI102Gear> emsGearLst = reallocateEMSGears();

            // Takes the single latest stored record for all EMS gears. When one exists, each gear
            // is zeroed, restored from its entry, and that entry is kept as tmpLastEMSRecord on
            // the matching access parameter. Gears without an entry stay zeroed; when the file
            // holds no record at all, nothing is reset.
            EMSRecordEnumeration recordsEnu = ems.file.getLastRecords(emsGearLst.ToArray(), 1);
            if (recordsEnu.nextRecord())
            {   // recordsEnu
                for (int i = 0; i < emsGearLst.Count; i++)
                {
                    initAllEMSBanks(emsGearLst[i]);
                    DateTime cDate = recordsEnu.getRecordDate();
                    EMSRecord er = recordsEnu.getEMSRecordBy(emsGearLst[i]);
                    if (er != null)
                    {
                        er.restoreToGear(emsGearLst[i]);
                        for (int eI = 0; eI < EMSGearList.Count; eI++)
                        {
                            if (EMSGearList[eI].MemberGear == emsGearLst[i])
                            {
                                EMSGearList[eI].tmpLastEMSRecord = er;
                                break;
                            }
                        }
                    }
                }
            }   // recordsEnu
            // Midnight today, built by removing the fraction of a second, seconds, minutes and hours.
            DateTime firstTaskDate = DateTime.Now;
            firstTaskDate = firstTaskDate.AddTicks(0 - firstTaskDate.Ticks % TimeSpan.TicksPerSecond);
            firstTaskDate = firstTaskDate.AddSeconds(0 - (double)firstTaskDate.Second);
            firstTaskDate = firstTaskDate.AddMinutes(0 - (double)firstTaskDate.Minute);
            firstTaskDate = firstTaskDate.AddHours(0 - (double)firstTaskDate.Hour);
            for (int i = 0; i < EMSGearList.Count; i++)
            {
                // Only access parameters without a previous-day baseline search the file. One
                // still null after this is filled on its first valid read in
                // EMSThreadReadOneChannel.
                if (EMSGearList[i].tmpLastDayEMSRecord == null)
                {   // local file not exist
                    // Walks up to 300 stored records, oldest first, and keeps the last one dated
                    // before today, stopping once a record dated today or later is reached.
                    recordsEnu = ems.file.getLastRecords(EMSGearList[i].MemberGear, 300);
                    while (recordsEnu.nextRecord())
                    {
                        DateTime lstEMSDate = recordsEnu.getRecordDate();
                        if (lstEMSDate >= firstTaskDate)
                            break;
                        EMSGearList[i].tmpLastDayEMSRecord = recordsEnu.getEMSRecord(0);
                    }
                }
            }
            // allow to read EMS banks
            ems.EMSEnabled = true;
            // Starts at 100 ms, the value changeEMSSavePeriod uses for the normal speed. Bank
            // reads are enabled only after every gear has been restored.
            ems.EMSSleepTime = 100;

            /*
             * initial last save time, 
             * not saving immediately
             */
            SaveTimer = DateTime.Now;
            // First save boundary. At 10:07:42 with a 15-minute period, seconds and milliseconds
            // drop to 10:07:00.001, and nextMinute = (7 / 15 + 1) * 15 = 15 gives 10:15:00.001. At
            // minute 59 the result is 60, which rolls into the next hour. EMSSavePeriod must be
            // non-zero because it is a divisor here.
            SaveTimer = SaveTimer.AddSeconds(0 - (double)SaveTimer.Second);
            SaveTimer = SaveTimer.AddMilliseconds(0 - (double)SaveTimer.Millisecond + 1);
            int nextMinute = (SaveTimer.Minute / ems.EMSSavePeriod + 1) * ems.EMSSavePeriod;
            SaveTimer = SaveTimer.AddMinutes(0 - (double)SaveTimer.Minute + nextMinute);
        }
        /*
         * re-allocate channels and gears for EMS reading
         */
        public static List<DALI102Gear> reallocateEMSGears()
        {
            // Rebuilds EMSGearList and AllGearList from the main UI file and returns the gears of
            // EMSGearList in the same order. Without a configuration, it returns an empty list and
            // leaves AllGearList as it was.
            EMSGearList.Clear();
            List<DALI102Gear> retList = new List<DALI102Gear>();
            if(emsCNF == null)
            {
                return retList;
            }

            // loadup the uisetrings
            UIConfiguration uif = emsCNF.mainUIFile();
            // get devices to an array
            if (uif.AdvEnergyManager.Enabled && ConfigurationFile.EnergyManagerParameters.Active)
            {
                // Walks the stored region indexes backwards so that RemoveAt on an out-of-range
                // index does not shift the ones still to visit. Such indexes are removed from the
                // persisted parameter list itself. Regions are therefore visited last-first, and a
                // gear in two listed regions is added twice.
                for (int i = ConfigurationFile.EnergyManagerParameters.RegionIndexs.Count - 1; i >= 0; i--)
                {
                    int n = ConfigurationFile.EnergyManagerParameters.RegionIndexs[i];
                    if ((n < 0) || (n >= uif.Regions.Count))
                    {
                        ConfigurationFile.EnergyManagerParameters.RegionIndexs.RemoveAt(i);
                        continue;
                    }
                    foreach (UICnfDeviceAccessParameter gr in uif.Regions[n].MemberUIs)
                    {
                        if(gr.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA))
                            EMSGearList.Add(gr);
                    }
                }
            }
            foreach (UICnfDeviceAccessParameter gr in EMSGearList)
            {
                retList.Add(gr.MemberGear);
            }

            // AllGearList covers all regions, whether or not the energy manager is enabled.
            AllGearList.Clear();
            foreach(UICnfRegion reg in uif.Regions)
            {
                AllGearList.AddRange(reg.MemberUIs);
            }
            return retList;
        }
        /// <summary>
        /// Clears emsList and fills it with the region's DALI_DATA members, while the returned list
        /// holds every member's gear, flagged or not. Without a configuration, emsList is still
        /// cleared and an empty list is returned.
        /// </summary>
        public static List<DALI102Gear> getEMSGears(List<UICnfDeviceAccessParameter> emsList, UICnfRegion reg)
        {
            emsList.Clear();
            List<DALI102Gear> retList = new List<DALI102Gear>();
            if (emsCNF == null)
            {
                return retList;
            }
            // loadup the uisetrings
            UIConfiguration uif = emsCNF.mainUIFile();
            foreach (UICnfDeviceAccessParameter gr in reg.MemberUIs)
            {
                if (gr.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA))
                    emsList.Add(gr);
                retList.Add(gr.MemberGear);
            }
            return retList;
        }
        internal static void startEMSDaemon(MivanorConfiguration cnfFile)
        {
            // Only one thread runs. A new one starts only while EMSThread is null, and the thread
            // clears that field itself when it ends.
            if (EMSThread == null)
            {
                ems.EMSSavePeriod = ConfigurationFile.EnergyManagerParameters.EMSSavePeriod;
                emsCNF = cnfFile;
                EMSThread = new Thread(new ThreadStart(EMSThreadExecutorOnePerTime));
                EMSThread.Start();
            }
        }
        /// <summary>
        /// Zeroes every EMS value of the gear before a stored record is restored over it.
        /// </summary>
        public static void initAllEMSBanks(dali.objs.DALI102Gear gear)
        {
            gear.EMSData.setInputActiveAccumatedEnergy(0, -2);
            gear.EMSData.setInputActivePower(0, -3);
            gear.EMSData.setInputApparentAccumatedEnergy(0, -2);
            gear.EMSData.setInputApparentPower(0, -3);
            gear.EMSData.setOutputAccumatedEnergy(0, -2);
            gear.EMSData.setOutputPower(0, -3);
            gear.EMSData.setDriverStartCount(0);
            gear.EMSData.setDriverRunningTime(0);
            gear.EMSData.setDriverInputVoltage(0);
            gear.EMSData.setDriverInputFrequency(0);
            gear.EMSData.setDriverInputPowerFactor(0);
            gear.EMSData.setDriverTemperature(0);
            gear.EMSData.setDriverLoadPercentage(0);
            gear.EMSData.setLuminaireTurnOnLifeCount(0);
            gear.EMSData.setLuminaireTurnOnLifeTime(0);
            gear.EMSData.setLuminaireTurnOnCount(0);
            gear.EMSData.setLuminaireTurnOnTime(0);
            gear.EMSData.setLuminaireVoltage(0);
            gear.EMSData.setLuminaireCurrent(0);
            gear.EMSData.setLuminaireTemperature(0);
        }
        /*
         * wait daemon thread status
         */
        private static bool waitThreadStatus(int stt, int maxCheck = 5000)
        {
            // Polls every 200 ms, up to maxCheck times (about 1000 s with the default 5000).
            // Returns true once every entry of ThreadStatus equals stt, and false when the checks
            // run out or the service stop flag is set.
            while((!DaemonServer.ServiceAllStop) && (maxCheck > 0))
            {
                bool isSTTMatched = true;
                for(int i = 0; i < ThreadStatus.Length; i++)
                {
                    isSTTMatched &= (ThreadStatus[i] == stt);
                }
                if (isSTTMatched)
                    return true;

                Thread.Sleep(200);
                maxCheck--;
            }
            return false;
        }
        /*
         * wait daemon thread status 0
         */
        private static void waitThread0Status(int stt, int maxCheck = 5000)
        {
            // Same polling as waitThreadStatus but on entry 0 only, and the caller gets no result.
            while ((!DaemonServer.ServiceAllStop) && (maxCheck > 0))
            {
                if (ThreadStatus[0] == stt)
                    return;
                Thread.Sleep(200);
                maxCheck--;
            }
        }
        private static int[] ThreadStatus;
        private static void EMSThreadExecutorOnePerTime()
        { 
            // Without a configuration, the thread clears EMSThread and ends at once, so
            // startEMSDaemon can be called again.
            if(emsCNF == null)
            {
                EMSThread = null;
                return;
            }

            ////////////////////////////
            // 準備工作 
            initialEMSDaemon();
            bool isTimeToSave;
            List<UICnfDeviceAccessParameter> emsLst = new List<UICnfDeviceAccessParameter>();
            // Scratch list. It is emptied when the banks cannot be latched, or refilled per region
            // by getEMSGears, so those passes do status-only reads or floor-plan reads.
            List<UICnfDeviceAccessParameter> undoLst = new List<UICnfDeviceAccessParameter>();
            emsLst.AddRange(EMSGearList);
            // Save period seen at thread start. Whenever the current period differs from it, the
            // boundary is recomputed below from the current time.
            int cnfedEMSSavePeriod = ems.EMSSavePeriod;
            ////////////////////////////
            while (!DaemonServer.ServiceAllStop)
            {
                Thread.Sleep(500);
                ///////////////////////////
                // check time out
                ///////////////////////////
                try
                {
                    // Copied once per pass, so a change made by the UI mid-pass does not switch
                    // floor plans halfway through.
                    UICnfFloorPlan ufp = ActiveEMSRegion;
                    // Decided before SaveTimer moves on, so a passed boundary triggers one full
                    // read and one save in this pass.
                    if (DateTime.Now > SaveTimer)
                        isTimeToSave = true;
                    else
                        isTimeToSave = false;
                    if (cnfedEMSSavePeriod != ems.EMSSavePeriod)
                    {
                        SaveTimer = DateTime.Now;
                        SaveTimer = SaveTimer.AddSeconds(0 - (double)SaveTimer.Second);
                        SaveTimer = SaveTimer.AddMilliseconds(0 - (double)SaveTimer.Millisecond + 1);
                        int nextMinute = (SaveTimer.Minute / ems.EMSSavePeriod) * ems.EMSSavePeriod + ems.EMSSavePeriod;
                        SaveTimer = SaveTimer.AddMinutes(0 - (double)SaveTimer.Minute + nextMinute);
                    }
                    // Steps the boundary forward in whole periods until it lies in the future:
                    // 10:15:00.001, passed at 10:15:00.4, becomes 10:30:00.001. The save below
                    // then stamps SaveTimer minus one period, 10:15:00.001, which is the boundary
                    // just passed. If several periods were missed, only the latest is saved.
                    while (DateTime.Now > SaveTimer)
                        SaveTimer = SaveTimer.AddMinutes(ems.EMSSavePeriod);

                    if ((ConfigurationFile.EnergyManagerParameters.Active) || (ConfigurationFile.ActiveSyncStatusOn) || OnPageReadAll)
                    {
                        // When the banks latch, the energy gears in emsLst are read and every
                        // other gear gets a status read. Otherwise the cleared undoLst turns the
                        // pass into a status read of all gears only. AllGearList is passed as a
                        // copy because searchAndRemove nulls entries in the array it receives.
                        if (ems.latchAllLuminaireEMSBanks())
                        {
                            EMSThreadReadOneChannel(null, AllGearList.ToArray(), emsLst, isTimeToSave, ReadStatusDelayTime);
                        }
                        else
                        {
                            undoLst.Clear();
                            EMSThreadReadOneChannel(null, AllGearList.ToArray(), undoLst, isTimeToSave, ReadStatusDelayTime);
                        }
                    }
                    else if(ufp != null)
                    {
                        // Floor-plan path: each region's DALI_DATA gears are read for energy with
                        // readAll false, so a passed save boundary can cut the pass short.
                        foreach (UICnfRegion reg in ufp.Regions)
                        {
                            getEMSGears(undoLst, reg);
                            EMSThreadReadOneChannel(null, reg.MemberUIs.ToArray(), undoLst, false, ReadStatusDelayTime);
                        }
                    }
                    /////////////////////////
                    // when time to reset
                    if (isTimeToSave)
                    {   // save periodic records...
                        if(ConfigurationFile.EnergyManagerParameters.Active)
                            ems.savePeriodicRecords(SaveTimer.Subtract(TimeSpan.FromMinutes(ems.EMSSavePeriod)));
                    }
                    ////////////////////////////////////
                    // do not read loop but hot update
                    if (ConfigurationFile.EnergyManagerParameters.ParameterRenewed)
                    {
                        // The flag is cleared before the rebuild, so a renewal made during the
                        // rebuild triggers another one on the next pass. emsLst then restarts in
                        // the new EMSGearList order.
                        ConfigurationFile.EnergyManagerParameters.ParameterRenewed = false;

                        reallocateEMSGears();
                        emsLst.Clear();
                        emsLst.AddRange(EMSGearList);
                    }
                }
                catch (Exception err)
                {
                    // A failure in a pass is logged, the thread waits 10 s and closes every
                    // gateway connection, then the loop carries on. A failure while closing adds
                    // another 10 s wait.
                    UtilClass.logError(err);
                    Thread.Sleep(10000);
                    ///////////////////////////
                    // unexpectly break connection
                    try
                    {
                        for (int j = 0; j < emsCNF.Gateways.Count; j++)
                        {
                            MivanorGateway ach = emsCNF.Gateways[j];
                            if(ach != null)
                                ach.closeConnection();
                        }
                    }
                    catch (Exception closeErr)
                    {
                        UtilClass.logError(closeErr);
                        Thread.Sleep(10000);
                    }
                }
            }
            // On shutdown the connections and the record file are closed, and only then is
            // EMSThread cleared so that startEMSDaemon can start a new thread.
            for (int j = 0; j < emsCNF.Gateways.Count; j++)
            {
                MivanorGateway ach = emsCNF.Gateways[j];
                if(ach != null)
                    ach.closeConnection();
            }
            ems.releaseResource();
            EMSThread = null;
        }
        /// <summary>
        /// Nulls the first entry equal to dev, so the status loop in EMSThreadReadOneChannel skips
        /// a gear already read. Returns whether a match was found.
        /// </summary>
        private static bool searchAndRemove(UICnfDeviceAccessParameter[] AllGears, UICnfDeviceAccessParameter dev)
        {
            for(int i = 0; i < AllGears.Length; i++)
            {
                if (AllGears[i] == dev)
                {
                    AllGears[i] = null;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Marks the gear as having an error and not replying, and raises the update event only
        /// when at least one of the two flags was still clear. A gear that stays offline is
        /// therefore not reported again on every pass.
        /// </summary>
        private static void setGearLost(dali.objs.DALI102Gear gr)
        {
            if ((!gr.Status.HasError) || (!gr.Status.NoReply))
            {
                gr.Status.HasError = true;
                gr.Status.NoReply = true;
                gr.ReservedLastUpdateTime = DateTime.Now;

                if (DeamonGearUpdateEvent != null)
                    DeamonGearUpdateEvent(gr);
            }
        }
        /// <summary>
        /// Works in two stages. Each gear in MemberGears gets its energy banks and then its status
        /// read. Each remaining gear in AllGears that is not nulled and not in MemberGears gets a
        /// status read with delayTime. A gear whose channel is not connected is marked lost
        /// instead. A null channel means each gear uses its own OwnerChannel.
        /// </summary>
        private static void EMSThreadReadOneChannel(DALIChannelControl channel, UICnfDeviceAccessParameter[] AllGears, List<UICnfDeviceAccessParameter> MemberGears, bool readAll, int delayTime)
        {
            DateTime lastDayDate = DateTime.Today.AddDays(-1);
            // Packs yesterday as year << 16 | month << 8 | day, so month 3 and day 9 give (year <<
            // 16) + 0x0309. getRecordYMD must use the same packing for the comparison below.
            int lastDayYMD = lastDayDate.Year << 16 | lastDayDate.Month << 8 | lastDayDate.Day;

            for (int i = 0; i < MemberGears.Count; i++)
            {
                UICnfDeviceAccessParameter dev = MemberGears[i];
                if (DaemonServer.ServiceAllStop)
                    break;
                
                DALIChannelControl genchannel;
                if (channel == null)
                    genchannel = dev.MemberGear.OwnerChannel;
                else
                    genchannel = channel;

                if (!genchannel.physicalLayer.isConnected())
                {
                    setGearLost(dev.MemberGear);
                }
                else
                {
                    /*
                     * read ems register banks
                     */
                    ems.readOneGearAllBanks(genchannel, dev.MemberGear, SaveTimer);

                    /*
                     * 2018-09-11: record latest update time
                     */
                    dev.MemberGear.ReservedLastUpdateTime = DateTime.Now;
                    dev.ReservedLastEMSChangeTime = DateTime.Now;

                    // Snapshots are updated only when the gear replied, has 207 banks, and banks
                    // 202 to 206 hold valid data. Otherwise tmpLastEMSRecord and the baseline keep
                    // their previous values.
                    if ((!dev.MemberGear.Status.NoReply) && (dev.MemberGear.Banks.Count == 207) &&
                       dev.MemberGear.Banks[202].DataIsValid &&
                       dev.MemberGear.Banks[203].DataIsValid &&
                       dev.MemberGear.Banks[204].DataIsValid &&
                       dev.MemberGear.Banks[205].DataIsValid &&
                       dev.MemberGear.Banks[206].DataIsValid)
                    {
                        // Without a baseline, the file is searched against today's midnight,
                        // computed as in initialEMSDaemon. If no earlier record exists, the
                        // current gear values stamped with yesterday's date serve as the baseline.
                        if(dev.tmpLastDayEMSRecord == null)
                        {   // last day record not exist
                            DateTime firstTaskDate = DateTime.Now;
                            firstTaskDate = firstTaskDate.AddTicks(0 - firstTaskDate.Ticks % TimeSpan.TicksPerSecond);
                            firstTaskDate = firstTaskDate.AddSeconds(0 - (double)firstTaskDate.Second);
                            firstTaskDate = firstTaskDate.AddMinutes(0 - (double)firstTaskDate.Minute);
                            firstTaskDate = firstTaskDate.AddHours(0 - (double)firstTaskDate.Hour);

                            // Searches up to 1000 stored records, oldest first, for the last one dated
                            // before today's midnight and uses it as the previous-day baseline.
                            EMSRecordEnumeration recordsEnu = ems.file.getLastRecords(dev.MemberGear, 1000);
                            while (recordsEnu.nextRecord())
                            {
                                if (recordsEnu.getRecordDate() >= firstTaskDate)
                                {
                                    break;
                                }
                                dev.tmpLastDayEMSRecord = recordsEnu.getEMSRecord(0);
                            }
                            if(dev.tmpLastDayEMSRecord == null)
                            {
                                dev.tmpLastDayEMSRecord = new EMSRecord();
                                dev.tmpLastDayEMSRecord.copyFromGear(dev.MemberGear, 0);
                                dev.tmpLastDayEMSRecord.setRecordTime(lastDayDate);
                            }
                            
                        }
                        else
                        {
                            // A baseline not dated yesterday means the day has rolled over. The
                            // last snapshot becomes the new baseline, or the current gear values
                            // when there is no snapshot. The snapshot is still the previous
                            // reading here, so this step must stay ahead of the tmpLastEMSRecord
                            // update below.
                            if(dev.tmpLastDayEMSRecord.getRecordYMD() != lastDayYMD)
                            {   // last day record is not the last day record
                                if(dev.tmpLastEMSRecord == null)
                                {
                                    dev.tmpLastDayEMSRecord.copyFromGear(dev.MemberGear, 0);
                                }
                                else
                                {
                                    Array.Copy(dev.tmpLastEMSRecord.Data, dev.tmpLastDayEMSRecord.Data, dev.tmpLastDayEMSRecord.Data.Length);
                                }
                                dev.tmpLastDayEMSRecord.setRecordTime(lastDayDate);
                            }
                        }

                        // Either way, the snapshot ends up holding the values just read, stamped
                        // with the current time.
                        if(dev.tmpLastEMSRecord == null)
                        {
                            dev.tmpLastEMSRecord = new EMSRecord();
                            dev.tmpLastEMSRecord.copyFromGear(dev.MemberGear, 0);
                            dev.tmpLastEMSRecord.setRecordTime(DateTime.Now);
                        }
                        else
                        {
                            dev.tmpLastEMSRecord.copyFromGear(dev.MemberGear, 0);
                            dev.tmpLastEMSRecord.setRecordTime(DateTime.Now);
                        }
                    }

                    // The gear is nulled in AllGears before its status read, so the second loop
                    // does not read it again. The stop flag is passed by reference so
                    // readOneGearStatus sees a stop set while it runs.
                    if (DaemonServer.ServiceAllStop)
                        break;
                    /*
                     * search and remove gear in AllGearlist
                     */
                    searchAndRemove(AllGears, dev);
                    /*
                     * read gear status banks
                     */
                    ems.readOneGearStatus(genchannel, dev.MemberGear, ref DaemonServer.ServiceAllStop, 0);

                    if (DeamonGearUpdateEvent != null)
                        DeamonGearUpdateEvent(dev.MemberGear);
                }

                // Outside a full read, a passed save boundary ends the pass early and rotates the
                // list in place, so emsLst starts at the current gear on the next pass. With
                // [A,B,C,D] and the break at i = 2, A and B move to the end, giving [C,D,A,B].
                // Gears left unread get no status read either, because the second loop skips every
                // MemberGears entry.
                if (!readAll)
                {
                    if (DateTime.Now > SaveTimer)
                    {   // time's up
                        List<UICnfDeviceAccessParameter> leftGears = MemberGears.GetRange(0, i);
                        MemberGears.RemoveRange(0, i);
                        MemberGears.AddRange(leftGears);
                        break;
                    }
                }
            }

            for (int i = 0; i < AllGears.Length; i++)
            {
                UICnfDeviceAccessParameter dev = AllGears[i];
                if ((dev != null) && (dev.MemberGear != null))
                {
                    if (DaemonServer.ServiceAllStop)
                        break;

                    // MemberGears entries that were not nulled, such as those on a disconnected
                    // channel, are skipped here as well.
                    if (!MemberGears.Contains(dev))
                    {
                        DALIChannelControl genchannel;
                        if (channel == null)
                            genchannel = dev.MemberGear.OwnerChannel;
                        else
                            genchannel = channel;

                        if (!genchannel.physicalLayer.isConnected())
                        {
                            setGearLost(dev.MemberGear);
                        }
                        else 
                        {
                            /*
                             * read gear status banks
                             */
                            ems.readOneGearStatus(genchannel, dev.MemberGear, ref DaemonServer.ServiceAllStop, delayTime);
                        }
                    }
                }
            }
        }
    }
}
