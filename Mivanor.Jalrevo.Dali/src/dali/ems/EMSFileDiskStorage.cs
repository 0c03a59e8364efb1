/*
 * Stores fixed-size EMSRecord blocks in one file used as a ring of sections, each section holding
 * sectorSize records written together by saveOnePeriodRecords. RecordStartIndex is the record
 * index of the next section to write, so in a wrapped ring it also marks the oldest section.
 * initManager sizes the ring, prefills an empty file with time-stamped sections, and recovers
 * RecordStartIndex by binary search over section timestamps, rebuilding a wrapped file whose size
 * differs from the ring. Records are addressed as section * sectorSize + offset, and access is
 * serialised on lock(this), which Monitor lets the owning thread re-enter. The getLastRecords
 * methods only position an enumeration on a start section.
 */
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.IO;

namespace mivanor.jalrevo.dali.ems
{
    public class EMSFileDiskStorage : EMSStorageInterface
    {
        /// <summary>
        /// File name appended to FileLocation; a copy prefixed tmp_ is built beside it while the
        /// file is resized.
        /// </summary>
        public static readonly string EMSRecordFile = "CEMS_Records.dat";
        
        /// <summary>
        /// Open record file, or null before initManager and after stopManager or releaseResource;
        /// readRecord, writeRecord, setRecordCount and getRecordCount return false or 0 while it is
        /// null.
        /// </summary>
        FileStream rdFile = null;

        /// <summary>
        /// Ring capacity in records and in sections; both stay 0 until initManager derives them
        /// from sectorSize and maxDays.
        /// </summary>
        internal long MaxRecordCount = 0x000000000L;
        internal long MaxRecordSectionSize = 0x000000000L;
        internal long MaxDayCount = 31;
        internal long MaxDailyDayCount = 31 * 64L;
        internal long MaxHourlyDayCount = 24 * 31 * 64L;
        public string FileLocation;

        /// <summary>
        /// Records per section, 64 unless initManager is given another size; a section is the unit
        /// saveOnePeriodRecords writes.
        /// </summary>
        internal long sectorSize = 64;

        /// <summary>
        /// Closes the file if the owner never called stopManager or releaseResource.
        /// </summary>
        ~EMSFileDiskStorage()
        {
            releaseResource();
        }
        /// <summary>
        /// Returns false without touching any state when FileDir does not exist; otherwise closes
        /// any open file, reopens the record file with others allowed only to read, sizes the ring
        /// and sets RecordStartIndex.
        /// </summary>
        public bool initManager(string FileDir, int secSize, int maxDays)
        {
            if (!(new DirectoryInfo(FileDir).Exists))
            {
                return false;
            }
            FileLocation = FileDir;
            // Paths are built by string concatenation, so exactly one trailing backslash is
            // ensured here.
            if (!FileLocation.EndsWith("\\"))
            {
                FileLocation += "\\";
            }
            stopManager();

            rdFile = new FileStream(FileLocation + EMSRecordFile,
                System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read);
            //sector size is not near real reason... if need optimize, you can create your sector size
            sectorSize = secSize;
            MaxDayCount = maxDays;

            MaxDailyDayCount = sectorSize * 31;
            MaxHourlyDayCount = sectorSize * 24 * 31;

            // Four sections per hour: maxDays 31 gives 4 * 24 * 31 = 2976 sections, and with
            // sectorSize 64 a ring of 190464 records.
            MaxRecordSectionSize = 4 * 24 * MaxDayCount;  //每4条小时计数细节，最大存储时长
            MaxRecordCount = sectorSize * MaxRecordSectionSize;      //最大的文件细节

            long ttlCnt = getRecordCount();
            EMSRecord r0 = new EMSRecord(), r1 = new EMSRecord();
            DateTime firstTm;
            // An empty file is prefilled with the whole ring, so every section has a readable
            // timestamp for the searches below.
            if (ttlCnt == 0)
            {
                DateTime initTime = DateTime.Now;
                // Backdates the first section by two minutes per section, so times rise from
                // section 0 and the last prefilled section is stamped two minutes before now.
                initTime = initTime.AddMinutes(0 - (MaxRecordCount / sectorSize) * 2);
                for (long section = 0; section < MaxRecordSectionSize; ++section)
                {
                    r1.setRecordTime(initTime);
                    for (int offset = 0; offset < sectorSize; ++offset)
                    {
                        // Only time and gear ID are set on the reused record; gear IDs cycle 0..63
                        // across the slots.
                        r1.setGearID(offset % 64);
                        writeRecord(section, offset, r1);
                    }
                    initTime = initTime.AddMinutes(2);
                }
            }
            ttlCnt = getRecordCount();
            // Compares the first record of section 0 with the first record of the last section: a
            // later section older than section 0 means the ring has wrapped.
            readRecord(0, 0, r0);
            readRecord((ttlCnt - 1) / sectorSize, 0, r1);

            firstTm = r0.getRecordTime();
            // Wrapped but not at MaxRecordCount: the oldest section is found first because
            // cloneEMSRecordFile copies in ring order from RecordStartIndex, and the search runs
            // again on the rebuilt file.
            if (r1.getRecordTime() < firstTm && 
                ttlCnt != MaxRecordCount)
            {
                searchEMSRecordStartIndex();
                lock (this)
                {
                    cloneEMSRecordFile(MaxRecordCount);
                }
                searchEMSRecordStartIndex();
            }
            else if(ttlCnt >= MaxRecordCount)
            {
                // A file at or above capacity is treated as a wrapped ring whose write position
                // must be searched for.
                searchEMSRecordStartIndex();
            }
            else
            {
                // Below capacity and not wrapped: the next section is appended at the end of the
                // file.
                RecordStartIndex = ttlCnt;
            }
            return true;
        }
        /// <summary>
        /// Rewrites the file as exactly ttlCnts records in ring order from RecordStartIndex, oldest
        /// first, then swaps it in and reopens it; RecordStartIndex must already mark the oldest
        /// section.
        /// </summary>
        void cloneEMSRecordFile(long ttlCnts)
        {
            FileStream fsValid = new FileStream(FileLocation + "tmp_" + EMSRecordFile,
                System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
            long ttlCnt = getRecordCount();
            long totalSections = ttlCnt / sectorSize;
            if (ttlCnt > ttlCnts)
            {
                // Shrinking keeps the newest ttlCnts records by skipping ttlCnt - ttlCnts past the
                // oldest. Example: 6400 records in 100 sections of 64, target 3200,
                // RecordStartIndex 1280 gives (3200 + 1280) / 64 % 100 = 70, so sections 70..99
                // then 0..19 are copied.
                long section = (ttlCnt - ttlCnts + RecordStartIndex) / sectorSize % totalSections;
                EMSRecord rd = new EMSRecord();
                for (long i = 0; i < ttlCnts; ++i)
                {
                    // Section wraps at the size of the current file, not at the new size.
                    long si = (section + (i / sectorSize)) % totalSections;
                    readRecord(si, (int)(i% sectorSize), rd);
                    fsValid.Write(rd.Data, 0, rd.Data.Length);
                }
            }
            else
            {
                long section;
                EMSRecord rdStart = new EMSRecord();
                EMSRecord rdClient = new EMSRecord();
                section = RecordStartIndex / sectorSize;
                readRecord(section, 0, rdStart);
                readRecord(section - 1, 0, rdClient);

                // Growing: the shortfall, in whole sections, becomes padding placed in front of
                // the existing data.
                section = (ttlCnts - ttlCnt) / sectorSize;
                // Padding starts two minutes per section before the oldest real section and rises
                // two minutes per section, keeping the rebuilt file in time order; its records
                // carry gear ID 0 and the rest of the oldest record's data.
                rdStart.setRecordTime(rdStart.getRecordTime().AddMinutes(-2 * section));
                rdStart.setGearID(0);
                for (long sc = 0; sc < section; ++sc)
                {
                    for (int x = 0; x < sectorSize; ++x)
                    {
                        fsValid.Write(rdStart.Data, 0, rdStart.Data.Length);
                    }
                    rdStart.setRecordTime(rdStart.getRecordTime().AddMinutes(2));
                }

                // Then every existing record is copied in ring order from the oldest section, with
                // rdStart reused as the read buffer.
                section = RecordStartIndex / sectorSize;

                for (long i = 0; i < ttlCnt - sectorSize; ++i)
                {
                    long si = (section + (i / sectorSize)) % totalSections;
                    readRecord(si, (int)(i % sectorSize), rdStart);
                    fsValid.Write(rdStart.Data, 0, rdStart.Data.Length);
                }

                for (long i = ttlCnt - sectorSize; i < ttlCnt; ++i)
                {
                    long si = (section + (i / sectorSize)) % totalSections;
                    readRecord(si, (int)(i % sectorSize), rdStart);
                    fsValid.Write(rdStart.Data, 0, rdStart.Data.Length);
                }
            }

            // The live file is closed before the delete and rename, then reopened with the same
            // mode and sharing as in initManager.
            rdFile.Close();
            fsValid.Close();
            File.Delete(FileLocation + EMSRecordFile);
            File.Move(FileLocation + "tmp_" + EMSRecordFile,
                                    FileLocation + EMSRecordFile);
            rdFile = new FileStream(FileLocation + EMSRecordFile,
                System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read);
        }
        /// <summary>
        /// Binary search over each section's first record for the point where timestamps drop, the
        /// oldest section of a wrapped ring. i stays on the rising side and j narrows towards the
        /// drop; once adjacent, the start is the section after i if i is newer than j, else the
        /// section after j. Example: 100 sections rising to 41 and dropping at 42 end with i = 41,
        /// j = 42, giving 42 * 64 = 2688.
        /// </summary>
        void searchEMSRecordStartIndex()
        {
            EMSRecord rdClient = new EMSRecord();
            EMSRecord rdNext = new EMSRecord();
            long ttl = getRecordCount();
            long i = 0;
            long j = (ttl - 1) / sectorSize;
            long m = (i + j + 1) / 2;
            RecordStartIndex = 0;
            while (true)
            {
                readRecord(i, 0, rdClient);
                readRecord(m, 0, rdNext);
                UInt64 d1 = rdClient.getRecordYMDHMS();
                UInt64 d2 = rdNext.getRecordYMDHMS();
                if (i + 1 == j)
                {
                    if (d1 > d2)
                    {
                        RecordStartIndex = (i + 1) * sectorSize;
                    }
                    else
                    {
                        RecordStartIndex = (j + 1) * sectorSize;
                    }
                    break;
                }
                else if (d1 > d2)
                {
                    j = m;
                    m = (i + j + 1) / 2;
                }
                else
                {
                    i = m;
                    m = (i + j + 1) / 2;
                }
            }
            // Keeps the index inside the ring, so a full unwrapped file's end, exactly
            // MaxRecordCount, becomes 0; then aligns it to a section start, moving an index on a
            // section's last slot on to the next section.
            RecordStartIndex = RecordStartIndex % MaxRecordCount;
            if (RecordStartIndex % sectorSize != (sectorSize - 1))
            {
                RecordStartIndex = (RecordStartIndex / sectorSize) * sectorSize;
            }
            else
            {
                RecordStartIndex++;
            }
            RecordStartIndex = RecordStartIndex % MaxRecordCount;
        }

        /// <summary>
        /// Returns false when no file is open; otherwise flushes and closes it, after which
        /// initManager can open it again.
        /// </summary>
        public bool stopManager()
        {
            if (rdFile == null)
            {
                return false;
            }
            rdFile.Flush();
            rdFile.Close();
            rdFile = null;
            return true;
        }
        //most useful nodes
        public bool setRecordCount(long cnt)
        {
            // Sets the file length to cnt whole blocks, truncating or extending it.
            lock (this)
            {
                if (rdFile == null)
                {
                    return false;
                }
                rdFile.SetLength(cnt * EMSRecord.DataBlockSize);
            }
            return true;
        }
        /// <summary>
        /// Counts whole blocks only, since integer division drops a trailing partial block.
        /// </summary>
        public long getRecordCount()
        {
            lock (this)
            {
                if (rdFile == null)
                {
                    return 0;
                }
                return (rdFile.Length / EMSRecord.DataBlockSize);
            }
        }
        /// <summary>
        /// Whole sections in the file; a partial last section is not counted.
        /// </summary>
        public long getRecordSectionCount()
        {
            lock (this)
            {
                return (rdFile.Length / EMSRecord.DataBlockSize) / sectorSize;
            }
        }
        /// <summary>
        /// Reads the block at (section * sectorSize + offset) * DataBlockSize into r.Data; true
        /// only when a full block came back, so a position at or past end of file gives false,
        /// which the getLastRecords search treats as a stop.
        /// </summary>
        public bool readRecord(long section, int offset, EMSRecord r)
        {
            lock (this)
            {
                if (rdFile == null)
                {
                    return false;
                }
                rdFile.Seek(((section * sectorSize + offset) * EMSRecord.DataBlockSize), SeekOrigin.Begin);

                return (rdFile.Read(r.Data, 0, r.Data.Length) == r.Data.Length);
            }
        }
        /// <summary>
        /// Writing past the current end extends the file, which is how an unwrapped ring grows one
        /// section at a time.
        /// </summary>
        public bool writeRecord(long section, int offset, EMSRecord r)
        {
            lock (this)
            {
                if (rdFile == null)
                {
                    return false;
                }
                rdFile.Seek(((section * sectorSize + offset) * EMSRecord.DataBlockSize), SeekOrigin.Begin);

                rdFile.Write(r.Data, 0, r.Data.Length);
                return true;
            }
        }


        /// <summary>
        /// Section backoffset + 1 before the write position, so 0 gives the newest written section.
        /// Example: RecordStartIndex 128, sectorSize 64, 2976 sections, backoffset 5: 2 - 5 - 1 =
        /// -4, wrapped once to 2972.
        /// </summary>
        public long caculateSectionIndex(long backoffset)
        {
            long ttl = getRecordSectionCount();

            long idx = (RecordStartIndex / sectorSize) - backoffset - 1;
            if (idx < 0)
            {
                idx += (MaxRecordCount / sectorSize);
            }
            return idx;
        }
        /// <summary>
        /// Maps a section index into 0..MaxRecordSectionSize - 1; a negative index gets a single
        /// ring length added.
        /// </summary>
        public long roundSectionIndex(long index)
        {
            if (index < 0)
            {
                index += MaxRecordSectionSize;
            }
            else
            {
                index = index % MaxRecordSectionSize;
            }
            return index;
        }
        /// <summary>
        /// Record index of the section saveOnePeriodRecords writes next.
        /// </summary>
        internal long RecordStartIndex = 0;

        /// <summary>
        /// Needs a full section: fewer records return false and write nothing, and records past
        /// sectorSize are ignored. Example: MaxRecordCount 190464, sectorSize 64, RecordStartIndex
        /// 190400 writes section 2975 and wraps the index to 0.
        /// </summary>
        public bool saveOnePeriodRecords(List<EMSRecord> rds)
        {
            if (rds.Count < sectorSize)
            {
                return false;
            }
            lock (this)
            {
                // writeRecord takes the same lock again, which the owning thread may do, so the
                // whole section is written without another save interleaving.
                long sec = ((RecordStartIndex % MaxRecordCount) / sectorSize);
                for (int i = 0; i < rds.Count && i < sectorSize; ++i)
                {
                    writeRecord(sec, i, rds[i]);
                }
                RecordStartIndex = (RecordStartIndex + sectorSize) % MaxRecordCount;
            }
            return true;
        }
        public EMSRecordEnumeration getLastRecords(DALI102Gear gear, int cnt)
        {
            return getLastRecords(new DALI102Gear[] { gear }, cnt);
        }
        /// <summary>
        /// Positions an enumeration cnt sections back from the write position and snapshots that
        /// position in wasRecordIndex. If the index stays negative, maxcount shrinks by the
        /// shortfall and the start moves to section 0: 2976 sections, RecordStartIndex 64, cnt 3000
        /// give 1 - 2999 - 1 + 2976 = -23, so maxcount 2977.
        /// </summary>
        public EMSRecordEnumeration getLastRecords(DALI102Gear[] grs, int cnt)
        {
            FileEMSRecordEnumeration rtn = new FileEMSRecordEnumeration();
            rtn.source = this;
            rtn.wasRecordIndex = RecordStartIndex;
            rtn.gears.AddRange(grs);
            rtn.myRecordIndex = caculateSectionIndex(cnt - 1);
            rtn.maxcount = cnt;
            if (rtn.myRecordIndex < 0)
            {
                rtn.maxcount += rtn.myRecordIndex;
                rtn.myRecordIndex = 0;
            }
            return rtn.markDefault();
        }

        public EMSRecordEnumeration getLastRecords(DALI102Gear gear, DateTime from, DateTime end)
        {
            return getLastRecords(new DALI102Gear[] { gear }, from, end);
        }
        /// <summary>
        /// Looks for the first section at or after from and hands it to a type-1 enumeration
        /// bounded by from and end; sections come four per hour, so it jumps by four sections per
        /// hour of gap, then walks single sections to the boundary.
        /// </summary>
        public EMSRecordEnumeration getLastRecords(DALI102Gear[] grs, DateTime from, DateTime end)
        {
            FileEMSRecordEnumeration rtn = new FileEMSRecordEnumeration();
            rtn.source = this;
            rtn.wasRecordIndex = RecordStartIndex;
            rtn.gears.AddRange(grs);
            rtn.enumType = 1;
            rtn.timeFrom = from;
            rtn.timeEnd = end;
            rtn.maxcount = MaxRecordCount;
            // With no gears the enumeration comes back without markDefault and without a start
            // section.
            if(grs.Length == 0)
            {
                return rtn;
            }
            TimeSpan sp = DateTime.Now - from;
            
            EMSRecord rd = new EMSRecord();
            // The section at the write position is the oldest in a wrapped ring; if it is
            // unreadable, as at the end of an unwrapped file, no start is set here.
            bool hasOne = readRecord(RecordStartIndex / sectorSize, 0, rd);
            if (!hasOne)
            {
                return rtn.markDefault();
            }
            DateTime prevTime = rd.getRecordTime();
            // Everything stored is already at or after from, so the start is the oldest section.
            if (prevTime >= from)
            {
                rtn.myRecordIndex = RecordStartIndex / sectorSize;
                return rtn.markDefault();
            }
            // Newest section; if it is unreadable or not later than from, no start is set.
            long offLine = caculateSectionIndex(0);
            hasOne = readRecord(offLine, 0, rd);
            
            if (!hasOne)
            {
                return rtn.markDefault();
            }
            prevTime = rd.getRecordTime();
            if (prevTime <= from)
            {
                return rtn.markDefault();
            }
            //calculate the high-bar offset
            int sp3 = (int)(sp.TotalHours * 4);
            // First guess: four sections per hour since from, so from 10 hours ago gives sp3 = 40
            // and a look 41 sections behind the write position.
            if (sp3 >= MaxRecordCount)
            {
                sp3 = (int)MaxRecordCount - 2;
            }
            offLine = caculateSectionIndex(sp3);
            if (offLine < 0)
            {
                return rtn.markDefault();
            }
            hasOne = readRecord(offLine, 0, rd);
            // An unreadable guess yields an empty time enumeration: type 0 with maxcount 0.
            if (!hasOne)
            {
                rtn.enumType = 0;
                rtn.maxcount = 0;
                return rtn.markDefault();
            }
            prevTime = rd.getRecordTime();
            
            // Guess is after from: jump back (gap hours + 1) * 4 sections, so a 2.5 hour gap gives
            // (int)(3.5 * 4) = 14.
            if (prevTime > from)
            {
                sp3 = (int)(((prevTime - from).TotalHours  + 1) * 4);
                offLine = roundSectionIndex(offLine - sp3);
                for (; ; )
                {
                    hasOne = readRecord(offLine, 0, rd);
                    if (!hasOne)
                    {
                        break;
                    }
                    // A section newer than the previous one means the jump crossed the ring seam
                    // into the newest data, so the oldest section is used instead.
                    if (prevTime < rd.getRecordTime())
                    {
                        offLine = RecordStartIndex / sectorSize;
                        break;
                    }
                    prevTime = rd.getRecordTime();
                    if (prevTime < from)
                    {
                        break;
                    }
                    sp3 = (int)(((prevTime - from).TotalHours + 1) * 4);
                    offLine = roundSectionIndex(offLine - sp3);
                }
                // Then steps forward one section at a time to the first one at or after from.
                offLine = roundSectionIndex(offLine + 1);
                for (; ; )
                {
                    hasOne = readRecord(offLine, 0, rd);
                    if (!hasOne)
                    {
                        break;
                    }
                    prevTime = rd.getRecordTime();
                    if (prevTime >= from)
                    {
                        break;
                    }
                    offLine = roundSectionIndex(offLine + 1);
                }
                rtn.myRecordIndex = offLine;
            }
            else
            {
                // Guess is at or before from; the cast applies before the multiply, so a 1.5 hour
                // gap gives (int)2.5 * 4 = 8 sections forward.
                sp3 = (int)((from - prevTime).TotalHours + 1) * 4;
                    
                offLine = roundSectionIndex(offLine + sp3);
                for (; ; )
                {
                    hasOne = readRecord(offLine, 0, rd);
                    if (!hasOne)
                    {
                        break;
                    }
                    // Time going down means the jump passed the newest section, so the newest
                    // section is used.
                    if (prevTime > rd.getRecordTime())
                    {
                        offLine = caculateSectionIndex(0);
                        break;
                    }
                    prevTime = rd.getRecordTime();
                    if (prevTime > from)
                    {
                        break;
                    }
                    sp3 = (int)((from - prevTime).TotalHours + 1) * 4;
                    offLine = roundSectionIndex(offLine - sp3);
                }
                // Then steps back while sections are at or after from, ending one section past the
                // first earlier one.
                offLine = roundSectionIndex(offLine - 1);
                for (; ; )
                {
                    hasOne = readRecord(offLine, 0, rd);
                    if (!hasOne)
                    {
                        break;
                    }
                    prevTime = rd.getRecordTime();
                    if (prevTime < from)
                    {
                        offLine = roundSectionIndex(offLine + 1);
                        break;
                    }
                    offLine = roundSectionIndex(offLine - 1);

                }
            }
            rtn.myRecordIndex = offLine;
            return rtn.markDefault();
        }

        /// <summary>
        /// Closes the file without stopManager's explicit flush and clears the field, so a second
        /// call does nothing.
        /// </summary>
        public void releaseResource()
        {
            if (rdFile != null)
            {
                rdFile.Close();
            }
            rdFile = null;
        }
    }

}
