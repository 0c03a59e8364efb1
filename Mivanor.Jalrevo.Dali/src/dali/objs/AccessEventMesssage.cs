/*
 * Reads the fields of one gateway event frame directly from the raw byte array, with no copying or
 * validation. Each accessor reads a fixed offset, so the buffer must be long enough for the byte
 * it touches. Byte 3 holds both the event marker, in its top three bits, and the channel, in its
 * low six. Byte 7 holds the direction bit and the DALI payload length, and the payload itself
 * starts at byte 9.
 */
using System;

namespace mivanor.jalrevo.dali.objs
{
    public class AccessEventMesssage
    {
        public static readonly uint ReplyError_Muted = 1152;
        public static readonly uint ReplyError_BadData = 896;
        public static readonly uint ReplyError_Procced = 640;
        public static readonly uint ReplyError_Unknown = 384;
        public MivanorGateway Gateway;
        public byte[] buffer;
        public DateTime CreateTime = DateTime.MinValue;

        public AccessEventMesssage(byte[] b)
        {
            buffer = b;
        }

        public int TotalFrameSize()
        {
            return buffer[2];
        }

        public uint SerialNumber()
        {
            // Little-endian: buffer[4] = 0x34 and buffer[5] = 0x12 give 0x1234.
            return ((uint)(buffer[5] & 255) << 8) | (uint)(buffer[4] & 255);
        }

        public int RepliedChannel()
        {
            return buffer[3] & 63;
        }

        public bool isEventIncome()
        {
            return (buffer[7] & 128) == 0;
        }

        public bool isEventOutgoing()
        {
            return (buffer[7] & 128) != 0;
        }

        public bool isMessageCollided()
        {
            return (buffer[8] & 128) != 0;
        }

        public bool isEventMessage()
        {
            // Event frames have 0xFF in byte 6 and binary 110 in the top three bits of byte 3. For
            // example, byte 3 = 0xC5 matches, and RepliedChannel then reads 5 from the same byte.
            return (buffer[6] & 255) == 255 && ((buffer[3] & 255) & 224) == 192;
        }

        public int DALIMessageSize()
        {
            return buffer[7] & 127;
        }

        public byte[] getEventLogData()
        {
            // Returns at least four bytes, zero-filled past the end of buffer. Byte 7 = 0x82 gives
            // length 2, which is raised to 4, so bytes 9 to 12 are copied. Non-event frames get
            // four zero bytes.
            if ((buffer[6] & 255) == 255 && ((buffer[3] & 255) & 224) == 192)
            {
                int length = buffer[7] & 127;
                if (length < 4)
                {
                    length = 4;
                }
                byte[] data = new byte[length];
                for (int i = 0; i < length; i++)
                {
                    if (9 + i >= buffer.Length)
                    {
                        data[i] = 0;
                    }
                    else
                    {
                        data[i] = buffer[9 + i];
                    }
                }
                return data;
            }
            return new byte[4];
        }

        public bool isCRCCheckValid()
        {
            return true;
        }
    }
}
