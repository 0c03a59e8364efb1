/*
 * Keeps three ring-buffer files of fixed-size blocks in one directory (per-period records, hourly
 * records and daily records) and hands out cursor objects that page through the record and hourly
 * files. initManager opens the files and pre-fills an empty record file with time-stamped
 * sections. It then finds each ring's write point by a binary search for the place where stamps
 * drop. The saveOnePeriod methods write one section of sectorSize blocks at that point and advance
 * it modulo the ring size, so once a ring is full the same index also marks its oldest section.
 * The getLast methods pick a starting section by count or by time and return an enumeration whose
 * nextRecord reads one section per call while locking the storage object, the same monitor the
 * storage's own read and write methods take; the file streams are null until initManager has run.
 */
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using mivanor.jalrevo.dali;

namespace mivanor.jalrevo.dali.ems
{
    /// <summary>
    /// Hourly cursor: its nextRecord reads nothing from the storage, so it only exposes what
    /// records already holds.
    /// </summary>
    public class FileEMSHourRecordEnumeration : EMSHourRecordEnumeration
    {
        /// <summary>
        /// records and gears are matched by position: getEMSRecordBy returns records[i] for the
        /// gear found at gears[i].
        /// </summary>
        internal List<EMSHourRecordPerDay> records = new List<EMSHourRecordPerDay>();
        internal List<DALI102Gear> gears = new List<DALI102Gear>();

        /// <summary>
        /// Filled by getLastHourRecords: myRecordIndex is an hourly section number, enumType 1
        /// marks a time query between timeFrom and timeEnd, and maxcount is a page cap.
        /// </summary>
        internal EMSFileDiskStorage source;
        internal long wasRecordIndex;
        internal long myRecordIndex;
        internal int enumType = 0;
        internal long maxcount = 0;
        internal DateTime timeFrom;
        internal DateTime timeEnd;

        /// <summary>
        ///  get Day-Record by index...
        /// </summary>
        public EMSHourRecordPerDay getEMSRecord(int inx)
        {
            // Any out-of-range index, including every index on an empty page, gives null rather
            // than throwing.
            if (inx < 0 || inx >= records.Count)
            {
                return null;
            }
            return records[inx];
        }

        public EMSHourRecordPerDay getEMSRecordBy(DALI102Gear gear)
        {
            for (int i = 0; i < gears.Count; i++)
            {
                if (gears[i] == gear)
                {
                    return records[i];
                }
            }
            return null;
        }

        /// <summary>
        /// With no page loaded the current local time is returned; otherwise it is the time of the
        /// page's first record.
        /// </summary>
        public DateTime getRecordDate()
        {
            if (records.Count == 0)
            {
                return DateTime.Now;
            }
            return records[0].getRecordTime();
        }

        public bool nextRecord()
        {
            return true;//no call for now...
        }

        /// <summary>
        /// Returns a new list, so callers can change it without touching records.
        /// </summary>
        public List<EMSHourRecordPerDay> getAllRecords()
        {
            List<EMSHourRecordPerDay> rds = new List<EMSHourRecordPerDay>();
            // nextRecord always returns true here, so the loaded page is taken once.
            if (nextRecord())
            {
                rds.AddRange(records);
            }
            return rds;
        }
    }

    /// <summary>
    /// Cursor over the per-period record file. Each successful nextRecord loads one section into
    /// records and moves myRecordIndex one section forward around the ring. It stops on reaching
    /// the section the writer fills next, on a failed read, on a time outside the range, or when
    /// maxcount runs out.
    /// </summary>
    public class FileEMSRecordEnumeration : EMSRecordEnumeration
    {
        /// <summary>
        /// When gears is empty a page holds every record of the section in slot order; otherwise it
        /// holds one record per gear in the order of gears, so records[i] belongs to gears[i].
        /// </summary>
        internal List<EMSRecord> records = new List<EMSRecord>();
        internal List<DALI102Gear> gears = new List<DALI102Gear>();

        /// <summary>
        /// nextRecord locks this storage object, and the storage's own read and write methods lock
        /// on themselves, so a page read does not interleave with writeRecord or
        /// saveOnePeriodRecords.
        /// </summary>
        internal EMSFileDiskStorage source;
        /// <summary>
        /// The source's RecordStartIndex as last seen; when it differs, the writer has moved on and
        /// nextRecord checks whether the next section was overwritten.
        /// </summary>
        internal long wasRecordIndex;
        /// <summary>
        /// Section number, not block index, of the next section to read; it stays in 0 to
        /// MaxRecordCount / sectorSize - 1 once advanced.
        /// </summary>
        internal long myRecordIndex;
        /// <summary>
        /// 0 counts pages with maxcount; 1 also ends the walk when a section's first record lies
        /// outside timeFrom..timeEnd.
        /// </summary>
        internal int enumType = 0;
        /// <summary>
        /// Pages still allowed; 0 or less makes nextRecord() return false at once.
        /// </summary>
        internal long maxcount = 0;
        internal DateTime timeFrom;
        internal DateTime timeEnd;

        /// <summary>
        /// Snapshot of the six cursor fields taken by markDefault; records and gears are not part
        /// of it.
        /// </summary>
        private long twasRecordIndex;
        private long tmyRecordIndex;
        private int tenumType;
        private long tmaxcount;
        private DateTime ttimeFrom;
        private DateTime ttimeEnd;

        /// <summary>
        /// Returns this so the getLast factory methods can take a snapshot and return in one
        /// expression; restoreDefault later rewinds to exactly this state.
        /// </summary>
        public FileEMSRecordEnumeration markDefault()
        {
            twasRecordIndex = this.wasRecordIndex;
            tmyRecordIndex = this.myRecordIndex;
            tenumType = this.enumType;
            tmaxcount = this.maxcount;
            ttimeFrom = this.timeFrom;
            ttimeEnd = this.timeEnd;
            return this;
        }

        /// <summary>
        /// Rewinds the cursor fields to the last snapshot; records keeps the last page read.
        /// </summary>
        public FileEMSRecordEnumeration restoreDefault()
        {
            this.wasRecordIndex = twasRecordIndex;
            this.myRecordIndex = tmyRecordIndex;
            this.enumType = tenumType;
            this.maxcount = tmaxcount;
            this.timeFrom = ttimeFrom;
            this.timeEnd = ttimeEnd;
            return this;
        }

        /// <summary>
        ///  get record by index...
        /// </summary>
        public EMSRecord getEMSRecord(int inx)
        {
            if (inx < 0 || inx >= records.Count)
            {
                return null;
            }
            return records[inx];
        }

        public EMSRecord getEMSRecordBy(DALI102Gear gear)
        {
            for (int i = 0; i < gears.Count; i++)
            {
                if (gears[i] == gear)
                {
                    return records[i];
                }
            }
            return null;
        }

        public DateTime getRecordDate()
        {
            if (records.Count == 0)
            {
                return DateTime.Now;
            }
            return records[0].getRecordTime();
        }

        public bool nextRecord()
        {
            // In time mode the factory sets maxcount to 5000, so it acts as a page cap there.
            if (maxcount <= 0)
            {
                return false;
            }
            // Held for the whole page so the section cannot be rewritten halfway through; the lock
            // is reentrant, so readRecord taking the same monitor does not block.
            lock(source)
            {
                long inx = this.myRecordIndex;
                // newIndex is a block index; newIndex / sectorSize is the section the writer fills
                // next.
                long newIndex = source.RecordStartIndex;
                // The writer has advanced since the last check. The first record at myRecordIndex
                // is compared with the first record of the page loaded last. If no page is loaded
                // yet or the times differ, the walk jumps to the writer's section, which in a full
                // ring holds the oldest data, and wasRecordIndex is brought up to date.
                if (newIndex != this.wasRecordIndex)
                {
                    EMSRecord firstRecord = new EMSRecord();
                    // A failed read here returns false but leaves maxcount and enumType unchanged,
                    // so a later call tries again.
                    if (!source.readRecord(myRecordIndex, 0, firstRecord))
                    {
                        return false;
                    }
                    if (records.Count == 0 || firstRecord.getRecordTime() != records[0].getRecordTime())
                    {
                        inx = newIndex / source.sectorSize;
                        this.wasRecordIndex = source.RecordStartIndex;//reindexing..
                    }
                }
                List<EMSRecord> rds = new List<EMSRecord>();
                // Without gears every slot from 0 to sectorSize - 1 of the section is read.
                if (gears.Count == 0)
                {
                    for (int i = 0; i < source.sectorSize; i++)
                    {
                        EMSRecord cr = new EMSRecord();
                        // A short read ends the enumeration for good by zeroing enumType and
                        // maxcount.
                        if (!source.readRecord(inx, i, cr))
                        {
                            enumType = 0;
                            maxcount = 0;
                            return false;
                        }
                        // In time mode only slot 0's time is tested; a section stamped before
                        // timeFrom or after timeEnd ends the walk.
                        if (enumType == 1 && i == 0)
                        {
                            DateTime grd = cr.getRecordTime();
                            if (grd < timeFrom || grd > timeEnd)
                            {
                                enumType = 0;
                                maxcount = 0;
                                return false;
                            }
                        }
                        rds.Add(cr);
                    }
                }
                else
                {
                    for (int i = 0; i < gears.Count; i++)
                    {
                        EMSRecord cr = new EMSRecord();
                        // A gear's slot is its short address plus 64 times its channel ID; for
                        // example address 5 on channel 2 reads slot 133.
                        int channelNum = gears[i].ShortAddress.Address;
                        int group = gears[i].OwnerChannel.EMSChannelID;
                        if (!source.readRecord(inx, channelNum + group * 64, cr))
                        {
                            enumType = 0;
                            maxcount = 0;
                            return false;
                        }
                        if (enumType == 1 && i == 0)
                        {
                            DateTime grd = cr.getRecordTime();
                            if (grd < timeFrom || grd > timeEnd)
                            {
                                enumType = 0;
                                maxcount = 0;
                                return false;
                            }
                        }
                        rds.Add(cr);
                    }
                 }
                // myRecordIndex first takes inx, which may have been moved to the writer's section
                // above, then advances one section with wrap-around; with 2976 sections, 2975
                // becomes 0.
                myRecordIndex = inx;
                records = rds;//done...
                myRecordIndex = (myRecordIndex + 1) % (source.MaxRecordCount / source.sectorSize);
                // Reaching the writer's section means the page just loaded was the newest. It is
                // still returned with true, but maxcount becomes 0, so the next call returns
                // false.
                if (myRecordIndex == newIndex / source.sectorSize)
                {
                    enumType = 0;
                    maxcount = 0;//prohibits further enum...
                    return true;//end with last record...
                }
            }
            // Decremented outside the lock, and only on the normal continue path.
            maxcount--;
            return true;//continue until loop to end...
        }

        /// <summary>
        /// Single-gear version of nextRecord(). In time mode the initial maxcount test is skipped
        /// and maxcount is not decremented. The walk then ends only at the writer's section, on a
        /// failed read or on a time outside the range.
        /// </summary>
        public bool nextRecord(DALI102Gear gr)
        {
            if (enumType == 0 && maxcount <= 0)
            {
                return false;
            }
            lock (source)
            {
                long inx = this.myRecordIndex;
                long newIndex = source.RecordStartIndex;
                if (newIndex != this.wasRecordIndex)
                {
                    EMSRecord firstRecord = new EMSRecord();
                    if (!source.readRecord(myRecordIndex, 0, firstRecord))
                    {
                        return false;
                    }
                    if (records.Count == 0 || firstRecord.getRecordTime() != records[0].getRecordTime())
                    {
                        inx = newIndex / source.sectorSize;
                    }
                }
                List<EMSRecord> rds = new List<EMSRecord>();

                EMSRecord cr = new EMSRecord();
                int channelNum = gr.ShortAddress.Address;
                int group = gr.OwnerChannel.EMSChannelID;
                // Reads the one slot of gr in the chosen section; records is replaced by a
                // one-element list.
                if (!source.readRecord(inx, channelNum + group * 64, cr))
                {
                    enumType = 0;
                    maxcount = 0;
                    return false;
                }
                // With a single record per page, the time is tested on every page.
                if (enumType == 1)
                {
                    DateTime grd = cr.getRecordTime();
                    if (grd < timeFrom || grd > timeEnd)
                    {
                        enumType = 0;
                        maxcount = 0;
                        return false;
                    }
                }
                rds.Add(cr);
                myRecordIndex = inx;
                records = rds;
                myRecordIndex = (myRecordIndex + 1) % (source.MaxRecordCount / source.sectorSize);
                if (myRecordIndex == newIndex / source.sectorSize)
                {
                    enumType = 0;
                    maxcount = 0;
                    return true;
                }
            }
            if (enumType == 0)
            {
                maxcount--;
            }
            return true;
        }

        /// <summary>
        /// Drains the cursor: each page is appended until nextRecord() returns false. A second call
        /// therefore returns an empty list unless restoreDefault rewinds the cursor first. Holding
        /// the source lock across the loop keeps the writer out for the whole collection.
        /// </summary>
        public List<EMSRecord> getAllRecords()
        {
            List<EMSRecord> rds = new List<EMSRecord>();
            lock (source)
            {
                while (nextRecord())
                {
                    rds.AddRange(records);
                }
            }
            return rds;
        }

        /// <summary>
        /// will mark default and then restore default...
        /// </summary>
        public List<EMSRecord> getAllRecords(DALI102Gear gr)
        {
            // markDefault replaces the snapshot taken by the factory method with the current
            // state, so this call leaves the cursor where it stood before the collection.
            this.markDefault();//mark default.
            List<EMSRecord> rds = new List<EMSRecord>();
            lock (source)
            {
                while (nextRecord(gr))
                {
                    rds.AddRange(records);
                }
            }
            this.restoreDefault();//default , again!!
            return rds;
        }
    }

    /// <summary>
    /// 系统用来存储抄表纪录/小时纪录/天纪录的对象...
    /// 抄表纪录保存于CEMS_Records.dat中，N的大小依赖于系统初始生成时的天数...
    /// 小时纪录保存于CEMS_Hours.dat中...
    /// 天纪录保存于CEMS_Days.dat中...
    /// 
    /// 各文件的初始大小只根据设置的初始天数确定，在运行期间不会改变，但是每个区间的起始地址会随着时间改变。
    /// 过去的纪录会自动删掉
    /// </summary>
    public class EMSFileDisakStorageImpHrDy : EMSFileDiskStorage
    {
        /// <summary>
        /// File names of the hourly and daily rings; the per-period file name comes from
        /// EMSFileDiskStorage.EMSRecordFile, and all three sit in FileLocation.
        /// </summary>
        public static readonly string EMSHourFile = "CEMS_Hours.dat";
        public static readonly string EMSDailyFile = "CEMS_Days.dat";

        /// <summary>
        /// Defaults only; initManager recomputes all five sizes. MaxDailyDayCount and
        /// MaxHourlyDayCount count blocks: 31 sections and 24 * 31 sections of sectorSize blocks.
        /// </summary>
        internal long MaxDayCount = 31;
        internal long MaxDailyDayCount = 31 * 64;
        internal long MaxHourlyDayCount = 31 * 64 * 24;

        /// <summary>
        /// MaxRecordSectionSize is the number of sections in the per-period ring and MaxRecordCount
        /// its number of blocks; both stay 0 until initManager runs.
        /// </summary>
        internal long MaxRecordCount = 0;
        internal long MaxRecordSectionSize = 0;

        /// <summary>
        /// The finalizer closes whatever streams are still open.
        /// </summary>
        ~EMSFileDisakStorageImpHrDy()
        {
            releaseResource();//finalize...
        }

        public string FileLocation;

        FileStream rdFile;
        FileStream hrFile;
        FileStream dyFile;

        /// <summary>
        /// Blocks per section. A gear's slot in a section is address + 64 * channel, as nextRecord
        /// and getLastDailyRecordsWithGearID compute it.
        /// </summary>
        internal long sectorSize;//how many device data per sector...
        /// <summary>
        /// Block index of the next section to write, advanced by sectorSize per saved section; in a
        /// full ring it is also the first block of the oldest section.
        /// </summary>
        internal long RecordStartIndex = 0;//the start index... no lock needed.
        /// <summary>
        /// Same role for the hourly file, wrapping at MaxHourlyDayCount; DailyStartIndex does the
        /// same for the daily file at MaxDailyDayCount.
        /// </summary>
        internal long HourlyStartIndex = 0;//the start index...
        private long DailyStartIndex = 0;//the start index...

        /// <summary>
        /// Must run before any other call. Returns false only when FileDir does not exist; errors
        /// opening the files surface as exceptions from FileStream.
        /// </summary>
        public bool initManager(string FileDir, int secSize, int maxDays)
        {
            //1 do some check...
            DirectoryInfo fd = new DirectoryInfo(FileDir);
            if (!fd.Exists) return false;

            this.FileLocation = FileDir;
            // Paths are built by appending file names, so a trailing backslash is added when
            // missing.
            if (!FileLocation.EndsWith("\\")) FileLocation = FileLocation + "\\";

            //2 close the open files anyway...
            stopManager();

            // OpenOrCreate keeps existing data; FileShare.Read lets other processes read, but not
            // write, while these streams are open.
            rdFile = new FileStream(FileLocation + EMSFileDiskStorage.EMSRecordFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
            hrFile = new FileStream(FileLocation + EMSHourFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
            dyFile = new FileStream(FileLocation + EMSDailyFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);

            this.sectorSize = secSize;
            this.MaxDayCount = maxDays;
            // Sizes in blocks. With secSize 128 and maxDays 31, the daily ring is 3968 blocks and
            // the hourly ring 95232. The per-period ring is 96 * 31 = 2976 sections, or 380928
            // blocks.
            MaxDailyDayCount = sectorSize * 31;
            MaxHourlyDayCount = sectorSize * 24 * 31;
            // 96 sections per day matches the four sections per hour that getLastRecords assumes
            // when it estimates how far back a time lies.
            this.MaxRecordSectionSize = 96 * MaxDayCount;
            this.MaxRecordCount = sectorSize * MaxRecordSectionSize;

            //check file size, auto fill in...
            long cntInFileTag = getRecordCount();
            EMSRecord r_hyStep = new EMSRecord();
            EMSRecord r_tyStep = new EMSRecord();
            // A new or empty file is filled completely. Each section gets one time stamp, sections
            // are two minutes apart, and the last is stamped two minutes before now. Slot i
            // carries gear ID i % 64. Writing past the end extends the file, so it ends up exactly
            // MaxRecordCount blocks long.
            if (cntInFileTag == 0)
            {//if file is new...fill in ems file with date snapshot...
                //prepare dates/time indexes...
                DateTime dt = DateTime.Now;
                dt = dt.AddMinutes(0 - (MaxRecordCount / sectorSize) * 2);
                for (long tyStep = 0; tyStep < MaxRecordSectionSize; tyStep++)
                {
                    r_tyStep.setRecordTime(dt);//群首时间为当前时间-填充璇环块数*块时长
                    for (int hyStep = 0; hyStep < sectorSize; hyStep++)
                    {
                        r_tyStep.setGearID(hyStep % 64);
                        writeRecord(tyStep, hyStep, r_tyStep);
                    }
                    dt = dt.AddMinutes(2);
                }
            }
            //initialized....

            cntInFileTag = getRecordCount();
            // Compares the first record of section 0 with the first record of the last section. In
            // a file that is not full, a last section older than the first is treated as a wrapped
            // ring, and the write point is searched for.
            readRecord(0, 0, r_hyStep);
            readRecord((cntInFileTag - 1) / sectorSize, 0, r_tyStep);
            if (r_tyStep.getRecordTime() < r_hyStep.getRecordTime() && cntInFileTag != MaxRecordCount)
            {//wrong record file!!!
                searchEMSRecordStartIndex();
            }
            //find next writing point...
            if (cntInFileTag >= MaxRecordCount)
            {//if full start...needs to search the starting point...
                // A full ring has no free end, so the write point is the section after the newest
                // stamp. Right after pre-filling, the stamps rise throughout and the search lands
                // on section 0.
                searchEMSRecordStartIndex();
            }
            else
            {//otherwise it is the ending point...
                // Otherwise new sections are appended after the last whole block.
                this.RecordStartIndex = cntInFileTag;
            }

            //hourly record file initiate...
            cntInFileTag = getHourRecordCount();
            // Full hourly file: binary search over sections, comparing the first-block stamps of
            // minInx and mid. A drop from minInx to mid means the wrap lies between them, so
            // maxInx moves down; otherwise minInx moves up. Once the two are adjacent, the start
            // is maxInx if the drop is between them, or the section after maxInx if not.
            if (cntInFileTag >= MaxHourlyDayCount)
            {
                long minInx = 0;
                long maxInx = (cntInFileTag - 1) / sectorSize;
                long mid = (minInx + maxInx) / 2;
                EMSHourRecordPerDay minInxBlock = new EMSHourRecordPerDay();
                EMSHourRecordPerDay maxInxBlock = new EMSHourRecordPerDay();
                while (true)
                {
                    readHourRecord(minInx, 0, minInxBlock);
                    readHourRecord(mid, 0, maxInxBlock);
                    ulong vv1 = minInxBlock.getRecordYMDHMS();
                    ulong vv2 = maxInxBlock.getRecordYMDHMS();
                    // Example with first stamps 50, 60, 10, 20, 30: mid 2 shows a drop, so maxInx
                    // = 2 and mid = 1; 50 to 60 has no drop, so minInx = 1 and mid = 2. Now they
                    // are adjacent and 60 > 10, giving section 2, the oldest.
                    if (minInx + 1 == maxInx)
                    {
                        if (vv1 > vv2) this.HourlyStartIndex = (minInx + 1) * sectorSize;
                        else this.HourlyStartIndex = (maxInx + 1) * sectorSize;
                        break;
                    }
                    else if (vv1 > vv2)
                    {
                        maxInx = mid;
                        mid = (minInx + maxInx + 1) / 2;
                    }
                    else
                    {
                        minInx = mid;
                        mid = (minInx + maxInx + 1) / 2;
                    }
                }
                //get the scetored area...
                if (this.HourlyStartIndex % sectorSize != sectorSize - 1)
                {
                    // The start is a block index: a multiple of sectorSize passes this branch
                    // unchanged, and the modulo turns a start one past the last section into 0.
                    this.HourlyStartIndex = (this.HourlyStartIndex / sectorSize) * sectorSize;
                }
                else
                {
                    this.HourlyStartIndex++;
                }
                this.HourlyStartIndex %= MaxHourlyDayCount;
            }
            else
            {
                // Not full: new hourly sections are appended at the end.
                this.HourlyStartIndex = cntInFileTag;
            }
            //hourly record file initiate done...

            //daily record file initiate...
            cntInFileTag = getDailyRecordCount();
            // Same search for the daily file. Here minInx and maxInx are section numbers, and
            // DailyStartIndex takes the record index of the section after the wrap point.
            if (cntInFileTag >= MaxDailyDayCount)
            {
                long minInx = 0;
                long maxInx = (cntInFileTag - 1) / sectorSize;
                long mid = (minInx + maxInx) / 2;
                EMSDailyRecord minInxBlock = new EMSDailyRecord();
                EMSDailyRecord maxInxBlock = new EMSDailyRecord();
                while (true)
                {
                    readDailyRecord(minInx * sectorSize, minInxBlock);
                    readDailyRecord(mid * sectorSize, maxInxBlock);
                    ulong vv1 = minInxBlock.getRecordYMDHMS();
                    ulong vv2 = maxInxBlock.getRecordYMDHMS();
                    if (minInx + 1 == maxInx)
                    {
                        if (vv1 > vv2) this.DailyStartIndex = (minInx + 1) * sectorSize;
                        else this.DailyStartIndex = (maxInx + 1) * sectorSize;
                        break;
                    }
                    else if (vv1 > vv2)
                    {
                        maxInx = mid;
                        mid = (minInx + maxInx + 1) / 2;
                    }
                    else
                    {
                        minInx = mid;
                        mid = (minInx + maxInx + 1) / 2;
                    }
                }
                //get the scetored area...
                if (this.DailyStartIndex % sectorSize != sectorSize - 1)
                {
                    this.DailyStartIndex = (this.DailyStartIndex / sectorSize) * sectorSize;
                }
                else
                {
                    this.DailyStartIndex++;
                }
                this.DailyStartIndex %= MaxDailyDayCount;
            }
            else
            {
                // Not full: new daily sections are appended at the end.
                this.DailyStartIndex = cntInFileTag;
            }
            //daily record file initiate done...

            return true;
        }

        /// <summary>
        /// Appends copies of per-period blocks, in read order, to a tmp_ file in the same
        /// directory.
        /// </summary>
        void cloneEMSRecordFile(int ttlCnts)
        {
            //reducing cnt in file...
            FileStream cloneRec = new FileStream(this.FileLocation + "tmp_" + EMSFileDiskStorage.EMSRecordFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);

            long cntInFileTag = getRecordCount();

            if (cntInFileTag > ttlCnts)
            {//need to cut down the file...
                // The copy keeps the last ttlCnts blocks in file order; for example 1000 blocks
                // and ttlCnts 600 give startOff 400 and copy blocks 400 to 999.
                long startOff = cntInFileTag - ttlCnts;
                EMSRecord r_hyStep = new EMSRecord();
                for (long step = 0; step < ttlCnts; step++)
                {
                    long newInx = step + startOff;
                    roundSectionIndex(newInx / sectorSize);
                    readRecord(newInx / sectorSize, (int)(newInx % sectorSize), r_hyStep);
                    cloneRec.Write(r_hyStep.Data, 0, r_hyStep.Data.Length);
                }
            }
            else
            {//need to fill in the space...
                // Otherwise step runs over the current block count, reading from block step +
                // startOff.
                long startOff = ttlCnts - cntInFileTag;
                EMSRecord r_hyStep = new EMSRecord();
                for (long step = 0; step < cntInFileTag; step++)
                {
                    long newInx = step + startOff;
                    readRecord(newInx / sectorSize, (int)(newInx % sectorSize), r_hyStep);
                    cloneRec.Write(r_hyStep.Data, 0, r_hyStep.Data.Length);
                }
            }
        }

        /// <summary>
        /// The same wrap-point binary search as the hourly one, run over the first blocks of the
        /// per-period sections and setting RecordStartIndex; here mid starts at the upper middle.
        /// </summary>
        void searchEMSRecordStartIndex()
        {
            EMSRecord minInxBlock = new EMSRecord();
            EMSRecord maxInxBlock = new EMSRecord();

            long cntInFileTag = getRecordCount();
            long minInx = 0;
            long maxInx = (cntInFileTag - 1) / sectorSize;
            long mid = (minInx + maxInx + 1) / 2;
            while (true)
            {
                readRecord(minInx, 0, minInxBlock);
                readRecord(mid, 0, maxInxBlock);
                System.UInt64 vv1 = minInxBlock.getRecordYMDHMS();
                System.UInt64 vv2 = maxInxBlock.getRecordYMDHMS(); ;
                if (minInx + 1 == maxInx)
                {
                    if (vv1 > vv2) this.RecordStartIndex = (minInx + 1) * sectorSize;
                    else this.RecordStartIndex = (maxInx + 1) * sectorSize;
                    break;
                }
                else if (vv1 > vv2)
                {
                    maxInx = mid;
                    mid = (minInx + maxInx + 1) / 2;
                }
                else
                {
                    minInx = mid;
                    mid = (minInx + maxInx + 1) / 2;
                }
            }
            // The result is reduced modulo MaxRecordCount, aligned to a section boundary and
            // reduced again, so a start one past the last section becomes 0.
            this.RecordStartIndex %= MaxRecordCount;
            //get the scetored area...
            if (this.RecordStartIndex % sectorSize != sectorSize - 1)
            {
                this.RecordStartIndex = (this.RecordStartIndex / sectorSize) * sectorSize;
            }
            else
            {
                this.RecordStartIndex++;
            }
            this.RecordStartIndex %= MaxRecordCount;
        }

        /// <summary>
        /// Does nothing and returns false unless all three streams are open. Otherwise it flushes
        /// and closes them and clears the fields, so initManager can reopen them.
        /// </summary>
        public bool stopManager()
        {
            //1, check if files are open...
            if (rdFile == null || hrFile == null || dyFile == null)
            {
                return false;
            }
            rdFile.Flush();
            hrFile.Flush();
            dyFile.Flush();
            rdFile.Close();
            hrFile.Close();
            dyFile.Close();
            rdFile = null;
            hrFile = null;
            dyFile = null;
            return true;
        }

        /// <summary>
        /// extend existed tag with a 00 blocks
        /// it is not required to write the file immediately...writerecord will do
        /// </summary>
        /// <param name="cnt">the size of tag after calling this function</param>
        public bool setRecordCount(long cnt)
        {
            // cnt counts blocks; the file becomes cnt * DataBlockSize bytes, cut or extended.
            lock (this)
            {
                rdFile.SetLength(cnt * EMSRecord.DataBlockSize);
            }
            return true;
        }

        /// <summary>
        /// get current tag
        /// </summary>
        public long getRecordCount()
        {
            lock (this)
            {
                // Counts whole blocks only; a partial trailing block is not counted.
                return (int)(rdFile.Length / EMSRecord.DataBlockSize);
            }
        }

        public long getRecordSectionCount()
        {
            lock (this)
            {
                // Whole sections in the file.
                return rdFile.Length / EMSRecord.DataBlockSize / sectorSize;
            }
        }

        public bool readRecord(long section, int offset, EMSRecord r)
        {
            lock (this)
            {
                // Block position is section * sectorSize + offset; with sectorSize 128, section 3
                // offset 5 is block 389. Seek and Read share the stream position, so the lock
                // keeps them together.
                rdFile.Seek(((section * sectorSize) + offset) * EMSRecord.DataBlockSize, SeekOrigin.Begin);
                // Returns false when less than a full block comes back, such as when reading past
                // the end of the file.
                return rdFile.Read(r.Data, 0, r.Data.Length) == r.Data.Length;
            }
        }

        public bool writeRecord(long section, int offset, EMSRecord r)
        {
            lock (this)
            {
                rdFile.Seek(((section * sectorSize) + offset) * EMSRecord.DataBlockSize, SeekOrigin.Begin);
                // Writing past the end grows the file; initManager's pre-fill builds an empty file
                // this way. Always returns true.
                rdFile.Write(r.Data, 0, r.Data.Length);
            }
            return true;
        }

        public bool readHourRecord(long section, int offset, EMSHourRecordPerDay r)
        {
            lock (this)
            {
                // Same layout as readRecord, but on the hourly file with a stride of
                // TimeSectionReport.BlockTotalSize bytes.
                hrFile.Seek(((section * sectorSize) + offset) * TimeSectionReport.BlockTotalSize, SeekOrigin.Begin);
                return hrFile.Read(r.Data, 0, r.Data.Length) == r.Data.Length;
            }
        }

        public bool writeHourRecord(long section, int offset, EMSHourRecordPerDay r)
        {
            lock (this)
            {
                hrFile.Seek(((section * sectorSize) + offset) * TimeSectionReport.BlockTotalSize, SeekOrigin.Begin);
                hrFile.Write(r.Data, 0, r.Data.Length);
            }
            return true;
        }

        /// <summary>
        /// Returns the section backoffset sections before the newest written one, the section just
        /// before RecordStartIndex. With start section 2, 2976 sections and backoffset 4: 2 - 4 - 1
        /// = -3, wrapped to 2973. The ring length is added only once, so a backoffset larger than a
        /// full ring can stay negative.
        /// </summary>
        public long caculateSectionIndex(long backoffset)
        {
            getRecordSectionCount();
            long v2 = (this.RecordStartIndex / sectorSize) - backoffset - 1;
            if (v2 < 0) v2 += (MaxRecordCount / sectorSize);
            return v2;
        }

        /// <summary>
        /// A negative index gets one ring length added, and any other index is taken modulo it;
        /// with 2976 sections, -1 becomes 2975 and 2976 becomes 0.
        /// </summary>
        public long roundSectionIndex(long index)
        {
            if (index < 0) index += (MaxRecordCount / sectorSize);
            else index %= (MaxRecordCount / sectorSize);
            return index;
        }

        /// <summary>
        /// The same two steps for the hourly file, whose sections hold one hour each, start from
        /// HourlyStartIndex and wrap at MaxHourlyDayCount.
        /// </summary>
        public long caculateHourSectionIndex(long backoffset)
        {
            long v2 = (this.HourlyStartIndex / sectorSize) - backoffset - 1;
            if (v2 < 0) v2 += (MaxHourlyDayCount / sectorSize);
            return v2;
        }

        public long roundHourSectionIndex(long index)
        {
            if (index < 0) index += (MaxHourlyDayCount / sectorSize);
            else index %= (MaxHourlyDayCount / sectorSize);
            return index;
        }

        public bool setHourRecordCount(long cnt)
        {
            lock (this)
            {
                hrFile.SetLength(cnt * TimeSectionReport.BlockTotalSize);
            }
            return true;
        }

        public int getHourRecordCount()
        {
            lock (this)
            {
                return (int)(hrFile.Length / TimeSectionReport.BlockTotalSize);
            }
        }

        /// <summary>
        /// index is a block index here, not a section.
        /// </summary>
        public Task writeHourRecordAsync(long index, EMSHourRecordPerDay r)
        {
            lock (this)
            {
                hrFile.Seek(index * TimeSectionReport.BlockTotalSize, SeekOrigin.Begin);
                return hrFile.WriteAsync(r.Data, 0, r.Data.Length);
            }
        }

        public bool setDailyRecordCount(long cnt)
        {
            lock (this)
            {
                dyFile.SetLength(cnt * TimeSectionReport.BlockTotalSize);
            }
            return true;
        }

        public int getDailyRecordCount()
        {
            lock (this)
            {
                return (int)(dyFile.Length / TimeSectionReport.BlockTotalSize);
            }
        }

        public bool readDailyRecord(long index, EMSDailyRecord r)
        {
            lock (this)
            {
                // Daily read and write take a block index directly; callers that mean a section
                // multiply by sectorSize themselves.
                dyFile.Seek(index * TimeSectionReport.BlockTotalSize, SeekOrigin.Begin);
                return dyFile.Read(r.Data, 0, r.Data.Length) == r.Data.Length;
            }
        }

        public bool writeDailyRecord(long index, EMSDailyRecord r)
        {
            lock (this)
            {
                dyFile.Seek(index * TimeSectionReport.BlockTotalSize, SeekOrigin.Begin);
                dyFile.Write(r.Data, 0, r.Data.Length);
            }
            return true;
        }

        public Task writeDailyRecordAsync(long index, EMSDailyRecord r)
        {
            lock (this)
            {
                dyFile.Seek(index * TimeSectionReport.BlockTotalSize, SeekOrigin.Begin);
                return dyFile.WriteAsync(r.Data, 0, r.Data.Length);
            }
        }

        /// <summary>
        /// Needs at least sectorSize records; otherwise nothing is written and it returns false.
        /// Only the first sectorSize records are written, into the section at RecordStartIndex,
        /// which then moves on one section with wrap-around.
        /// </summary>
        public bool saveOnePeriodRecords(List<EMSRecord> rds)
        {
            if (rds.Count < sectorSize) return false;
            lock (this)
            {
                // % and / evaluate left to right. With sectorSize 128 and MaxRecordCount 380928, a
                // start of 380800 gives section 2975, and after the save the start wraps to 0.
                long rpos = this.RecordStartIndex % MaxRecordCount / sectorSize;
                //write in records...actually the loop condition is a constant..
                for (int i = 0; i < rds.Count && i < sectorSize; i++)
                {
                    writeRecord(rpos, i, rds[i]);
                }
                // Open cursors notice this move through their wasRecordIndex.
                this.RecordStartIndex = (this.RecordStartIndex + sectorSize) % MaxRecordCount;
            }
            return true;
        }

        /// <summary>
        /// Same contract as saveOnePeriodRecords, for the hourly ring.
        /// </summary>
        public bool saveOnePeriodHourlyRecords(List<EMSHourRecordPerDay> rds)
        {
            if (rds.Count < sectorSize) return false;
            lock (this)
            {
                long rpos = this.HourlyStartIndex % MaxHourlyDayCount / sectorSize;
                //write in records...actually the loop condition is a constant..
                for (int i = 0; i < sectorSize; i++)
                {
                    writeHourRecord(rpos, i, rds[i]);
                }
                this.HourlyStartIndex = (this.HourlyStartIndex + sectorSize) % MaxHourlyDayCount;
            }
            return true;
        }

        public bool saveOnePeriodDailyRecords(List<EMSDailyRecord> rds)
        {
            // No minimum length: a shorter list fills only its first slots, but DailyStartIndex
            // still moves a full section. Each writeDailyRecord takes the lock on its own; the
            // loop as a whole is not locked.
            for (int i = 0; i < rds.Count && i < sectorSize; i++)
            {
                // % binds tighter than +, so this is DailyStartIndex + (i % sectorSize), and i is
                // already below sectorSize.
                long dpos = this.DailyStartIndex + i % sectorSize;
                dpos = dpos % MaxDailyDayCount;
                writeDailyRecord(dpos, rds[i]);
            }
            this.DailyStartIndex = (this.DailyStartIndex + sectorSize) % MaxDailyDayCount;
            return true;
        }

        public EMSRecordEnumeration getLastRecords(DALI102Gear gear, int cnt)
        {
            return getLastRecords(new DALI102Gear[] { gear }, cnt);
        }

        /// <summary>
        /// Count mode: the cursor starts cnt - 1 sections before the newest one, so cnt pages end
        /// on the newest section; cnt 1 starts on the newest section itself.
        /// </summary>
        public EMSRecordEnumeration getLastRecords(DALI102Gear[] grs, int cnt)
        {
            FileEMSRecordEnumeration recordLister = new FileEMSRecordEnumeration();
            recordLister.source = this;
            recordLister.wasRecordIndex = this.RecordStartIndex;
            recordLister.gears.AddRange(grs);
            recordLister.myRecordIndex = caculateSectionIndex(cnt - 1);
            recordLister.maxcount = cnt;
            if (recordLister.myRecordIndex < 0)
            {
                // A negative start index is added to the count, which shortens the count by the
                // same amount, and the walk then starts at the oldest section.
                recordLister.maxcount += recordLister.myRecordIndex;//reduce the count...
                // The oldest section: the write point when the ring is full, otherwise section 0.
                recordLister.myRecordIndex = (getRecordCount() >= MaxRecordCount) ? this.RecordStartIndex / sectorSize : 0;
            }
            // The returned cursor carries a snapshot, so restoreDefault brings it back to this
            // start.
            return recordLister.markDefault();
        }

        public EMSRecordEnumeration getLastRecords(DALI102Gear gear, DateTime from, DateTime end)
        {
            return getLastRecords(new DALI102Gear[] { gear }, from, end);
        }

        /// <summary>
        /// Time mode: finds the first section stamped at or after from and returns a cursor capped
        /// at 5000 pages; end is only checked while walking. An empty gear list and each early exit
        /// below leave maxcount 0, so nextRecord() returns false at once.
        /// </summary>
        public EMSRecordEnumeration getLastRecords(DALI102Gear[] grs, DateTime from, DateTime end)
        {
            FileEMSRecordEnumeration recordLister = new FileEMSRecordEnumeration();
            recordLister.source = this;
            recordLister.wasRecordIndex = this.RecordStartIndex;
            recordLister.gears.AddRange(grs);
            recordLister.enumType = 1;
            recordLister.timeFrom = from;
            recordLister.timeEnd = end;
            if (grs.Length == 0)
            {
                return recordLister;
            }

            TimeSpan ts1 = DateTime.Now - from;
            EMSRecord re = new EMSRecord();

            // In a full ring the write section's first block is the oldest data; when even that is
            // at or after from, the walk starts there. In a file that is not full this read can
            // fall past the end and fail.
            if (!readRecord(this.RecordStartIndex / sectorSize, 0, re))
            {
                return recordLister.markDefault();
            }
            DateTime hc = re.getRecordTime();
            if (hc >= from)
            {
                recordLister.myRecordIndex = this.RecordStartIndex / sectorSize;
                recordLister.maxcount = 5000;
                return recordLister.markDefault();//last 5000 is enough...
            }

            long index;
            //check the last record in case of overdated...
            index = caculateSectionIndex(0);
            if (!readRecord(index, 0, re))
            {
                return recordLister.markDefault();
            }
            hc = re.getRecordTime();
            // If the newest section is not after from, nothing is enumerated.
            if (hc <= from)
            {
                return recordLister.markDefault();//this is fine...
            }
            // The first guess assumes four sections per hour; from 2.5 hours ago gives 10 sections
            // back from the newest.
            index = (int)(ts1.TotalHours * 4);
            if (index >= MaxRecordCount) index = MaxRecordCount - 2;
            index = caculateSectionIndex(index);
            if (index < 0)
            {
                return recordLister.markDefault();//this is fine...
            }
            if (!readRecord(index, 0, re))
            {
                recordLister.enumType = 0;
                recordLister.maxcount = 0;
                return recordLister.markDefault();//this is fine...
            }
            hc = re.getRecordTime();

            // The guess landed after from. The search steps back by (hours past from + 1) * 4
            // sections until it finds a section before from; 1.25 hours past from steps back 9
            // sections. Meeting a section newer than the one before means the step crossed the
            // write point, and index jumps to the oldest section.
            if (hc > from)
            {
                int len = (int)((((hc - from).TotalHours) + 1) * 4);
                index = roundSectionIndex(index - len);
                while (readRecord(index, 0, re))
                {
                    if (hc < re.getRecordTime())
                    {
                        index = this.RecordStartIndex / sectorSize;
                        break;
                    }
                    hc = re.getRecordTime();
                    if (hc < from)
                    {
                        break;
                    }
                    len = (int)((((hc - from).TotalHours) + 1) * 4);
                    index = roundSectionIndex(index - len);
                }
                // It then steps forward one section at a time to the first one stamped at or after
                // from.
                index = roundSectionIndex(index + 1);
                while (readRecord(index, 0, re))
                {
                    hc = re.getRecordTime();
                    if (hc >= from)
                    {
                        break;
                    }
                    index = roundSectionIndex(index + 1);
                }
            }
            else
            {
                // The guess landed at or before from. The cast applies before the multiplication,
                // so 1.6 hours gives (int)2.6 * 4 = 8 sections. Meeting a section older than the
                // one before means the step passed the newest data, and index moves to the newest
                // section.
                int len = (int)(((from - hc).TotalHours) + 1) * 4;
                index = roundSectionIndex(index + len);
                while (readRecord(index, 0, re))
                {
                    if (hc > re.getRecordTime())
                    {
                        index = caculateSectionIndex(0);
                        break;
                    }
                    hc = re.getRecordTime();
                    if (hc > from)
                    {
                        break;
                    }
                    len = (int)(((from - hc).TotalHours) + 1) * 4;
                    index = roundSectionIndex(index - len);
                }
                // It then steps back one section at a time until one is before from, and settles
                // on the section after it.
                index = roundSectionIndex(index - 1);
                while (readRecord(index, 0, re))
                {
                    hc = re.getRecordTime();
                    if (hc < from)
                    {
                        index = roundSectionIndex(index + 1);
                        break;
                    }
                    index = roundSectionIndex(index - 1);
                }
            }
            // The cursor starts at the section found, capped at 5000 pages.
            recordLister.myRecordIndex = index;
            recordLister.maxcount = 5000;

            return recordLister.markDefault();
        }

        public EMSHourRecordEnumeration getLastHourRecords(DALI102Gear gear, int cnt)
        {
            return getLastHourRecords(new DALI102Gear[] { gear }, cnt);
        }

        /// <summary>
        /// Count mode on the hourly cursor: a negative start shortens maxcount and starts from
        /// section 0. No snapshot is taken, since the hourly cursor has no markDefault.
        /// </summary>
        public EMSHourRecordEnumeration getLastHourRecords(DALI102Gear[] grs, int cnt)
        {
            FileEMSHourRecordEnumeration recordLister = new FileEMSHourRecordEnumeration();
            recordLister.source = this;
            recordLister.wasRecordIndex = this.RecordStartIndex;
            recordLister.gears.AddRange(grs);
            // Section positions here are hourly file sections, counted back from HourlyStartIndex.
            recordLister.myRecordIndex = caculateHourSectionIndex(cnt - 1);
            recordLister.maxcount = cnt;
            if (recordLister.myRecordIndex < 0)
            {
                recordLister.maxcount += recordLister.myRecordIndex;//reduce the count...
                recordLister.myRecordIndex = 0;
            }
            return recordLister;
        }

        public EMSHourRecordEnumeration getLastHourRecords(DALI102Gear gear, DateTime from, DateTime end)
        {
            return getLastHourRecords(new DALI102Gear[] { gear }, from, end);
        }

        /// <summary>
        /// Time mode on the hourly ring. An empty gear list, a negative estimate or a failed first
        /// read returns with no start found. Otherwise it walks from the estimate past from and
        /// back to the first section at or after it, then caps the cursor at 5000.
        /// </summary>
        public EMSHourRecordEnumeration getLastHourRecords(DALI102Gear[] grs, DateTime from, DateTime end)
        {
            FileEMSHourRecordEnumeration recordLister = new FileEMSHourRecordEnumeration();
            recordLister.source = this;
            recordLister.wasRecordIndex = this.RecordStartIndex;
            recordLister.gears.AddRange(grs);
            recordLister.enumType = 1;
            recordLister.timeFrom = from;
            recordLister.timeEnd = end;

            if (grs.Length == 0)
            {
                return recordLister;
            }

            TimeSpan ts1 = DateTime.Now - from;
            // The hourly file holds one section per hour, so this estimates the sections back from
            // now from whole days and hours. For example, 1 day 3 hours back gives 27 sections.
            long index = caculateHourSectionIndex((ts1.Days) * 24 + (ts1.Hours));
            if (index < 0)
            {
                return recordLister;
            }
            EMSHourRecordPerDay re = new EMSHourRecordPerDay();
            if (!readHourRecord(index, 0, re))
            {
                recordLister.enumType = 0;
                recordLister.maxcount = 0;
                return recordLister;//this is fine...
            }
            DateTime hc = re.getRecordTime();
            if (hc > from)
            {
                int len = 1;
                index = roundHourSectionIndex(index - len);
                while (readHourRecord(index, 0, re))
                {
                    hc = re.getRecordTime();
                    if (hc < from)
                    {
                        break;
                    }
                    // Each step is the Hours component of the gap plus one; a gap of 3 hours 20
                    // minutes steps back 4 sections.
                    len = (hc - from).Hours + 1;
                    index = roundHourSectionIndex(index - len);
                }
                index = roundHourSectionIndex(index + 1);
                while (readHourRecord(index, 0, re))
                {
                    hc = re.getRecordTime();
                    if (hc >= from)
                    {
                        break;
                    }
                    index = roundHourSectionIndex(index + 1);
                }
            }
            else
            {
                int len = 1;
                index = roundHourSectionIndex(index + len);
                while (readHourRecord(index, 0, re))
                {
                    hc = re.getRecordTime();
                    if (hc > from)
                    {
                        break;
                    }
                    len = (from - hc).Hours + 1;
                    index = roundHourSectionIndex(index - len);
                }
                index = roundHourSectionIndex(index - 1);
                while (readHourRecord(index, 0, re))
                {
                    hc = re.getRecordTime();
                    if (hc < from)
                    {
                        index = roundHourSectionIndex(index + 1);
                        break;
                    }
                    index = roundHourSectionIndex(index - 1);
                }
            }
            recordLister.myRecordIndex = index;
            recordLister.maxcount = 5000;

            return recordLister;
        }

        /// <summary>
        /// Returns cnt consecutive daily blocks, with cnt first limited to the number of whole
        /// sections in the file. If DailyStartIndex exceeds cnt, the run ends just before
        /// DailyStartIndex - offset. Otherwise it starts cnt blocks before the file end plus
        /// DailyStartIndex, but not before DailyStartIndex.
        /// </summary>
        public List<EMSDailyRecord> getLastDailyRecordsWithOffset(int offset, int cnt)
        {
            List<EMSDailyRecord> rds = new List<EMSDailyRecord>();
            long ttc = getDailyRecordCount();
            if (cnt > ttc / sectorSize) cnt = (int)(ttc / sectorSize);
            long inx = this.DailyStartIndex;
            //把指针调到新的位置...
            if (this.DailyStartIndex > cnt)
            {
                inx = this.DailyStartIndex - cnt - offset;
            }
            else
            {//反方向转循环指针，保证每一次读取的数据记录数一致
                inx = ttc + this.DailyStartIndex - cnt;
                //如果越界则从头开始读...
                if (inx < this.DailyStartIndex) inx = this.DailyStartIndex;
            }
            for (int i = 0; i < cnt; i++)
            {
                EMSDailyRecord rd = new EMSDailyRecord();
                // The double modulo keeps the position in 0 to MaxDailyDayCount - 1 even for a
                // negative sum; with 3968 blocks, -5 becomes 3963.
                long p2 = ((i + inx) % MaxDailyDayCount + MaxDailyDayCount) % MaxDailyDayCount;
                readDailyRecord(p2, rd);
                rds.Add(rd);
            }
            return rds;
        }

        /// <summary>
        /// Returns one daily block per section for one gear, over the cnt sections before
        /// DailyStartIndex.
        /// </summary>
        public List<EMSDailyRecord> getLastDailyRecordsWithGearID(long grid, int cnt)
        {
            List<EMSDailyRecord> rds = new List<EMSDailyRecord>();
            long ttc = getDailyRecordCount();
            if (cnt > ttc / sectorSize) cnt = (int)(ttc / sectorSize);
            // The start is cnt sections back, wrapped up into the ring; a start beyond the file
            // length falls back to block 0.
            long inx = this.DailyStartIndex - cnt * sectorSize;
            while (inx < 0) inx += MaxDailyDayCount;
            if (inx >= ttc) inx = 0;
            // grid holds the short address in its low byte and the channel in the next byte. The
            // slot is address + 64 * channel, modulo sectorSize; for example 0x0205 gives 5 + 2 *
            // 64 = 133.
            grid = (int)((grid & 0xff) + ((grid >> 8) & 0xff) * 64) % sectorSize;
            for (long i = 0; i < cnt; i++)
            {
                // Block i * sectorSize + start + slot, wrapped at the ring end.
                long p2 = (int)((i * sectorSize + inx + grid) % MaxDailyDayCount);
                EMSDailyRecord rd = new EMSDailyRecord();
                readDailyRecord(p2, rd);
                rds.Add(rd);
            }
            return rds;
        }

        /// <summary>
        /// Closes each stream that is open, without stopManager's all-three test, and clears the
        /// fields; the finalizer calls this.
        /// </summary>
        public void releaseResource()
        {
            //1, check if files are open...
            if (rdFile != null)
            {
                rdFile.Close();
            }
            if (hrFile != null)
            {
                hrFile.Close();
            }
            if (dyFile != null)
            {
                dyFile.Close();
            }
            rdFile = null;
            hrFile = null;
            dyFile = null;
        }
    }
}
