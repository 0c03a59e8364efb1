/*
 * Keeps three in-memory byte-array rings, for raw records, hourly blocks and daily blocks, each
 * written one sector at a time, where a sector holds 64 slots per EMS channel. initManager must
 * run first: it allocates the arrays at caller-given byte sizes and derives each ring's capacity,
 * which the save methods use to wrap their start index after each sector. The readers walk back
 * from a start index by a count of records or sectors, adding the ring size until non-negative,
 * and copy blocks into new record objects, oldest first. getLastRecords builds an enumeration
 * whose pages collectPeriods reads in advance.
 */
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;

namespace mivanor.jalrevo.dali.ems
{
    public class EMSMemoryStorage : EMSStorageInterface
    {
        /// <summary>
        /// Backing stores for record, hourly and daily blocks; their lengths change only in
        /// initManager, and the block counts are derived from them.
        /// </summary>
        byte[] rdFile = new byte[0];
        byte[] hrFile = new byte[0];
        byte[] dyFile = new byte[0];
        /// <summary>
        /// Ring capacities in blocks; the hourly and daily ones stay fixed at 31 days whatever
        /// maxDays is.
        /// </summary>
        int MaxDayCount = 31;
        int MaxRecordCount = 0;
        int MaxDailyDayCount = 31 * 64;
        int MaxHourlyDayCount = 24 * 31 * 64;

        /// <summary>
        /// Channel count clamped to 1..128 and blocks per sector, 64 per channel.
        /// </summary>
        int totalChannlCount;
        int sectorSize;

        /// <summary>
        /// r1, h1 and d1 are byte sizes; indices wrap at the computed capacities, not at the array
        /// lengths, so each array must hold its ring's blocks or Array.Copy throws.
        /// </summary>
        public bool initManager(int r1, int h1, int d1, int chnlCnt, int RcdPerHour, int maxDays)
        {
            stopManager();
            
            rdFile = new byte[r1];
            hrFile = new byte[h1];
            dyFile = new byte[d1];
            totalChannlCount = chnlCnt;
            // Clamping keeps sectorSize between 64 and 128 * 64 = 8192.
            if (totalChannlCount <= 0)
            {
                totalChannlCount = 1;
            }
            if (totalChannlCount > 128)
            {
                totalChannlCount = 128;
            }
            sectorSize = totalChannlCount * 64;
            MaxDayCount = maxDays;

            MaxDailyDayCount = sectorSize * 31;
            MaxHourlyDayCount = sectorSize * 24 * 31;
            // The sector size scales with the channel count; 4 channels at 4 records per hour over
            // 31 days give 24 * 4 * 256 * 31 = 761856.
            MaxRecordCount = 24 * RcdPerHour * sectorSize * MaxDayCount;

            return true;
        }

        /// <summary>
        /// Next write index of each ring, moved one sector per save and wrapped at that ring's
        /// capacity; initManager does not reset them.
        /// </summary>
        int RecordStartIndex = 0;
        int HourlyStartIndex = 0;
        int DailyStartIndex = 0;

        public bool stopManager()
        {
            return true;
        }

        //most useful nodes
        public bool setRecordCount(int cnt)
        {
            return true;
        }
        /// <summary>
        /// Whole blocks in the array, which can differ from MaxRecordCount.
        /// </summary>
        public int getRecordCount()
        {
            return rdFile.Length / EMSRecord.DataBlockSize;
        }
        /// <summary>
        /// Copies r.Data.Length bytes from the given block and returns true; an out-of-range index
        /// makes Array.Copy throw.
        /// </summary>
        public bool readRecord(int index, EMSRecord r)
        {
            Array.Copy (rdFile, (index) * EMSRecord.DataBlockSize,
                r.Data, 0, r.Data.Length);
            return true;
        }
        public bool writeRecord(int index, EMSRecord r)
        {
            Array.Copy (r.Data, 0, 
                rdFile, (index) * EMSRecord.DataBlockSize, r.Data.Length);
            return true;
        }
        /// <summary>
        /// Runs the write synchronously and returns an already completed task.
        /// </summary>
        public System.Threading.Tasks.Task writeRecordAsync (int index, EMSRecord r)
        {
            writeRecord(index, r);
            return System.Threading.Tasks.Task.FromResult(true);
        }

        //most useful nodes
        public bool setHourRecordCount(int cnt)
        {
            return true;
        }
        /// <summary>
        /// Hourly and daily blocks use TimeSectionReport.BlockTotalSize as their stride, not
        /// EMSRecord.DataBlockSize.
        /// </summary>
        public int getHourRecordCount()
        {
            return hrFile.Length / TimeSectionReport.BlockTotalSize;
        }
        public bool readHourRecord(int index, EMSHourRecordPerDay r)
        {
            Array.Copy(hrFile, (index) * TimeSectionReport.BlockTotalSize,
                r.Data, 0, r.Data.Length);
            return true;
        }
        public bool writeHourRecord(int index, EMSHourRecordPerDay r)
        {
            Array.Copy(r.Data, 0,
                hrFile, (index) * TimeSectionReport.BlockTotalSize, r.Data.Length);
            return true;
        }
        public System.Threading.Tasks.Task writeHourRecordAsync(int index, EMSHourRecordPerDay r)
        {
            writeHourRecord(index, r);
            return System.Threading.Tasks.Task.FromResult(true);
        }

        //most useful nodes
        public bool setDailyRecordCount(int cnt)
        {
            return true;
        }
        public int getDailyRecordCount()
        {
            return dyFile.Length / TimeSectionReport.BlockTotalSize;
        }
        public bool readDailyRecord(int index, EMSDailyRecord r)
        {
            Array.Copy(dyFile, (index) * TimeSectionReport.BlockTotalSize,
                r.Data, 0, r.Data.Length);
            return true;
        }
        public bool writeDailyRecord(int index, EMSDailyRecord r)
        {
            Array.Copy(r.Data, 0,
                dyFile, (index) * TimeSectionReport.BlockTotalSize, r.Data.Length);
            return true;
        }
        public System.Threading.Tasks.Task writeDailyRecordAsync(int index, EMSDailyRecord r)
        {
            writeDailyRecord(index, r);
            return System.Threading.Tasks.Task.FromResult(true);
        }
        /// <summary>
        /// process EMS
        /// </summary>
        public bool saveOnePeriodRecords(List<EMSRecord> rds)
        {
            // Record i goes to slot i % sectorSize of the current sector, so later entries of a
            // list longer than a sector overwrite earlier ones and a shorter list leaves the other
            // slots unchanged. Either way the index moves one sector: sectorSize 256,
            // MaxRecordCount 761856, RecordStartIndex 761600 fills 761600..761855 and wraps to 0.
            for (int i = 0; i < rds.Count; ++i)
            {
                int index = (RecordStartIndex + (i%sectorSize)) % MaxRecordCount;
                writeRecord(index, rds[i]);
            }
            RecordStartIndex = (RecordStartIndex + sectorSize) % MaxRecordCount;
            return true;
        }

        /// <summary>
        /// process hourly EMS
        /// </summary>
        public bool saveOnePeriodHourlyRecords(List<EMSHourRecordPerDay> rds)
        {
            for (int i = 0; i < rds.Count; ++i)
            {
                // Same scheme on the hourly ring, which wraps at sectorSize * 24 * 31 blocks.
                int index = (HourlyStartIndex + (i % sectorSize)) % MaxHourlyDayCount;
                writeHourRecord(index, rds[i]);
            }
            HourlyStartIndex = (HourlyStartIndex + sectorSize) % MaxHourlyDayCount;
            return true;
        }
        /// <summary>
        /// process daily EMS
        /// </summary>
        public bool saveOnePeriodDailyRecords(List<EMSDailyRecord> rds)
        {
            for (int i = 0; i < rds.Count; ++i)
            {
                // Same scheme on the daily ring, which wraps at sectorSize * 31 blocks.
                int index = (DailyStartIndex + (i % sectorSize)) % MaxDailyDayCount;
                writeDailyRecord(index, rds[i]);
            }
            DailyStartIndex = (DailyStartIndex + sectorSize) % MaxDailyDayCount;
            return true;
        }

        /// <summary>
        /// Returns cnt consecutive records ending offset records before the write index, oldest
        /// first; RecordStartIndex 100, cnt 50, offset 20 reads 30..79. A start past the stored
        /// blocks falls back to 0.
        /// </summary>
        public List<EMSRecord> getLastRecordsWithOffset(int offset, int cnt)
        {
            List<EMSRecord> rtn = new List<EMSRecord>();
            int ttl = getRecordCount();
            int idx = RecordStartIndex - cnt - offset;
            while (idx < 0)
            {
                idx += MaxRecordCount;
            }
            if (idx >= ttl)
            {
                idx = 0;
            }
            for (int i = 0; i < cnt; ++i)
            {
                EMSRecord r = new EMSRecord();
                int dex = (i + idx) % MaxRecordCount;
                readRecord(dex, r);
                rtn.Add(r);
            }
            return rtn;
        }
        public List<EMSRecord> getLastRecordsOfGear(int chnl, int gearID, int cnt)
        {
            List<EMSRecord> rtn = new List<EMSRecord>();
            int ttl = getRecordCount();
            // Caps cnt at the whole sectors stored, since one record is taken per sector.
            if (cnt > (ttl / 64 /totalChannlCount))
            {
                cnt = (ttl / 64 / totalChannlCount);
            }
            int idx = RecordStartIndex - cnt * sectorSize;
            while (idx < 0)
            {
                idx += MaxRecordCount;
            }
            if (idx >= ttl)
            {
                idx = 0;
            }
            // Slot of the gear inside each sector, with the channel taken modulo the channel
            // count: 2 channels, chnl 3 and gearID 5 give 5 + 1 * 64 = 69.
            int dd = gearID + ((chnl % totalChannlCount) * 64);
            for (int i = 0; i < cnt; ++i)
            {
                EMSRecord r = new EMSRecord();
                // Moves one sector per period, starting from the oldest requested sector.
                int dex = ((i * sectorSize) + idx + dd) % MaxRecordCount;
                if (!readRecord(dex, r))
                {
                    break;
                }
                rtn.Add(r);
            }
            return rtn;
        }

        /// <summary>
        /// Hourly counterpart of getLastRecordsWithOffset, wrapping at MaxHourlyDayCount.
        /// </summary>
        public List<EMSHourRecordPerDay> getLastHourlyRecordsWithOffset(int offset, int cnt)
        {
            List<EMSHourRecordPerDay> rtn = new List<EMSHourRecordPerDay>();
            int ttl = getHourRecordCount();
            int idx = HourlyStartIndex - cnt - offset;
            while(idx < 0)
            {
                idx += MaxHourlyDayCount;
            }
            if(idx >= ttl)
            {
                idx = 0;
            }
            for (int i = 0; i < cnt; ++i)
            {
                EMSHourRecordPerDay r = new EMSHourRecordPerDay();
                int dex = (i + idx) % MaxHourlyDayCount;
                readHourRecord(dex, r);
                rtn.Add(r);
            }
            return rtn;
        }
        /// <summary>
        /// Reads the gear's slot from each of the last cnt hourly sectors, oldest first; cnt is not
        /// capped here.
        /// </summary>
        public List<EMSHourRecordPerDay> getLastHourlyRecordsWithGearID(long grid, int cnt)
        {
            List<EMSHourRecordPerDay> rtn = new List<EMSHourRecordPerDay>();
            int ttl = getHourRecordCount();
            int idx = HourlyStartIndex - (cnt * sectorSize);
            while (idx < 0)
            {
                idx += MaxHourlyDayCount;
            }
            if (idx >= ttl)
            {
                idx = 0;
            }
            // Low byte of grid is the slot and the next byte picks the channel: 0x0105 with 2
            // channels gives 5 + (1 % 2) * 64 = 69.
            grid = ((grid & 0xFF) + ((((grid >> 8) & 0xFF) % totalChannlCount) * 64));
            for (int i = 0; i < cnt; ++i)
            {
                int dex = (int)((i * sectorSize) + idx + grid) % MaxHourlyDayCount;
                EMSHourRecordPerDay r = new EMSHourRecordPerDay();
                readHourRecord(dex, r);
                rtn.Add(r);
            }
            return rtn;
        }

        public List<EMSDailyRecord> getLastDailyRecordsWithOffset(int offset, int cnt)
        {
            List<EMSDailyRecord> rtn = new List<EMSDailyRecord>();
            int ttl = getDailyRecordCount();
            // Like the other readers, walks back cnt + offset records and wraps negatives into the ring.
            int idx = DailyStartIndex - cnt - offset;
            while (idx < 0)
            {
                idx += MaxDailyDayCount;
            }
            // No fallback to 0 for a start past the stored blocks here; reads wrap at
            // MaxDailyDayCount.
            for (int i = 0; i < cnt; ++i)
            {
                EMSDailyRecord r = new EMSDailyRecord();
                int dex = (i + idx) % MaxDailyDayCount;
                readDailyRecord(dex, r);
                rtn.Add(r);
            }
            return rtn;
        }
        /// <summary>
        /// Daily counterpart of getLastHourlyRecordsWithGearID, with the same grid decoding on a
        /// ring of sectorSize * 31 blocks.
        /// </summary>
        public List<EMSDailyRecord> getLastDailyRecordsWithGearID(long grid, int cnt)
        {
            List<EMSDailyRecord> rtn = new List<EMSDailyRecord>();
            int ttl = getDailyRecordCount();
            int idx = DailyStartIndex - (cnt * sectorSize);
            while (idx < 0)
            {
                idx += MaxDailyDayCount;
            }
            if (idx >= ttl)
            {
                idx = 0;
            }
            grid = ((grid & 0xFF) + ((((grid >> 8) & 0xFF) % totalChannlCount) * 64));
            for (int i = 0; i < cnt; ++i)
            {
                int dex = (int)((i * sectorSize) + idx + grid) % MaxDailyDayCount;
                EMSDailyRecord r = new EMSDailyRecord();
                readDailyRecord(dex, r);
                rtn.Add(r);
            }
            return rtn;
        }
        public EMSRecordEnumeration getLastRecords(DALI102Gear gear, int cnt)
        {
            return getLastRecords(new DALI102Gear[] { gear }, cnt);
        }
        /// <summary>
        /// Count-bounded form: any time is accepted, so the walk ends after cnt periods or at an
        /// unwritten sector.
        /// </summary>
        public EMSRecordEnumeration getLastRecords(DALI102Gear[] grs, int cnt)
        {
            return collectPeriods(grs, cnt, DateTime.MinValue, DateTime.MaxValue);
        }
        public EMSRecordEnumeration getLastRecords(DALI102Gear gear, DateTime from, DateTime end)
        {
            return getLastRecords(new DALI102Gear[] { gear }, from, end);
        }
        /// <summary>
        /// Time-bounded form, with the period count set to int.MaxValue.
        /// </summary>
        public EMSRecordEnumeration getLastRecords(DALI102Gear[] grs, DateTime from, DateTime end)
        {
            return collectPeriods(grs, int.MaxValue, from, end);
        }

        /// <summary>
        /// Walks back one sector a period from the newest, as the file storage does, and keeps at
        /// most cnt periods whose time lies in from..end, oldest first. A sector never written
        /// (all-zero time) or one older than from ends the walk. With gears given, each page holds
        /// their records in that order, slot = short address + 64 per EMS channel; without, the
        /// whole sector.
        /// </summary>
        private EMSRecordEnumeration collectPeriods(DALI102Gear[] grs, int cnt, DateTime from, DateTime end)
        {
            MemoryEMSRecordEnumeration rtn = new MemoryEMSRecordEnumeration();
            rtn.gears.AddRange(grs);
            // Before initManager the ring has no capacity; returning an empty enumeration avoids a
            // modulo by zero.
            if (MaxRecordCount <= 0)
            {
                return rtn;
            }
            // Periods available, in whole sectors, from the smaller of stored blocks and ring
            // size; p = 1 is the sector just written. With sectorSize 256 and RecordStartIndex 512
            // the starts are 256, 0, then MaxRecordCount - 256.
            int periods = Math.Min(getRecordCount(), MaxRecordCount) / sectorSize;
            for (int p = 1; p <= periods && rtn.pages.Count < cnt; ++p)
            {
                int start = RecordStartIndex - p * sectorSize;
                while (start < 0)
                {
                    start += MaxRecordCount;
                }
                EMSRecord first = new EMSRecord();
                readRecord(start % MaxRecordCount, first);
                if (first.getRecordYMDHMS() == 0 || first.getRecordTime() < from)
                {
                    break;
                }
                // A period newer than end is skipped, but the walk goes on to older ones.
                if (first.getRecordTime() > end)
                {
                    continue;
                }
                List<EMSRecord> page = new List<EMSRecord>();
                int slots = grs.Length == 0 ? sectorSize : grs.Length;
                for (int i = 0; i < slots; ++i)
                {
                    int slot = i;
                    if (grs.Length > 0)
                    {
                        slot = grs[i].ShortAddress.Address + grs[i].OwnerChannel.EMSChannelID * 64;
                    }
                    EMSRecord r = new EMSRecord();
                    readRecord((start + slot) % MaxRecordCount, r);
                    page.Add(r);
                }
                // Inserting at the front turns the newest-first walk into oldest-first pages.
                rtn.pages.Insert(0, page);
            }
            return rtn;
        }

        /// <summary>
        /// Pages collected in advance; nextRecord steps through them.
        /// </summary>
        class MemoryEMSRecordEnumeration : EMSRecordEnumeration
        {
            /// <summary>
            /// Pages in time order and the gears they were built for; records is the page at the
            /// cursor, empty until the first nextRecord.
            /// </summary>
            internal List<List<EMSRecord>> pages = new List<List<EMSRecord>>();
            internal List<DALI102Gear> gears = new List<DALI102Gear>();
            List<EMSRecord> records = new List<EMSRecord>();
            int pos = 0;

            /// <summary>
            /// Moves to the next page; false once all pages are used, leaving the last page
            /// current.
            /// </summary>
            public bool nextRecord()
            {
                if (pos >= pages.Count)
                {
                    return false;
                }
                records = pages[pos++];
                return true;
            }
            /// <summary>
            /// Before the first nextRecord, or for an empty page, answers with the current clock
            /// time; otherwise gives the time of the page's first record.
            /// </summary>
            public DateTime getRecordDate()
            {
                if (records.Count == 0)
                {
                    return DateTime.Now;
                }
                return records[0].getRecordTime();
            }
            public EMSRecord getEMSRecord(int inx)
            {
                if (inx < 0 || inx >= records.Count)
                {
                    return null;
                }
                return records[inx];
            }
            /// <summary>
            /// A gear's position in gears is its position in the page, which holds only when gears
            /// were given; with none, IndexOf gives -1 and null comes back.
            /// </summary>
            public EMSRecord getEMSRecordBy(DALI102Gear gear)
            {
                int i = gears.IndexOf(gear);
                return i < 0 ? null : records[i];
            }
            /// <summary>
            /// Drains the pages from the cursor on into one flat list; pages already stepped past
            /// are left out, and the enumeration ends exhausted.
            /// </summary>
            public List<EMSRecord> getAllRecords()
            {
                List<EMSRecord> rds = new List<EMSRecord>();
                while (nextRecord())
                {
                    rds.AddRange(records);
                }
                return rds;
            }
        }

        public void releaseResource()
        {

        }
    }

}
