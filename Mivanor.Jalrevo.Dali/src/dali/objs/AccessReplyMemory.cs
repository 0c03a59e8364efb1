/*
 * Holds one memory-read reply split into a header, a byte mask and the memory data, either passed
 * in ready-made or cut out of the raw buffer by offsets. The header accessors read the short
 * layout at fixed positions and fall back to 0, false or ReplyError_BadData when the buffer is
 * null or too short. The mask has one bit per memory byte, least significant bit first. The
 * read-count and content methods work on MemoryMask and MemoryData, not on the buffer.
 */
namespace mivanor.jalrevo.dali.objs
{
    public class AccessReplyMemory
    {
        public static readonly uint ReplyError_Muted = 1152;
        public static readonly uint ReplyError_BadData = 896;
        public static readonly uint ReplyError_Procced = 640;
        public static readonly uint ReplyError_Unknown = 384;
        /// <summary>
        /// Layout of one chunk of a whole-bank read: after the 8-byte header come 8 bitmap bytes,
        /// one bit a memory byte, then the 64 memory bytes.
        /// </summary>
        public static readonly int OFSDF021PartialBitmap = 8;
        public static readonly int OFSDALIMemory = 16;
        public byte[] buffer;
        public byte[] MemoryMask;
        public byte[] MemoryData;

        public AccessReplyMemory(byte[] b, byte[] memoryMask, byte[] memoryData)
        {
            buffer = b;
            MemoryMask = memoryMask;
            MemoryData = memoryData;
        }

        /// <summary>
        /// Copies the bytes from maskOffset up to dataOffset into MemoryMask, and at most maxlen
        /// bytes from dataOffset into MemoryData, with the data length clamped at zero when the
        /// buffer ends before dataOffset. With offsets 8 and 16 and maxlen 64, an 80-byte buffer
        /// gives an 8-byte mask and 64 data bytes. A null buffer returns early and leaves both
        /// arrays null.
        /// </summary>
        public AccessReplyMemory(byte[] b, int maskOffset, int dataOffset, int maxlen)
        {
            buffer = b;
            if (b == null)
            {
                return;
            }
            int dataLength = b.Length - dataOffset;
            if (dataLength > maxlen)
            {
                dataLength = maxlen;
            }
            if (dataLength < 0)
            {
                dataLength = 0;
            }
            MemoryMask = new byte[dataOffset - maskOffset];
            for (int i = 0; i < MemoryMask.Length; i++)
            {
                // Mask bytes past the end of the buffer stay zero, which marks those memory bytes
                // as not read.
                if (maskOffset + i >= b.Length)
                {
                    break;
                }
                MemoryMask[i] = b[maskOffset + i];
            }
            MemoryData = new byte[dataLength];
            for (int j = 0; j < MemoryData.Length; j++)
            {
                if (maskOffset + j >= b.Length)
                {
                    break;
                }
                MemoryData[j] = b[dataOffset + j];
            }
        }

        public int TotalReplySize()
        {
            if (buffer == null || buffer.Length < 3)
            {
                return 0;
            }
            return buffer[2];
        }

        public uint SerialNumber()
        {
            if (buffer == null || buffer.Length < 6)
            {
                return 0u;
            }
            return ((uint)buffer[5] << 8) | buffer[4];
        }

        public int RepliedChannel()
        {
            if (buffer == null || buffer.Length < 4)
            {
                return 0;
            }
            return buffer[3] & 126;
        }

        public bool isStatusCodePassed()
        {
            if (buffer == null || buffer.Length < 7)
            {
                return false;
            }
            return (byte)(buffer[6] & 255) == 0;
        }

        public uint RepliedStatusCode()
        {
            if (buffer == null || buffer.Length < 8)
            {
                return ReplyError_BadData;
            }
            // Little-endian 16-bit status taken from bytes 6 and 7.
            return (uint)((buffer[7] & 255) << 8) | (uint)(buffer[6] & 255);
        }

        public bool isSuccessfullyProcessed()
        {
            if (buffer == null || buffer.Length < 7)
            {
                return false;
            }
            return buffer != null && (byte)(buffer[6] & 255) == 0;
        }

        public int getMemoryReadCount()
        {
            int count = 0;
            // Bit i lives in mask byte i / 8 at position i % 8, so an 8-byte mask covers 64 memory
            // bytes.
            for (int i = 0; i < MemoryMask.Length * 8; i++)
            {
                if ((MemoryMask[i / 8] & (1 << (i % 8))) != 0)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Stops at the first clear bit, so mask bytes 0xFF and 0x07 give 11.
        /// </summary>
        public int getMemoryContinousReadCount()
        {
            int count = 0;
            for (int i = 0; i < MemoryMask.Length * 8; i++)
            {
                if ((MemoryMask[i / 8] & (1 << (i % 8))) == 0)
                {
                    break;
                }
                count++;
            }
            return count;
        }

        /// <summary>
        /// Returns -1 for an index past the data, a value that a byte could not express.
        /// </summary>
        public short getMemoryReadContent(int inx)
        {
            if (inx >= MemoryData.Length)
            {
                return -1;
            }
            return (short)(MemoryData[inx] & 255);
        }
    }
}
