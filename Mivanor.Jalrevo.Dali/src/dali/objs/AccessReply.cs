/*
 * Decodes a gateway reply frame in one of two header layouts, chosen on every call by byte 2. A
 * value of 255 marks a long header: its size is a 16-bit field in bytes 3 and 4, and every later
 * field moves two bytes further along. The status code, serial number and channel come from the
 * header. After the status come the reply entries as byte pairs, or, for memory reads, a 16-bit
 * bitmap followed by the memory bytes. Most accessors index the buffer without checking its
 * length.
 */
namespace mivanor.jalrevo.dali.objs
{
    public class AccessReply
    {
        public static readonly uint ReplyError_Muted = 1152;
        public static readonly uint ReplyError_BadData = 896;
        public static readonly uint ReplyError_Procced = 640;
        public static readonly uint ReplyError_Unknown = 384;
        public byte[] buffer;

        public AccessReply(byte[] b)
        {
            buffer = b;
        }

        public int TotalReplySize()
        {
            if (buffer[2] == 255)
            {
                // Big-endian here, unlike the serial number and the status code: bytes FF 01 2C
                // give 300.
                return ((buffer[3] & 255) << 8) | (buffer[4] & 255);
            }
            return buffer[2];
        }

        public uint SerialNumber()
        {
            if (buffer[2] == 255)
                return ((uint)(buffer[7] & 255) << 8) | (uint)(buffer[6] & 255);
            return ((uint)(buffer[5] & 255) << 8) | (uint)(buffer[4] & 255);
        }

        public int RepliedChannel()
        {
            // Masking with 126 drops bit 0 and bit 7, so the channel is always an even number from
            // 0 to 126.
            if (buffer[2] == 255)
                return (buffer[5] & 255) & 126;
            return (buffer[3] & 255) & 126;
        }

        /// <summary>
        /// Only the low status byte must be zero and the high byte is ignored, whereas
        /// isReplyCorrupted tests the full 16-bit code.
        /// </summary>
        public bool isStatusCodePassed()
        {
            if (buffer != null && buffer[2] == 255)
            {
                return buffer != null && buffer.Length > 8 && buffer[8] == 0;
            }
            return buffer != null && buffer.Length > 6 && buffer[6] == 0;
        }

        public bool isSendingCollided()
        {
            if (buffer != null && buffer[2] == 255)
            {
                // A collision is flagged by the top bit of the low status byte, so any status byte
                // of 128 or more counts.
                return buffer != null && buffer.Length > 8 && (byte)(buffer[8] & 255) >= 128;
            }
            return buffer != null && buffer.Length > 6 && (byte)(buffer[6] & 255) >= 128;
        }

        public uint RepliedStatusCode()
        {
            if (buffer[2] == 255)
                return (uint)(((buffer[9] & 255) << 8) | (buffer[8] & 255));
            return (uint)(((buffer[7] & 255) << 8) | (buffer[6] & 255));
        }

        public bool isSuccessfullyProcessed()
        {
            if (buffer != null && buffer[2] == 255)
            {
                return buffer != null && buffer[8] == 0;
            }
            return buffer != null && buffer[6] == 0;
        }

        public bool isPartialReply()
        {
            if (buffer != null && buffer[2] == 255)
            {
                // A low status byte of exactly 8 marks a partial reply.
                return buffer != null && buffer[8] == 8;
            }
            return buffer != null && buffer[6] == 8;
        }

        public bool isReplyAvailable()
        {
            return buffer != null;
        }

        public bool isCRCCheckValid()
        {
            return true;
        }

        /// <summary>
        /// Counts the set bits in the 16-bit bitmap that starts right after the status. Bitmap
        /// bytes 0xFF and 0x01 give 9.
        /// </summary>
        public int getMemoryReadCount()
        {
            int count = 0;
            if (buffer[2] == 255)
            {
                for (int i = 0; i < 16; i++)
                {
                    if ((buffer[10 + (i / 8)] & 255 & (1 << (i % 8))) != 0)
                    {
                        count++;
                    }
                }

            }
            else
            {
                for (int j = 0; j < 16; j++)
                {
                    if ((buffer[8 + (j / 8)] & 255 & (1 << (j % 8))) != 0)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Counts set bits from bit 0 of the first bitmap byte up to the first clear one. Bytes
        /// 0x0F and 0xFF give 4, because bit 4 is clear.
        /// </summary>
        public int getMemoryContinousReadCount()
        {
            int count = 0;
            if (buffer[2] == 255)
            {
                for (int i = 0; i < 16; i++)
                {
                    if ((buffer[10 + (i / 8)] & 255 & (1 << (i % 8))) == 0)
                    {
                        break;
                    }
                    count++;
                }

            }
            else
            {
                for (int j = 0; j < 16; j++)
                {
                    if ((buffer[8 + (j / 8)] & 255 & (1 << (j % 8))) == 0)
                    {
                        break;
                    }
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Memory bytes follow the two bitmap bytes, at offset 12 or 10. The result is -1 past the
        /// end of the buffer and otherwise 0 to 255, which is why it is a short.
        /// </summary>
        public short getMemoryReadContent(int inx)
        {
            if (buffer[2] == 255)
            {
                if (inx + 12 >= buffer.Length)
                {
                    return -1;
                }
                return (short)(buffer[inx + 12] & 255);

            }
            if (inx + 10 >= buffer.Length)
            {
                return -1;
            }
            return (short)(buffer[inx + 10] & 255);
        }

        /// <summary>
        /// Reply entries are byte pairs starting at offset 10 or 8, and this returns the second
        /// byte of the pair. Index 1 in the short layout reads buffer[11].
        /// </summary>
        public byte GetReplyData(int index = 0)
        {
            if (buffer[2] == 255)
            {
                return (byte)(buffer[10 + index * 2 + 1] & 255);

            }
            return (byte)(buffer[8 + index * 2 + 1] & 255);
        }

        /// <summary>
        /// True only when the full status code is zero and the first byte of the pair is 255. A
        /// null buffer, a buffer too short to hold the pair, or a non-zero status all give false.
        /// </summary>
        public bool isReplyCorrupted( int repno = 0 )
        {
            if ( buffer == null)
            {
                return false;
            }
            if (buffer[2] == 255)
            {
                if (buffer.Length < 12 + (repno * 2))
                {
                    return false;
                }
                if( RepliedStatusCode() != 0 ) {
                    return false;
                }
                return ( buffer[10 + ( repno * 2 )] & 255 ) == 255;

            }
            if (buffer.Length < 10 + (repno * 2))
            {
                return false;
            }
            if (RepliedStatusCode() != 0)
            {
                return false;
            }
            return (buffer[8 + (repno * 2)] & 255) == 255;
            
        }

        /// <summary>
        /// A first pair byte of 1 marks a valid reply, and the low status byte must also be zero.
        /// The length test requires both bytes of the pair, so repno 1 in the short layout needs at
        /// least 12 bytes.
        /// </summary>
        public bool isReplyValid(int repno = 0)
        {
            if (buffer == null)
            {
                return false;
            }
            if (buffer[2] == 255)
            {
                if (buffer.Length <= 11 + (repno * 2))
                {
                    return false;
                }
                if (!isStatusCodePassed())
                {
                    return false;
                }
                return ((buffer[10 + (repno * 2)] & 255) == 1);

            }
            if (buffer.Length <= 9 + (repno * 2))
            {
                return false;
            }
            if (!isStatusCodePassed())
            {
                return false;
            }
            return ((buffer[8 + (repno * 2)] & 255) == 1);
        }
    }
}
