/*
 * Builds variable-length byte frames that start or run addressing on a DALI channel and hands each
 * one to the intermediate access layer, returning whatever uint its sendCodes call reports. Every
 * method follows the same path: size the buffer from the address list, write a fixed six-byte
 * header, put a target byte at index 6, copy the addresses from index 7 on, then send. The methods
 * differ only in header bytes 1 and 2 and in the value placed at index 6. No state changes after
 * construction, so calls need no particular order.
 */
namespace mivanor.jalrevo.dali
{
    public class DALIAdvancedCommandsCtrl
    {
        /// <summary>
        /// Target values that the send methods cast into frame byte 6.
        /// </summary>
        public static readonly int TARGET_GEAR_ALL = 0;
        public static readonly int TARGET_GEAR_UNADDR = 255;
        public static readonly int TARGET_INPUT_ALL = 255;
        public static readonly int TARGET_INPUT_UNADDR = 127;

        /// <summary>
        /// Layer that actually transmits each finished frame; set once in the constructor.
        /// </summary>
        IntermediaAccessLayer physicalLaer;
        DALIChannelControl daliController;
        public DALIAdvancedCommandsCtrl(DALIChannelControl dctrl, IntermediaAccessLayer imp)
        {
            daliController = dctrl;
            physicalLaer = imp;
        }
        /// <summary>
        /// With a null or empty list the frame carries 64 addresses (0..63), so the buffer is 7 +
        /// 64 = 71 bytes. Otherwise it is 7 + addrs.Length, for example {5, 9} gives 9 bytes.
        /// Address values and list length are not checked.
        /// </summary>
        public uint sendStart103AutoAddress(ushort channel, byte[] addrs)
        {
            byte[] bytes;
            if (addrs == null || addrs.Length == 0)
            {
                bytes = new byte[7 + 64];

            }
            else
            {
                bytes = new byte[7 + addrs.Length];
            }
            bytes[0] = 0x40;
            bytes[1] = 0x02;
            bytes[2] = 0xf9;
            bytes[3] = 0x01;
            bytes[4] = 0x00;
            bytes[5] = 0xfe;
            // 255 fits a byte unchanged, so the frame targets the all-inputs value.
            bytes[6] = (byte)TARGET_INPUT_ALL;
            if (addrs == null || addrs.Length == 0)
            {
                // Fills the default range: bytes[7] = 0 up to bytes[70] = 63.
                for (int i = 0; i < 64; i++)
                {
                    bytes[7 + i] = (byte)(i);
                }

            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    bytes[7 + i] = addrs[i];
                }

            }
            // The layer's return value is passed back unchanged.
            return physicalLaer.sendCodes(channel, bytes);

        }
        /// <summary>
        /// Same layout as sendStart103AutoAddress, but header bytes 1 and 2 are 0x01 and 0xff, and
        /// byte 6 is TARGET_GEAR_ALL (0).
        /// </summary>
        public uint sendStart102AutoAddress(ushort channel, byte[] addrs)
        {
            byte[] bytes;
            if (addrs == null || addrs.Length == 0)
            {
                bytes = new byte[7 + 64];

            }
            else
            {
                bytes = new byte[7 + addrs.Length];
            }
            bytes[0] = 0x40;
            bytes[1] = 0x01;
            bytes[2] = 0xff;
            bytes[3] = 0x01;
            bytes[4] = 0x00;
            bytes[5] = 0xfe;
            bytes[6] = (byte)TARGET_GEAR_ALL;
            if (addrs == null || addrs.Length == 0)
            {
                for (int i = 0; i < 64; i++)
                {
                    bytes[7 + i] = (byte)(i);
                }

            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    bytes[7 + i] = addrs[i];
                }

            }
            return physicalLaer.sendCodes(channel, bytes);

        }
        /// <summary>
        /// Writes the same header, target and address bytes as sendStart102AutoAddress, so for
        /// equal input both send identical frames.
        /// </summary>
        public uint sendStart102AutoAddress_Partial1(ushort channel, byte[] addrs)
        {
            byte[] bytes;
            if (addrs == null || addrs.Length == 0)
            {
                bytes = new byte[7 + 64];

            }
            else
            {
                bytes = new byte[7 + addrs.Length];
            }
            bytes[0] = 0x40;
            bytes[1] = 0x01;
            bytes[2] = 0xff;
            bytes[3] = 0x01;
            bytes[4] = 0x00;
            bytes[5] = 0xfe;

            bytes[6] = (byte)TARGET_GEAR_ALL;
            if (addrs == null || addrs.Length == 0)
            {
                for (int i = 0; i < 64; i++)
                {
                    bytes[7 + i] = (byte)(i);
                }

            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    bytes[7 + i] = addrs[i];
                }

            }
            return physicalLaer.sendCodes(channel, bytes);

        }
        /// <summary>
        /// Like the auto variant, except the caller's srcDev byte goes at index 6 instead of a
        /// fixed target constant.
        /// </summary>
        public uint sendStart102ManualAddress_Partial1(ushort channel, byte srcDev, byte[] addrs)
        {
            byte[] bytes;
            if (addrs == null || addrs.Length == 0)
            {
                bytes = new byte[7 + 64];

            }
            else
            {
                bytes = new byte[7 + addrs.Length];
            }
            bytes[0] = 0x40;
            bytes[1] = 0x01;
            bytes[2] = 0xff;
            bytes[3] = 0x01;
            bytes[4] = 0x00;
            bytes[5] = 0xfe;


            // srcDev is copied as given; any value 0..255 is accepted.
            bytes[6] = srcDev;
            if (addrs == null || addrs.Length == 0)
            {
                for (int i = 0; i < 64; i++)
                {
                    bytes[7 + i] = (byte)(i);
                }

            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    bytes[7 + i] = addrs[i];
                }
            }
            return physicalLaer.sendCodes(channel, bytes);

        }
        /// <summary>
        /// Differs from sendStart102AutoAddress only in header byte 2, which is 0xc0 instead of
        /// 0xff.
        /// </summary>
        public uint sendStart102AutoAddress_Partial2(ushort channel, byte[] addrs)
        {
            byte[] bytes;
            if (addrs == null || addrs.Length == 0)
            {
                bytes = new byte[7 + 64];

            }
            else
            {
                bytes = new byte[7 + addrs.Length];
            }
            bytes[0] = 0x40;
            bytes[1] = 0x01;
            bytes[2] = 0xc0;
            bytes[3] = 0x01;
            bytes[4] = 0x00;
            bytes[5] = 0xfe;

            bytes[6] = (byte)TARGET_GEAR_ALL;
            if (addrs == null || addrs.Length == 0)
            {
                for (int i = 0; i < 64; i++)
                {
                    bytes[7 + i] = (byte)(i);
                }

            }
            else
            {
                // Copies caller addresses in their given order; duplicates are kept as they are.
                for (int i = 0; i < addrs.Length; i++)
                {
                    bytes[7 + i] = addrs[i];
                }

            }
            return physicalLaer.sendCodes(channel, bytes);

        }

    }
}
