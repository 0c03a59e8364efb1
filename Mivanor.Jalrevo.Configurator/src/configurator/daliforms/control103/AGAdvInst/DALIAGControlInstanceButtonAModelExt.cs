/*
 * Holds the settings of one button instance as decoded from its memory bank, converting in both
 * directions between fixed byte offsets of a List<byte> and plain fields. parseMemorBank fills the
 * fields from the buffer, and repackMemorBank writes them back into the same buffer in place. It
 * rebuilds some bytes whole and changes only the owned bits of others. Both methods return false
 * without touching anything when the buffer holds fewer than 48 bytes. Offsets that neither method
 * reads or writes, such as 0 to 2, 6 to 10, 12 and 14 to 22, keep their values, so a parse and
 * repack round trip preserves them.
 */
using mivanor.jalrevo.dali.objs;
using System.Collections.Generic;
using static mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst.AdvanceButtonOptions;
namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
    public class DALIAGControlInstanceButtonAModelExt
    {
        public ushort AGTypeCode;
        public ushort AGWorkMode;
        public bool Enable2ByteCommand;
        public bool Enable3ByteCommand;

        public bool TrackerEnable;
        public bool TrackerAddressEffectiveMode;
        public ushort TrackerDefaultIndex;
        /// <summary>
        /// Entries 0 to 7 come from offset 34 (EFF_GROUP2) and entries 8 to 15 from offset 33
        /// (EFF_GROUP1), so the higher offset holds the lower groups; bit u maps to entry u or u +
        /// 8.
        /// </summary>
        public bool[] TrackerGroups = new bool[16];
        /// <summary>
        /// One bit per address over offsets 24 to 31, lowest bit first: address 10 is byte 25, bit
        /// 2.
        /// </summary>
        public bool[] TrackerUnitAddrs = new bool[64];
        public bool TrackerOnAll, TrackerOnUnaddr, TrackerForceToDefaultIndex;
        public bool IndicatorReversed;
        public ushort IndicatorType;
        /// <summary>
        /// Raw bytes from offset 32 and offsets 35 to 43, copied both ways unchanged with no range
        /// check.
        /// </summary>
        public byte TwoByteCMDTarget;
        public byte TwoByteEventType;
        public byte TwoByteEvent1;
        public byte TwoByteEvent2;
        public byte TwoByteEvent3;
        public byte TwoByteEvent4;
        public byte TwoByteEvent5;
        public byte TwoByteEvent6;
        public byte TwoByteEvent7;
        public byte TwoByteEvent8;

        public static readonly int BANKx_BUTTON1_CONFIG = 3;
        public static readonly int BANKx_BUTTON1_AG_TYPE = 4;
        public static readonly int BANKx_BUTTON1_WORK_MODE = 5;
        public static readonly int BANKx_BUTTON1_GROUP0 = 6;
        public static readonly int BANKx_BUTTON1_GROUP1 = 7;
        public static readonly int BANKx_BUTTON1_GROUP2 = 8;
        public static readonly int BANKx_BUTTON1_PRIORITY = 9;
        public static readonly int BANKx_BUTTON1_EVENT = 10;
        public static readonly int BANKx_BUTTON1_INDICATOR = 11;
        public static readonly int BANKx_BUTTON1_INDICAT_MAP = 12;
        public static readonly int BANKx_BUTTON1_TRACERMODE = 13;
        public static readonly int BANKx_BUTTON1_TRACER_DATA = 14;
        public static readonly int BANKx_BUTTON1_EFF_OTHER = 23; //bit[0] for ON ALL, bit[1] for ON Un-Assign
        public static readonly int BANKx_BUTTON1_EFF_UNITS = 24; //bit require 8 bytes.
        public static readonly int BANKx_BUTTON1_TARGET = 32;
        public static readonly int BANKx_BUTTON1_EFF_GROUP1 = 33;
        public static readonly int BANKx_BUTTON1_EFF_GROUP2 = 34;
        public static readonly int BANKx_BUTTON1_CMD_TYPE = 35;
        public static readonly int BANKx_BUTTON1_CMD1 = 36;
        public static readonly int BANKx_BUTTON1_CMD2 = 37;
        public static readonly int BANKx_BUTTON1_CMD3 = 38;
        public static readonly int BANKx_BUTTON1_CMD4 = 39;
        public static readonly int BANKx_BUTTON1_CMD5 = 40;
        public static readonly int BANKx_BUTTON1_CMD6 = 41;
        public static readonly int BANKx_BUTTON1_CMD7 = 42;
        public static readonly int BANKx_BUTTON1_CMD8 = 43;

        public bool parseMemorBank(List<byte> buf)
        {
            if (buf.Count < 48)
                return false;

            // Only bits 1 and 2 of the config byte are modelled; repack keeps the byte's other
            // bits.
            Enable2ByteCommand = (buf[BANKx_BUTTON1_CONFIG] & 0x02) != 0;
            Enable3ByteCommand = (buf[BANKx_BUTTON1_CONFIG] & 0x04) != 0;
            AGTypeCode = buf[BANKx_BUTTON1_AG_TYPE];
            AGWorkMode = buf[BANKx_BUTTON1_WORK_MODE];
            IndicatorReversed = (buf[BANKx_BUTTON1_INDICATOR] & 0x80) != 0;
            // Bit 7 is the reversed flag and bits 0 to 4 the type, so 0x93 gives reversed with
            // type 19; bits 5 and 6 are dropped and are written back as 0 on repack.
            IndicatorType = (ushort)(buf[BANKx_BUTTON1_INDICATOR] & 0x1F);

            TrackerEnable = (buf[BANKx_BUTTON1_TRACERMODE] & 0x80) != 0;
            TrackerAddressEffectiveMode = (buf[BANKx_BUTTON1_TRACERMODE] & 0x10) != 0;
            // 0x95 decodes as tracker enabled, effective mode set and default index 5; bits 5 and
            // 6 are not kept.
            TrackerDefaultIndex = (ushort)(buf[BANKx_BUTTON1_TRACERMODE] & 0x0F);
            for (int u = 0; u < 8; ++u)
                TrackerGroups[u + 0] = (buf[BANKx_BUTTON1_EFF_GROUP2] & ((byte)1 << u)) != 0; //G0-G7
            for (int u = 0; u < 8; ++u)
                TrackerGroups[u + 8] = (buf[BANKx_BUTTON1_EFF_GROUP1] & ((byte)1 << u)) != 0;//G8-G15
            for (int u = 0; u < 64; ++u)
                TrackerUnitAddrs[u] = (buf[BANKx_BUTTON1_EFF_UNITS + u / 8] & ((byte)1 << (u % 8))) != 0; //Short Addr

            TrackerOnAll = (buf[BANKx_BUTTON1_EFF_OTHER] & 0x01) != 0;
            TrackerOnUnaddr = (buf[BANKx_BUTTON1_EFF_OTHER] & 0x02) != 0;
            // Bits 0, 1 and 7 of offset 23; repack leaves bits 2 to 6 as it found them.
            TrackerForceToDefaultIndex = (buf[BANKx_BUTTON1_EFF_OTHER] & 0x80) != 0;


            TwoByteCMDTarget = buf[BANKx_BUTTON1_TARGET];
            TwoByteEventType = buf[BANKx_BUTTON1_CMD_TYPE];
            TwoByteEvent1 = buf[BANKx_BUTTON1_CMD1];
            TwoByteEvent2 = buf[BANKx_BUTTON1_CMD2];
            TwoByteEvent3 = buf[BANKx_BUTTON1_CMD3];
            TwoByteEvent4 = buf[BANKx_BUTTON1_CMD4];
            TwoByteEvent5 = buf[BANKx_BUTTON1_CMD5];
            TwoByteEvent6 = buf[BANKx_BUTTON1_CMD6];
            TwoByteEvent7 = buf[BANKx_BUTTON1_CMD7];
            TwoByteEvent8 = buf[BANKx_BUTTON1_CMD8];
            return true;
        }

        public bool repackMemorBank(List<byte> buf)
        {
            if (buf.Count < 48)
                return false;

            // Clearing bits 1 and 2 first lets a flag set to false be written as 0.
            buf[BANKx_BUTTON1_CONFIG] &= 0b11111001;
            buf[BANKx_BUTTON1_CONFIG] |= (byte)(Enable2ByteCommand ? 0x02 : 0);
            buf[BANKx_BUTTON1_CONFIG] |= (byte)(Enable3ByteCommand ? 0x04 : 0);
            // Only values 0 to 255 fit; in an unchecked context a larger value keeps just its low
            // 8 bits.
            buf[BANKx_BUTTON1_AG_TYPE] = (byte)AGTypeCode;
            buf[BANKx_BUTTON1_WORK_MODE] = (byte)AGWorkMode;
            buf[BANKx_BUTTON1_INDICATOR] = (byte)(((IndicatorType & 0x1F) | (IndicatorReversed ? 0x80 : 0x00)));

            // The byte is rebuilt whole: the default index is masked to 4 bits, so 17 is stored as
            // 1, and then bits 7 and 4 are ORed in.
            buf[BANKx_BUTTON1_TRACERMODE] = (byte)((TrackerDefaultIndex & 0x0F));
            buf[BANKx_BUTTON1_TRACERMODE] |= (byte)(TrackerEnable ? 0x80 : 0x00);
            buf[BANKx_BUTTON1_TRACERMODE] |= (byte)(TrackerAddressEffectiveMode ? 0x10 : 0x00);
            // Each of the 8 bits is set or cleared, so both group bytes and the 8 unit bytes are
            // fully rewritten from the arrays.
            for (int u = 0; u < 8; ++u)
            {
                if (TrackerGroups[u + 0])
                    buf[BANKx_BUTTON1_EFF_GROUP2] |= (byte)(1 << u);
                else
                    buf[BANKx_BUTTON1_EFF_GROUP2] &= (byte)~(1 << u);
            }
            for (int u = 0; u < 8; ++u)
            {
                if (TrackerGroups[u + 8])
                    buf[BANKx_BUTTON1_EFF_GROUP1] |= (byte)(1 << u);
                else
                    buf[BANKx_BUTTON1_EFF_GROUP1] &= (byte)~(1 << u);
            }
            for (int u = 0; u < 64; ++u)
            {
                if (TrackerUnitAddrs[u])
                    buf[BANKx_BUTTON1_EFF_UNITS + u / 8] |= (byte)(1 << (u % 8));
                else
                    buf[BANKx_BUTTON1_EFF_UNITS + u / 8] &= (byte)~(1 << (u % 8));
            }
            // The unchecked casts are needed because ~0x01 is the int constant -2, and a constant
            // conversion of that value to byte would otherwise not compile.
            if (TrackerOnAll)
                buf[BANKx_BUTTON1_EFF_OTHER] |= (byte)(0x01);
            else
                buf[BANKx_BUTTON1_EFF_OTHER] &= unchecked((byte)~(0x01));
            if (TrackerOnUnaddr)
                buf[BANKx_BUTTON1_EFF_OTHER] |= (byte)(0x02);
            else
                buf[BANKx_BUTTON1_EFF_OTHER] &= unchecked((byte)~(0x02));
            if (TrackerForceToDefaultIndex)
                buf[BANKx_BUTTON1_EFF_OTHER] |= (byte)(0x80);
            else
                buf[BANKx_BUTTON1_EFF_OTHER] &= unchecked((byte)~(0x80));

            // The two-byte command fields are copied back exactly as they were parsed.
            buf[BANKx_BUTTON1_TARGET] = TwoByteCMDTarget;
            buf[BANKx_BUTTON1_CMD_TYPE] = TwoByteEventType;
            buf[BANKx_BUTTON1_CMD1] = TwoByteEvent1;
            buf[BANKx_BUTTON1_CMD2] = TwoByteEvent2;
            buf[BANKx_BUTTON1_CMD3] = TwoByteEvent3;
            buf[BANKx_BUTTON1_CMD4] = TwoByteEvent4;
            buf[BANKx_BUTTON1_CMD5] = TwoByteEvent5;
            buf[BANKx_BUTTON1_CMD6] = TwoByteEvent6;
            buf[BANKx_BUTTON1_CMD7] = TwoByteEvent7;
            buf[BANKx_BUTTON1_CMD8] = TwoByteEvent8;

            return true;
        }
    }
}
