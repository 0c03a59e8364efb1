/*
 * Drives switching control gear on one bus channel through the same two paths as the LED
 * controller. Setters push a threshold or time value through physicalLaer on ChannelID and check
 * the result through daliController. Getters read one reply byte through
 * daliController.direct102DeviceTypeCommand. All methods serialize on the shared controller
 * object. Three protected helpers send plain commands through the controller without a device-type
 * code; one of them returns -2 or -1 so failures stay apart from reply data, while the public
 * getters fall back to 0 or false.
 */
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.util;
using com.zalderel.talnetor.daliobj;
using System;
using System.Runtime.CompilerServices;

namespace mivanor.jalrevo.dali
{
    public class DALI208SwitchGearCtrl
    {
        /// <summary>
        /// Used by startPowerReference and the five value setters; the protected helpers and every
        /// getter go through daliController instead.
        /// </summary>
        IntermediaAccessLayer physicalLaer;
        /// <summary>
        /// Lock object as well as query path: all methods, the protected helpers included, lock on
        /// it, so it has to be the instance other bus users lock on too.
        /// </summary>
        DALIChannelControl daliController;
        /// <summary>
        /// Reaches the bus only through physicalLaer sends; controller-side calls carry no channel
        /// argument.
        /// </summary>
        UInt16 ChannelID;



        /// <summary>
        /// No argument is checked; a null dctrl only fails later, when lock throws
        /// ArgumentNullException.
        /// </summary>
        public DALI208SwitchGearCtrl(DALIChannelControl dctrl, IntermediaAccessLayer imp, UInt16 cnl)
        {
            this.daliController = dctrl;
            this.physicalLaer = imp;
            this.ChannelID = cnl;
        }


        /// <summary>
        /// Sends address and code through direct102Command with no device-type code, and reports
        /// only whether the command was processed.
        /// </summary>
        protected bool daliDimmingCommand(DALIAddress addr, byte code)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102Command((byte)(addr.toCommandShortAddress() | 0x1), code);
                return rep.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// In DALI, configuration commands take effect only when received twice in quick
        /// succession; this helper leaves the repetition to direct102CommandTwice, under the same
        /// lock.
        /// </summary>
        protected bool daliTwiceUpdateCommand(DALIAddress addr, byte code)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102CommandTwice((byte)(addr.toCommandShortAddress() | 0x1), code);
                return rep.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// Packs three outcomes into one Int32: a valid reply returns its data byte (reply 0x20
        /// gives 32), a corrupted reply gives -2, and any other invalid reply gives -1.
        /// </summary>
        protected Int32 daliQueryCommand(DALIAddress addr, byte code)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102Command((byte)(addr.toCommandShortAddress() | 0x1), code);
                // Corruption is checked only after validity fails, so a reply counted as valid
                // never returns -2.
                return rep.isReplyValid() ? rep.GetReplyData(0) :
                    (rep.isReplyCorrupted() ? -2 : -1);
            }
        }



        /// <summary>
        /// Sends the reference opcode with no data value and reports only whether it was processed;
        /// getReferenceRunning and getReferenceFailed report how the run goes afterwards.
        /// </summary>
        public bool startPowerReference(DALIAddress addr)
        {
            lock ((daliController))
            {
                uint ret = physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(
                         ChannelID,
                         (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.SwitchGear_7,
                         (byte)(addr.toCommandShortAddress() | 0x1),
                         (byte)mivanor.jalrevo.dali.util.DALIOpCodes.DALI208Switch_ReferenceSysPower,
                         true, -1, -1, -1, false, false, false,
                         2);

                AccessReply rep = new AccessReply(daliController.checkResponse(ret, 1000));

                return rep.isSuccessfullyProcessed();
            }
        }


        /// <summary>
        /// lv is narrowed with (byte) into the first data slot, so in an unchecked context 256
        /// sends 0 and 300 sends 44.
        /// </summary>
        public bool setSetDimUpSwitchOnThreshold(DALIAddress addr, int lv)
        {
            lock ((daliController))
            {
                uint ret = physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(
                         ChannelID,
                         (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.SwitchGear_7,
                         (byte)(addr.toCommandShortAddress() | 0x1),
                         (byte)mivanor.jalrevo.dali.util.DALIOpCodes.DALI208Switch_StoreDTRAsUpOnThreshold,
                         true, (byte)lv, -1, -1, false, false, false,
                         2);
                // Success comes from the checkResponse result for the returned handle, not from
                // the handle itself.
                AccessReply rep = new AccessReply(daliController.checkResponse(ret, 1000));

                return rep.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// Same send as setSetDimUpSwitchOnThreshold with only the opcode changed; lv is narrowed
        /// to a byte the same way.
        /// </summary>
        public bool setSetDimUpSwitchOffThreshold(DALIAddress addr, int lv)
        {
            lock ((daliController))
            {
                uint ret = physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(
                         ChannelID,
                         (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.SwitchGear_7,
                         (byte)(addr.toCommandShortAddress() | 0x1),
                         (byte)mivanor.jalrevo.dali.util.DALIOpCodes.DALI208Switch_StoreDTRAsUpOffThreshold,
                         true, (byte)lv, -1, -1, false, false, false,
                         2);
                AccessReply rep = new AccessReply(daliController.checkResponse(ret, 1000));

                return rep.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// Same pattern as the two dim-up setters, with the dim-down switch-on opcode.
        /// </summary>
        public bool setSetDimDownSwitchOnThreshold(DALIAddress addr, int lv)
        {
            lock ((daliController))
            {
                uint ret = physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(
                         ChannelID,
                         (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.SwitchGear_7,
                         (byte)(addr.toCommandShortAddress() | 0x1),
                         (byte)mivanor.jalrevo.dali.util.DALIOpCodes.DALI208Switch_StoreDTRAsDownOnThreshold,
                         true, (byte)lv, -1, -1, false, false, false,
                         2);
                AccessReply rep = new AccessReply(daliController.checkResponse(ret, 1000));

                return rep.isSuccessfullyProcessed();
            }
        }


        /// <summary>
        /// Same pattern again, with the dim-down switch-off opcode.
        /// </summary>
        public bool setSetDimDownSwitchOffThreshold(DALIAddress addr, int lv)
        {
            lock ((daliController))
            {
                uint ret = physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(
                         ChannelID,
                         (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.SwitchGear_7,
                         (byte)(addr.toCommandShortAddress() | 0x1),
                         (byte)mivanor.jalrevo.dali.util.DALIOpCodes.DALI208Switch_StoreDTRAsDownOffThreshold,
                         true, (byte)lv, -1, -1, false, false, false,
                         2);
                AccessReply rep = new AccessReply(daliController.checkResponse(ret, 1000));

                return rep.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// hot goes through the same byte narrowing as the threshold setters, so values above 255
        /// wrap.
        /// </summary>
        public bool setErrorHoldoffTime(DALIAddress addr, int hot)
        {
            lock ((daliController))
            {
                uint ret = physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(
                         ChannelID,
                         (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.SwitchGear_7,
                         (byte)(addr.toCommandShortAddress() | 0x1),
                         (byte)mivanor.jalrevo.dali.util.DALIOpCodes.DALI208Switch_StoreSTRAsErrorHoldOffTime,
                         true, (byte)hot, -1, -1, false, false, false,
                         2);
                AccessReply rep = new AccessReply(daliController.checkResponse(ret, 1000));

                return rep.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// On an invalid reply the result is a default-constructed object, never null, because
        /// CopyFromByte runs only for a valid reply.
        /// </summary>
        public DALI208SwitchFeatures getFeatures(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.SwitchGear_7,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI208Switch_QueryFeatures));

                DALI208SwitchFeatures gt = new DALI208SwitchFeatures();

                if (rep.isReplyValid())
                {
                    gt.CopyFromByte(rep.GetReplyData(0));
                }

                return gt;
            }
        }


        /// <summary>
        /// Same query-and-decode pattern as getFeatures; without a valid reply the status keeps its
        /// constructor defaults.
        /// </summary>
        public DALI208SwitchStatus getSwitchStatus(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.SwitchGear_7,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI208Switch_QuerySwitchStatus));

                DALI208SwitchStatus gt = new DALI208SwitchStatus();
                if (rep.isReplyValid())
                {
                    gt.CopyFromByte(rep.GetReplyData(0));
                }

                return gt;
            }
        }

        /// <summary>
        /// Same pattern as getFeatures, decoding the gear-type byte.
        /// </summary>
        public DALI208SwitchGearType getGearType(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.SwitchGear_7,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI208Switch_QueryGearType));

                DALI208SwitchGearType gt = new DALI208SwitchGearType();
                if (rep.isReplyValid())
                {
                    gt.CopyFromByte(rep.GetReplyData(0));
                }

                return gt;
            }
        }




        /// <summary>
        /// Returns the raw byte or 0; unlike daliQueryCommand, a zero reply and no valid reply look
        /// the same here.
        /// </summary>
        public int getDimUpSwitchOnThreshold(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.SwitchGear_7,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI208Switch_QueryUpOnThreshold));
                if (rep.isReplyValid())
                {
                    return rep.GetReplyData(0);
                }

                return 0;
            }
        }

        /// <summary>
        /// Same as getDimUpSwitchOnThreshold with the up-off query opcode; 0 also stands for no
        /// valid reply.
        /// </summary>
        public int getDimUpSwitchOffThreshold(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.SwitchGear_7,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI208Switch_QueryUpOffThreshold));
                if (rep.isReplyValid())
                {
                    return rep.GetReplyData(0);
                }

                return 0;
            }
        }

        /// <summary>
        /// Same as getDimUpSwitchOnThreshold with the down-on query opcode.
        /// </summary>
        public int getDimDownSwitchOnThreshold(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.SwitchGear_7,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI208Switch_QueryDownOnThreshold));
                if (rep.isReplyValid())
                {
                    return rep.GetReplyData(0);
                }

                return 0;
            }
        }

        /// <summary>
        /// Same as getDimUpSwitchOnThreshold with the down-off query opcode.
        /// </summary>
        public int getDimDownSwitchOffThreshold(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.SwitchGear_7,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI208Switch_QueryDownOffThreshold));
                if (rep.isReplyValid())
                {
                    return rep.GetReplyData(0);
                }

                return 0;
            }
        }


        /// <summary>
        /// Reads back the value stored by setErrorHoldoffTime, with 0 as the fallback for no valid
        /// reply.
        /// </summary>
        public int getErrorHoldoffTime(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.SwitchGear_7,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI208Switch_QueryErrorHoldOffTime));
                if (rep.isReplyValid())
                {
                    return rep.GetReplyData(0);
                }

                return 0;
            }
        }


        /// <summary>
        /// Any reply above zero means running; an invalid reply also gives false, so polling after
        /// startPowerReference cannot tell a finished run from an unanswered query.
        /// </summary>
        public bool getReferenceRunning(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.SwitchGear_7,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI208Switch_QueryReferenceRunning));
                if (rep.isReplyValid())
                {
                    return rep.GetReplyData(0) > 0;
                }

                return false;
            }
        }

        /// <summary>
        /// true only for a valid reply above zero; no answer counts as not failed.
        /// </summary>
        public bool getReferenceFailed(DALIAddress addr)
        {
            lock ((daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.SwitchGear_7,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI208Switch_QueryReferenceFailed));
                if (rep.isReplyValid())
                {
                    return rep.GetReplyData(0) > 0;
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
                    (byte)mivanor.jalrevo.dali.util.DALIDeviceOpCodes.DALIValues.SwitchGear_7,
                    (byte)(addr.toCommandShortAddress() | 0x1),
                        (byte)(mivanor.jalrevo.dali.util.DALIOpCodes.DALI208Switch_QueryExtendedVersionNo));
                if (rep.isReplyValid())
                {
                    return rep.GetReplyData(0);
                }

                return 0;
            }
        }

    }


}
