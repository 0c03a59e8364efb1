/*
 * Builds and sends DALI 103 input-device commands and queries to one device through the shared
 * DALIChannelControl, then turns each AccessReply into a bool, an int, a string or a status
 * object. The addressed calls set bit 0 of the device's short address byte and pass
 * DALIINST_TO_DEVICE as the next byte. Configuration commands go through the send-twice helpers,
 * and reads go through daliQueryCommand, which folds a reply into a byte value, -1 or -2. Each
 * helper locks the controller. Group updates, feature listing, group reads and memory writes hold
 * that same lock across all their frames, which works because C# monitors are reentrant.
 */
using System.Collections.Generic;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.util;

namespace mivanor.jalrevo.dali
{
    /// <summary>
    /// Control class for DALI103 input devices. Arguments are always the device address.
    /// </summary>
    public class DALI103GenericInputsCtrl
    {
        private IntermediaAccessLayer physicalLaer;
        private DALIChannelControl daliController;
        private ushort ChannelID;
        /// <summary>
        /// dctrl is both the transport for every addressed frame and the lock object shared by all
        /// methods.
        /// </summary>
        public DALI103GenericInputsCtrl(DALIChannelControl dctrl, IntermediaAccessLayer imp, ushort cnl)
        {
            this.daliController = dctrl;
            this.physicalLaer = imp;
            this.ChannelID = cnl;
        }

        /// <summary>
        /// Raw pass-through: the three bytes go out unchanged, with no address rewriting. twice
        /// selects the controller's send-twice variant, and the reply is returned as-is for the
        /// caller to inspect.
        /// </summary>
        public AccessReply directCommand(byte opcode1, byte opcode2, byte opcode3, bool twice)
        {
            lock(daliController)
            {
                return twice ? this.daliController.direct103CommandTwice(opcode1, opcode2, opcode3) : this.daliController.direct103Command(opcode1, opcode2, opcode3);
            }
        }

        /// <summary>
        /// Sends a configuration command twice to one device and reports only whether the
        /// controller processed the exchange; the device's reply byte is not examined. Bit 0 of the
        /// short address byte is forced to 1 before sending.
        /// </summary>
        protected bool daliTwiceUpdateCommand(DALIAddress addr, byte opcode, byte cmd)
        {
            lock (daliController)
            {
                AccessReply res = daliController.direct103CommandTwice((byte)(addr.toCommandShortAddress() | 0x1), opcode, cmd);
                return res.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// Same as the three-byte form but adds one data value, passed as DTR0. resetMemoryBank,
        /// setDeviceShortAddress and setDeviceOperationMode use it to carry their argument.
        /// </summary>
        protected bool daliTwiceUpdateCommand(DALIAddress addr, byte opcode, byte code, byte DTR0)
        {
            lock (daliController)
            {
                AccessReply res = daliController.direct103CommandTwice((byte)(addr.toCommandShortAddress() | 0x1), opcode, code, DTR0);
                return res.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// Variant carrying two data values, DTR0 and DTR1, through direct103CommandTwice.
        /// </summary>
        protected bool daliTwiceUpdateCommand(DALIAddress addr, byte opcode, byte code, byte DTR0, byte DTR1)
        {
            lock (daliController)
            {
                AccessReply res = daliController.direct103CommandTwice((byte)(addr.toCommandShortAddress() | 0x1), opcode, code, DTR0, DTR1);
                return res.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// Two-value variant sent through direct103CommandTwiceDTR12. The group add and remove
        /// methods use it to carry one 16-bit half of a group mask as a low byte and a high byte.
        /// </summary>
        protected bool daliTwiceUpdateCommandDTR12(DALIAddress addr, byte opcode, byte code, byte DTR0, byte DTR1)
        {
            lock (daliController)
            {
                AccessReply res = daliController.direct103CommandTwiceDTR12((byte)(addr.toCommandShortAddress() | 0x1), opcode, code, DTR0, DTR1);
                return res.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// Single query frame. The result is the reply byte (0 to 255) when valid, -2 when the
        /// reply was corrupted, and -1 for any other outcome such as no answer. Callers test for
        /// these negative values to tell failure from data.
        /// </summary>
        protected int daliQueryCommand(DALIAddress addr, byte opcode, byte cmd)
        {
            lock (daliController)
            {
                AccessReply res = daliController.direct103Command((byte)(addr.toCommandShortAddress() | 0x1), opcode, cmd);
                return res.isReplyValid(0) ? res.GetReplyData(0) : (res.isReplyCorrupted(0) ? -2 : -1);
            }
        }

        /// <summary>
        /// Values for the byte that follows the address; of these, the addressed methods in this
        /// class use only DALIINST_TO_DEVICE.
        /// </summary>
        public static readonly int DALIINST_MASK = 0xE0;
        public static readonly int DALIINST_TO_INST = 0x00;
        public static readonly int DALIINST_TO_INSTGROUP = 0x80;
        public static readonly int DALIINST_TO_INSTTYPE = 0xC0;
        public static readonly int DALIINST_FEATURE_TOINST = 0x20;
        public static readonly int DALIINST_FEATURE_TOINSTGROUP = 0xA0;
        public static readonly int DALIINST_FEATURE_TOINSTTYPE = 0x60;
        public static readonly int DALIINST_FEATURE_ALL = 0xF9;
        public static readonly int DALIINST_FEATURE_ALLINST = 0xFD;
        public static readonly int DALIINST_ALLINST = 0xFF;
        public static readonly int DALIINST_FEATURE_TODEVICE = 0xFC;
        public static readonly int DALIINST_TO_DEVICE = 0xFE;

        public bool resetDevice(DALIAddress addr)
        {
            return daliTwiceUpdateCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_RESET);
        }

        public bool savePersistData(DALIAddress addr)
        {
            return daliTwiceUpdateCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_SAVE_PERSISTENT_VARIABLES);
        }

        public bool identifyDevice(DALIAddress addr)
        {
            return daliTwiceUpdateCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_IDENTIFY);
        }

        /// <summary>
        /// bankNo is truncated to a byte and sent as DTR0.
        /// </summary>
        public bool resetMemoryBank(DALIAddress addr, int bankNo)
        {
            return daliTwiceUpdateCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_RESET_MEMORY_BANK, (byte)bankNo);

        }

        public bool resetPowerCycle(DALIAddress addr)
        {
            return daliTwiceUpdateCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_RESET_POWER_CYCLE);
        }

        /// <summary>
        /// Only newAddr.Address is sent, cast to a byte; the device is still reached at its current
        /// address addr.
        /// </summary>
        public bool setDeviceNewShortAddress(DALIAddress addr, DALIAddress newAddr)
        {
            return daliTwiceUpdateCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_SET_SHORT_ADDRESS, (byte)newAddr.Address);
        }

        public bool enableAppController(DALIAddress addr)
        {
            return daliTwiceUpdateCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_ENABLE_APP_CONTROL);
        }

        public bool disableAppController(DALIAddress addr)
        {
            return daliTwiceUpdateCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_DISABLE_APP_CONTROL);
        }

        public bool enablePowerCycleNotifier(DALIAddress addr)
        {
            return daliTwiceUpdateCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_ENABLE_POWER_CYCLE_NOTIFY);
        }

        public bool disablePowerCycleNotifier(DALIAddress addr)
        {
            return daliTwiceUpdateCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_DISABLE_POWER_CYCLE_NOTIFY);
        }

        public bool startQuiescent(DALIAddress addr)
        {
            return daliTwiceUpdateCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_START_QUIESCENT_MODE);
        }

        public bool stopQuiescent(DALIAddress addr)
        {
            return daliTwiceUpdateCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_STOP_QUIESCENT_MODE);
        }

        public bool setDeviceOperationMode(DALIAddress addr, int opmode)
        {
            return daliTwiceUpdateCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_SET_OPERATE_MODE, (byte)opmode);
        }

        /// <summary>
        /// Splits the 32 group bits into two 16-bit halves and sends a command only for a half that
        /// has a bit set, so grps of 0 sends nothing and returns true. Example: grps = 0x00030005
        /// sends ADD_TO_GROUP_0_15 with DTR0 0x05 and DTR1 0x00, then ADD_TO_GROUP_16_31 with DTR0
        /// 0x03 and DTR1 0x00. The lock keeps both frames together.
        /// </summary>
        public bool addToGroups(DALIAddress addr, long grps)
        {
            lock (daliController)
            {
                bool reslt = true;

                if ((grps & 0x0000FFFF) > 0)
                    reslt &= daliTwiceUpdateCommandDTR12(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_ADD_TO_GROUP_0_15, (byte)grps, (byte)(grps >> 8));

                // The upper half is skipped if the lower half failed, so after such a failure no
                // command for groups 16 to 31 is sent.
                if (reslt && (grps & 0xFFFF0000) > 0)
                    return daliTwiceUpdateCommandDTR12(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_ADD_TO_GROUP_16_31, (byte)(grps >> 16), (byte)(grps >> 24));

                return reslt;
            }
        }

        /// <summary>
        /// Mirrors addToGroups with the remove opcodes: same splitting into halves, same skip of
        /// the upper half after a failed lower half.
        /// </summary>
        public bool removeFromGroups(DALIAddress addr, long grps)
        {
            lock (daliController)
            {
                bool reslt = true;

                if ((grps & 0x0000FFFF) > 0)
                    reslt &= daliTwiceUpdateCommandDTR12(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_REMOVE_GROUP_0_15, (byte)grps, (byte)(grps >> 8));

                if (reslt && (grps & 0xFFFF0000) > 0)
                    return daliTwiceUpdateCommandDTR12(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_REMOVE_GROUP_16_31, (byte)(grps >> 16), (byte)(grps >> 24));

                return reslt;
            }
        }

        /// <summary>
        /// Turns the array into two masks, index i to bit i: true entries are added and false ones
        /// removed. Example: {true, false, true} gives add 0b101 and remove 0b010; groups past the
        /// array's end are left as they are.
        /// </summary>
        public bool setGroups(DALIAddress addr, bool[] grps)
        {
            long add = 0x00000000;
            long remove = 0x00000000;

            for (int i = 0; i < grps.Length; i++)
            {
                if (grps[i])
                    add |= (1L << i);
                else
                    remove |= (1L << i);
            }

            // Both calls run even if the first fails, because ok1 and ok2 are each evaluated
            // before they are combined.
            bool ok1 = addToGroups(addr, add);
            bool ok2 = removeFromGroups(addr, remove);

            return (ok1 && ok2);
        }

        /// <summary>
        /// Maps the query result onto a fresh DALI103InputStatus: -2 sets ReplyCorrupted, -1 sets
        /// NoReply, and a reply byte is decoded with CopyFromByte.
        /// </summary>
        public DALI103InputStatus getDeviceStatus(DALIAddress addr)
        {
            int dout = daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_QUERY_STATUS);
            DALI103InputStatus status = new DALI103InputStatus();

            if (dout == -2) {
                status.ReplyCorrupted = true;
            }
            else if (dout == -1) { 
                status.NoReply = true;
            }
            else if (dout < 0) { 
                status.HasError = true;
                status.NoReply = true;
            }
            else
            {
                status.CopyFromByte((byte)dout);
            }

            return status;
        }

        /// <summary>
        /// This and the following is-queries return true for any outcome except -1, so any reply
        /// byte counts as true, and so does a corrupted reply (-2).
        /// </summary>
        public bool isApplicationControllerError(DALIAddress addr)
        {
            return (daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_QUERY_APP_CONTROL_ERROR) != -1);
        }

        public bool isDeviceError(DALIAddress addr)
        {
            return (daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_QUERY_INPUT_DEVICE_ERROR) != -1);
        }

        public bool isMissingAddress(DALIAddress addr)
        {
            return (daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_QUERY_MISSING_SHORT_ADDRESS) != -1);
        }

        public bool isPowerCycleNotifierOn(DALIAddress addr)
        {
            return (daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_QUERY_POWER_CYCLE_NOTIFY) != -1);
        }

        public bool isDeviceAtReset(DALIAddress addr)
        {
            return (daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_QUERY_RESET_STATE) != -1);
        }

        public bool isAppControlAlwaysOn(DALIAddress addr)
        {
            return (daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_QUERY_APP_CONTROLLER_ALWAYS_ON) != -1);
        }

        public bool isAppControllerOn(DALIAddress addr)
        {
            return (daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_QUERY_APP_CONTROLLER_ENABLED) != -1);
        }

        public bool isAtManufactoryMode(DALIAddress addr)
        {
            return (daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_QUERY_MANUFACTURE_MODE) != -1);
        }

        public bool isAtQuiescentMode(DALIAddress addr)
        {
            return (daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_QUERY_QUIESCENT_MODE) != -1);
        }

        /// <summary>
        /// Reads the major number from the bits above the low two and the minor number from the low
        /// two bits: ver 9 (binary 1001) returns "2.1". Values 1 to 3 are returned as a plain
        /// number, and 0 or any failure gives "0".
        /// </summary>
        public string getDeviceVersion(DALIAddress addr)
        {
            int ver = daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_QUERY_VERSION_NO);
            if (ver <= 0)
                return "0";

            if (ver < 4)
                return ver.ToString();
            else
                return (ver >> 2) + "." + (ver & 3);
        }

        /// <summary>
        /// Failures (-1, -2) collapse to 0, so no reply looks the same as a reported count of zero.
        /// </summary>
        public int getInstanceCount(DALIAddress addr)
        {
            int cnt = daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_QUERY_NO_OF_INSTANCES);
            if (cnt <= 0)
                return 0;

            return cnt;
        }

        /// <summary>
        /// After a failed query the returned object is left as constructed, with nothing copied in.
        /// </summary>
        public DALI103InputCapability getDeviceCapabilities(DALIAddress addr)
        {
            int dout = daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_QUERY_DEVICE_CAPABILITIES);
            DALI103InputCapability cap = new DALI103InputCapability();

            if (dout >= 0)
            {
                cap.CopyFromByte((byte)dout);
            }

            return cap;
        }

        /// <summary>
        /// As with getInstanceCount, a failed query gives 0, the same as a reported mode of 0.
        /// </summary>
        public int getDeviceOperationMode(DALIAddress addr)
        {
            int opmode = daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_QUERY_OPERATE_MODE);
            if (opmode <= 0)
                return 0;

            return opmode;
        }

        /// <summary>
        /// Returns the raw daliQueryCommand result, negative on failure; getDeviceFeatures
        /// interprets it.
        /// </summary>
        public int getDeviceFeatureType(DALIAddress addr)
        {
            return daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103INSTANCE_QUERY_FEATURE_TYPE);
        }

        public int getDeviceNextFeatureType(DALIAddress addr)
        {
            return daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103INSTANCE_QUERY_NEXT_FEATURE_TYPE);
        }

        /// <summary>
        /// A first answer of 0 to 253 is the only feature. An answer of 255 starts a walk of
        /// next-feature queries that collects values until one falls outside 0 to 253: 254, 255, no
        /// reply or corrupted. Any other first answer, including 254 or a failure, gives an empty
        /// array. The lock keeps the walk from being interleaved with other frames.
        /// </summary>
        public ushort[] getDeviceFeatures(DALIAddress addr)
        {
            lock (daliController)
            {
                List<ushort> features = new List<ushort>();

                int feature = getDeviceFeatureType(addr);
                if (feature >= 0 && feature < 254)
                    features.Add((ushort)feature);
                else if (feature == 255)
                {
                    feature = getDeviceNextFeatureType(addr);
                    while (feature >= 0 && feature < 254)
                    {
                        features.Add((ushort)feature);
                        feature = getDeviceNextFeatureType(addr);
                    }
                }

                return features.ToArray();
            }
        }

        /// <summary>
        /// Reads the four group bytes in order and shifts each into place: g07 = 0x01 and g815 =
        /// 0x80 with the rest 0 give 0x8001, that is groups 0 and 15. If any query fails, the
        /// method returns 0 at once, the same value as a device in no group.
        /// </summary>
        public long getDeviceGroups(DALIAddress addr)
        {
            lock (daliController)
            {
                long g07 = daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_QUERY_GROUP_0_7);
                if (g07 < 0)
                    return 0x00;

                long g815 = daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_QUERY_GROUP_8_15);
                if (g815 < 0)
                    return 0x00;

                long g1623 = daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_QUERY_GROUP_16_23);
                if (g1623 < 0)
                    return 0x00;

                long g2431 = daliQueryCommand(addr, (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_QUERY_GROUP_24_31);
                if (g2431 < 0)
                    return 0x00;

                return g07 | (g815 << 8) | (g1623 << 16) | (g2431 << 24);
            }
        }

        /// <summary>
        /// Reads one byte. Returns -1 if the exchange or the status check fails, or if the reply
        /// holds anything other than exactly one byte.
        /// </summary>
        public int readBankMemoryByte(DALIAddress addr, int bankNo, int dataLoc)
        {
            lock (daliController)
            {
                AccessReplyMemory res = daliController.sendDALI103ReadBankData((byte)(addr.toCommandShortAddress() | 0x1), bankNo, dataLoc, 1);
                if (!res.isSuccessfullyProcessed())
                    return -1;

                if (!res.isStatusCodePassed())
                    return -1;

                if (res.getMemoryReadCount() == 1)
                    return res.getMemoryReadContent(0);

                return -1;
            }
        }

        /// <summary>
        /// Returns an empty array when the exchange or the status check fails, when nothing was
        /// read, or when the total read count differs from the continuous read count. Otherwise the
        /// reply's own MemoryData array is patched in place and returned.
        /// </summary>
        public byte[] readBankMemoryRange(DALIAddress addr, int bankNo, int dataLoc, int len, int def = 0xFF)
        {
            lock (daliController)
            {
                AccessReplyMemory res = daliController.sendDALI103ReadBankData((byte)(addr.toCommandShortAddress() | 0x1), bankNo, dataLoc, len);
                if (!res.isSuccessfullyProcessed())
                    return new byte[0];

                if (!res.isStatusCodePassed())
                    return new byte[0];

                int cntReadOut = res.getMemoryReadCount();
                int cntContinousOut = res.getMemoryContinousReadCount();
                if (cntReadOut == 0 || cntReadOut != cntContinousOut)
                    return new byte[0];

                // MemoryMask holds one bit per data byte, least significant bit first: byte i is
                // checked against bit i%8 of MemoryMask[i/8]. With MemoryMask[0] = 0x05, bytes 0
                // and 2 keep their values and bytes 1 and 3 to 7 become def. Bytes beyond the
                // mask's coverage are left unchanged.
                for (int i = 0; i < res.MemoryData.Length; i++)
                {
                    if (i / 8 >= res.MemoryMask.Length)
                        break;

                    if ((res.MemoryMask[i / 8] & (1 << (i % 8))) == 0)
                        res.MemoryData[i] = (byte)def;
                }

                return res.MemoryData;
            }
        }

        /// <summary>
        /// A nonzero status code, no bytes read, an absent or empty mask, or a clear mask bit for
        /// byte 0 each give an empty array. Bytes whose mask bit is clear are replaced with def, as
        /// in readBankMemoryRange.
        /// </summary>
        public byte[] readWholeBank(DALIAddress addr, int bankNo, int def = 0xFF)
        {
            lock (daliController)
            {
                AccessReplyMemory res = daliController.sendDALI103ReadWholeBank((byte)(addr.toCommandShortAddress() | 0x1), bankNo);
                if (res.RepliedStatusCode() != 0x00)
                    return new byte[0];

                if (res.getMemoryReadCount() == 0 || res.MemoryMask == null || res.MemoryMask.Length == 0 || (res.MemoryMask[0] & 0x01) == 0x00)
                    return new byte[0];

                for (int i = 0; i < res.MemoryData.Length; i++)
                {
                    if (i / 8 >= res.MemoryMask.Length)
                        break;

                    if ((res.MemoryMask[i / 8] & (1 << (i % 8))) == 0)
                        res.MemoryData[i] = (byte)def;
                }

                return res.MemoryData;
            }
        }

        /// <summary>
        /// Two steps under one lock. First the enable-write command goes out twice, with dataLoc
        /// and bankNo in the positions the helpers name DTR0 and DTR1. Then the data byte is sent
        /// once to the fixed address byte 0xC1. Success needs a valid reply to that write frame,
        /// not just a processed exchange.
        /// </summary>
        public bool writeBankMemory(DALIAddress addr, int bankNo, int dataLoc, int data)
        {
            lock (daliController)
            {
                AccessReply res = daliController.direct103CommandTwice((byte)(addr.toCommandShortAddress() | 0x1), (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_ENABLE_WRITE_MEMROY, (byte)dataLoc, (byte)bankNo);
                if (!res.isSuccessfullyProcessed())
                    return false;

                res = daliController.direct103Command(0xC1, (byte)DALIOpCodes.DALI103_0xC1_WRITE_MEMORY, (byte)data);
                if (!res.isSuccessfullyProcessed())
                    return false;

                return res.isReplyValid(0);
            }
        }

        /// <summary>
        /// Enables writing once, then sends the bytes one after another; each must be processed and
        /// answered validly. It stops at the first failure, and bytes sent before it are not
        /// undone. An empty array sends only the enable command.
        /// </summary>
        public bool writeBankMemory(DALIAddress addr, int bankNo, int dataLoc, byte[] data)
        {
            lock (daliController)
            {
                AccessReply res = daliController.direct103CommandTwice((byte)(addr.toCommandShortAddress() | 0x1), (byte)DALIINST_TO_DEVICE, (byte)DALIOpCodes.DALI103Input_ENABLE_WRITE_MEMROY, (byte)dataLoc, (byte)bankNo);
                if (!res.isSuccessfullyProcessed())
                    return false;

                for (int i = 0; i < data.Length; i++)
                {
                    res = daliController.direct103Command(0xC1, (byte)DALIOpCodes.DALI103_0xC1_WRITE_MEMORY, data[i]);
                    if (!res.isSuccessfullyProcessed())
                        return false;

                    if (!res.isReplyValid(0))
                        return false;
                }

                return true;
            }
        }
    }
}
