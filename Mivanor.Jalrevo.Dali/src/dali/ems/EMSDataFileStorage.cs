/*
 * Stores EMS records in one file per year inside a directory; each file name is the EMSRecordFile
 * prefix, then the year, then a .data suffix. startDataManager scans the directory into two
 * parallel lists, one of files and one of years. It then opens the current year's file and sorts
 * both lists by year. openFileYear keeps at most one stream open in accFile and switches it when
 * another year is requested; for a year it does not know yet, it creates the file and appends it
 * to both lists. Earliest and latest record times and the record count are worked out from these
 * lists and the fixed EMSRecord.DataBlockSize, reading a record by seeking to its index times the
 * block size.
 */
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace mivanor.jalrevo.dali.ems
{
    public class EMSDataFileStorage : EMSDataStorage
    {
        public static readonly string EMSRecordFile = "CEMS_Records_";

        private DirectoryInfo wrkDirectory;
        /// <summary>
        /// The single open year file; accDate holds its year, or 0 when no file is open.
        /// </summary>
        private FileStream accFile = null;
        private Int32 accDate = 0;

        /// <summary>
        /// Kept parallel to wrkFileDate: entry i of both lists describes the same file, so every
        /// insert, remove or swap must touch both lists.
        /// </summary>
        private List<FileInfo> wrkFiles = new List<FileInfo>();
        private List<Int32> wrkFileDate = new List<int>();

        public EMSDataFileStorage(String dir)
        {
            wrkDirectory = new DirectoryInfo(dir);
        }
        public bool startDataManager()
        {
            List<Int32> idxs = new List<int>();
            Int32 x = 0;


            IEnumerable<FileInfo> rcds =
              wrkDirectory.EnumerateFiles(EMSRecordFile + "*.data");
            wrkFiles = rcds.ToList();
            for (int i = 0; i < wrkFiles.Count; i++)
            {
                String yy = wrkFiles[i].Name;
                if (yy.EndsWith(".data"))
                {
                    // A name such as CEMS_Records_X.data becomes X: first the five-character
                    // suffix is dropped, then the prefix.
                    yy = yy.Substring(0, yy.Length - 5);
                }
                yy = yy.Substring(EMSRecordFile.Length);
                // A file whose middle part is not a number holds no year's records, so it is left
                // out of both lists.
                if (!int.TryParse(yy, out x))
                {
                    // Stepping i back makes the entry that slides into this slot get checked
                    // rather than skipped.
                    wrkFiles.RemoveAt(i--);
                    continue;
                }
                idxs.Add(x);
            }
            wrkFileDate = idxs;
            // The current year is opened before sorting, so if its file is new, it is appended
            // first and then sorted into place with the others.
            this.openFileYear(DateTime.Now.Year);

            // Exchange sort by year that swaps both lists together, leaving them in ascending year
            // order.
            for (int i = 0; i < wrkFileDate.Count; i++)
            {
                for (int j = i + 1; j < wrkFileDate.Count; j++)
                {
                    if (wrkFileDate[i] > wrkFileDate[j])
                    {
                        FileInfo fi = wrkFiles[i];
                        wrkFiles[i] = wrkFiles[j];
                        wrkFiles[j] = fi;
                        Int32 dt = wrkFileDate[i];
                        wrkFileDate[i] = wrkFileDate[j];
                        wrkFileDate[j] = dt;
                    }
                }
            }

            return true;
        }
        public bool closeDataManager()
        {
            if (accFile != null)
            {
                accFile.Close();
                accFile = null;
            }
            accDate = 0;
            return true;
        }

        public DateTime getEarliestEMSRecordTime()
        {
            Int32 idx = 0;
            for (int i = 1; i < wrkFileDate.Count; i++)
            {
                if (wrkFileDate[i] < wrkFileDate[idx])
                {
                    idx = i;
                }
            }
            // With no files, idx stays 0, which equals the count 0, so the current time is
            // returned without opening anything.
            if (idx >= wrkFileDate.Count)
            {
                return DateTime.Now;
            }
            openFileYear(wrkFileDate[idx]);

            // An oldest-year file shorter than one block has no record, so the first moment of
            // that year is returned instead.
            if (accFile.Length / EMSRecord.DataBlockSize == 0)
            {
                return new DateTime(wrkFileDate[idx], 1, 1);
            }
            EMSRecord r = new EMSRecord();
            readEMSRecordByIndex(0, r);
            return r.getRecordTime();
        }
        public DateTime getLatestEMSRecordTime()
        {
            Int32 idx = 0;
            for (int i = 1; i < wrkFileDate.Count; i++)
            {
                if (wrkFileDate[i] > wrkFileDate[idx])
                {
                    idx = i;
                }
            }
            if (idx >= wrkFileDate.Count)
            {
                return DateTime.Now;
            }
            openFileYear(wrkFileDate[idx]);
            // Integer division drops a trailing partial block, so cnt - 1 is the index of the last
            // complete record.
            Int32 cnt = (Int32)(accFile.Length / EMSRecord.DataBlockSize);
            if (cnt == 0)
            {
                return new DateTime(wrkFileDate[idx], 1, 1);
            }
            EMSRecord r = new EMSRecord();
            readEMSRecordByIndex(cnt - 1, r);
            return r.getRecordTime();
        }
        private bool openFileYear(Int32 year)
        {
            // A request for the year that is already open returns without closing or reopening the
            // stream.
            if (year == accDate)
            {
                return true;
            }
            Int32 idx = -1;
            for( int i = 0; i < wrkFileDate.Count; i++)
            {
                // There is no break, so if a year appeared twice, the last match would win.
                if( wrkFileDate[i] == year)
                {
                    idx = i;
                }
            }
            if ( accFile != null)
            {
                accFile.Close();
                accFile = null;
            }
            
            if( idx >= 0)
            {
                // FileShare.Read lets other readers open the file while this stream holds
                // read-write access.
                accFile = new FileStream(wrkFiles[idx].FullName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
                accDate = wrkFileDate[idx];
            } else 
            {
                String fns = wrkDirectory.FullName;
                // Joins the directory and the file name with exactly one separator, whichever way
                // the directory path ends.
                if (fns.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    fns = fns + EMSRecordFile + year.ToString() + ".data";
                }
                else
                {
                    fns = fns + Path.DirectorySeparatorChar.ToString() + EMSRecordFile + year.ToString() + ".data";
                }
                accFile = new FileStream(fns, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
                accDate = year;
                wrkFiles.Add(new FileInfo(fns));
                wrkFileDate.Add(year);
            }

            return true;
        }
        private bool readEMSRecordByIndex(Int32 index, EMSRecord r)
        {
            accFile.Seek(index*EMSRecord.DataBlockSize, SeekOrigin.Begin);
            // Returns true only when a full r.Data.Length bytes were read from the block's offset.
            return accFile.Read(r.Data, 0, r.Data.Length) == r.Data.Length;
        }

        public Int32 getEMSRecordCount()
        {
            Int32 ret = 0;
            for( Int32 i = 0; i < wrkFiles.Count; i++)
            {
                // Each file counts only whole blocks; leftover bytes at the end are ignored.
                ret += (Int32)(wrkFiles[i].Length / EMSRecord.DataBlockSize);
            }
            return ret;
        }
    }
}
