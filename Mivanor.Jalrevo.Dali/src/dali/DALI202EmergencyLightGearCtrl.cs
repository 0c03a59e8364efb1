/*
 * Sends IEC 62386-202 emergency-lighting commands and queries to single DALI gear addresses on one
 * channel. Store and action commands go out through the access layer's device-type send call, and
 * the request handle it returns is resolved through the shared channel controller. Queries go
 * straight through the controller's device-type command and decode reply byte zero. Every bus
 * exchange runs under a lock on the shared controller instance, so calls on this object do not
 * interleave with each other or with any other code that locks the same controller. After
 * construction the object holds only its three references and keeps no other state.
 */
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.util;
using System;

namespace mivanor.jalrevo.dali
{
    /// <summary>
    /// Each instance is bound to one channel number and to one controller and access-layer pair,
    /// and sends device type 1 to the address passed in each call.
    /// </summary>
    public class DALI202EmergencyLightGearCtrl
    {
        /// <summary>
        /// Builds and sends the device-type frames for the store and action commands; its calls
        /// return a request handle that the controller resolves.
        /// </summary>
        private IntermediaAccessLayer physicalLaer;
        /// <summary>
        /// Runs the queries and resolves send handles, and is also the lock object for every bus
        /// exchange in this class.
        /// </summary>
        private DALIChannelControl daliController;
        /// <summary>
        /// Passed as the first argument of every access-layer send, so all store and action
        /// commands go out on this channel.
        /// </summary>
        private UInt16 ChannelID;

        /// <summary>
        /// Stores the three references as given, with no null checks, so a null argument only fails
        /// at the first command that uses it.
        /// </summary>
        public DALI202EmergencyLightGearCtrl(DALIChannelControl dctrl, IntermediaAccessLayer imp, UInt16 cnl)
        {
            this.daliController = dctrl;
            this.physicalLaer = imp;
            this.ChannelID = cnl;
        }
        /// <summary>
        /// Sends a plain part-102 command, not a device-type one, and returns only whether the
        /// controller reports it as processed. Setting the low address bit makes the frame a
        /// command rather than a direct level under the DALI address format.
        /// </summary>
        protected bool daliDimmingCommand(DALIAddress addr, byte code)
        {
            lock ((this.daliController))
            {
                return daliController.direct102Command((byte)(addr.toCommandShortAddress() | 0x01), code).isSuccessfullyProcessed(); //2 clocks only
            }
        }
        /// <summary>
        /// Same frame as daliDimmingCommand, but goes through the controller's Twice variant and
        /// reports success from the single reply that variant returns.
        /// </summary>
        protected bool daliTwiceUpdateCommand(DALIAddress addr, byte code)
        {
            lock ((this.daliController))
            {
                return daliController.direct102CommandTwice((byte)(addr.toCommandShortAddress() | 0x01), code).isSuccessfullyProcessed(); //2 clocks only
            }
        }
        /// <summary>
        /// Maps the reply to one int so callers need no AccessReply. A valid reply yields its first
        /// data byte, a corrupted reply yields -2, and no reply yields -1, so the negative codes
        /// never clash with a data byte.
        /// </summary>
        protected int daliQueryCommand(DALIAddress addr, byte code)
        {
            lock ((this.daliController))
            {
                AccessReply rep = daliController.direct102Command((byte)(addr.toCommandShortAddress() | 0x01), code);
                if (rep.isReplyValid(0)) return rep.GetReplyData(0);
                else if (rep.isReplyCorrupted(0)) return -2;
                else return -1;
            }
        }
        //202 commands
        public bool sendRest(DALIAddress addr) //EMG_RESET
        {
            lock ((this.daliController))
            {
                // Pattern shared by every store and action command below: device type 1, address
                // with the command bit set, and the opcode, then three DTR slots that are -1 here.
                // The handle returned by the access layer goes to checkResponse with a limit of
                // 1000, and the result is wrapped in an AccessReply.
                UInt32 req = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 1, (byte)(addr.toCommandShortAddress() | 0x01),
                      (byte)DALIOpCodes.DALI202Emergency_Rest, true, -1, -1, -1, false, false, false, 2);
                AccessReply rep = new AccessReply(daliController.checkResponse(req, 1000));
                return rep.isSuccessfullyProcessed();
            }
        }
        public bool sendInhibit(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                // Same send-and-check sequence as sendRest; only the opcode differs.
                UInt32 req = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 1, (byte)(addr.toCommandShortAddress() | 0x01),
                      (byte)DALIOpCodes.DALI202Emergency_Inhibit, true, -1, -1, -1, false, false, false, 2);
                AccessReply rep = new AccessReply(daliController.checkResponse(req, 1000));
                return rep.isSuccessfullyProcessed();
            }
        }
        public bool relightAndResetInihibit(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                // Same send-and-check sequence as sendRest, with the opcode that relights and
                // resets inhibit.
                UInt32 req = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 1, (byte)(addr.toCommandShortAddress() | 0x01),
                      (byte)DALIOpCodes.DALI202Emergency_Relight_ResetInhibit, true, -1, -1, -1, false, false, false, 2);
                AccessReply rep = new AccessReply(daliController.checkResponse(req, 1000));
                return rep.isSuccessfullyProcessed();
            }
        }
        public bool startFunctionTest(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                // Starting a test only reports whether the command frame was processed; any test
                // outcome must be read later through the query methods.
                UInt32 req = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 1, (byte)(addr.toCommandShortAddress() | 0x01),
                      (byte)DALIOpCodes.DALI202Emergency_StartFunctionTest, true, -1, -1, -1, false, false, false, 2);
                AccessReply rep = new AccessReply(daliController.checkResponse(req, 1000));
                return rep.isSuccessfullyProcessed();
            }
        }
        public bool startDurationTest(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                UInt32 req = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 1, (byte)(addr.toCommandShortAddress() | 0x01),
                      (byte)DALIOpCodes.DALI202Emergency_StartDurationTest, true, -1, -1, -1, false, false, false, 2);
                AccessReply rep = new AccessReply(daliController.checkResponse(req, 1000));
                return rep.isSuccessfullyProcessed();
            }
        }
        public bool stopTest(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                // Same send-and-check sequence; only the opcode differs.
                UInt32 req = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 1, (byte)(addr.toCommandShortAddress() | 0x01),
                      (byte)DALIOpCodes.DALI202Emergency_StopTest, true, -1, -1, -1, false, false, false, 2);
                AccessReply rep = new AccessReply(daliController.checkResponse(req, 1000));
                return rep.isSuccessfullyProcessed();
            }
        }
        public bool resetFunctionTestFlag(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                // The flag reset and lamp-time reset commands below repeat the sendRest sequence
                // with their own opcodes.
                UInt32 req = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 1, (byte)(addr.toCommandShortAddress() | 0x01),
                      (byte)DALIOpCodes.DALI202Emergency_ResetFunctionTest, true, -1, -1, -1, false, false, false, 2);
                AccessReply rep = new AccessReply(daliController.checkResponse(req, 1000));
                return rep.isSuccessfullyProcessed();
            }
        }
        public bool resetDurationTestFlag(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                UInt32 req = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 1, (byte)(addr.toCommandShortAddress() | 0x01),
                      (byte)DALIOpCodes.DALI202Emergency_ResetDurationTest, true, -1, -1, -1, false, false, false, 2);
                AccessReply rep = new AccessReply(daliController.checkResponse(req, 1000));
                return rep.isSuccessfullyProcessed();
            }
        }
        public bool resetLampTime(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                UInt32 req = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 1, (byte)(addr.toCommandShortAddress() | 0x01),
                      (byte)DALIOpCodes.DALI202Emergency_ResetLampTime, true, -1, -1, -1, false, false, false, 2);
                AccessReply rep = new AccessReply(daliController.checkResponse(req, 1000));
                return rep.isSuccessfullyProcessed();
            }
        }
        public bool setEmergencyLevel(DALIAddress addr, int val)
        {
            lock ((this.daliController))
            {
                // val goes into the first DTR slot that the store opcode reads, and the cast keeps
                // only its low byte. For example, 300 (0x12C) is sent as 44 (0x2C).
                UInt32 req = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 1, (byte)(addr.toCommandShortAddress() | 0x01),
                      (byte)DALIOpCodes.DALI202Emergency_StoreDTRAsEmergencyLevel, true, (byte)val, -1, -1, false, false, false, 2);
                AccessReply rep = new AccessReply(daliController.checkResponse(req, 1000));
                return rep.isSuccessfullyProcessed();
            }
        }
        public bool setTestDelayTime(DALIAddress addr, int val)
        {
            lock ((this.daliController))
            {
                // The 16-bit delay is stored as two bytes, high first. If the high store is not
                // processed, the method returns false and the low byte is never sent, so the gear
                // may hold a new high byte with an old low byte only when the second store fails.
                UInt32 req = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 1, (byte)(addr.toCommandShortAddress() | 0x01),
                     (byte)DALIOpCodes.DALI202Emergency_StoreTestDelayTimeHigh, true, (byte)(val>>8), -1, -1, false, false, false, 2);
                AccessReply rep = new AccessReply(daliController.checkResponse(req, 1000));
                if (!rep.isSuccessfullyProcessed())
                {
                    return false;
                }
                // For example, val 900 (0x0384) sends 3 in the high store and then 132 (0x84)
                // here. Bits above 16 are dropped by the casts.
                req = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 1, (byte)(addr.toCommandShortAddress() | 1),
                     (byte)DALIOpCodes.DALI202Emergency_StoreTestDelayTimeLow, true, (byte)val, -1, -1, false, false, false, 2);
                rep = new AccessReply(daliController.checkResponse(req, 1000));
                return rep.isSuccessfullyProcessed();
            }
        }
        public bool setFunctionTestInterval(DALIAddress addr, int val)
        {
            lock ((this.daliController))
            {
                // Single-byte store, and val is cut to its low byte as in setEmergencyLevel.
                // getFunctionTestInterval reads it back with selector 4.
                UInt32 req = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 1, (byte)(addr.toCommandShortAddress() | 0x01),
                     (byte)DALIOpCodes.DALI202Emergency_StoreFunctionTestInterval, true, (byte)val, -1, -1, false, false, false, 2);
                AccessReply rep = new AccessReply(daliController.checkResponse(req, 1000));
                return rep.isSuccessfullyProcessed();
            }
        }
        public bool setDurationTestInterval(DALIAddress addr, int val)
        {
            lock ((this.daliController))
            {
                // Single-byte store, read back by getDurationTestInterval with selector 5.
                UInt32 req = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 1, (byte)(addr.toCommandShortAddress() | 0x01),
                     (byte)DALIOpCodes.DALI202Emergency_StoreDurationTestInterval, true, (byte)val, -1, -1, false, false, false, 2);
                AccessReply rep = new AccessReply(daliController.checkResponse(req, 1000));
                return rep.isSuccessfullyProcessed();
            }
        }
        public bool setTestExecutionTimeout(DALIAddress addr, int val)
        {
            lock ((this.daliController))
            {
                // Single-byte store, read back by getTestExecutionTimeout with selector 6.
                UInt32 req = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 1, (byte)(addr.toCommandShortAddress() | 0x01),
                     (byte)DALIOpCodes.DALI202Emergency_StoreTestExecutionTimeout, true, (byte)val, -1, -1, false, false, false, 2);
                AccessReply rep = new AccessReply(daliController.checkResponse(req, 1000));
                return rep.isSuccessfullyProcessed();
            }
        }
        public bool setProlongTime(DALIAddress addr, int val)
        {
            lock ((this.daliController))
            {
                // Single-byte store, read back by getProlongTime with selector 7.
                UInt32 req = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 1, (byte)(addr.toCommandShortAddress() | 0x01),
                     (byte)DALIOpCodes.DALI202Emergency_StoreProlongTime, true, (byte)val, -1, -1, false, false, false, 2);
                AccessReply rep = new AccessReply(daliController.checkResponse(req, 1000));
                return rep.isSuccessfullyProcessed();
            }
        }

        public bool startIdentification(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                // Sent with no DTR value; the result only tells whether the frame was processed.
                UInt32 req = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, 1, (byte)(addr.toCommandShortAddress() | 0x01),
                      (byte)DALIOpCodes.DALI202Emergency_StartIdentification, true, -1, -1, -1, false, false, false, 2);
                AccessReply rep = new AccessReply(daliController.checkResponse(req, 1000));
                return rep.isSuccessfullyProcessed();
            }
        }
        public int getBatteryCharge(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                // Queries use the controller's device-type command directly, with device type 1
                // and the address command bit set.
                AccessReply rep = daliController.direct102DeviceTypeCommand(1, (byte)(addr.toCommandShortAddress() | 0x01),
                    (byte)DALIOpCodes.DALI202Emergency_QueryBatteryCharge);
                // A missing or corrupted reply returns 0, which cannot be told apart from a
                // reported charge of 0.
                return rep.isReplyValid(0) ? rep.GetReplyData(0) : 0;

            }
        }
        /// <summary>
        /// DTR is loaded into DTR0 to pick the timing the gear answers. Returns 255, not 0, when
        /// the reply is not valid, so callers can tell a missing reading apart from a stored zero.
        /// </summary>
        public int getTestTiming(DALIAddress addr, int DTR)
        {
            lock ((this.daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(1, (byte)(addr.toCommandShortAddress() | 0x01),
                    (byte)DALIOpCodes.DALI202Emergency_QueryTestTiming, (byte)DTR);
                // The 255 fallback is why the two-byte getters below treat a high byte of 255 as
                // no reading.
                return rep.isReplyValid(0) ? rep.GetReplyData(0) : 255;

            }
        }
        public int getNextFunctionTestTime(DALIAddress addr)
        {
            // Selectors 0 and 1 give the high and low bytes. If the high read returns 255, the low
            // byte is not queried and 0 is returned.
            int hi = getTestTiming(addr, 0);
            if (hi == 255) return 0;
            // Each half is a separate locked query, so another caller's exchange on the same
            // controller can run between the two reads.
            int lw = getTestTiming(addr, 1);
            // Combines the two bytes, for example hi 1 and lw 44 give 256 + 44 = 300.
            return (hi << 8) | lw;

        }
        public int getFunctionTestInterval(DALIAddress addr)
        {
            // Single-byte reads use selectors 4 to 7 and return 255 when no valid reply arrives.
            return getTestTiming(addr, 4);

        }
        public int getNextDurationTestTime(DALIAddress addr)
        {
            // Selectors 2 and 3 give the high and low bytes of the next duration test time,
            // combined as in getNextFunctionTestTime.
            int hi = getTestTiming(addr, 2);
            if (hi == 255) return 0;
            int lw = getTestTiming(addr, 3);
            return (hi << 8) | lw;

        }
        public int getDurationTestInterval(DALIAddress addr)
        {
            return getTestTiming(addr, 5);

        }
        public int getTestExecutionTimeout(DALIAddress addr)
        {
            return getTestTiming(addr, 6);

        }
        public int getProlongTime(DALIAddress addr)
        {
            return getTestTiming(addr, 7);

        }

        public int getDurationTestResult(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                // Unlike getTestTiming, this query and those below return 0 on a missing reply, so
                // 0 is also what a silent gear reports.
                AccessReply rep = daliController.direct102DeviceTypeCommand(1, (byte)(addr.toCommandShortAddress() | 0x01),
                    (byte)DALIOpCodes.DALI202Emergency_QueryDurationTestResult);
                return rep.isReplyValid(0) ? rep.GetReplyData(0) : 0;

            }
        }
        public int getLampEmergencyTime(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                // Same single-byte query pattern; only the opcode differs.
                AccessReply rep = daliController.direct102DeviceTypeCommand(1, (byte)(addr.toCommandShortAddress() | 0x01),
                    (byte)DALIOpCodes.DALI202Emergency_QueryLampEmergencyTime);
                return rep.isReplyValid(0) ? rep.GetReplyData(0) : 0;

            }
        }
        public int getLampTotalOperationTime(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(1, (byte)(addr.toCommandShortAddress() | 0x01),
                    (byte)DALIOpCodes.DALI202Emergency_QueryLampTotalOperationTime);
                return rep.isReplyValid(0) ? rep.GetReplyData(0) : 0;

            }
        }
        public int getEmergencyLevel(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                // Emergency level queries use the same pattern; an invalid reply reads as level 0.
                AccessReply rep = daliController.direct102DeviceTypeCommand(1, (byte)(addr.toCommandShortAddress() | 0x01),
                    (byte)DALIOpCodes.DALI202Emergency_QueryEmergencyLevel);
                return rep.isReplyValid(0) ? rep.GetReplyData(0) : 0;
            }
        }
        public int getEmergencyMinLevel(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(1, (byte)(addr.toCommandShortAddress() | 0x01),
                    (byte)DALIOpCodes.DALI202Emergency_QueryEmergencyMinLevel);
                return rep.isReplyValid(0) ? rep.GetReplyData(0) : 0;
            }
        }
        public int getEmergencyMaxLevel(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(1, (byte)(addr.toCommandShortAddress() | 0x01),
                    (byte)DALIOpCodes.DALI202Emergency_QueryEmergencyMaxLevel);
                return rep.isReplyValid(0) ? rep.GetReplyData(0) : 0;
            }
        }
        public int getRatedDuration(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                // Same single-byte query; an invalid reply returns 0.
                AccessReply rep = daliController.direct102DeviceTypeCommand(1, (byte)(addr.toCommandShortAddress() | 0x01),
                    (byte)DALIOpCodes.DALI202Emergency_QueryRatedDuration);
                return rep.isReplyValid(0) ? rep.GetReplyData(0) : 0;
            }
        }
        public DALI202EmergencyMode getEmergencyMode(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(1, (byte)(addr.toCommandShortAddress() | 0x01),
                           (byte)DALIOpCodes.DALI202Emergency_QueryEmergencyMode);
                // The object is created before the reply is checked, so callers always get a
                // non-null result. When no valid reply arrives, it keeps whatever its constructor
                // sets.
                DALI202EmergencyMode st = new DALI202EmergencyMode();
                if (rep.isReplyValid(0))
                {
                    // CopyFromByte decodes the single reply byte into the mode object.
                    st.CopyFromByte(rep.GetReplyData(0));
                }
                return st;
            }
        }
        public DALI202EmergencyFeatures getFeatures(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(1, (byte)(addr.toCommandShortAddress() | 0x01),
                           (byte)DALIOpCodes.DALI202Emergency_QueryFeatures);
                // Same decode pattern as getEmergencyMode, applied to the features byte.
                DALI202EmergencyFeatures st = new DALI202EmergencyFeatures();
                if (rep.isReplyValid(0))
                {
                    st.CopyFromByte(rep.GetReplyData(0));
                }
                return st;
            }
        }
        public DALI202EmergencyFailureStatus getFailureStatus(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(1, (byte)(addr.toCommandShortAddress() | 0x01),
                           (byte)DALIOpCodes.DALI202Emergency_QueryFailureStatus);
                // Same decode pattern; an invalid reply leaves a freshly constructed status.
                DALI202EmergencyFailureStatus st = new DALI202EmergencyFailureStatus();
                if (rep.isReplyValid(0))
                {
                    st.CopyFromByte(rep.GetReplyData(0));
                }
                return st;
            }
        }
        public DALI202EmergencyStatus getEmergencyStatus(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                AccessReply rep = daliController.direct102DeviceTypeCommand(1, (byte)(addr.toCommandShortAddress() | 0x01),
                           (byte)DALIOpCodes.DALI202Emergency_QueryEmergencyStatus);
                // Same decode pattern, applied to the emergency status byte.
                DALI202EmergencyStatus st = new DALI202EmergencyStatus();
                if (rep.isReplyValid(0))
                {
                    st.CopyFromByte(rep.GetReplyData(0));
                }
                return st;
            }
        }

        //205 Commands
        public UInt16 getExtendVersionNo(DALIAddress addr)
        {
            lock ((this.daliController))
            {
                // Sent with device type 1 like the 202 queries above, using the opcode named for
                // the 205 command set.
                AccessReply rep = daliController.direct102DeviceTypeCommand(1, (byte)(addr.toCommandShortAddress() | 0x01),
                    (byte)DALIOpCodes.DALI205Analog_QueryExtendedVersionNo);
                // The (UInt16)0 cast gives the conditional one type. An invalid reply returns 0,
                // which cannot be told apart from a reported version of 0.
                return rep.isReplyValid(0) ? rep.GetReplyData(0) : (UInt16)0;
            }
        }
    }
}
