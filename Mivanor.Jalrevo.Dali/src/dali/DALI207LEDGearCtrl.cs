/*
 * Drives LED control gear on one bus channel through two paths. Setters send a device-type
 * command, with an optional data byte, to physicalLaer on ChannelID and then read success from an
 * AccessReply built from daliController.checkResponse. Getters instead ask
 * daliController.direct102DeviceTypeCommand for a one-byte reply. Every method locks on the shared
 * controller object, so calls from this class and from any other code locking that same controller
 * run one at a time. Getters fall back to 0, false or a freshly constructed object when the reply
 * is not valid, so a caller always gets a value and never null.
 */
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.util;
using com.zalderel.talnetor.daliobj;
using System;
using System.Runtime.CompilerServices;

namespace mivanor.jalrevo.dali
{
    public class DALI207LEDGearCtrl
    {
        /// <summary>
        /// Used only by the two protector setters, setDimmingCurve, setFastFadetime and
        /// startPowerReference; no getter here goes through it.
        /// </summary>
        IntermediaAccessLayer physicalLaer;
        /// <summary>
        /// Both the query path and the lock object: every public method locks on it, so it has to
        /// be the same instance that other code talking to this bus locks on.
        /// </summary>
        DALIChannelControl daliController;
        /// <summary>
        /// Passed to physicalLaer on each send; queries do not pass it and use whatever channel
        /// daliController itself targets.
        /// </summary>
        UInt16 ChannelID;

        

        /// <summary>
        /// Stores the three collaborators without checking them; a null dctrl only shows up later,
        /// when lock throws ArgumentNullException in the first method called.
        /// </summary>
        public DALI207LEDGearCtrl(DALIChannelControl dctrl, IntermediaAccessLayer imp, UInt16 cnl)
        {
            this.daliController = dctrl;
            this.physicalLaer = imp;
            this.ChannelID = cnl;
        }
      

        /// <summary>
        /// Sends the opcode with no data value: the three slots after true stay -1, the same
        /// pattern as disableCurrentProtector and startPowerReference.
        /// </summary>
        public bool enableCurrentProtector(DALIAddress addr)
        {
            lock ((daliController))
            {
                // OR-ing 0x1 sets bit 0 of the short-address byte, which in DALI marks the next
                // byte as a command rather than a direct level; every call in both classes does
                // the same.
                uint ret = physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(
                         ChannelID,
                         (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.LED_6,
                         (byte)(addr.toCommandShortAddress() | 0x1),
                         (byte)mivanor.jalrevo.dali.util.DALIOpCodes.DALI207LED_EnableCurrentProtector,
                         true, -1, -1, -1, false, false, false,
                         2);
                // The uint returned by the send is not itself the outcome; it goes to
                // checkResponse with 1000, and success is read from the wrapped result.
                AccessReply rep = new AccessReply(daliController.checkResponse(ret, 1000));

                return rep.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// Same call as enableCurrentProtector with only the opcode changed, so a change to the
        /// send arguments belongs in both.
        /// </summary>
        public bool disableCurrentProtector(DALIAddress addr)
        {
            lock ((daliController))
            {
                uint ret = physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(
                         ChannelID,
                         (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.LED_6,
                         (byte)(addr.toCommandShortAddress() | 0x1),
                         (byte)mivanor.jalrevo.dali.util.DALIOpCodes.DALI207LED_DisableCurrentProtector,
                         true, -1, -1, -1, false, false, false,
                         2);
                AccessReply rep = new AccessReply(daliController.checkResponse(ret, 1000));

                return rep.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// Values meant for setDimmingCurve's curve argument; they are UInt32 while that argument
        /// is int, so callers need an explicit cast.
        /// </summary>
        public static readonly UInt32 DIMMING_CURVE_LOGARITHMIC = 0;
        public static readonly UInt32 DIMMING_CURVE_NONE_LOGARITHMIC = 1;

        /// <summary>
        /// The curve is narrowed with (byte) into the first data slot; in an unchecked context 256
        /// becomes 0 and 257 becomes 1, so an out-of-range value still sends a byte and may select
        /// a curve.
        /// </summary>
        public bool setDimmingCurve(DALIAddress addr, int curve)
        {
            lock ((daliController))
            {
                uint ret = physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(
                         ChannelID,
                         (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.LED_6,
                         (byte)(addr.toCommandShortAddress() | 0x1),
                         (byte)mivanor.jalrevo.dali.util.DALIOpCodes.DALI207LED_SelectDimmingCurve,
                         true, (byte)curve, -1, -1, false, false, false,
                         2);

                AccessReply rep = new AccessReply(daliController.checkResponse(ret, 1000));

                return rep.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// Same pattern as setDimmingCurve with ft in the data slot; after the byte cast ft = 300
        /// would send 44 (300 - 256).
        /// </summary>
        public bool setFastFadetime(DALIAddress addr, int ft)
        {
            lock ((daliController))
            {
                uint ret = physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(
                         ChannelID,
                         (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.LED_6,
                         (byte)(addr.toCommandShortAddress() | 0x1),
                         (byte)mivanor.jalrevo.dali.util.DALIOpCodes.DALI207LED_StoreDTRAsFastFadeTime,
                         true, (byte)ft, -1, -1, false, false, false,
                         2);

                AccessReply rep = new AccessReply(daliController.checkResponse(ret, 1000));

                return rep.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// Returns the raw reply byte; an invalid reply yields 0, which equals
        /// DIMMING_CURVE_LOGARITHMIC, so no answer reads the same as a logarithmic curve.
        /// </summary>
        public UInt16 getDimmingCurve(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.LED_6,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI207LED_QueryDimmingCurve));
                if (rep.isReplyValid())
                {
                    return rep.GetReplyData(0);
                }

                return 0;
            }
        }

        /// <summary>
        /// On an invalid reply the result is whatever the parameterless constructor leaves, since
        /// CopyFromByte runs only for a valid one.
        /// </summary>
        public DALI207LEDGearType getLEDGearType(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.LED_6,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI207LED_QueryGearType));

                DALI207LEDGearType gt = new DALI207LEDGearType();
                if (rep.isReplyValid())
                {
                    gt.CopyFromByte(rep.GetReplyData(0));
                }

                return gt;
            }
        }

        /// <summary>
        /// Same query-and-decode pattern as getLEDGearType, using the possible-operating-modes
        /// opcode.
        /// </summary>
        public DALI207LEDSupportMode getSupportMode(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.LED_6,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI207LED_QueryPossibleOperatingModes));

                DALI207LEDSupportMode gt = new DALI207LEDSupportMode();
                if (rep.isReplyValid())
                {
                    gt.CopyFromByte(rep.GetReplyData(0));
                }

                return gt;
            }
        }

        /// <summary>
        /// Same pattern as getLEDGearType; the decoded byte is the current operating mode rather
        /// than the supported ones.
        /// </summary>
        public DALI207LEDOperatingMode getOperatingMode(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.LED_6,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI207LED_QueryOperatingMode));

                DALI207LEDOperatingMode gt = new DALI207LEDOperatingMode();
                if (rep.isReplyValid())
                {
                    gt.CopyFromByte(rep.GetReplyData(0));
                }

                return gt;
            }
        }

        /// <summary>
        /// Same pattern as getLEDGearType; without a valid reply every feature keeps its
        /// constructor default.
        /// </summary>
        public DALI207LEDFeatures getFeatures(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.LED_6,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI207LED_QueryFeatures));

                DALI207LEDFeatures gt = new DALI207LEDFeatures();
                if (rep.isReplyValid())
                {
                    gt.CopyFromByte(rep.GetReplyData(0));
                }

                return gt;
            }
        }

        /// <summary>
        /// Same pattern as getLEDGearType; an invalid reply gives a default failure state, which
        /// cannot be told apart from a reply that decodes to the same value.
        /// </summary>
        public DALI207LEDFailureState getFailureState(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.LED_6,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI207LED_QueryFailureStatus));

                DALI207LEDFailureState gt = new DALI207LEDFailureState();
                if (rep.isReplyValid())
                {
                    gt.CopyFromByte(rep.GetReplyData(0));
                }

                return gt;
            }
        }

        /// <summary>
        /// 0 is returned both for a valid zero reply and for no valid reply.
        /// </summary>
        public UInt16 getFastFadeTime(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.LED_6,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI207LED_QueryFastFadeTime));
                if (rep.isReplyValid())
                {
                    return rep.GetReplyData(0);
                }

                return 0;
            }
        }

        /// <summary>
        /// Same fallback as getFastFadeTime: 0 stands for both a zero reply and no valid reply.
        /// </summary>
        public UInt16 getPhysicalMinimunFastFadeTime(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.LED_6,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI207LED_QueryMinFastFadeTime));

                if (rep.isReplyValid())
                {
                    return rep.GetReplyData(0);
                }

                return 0;
            }
        }

        /// <summary>
        /// Any non-zero reply byte counts as enabled, so 1 and 255 both give true; no valid reply
        /// gives false.
        /// </summary>
        public bool getCurrentProtectorEnabled(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.LED_6,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI207LED_QueryCurrentProtectorEnabled));

                if (rep.isReplyValid())
                {
                    return rep.GetReplyData(0) != 0;
                }

                return false;
            }
        }

        /// <summary>
        /// Only starts the reference run and reports whether the command was processed;
        /// getPowerReferenceRunning is the query to follow the run afterwards.
        /// </summary>
        public bool startPowerReference(DALIAddress addr)
        {
            lock ((daliController))
            {
                uint ret = physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(
                         ChannelID,
                         (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.LED_6,
                         (byte)(addr.toCommandShortAddress() | 0x1),
                         (byte)mivanor.jalrevo.dali.util.DALIOpCodes.DALI207LED_ReferenceSysPower,
                         true, -1, -1, -1, false, false, false,
                         2);

                AccessReply rep = new AccessReply(daliController.checkResponse(ret, 1000));

                return rep.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// Non-zero means running; an invalid reply also returns false, so a caller polling after
        /// startPowerReference cannot tell a finished run from an unanswered query.
        /// </summary>
        public bool getPowerReferenceRunning(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.LED_6,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI207LED_QueryReferenceRunning));

                if (rep.isReplyValid())
                {
                    return rep.GetReplyData(0) != 0;
                }

                return false;
            }
        }


        /// <summary>
        /// Returns the single reply byte widened to UInt16, or 0 without a valid reply.
        /// </summary>
        public UInt16 getExtendVersionNo(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                 (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.LED_6,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                      (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI207LED_QueryExtendedVersionNo));
                if (rep.isReplyValid())
                {
                    return rep.GetReplyData(0);
                }

                return 0;
            }
        }


    }
}
