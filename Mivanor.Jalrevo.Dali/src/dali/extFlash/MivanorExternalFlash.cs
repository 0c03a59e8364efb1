/*
 * Drives an external flash chip over one IntermediaAccessLayer channel: each operation sends a
 * command byte list with sendCodes and matches the reply by sequence number with checkResponse. A
 * block is 64 pages, and a page is 0x800 bytes. Commands address flash in 0x400-byte units, so
 * page p starts at address p*2. initExtFlash loads the description table that fixes where the
 * firmware, parameter, smartphone UI and configuration areas start; reformatFlash builds a new
 * table and ends by calling it. The file read and write methods and initParameters refuse while
 * their block number is still 0. Parameters are also kept in a memory cache and saved to one of
 * two alternating blocks.
 */
using mivanor.jalrevo.dali.util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace mivanor.jalrevo.dali.extFlash
{
    public class MivanorExternalFlash
    {
        /// <summary>
        /// Transport used by every command. Sends go out on ChannelID with bit 15 set, except in
        /// writeFlashByPageID. Replies are always collected on the plain ChannelID.
        /// </summary>
        private IntermediaAccessLayer physicalLaer;
        private UInt16 ChannelID;
        /// <summary>
        /// Block numbers read from the description table by initExtFlash; multiply by 64 to get the
        /// first page, and 0 means not loaded. FlashFirstBlock is the block that holds the table
        /// itself.
        /// </summary>
        private Int32 FlashFirstBlock;
        private Int32 FlashFirmwareBlock;
        private Int32 FlashParameterBlock;

        /// <summary>
        /// The loop leaves empty all zero, the pattern saveParameters writes to page 63 of a
        /// parameter slot to mark it.
        /// </summary>
        public MivanorExternalFlash(IntermediaAccessLayer imp,UInt16 cnl)
        {
            physicalLaer = imp;
            ChannelID = cnl;
            for (int i=0;i<empty.Length;i++)
            {
                empty[i] = 0;
            }
        }

        /// <summary>
        /// Copy of the description table page. reformatFlash uses the same layout as a bad-block
        /// bitmap (bit n%8 of byte n/8 set for bad block n) plus the five area block numbers,
        /// little-endian, at offsets 512–531. initExtFlash replaces this array with the page it
        /// reads.
        /// </summary>
        private Byte[] FlashTables = new Byte[0x800];

        private Int32 FlashSmartPhoneBlock;

        /// <summary>
        /// Reads the file kept in the smartphone UI area: a 4-byte big-endian length followed by
        /// the data, as written by writeSmartPhoneUIFile. mms should start empty, because the final
        /// SetLength counts from the start of the stream.
        /// </summary>
        public bool readSmartPhoneUIFile(MemoryStream mms, ProcessStatusControl stCtrl = null)
        {
            if (FlashSmartPhoneBlock == 0)
            {
                return false;
            }
            MemoryStream ms = new MemoryStream();
            if (!readFlashByPageID(FlashSmartPhoneBlock * 64, 0x800, ms, stCtrl))
            {
                return false;
            }
            // GetBuffer returns the stream's internal array, which holds at least the 0x800 bytes
            // the successful read appended.
            byte[] result = ms.GetBuffer();
            int fileSize = 0;
            // The four steps build a big-endian length; e.g. bytes 00 00 13 88 give 0x1388 = 5000.
            fileSize = (fileSize << 8) + (0xff & result[0]);
            fileSize = (fileSize << 8) + (0xff & result[1]);
            fileSize = (fileSize << 8) + (0xff & result[2]);
            fileSize = (fileSize << 8) + (0xff & result[3]);
            // Rejects negative values and anything over 0x2000000 bytes (32 MiB). An all-0xFF
            // header decodes as -1 and is rejected here.
            if (fileSize < 0 || fileSize > 0x2000000)
            {
                return false;
            }
            // The whole file fits after the header in the first page (at most 0x7FC = 2044 bytes),
            // so no further read is needed.
            if (fileSize <= (0x800 - 4))
            {
                if (fileSize > result.Length - 4)
                {
                    fileSize = result.Length - 4;
                }
                mms.Write(result, 4, fileSize);
                return true;
            }
            // Larger file: take the 2044 data bytes of the first page, then read the rest starting
            // at the next page.
            mms.Write(result, 4, 0x800 - 4);
            if (!readFlashByPageID(FlashSmartPhoneBlock * 64 + 1, fileSize - (0x800 - 4), mms, stCtrl))
            {
                return false;
            }
            // readFlashByPageID rounds the remainder up to whole pages, so this trims the padding.
            // E.g. 5000 bytes leaves 2956 to read, rounded up to 4096, giving 2044 + 4096 = 6140
            // bytes that are cut back to 5000.
            mms.SetLength(fileSize);
            return true;
        }


        private Int32 FlashConfigureBlock;

        /// <summary>
        /// Same layout, steps and 32 MiB limit as readSmartPhoneUIFile, applied to the
        /// configuration area.
        /// </summary>
        public bool readConfigureFile(MemoryStream mms, ProcessStatusControl stCtrl = null)
        {
            if (FlashConfigureBlock == 0)
            {
                return false;
            }
            MemoryStream ms = new MemoryStream();
            if (!readFlashByPageID(FlashConfigureBlock * 64, 0x800, ms, stCtrl))
            {
                return false;
            }
            byte[] result = ms.GetBuffer();
            int fileSize = 0;
            fileSize = (fileSize << 8) + (0xff & result[0]);
            fileSize = (fileSize << 8) + (0xff & result[1]);
            fileSize = (fileSize << 8) + (0xff & result[2]);
            fileSize = (fileSize << 8) + (0xff & result[3]);
            if (fileSize < 0 || fileSize > 0x2000000)
            {
                return false;
            }
            if (fileSize <= (0x800 - 4))
            {
                if (fileSize > result.Length - 4)
                {
                    fileSize = result.Length - 4;
                }
                mms.Write(result, 4, fileSize);
                return true;
            }
            mms.Write(result, 4, 0x800 - 4);
            if (!readFlashByPageID(FlashConfigureBlock * 64 + 1, fileSize - (0x800 - 4), mms, stCtrl))
            {
                return false;
            }
            mms.SetLength(fileSize);
            return true;
        }


        /// <summary>
        /// Appends size bytes from startPage onward to mms, with size rounded up to a whole page.
        /// Requests are pipelined: the request for the next 0x400-byte unit goes out before the
        /// reply to the previous one is checked, so at most two are outstanding. Returns true only
        /// when at least the rounded size was appended. Cancellation, a missing or short reply, or
        /// a length larger than its reply ends the read with false.
        /// </summary>
        public bool readFlashByPageID(int startPage, int size, MemoryStream mms, ProcessStatusControl stCtrl = null)
        {
            int cnt = 0;
            long startLength = mms.Length;
            byte[] res;
            DateTime DT;
            // Addresses count 0x400-byte units, two per page; e.g. page 3 becomes address 6.
            ulong flashAddress = ((ulong)startPage << 1);
            List<Byte> b = new List<byte>();
            // The command is c0 29 followed by the address in little-endian order. Only bytes 2–5
            // change as the read advances.
            b.Add(0xc0);
            b.Add(0x29);
            b.Add((byte)(flashAddress));
            b.Add((byte)(flashAddress >> 8));
            b.Add((byte)(flashAddress >> 16));
            b.Add((byte)(flashAddress >> 24));

            UInt32[] Seq = new UInt32[2];
            // Rounds up to a whole page; e.g. 1024 becomes 0x800 and 0x900 becomes 0x1000. This
            // sets how many units are requested.
            if (size % 0x800 > 0)
            {
                size = size + (0x800 - size % 0x800);
            }
            bool readFinished = true;
            // Runs exactly once because Seq has two entries. It primes the pipeline by sending the
            // first request, whose reply is collected inside the loop.
            for (int i = 0; i < Seq.Length - 1; i++)
            {
                //Send a read block and not check result.
                Seq[0] = physicalLaer.sendCodes((UInt16)(ChannelID | 0x8000), b);
                flashAddress = flashAddress + 1;
                b[2] = (byte)(flashAddress);
                b[3] = (byte)(flashAddress >> 8);
                b[4] = (byte)(flashAddress >> 16);
                b[5] = (byte)(flashAddress >> 24);
                cnt += 0x400;
            }
            // Each pass sends the request for the next unit into Seq[1], then collects the reply
            // for Seq[0]. For size 0x800, the first request is sent before the loop, the loop
            // sends the second and collects the first, and the code after the loop collects the
            // second.
            while (cnt < size && readFinished)
            {

                if (stCtrl != null && stCtrl.isCancel())
                {
                    return false;
                }
                //Send next read block command and get last result.
                Seq[1] = physicalLaer.sendCodes((UInt16)(ChannelID | 0x8000), b);
                if (stCtrl != null && stCtrl.isCancel())
                {
                    return false;
                }
                // A reply counts only if it arrives within 1000 ms and is at least 524 bytes long.
                if (physicalLaer.checkResponse(ChannelID, Seq[0], out res, out DT, 1000) && res.Length >= 524)
                {
                    int length = 0;
                    // There are two reply formats. If byte 2 is 0xff, bytes 3–4 give a big-endian
                    // length from which 14 is taken, and the data starts at byte 16; e.g. 04 0e
                    // gives 1038 - 14 = 1024. Otherwise byte 2 minus 6 is the length and the data
                    // starts at byte 8.
                    if (res[2] == 0xff)
                    {
                        length = 0xff & res[3];
                        length = (length << 8) + (0xff & res[4]);
                        length = length - 14;
                        if (res.Length >= (length + 16))
                        {
                            mms.Write(res, 16, length);
                        }
                        else
                        {
                            readFinished = false;
                            break;
                        }
                    }
                    else
                    {
                        length = res[2] - 6;
                        mms.Write(res, 8, length);
                    }
                }
                else
                {
                    readFinished = false;
                    break;
                }
                // Shifts the pipeline: the request just sent becomes the one whose reply is
                // collected next.
                Seq[0] = Seq[1];
                flashAddress = flashAddress + 1;
                b[2] = (byte)(flashAddress);
                b[3] = (byte)(flashAddress >> 8);
                b[4] = (byte)(flashAddress >> 16);
                b[5] = (byte)(flashAddress >> 24);
                cnt += 0x400;
                if (stCtrl != null)
                {
                    double d = mms.Length;
                    stCtrl.setPercentage(d / size);
                }
            }

            // Collects the reply to the last request still in flight. This is skipped when the
            // loop ended on a failed reply.
            Seq[0] = Seq[1];
            if (readFinished)
            {
                if (stCtrl != null && stCtrl.isCancel())
                {
                    return false;
                }
                if (physicalLaer.checkResponse(ChannelID, Seq[0], out res, out DT, 1000) && res.Length >= 524)
                {
                    int length = 0;
                    if (res[2] == 0xff)
                    {
                        length = 0xff & res[3];
                        length = (length << 8) + (0xff & res[4]);
                        length = length - 14;
                        if (res.Length >= (length + 16))
                        {
                            mms.Write(res, 16, length);
                        }
                        else
                        {
                            readFinished = false;
                        }
                    }
                    else
                    {
                        length = res[2] - 6;
                        mms.Write(res, 8, length);
                    }
                }
            }
            if (stCtrl != null)
            {
                double d = mms.Length;
                stCtrl.setPercentage(d / size);
            }
            // Counts only the bytes appended by this call, so mms may already hold data.
            return mms.Length - startLength >= size;
        }

        /// <summary>
        /// Prefixes the data with its size as a 4-byte big-endian header, the format
        /// readSmartPhoneUIFile expects, and writes header and data starting at the area's first
        /// page. Only the first size bytes of mms are used; a size larger than mms makes Array.Copy
        /// throw.
        /// </summary>
        public bool writeSmartPhoneUIFile(int size, Byte[] mms,
            ProcessStatusControl stCtrl = null)
        {
            if (FlashSmartPhoneBlock == 0)
            {
                return false;
            }
            Byte[] buff = new Byte[size + 4];
            buff[0] = (Byte)(size >> 24);
            buff[1] = (Byte)(size >> 16);
            buff[2] = (Byte)(size >> 8);
            buff[3] = (Byte)(size);
            Array.Copy(mms, 0, buff, 4, size);
            return writeFlashByPageID(FlashSmartPhoneBlock * 64, size + 4, buff, stCtrl);
        }

        /// <summary>
        /// Same header format and write as writeSmartPhoneUIFile, applied to the configuration
        /// area; readConfigureFile reads the result.
        /// </summary>
        public bool writeConfigureFile(int size, Byte[] mms,
        ProcessStatusControl stCtrl = null)
        {
            if (FlashConfigureBlock == 0)
            {
                return false;
            }
            Byte[] buff = new Byte[size + 4];
            buff[0] = (Byte)(size >> 24);
            buff[1] = (Byte)(size >> 16);
            buff[2] = (Byte)(size >> 8);
            buff[3] = (Byte)(size);
            Array.Copy(mms, 0, buff, 4, size);
            return writeFlashByPageID(FlashConfigureBlock * 64, size + 4, buff, stCtrl);
        }

        /// <summary>
        /// Writes the content as is, with no length header, starting at the first page of the
        /// firmware area.
        /// </summary>
        public bool writeFirmwareUpdateContent(int size, Byte[] mms, ProcessStatusControl stCtrl = null)
        {
            if (FlashFirmwareBlock == 0)
            {
                return false;
            }
            return writeFlashByPageID(FlashFirmwareBlock * 64, size, mms, stCtrl);
        }

        /// <summary>
        /// Fills the 0x400-byte payload of a write command (tgr from index 6) with the unit of src
        /// that starts at offset. Wherever src runs out, the payload is padded with 0xFF; e.g. a
        /// 1500-byte src at offset 1024 copies 476 bytes and pads 548.
        /// </summary>
        private void appendWEF2(Byte[] src, Byte[] tgr, int offset)
        {
            if (src.Length >= offset + 0x400)
            {
                Array.Copy(src, offset, tgr, 6, 0x400);
            }
            else
            {
                // The offset is already past the end of src, so the whole unit becomes 0xFF.
                if (src.Length < offset)
                {
                    for (Int32 i = 0; i < 0x400; i++)
                    {
                        tgr[6 + i] = 0xFF;
                    }
                }
                else
                {
                    for (Int32 i = 0; i < 0x400; i++)
                    {
                        if (offset + i < src.Length)
                        {
                            tgr[6 + i] = src[offset + i];
                        }
                        else
                        {
                            tgr[6 + i] = 0xFF;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes size bytes of mms from startPage onward, one 0x400-byte unit per c0 2a command.
        /// It waits up to 5000 ms for each reply before sending the next. size is rounded up to a
        /// whole page, and the part beyond mms is filled with 0xFF. Returns false on cancellation,
        /// on a missing reply or on a reply under 12 bytes; units written before that stay written.
        /// </summary>
        public bool writeFlashByPageID(int startPage, int size, Byte[] mms, ProcessStatusControl stCtrl = null)
        {
            int cnt = 0;
            byte[] res;
            DateTime DT;
            ulong flashAddress = ((ulong)startPage << 1);
            Byte[] b = new Byte[0x400 + 6];
            b[0] = 0xc0;
            b[1] = 0x2a;
            UInt32 Seq = 0;
            if (size % 0x800 > 0)
            {
                size = size + (0x800 - size % 0x800);
            }
            while (cnt < size)
            {
                if (stCtrl != null && stCtrl.isCancel())
                {
                    return false;
                }
                b[2] = (byte)(flashAddress);
                b[3] = (byte)(flashAddress >> 8);
                b[4] = (byte)(flashAddress >> 16);
                b[5] = (byte)(flashAddress >> 24);
                // appendWEF2 puts the unit at byte offset cnt into the payload, after the address
                // bytes just set.
                appendWEF2(mms, b, cnt);
                // Write commands go out on the plain ChannelID, unlike the read and maintenance
                // commands.
                Seq = physicalLaer.sendCodes(ChannelID, b);
                flashAddress = flashAddress + 1;
                cnt += 0x400;
                if (stCtrl != null)
                {
                    stCtrl.setPercentage(((double)cnt) / size);
                }
                if (!physicalLaer.checkResponse(ChannelID, Seq, out res, out DT, 5000))
                {
                    return false;
                }
                if (res.Length < 12)
                {
                    return false;
                }
                if (stCtrl != null && stCtrl.isCancel())
                {
                    return false;
                }
            }
            // True only when the rounded size covers all of mms. A size shorter than the array by
            // more than the padding returns false even though every requested unit was written;
            // e.g. size 0x800 with a 0x1000-byte array writes one page and then returns false.
            return size >= mms.Length;
        }

        /// <summary>
        /// Sends one c0 2b 01 command with cacheIndex little-endian in bytes 3–6 and the low byte
        /// of fdata in every payload byte after those. Succeeds on a reply of at least 12 bytes
        /// within 5000 ms.
        /// </summary>
        public bool writeCache(int cacheIndex, int fdata, ProcessStatusControl stCtrl = null)
        {
            byte[] res;
            DateTime DT;
            byte[] b = new Byte[0x400 + 6];
            b[0] = 0xc0;
            b[1] = 0x2b;
            for (int i = 0; i < 0x400; i++)
            {
                b[6 + i] = (byte)fdata;
            }
            UInt32 Seq = 0;
            if (stCtrl != null && stCtrl.isCancel())
            {
                return false;
            }
            b[2] = 0x01;
            b[3] = (byte)(cacheIndex);
            b[4] = (byte)(cacheIndex >> 8);
            b[5] = (byte)(cacheIndex >> 16);
            b[6] = (byte)(cacheIndex >> 24);
            Seq = physicalLaer.sendCodes((UInt16)(ChannelID | 0x8000), b);
            if (!physicalLaer.checkResponse(ChannelID, Seq, out res, out DT, 5000))
            {
                return false;
            }
            if (res.Length < 12)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends c0 2b 02 with the index and appends the reply's data to mms, using the same two
        /// reply formats as readFlashByPageID. Success is judged on the whole stream length
        /// reaching 0x400, so mms should start empty.
        /// </summary>
        public bool readCache(int cacheIndex, MemoryStream mms, ProcessStatusControl stCtrl = null)
        {
            byte[] res;
            DateTime DT;
            List<Byte> b = new List<byte>();
            b.Add(0xc0);
            b.Add(0x2b);
            b.Add(0x02);
            b.Add((byte)(cacheIndex));
            b.Add((byte)(cacheIndex >> 8));
            b.Add((byte)(cacheIndex >> 16));
            b.Add((byte)(cacheIndex >> 24));
            UInt32 Seq = physicalLaer.sendCodes((UInt16)(ChannelID | 0x8000), b);
            if (physicalLaer.checkResponse(ChannelID, Seq, out res, out DT, 1000) && res.Length >= 524)
            {
                int length = 0;
                if (res[2] == 0xff)
                {
                    length = 0xff & res[3];
                    length = (length << 8) + (0xff & res[4]);
                    length = length - 14;
                    if (res.Length >= (length + 16))
                    {
                        mms.Write(res, 16, length);
                    }
                }
                else
                {
                    length = res[2] - 6;
                    mms.Write(res, 8, length);
                }
            }

            return mms.Length >= (0x400);
        }

        /// <summary>
        /// Sends c0 2b 04 with pageID as given, without the doubling readFlashByPageID applies, and
        /// returns the first data byte of the reply. A failed or short reply returns 0, which looks
        /// the same as a reply whose first data byte is 0.
        /// </summary>
        public UInt32 readFlashToCache(int pageID, ProcessStatusControl stCtrl = null)
        {
            byte[] res;
            DateTime DT;
            List<Byte> b = new List<byte>();
            b.Add(0xc0);
            b.Add(0x2b);
            b.Add(0x04);

            b.Add((byte)(pageID));
            b.Add((byte)(pageID >> 8));
            b.Add((byte)(pageID >> 16));
            b.Add((byte)(pageID >> 24));
            UInt32 Seq = physicalLaer.sendCodes((UInt16)(ChannelID | 0x8000), b);
            if (physicalLaer.checkResponse(ChannelID, Seq, out res, out DT, 1000) && res.Length >= 16)
            {
                int length = 0;
                if (res[2] == 0xff)
                {
                    length = 0xff & res[3];
                    length = (length << 8) + (0xff & res[4]);
                    length = length - 14;
                    if (res.Length >= (length + 16))
                    {
                        return res[16];
                    }
                }
                else
                {
                    length = res[2] - 6;
                    return res[8];
                }
            }
            return 0;
        }

        /// <summary>
        /// Sends c0 2b 00 with pageID as given; callers pass block*64. Succeeds when a reply of at
        /// least 15 bytes arrives within 1000 ms and the 32-bit little-endian value in bytes 10–13
        /// is 0.
        /// </summary>
        public bool eraseBlockByPageID(int pageID, ProcessStatusControl stCtrl = null)
        {
            byte[] res;
            DateTime DT;
            List<Byte> b = new List<byte>();
            b.Add(0xc0);
            b.Add(0x2b);
            b.Add(0x00);
            b.Add((byte)(pageID));
            b.Add((byte)(pageID >> 8));
            b.Add((byte)(pageID >> 16));
            b.Add((byte)(pageID >> 24));
            UInt32 Seq = physicalLaer.sendCodes((UInt16)(ChannelID | 0x8000), b);
            return (physicalLaer.checkResponse(ChannelID, Seq, out res, out DT, 1000) && res.Length >= (15) && (0 == (((res[13] << 8 | res[12]) << 8 | res[11]) << 8 | res[10])));
        }

        /// <summary>
        /// Sends c0 2b 80 with a block number; any reply of 2 or more bytes counts as success.
        /// reformatFlash calls it with the block that holds the new table, and initExtFlash then
        /// checks that table against the block number the device reports.
        /// </summary>
        private bool setDescriptionBlockNo(int startBlock, ProcessStatusControl stCtrl = null)
        {
            byte[] res;
            DateTime DT;
            List<Byte> b = new List<byte>();
            b.Add(0xc0);
            b.Add(0x2b);
            b.Add(0x80);
            b.Add((byte)(startBlock));
            b.Add((byte)(startBlock >> 8));
            b.Add((byte)(startBlock >> 16));
            b.Add((byte)(startBlock >> 24));
            UInt32 Seq = physicalLaer.sendCodes((UInt16)(ChannelID | 0x8000), b);
            return (physicalLaer.checkResponse(ChannelID, Seq, out res, out DT, 1000) && res.Length >= (2));

        }

        /// <summary>
        /// Queries all 2048 positions with c0 2b 05, pipelined one request ahead as in
        /// readFlashByPageID, and returns one flag per position. A flag is true when the reply is
        /// at least 140 bytes and byte 16 is 0xff. It is false otherwise, or when no reply comes
        /// within 1000 ms.
        /// </summary>
        private bool[] readBlockByte2048(ProcessStatusControl stCtrl = null)
        {
            MemoryStream ms = new MemoryStream();
            byte[] res;
            bool[] req = new bool[0x800];
            Int32 pos = 0;
            DateTime DT;
            List<Byte> s = new List<byte>();
            s.Add(0xc0);
            s.Add(0x2b);
            s.Add(0x05);
            s.Add((byte)(pos));
            s.Add((byte)(pos >> 8));
            s.Add((byte)(pos >> 16));
            s.Add((byte)(pos >> 24));
            UInt32 Seq = physicalLaer.sendCodes((UInt16)(ChannelID | 0x8000), s);
            // Handles positions 0 to 0x7FE; the reply for the last position, 0x7FF, is collected
            // after the loop.
            while (pos < 0x7FF)
            {
                req[pos] = true;
                Int32 np = pos + 1;
                s[3] = (byte)(np);
                s[4] = (byte)(np >> 8);
                s[5] = (byte)(np >> 16);
                s[6] = (byte)(np >> 24);
                UInt32 Seq1 = physicalLaer.sendCodes((UInt16)(ChannelID | 0x8000), s);

                if (physicalLaer.checkResponse(ChannelID, Seq, out res, out DT, 1000) && res.Length >= 140)
                {
                    if (res[12 + 4] == 0xff)
                    {
                        req[pos] = true;
                    }
                    else
                    {
                        req[pos] = false;
                    }
                }
                else
                {
                    req[pos] = false;
                }
                Seq = Seq1;

                if (stCtrl != null)
                {
                    stCtrl.setPercentage(pos / ((double)0x800));
                }
                pos++;
            }
            if (physicalLaer.checkResponse(ChannelID, Seq, out res, out DT, 1000) && res.Length >= 140)
            {
                if (res[4 + 12] == 0xff)
                {
                    req[pos] = true;
                }
                else
                {
                    req[pos] = false;
                }
            }
            else
            {
                req[pos] = false;
            }
            return req;
        }




        /// <summary>
        /// Scans the whole flash for bad blocks with four device-side passes and picks an area
        /// layout that avoids them. It writes the layout as a table to the first page of the first
        /// chosen block, registers that block with the device and reloads with initExtFlash(true).
        /// Returns false on cancellation or when writing, registering or reloading the table fails.
        /// </summary>
        public bool reformatFlash(ProcessStatusControl stCtrl = null)
        {
            int firstBlock = 0;
            int firmwareBlock = 0;
            int parameterBlock = 0;
            int smartphoneBlock = 0;
            int configureBlock = 0;
            if (stCtrl != null)
            {
                if (stCtrl.isCancel())
                {
                    return false;
                }
                stCtrl.setPercentage(0);
            }
            Byte[] newTables = new Byte[0x800];
            for (int i = 0; i < newTables.Length; i++)
            {
                newTables[i] = 0;
            }
            int erasedBlock = 0;
            int badBlock = 0;
            // Each scan returns the first failing page at or after the page given, and a value of
            // 0xFFFFFF or more ends the pass. The page's block is marked bad and the scan resumes
            // 64 pages after the reported page. A failed command returns -1, which also ends the
            // pass.
            erasedBlock = testFlashEraseAllBlocks(0, null);
            while (erasedBlock >= 0 && erasedBlock < 0xFFFFFF)
            {
                badBlock++;
                int gb = erasedBlock / 64;
                newTables[gb / 8] = (byte)(newTables[gb / 8] | (1 << (gb % 8)));
                erasedBlock = testFlashEraseAllBlocks(erasedBlock + 64, null);
            }
            if (stCtrl != null)
            {
                if (stCtrl.isCancel())
                {
                    return false;
                }
                stCtrl.setPercentage(0.1);
            }
            erasedBlock = testFlashAllWrite0(0, null);
            while (erasedBlock >= 0 && erasedBlock < 0xFFFFFF)
            {
                badBlock++;
                // The reported page is masked down to its block's first page before marking; e.g.
                // page 200 becomes 192 (block 3), and the next scan starts at 256.
                erasedBlock = (Int32)(erasedBlock & (0xFFFFFFFF - 63));
                int gb = erasedBlock / 64;
                newTables[gb / 8] = (byte)(newTables[gb / 8] | (1 << (gb % 8)));
                erasedBlock = testFlashAllWrite0(erasedBlock + 64, null);
            }
            if (stCtrl != null)
            {
                if (stCtrl.isCancel())
                {
                    return false;
                }
                stCtrl.setPercentage(0.5);
            }
            erasedBlock = testFlashEraseAllBlocks(0, null);
            while (erasedBlock >= 0 && erasedBlock < 0xFFFFFF)
            {
                badBlock++;
                int gb = erasedBlock / 64;
                newTables[gb / 8] = (byte)(newTables[gb / 8] | (1 << (gb % 8)));
                erasedBlock = testFlashEraseAllBlocks(erasedBlock + 64, null);
            }
            if (stCtrl != null)
            {
                if (stCtrl.isCancel())
                {
                    return false;
                }
                stCtrl.setPercentage(0.6);
            }
            erasedBlock = testFlashIsEmpty(0, null);
            while (erasedBlock >= 0 && erasedBlock < 0xFFFFFF)
            {
                badBlock++;
                erasedBlock = (Int32)(erasedBlock & (0xFFFFFFFF - 63));
                int gb = erasedBlock / 64;
                newTables[gb / 8] = (byte)(newTables[gb / 8] | (1 << (gb % 8)));
                erasedBlock = testFlashIsEmpty(erasedBlock + 64, null);
            }
            if (stCtrl != null)
            {
                if (stCtrl.isCancel())
                {
                    return false;
                }
                stCtrl.setPercentage(0.9);
            }
            //rebuildBadInfo
            for (int j = 0; j < newTables.Length * 8; j++)
            {
                // Chooses firstBlock: the first good block whose next three blocks are also good;
                // it stays 0 if none is found. E.g. with only block 2 bad, blocks 0 and 1 fail the
                // check and firstBlock is 3.
                if ((newTables[j / 8] & (1 << j % 8)) == 0)
                {
                    bool fb = true;
                    for (int k = j + 1; k < newTables.Length * 8 && k < j + 4; k++)
                    {
                        if ((newTables[k / 8] & (1 << k % 8)) != 0)
                        {
                            fb = false;
                            break;
                        }
                    }
                    if (fb)
                    {
                        firstBlock = j;
                        break;
                    }
                }
            }
            // Firmware goes directly after the table block. parameterBlock defaults to four blocks
            // after firstBlock for the case where the search below finds nothing.
            firmwareBlock = firstBlock + 1;
            parameterBlock = firstBlock + 4;
            // Parameters go to the first good block at or after firstBlock+4 whose next three
            // blocks are also good. That also makes the following block, the second slot
            // saveParameters uses, good. With only block 2 bad, this gives firstBlock 3, firmware
            // 4 and parameters 7.
            for (int k = firstBlock + 4; k < newTables.Length * 8; k++)
            {
                if ((newTables[k / 8] & (1 << k % 8)) == 0)
                {
                    bool sb = true;
                    for (int j = k + 1; j < newTables.Length * 8 && j < k + 4; j++)
                    {
                        if ((newTables[j / 8] & (1 << j % 8)) != 0)
                        {
                            sb = false;
                            break;
                        }
                    }
                    if (sb)
                    {
                        parameterBlock = k;
                        break;
                    }
                }
            }
            // Smartphone UI goes to the first good block at or after parameterBlock+4.
            // Configuration goes to the first good block at least 128 blocks past that. With no
            // bad blocks the layout is 0, 1, 4, 8 and 136.
            smartphoneBlock = parameterBlock + 4;
            for (int k = smartphoneBlock; k < newTables.Length * 8; k++)
            {
                if ((newTables[k / 8] & (1 << k % 8)) == 0)
                {
                    smartphoneBlock = k;
                    break;
                }
            }
            configureBlock = smartphoneBlock + 128;
            for (int k = configureBlock; k < newTables.Length * 8; k++)
            {
                if ((newTables[k / 8] & (1 << k % 8)) == 0)
                {
                    configureBlock = k;
                    break;
                }
            }
            // Stores the five block numbers little-endian at offsets 512–531, where initExtFlash
            // reads them back.
            newTables[512] = (byte)firstBlock;
            newTables[513] = (byte)(firstBlock >> 8);
            newTables[514] = (byte)(firstBlock >> 16);
            newTables[515] = (byte)(firstBlock >> 24);

            newTables[516] = (byte)firmwareBlock;
            newTables[517] = (byte)(firmwareBlock >> 8);
            newTables[518] = (byte)(firmwareBlock >> 16);
            newTables[519] = (byte)(firmwareBlock >> 24);

            newTables[520] = (byte)parameterBlock;
            newTables[521] = (byte)(parameterBlock >> 8);
            newTables[522] = (byte)(parameterBlock >> 16);
            newTables[523] = (byte)(parameterBlock >> 24);

            newTables[524] = (byte)smartphoneBlock;
            newTables[525] = (byte)(smartphoneBlock >> 8);
            newTables[526] = (byte)(smartphoneBlock >> 16);
            newTables[527] = (byte)(smartphoneBlock >> 24);

            newTables[528] = (byte)configureBlock;
            newTables[529] = (byte)(configureBlock >> 8);
            newTables[530] = (byte)(configureBlock >> 16);
            newTables[531] = (byte)(configureBlock >> 24);

            for (int i = 2000; i < 0x800; i++)
            {
                newTables[i] = 0xff;
            }
            // The table must be on flash before the block is registered and reloaded, because
            // initExtFlash reads it from the block the device reports.
            if (!writeFlashByPageID(firstBlock * 64, 0x800, newTables, stCtrl))
            {
                return false;
            }
            if (!setDescriptionBlockNo(firstBlock, stCtrl))
            {
                return false;
            }
            return initExtFlash(true);
        }

        /// <summary>
        /// Loads the layout: asks the device (c0 28) for the description block, reads that block's
        /// first page into FlashTables and takes the area block numbers from it. Without ForceInit,
        /// a nonzero FlashFirmwareBlock counts as already loaded and nothing is sent. Returns false
        /// on no reply, a reply of 27 bytes or fewer, an unreadable page, a table whose own block
        /// number differs from the reported one, or two areas sharing a block.
        /// </summary>
        public bool initExtFlash(bool ForceInit = false)
        {
            if (!ForceInit && FlashFirmwareBlock != 0)
            {
                return true;
            }
            byte[] res;
            DateTime DT;
            List<Byte> b = new List<byte>();
            b.Add(0xc0);
            b.Add(0x28);
            UInt32 Seq = physicalLaer.sendCodes((UInt16)(ChannelID | 0x8000), b);
            if (!physicalLaer.checkResponse(ChannelID, Seq, out res, out DT, 1000))
            {
                return false;
            }
            if (res.Length <= 27)
            {
                return false;
            }
            UInt32 pos = 0;
            UInt32 fid = (((((((((UInt32)(res[15])) << 8) | res[14]) << 8) | res[13])) << 8) | res[12]);
            UInt32 version = (((((((((UInt32)(res[19])) << 8) | res[18]) << 8) | res[17])) << 8) | res[16]);
            UInt32 type = (((((((((UInt32)(res[23])) << 8) | res[22]) << 8) | res[21])) << 8) | res[20]);
            // Bytes 24–27 of the reply hold the description block number, little-endian.
            pos = res[27];
            pos = ((((((pos << 8) | res[26]) << 8) | res[25]) << 8) | res[24]);

            FlashFirstBlock = ((Int32)pos);
            MemoryStream mms = new MemoryStream();
            if (!readFlashByPageID((Int32)pos * 64, 0x800, mms, null))
            {
                return false;
            }
            byte[] bs = mms.GetBuffer();
            // GetBuffer can return an array longer than 0x800; it replaces FlashTables as it is,
            // and only offsets 512–531 are read from it.
            if (bs != null && bs.Length >= 0x800)
            {
                FlashTables = bs;
            }

            pos = FlashTables[515];
            pos = (((((pos << 8) | FlashTables[514]) << 8) | FlashTables[513]) << 8) | FlashTables[512];
            // Cross-check between the page just read and the block the device named.
            if (FlashFirstBlock != (Int32)pos)
            {
                return false;
            }


            FlashFirmwareBlock = FlashTables[519];
            FlashFirmwareBlock = (((((FlashFirmwareBlock << 8) | FlashTables[518]) << 8) | FlashTables[517]) << 8) | FlashTables[516];
            FlashParameterBlock = FlashTables[523];
            FlashParameterBlock = (((((FlashParameterBlock << 8) | FlashTables[522]) << 8) | FlashTables[521]) << 8) | FlashTables[520];
            FlashSmartPhoneBlock = FlashTables[527];
            FlashSmartPhoneBlock = (((((FlashSmartPhoneBlock << 8) | FlashTables[526]) << 8) | FlashTables[525]) << 8) | FlashTables[524];
            FlashConfigureBlock = FlashTables[531];
            FlashConfigureBlock = (((((FlashConfigureBlock << 8) | FlashTables[530]) << 8) | FlashTables[529]) << 8) | FlashTables[528];
            // Rejects any layout in which two of the four areas share a block.
            if (FlashFirmwareBlock == FlashParameterBlock ||
                FlashFirmwareBlock == FlashSmartPhoneBlock ||
                FlashFirmwareBlock == FlashConfigureBlock ||
                FlashParameterBlock == FlashSmartPhoneBlock ||
                FlashParameterBlock == FlashConfigureBlock ||
                FlashSmartPhoneBlock == FlashConfigureBlock)
            {
                return false;
            }
            return true;

        }


        /// <summary>
        /// Sends c0 2b fa with a start page and waits up to 60000 ms. Returns the page value in
        /// bytes 10–13, or -1 on no reply or on a reply under 15 bytes; reformatFlash shows how the
        /// value is used.
        /// </summary>
        public int testFlashEraseAllBlocks(int startBlock, ProcessStatusControl stCtrl = null)
        {
            byte[] res;
            DateTime DT;
            List<Byte> b = new List<byte>();
            b.Add(0xc0);
            b.Add(0x2b);
            b.Add(0xfa);
            b.Add((byte)startBlock);
            b.Add((byte)(startBlock >> 8));
            b.Add((byte)(startBlock >> 16));
            b.Add((byte)(startBlock >> 24));
            UInt32 Seq = physicalLaer.sendCodes((UInt16)(ChannelID | 0x8000), b);
            if (physicalLaer.checkResponse(ChannelID, Seq, out res, out DT, 60000))
            {
                if (res.Length < (11 + 4))
                {
                    return -1;
                }
                // Big-endian here, unlike the little-endian value eraseBlockByPageID reads from
                // the same bytes.
                return res[10] << 24 | res[11] << 16 | res[12] << 8 | res[13];
            }

            return -1;
        }

        /// <summary>
        /// Same request and result handling as testFlashEraseAllBlocks, with sub-code fb.
        /// </summary>
        public int testFlashIsEmpty(int startBlock, ProcessStatusControl stCtrl = null)
        {
            byte[] res;
            DateTime DT;
            List<Byte> b = new List<byte>();
            b.Add(0xc0);
            b.Add(0x2b);
            b.Add(0xfb);
            b.Add((byte)startBlock);
            b.Add((byte)(startBlock >> 8));
            b.Add((byte)(startBlock >> 16));
            b.Add((byte)(startBlock >> 24));
            UInt32 Seq = physicalLaer.sendCodes((UInt16)(ChannelID | 0x8000), b);
            if (physicalLaer.checkResponse(ChannelID, Seq, out res, out DT, 60000))
            {
                if (res.Length < (11 + 4))
                {
                    return -1;
                }
                return res[10] << 24 | res[11] << 16 | res[12] << 8 | res[13];
            }
            return -1;
        }


        /// <summary>
        /// Same request and result handling as testFlashEraseAllBlocks, with sub-code fc.
        /// </summary>
        public int testFlashAllWrite0(int startBlock, ProcessStatusControl stCtrl = null)
        {
            byte[] res;
            DateTime DT;
            List<Byte> b = new List<byte>();
            b.Add(0xc0);
            b.Add(0x2b);
            b.Add(0xfc);

            b.Add((byte)startBlock);
            b.Add((byte)(startBlock >> 8));
            b.Add((byte)(startBlock >> 16));
            b.Add((byte)(startBlock >> 24));
            UInt32 Seq = physicalLaer.sendCodes((UInt16)(ChannelID | 0x8000), b);
            if (physicalLaer.checkResponse(ChannelID, Seq, out res, out DT, 60000))
            {
                if (res.Length < (11 + 4))
                {
                    return -1;
                }
                return res[10] << 24 | res[11] << 16 | res[12] << 8 | res[13];
            }
            return -1;
        }

        /// <summary>
        /// Records which of the two parameter slots, FlashParameterBlock or the block after it,
        /// holds the data now in CacheParameter. initParameters sets it and saveParameters flips
        /// it. Its starting value 0 matches neither slot, so a save without a prior load goes to
        /// FlashParameterBlock.
        /// </summary>
        private Int32 FlashParameterBlock_P = 0;

        /// <summary>
        /// In-memory parameter table edited by setParameter and read by getParameter, and written
        /// whole by saveParameters. Entry i occupies bytes i*128 through i*128+127.
        /// </summary>
        private Byte[] CacheParameter = new byte[0x8000];
        /// <summary>
        /// Stripped from both ends of a decoded entry, so the zero padding setParameter adds does
        /// not show in the result.
        /// </summary>
        private static char[] TRIMchars = {'\0', ' ', '\u00ff', '\uFFFF', '\t', '\r', '\n' };
        /// <summary>
        /// Chooses a slot by checking the first byte of page 63 of each block, where a value of
        /// 0xFF means the slot is not marked. It then loads that slot's data into CacheParameter
        /// and records the slot in FlashParameterBlock_P.
        /// </summary>
        public bool initParameters(bool ForceReload = false, ProcessStatusControl stCtrl = null)
        {
            if (FlashParameterBlock == 0)
            {
                return false;
            }

            int bi = FlashParameterBlock;
            MemoryStream ms = new MemoryStream();
            // Page 63 is the last page of the block, where saveParameters puts its zero mark. The
            // 1024 bytes requested are rounded up to a full page.
            if (!readFlashByPageID(bi * 64 + 63, 1024, ms))
            {
                return false;
            }
            if (ms.GetBuffer()[0] == 0xFF)
            {
                bi = bi + 1;
                ms.SetLength(0);
                if (!readFlashByPageID(bi * 64 + 63, 1024, ms))
                {
                    return false;
                }
                if (ms.GetBuffer()[0] == 0xFF)
                {
                    return false;
                }
            }
            FlashParameterBlock_P = bi;
            ms.SetLength(0);
            // Loads 0x8000 bytes, 256 entries of 128 bytes. The parameter index accessors allow
            // only indexes that fit within this buffer.
            if(!readFlashByPageID(bi*64,CacheParameter.Length,ms))
            {
                return false;
            }   
            byte[] dati = ms.GetBuffer();
            
            // Copies at most CacheParameter.Length bytes, whatever size the stream's buffer has.
            if(dati.Length>CacheParameter.Length)
            { 
                Array.Copy(dati, CacheParameter, CacheParameter.Length);
            }
            else
            {
                Array.Copy(dati, CacheParameter, dati.Length);
            }
            return true;
        }

        /// <summary>
        /// Decodes entry index as UTF-8 from its 128 bytes and trims TRIMchars; e.g. index 3 reads
        /// bytes 384–511. Indexes outside 0..255 give an empty string, because only 256 entries fit
        /// the cache, which is tighter than the 900 limit.
        /// </summary>
        public string getParameter(int index)
        {
            if (index < 0 || index > 900 || index >= (CacheParameter.Length >> 7))
            {
                return "";
            }
            return Encoding.UTF8.GetString(CacheParameter, (index << 7), 128).Trim(TRIMchars);
        }

        /// <summary>
        /// Changes only CacheParameter, so saveParameters must run for the flash to change. Uses
        /// the same index range as getParameter and returns false outside it.
        /// </summary>
        public bool setParameter(int index, string str)
        {
            if (index < 0 || index > 900 || index >= (CacheParameter.Length >> 7))
            {
                return false;
            }
            // The UTF-8 form is cut to 128 bytes, and shorter values are padded with zeros, so no
            // bytes of an earlier, longer value remain.
            byte[] bs = Encoding.UTF8.GetBytes(str);
            int len = bs.Length;
            if (len > 128)
            {
                len = 128;
            }
            Array.Copy(bs,0,CacheParameter,index<<7,len);
            if(len<128)
            {
                for(;len<128;len++)
                {
                    CacheParameter[(index << 7) + len] = 0;
                }
            }
            return true;

        }
        /// <summary>
        /// Writes to the slot not currently in use, then marks it valid by writing zeros to page
        /// 63, and only after that erases the other slot. A power loss or a failed erase there
        /// leaves both slots marked valid, and a load then takes block P even when it is the older
        /// copy; a failed erase returns false.
        /// </summary>
        public bool saveParameters()
        {
            // Picks the slot not in use. E.g. with FlashParameterBlock 7 and P 7, the 0x8000 bytes
            // go to block 8 (pages 512–527), the zero mark goes to page 575, and block 7 is erased
            // at page 448.
            if (FlashParameterBlock_P == FlashParameterBlock)
            {
                FlashParameterBlock_P = FlashParameterBlock + 1;
            }
            else
            {
                FlashParameterBlock_P = FlashParameterBlock;
            }
            if (!writeFlashByPageID(FlashParameterBlock_P * 64, CacheParameter.Length, CacheParameter))
            {
                return false;
            }
            if (!writeFlashByPageID(FlashParameterBlock_P * 64 + 63, empty.Length, empty))
            {
                return false;
            }
            // eraseBlockByPageID takes a page number, hence the multiplication by 64.
            if (FlashParameterBlock_P == FlashParameterBlock)
            {
                return eraseBlockByPageID((FlashParameterBlock_P + 1) * 64);
            }
            else
            {
                return eraseBlockByPageID(FlashParameterBlock * 64);
            }
        }

        /// <summary>
        /// Writes a length-prefixed file (4-byte big-endian size, as in writeSmartPhoneUIFile)
        /// starting at the first page of FlashParameterBlock, the same block initParameters and
        /// saveParameters use as a slot. Refuses when the array plus 8 bytes exceeds 0x80000 (512
        /// KiB); the check uses mms.Length, not size.
        /// </summary>
        public bool writeParameterFile(int size, Byte[] mms, ProcessStatusControl stCtrl = null)
        {
            if (FlashParameterBlock == 0)
            {
                return false;
            }
            if (mms.Length + 8 > 0x80000)
            {
                return false;
            }
            Byte[] buff = new Byte[size + 4];
            buff[0] = (Byte)(size >> 24);
            buff[1] = (Byte)(size >> 16);
            buff[2] = (Byte)(size >> 8);
            buff[3] = (Byte)(size);
            Array.Copy(mms, 0, buff, 4, size);
            return writeFlashByPageID(FlashParameterBlock * 64, size + 4, buff, stCtrl);
        }

        /// <summary>
        /// Reads the file written by writeParameterFile with the same steps as
        /// readSmartPhoneUIFile. The limit is 0x80000 - 8 bytes, matching the size check in that
        /// writer.
        /// </summary>
        public bool readParamterFile(MemoryStream mms, ProcessStatusControl stCtrl = null)
        {
            if (FlashParameterBlock == 0)
            {
                return false;
            }
            MemoryStream ms = new MemoryStream();
            if (!readFlashByPageID(FlashParameterBlock * 64, 0x800, ms, stCtrl))
            {
                return false;
            }
            byte[] result = ms.GetBuffer();
            int fileSize = 0;
            fileSize = (fileSize << 8) + (0xff & result[0]);
            fileSize = (fileSize << 8) + (0xff & result[1]);
            fileSize = (fileSize << 8) + (0xff & result[2]);
            fileSize = (fileSize << 8) + (0xff & result[3]);
            if (fileSize < 0 || fileSize > 0x80000 - 8)
            {
                return false;
            }
            if (fileSize <= (0x800 - 4))
            {
                if (fileSize > result.Length - 4)
                {
                    fileSize = result.Length - 4;
                }
                mms.Write(result, 4, fileSize);
                return true;
            }
            mms.Write(result, 4, 0x800 - 4);
            if (!readFlashByPageID(FlashParameterBlock * 64 + 1, fileSize - (0x800 - 4), mms, stCtrl))
            {
                return false;
            }
            mms.SetLength(fileSize);
            return true;
        }

        /// <summary>
        /// One page of zeros, filled in the constructor and written by saveParameters as a slot's
        /// valid mark.
        /// </summary>
        private Byte[] empty = new Byte[0x800];

    }
}
