/*
 * Drives the feedback feature of instances on DALI control devices. Every public method builds
 * three bytes and hands them to the shared DALIChannelControl: an address byte (the device's short
 * address with the low bit set), an instance byte (the instance number ORed with the feature flag)
 * and a feature opcode. Setters go through daliTwiceUpdateCommand, which sends the frame twice
 * with the new value as DTR0 and reports only whether it was processed. Getters go through
 * daliQueryCommand, which returns the reply or a negative code. Each exchange holds a lock on the
 * controller so its send and reply stay paired.
 */
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.util;

namespace mivanor.jalrevo.dali
{
    public class DALI103GenericFeaturesCtrl
    {
        IntermediaAccessLayer physicalLaer;
        DALIChannelControl daliController;

        ushort ChannelID;

        public DALI103GenericFeaturesCtrl(DALIChannelControl dctrl, IntermediaAccessLayer imp, ushort cnl)
        {
            daliController = dctrl;
            physicalLaer = imp;
            ChannelID = cnl;
        }


        /// <summary>
        /// Sends a configuration frame twice through the controller. Despite their names, the
        /// opcode parameter carries the instance byte and cmd carries the feature opcode. Returns
        /// true only when the controller reports the exchange as processed; no reply data is read.
        /// </summary>
        protected bool daliTwiceUpdateCommand(DALIAddress addr, byte opcode, byte cmd)
        {
            // Locking the controller object keeps this exchange from interleaving with any other
            // caller that locks the same controller, including every other wrapper in this class.
            lock (daliController)
            {
                // ORing 1 sets the low bit of the short-address byte, for example 0x0A becomes
                // 0x0B, while 0x0B stays 0x0B.
                AccessReply reply = daliController.direct103CommandTwice((byte)(addr.toCommandShortAddress() | 1), opcode, cmd);
                if (reply.isSuccessfullyProcessed()) return true;

                return false;
            }
        }

        /// <summary>
        /// Same twice-sent exchange, with one extra data byte passed along as DTR0.
        /// </summary>
        protected bool daliTwiceUpdateCommand(DALIAddress addr, byte opcode, byte code, byte DTR0)
        {
            lock (daliController)
            {
                AccessReply reply = daliController.direct103CommandTwice((byte)(addr.toCommandShortAddress() | 1), opcode, code, DTR0);
                if (reply.isSuccessfullyProcessed()) return true;

                return false;
            }
        }

        /// <summary>
        /// Same twice-sent exchange, with two extra data bytes passed along as DTR0 and DTR1.
        /// </summary>
        protected bool daliTwiceUpdateCommand(DALIAddress addr, byte opcode, byte code, byte DTR0,byte DTR1)
        {
            lock (daliController )
            {
                AccessReply reply = daliController.direct103CommandTwice((byte)(addr.toCommandShortAddress() | 1), opcode, code, DTR0,DTR1);
                if (reply.isSuccessfullyProcessed()) return true;

                return false;
            }
        }


        /// <summary>
        /// Sends the frame once and reads the first reply slot. It returns -2 when a reply arrived
        /// but was corrupted, -1 when no valid reply came for any other reason, and otherwise the
        /// reply data. Callers must check for negative values before using the result as data.
        /// </summary>
        protected  int daliQueryCommand(DALIAddress addr, byte opcode, byte cmd)
        {

            lock (daliController)
            {
                AccessReply reply = daliController.direct103Command((byte)(addr.toCommandShortAddress() | 1), opcode, cmd);
                if (reply.isReplyValid(0) == false)
                {
                    if (reply.isReplyCorrupted(0) == true) return -2;
                    return -1;
                }

                return reply.GetReplyData(0);

            }

        }


        public bool setFeedbackTiming(DALIAddress addr, int inst, int dt)
        {
            // Both casts keep only the low eight bits, so a dt of 300 goes out as 44. The
            // byte-sized value travels as DTR0 through the one-data-byte overload.
            return daliTwiceUpdateCommand(addr, (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)DALIOpCodes.DALI103FEATURE_FEEDBACK_SET_TIMING,(byte)dt);

        }
        public bool setFeedbackActiveBrightness(DALIAddress addr, int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)DALIOpCodes.DALI103FEATURE_FEEDBACK_SET_ACT_BRIGHTNESS, (byte)dt);

        }

        public bool setFeedbackActiveColor(DALIAddress addr, int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)DALIOpCodes.DALI103FEATURE_FEEDBACK_SET_ACT_COLOR, (byte)dt);

        }

        public bool setFeedbackInactiveBrightness(DALIAddress addr, int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)DALIOpCodes.DALI103FEATURE_FEEDBACK_SET_INACT_BRIGHTNESS, (byte)dt);

        }
        public bool setFeedbackInactiveColor(DALIAddress addr, int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)DALIOpCodes.DALI103FEATURE_FEEDBACK_SET_INACT_COLOR, (byte)dt);

        }

        public bool setFeedbackSoundVolume(DALIAddress addr, int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)DALIOpCodes.DALI103FEATURE_FEEDBACK_SET_ACT_VOLUME, (byte)dt);

        }
        public bool setFeedbackSoundPitch(DALIAddress addr, int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)DALIOpCodes.DALI103FEATURE_FEEDBACK_SET_ACT_PITCH, (byte)dt);


        }


        
        /// <summary>
        /// Like every getter below, this passes daliQueryCommand's result through unchanged, so -1
        /// and -2 reach the caller as they are.
        /// </summary>
        public int getFeedbackCapability(DALIAddress addr, int inst)
        {
            return daliQueryCommand(addr, (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)DALIOpCodes.DALI103FEATURE_FEEDBACK_QUERY_CAPABILITY);

        }
        public int getFeedbackColorCapability(DALIAddress addr, int inst)
        {
            return daliQueryCommand(addr, (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)DALIOpCodes.DALI103FEATURE_FEEDBACK_QUERY_COLOR_CAPABILITY);

        }

        public int getFeedbackTiming(DALIAddress addr, int inst)
        {
            return daliQueryCommand(addr, (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)DALIOpCodes.DALI103FEATURE_FEEDBACK_QUERY_TIMING);

        }
        public int getFeedbackActiveBrightness(DALIAddress addr, int inst)
        {
            return daliQueryCommand(addr, (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)DALIOpCodes.DALI103FEATURE_FEEDBACK_QUERY_ACT_BRIGHTNESS);

        }

        public int getFeedbackActiveColor(DALIAddress addr, int inst)
        {
            return daliQueryCommand(addr, (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)DALIOpCodes.DALI103FEATURE_FEEDBACK_QUERY_ACT_COLOR);

        }

        public int getFeedbackInactiveBrightness(DALIAddress addr, int inst)
        {
            return daliQueryCommand(addr, (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)DALIOpCodes.DALI103FEATURE_FEEDBACK_QUERY_INACT_BRIGHTNESS);

        }
        public int getFeedbackInactiveColor(DALIAddress addr, int inst)
        {
            return daliQueryCommand(addr, (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)DALIOpCodes.DALI103FEATURE_FEEDBACK_QUERY_INACT_COLOR);

        }

        public int getFeedbackSoundVolume(DALIAddress addr, int inst)
        {
            return daliQueryCommand(addr, (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)DALIOpCodes.DALI103FEATURE_FEEDBACK_QUERY_VOLUME);

        }

        public int getFeedbackSoundPitch(DALIAddress addr, int inst)
        {
            return daliQueryCommand(addr, (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)DALIOpCodes.DALI103FEATURE_FEEDBACK_QUERY_PITCH);

        }

        /// <summary>
        /// Returns false only for -1, meaning no valid reply. A corrupted reply (-2), or any reply
        /// byte including 0, yields true, because the byte's value is not examined.
        /// </summary>
        public bool isFeabackActivated(DALIAddress addr, int inst)
        {

            int ret = daliQueryCommand(addr, (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)DALIOpCodes.DALI103FEATURE_FEEDBACK_QUERY_ACTIVE);

            if (ret == -1) return false;
            return true;

        }

        /// <summary>
        /// Sends the activate opcode when en is true and the stop opcode otherwise. Unlike the
        /// setters, the frame is sent once, not twice. Success depends only on the controller
        /// marking the exchange processed; any reply data is ignored.
        /// </summary>
        public bool setFeabackActivateness(DALIAddress addr, int inst,bool en)
        {
            lock (daliController)
            {
                // Initialised to null, but both branches assign it before isSuccessfullyProcessed
                // is called.
                AccessReply reply = null;
                if (en)
                {
                    reply = daliController.direct103Command((byte)(addr.toCommandShortAddress() | 1), (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)DALIOpCodes.DALI103FEATURE_FEEDBACK_ACTIVATE);
                }
                else
                {
                    reply = daliController.direct103Command((byte)(addr.toCommandShortAddress() | 1), (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)DALIOpCodes.DALI103FEATURE_FEEDBACK_STOP);
                }
                if (reply.isSuccessfullyProcessed()) return true;
                return false;
            }
        }


        /// <summary>
        /// gp is ORed into the select-by-group opcode before the byte cast, so any bits set in gp
        /// merge with the opcode's own bits. The frame is sent as a single query and returns its
        /// reply or the -1/-2 codes.
        /// </summary>
        public int SelectByGroup(DALIAddress addr, int inst,int gp)
        {
            return daliQueryCommand(addr, (byte)(inst | DALI103Features.DALIINST_FEATURE_TOINST), (byte)(DALIOpCodes.DALI103FEATURE_FEEDBACK_SELECT_BY_GROUP|gp));

        }



    }
}
