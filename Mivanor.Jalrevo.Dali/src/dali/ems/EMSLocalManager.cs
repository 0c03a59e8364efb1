/*
 * Polls DALI gears for live state and for the contents of memory banks 202 to 206, and hands
 * periodic snapshots of them to a storage back end. One of the two init methods must run first.
 * Both flatten every gateway's channels into EMSChannels, number them, size sectors from the
 * channel count, and install either a disk store or an in-memory store in file. The bank readers
 * pace the bus with Thread.Sleep between requests and check EMSEnabled after each step, so
 * clearing it ends a poll early. savePeriodicRecords copies each cached gear, under that gear's
 * lock, into an EMSRecord and stores the batch; the query methods forward to the same storage.
 */
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.config;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Threading;

namespace mivanor.jalrevo.dali.ems
{
    public class EMSLocalManager
    {
        /// <summary>
        /// Filled only by initManagerWithLocalFile: it holds each channel that owns a gear shown in
        /// a UI with the DALI_DATA option. latchAllLuminaireEMSBanks writes only to these channels.
        /// </summary>
        public List<DALIChannelControl> UsedEMSChannels = new List<DALIChannelControl>();
        /// <summary>
        /// Days of history passed to both storage kinds; it is also one factor of the in-memory
        /// buffer sizes.
        /// </summary>
        public static readonly int MaxDayCount = 180;

        private MivanorConfiguration emsCNF;
        public DALIChannelControl[] EMSChannels;
        /// <summary>
        /// Clamped to 1..128 during init, so sectorSize, at 64 gears per channel, ranges from 64 to
        /// 8192.
        /// </summary>
        private Int32 totalChannlCount = 1;
        private Int32 sectorSize = 64;

        private Random myrandom = new Random();

        /// <summary>
        /// Checked between bus requests; setting it to false from another thread makes polling and
        /// latching stop at the next check.
        /// </summary>
        public bool EMSEnabled = true;
        /// <summary>
        /// Milliseconds passed to Thread.Sleep between consecutive bus requests; readBank also uses
        /// it as the base of its random retry delay.
        /// </summary>
        public Int32 EMSSleepTime = 100;

        /// <summary>
        /// Minutes between saved records. initManagerWithRAM divides 60 by it, so it must not be 0
        /// there: integer division by zero throws DivideByZeroException.
        /// </summary>
        public Int32 EMSSavePeriod = 15;

        /// <summary>
        /// Banks written by latchAllLuminaireEMSBanks, in this order.
        /// </summary>
        private Int32[] banks = { 202, 203, 204, 205, 206 };

        ~EMSLocalManager()
        {
            // releaseResource sets file to null after releasing it, so a later explicit call and
            // this finalizer do not release the same storage twice.
            releaseResource();
        }
        public void releaseResource()
        {
            if(@file != null)
            {
                @file.releaseResource();
                @file = null;
            }
            emsCNF = null;
            EMSChannels = null;
            UsedEMSChannels.Clear();
        }
        
        public EMSStorageInterface file;

        /// <summary>
        /// Example: two gateways with 4 and 2 channels give 6 channels with EMSChannelID 0..5 and a
        /// sectorSize of 384. Only totalChannlCount is clamped; EMSChannels keeps every channel
        /// even beyond 128. Returns true in all shown paths.
        /// </summary>
        public bool initManagerWithLocalFile( String directory, MivanorConfiguration cnf, Int32 per)
        {
            List<DALIChannelControl> chnls = new List<DALIChannelControl>();
            EMSSavePeriod = per;
            emsCNF = cnf;

            totalChannlCount = 0;
            for (Int32 i = 0; i < emsCNF.Gateways.Count; i++)
            {
                if (emsCNF.Gateways[i] != null && emsCNF.Gateways[i].Channels != null)
                {
                    totalChannlCount = totalChannlCount + emsCNF.Gateways[i].Channels.Length;
                    chnls.AddRange(emsCNF.Gateways[i].Channels);
                }
            }
            EMSChannels = chnls.ToArray();

            for (Int32 i = 0; i < EMSChannels.Length; i++)
            {
                // The ID is the channel's position in the flattened list; savePeriodicRecords
                // shifts it left by 8 to build gear IDs.
                EMSChannels[i].EMSChannelID = i;
            }
            if (totalChannlCount <= 0)
            {
                totalChannlCount = 1;
            }
            if (totalChannlCount > 128)
            {
                totalChannlCount = 128;
            }
            sectorSize = totalChannlCount*64;

            EMSFileDiskStorage fs = new EMSFileDiskStorage();
            fs.initManager(directory, sectorSize, MaxDayCount);
            file = fs;

            // Null gateways are skipped here too. A channel is added only once, however many of
            // its gears carry DALI_DATA.
            for (Int32 i = 0; i < emsCNF.Gateways.Count; i++)
            {
                MivanorGateway gw = emsCNF.Gateways[i];
                if (gw == null)
                {
                    continue;
                }
                for (Int32 j = 0; j < gw.UIConfig.Regions.Count; j++)
                {
                    foreach (UICnfDeviceAccessParameter ap in gw.UIConfig.Regions[j].MemberUIs)
                    {
                        if( ap.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA))
                        {
                            if ( UsedEMSChannels.Contains(ap.MemberGear.OwnerChannel) == false)
                            {
                                UsedEMSChannels.Add(ap.MemberGear.OwnerChannel);
                            }
                        }
                    }
                }
            }
            return true;
        }
        public bool initManagerWithRAM(MivanorConfiguration cnf, Int32 per)
        {
            List<DALIChannelControl> chnls = new List<DALIChannelControl>();
            EMSSavePeriod = per;
            emsCNF = cnf;

            totalChannlCount = 0;
            for (Int32 i = 0; i < emsCNF.Gateways.Count; i++)
            {
                if (emsCNF.Gateways[i] != null && emsCNF.Gateways[i].Channels != null)
                {
                    totalChannlCount = totalChannlCount + emsCNF.Gateways[i].Channels.Length;
                    chnls.AddRange(emsCNF.Gateways[i].Channels);
                }
            }
            EMSChannels = chnls.ToArray();

            for (Int32 i = 0; i < EMSChannels.Length; i++)
            {
                EMSChannels[i].EMSChannelID = i;
            }
            if (totalChannlCount <= 0)
            {
                totalChannlCount = 1;
            }
            if (totalChannlCount > 128)
            {
                totalChannlCount = 128;
            }
            sectorSize = totalChannlCount * 64;

            // Records per hour for the in-memory store, e.g. a period of 15 gives 4. Periods above
            // 60 give 0, which is raised to 1.
            Int32 qmincount = 60 / EMSSavePeriod;
            if (qmincount <= 0)
            {
                qmincount = 1;
            }

            // Sizes assume 4 records per hour regardless of EMSSavePeriod, and one sector of 64
            // gears per channel.
            Int32 blksize = EMSRecord.DataBlockSize * 24 * 4 * sectorSize * MaxDayCount;
            // With one channel, sectorSize is 64, so blksize = DataBlockSize × 1,105,920, rptsize
            // = BlockTotalSize × 276,480 and rptddsize = BlockTotalSize × 11,520, all held in
            // Int32.
            Int32 rptsize = TimeSectionReport.BlockTotalSize * sectorSize * 24 * MaxDayCount;
            Int32 rptddsize = TimeSectionReport.BlockTotalSize * sectorSize * MaxDayCount;

            EMSMemoryStorage ms = new EMSMemoryStorage();
            ms.initManager(blksize, rptsize, rptddsize, totalChannlCount, qmincount, MaxDayCount);
            file = ms;
            return true;
        }
        /// <summary>
        /// Refreshes one gear in a fixed order: status, arc level, colour type, colour value, then
        /// banks 202 to 206. A gear that gives no reply to the status query is left with only its
        /// new status. If EMSEnabled is cleared partway, the fields read so far keep their new
        /// values and the rest keep their old ones.
        /// </summary>
        public void readOneGearAllBanks(DALIChannelControl chnl, DALI102Gear gr, DateTime ttme)
        {
            gr.Status = chnl.CtrlGear.getDeviceStatus(gr.ShortAddress);
            if (gr.Status.NoReply == true)
            {
                return;
            }
            Thread.Sleep(EMSSleepTime);
            if (EMSEnabled == false)
            {
                return;
            }

            gr.ArcLevel = (Int16)chnl.CtrlGear.getDeviceArcLevel(gr.ShortAddress);
            if (EMSEnabled == false)
            {
                return;
            }
            Thread.Sleep(EMSSleepTime);

            gr.DT8Color.CurrentColorType = (Int16)chnl.CtrlColor.getReportColorType(gr.ShortAddress);
            if (EMSEnabled == false)
            {
                return;
            }
            Thread.Sleep(EMSSleepTime);
            if (gr.DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE)
            {
                gr.DT8Color.CurrentColorTemperature = chnl.CtrlColor.getCurrentColorTemperature(gr.ShortAddress);
                // A colour temperature outside 50..5000 is read once more, and the second value is
                // kept even if it is also out of range.
                if ( gr.DT8Color.CurrentColorTemperature < 50 || gr.DT8Color.CurrentColorTemperature > 5000)
                {
                    gr.DT8Color.CurrentColorTemperature = chnl.CtrlColor.getCurrentColorTemperature(gr.ShortAddress);
                }
            }
            if (gr.DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_RGBWAF)
            {
                gr.DT8Color.CurrentColorRGBWAF = chnl.CtrlColor.getCurrentRGBWAF(gr.ShortAddress);
            }
            if (EMSEnabled == false)
            {
                return;
            }
            Thread.Sleep(EMSSleepTime);

            // loadGear202 pads the bank list, so it runs before Banks[202] is indexed.
            bool bank202Valid = loadGear202(chnl, gr, ttme);
            gr.Banks[202].DataIsValid = bank202Valid;
            if (EMSEnabled == false)
            {
                return;
            }
            // Each bank's DataIsValid records only its own load result; banks not reached after an
            // early return keep their previous flag.
            gr.Banks[203].DataIsValid = loadGear203(chnl, gr, ttme);
            if (EMSEnabled == false)
            {
                return;
            }
            gr.Banks[204].DataIsValid = loadGear204(chnl, gr, ttme);
            if (EMSEnabled == false)
            {
                return;
            }
            gr.Banks[205].DataIsValid = loadGear205(chnl, gr, ttme);
            if (EMSEnabled == false)
            {
                return;
            }
            gr.Banks[206].DataIsValid = loadGear206(chnl, gr, ttme);
            if (EMSEnabled == false)
            {
                return;
            }
        }
        /// <summary>
        /// Like readOneGearAllBanks, but it reads only status, arc level and colour, and stamps
        /// ReservedLastUpdateTime whenever a newly read value differs from the cached one. It
        /// returns false only when the status shows both HasError and NoReply; a stop request
        /// returns true. Because stop is passed by ref, each check reads the caller's variable, so
        /// a change made there during the call is seen at the next check.
        /// </summary>
        public bool readOneGearStatus(DALIChannelControl chnl, DALI102Gear gr, ref Boolean stop, Int32 delayTime)
        {
            DALI102GearStatus ds = chnl.CtrlGear.getDeviceStatus(gr.ShortAddress);
            // Status values are compared through their serialized form rather than field by field.
            if ( ds.serializeSave() != gr.Status.serializeSave())
            {
                gr.ReservedLastUpdateTime = System.DateTime.Now;
            }
            gr.Status = ds;
            if (gr.Status.HasError && gr.Status.NoReply)
            {
                return false;
            }
            if (stop)
            {
                return true;
            }
            // A delayTime of 0 or less means no pause between requests.
            if (delayTime > 0)
            {
                Thread.Sleep(delayTime);
            }

            Int16 hs = (Int16)chnl.CtrlGear.getDeviceArcLevel(gr.ShortAddress);
            if (hs != gr.ArcLevel)
            {
                gr.ReservedLastUpdateTime = System.DateTime.Now;
            }
            gr.ArcLevel = hs;
            if (stop)
            {
                return true;
            }
            if (delayTime > 0)
            {
                Thread.Sleep(delayTime);
            }

            Int16 ctype = (Int16)chnl.CtrlColor.getReportColorType(gr.ShortAddress);
            if (ctype != gr.DT8Color.CurrentColorType)
            {
                gr.ReservedLastUpdateTime = System.DateTime.Now;
            }
            gr.DT8Color.CurrentColorType = ctype;
            if (stop)
            {
                return true;
            }
            if (delayTime > 0)
            {
                Thread.Sleep(delayTime);
            }
            if (gr.DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE)
            {
                Int32 ct = chnl.CtrlColor.getCurrentColorTemperature(gr.ShortAddress);
                ct = chnl.CtrlColor.getCurrentColorTemperature(gr.ShortAddress);
                // The temperature is read twice and the second value kept; if that value falls
                // outside 50..5000, a third read replaces it.
                if (ct < 50 || ct > 5000)
                {
                    ct = chnl.CtrlColor.getCurrentColorTemperature(gr.ShortAddress);
                }
                if( ct != gr.DT8Color.CurrentColorTemperature)
                {
                    gr.ReservedLastUpdateTime = System.DateTime.Now;
                }
                gr.DT8Color.CurrentColorTemperature = ct;
            }
            if (gr.DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_RGBWAF)
            {
                Int64 rgbwaf = chnl.CtrlColor.getCurrentRGBWAF(gr.ShortAddress);
                if( rgbwaf != gr.DT8Color.CurrentColorRGBWAF)
                {
                    gr.ReservedLastUpdateTime = System.DateTime.Now;
                }
                gr.DT8Color.CurrentColorRGBWAF = rgbwaf;
            }
            return true;
        }

        /// <summary>
        /// For each bank in banks, then for each channel in UsedEMSChannels, sends writeBankMemory
        /// to all short addresses with the value 0xaa. It pauses once after each bank. It returns
        /// false on the first failed write, leaving later banks and channels unwritten, and true
        /// when EMSEnabled is cleared.
        /// </summary>
        public bool latchAllLuminaireEMSBanks()
        {
            DALIAddress dca = DALIAddress.fromAllShortAddress();
            foreach (Int32 bb in this.banks)
            {
                foreach( DALIChannelControl cc in UsedEMSChannels)
                {
                    if( cc.CtrlGear.writeBankMemory(dca, bb, 2, 0xaa) == false)
                    {
                        return false;
                    }
                    if(EMSEnabled == false)
                    {
                        return true;
                    }
                }
                Thread.Sleep(EMSSleepTime);
                if (EMSEnabled == false)
                {
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Copies size bytes of a bank, starting at addr, from the gear into gr.Banks[bank].Memory.
        /// On a null or short reply, it waits a random time between EMSSleepTime and twice
        /// EMSSleepTime and tries once more. The local memory must hold more than addr + size
        /// bytes: for example, bank 202 padded to 17 bytes accepts the read at 11 of size 5, since
        /// 16 &lt; 17.
        /// </summary>
        private bool readBank(DALIChannelControl chnl, DALI102Gear gr, Int32 bank, Int32 addr, Int32 size)
        {
            Thread.Sleep(EMSSleepTime);
            if (EMSEnabled == false)
            {
                return false;
            }
            Thread.Sleep(EMSSleepTime);
            if (EMSEnabled == false)
            {
                return false;
            }

            if (chnl == null)
            {
                return false;
            }
            Byte[] bby = chnl.CtrlGear.readBankMemoryRange(gr.ShortAddress, bank, addr, size, 255);
            if (bby == null || bby.Length < size)
            {
                Thread.Sleep((Int32)(EMSSleepTime * this.myrandom.NextDouble() + EMSSleepTime));
                if (EMSEnabled == false)
                {
                    return false;
                }
                bby = chnl.CtrlGear.readBankMemoryRange(gr.ShortAddress, bank, addr, size, 255);
                if (bby == null || bby.Length < size)
                {
                    return false;
                }
            }
            // The lock on the gear matches the one used by savePeriodicRecords, so a record never
            // copies a bank that is only half updated.
            lock (gr)
            {
                if (gr.Banks == null)
                {
                    return false;
                }
                if (gr.Banks.Count <= bank)
                {
                    return false;
                }
                if (gr.Banks[bank].Memory == null)
                {
                    return false;
                }
                if (gr.Banks[bank].Memory.Count <= addr + size)
                {
                    return false;
                }

                List<Byte> l = gr.Banks[bank].Memory;
                for (Int32 i = 0; i < size; i++)
                {
                    l[i + addr] = bby[i];
                }
            }
            return true;
        }
        /// <summary>
        /// Reads bank 202 in chunks 0..3, 4..10 and 11..15. Bytes 0..3 are read only on the call
        /// that first pads the memory to 17 bytes; after that only offset 4 onward is refreshed.
        /// LastUpdateTime is set only after every chunk succeeded.
        /// </summary>
        private bool loadGear202(DALIChannelControl chnl, DALI102Gear gr, DateTime ttme)
        {
            if (chnl == null)
            {
                return false;
            }
            lock (gr)
            {
                // Padding the bank list to 207 entries makes indexes 202 to 206 valid for every
                // loader.
                while (gr.Banks.Count < 207)
                {
                    gr.Banks.Add(new DALI10xMemoryBank());
                }
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (gr.Banks[202].Memory.Count <= 16)
            {
                lock (gr)
                {
                    while (gr.Banks[202].Memory.Count <= 16)
                    {
                        gr.Banks[202].Memory.Add((Byte)0);
                    }
                }
                if (!readBank(chnl, gr, 202, 0, 4))
                {
                    return false;
                }
                if (EMSEnabled == false)
                {
                    return false;
                }
            }
            if (!readBank(chnl, gr, 202, 4, 7))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (!readBank(chnl, gr, 202, 11, 5))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            gr.Banks[202].LastUpdateTime = ttme;

            return true;
        }
        /// <summary>
        /// Same layout and rules as loadGear202, applied to bank 203.
        /// </summary>
        private bool loadGear203(DALIChannelControl chnl, DALI102Gear gr, DateTime ttme)
        {
            if (chnl == null)
            {
                return false;
            }
            lock (gr)
            {
                while (gr.Banks.Count < 207)
                {
                    gr.Banks.Add(new DALI10xMemoryBank());
                }
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (gr.Banks[203].Memory.Count <= 16)
            {
                lock (gr)
                {
                    while (gr.Banks[203].Memory.Count <= 16)
                    {
                        gr.Banks[203].Memory.Add((Byte)0);
                    }
                }
                if (!readBank(chnl, gr, 203, 0, 4))
                {
                    return false;
                }
                if (EMSEnabled == false)
                {
                    return false;
                }
            }
            if (!readBank(chnl, gr, 203, 4, 7))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (!readBank(chnl, gr, 203, 11, 5))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            gr.Banks[203].LastUpdateTime = ttme;

            return true;
        }
        /// <summary>
        /// Same layout and rules as loadGear202, applied to bank 204.
        /// </summary>
        private bool loadGear204(DALIChannelControl chnl, DALI102Gear gr, DateTime ttme)
        {
            if (chnl == null)
            {
                return false;
            }
            lock (gr)
            {
                while (gr.Banks.Count < 207)
                {
                    gr.Banks.Add(new DALI10xMemoryBank());
                }
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (gr.Banks[204].Memory.Count <= 16)
            {
                lock (gr)
                {
                    while (gr.Banks[204].Memory.Count <= 16)
                    {
                        gr.Banks[204].Memory.Add((Byte)0);
                    }
                }
                if (!readBank(chnl, gr, 204, 0, 4))
                {
                    return false;
                }
                if (EMSEnabled == false)
                {
                    return false;
                }
            }
            if (!readBank(chnl, gr, 204, 4, 7))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (!readBank(chnl, gr, 204, 11, 5))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            gr.Banks[204].LastUpdateTime = ttme;

            return true;
        }
        /// <summary>
        /// Bank 205 is padded to 30 bytes. Chunks start at 0, 4, 8, 13, 17, 21 and 25, covering
        /// bytes 0..28; the last read ends at 29, below the 30-byte size readBank requires.
        /// </summary>
        private bool loadGear205(DALIChannelControl chnl, DALI102Gear gr, DateTime ttme)
        {
            if (chnl == null)
            {
                return false;
            }
            lock (gr)
            {
                while (gr.Banks.Count < 207)
                {
                    gr.Banks.Add(new DALI10xMemoryBank());
                }
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (gr.Banks[205].Memory.Count <= 29)
            {
                lock (gr)
                {
                    while (gr.Banks[205].Memory.Count <= 29)
                    {
                        gr.Banks[205].Memory.Add((Byte)0);
                    }
                }
                if (!readBank(chnl, gr, 205, 0, 4))
                {
                    return false;
                }
                if (EMSEnabled == false)
                {
                    return false;
                }
            }
            if (!readBank(chnl, gr, 205, 4, 4))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (!readBank(chnl, gr, 205, 8, 5))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (!readBank(chnl, gr, 205, 13, 4))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (!readBank(chnl, gr, 205, 17, 4))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (!readBank(chnl, gr, 205, 21, 4))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (!readBank(chnl, gr, 205, 25, 4))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            gr.Banks[205].LastUpdateTime = ttme;

            return true;
        }
        /// <summary>
        /// Bank 206 is padded to 34 bytes. Chunks start at 0, 4, 7, 10, 14, 18, 22, 26 and 30,
        /// covering bytes 0..32; the last read ends at 33, below 34.
        /// </summary>
        private bool loadGear206(DALIChannelControl chnl, DALI102Gear gr, DateTime ttme)
        {
            if (chnl == null)
            {
                return false;
            }
            lock (gr)
            {
                while (gr.Banks.Count < 207)
                {
                    gr.Banks.Add(new DALI10xMemoryBank());
                }
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (gr.Banks[206].Memory.Count <= 33)
            {
                lock (gr)
                {
                    while (gr.Banks[206].Memory.Count <= 33)
                    {
                        gr.Banks[206].Memory.Add((Byte)0);
                    }
                }
                if (!readBank(chnl, gr, 206, 0, 4))
                {
                    return false;
                }
                if (EMSEnabled == false)
                {
                    return false;
                }
            }
            if (!readBank(chnl, gr, 206, 4, 3))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (!readBank(chnl, gr, 206, 7, 3))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (!readBank(chnl, gr, 206, 10, 4))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (!readBank(chnl, gr, 206, 14, 4))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (!readBank(chnl, gr, 206, 18, 4))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (!readBank(chnl, gr, 206, 22, 4))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (!readBank(chnl, gr, 206, 26, 4))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            if (!readBank(chnl, gr, 206, 30, 3))
            {
                return false;
            }
            if (EMSEnabled == false)
            {
                return false;
            }
            gr.Banks[206].LastUpdateTime = ttme;

            return true;
        }
        /// <summary>
        /// Builds one record, stamped with the given time, for every cached gear of every channel
        /// in EMSChannels, not just the used ones. It then stores them as one batch; with no
        /// storage installed, the records are dropped.
        /// </summary>
        public void savePeriodicRecords(DateTime time)
        {
            List<EMSRecord> ers = new List<EMSRecord>();
            for (Int32 i = 0; i < EMSChannels.Length; i++)
            {
                for (Int32 j = 0; j < EMSChannels[i].Cache.Gears.Length; j++)
                {
                    DALI102Gear gr = EMSChannels[i].Cache.Gears[j];
                    EMSRecord er = new EMSRecord();
                    er.setRecordTime(time);
                    lock (gr)
                    {
                        er.copyFromGear(gr, 0L);
                    }
                    // Gear ID is the gear index plus the channel ID shifted left by 8, e.g.
                    // channel 2, gear 5 gives 512 + 5 = 517.
                    er.setGearID(j + (EMSChannels[i].EMSChannelID << 8));
                    ers.Add(er);
                }
            }
            if (file != null)
            {
                file.saveOnePeriodRecords(ers);
            }
            time = time.AddMinutes(EMSSavePeriod);
        }

        /// <summary>
        /// Returns an empty list when no storage is installed; otherwise it returns the last cnt
        /// records for the gear from storage.
        /// </summary>
        public List<EMSRecord> getLastRecordsWithGearID(DALI102Gear gear, Int32 cnt)
        {
            if(file == null)
            {
                return new List<EMSRecord>();
            }
            return file.getLastRecords(gear, cnt).getAllRecords();
        }
        public List<EMSRecord> getLastRecordsOfGears(DALI102Gear[] gear, Int32 cnt)
        {
            if (file == null)
            {
                return new List<EMSRecord>();
            }
            return file.getLastRecords(gear, cnt).getAllRecords();
        }
        /// <summary>
        /// With no storage installed, it returns a new FileEMSRecordEnumeration after calling
        /// markDefault on it, instead of querying.
        /// </summary>
        public EMSRecordEnumeration getLastRecordsOfGears(DALI102Gear[] gear, DateTime from, DateTime end)
        {
            if (file == null)
            {
                return new FileEMSRecordEnumeration().markDefault();
            }
            return file.getLastRecords(gear, from, end);
        }
    }
}
