/*
 * Wraps the device's file-control command group as blocking request and reply calls over a shared
 * LORBETOR3Server. Each single-request method builds a LORBETOR3CMD with a random serial, op-code
 * type FUNC_TYPE_FILE_CONTROL and its own op code. It packs its arguments into Content at fixed
 * byte offsets and sends the command through sendCMDAndWaitReply. The reply is used only when it
 * is non-null, has status FUNC_STATE_OK_WITH_REPLY and is long enough for the field read back;
 * otherwise the method returns 0, an empty array or false. The whole-file helpers loop over these
 * calls: reads request 1024-byte chunks, and writes set the remote size first and then send
 * 256-byte pieces.
 */
using mivanor.jalrevo.dali.util;
using System;
using System.IO;

namespace mivanor.jalrevo.implement.v3old
{
    /// <summary>
    /// File Controller for LORBETOR3 V3
    /// </summary>
    public class LORBETOR3FileController
    {
        /// <summary>
        /// Connection used by every request: it supplies both the random serial source and
        /// sendCMDAndWaitReply. It is set once in the constructor.
        /// </summary>
        private LORBETOR3Server server;
        public LORBETOR3FileController(LORBETOR3Server sv)
        {
            this.server = sv;
        }
        /// <summary>
        /// FUNC_TYPE_FILE_CONTROL is the op-code type for the whole group. The values after it are
        /// op codes within that group, numbered 0 to 15, and formatDisk uses 16 directly.
        /// </summary>
        public static readonly int FUNC_TYPE_FILE_CONTROL = 2;
        public static readonly int FUNC_TYPE_FILE_CONTROL_GET_DISK_SIZE = 0;
        public static readonly int FUNC_TYPE_FILE_CONTROL_GET_DISK_FREE_SIZE = 1;
        public static readonly int FUNC_TYPE_FILE_CONTROL_GET_FILE_COUNT = 2;
        public static readonly int FUNC_TYPE_FILE_CONTROL_SET_FILE_COUNT = 3;
        public static readonly int FUNC_TYPE_FILE_CONTROL_READ_FILE = 4;
        public static readonly int FUNC_TYPE_FILE_CONTROL_WRITE_FILE = 5;
        public static readonly int FUNC_TYPE_FILE_CONTROL_GET_FILE_SIZE = 6;
        public static readonly int FUNC_TYPE_FILE_CONTROL_SET_FILE_SIZE = 7;
        public static readonly int FUNC_TYPE_FILE_CONTROL_GET_FILE_MAXSIZE = 8;
        public static readonly int FUNC_TYPE_FILE_CONTROL_READ_CONF_FILE = 9;
        public static readonly int FUNC_TYPE_FILE_CONTROL_WRITE_CONF_FILE = 10;
        public static readonly int FUNC_TYPE_FILE_CONTROL_GET_CONF_FILE_SIZE = 11;
        public static readonly int FUNC_TYPE_FILE_CONTROL_SET_CONF_FILE_SIZE = 12;
        public static readonly int FUNC_TYPE_FILE_CONTROL_GET_PARAMETER_SIZE = 13;
        public static readonly int FUNC_TYPE_FILE_CONTROL_GET_PARAMETER_DATA = 14;
        public static readonly int FUNC_TYPE_FILE_CONTROL_SET_PARAMETER_DATA = 15;
        /// <summary>
        /// Sends a request with no body and reads a 64-bit value from reply offset 0, so the reply
        /// must carry at least 8 bytes. Any failure also returns 0, which looks the same as a
        /// reported size of zero.
        /// </summary>
        public ulong getDiskSize()
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            // The random int is cast to ushort, which keeps only its low 16 bits, so serials are
            // not guaranteed to differ between calls.
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_GET_DISK_SIZE;
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 8)
            {
                return rp.asLong(0);
            }
            return 0;
        }
        /// <summary>
        /// Same exchange as getDiskSize but with the free-size op code: the reply needs at least 8
        /// bytes, the 64-bit value is read at offset 0, and failure returns 0.
        /// </summary>
        public ulong getDiskFreeSize()
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_GET_DISK_FREE_SIZE;
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 8)
            {
                return rp.asLong(0);
            }
            return 0;
        }
        /// <summary>
        /// Reads a 32-bit count at reply offset 0. The reply needs at least 4 bytes; otherwise the
        /// result is 0.
        /// </summary>
        public uint getGenericFileCount()
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_GET_FILE_COUNT;
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 4)
            {
                return rp.asInt(0);
            }
            return 0;
        }
        /// <summary>
        /// Sends cnt as a 4-byte body and returns the 32-bit value the device replies with, not cnt
        /// itself. A result of 0 can mean a failed or short reply or a reply value of 0.
        /// </summary>
        public uint setGenericFileCount(uint cnt)
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_SET_FILE_COUNT;
            cmd.Content = new byte[4];
            cmd.setUINTContent(0, cnt);
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 4)
            {
                return rp.asInt(0);
            }
            return 0;
        }
        /// <summary>
        /// Requests length bytes from offset start of file fid with a 12-byte body holding fid,
        /// start and length at offsets 0, 4 and 8. The size of the copied reply is returned, and an
        /// empty or failed reply gives 0, which the whole-file reader takes as the end of data.
        /// </summary>
        public uint readGenericFile(uint fid, uint start, uint length, byte[] target, uint targetoffset)
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_READ_FILE;
            cmd.Content = new byte[12];
            cmd.setUINTContent(0, fid);
            cmd.setUINTContent(4, start);
            cmd.setUINTContent(8, length);
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 1)
            {
                // The copy length is the reply size, not the requested length, so target needs
                // room for the whole reply from targetoffset or Array.Copy throws.
                Array.Copy(rp.Content, 0, target, targetoffset, rp.Content.Length);
                return (uint)rp.Content.Length;
            }
            return 0;
        }

        /// <summary>
        /// Copies file fid into outs by requesting 1024-byte chunks at the running offset until a
        /// chunk comes back empty. fs is used only for progress. Example: a 2500-byte file arrives
        /// as 1024, 1024 and 452 bytes, the fourth request returns 0, and the method returns 2500.
        /// A failed request midway also ends the loop, so the result can be shorter than fs.
        /// </summary>
        public uint readGenericWholeFile(uint fid, Stream outs, ProcessStatusControl stCtrl = null)
        {
            uint fs = getGenericFileSize(fid);
            byte[] buf = new byte[1024];
            uint readed = 0;
            uint currently_readed = 0;
            do
            {
                if (stCtrl != null)
                {
                    // Progress is reported before each request. The pass that gets the empty reply
                    // therefore reports readed/fs, which is 1.0 when the full size arrived.
                    stCtrl.setPercentage(readed / (double)fs);
                }
                currently_readed = this.readGenericFile(fid, readed, (UInt32)buf.Length, buf, 0);
                readed += currently_readed;
                if (currently_readed > 0)
                {
                    outs.Write(buf, 0, (int)currently_readed);
                }
            }
            while (currently_readed > 0);
            // Sets outs to exactly readed bytes, so a reused stream loses any older content beyond
            // that length.
            outs.SetLength(readed);
            return readed;
        }
        /// <summary>
        /// Uploads stream outs, read from its start, into file fid and returns the number of bytes
        /// the device acknowledged. The remote size is set to the stream length before any data is
        /// sent, and that reply is not checked. Example: a 600-byte stream goes out as 256, 256 and
        /// 88 bytes. After that Read returns 0, but a zero-length write is still sent, because the
        /// loop ends only when a write reports 0 bytes.
        /// </summary>
        public uint writeGenericWholeFile(uint fid, Stream outs, ProcessStatusControl stCtrl = null)
        {
            byte[] buf = new byte[256];
            uint wt_start = 0;
            uint writed = 0;
            uint fs = (uint)outs.Length;
            this.setGenericFileSize(fid, (uint)outs.Length);
            do
            {
                if (stCtrl != null)
                {
                    stCtrl.setPercentage(wt_start / (double)fs);
                }
                // Seeking to wt_start on every pass means that if the device acknowledges fewer
                // bytes than were sent, the rest is read again and resent next time. The stream
                // must therefore support Seek.
                outs.Seek(wt_start, SeekOrigin.Begin);
                writed = (uint)outs.Read(buf, 0, buf.Length);
                // writed is replaced by the device's count, and only that count moves the offset
                // and decides when the loop ends.
                writed = this.writeGenericFile(fid, wt_start, buf, 0, writed);
                wt_start += writed;
            }
            while (writed > 0);
            return wt_start;
        }

        /// <summary>
        /// The body is a 12-byte header holding fid, start and length at offsets 0, 4 and 8,
        /// followed by length bytes from target starting at targetoffset. target must hold
        /// targetoffset + length bytes or the copy loop throws. The result is the device's 32-bit
        /// count, or 0 on a failed or short reply.
        /// </summary>
        public uint writeGenericFile(uint fid, uint start, byte[] target, uint targetoffset, uint length)
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_WRITE_FILE;
            cmd.Content = new byte[12 + length];
            cmd.setUINTContent(0, fid);
            cmd.setUINTContent(4, start);
            cmd.setUINTContent(8, length);
            for (int i = 0; i < length; i++)
            {
                cmd.Content[12 + i] = target[targetoffset + i];
            }
            
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 4)
            {
                return rp.asInt(0);
            }

            return 0;
        }

        /// <summary>
        /// Sends fid as a 4-byte body and returns the 32-bit size from the reply. A result of 0
        /// covers both an empty file and any failure.
        /// </summary>
        public uint getGenericFileSize(uint fid)
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_GET_FILE_SIZE;
            cmd.Content = new byte[4];
            cmd.setUINTContent(0, fid);
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 4)
            {
                return rp.asInt(0);
            }
            return 0;
        }
        /// <summary>
        /// The 8-byte body holds fid, then newsize. The result is the device's 32-bit reply value,
        /// or 0 when the reply is missing, not OK or shorter than 4 bytes.
        /// </summary>
        public uint setGenericFileSize(uint fid, uint newsize)
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_SET_FILE_SIZE;
            cmd.Content = new byte[8];
            cmd.setUINTContent(0, fid);
            cmd.setUINTContent(4, newsize);
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 4)
            {
                return rp.asInt(0);
            }
            return 0;
        }
        /// <summary>
        /// Request with no body that returns the 32-bit value at reply offset 0, or 0 on failure.
        /// </summary>
        public uint getGenericFileMaxSize()
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_GET_FILE_MAXSIZE;
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 4)
            {
                return rp.asInt(0);
            }
            return 0;
        }
        // config file section
        public uint readConfigurationFile(uint start, uint length, byte[] target, uint targetoffset)
        {
            // Same as readGenericFile but without a file id, so the body is only start and length
            // (8 bytes). The whole reply is copied into target at targetoffset and its size is
            // returned.
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_READ_CONF_FILE;
            cmd.Content = new byte[8];
            cmd.setUINTContent(0, start);
            cmd.setUINTContent(4, length);
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 1)
            {
                Array.Copy(rp.Content, 0, target, targetoffset, rp.Content.Length);
                return (uint)rp.Content.Length;
            }
            return 0;
        }
        /// <summary>
        /// Same chunk loop as readGenericWholeFile, applied to the configuration file. It requests
        /// 1024 bytes at a time until a request returns 0, appends each chunk to outs, reports
        /// progress against getConfigurationFileSize, and finally cuts outs to the total.
        /// </summary>
        public uint readConfigurationWholeFile(Stream outs, ProcessStatusControl stCtrl = null)
        {
            uint fs = getConfigurationFileSize();
            byte[] buf = new byte[1024];
            uint readed = 0;
            uint currently_readed = 0;
            do
            {
                if (stCtrl != null)
                {
                    stCtrl.setPercentage(readed / (double)fs);
                }
                currently_readed = this.readConfigurationFile(readed, (UInt32)buf.Length, buf, 0);
                readed += currently_readed;
                if (currently_readed > 0)
                {
                    outs.Write(buf, 0, (int)currently_readed);
                }
            }
            while (currently_readed > 0);
            outs.SetLength(readed);
            return readed;
        }
        /// <summary>
        /// Mirror of writeGenericWholeFile. It sets the configuration file size to the stream
        /// length, then sends 256-byte pieces from the start of outs, seeking back to the
        /// acknowledged offset each pass, until a write reports 0 bytes.
        /// </summary>
        public uint writeConfigurationWholeFile(Stream outs, ProcessStatusControl stCtrl = null)
        {
            byte[] buf = new byte[256];
            uint wt_start = 0;
            uint writed = 0;
            uint fs = (uint)outs.Length;
            this.setConfigurationFileSize((uint)outs.Length);
            do
            {
                if (stCtrl != null)
                {
                    stCtrl.setPercentage(wt_start / (double)fs);
                }
                outs.Seek(wt_start, SeekOrigin.Begin);
                writed = (uint)outs.Read(buf, 0, buf.Length);
                writed = this.writeConfigurationFile(wt_start, buf, 0, writed);
                wt_start += writed;
            }
            while (writed > 0);
            return wt_start;
        }

        /// <summary>
        /// The body is an 8-byte header (start, length) followed by length bytes from target at
        /// targetoffset. The result is the device's 32-bit count, or 0.
        /// </summary>
        public uint writeConfigurationFile(uint start, byte[] target, uint targetoffset, uint length)
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_WRITE_CONF_FILE;
            cmd.Content = new byte[8 + length];
            cmd.setUINTContent(0, start);
            cmd.setUINTContent(4, length);
            for (int i = 0; i < length; i++)
            {
                cmd.Content[8 + i] = target[targetoffset + i];
            }

            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 4)
            {
                return rp.asInt(0);
            }

            return 0;
        }

        /// <summary>
        /// Returns the 32-bit size at reply offset 0, or 0 on failure. readConfigurationWholeFile
        /// uses this value only as its progress denominator.
        /// </summary>
        public uint getConfigurationFileSize()
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_GET_CONF_FILE_SIZE;
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 4)
            {
                return rp.asInt(0);
            }
            return 0;
        }
        /// <summary>
        /// Sends newsize as a 4-byte body and returns the device's 32-bit reply value, or 0.
        /// writeConfigurationWholeFile calls this before uploading.
        /// </summary>
        public uint setConfigurationFileSize(uint newsize)
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_SET_CONF_FILE_SIZE;
            cmd.Content = new byte[4];
            cmd.setUINTContent(0, newsize);
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 4)
            {
                return rp.asInt(0);
            }
            return 0;
        }
        // well known file section

        /// <summary>
        /// Get the entries of parameter data
        /// </summary>
        public int getParameterSize()
        {
            // The 32-bit reply value is cast to int, so values above int.MaxValue come back
            // negative. Failure returns 0.
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_GET_PARAMETER_SIZE;
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 4)
            {
                return (int)rp.asInt(0);
            }
            return 0;
        }
        /// <summary>
        /// Get the well known file parameter, 128Bytes
        /// </summary>
        public byte[] getParameterData(int index)
        {
            // Sends index as a 4-byte body. A reply counts only if it carries at least 128 bytes,
            // and its whole Content array is returned unchanged, which may be longer than 128.
            // Failure gives an empty array, not null.
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_GET_PARAMETER_DATA;
            cmd.Content = new byte[4];
            cmd.setUINTContent(0, (uint)index);
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 128)
            {
                return rp.Content;
            }
            return new byte[0];
        }
        /// <summary>
        /// Set the well known file parameter
        /// </summary>
        public bool setParameterData(int index, byte[] data)
        {
            // Every setParameterData overload sends the same 132-byte body: index at offset 0 and
            // a 128-byte slot from offset 4. Success requires the reply value 128. Here at most
            // 128 bytes of data are copied: shorter input leaves the rest of the slot zero, longer
            // input is cut off, and a null array throws.
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_SET_PARAMETER_DATA;
            cmd.Content = new byte[132];
            cmd.setUINTContent(0, (uint)index);
            for (int i = 0; i < 128 && i < data.Length; i++)
            {
                cmd.Content[i + 4] = data[i];
            }
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 4 && rp.asInt(0) == 128)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Set the well known file parameter as string
        /// </summary>
        public bool setParameterData(int index, string data)
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_SET_PARAMETER_DATA;
            cmd.Content = new byte[132];
            cmd.setUINTContent(0, (uint)index);
            // The 128-byte slot from offset 4 is filled by setStringContent. How the string is
            // encoded and padded is left to that call.
            cmd.setStringContent(4, 128, data);
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 4 && rp.asInt(0) == 128)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Set the well known file parameter as long
        /// </summary>
        public bool setParameterData(int index, ulong data)
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_SET_PARAMETER_DATA;
            cmd.Content = new byte[132];
            cmd.setUINTContent(0, (uint)index);
            // The value occupies only the first 8 bytes of the slot; the other 120 stay zero.
            cmd.setULLContent(4, data);
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 4 && rp.asInt(0) == 128)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Set the well known file parameter as long[]
        /// </summary>
        public bool setParameterData(int index, ulong[] data)
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_SET_PARAMETER_DATA;
            cmd.Content = new byte[132];
            cmd.setUINTContent(0, (uint)index);
            // Writes up to 16 values of 8 bytes each and stops early when data runs out. Example:
            // 3 values fill body offsets 4 to 27 and leave the rest zero, while a 20-value array
            // sends only its first 16.
            for (int pos = 0; pos < 128; pos += 8)
            {
                if (pos / 8 >= data.Length)
                {
                    break;
                }
                cmd.setULLContent(4 + pos, data[pos / 8]);
            }
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 4 && rp.asInt(0) == 128)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Set the well known file parameter as uint
        /// </summary>
        public bool setParameterData(int index, uint data)
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_SET_PARAMETER_DATA;
            cmd.Content = new byte[132];
            cmd.setUINTContent(0, (uint)index);
            // The value fills the first 4 bytes of the slot; the remaining 124 stay zero.
            cmd.setUINTContent(4, data);
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 4 && rp.asInt(0) == 128)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Set the well known file parameter as uint []
        /// </summary>
        public bool setParameterData(int index, uint[] data)
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_SET_PARAMETER_DATA;
            cmd.Content = new byte[132];
            cmd.setUINTContent(0, (uint)index);
            // Writes up to 32 values of 4 bytes each. Example: 5 values fill body offsets 4 to 23,
            // and values beyond the 32nd are not sent.
            for (int pos = 0; pos < 128; pos += 4)
            {
                if (pos / 4 >= data.Length)
                {
                    break;
                }
                cmd.setUINTContent(4 + pos, data[pos / 4]);
            }
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 4 && rp.asInt(0) == 128)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Set the well known file parameter as ushort[]
        /// </summary>
        public bool setParameterData(int index, ushort[] data)
        {
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = (ushort)FUNC_TYPE_FILE_CONTROL_SET_PARAMETER_DATA;
            cmd.Content = new byte[132];
            cmd.setUINTContent(0, (uint)index);
            // Writes up to 64 values of 2 bytes each. Example: 10 values fill body offsets 4 to
            // 23, and the rest of the slot stays zero.
            for (int pos = 0; pos < 128; pos += 2)
            {
                if (pos / 2 >= data.Length)
                {
                    break;
                }
                cmd.setUSHORTContent(4 + pos, data[pos / 2]);
            }
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 4 && rp.asInt(0) == 128)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Format the whole disk. The flash will be erased
        /// </summary>
        public bool formatDisk()
        {
            // Sends op code 16 of the file-control group with a fixed 4-byte body. The call counts
            // as successful only when the reply is OK and carries at least 8 bytes, and the
            // reply's contents are not read.
            LORBETOR3CMD cmd = new LORBETOR3CMD();
            cmd.SerialNo = (ushort)server.random.Next();
            cmd.OpCodeType = (ushort)FUNC_TYPE_FILE_CONTROL;
            cmd.OpCode = 16;
            cmd.Content = new byte[] { 1, 2, 3, 4 };
            LORBETOR3ReplyData rp = server.sendCMDAndWaitReply(cmd);
            if (rp != null && rp.ResponseStatus == LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && rp.Content.Length >= 8)
            {
                return true;
            }
            return false;
        }
    }
}
