/*
 * Sends DALI device-type 5 commands and queries to one analog converter. Settings go out through
 * the physical layer as device-type commands on ChannelID and are confirmed with the controller's
 * checkResponse. Queries go through direct102DeviceTypeCommand on the shared controller. Each
 * method locks the controller object, so a send and its reply check are not interleaved with other
 * frames sent under that lock. Queries decode their reply byte into an int, a ushort or a small
 * status object, and fall back to 0 or a default object when the reply is not valid.
 */
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.util;

namespace mivanor.jalrevo.dali
{
    /// <summary>
    /// Control class for DALI206 analog converters. Arguments are always the device address.
    /// </summary>
    public class DALI206AnalogGearCtrl
    {
        private IntermediaAccessLayer physicalLaer;
        private DALIChannelControl daliController;
        private ushort  ChannelID;

        /// <summary>
        /// Values for setDimmingCurve's curve argument; getDimmingCurve returns the raw reply byte,
        /// or 0 when no valid reply arrives.
        /// </summary>
        public static readonly int DIMMING_CURVE_LOGARITHMIC = 0x00;
        public static readonly int DIMMING_CURVE_NONE_LOGARITHMIC = 0x01;

        /// <summary>
        /// dctrl serves as both query transport and lock; imp sends the setting commands, tagged
        /// with cnl as channel.
        /// </summary>
        public DALI206AnalogGearCtrl(DALIChannelControl dctrl, IntermediaAccessLayer imp, ushort cnl)
        {
            this.daliController = dctrl;
            this.physicalLaer = imp;
            this.ChannelID = cnl;
        }

        /// <summary>
        /// Single 102 command to one device, with bit 0 of the address byte forced set; true means
        /// only that the exchange was processed.
        /// </summary>
        protected bool daliDimmingCommand(DALIAddress addr, byte code)
        {
            lock (daliController)
            {
                AccessReply res = daliController.direct102Command((byte)(addr.toCommandShortAddress() | 0x1), code);
                return res.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// Same as daliDimmingCommand, but sent through the twice variant.
        /// </summary>
        protected bool daliTwiceUpdateCommand(DALIAddress addr, byte code)
        {
            lock (daliController)
            {
                AccessReply res = daliController.direct102CommandTwice((byte)(addr.toCommandShortAddress() | 0x1), code);
                return res.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// Returns the reply byte when valid, -2 for a corrupted reply and -1 otherwise.
        /// </summary>
        protected int daliQueryCommand(DALIAddress addr, byte code)
        {
            lock (daliController)
            {
                AccessReply res = daliController.direct102Command((byte)(addr.toCommandShortAddress() | 0x1), code);
                return res.isReplyValid(0) ? res.GetReplyData(0) : (res.isReplyCorrupted(0) ? -2 : -1);
            }
        }

        /// <summary>
        /// Each setter follows one pattern. It sends a device-type 5 command through the physical
        /// layer on ChannelID, then passes the returned message id to checkResponse with 1000. It
        /// reports whether the wrapped AccessReply was processed. A command without a value passes
        /// -1 in all three value slots.
        /// </summary>
        public bool setOutputRange1_10V(DALIAddress addr)
        {
            lock (daliController)
            {
                uint msgObtained = physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 5, (byte)(addr.toCommandShortAddress() | 0x1), (byte)DALIOpCodes.DALI205Analog_SetOutput1_10, true, -1, -1, -1, false, false, false, 2);
                AccessReply res = new AccessReply(daliController.checkResponse(msgObtained, 1000));
                return res.isSuccessfullyProcessed();
            }
        }

        public bool setOutputRange0_10V(DALIAddress addr)
        {
            lock (daliController)
            {
                uint msgObtained = physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 5, (byte)(addr.toCommandShortAddress() | 0x1), (byte)DALIOpCodes.DALI205Analog_SetOutput0_10, true, -1, -1, -1, false, false, false, 2);
                AccessReply res = new AccessReply(daliController.checkResponse(msgObtained, 1000));
                return res.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// curve travels in the first value slot, truncated to a byte; 0x00 and 0x01 are the
        /// class's two named curves.
        /// </summary>
        public bool setDimmingCurve(DALIAddress addr, int curve)
        {
            lock (daliController)
            {
                uint msgObtained = physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 5, (byte)(addr.toCommandShortAddress() | 0x1), (byte)DALIOpCodes.DALI205Analog_SelectDimmingCurve, true, (byte)curve, -1, -1, false, false, false, 2);
                AccessReply res = new AccessReply(daliController.checkResponse(msgObtained, 1000));
                return res.isSuccessfullyProcessed();
            }
        }

        public bool setTurnOnPullUp(DALIAddress addr)
        {
            lock (daliController)
            {
                uint msgObtained = physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 5, (byte)(addr.toCommandShortAddress() | 0x1), (byte)DALIOpCodes.DALI205Analog_SwitchOnPullupR, true, -1, -1, -1, false, false, false, 2);
                AccessReply res = new AccessReply(daliController.checkResponse(msgObtained, 1000));
                return res.isSuccessfullyProcessed();
            }
        }

        public bool setTurnOffPullUp(DALIAddress addr)
        {
            lock (daliController)
            {
                uint msgObtained = physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 5, (byte)(addr.toCommandShortAddress() | 0x1), (byte)DALIOpCodes.DALI205Analog_SwitchOffPullupR, true, -1, -1, -1, false, false, false, 2);
                AccessReply res = new AccessReply(daliController.checkResponse(msgObtained, 1000));
                return res.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// minl goes in the first value slot with the opcode for storing DTR as physical minimum;
        /// values above 255 are truncated by the byte cast.
        /// </summary>
        public bool setPhysicalMinLevel(DALIAddress addr, int minl)
        {
            lock (daliController)
            {
                uint msgObtained = physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 5, (byte)(addr.toCommandShortAddress() | 0x1), (byte)DALIOpCodes.DALI205Analog_StoreDTRAsPhysicalMin, true, (byte)minl, -1, -1, false, false, false, 2);
                AccessReply res = new AccessReply(daliController.checkResponse(msgObtained, 1000));
                return res.isSuccessfullyProcessed();
            }
        }

        public bool resetConverter(DALIAddress addr)
        {
            lock (daliController)
            {
                uint msgObtained = physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 5, (byte)(addr.toCommandShortAddress() | 0x1), (byte)DALIOpCodes.DALI205Analog_ResetConverter, true, -1, -1, -1, false, false, false, 2);
                AccessReply res = new AccessReply(daliController.checkResponse(msgObtained, 1000));
                return res.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// An invalid reply yields 0, the same number as DIMMING_CURVE_LOGARITHMIC, so 0 alone does
        /// not show whether a reply came.
        /// </summary>
        public int getDimmingCurve(DALIAddress addr)
        {
            lock (daliController)
            {
                AccessReply res = daliController.direct102DeviceTypeCommand((byte)5, (byte)(addr.toCommandShortAddress() | 0x1), (byte)DALIOpCodes.DALI205Analog_QueryDimmingCurve);
                return res.isReplyValid(0) ? (int)res.GetReplyData(0) : 0;
            }
        }

        /// <summary>
        /// Returns 0 when the reply is not valid, so 0 alone does not show whether a reply came.
        /// </summary>
        public int getOutputLevel(DALIAddress addr)
        {
            lock (daliController)
            {
                AccessReply res = daliController.direct102DeviceTypeCommand((byte)5, (byte)(addr.toCommandShortAddress() | 0x1), (byte)DALIOpCodes.DALI205Analog_QueryOutputLevel);
                return res.isReplyValid(0) ? (int)res.GetReplyData(0) : 0;
            }
        }

        /// <summary>
        /// Without a valid reply the object is returned as constructed; getFailureStatus and
        /// getConverterStatus follow the same rule.
        /// </summary>
        public DALI206AnalogFeatures getConverterFeatures(DALIAddress addr)
        {
            lock (daliController)
            {
                AccessReply res = daliController.direct102DeviceTypeCommand((byte)5, (byte)(addr.toCommandShortAddress() | 0x1), (byte)DALIOpCodes.DALI205Analog_QueryConverterFeatures);
                DALI206AnalogFeatures feat = new DALI206AnalogFeatures();

                if (res.isReplyValid(0))
                    feat.CopyFromByte(res.GetReplyData(0));

                return feat;
            }
        }

        public DALI206AnalogFailureState getFailureStatus(DALIAddress addr)
        {
            lock( daliController)
            {
                AccessReply res = daliController.direct102DeviceTypeCommand((byte)5, (byte)(addr.toCommandShortAddress() | 0x1), (byte)DALIOpCodes.DALI205Analog_QueryFailureStatus);
                DALI206AnalogFailureState state = new DALI206AnalogFailureState();

                if (res.isReplyValid(0))
                    state.CopyFromByte(res.GetReplyData(0));

                return state;
            }
        }

        public DALI206AnalogStatus getConverterStatus(DALIAddress addr)
        {
            lock (daliController)
            {
                AccessReply res = daliController.direct102DeviceTypeCommand((byte)5, (byte)(addr.toCommandShortAddress() | 0x1), (byte)DALIOpCodes.DALI205Analog_QueryConverterStatus);
                DALI206AnalogStatus state = new DALI206AnalogStatus();

                if (res.isReplyValid(0))
                    state.CopyFromByte(res.GetReplyData(0));

                return state;
            }
        }

        /// <summary>
        /// The reply byte is widened to ushort; an invalid reply gives 0.
        /// </summary>
        public ushort getExtendVersionNo(DALIAddress addr)
        {
            lock (daliController)
            {
                AccessReply res = daliController.direct102DeviceTypeCommand((byte)5, (byte)(addr.toCommandShortAddress() | 0x1), (byte)DALIOpCodes.DALI205Analog_QueryExtendedVersionNo);
                return res.isReplyValid(0) ? (ushort)res.GetReplyData(0) : (ushort)0x00;
            }
        }
    }
}
