/*
 * Implements the gateway access and control interfaces without doing any I/O. Each send method
 * packs a DALI frame into a byte array and passes it to sendCodes. sendCodes transmits nothing: it
 * only draws a rolling 16-bit serial and stamps LastWriteTime. The online state is a single flag
 * that setOnline and setOffline toggle, and it drives isConnected, isOffline and sendTest.
 * checkResponse never yields a reply, so sendDALI102MultipleCodes stops at its first pair.
 * Listeners are kept in a locked list without duplicates.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.protocol.busobj;

namespace mivanor.jalrevo.implement.demo
{
    public class LORBETOR4DemoGatewayImp : IntermediaAccessLayer,IntermediaDALIControlLayer
    {
        /// <summary>
        /// Target bytes for the auto-address frames. sendStart102AutoAddress and its Partial
        /// variants put TARGET_GEAR_ALL (0x00) in byte 6, and sendStart103AutoAddress puts
        /// TARGET_INPUT_ALL (0xFF) there.
        /// </summary>
        public static readonly int TARGET_GEAR_ALL = 0x00;
        public static readonly int TARGET_GEAR_UNADDR = 0xFF;
        public static readonly int TARGET_INPUT_ALL = 0xFF;
        public static readonly int TARGET_INPUT_UNADDR = 0x7F;

        private MivanorGateway ownerGateway = null;

        /// <summary>
        /// Holds the last serial handed out. It is 0 only before the first getSerialNumber call,
        /// because a wrap back to 0 is bumped to 1.
        /// </summary>
        private uint SerialNumberCount = 0;
        /// <summary>
        /// Set to local time by every sendCodes call and read back through getLastWriteTime. It
        /// stays DateTime.MinValue until the first send.
        /// </summary>
        public DateTime LastWriteTime = DateTime.MinValue;

        private APIMivanorGateway.DALIEventListener[] listeners = null;

        /// <summary>
        /// Starts true, so a new instance reports offline and fails sendTest until setOnline is
        /// called.
        /// </summary>
        private bool statusOffline = true;
        /// <summary>
        /// Also serves as the lock object for register and unregister, so concurrent callers cannot
        /// add the same listener twice.
        /// </summary>
        private List<APIMivanorGateway.DALIEventListener> eventListeners = new List<APIMivanorGateway.DALIEventListener>();

        public void clearBuffers()
        {
        }

        public LORBETOR4DemoGatewayImp()
        {
        }

        public void setMivanorGateway(MivanorGateway gw)
        {
            ownerGateway = gw;
        }

        /// <summary>
        /// There is no connection to release. setOffline calls this before it raises the offline
        /// flag.
        /// </summary>
        public void closeConnection()
        {
        }

        public bool isConnected()
        {
            // isConnected and isOffline always return opposite values because both read the same
            // flag.
            return !statusOffline;
        }

        /// <summary>
        /// Yields serials from 1 to 65535 in a cycle. For example, after 0xFFFF the increment gives
        /// 0x10000, the mask turns it into 0, and the zero check turns that into 1, so 0 is never
        /// returned.
        /// </summary>
        public uint getSerialNumber()
        {
            SerialNumberCount++;
            // The mask keeps the counter within 16 bits, which matches the two serial bytes
            // written into reply frames.
            SerialNumberCount = SerialNumberCount & 0xFFFF;
            if (SerialNumberCount == 0)
                SerialNumberCount = 1;

            return SerialNumberCount;
        }

        public DateTime getLastWriteTime()
        {
            return this.LastWriteTime;
        }

        /// <summary>
        /// A null list throws on ToArray, before the try block in the array overload is reached.
        /// </summary>
        public uint sendCodes(ushort channel, List<byte> barys)
        {
            return sendCodes(channel, barys.ToArray());
        }

        /// <summary>
        /// The channel and the bytes are not read. The result is the next serial, and LastWriteTime
        /// is stamped with the send time.
        /// </summary>
        public uint sendCodes(ushort channel, byte[] barys)
        {
            try
            {
                uint sendSerialNumber = getSerialNumber();
                LastWriteTime = DateTime.Now;
                return sendSerialNumber;
            }
            catch (Exception)
            {
                // This failure value can never collide with a real serial, because serials never
                // exceed 0xFFFF.
                return uint.MaxValue;
            }
        }

        public bool isOffline()
        {
            return statusOffline;
        }

        /// <summary>
        /// closeConnection runs before the flag is set, so the close happens while the instance
        /// still reports itself online.
        /// </summary>
        public void setOffline()
        {
            closeConnection();
            statusOffline = true;
        }

        public void setOnline()
        {
            statusOffline = false;
        }

        /// <summary>
        /// The timeout is not waited on. The result depends only on the offline flag.
        /// </summary>
        public TestConnectionResult sendTest(int timeout = 300)
        {
            if (statusOffline)
                return TestConnectionResult.FAILED;
            return TestConnectionResult.PASSED;
        }

        /// <summary>
        /// In every state this returns false, with data set to null and time set to
        /// DateTime.MinValue. A caller that waits for the reply to a serial never receives one.
        /// </summary>
        public bool checkResponse(int channel, uint serialnumber, out byte[] data, out DateTime time, int timeout = 1000)
        {
            if (statusOffline)
            {
                data = null;
                time = DateTime.MinValue;
                return false;
            }

            data = null;
            time = DateTime.MinValue;
            return false;
        }

        /// <summary>
        /// Adding a listener that is already present does nothing, so a single unregister call
        /// removes it.
        /// </summary>
        public void registerNotifyListeners(APIMivanorGateway.DALIEventListener listener)
        {
            lock (eventListeners)
            {
                if (eventListeners.Contains(listener))
                    return;
                eventListeners.Add(listener);
            }
        }

        /// <summary>
        /// List.Remove returns false for a listener that is not present, so unregistering twice is
        /// harmless.
        /// </summary>
        public void unregisterNotifyListeners(APIMivanorGateway.DALIEventListener listener)
        {
            lock (eventListeners)
            {
                eventListeners.Remove(listener);
            }
        }

        public void eventNotifier_NotifyListeners()
        {
        }

        public void eventNotifier_checkEvents()
        {
            // A caller that polls this in a loop is held to about one pass per millisecond instead
            // of spinning.
            Thread.Sleep(1);
        }

        /// <summary>
        /// Builds a 7-byte frame. Byte 0 is the access type, byte 1 the instruction, byte 2 the
        /// priority and repeat count, bytes 3 and 4 are zero, byte 5 is the target and byte 6 the
        /// command. The result is the serial from sendCodes.
        /// </summary>
        public uint sendDALI102Command(ushort channel, byte DALI102Target,
            byte DALI102Command, short priorty = 2, short repeattimes = 0)
        {
            byte[] bytes = new byte[7];
            bytes[0] = (byte)AccessType.DALI102SendCommand;
            bytes[1] = (byte)ControlInstruction.PrimaryInstruction_BroadcastLevel;
            // Priority occupies bits 0 to 2 and the repeat count bits 3 to 5, and each keeps only
            // its low 3 bits. For example, priority 2 with repeat 1 gives 2 | (1 << 3) = 0x0A,
            // while priority 9 becomes 9 & 7 = 1.
            bytes[2] = (byte)((priorty & 0x7) | ((repeattimes & 0x7) << 3));
            bytes[3] = 0;
            bytes[4] = 0;
            bytes[5] = DALI102Target;
            bytes[6] = DALI102Command;
            return sendCodes(channel, bytes);
        }

        /// <summary>
        /// Builds a 9-byte frame. Byte 1 holds the send-twice flag, byte 2 the priority alone
        /// (there is no repeat count here), byte 3 the DTR flags, bytes 4 to 6 the DTR values, and
        /// bytes 7 and 8 the target and command.
        /// </summary>
        public uint sendDALI102CommandWithDTRs(ushort channel, byte DALI102Target, byte DALI102Command,
            bool twice = false, short DTR0 = -1, short DTR1 = -1, short DTR2 = -1,
            bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false, short priorty = 2)
        {
            byte[] bytes = new byte[9];
            bytes[0] = (byte)AccessType.DALI102SendWithAttributes;
            bytes[1] = (byte)(twice ? ControlInstruction.PhysicalSelectorInstruction_SendTwice : 0);
            bytes[2] = (byte)(priorty & 0x7);
            // A DTR counts as set when its value is 0 or more, and each set DTR raises its SETDTR
            // flag. The QUERYDTR flags are then ORed into the same byte.
            bytes[3] = (byte)((DTR0 >= 0 ? ControlExtension.ExtensionInstruction_INTERPRETED_TRANSMISSION_SETDTR0 : 0)
                | (DTR1 >= 0 ? ControlExtension.ExtensionInstruction_INTERPRETED_TRANSMISSION_SETDTR1 : 0)
                | (DTR2 >= 0 ? ControlExtension.ExtensionInstruction_INTERPRETED_TRANSMISSION_SETDTR2 : 0));

            bytes[3] |= (byte)((queryDTR0 ? ControlExtension.ExtensionInstruction_INTERPRETED_TRANSMISSION_QUERYDTR0 : 0)
                | (queryDTR1 ? ControlExtension.ExtensionInstruction_INTERPRETED_TRANSMISSION_QUERYDTR1 : 0)
                | (queryDTR2 ? ControlExtension.ExtensionInstruction_INTERPRETED_TRANSMISSION_QUERYDTR2 : 0));
            // An unset DTR of -1 still writes 0xFF into its slot, so only the flag in byte 3
            // separates it from a real 0xFF. Values above 255 keep only their low 8 bits: 256
            // writes 0x00 with the set flag raised.
            bytes[4] = (byte)DTR0;
            bytes[5] = (byte)DTR1;
            bytes[6] = (byte)DTR2;
            bytes[7] = DALI102Target;
            bytes[8] = DALI102Command;
            return sendCodes(channel, bytes);
        }

        /// <summary>
        /// Same layout as sendDALI102CommandWithDTRs, except that byte 7 holds the device type,
        /// which moves the target and command to bytes 8 and 9 in a 10-byte frame.
        /// </summary>
        public uint sendDALI102DeviceTypeCommandWithDTRs(ushort channel, byte DeviceType,
            byte DALI102Target, byte DALI102Command,
            bool twice = false, short DTR0 = -1, short DTR1 = -1, short DTR2 = -1,
            bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false, short priorty = 2)
        {
            byte[] bytes = new byte[10];
            bytes[0] = (byte)AccessType.DALI102SendWithAttributes;
            // Unlike the plain DTR variant, byte 1 always carries BroadcastLevel, and the
            // send-twice flag is ORed on top when requested.
            bytes[1] = (byte)(ControlInstruction.PrimaryInstruction_BroadcastLevel
                | (twice ? ControlInstruction.PhysicalSelectorInstruction_SendTwice : 0));
            bytes[2] = (byte)(priorty & 0x7);
            bytes[3] = (byte)((DTR0 >= 0 ? ControlExtension.ExtensionInstruction_INTERPRETED_TRANSMISSION_SETDTR0 : 0)
                | (DTR1 >= 0 ? ControlExtension.ExtensionInstruction_INTERPRETED_TRANSMISSION_SETDTR1 : 0)
                | (DTR2 >= 0 ? ControlExtension.ExtensionInstruction_INTERPRETED_TRANSMISSION_SETDTR2 : 0));

            bytes[3] |= (byte)((queryDTR0 ? ControlExtension.ExtensionInstruction_INTERPRETED_TRANSMISSION_QUERYDTR0 : 0)
                | (queryDTR1 ? ControlExtension.ExtensionInstruction_INTERPRETED_TRANSMISSION_QUERYDTR1 : 0)
                | (queryDTR2 ? ControlExtension.ExtensionInstruction_INTERPRETED_TRANSMISSION_QUERYDTR2 : 0));
            bytes[4] = (byte)DTR0;
            bytes[5] = (byte)DTR1;
            bytes[6] = (byte)DTR2;
            bytes[7] = DeviceType;
            bytes[8] = DALI102Target;
            bytes[9] = DALI102Command;
            return sendCodes(channel, bytes);
        }

        /// <summary>
        /// Uses the same access type and 7-byte size as sendDALI102Command. Byte 1 is
        /// ApplicationControl, only byte 3 is zeroed, and the target, opcode and command fill bytes
        /// 4 to 6.
        /// </summary>
        public uint sendDALI103Command(ushort channel, byte DALI103Target,
            byte DALI103OpCode, byte DALI103Command, short priorty = 2, short repeattimes = 0)
        {
            byte[] bytes = new byte[7];
            bytes[0] = (byte)AccessType.DALI102SendCommand;
            bytes[1] = (byte)ControlInstruction.PrimaryInstruction_ApplicationControl;
            bytes[2] = (byte)((priorty & 0x7) | ((repeattimes & 0x7) << 3));
            bytes[3] = 0;
            bytes[4] = DALI103Target;
            bytes[5] = DALI103OpCode;
            bytes[6] = DALI103Command;
            return sendCodes(channel, bytes);
        }

        /// <summary>
        /// Builds a 10-byte frame with the DALI103 attribute access type. The DTR handling matches
        /// the 102 variant, and the opcode sits between the target in byte 7 and the command in
        /// byte 9.
        /// </summary>
        public uint sendDALI103CommandWithDTRs(ushort channel, byte DALI103Target,
            byte DALI103OpCode, byte DALI103Command,
            bool twice = false, short DTR0 = -1, short DTR1 = -1, short DTR2 = -1,
            bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false, short priorty = 2)
        {
            byte[] bytes = new byte[10];
            bytes[0] = (byte)AccessType.DALI103SendWithAttributes;
            bytes[1] = (byte)(twice ? ControlInstruction.PhysicalSelectorInstruction_SendTwice : 0);
            bytes[2] = (byte)(priorty & 0x7);
            bytes[3] = (byte)((DTR0 >= 0 ? ControlExtension.ExtensionInstruction_INTERPRETED_TRANSMISSION_SETDTR0 : 0)
                | (DTR1 >= 0 ? ControlExtension.ExtensionInstruction_INTERPRETED_TRANSMISSION_SETDTR1 : 0)
                | (DTR2 >= 0 ? ControlExtension.ExtensionInstruction_INTERPRETED_TRANSMISSION_SETDTR2 : 0));

            bytes[3] |= (byte)((queryDTR0 ? ControlExtension.ExtensionInstruction_INTERPRETED_TRANSMISSION_QUERYDTR0 : 0)
                | (queryDTR1 ? ControlExtension.ExtensionInstruction_INTERPRETED_TRANSMISSION_QUERYDTR1 : 0)
                | (queryDTR2 ? ControlExtension.ExtensionInstruction_INTERPRETED_TRANSMISSION_QUERYDTR2 : 0));
            bytes[4] = (byte)DTR0;
            bytes[5] = (byte)DTR1;
            bytes[6] = (byte)DTR2;
            bytes[7] = DALI103Target;
            bytes[8] = DALI103OpCode;
            bytes[9] = DALI103Command;
            return sendCodes(channel, bytes);
        }

        /// <summary>
        /// Builds a 7-byte read request: priority in byte 2 with no repeat bits, then the target,
        /// bank, start and end in bytes 3 to 6. Each int keeps only its low 8 bits, so an end of
        /// 256 is sent as 0.
        /// </summary>
        public uint sendDALI102ReadBank(ushort channel, byte DALI102Target,
            int bank, int start, int end, short priorty = 2)
        {
            byte[] bytes = new byte[7];
            bytes[0] = (byte)AccessType.DALI102SendWithAttributes;
            bytes[1] = 0x81;
            bytes[2] = (byte)((priorty & 0x7) | 0);
            bytes[3] = DALI102Target;
            bytes[4] = (byte)bank;
            bytes[5] = (byte)(start);
            bytes[6] = (byte)end;
            return sendCodes(channel, bytes);
        }

        /// <summary>
        /// Instead of the literal instruction used by sendDALI102ReadBank, byte 1 combines
        /// MemoryReadRequest with ReadWholeBank. The start and end bytes are sent as 0 because the
        /// whole bank is requested.
        /// </summary>
        public uint sendDALI102ReadWholeBank(ushort channel, byte DALI102Target,
            int bank, short priorty = 2)
        {
            byte[] bytes = new byte[7];
            bytes[0] = (byte)AccessType.DALI102SendWithAttributes;
            bytes[1] = (byte)(ControlInstruction.PrimaryInstruction_MemoryReadRequest
                | ControlInstruction.MemoryRead_Cmd_ReadWholeBank);
            bytes[2] = (byte)((priorty & 0x7) | 0);
            bytes[3] = DALI102Target;
            bytes[4] = (byte) bank;
            bytes[5] = 0;
            bytes[6] = 0;
            return sendCodes(channel, bytes);
        }

        /// <summary>
        /// Same frame as sendDALI102ReadBank, but byte 0 uses the DALI103 attribute access type.
        /// The target parameter keeps its 102 name.
        /// </summary>
        public uint sendDALI103ReadBank(ushort channel, byte DALI102Target,
            int bank, int start, int end, short priorty = 2)
        {
            byte[] bytes = new byte[7];
            bytes[0] = (byte)AccessType.DALI103SendWithAttributes;
            bytes[1] = 0x81;
            bytes[2] = (byte)((priorty & 0x7) | 0);
            bytes[3] = DALI102Target;
            bytes[4] = (byte)bank;
            bytes[5] = (byte)(start);
            bytes[6] = (byte)end;
            return sendCodes(channel, bytes);
        }

        /// <summary>
        /// Same frame as sendDALI102ReadWholeBank, but byte 0 uses the DALI103 attribute access
        /// type.
        /// </summary>
        public uint sendDALI103ReadWholeBank(ushort channel, byte DALI102Target,
            int bank, short priorty = 2)
        {
            byte[] bytes = new byte[7];
            bytes[0] = (byte)AccessType.DALI103SendWithAttributes;
            bytes[1] = (byte)(ControlInstruction.PrimaryInstruction_MemoryReadRequest
                | ControlInstruction.MemoryRead_Cmd_ReadWholeBank);
            bytes[2] = (byte)((priorty & 0x7) | 0);
            bytes[3] = DALI102Target;
            bytes[4] = (byte)bank;
            bytes[5] = 0;
            bytes[6] = 0;
            return sendCodes(channel, bytes);
        }

        /// <summary>
        /// Puts the four operands unchanged into bytes 3 to 6 of a SpecialCommand frame. Priority
        /// and repeat count are packed as in sendDALI102Command.
        /// </summary>
        public uint sendDALI105Command(ushort channel, byte Op1, byte Op2, byte Op3, byte Op4, short priorty = 2, short repeattimes = 0)
        {
            byte[] bytes = new byte[7];
            bytes[0] = (byte)AccessType.DALI102SendCommand;
            bytes[1] = (byte)(ControlInstruction.PrimaryInstruction_SpecialCommand);
            bytes[2] = (byte)((priorty & 0x7) | ((repeattimes & 0x7) << 3));
            bytes[3] = Op1;
            bytes[4] = Op2;
            bytes[5] = Op3;
            bytes[6] = Op4;
            return sendCodes(channel, bytes);
        }

        /// <summary>
        /// Sends a 2-byte frame with the channel as its only argument, and returns the serial like
        /// any other send.
        /// </summary>
        public uint stopAllRunningCommands(ushort channel)
        {
            byte[] bytes = new byte[2];
            bytes[0] = (byte)AccessType.DALIStopAllRunning;
            bytes[1] = 0xFF;
            return sendCodes(channel, bytes);
        }

        /// <summary>
        /// Builds a 7-byte header followed by one byte per address. Byte 3 holds the default retry
        /// count and byte 6 holds TARGET_INPUT_ALL.
        /// </summary>
        public uint sendStart103AutoAddress(ushort channel, byte[] addrs)
        {
            byte[] bytes;
            // With a null or empty list the frame is 71 bytes, filled with addresses 0 to 63. With
            // {5, 9} it is 9 bytes ending in 05 09.
            if (addrs == null || addrs.Length == 0)
                bytes = new byte[64 + 7];
            else
                bytes = new byte[7 + addrs.Length];
            bytes[0] = 0x40;
            bytes[1] = 0x02;
            bytes[2] = 0xF9;
            bytes[3] = (byte)AccessInterpretedTransmissionReserveRepeatTimes.default_retry_repeat_time;
            bytes[4] = 0;
            bytes[5] = 0xFE;
            bytes[6] = (byte)TARGET_INPUT_ALL;
            if (addrs == null || addrs.Length == 0)
            {
                // (byte)(i * 1) equals i, because i stays below 64.
                for (int i = 0; i < 64; i++)
                    bytes[7 + i] = (byte)(i * 1);
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    bytes[7 + i] = addrs[i];
                }
            }
            return sendCodes(channel, bytes);
        }

        /// <summary>
        /// Same frame as sendStart103AutoAddress except for byte 1 (0x01 here), byte 2 and the byte
        /// 6 target, which here is TARGET_GEAR_ALL.
        /// </summary>
        public uint sendStart102AutoAddress(ushort channel, byte[] addrs)
        {
            byte[] bytes;
            if (addrs == null || addrs.Length == 0)
                bytes = new byte[64 + 7];
            else
                bytes = new byte[7 + addrs.Length];
            bytes[0] = 0x40;
            bytes[1] = 0x01;
            bytes[2] = 0xFF;
            bytes[3] = (byte)AccessInterpretedTransmissionReserveRepeatTimes.default_retry_repeat_time;
            bytes[4] = 0;
            bytes[5] = 0xFE;
            bytes[6] = (byte)TARGET_GEAR_ALL;
            if (addrs == null || addrs.Length == 0)
            {
                for (int i = 0; i < 64; i++)
                    bytes[7 + i] = (byte)(i * 1);
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    bytes[7 + i] = addrs[i];
                }
            }
            return sendCodes(channel, bytes);
        }

        /// <summary>
        /// Builds exactly the same frame as sendStart102AutoAddress, with the same fallback to 64
        /// addresses.
        /// </summary>
        public uint sendStart102AutoAddress_Partial1(ushort channel, byte[] addrs)
        {
            byte[] bytes;
            if (addrs == null || addrs.Length == 0)
                bytes = new byte[64 + 7];
            else
                bytes = new byte[7 + addrs.Length];
            bytes[0] = 0x40;
            bytes[1] = 0x01;
            bytes[2] = 0xFF;
            bytes[3] = (byte)AccessInterpretedTransmissionReserveRepeatTimes.default_retry_repeat_time;
            bytes[4] = 0;
            bytes[5] = 0xFE;
            bytes[6] = (byte)TARGET_GEAR_ALL;
            if (addrs == null || addrs.Length == 0)
            {
                for (int i = 0; i < 64; i++)
                    bytes[7 + i] = (byte)(i * 1);
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    bytes[7 + i] = addrs[i];
                }
            }
            return sendCodes(channel, bytes);
        }

        /// <summary>
        /// Same as sendStart102AutoAddress_Partial1, except that byte 6 comes from srcDev instead
        /// of TARGET_GEAR_ALL.
        /// </summary>
        public uint sendStart102ManualAddress_Partial1(ushort channel, byte srcDev, byte[] addrs)
        {
            byte[] bytes;
            if (addrs == null || addrs.Length == 0)
                bytes = new byte[64 + 7];
            else
                bytes = new byte[7 + addrs.Length];
            bytes[0] = 0x40;
            bytes[1] = 0x01;
            bytes[2] = 0xFF;
            bytes[3] = (byte)AccessInterpretedTransmissionReserveRepeatTimes.default_retry_repeat_time;
            bytes[4] = 0;
            bytes[5] = 0xFE;
            bytes[6] = srcDev;
            if (addrs == null || addrs.Length == 0)
            {
                for (int i = 0; i < 64; i++)
                    bytes[7 + i] = (byte)(i * 1);
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    bytes[7 + i] = addrs[i];
                }
            }
            return sendCodes(channel, bytes);
        }


        /// <summary>
        /// Same as sendStart102AutoAddress except that byte 2 is 0xC0.
        /// </summary>
        public uint sendStart102AutoAddress_Partial2(ushort channel, byte[] addrs)
        {
            byte[] bytes;
            if (addrs == null || addrs.Length == 0)
                bytes = new byte[64 + 7];
            else
                bytes = new byte[7 + addrs.Length];
            bytes[0] = 0x40;
            bytes[1] = 0x01;
            bytes[2] = 0xC0;
            bytes[3] = (byte)AccessInterpretedTransmissionReserveRepeatTimes.default_retry_repeat_time;
            bytes[4] = 0;
            bytes[5] = 0xFE;
            bytes[6] = (byte)TARGET_GEAR_ALL;
            if (addrs == null || addrs.Length == 0)
            {
                for (int i = 0; i < 64; i++)
                    bytes[7 + i] = (byte)(i * 1);
            }
            else
            {
                for (int i = 0; i < addrs.Length; i++)
                {
                    bytes[7 + i] = addrs[i];
                }
            }
            return sendCodes(channel, bytes);
        }

        /// <summary>
        /// Sends the pairs in mcds one after another as target and command. lock(this) keeps
        /// concurrent callers from interleaving their pairs and serials.
        /// </summary>
        public uint sendDALI102MultipleCodes(ushort channel, byte[] mcds, short priorty = 2)
        {
            lock (this)
            {
                List<byte> replies = new List<byte>();
                ulong mask = 0;
                byte[] raw;
                DateTime reptime;
                byte bk = 0;
                bool failed = false;
                // Integer division drops a trailing odd byte. An empty or one-byte array sends
                // nothing and still draws a serial below.
                for (int i = 0; i < (mcds.Length / 2); i++)
                {
                    bk = 0;
                    uint sendnumber = sendDALI102Command(channel, mcds[i * 2], mcds[i * 2 + 1], priorty, 0);
                    // A missing reply to any pair stops the loop. Because checkResponse in this
                    // class always returns false, every call with at least one pair stops after
                    // the first send.
                    if (!checkResponse(channel, sendnumber, out raw, out reptime, 1000))
                    {
                        failed = true;
                        break;
                    }
                    // Bit i marks that pair i was validly answered; only the low 16 bits reach the
                    // frame, so pairs after the 16th are not reported in it.
                    AccessReply reply = new AccessReply(raw);
                    if (reply.isSuccessfullyProcessed())
                    {
                        if (reply.isReplyValid(0))
                        {
                            mask |= (((ulong)1) << i);
                            bk = reply.GetReplyData(0);
                        }
                    }
                    replies.Add(bk);
                }
                // This serial is drawn after the serials of the individual sends, and it is the
                // one returned. For example, with the counter at 10 and four bytes in mcds, the
                // first send takes 11, the loop breaks, and the method returns 12.
                uint serial = getSerialNumber();

                byte[] nbary = null;
                if (failed)
                {
                    nbary = new byte[] { 0x00, 0x00, (byte)8, (byte)(channel | 0x80), (byte)(serial),
                    (byte)(serial >> 8), (byte)(AccessReply.ReplyError_BadData),
                    (byte)(AccessReply.ReplyError_BadData >> 8)};
                }
                else
                {
                    nbary = new byte[10 + replies.Count];
                    nbary[2] = (byte)(10 + replies.Count);
                    nbary[3] = ((byte)(channel | 0x80));
                    nbary[4] = (byte)serial;
                    nbary[5] = (byte)(serial >> 8);
                    nbary[6] = (byte)0;
                    nbary[7] = (byte)(0);
                    nbary[8] = (byte)mask;
                    nbary[9] = (byte)(mask >> 8);
                    for (int i = 0; i < replies.Count; i++)
                        nbary[10 + i] = replies[i];
                }
                return serial;
            }
        }

        /// <summary>
        /// These capability queries always return false, so callers fall back to paths that do not
        /// use these features.
        /// </summary>
        public bool supportMivanorAddressing()
        {
            return false;
        }

        public bool supportMivanorSmartEngine()
        {
            return false;
        }

        public bool isSignInRequired()
        {
            return false;
        }

        /// <summary>
        /// Sign-in is not required, and this reports success for any username and password,
        /// including null.
        /// </summary>
        public bool signIn(string username, string password)
        {
            return true;
        }
    }
}
