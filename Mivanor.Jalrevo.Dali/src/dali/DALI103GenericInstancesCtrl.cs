/*
 * Wraps a DALI channel controller with calls that read and write the settings of single instances
 * in DALI 103 devices. Each call names a device address, an instance byte and a command code.
 * Setters go through the daliTwiceUpdateCommand overloads, which send by the controller's
 * twice-send routine with up to three data bytes. Most getters go through daliQueryCommand, which
 * turns the reply into a byte value or a negative error code. Both helpers set the low address bit
 * and lock on the shared controller. getInstanceFeatures walks a feature list under one lock, and
 * the numbered alarm setters pack an index into a 24-bit value.
 */
using mivanor.jalrevo.dali.util;
using System;
using System.Collections.Generic;
using System.Linq;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.dali
{
    /// <summary>
    /// Apart from the constructor, no method changes the three fields, so each result depends only
    /// on the arguments and the replies from the bus.
    /// </summary>
    public class DALI103GenericInstancesCtrl
    {
        // Instance Address Replacement Macros
        // ByteA: %100%
        public readonly static int DALIINST_MASK = 0xE0;

        /// <summary>
        /// Each of these prefixes leaves five bits for an index 0 to 31, so instance 5 is 0x05 and
        /// instance type 5 is 0xC5.
        /// </summary>
        public readonly static int DALIINST_TO_INST = 0x00;
        public readonly static int DALIINST_TO_INSTGROUP = 0x80;
        public readonly static int DALIINST_TO_INSTTYPE = 0xC0;

        /// <summary>
        /// The feature forms use the prefixes 0x20, 0xA0 and 0x60 under the same mask, so the
        /// feature form of instance 5 is 0x25.
        /// </summary>
        public readonly static int DALIINST_FEATURE_TOINST = 0x20;
        public readonly static int DALIINST_FEATURE_TOINSTGROUP = 0xA0;
        public readonly static int DALIINST_FEATURE_TOINSTTYPE = 0x60;
        /// <summary>
        /// These values fill the whole byte. Each of them ANDed with DALIINST_MASK gives 0xE0,
        /// which none of the prefix forms use, so they are told apart by their full value and not
        /// by the masked bits.
        /// </summary>
        public readonly static int DALIINST_FEATURE_ALL = 0xF9;
        public readonly static int DALIINST_FEATURE_ALLINST = 0xFD;
        public readonly static int DALIINST_ALLINST = 0xFF;
        public readonly static int DALIINST_FEATURE_TODEVICE = 0xFC;
        public readonly static int DALIINST_TO_DEVICE = 0xFE;


        /// <summary>
        /// Stored by the constructor; the methods shown here reach the bus only through
        /// daliController.
        /// </summary>
        private IntermediaAccessLayer physicalLaer;
        /// <summary>
        /// Sends every frame and is also the lock object, so any code that locks the same
        /// controller instance is serialised with the exchanges here.
        /// </summary>
        private DALIChannelControl daliController;
        /// <summary>
        /// Channel number given at construction; none of the calls in this class pass it to the
        /// controller.
        /// </summary>
        private UInt16 ChannelID;

        /// <summary>
        /// Only stores the references and sends nothing. A null controller makes the first lock
        /// throw ArgumentNullException.
        /// </summary>
        public DALI103GenericInstancesCtrl(DALIChannelControl dctrl , IntermediaAccessLayer imp, UInt16 cnl)
        {
            this.daliController = dctrl;
            this.physicalLaer = imp;
            this.ChannelID = cnl;
        }

        // %GPCODE%
        // [CLASS_BODY_BEGIN]

        // internal functions
        // [GPCODE_ftChStx_Mtd143]
        protected bool daliTwiceUpdateCommand(DALIAddress addr, byte opcode, byte cmd)
        {
            // Holding the controller lock keeps the send and its status check together, so no
            // other thread locking the same controller can start a frame in between.
            lock (this.daliController)
            {
                // The OR with 0x01 sets the lowest bit of the address byte, whatever
                // toCommandShortAddress returns: 0x0A becomes 0x0B, and 0x0B stays 0x0B.
                AccessReply reply = this.daliController.direct103CommandTwice(
                        (byte)(addr.toCommandShortAddress() | 0x01), opcode, cmd);
                // Only the processing status comes back; a false result does not tell a failure on
                // the bus apart from a refusal by the device.
                return reply.isSuccessfullyProcessed();
            }
        }
        

        // [GPCODE_ftChStx_Mtd143]
        protected bool daliTwiceUpdateCommand(DALIAddress addr, byte opcode, byte code, byte DTR0)
        {
            // Same path as the three-argument form, with one data byte passed as DTR0.
            lock (this.daliController)
            {
                AccessReply reply = this.daliController.direct103CommandTwice(
                        (byte)(addr.toCommandShortAddress() | 0x01), opcode, code, DTR0);
                return reply.isSuccessfullyProcessed();
            }
        }

        // [GPCODE_ftChStx_Mtd143]
        protected bool daliTwiceUpdateCommand(DALIAddress addr, byte opcode, byte code, byte DTR0, byte DTR1)
        {
            // Two data bytes, passed in the order DTR0 then DTR1.
            lock (this.daliController)
            {
                AccessReply reply = this.daliController.direct103CommandTwice(
                        (byte)(addr.toCommandShortAddress() | 0x01), opcode, code, DTR0, DTR1);
                return reply.isSuccessfullyProcessed();
            }
        }

        // [GPCODE_ftChStx_Mtd143]
        protected bool daliTwiceUpdateCommand(DALIAddress addr, byte opcode, byte code, byte DTR0, byte DTR1, byte DTR2)
        {
            // Three data bytes. Callers here put the low, middle and high byte of a 24-bit value
            // into DTR0, DTR1 and DTR2.
            lock (this.daliController)
            {
                AccessReply reply = this.daliController.direct103CommandTwice(
                        (byte)(addr.toCommandShortAddress() | 0x01), opcode, code, DTR0, DTR1, DTR2);
                return reply.isSuccessfullyProcessed();
            }
        }

        // [GPCODE_ftChStx_Mtd139]
        protected int daliQueryCommand(DALIAddress addr, byte opcode, byte cmd)
        {
            // The C# lock is re-entrant, so getInstanceFeatures can hold it across several of
            // these calls without deadlocking, and no other thread that locks the controller can
            // put a frame between them.
            lock (this.daliController)
            {
                // A query is sent once through direct103Command, unlike the setters, and only
                // answer slot 0 is checked.
                AccessReply rst = this.daliController.direct103Command(
                        (byte)(addr.toCommandShortAddress() | 0x01), opcode, cmd);

                // Callers treat any non-negative result as device data, so -1 and -2 are kept free
                // for failures.
                if (rst.isReplyValid(0))
                {
                    return rst.GetReplyData(0);
                }
                else if (rst.isReplyCorrupted(0))
                {
                    // -2 means a reply was flagged as corrupted. isInstanceError and
                    // isInstanceEnabled count it as an answer, because they test only against -1.
                    return -2;
                }
                else
                {
                    // -1 covers every other case, including no reply at all. getDeviceCapabilities
                    // and the "> 0" checks treat it the same as -2.
                    return -1;
                }
            }
        }

        // [GPCODE_ftChStx_Mtd137]
        protected int daliQueryCommand(DALIAddress addr, byte opcode, byte cmd, byte DTR0)
        {
            lock (this.daliController)
            {
                // Decodes the reply in the same way as the overload above, but sends through
                // direct103CommandWithDTR0, so one extra byte goes along with the query as DTR0.
                AccessReply rst = this.daliController.direct103CommandWithDTR0(
                        (byte)(addr.toCommandShortAddress() | 0x01), opcode, cmd, DTR0);
                if (rst.isReplyValid(0))
                {
                    return rst.GetReplyData(0);
                }
                else if (rst.isReplyCorrupted(0))
                {
                    return -2;
                }
                else
                {
                    return -1;
                }
            }
        }

        // [GPCODE_ftChStx_Mtd145]
        public bool setInstanceEnableness(DALIAddress addr,
                                    int inst, bool en)
        {
            // True picks the enable code and false the disable code; neither form sends a data
            // byte.
            if (en)
            {
                return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_ENABLE_INSTANCE);
            }
            else
            {
                return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_DISABLE_INSTANCE);
            }
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setInstancePrimaryGroup(DALIAddress addr,
                                    int inst, int dt)
        {
            // The unchecked cast cuts dt to its low byte, so 260 goes out as 4. The same cut
            // applies to every one-byte setter below.
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_SET_PRIMARY_GROUP, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setInstanceGroup1(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_SET_GROUP1, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setInstanceGroup2(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_SET_GROUP2, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setInstanceEventScheme(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_SET_EVENT_SCHEME, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setInstanceEventFilterByte(DALIAddress addr,
                                    int inst, UInt32 dt)
        {
            // Only the low byte of dt is sent, so 0x1234 goes out as 0x34.
            // setInstanceEventFilterLong sends the same command code with three bytes.
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_SET_EVENT_FILTER, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setInstanceEventFilterLong(DALIAddress addr,
                                    int inst, UInt32 dt)
        {
            // Splits dt low byte first: 0x00ABCDEF gives DTR0 0xEF, DTR1 0xCD and DTR2 0xAB. Bits
            // 24 to 31 are dropped.
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_SET_EVENT_FILTER,
                        (byte)dt, (byte)(dt >> 8), (byte)(dt >> 16));
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getInstanceType(DALIAddress addr,
                                    int inst)
        {
            // Returns the answer byte, -1 when there is no reply and -2 when the reply is
            // corrupted. Every int getter below uses the same codes, so test for a negative result
            // before using the value.
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_QUERY_INSTANCE_TYPE);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int GetInstanceStatus(DALIAddress addr,
                                    int inst)
        {
            // Sends the same query as getDeviceCapabilities, but returns the raw byte instead of
            // wrapping it in a DALI103InstanceStatus.
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_QUERY_INSTANCE_STATUS);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getInstanceResolution(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_QUERY_RESOLUTION);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getInstanceEventPriority(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_QUERY_EVENT_PRIORITY);
        }

        // [GPCODE_ftChStx_Mtd141]
        public int getInstancePrimaryGroup(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_QUERY_PRIMARY_GROUP);
        }

        // [GPCODE_ftChStx_Mtd141]
        public int getInstanceGroup1(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_QUERY_GROUP1);
        }

        // [GPCODE_ftChStx_Mtd141]
        public int getInstanceGroup2(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_QUERY_GROUP2);
        }

        // [GPCODE_ftChStx_Mtd141]
        public int getInstanceEventScheme(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_QUERY_EVENT_SCHEME);
        }

        // [GPCODE_ftChStx_Mtd141]
        public int getInstanceInputValue(DALIAddress addr,
                                    int inst)
        {
            // Returns a single reply byte; no wider value is put together from several replies
            // here.
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_QUERY_INPUT_VALUE);
        }

        // [GPCODE_ftChStx_Mtd141]
        public int getInstanceInputValueLatch(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_QUERY_INPUT_VALUE_LATCH);
        }

        // [GPCODE_ftChStx_Mtd141]
        public int getInstanceFeatureType(DALIAddress addr,
                                    int inst)
        {
            // getInstanceFeatures reads this answer first: a value below 0xFE is a single feature,
            // and 0xFF starts a list walk.
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_QUERY_FEATURE_TYPE);
        }

        // [GPCODE_ftChStx_Mtd141]
        public int getInstanceNextFeatureType(DALIAddress addr,
                                    int inst)
        {
            // getInstanceFeatures sends this identical query again and again and expects the next
            // list entry each time, until the answer is 0xFE or above, or negative.
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_QUERY_NEXT_FEATURE_TYPE);
        }

        // [PreLastMtd0001]
        public UInt16[] getInstanceFeatures(DALIAddress addr,
             int inst)
        {
            // The lock is held for the whole walk, so the first query and every next-feature query
            // form one unbroken sequence on this controller.
            lock (daliController)
            {
                List<UInt16> Ret = new List<ushort>();

                int F = this.getInstanceFeatureType(addr, inst);

                // 0 to 0xFD is a single feature type. 0xFE and the negative codes fall through and
                // give an empty array.
                if (F >= 0 && F < 0xFE)
                {
                    Ret.Add((UInt16)F);
                }
                else if (F == 0xFF)
                {
                    // 0xFF means the entries must be fetched one at a time with the next-feature
                    // query.
                    F = this.getInstanceNextFeatureType(addr, inst);

                    // Stops on 0xFE, 0xFF, -1 or -2. For example, replies 0xFF, 0x03, 0x05, 0xFE
                    // give {3, 5}. There is no count limit, so the loop ends only when one of
                    // those stop values arrives.
                    while (F >= 0 && F < 0xFE)
                    {
                        Ret.Add((UInt16)F);
                        F = this.getInstanceNextFeatureType(addr, inst);
                    }
                }

                // Returns an empty array, never null, when no feature is reported.
                return Ret.ToArray();
            }
        }


        // [GPCODE_ftChStx_Mtd141]
        public int getInstanceFilter07(DALIAddress addr,
                                    int inst)
        {
            // The three filter getters read bits 0-7, 8-15 and 16-23 one at a time. After checking
            // that each part is non-negative, f07 | f815 << 8 | f1623 << 16 rebuilds the value
            // that setInstanceEventFilterLong splits.
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_QUERY_EVENT_FILTER_0_7);
        }

        // [GPCODE_ftChStx_Mtd141]
        public int getInstanceFilter815(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_QUERY_EVENT_FILTER_8_15);
        }

        // [GPCODE_ftChStx_Mtd141]
        public int getInstanceFilter1623(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_QUERY_EVENT_FILTER_16_23);
        }

        // [GPCODE_ftChStx_Mtd141]
        public bool isInstanceError(DALIAddress addr,
                                    int inst)
        {
            // Any answer gives true, even a corrupted one (-2), and the reply's value is not
            // looked at; only -1 gives false.
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_QUERY_INSTANCE_ERROR) != -1;
        }

        // [GPCODE_ftChStx_Mtd141]
        public bool isInstanceEnabled(DALIAddress addr,
                                    int inst)
        {
            // Same rule as isInstanceError: whether a reply arrives decides the result, not what
            // it holds.
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_QUERY_INSTANCE_ENABLED) != -1;
        }

        // [GPCODE_ftChStx_Mtd142]
        public DALI103InstanceStatus getDeviceCapabilities(DALIAddress addr,
                                    int inst)
        {
            // On a negative code, Ret stays as newly constructed with no reply data copied in; the
            // method never returns null.
            int c = daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_QUERY_INSTANCE_STATUS);
            DALI103InstanceStatus Ret = new DALI103InstanceStatus();
            if (c >= 0)
            {
                // The cast to byte keeps the value only when the reply is 0 to 255.
                Ret.CopyFromByte((byte)c);
            }
            return Ret;
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setPushButtonShortTimer(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_BTN_SET_SHORT_TIMER, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setPushButtonDoubleTimer(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_BTN_SET_DOUBLE_TIMER, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setPushButtonRepeatTimer(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_BTN_SET_REPEAT_TIMER, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setPushButtonStuckTimer(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_BTN_SET_STUCK_TIMER, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getPushButtonShortTimer(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_BTN_QUERY_SHORT_TIMER);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getPushButtonMinimumShortTimer(DALIAddress addr,
                                    int inst)
        {
            // Reads the stored minimum for the short timer. Comparing against it before calling
            // setPushButtonShortTimer is a way to check a value first.
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_BTN_QUERY_SHORT_MIN_TIMER);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getPushButtonDoubleTimer(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_BTN_QUERY_DOUBLE_TIMER);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getPushButtonMinimumDoubleTimer(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_BTN_QUERY_DOUBLE_MIN_TIMER);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getPushButtonRepeatTimer(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_BTN_QUERY_REPEAT_TIMER);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getPushButtonStuckTimer(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_BTN_QUERY_STUCK_TIMER);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setAbsoluteDeadTimer(DALIAddress addr,
                                    int inst, int dt)
        {
            // The dead-time value goes in one byte, with the same truncation as the other one-byte
            // setters.
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_ABSO_SET_DEATTIME_TIMER, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setAbsoluteReportTimer(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_ABSO_SET_REPORT_TIMER, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getAbsoluteDeadTimer(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_ABSO_QUERY_DEADTIME_TIMER);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getAbsoluteReportTimer(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_ABSO_QUERY_REPORT_TIMER);
        }

        // [GPCODE_ftChStx_Mtd141]
        public bool isAbsoluteContainsSwitch(DALIAddress addr,
                                    int inst)
        {
            // "> 0" turns a reply of 0 into false, just like -1 and -2, so false does not show
            // whether the query failed.
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_ABSO_QUERY_SWITCH) > 0;
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setOccupanyDeadTimer(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_OCPC_SET_DEAD_TIMER, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setOccupanyHoldTimer(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_OCPC_SET_HOLD_TIMER, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setOccupanyReportTimer(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_OCPC_SET_REPORT_TIMER, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setOccupanyDetectRange(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_OCPC_SET_DETECTION_RANGE, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setOccupanySensitive(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_OCPC_SET_SENSITIVITY, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd139]
        public bool doOccupancyCancelHoldTimer(DALIAddress addr,
                                    int inst)
        {
            // Sent once through direct103Command, not by the twice path, and without taking the
            // controller lock in this method. The result is only the processing status.
            AccessReply rst = daliController.direct103Command(
                        (byte)(addr.toCommandShortAddress() | 0x01), (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_OCPC_CANCEL_HOLD_TIMER);
            return rst.isSuccessfullyProcessed();
        }

        // [GPCODE_ftChStx_Mtd139]
        public bool doOccupancyCatchMovement(DALIAddress addr,
                                    int inst)
        {
            // Uses the same single-send path as doOccupancyCancelHoldTimer and also reports only
            // whether the frame was processed.
            AccessReply rst = daliController.direct103Command(
                        (byte)(addr.toCommandShortAddress() | 0x01), (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_OCPC_CATCH_MOVEMENT);
            return rst.isSuccessfullyProcessed();
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getOccupancyCapabilities(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_OCPC_QUERY_CAPABILITIES);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getOccupancyRange(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_OCPC_QUERY_DETECTION_RANGE);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getOccupancySensitive(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_OCPC_QUERY_SENSITIVITIES);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getOccupancyDeadTimer(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_OCPC_QUERY_DEAD_TIMER);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getOccupancyHoldTimer(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_OCPC_QUERY_HOLD_TIMER);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getOccupancyReportTimer(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_OCPC_QUERY_REPORT_TIMER);
        }

        // [GPCODE_ftChStx_Mtd141]
        public bool isOccupancyCatching(DALIAddress addr,
                                    int inst)
        {
            // As in isAbsoluteContainsSwitch, a reply of 0, no reply and a corrupted reply all
            // give false.
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_OCPC_QUERY_CATCHING) > 0;
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setLightDeadTimer(DALIAddress addr,
                                    int inst, int dt)
        {
            // The light, colour sensor and general families each have their own dead-time, report
            // and hysteresis codes, but all take one truncated byte in the same way.
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_LIGHT_SET_DEADTIME_TIMER, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setLightReportTimer(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_LIGHT_SET_REPORT_TIMER, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setLightHysteresisMinimum(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_LIGHT_SET_HYSTERESIS_MIN, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setLightHysteresis(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_LIGHT_SET_HYSTERESIS, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getLightHysteresisMinimum(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_LIGHT_QUERY_HYSTERESIS_MIN);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getLightDeadTimer(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_LIGHT_QUERY_DEADTIME_TIMER);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getLightReportTimer(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_LIGHT_QUERY_REPORT_TIMER);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getLightHysteresis(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_LIGHT_QUERY_HYSTERESIS);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setColorSensorDeadTimer(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_COLOR_SET_DEADTIME_TIMER, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setColorSensorReportTimer(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_COLOR_SET_REPORT_TIMER, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setColorSensorHysteresisMinimum(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_COLOR_SET_HYSTERESIS_MIN, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setColorSensorHysteresis(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_COLOR_SET_HYSTERESIS, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getColorSensorHysteresisMinimum(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_COLOR_QUERY_HYSTERESIS_MIN);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getColorSensorDeadTimer(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_COLOR_QUERY_DEADTIME_TIMER);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getColorSensorReportTimer(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_COLOR_QUERY_REPORT_TIMER);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getColorSensorHysteresis(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_COLOR_QUERY_HYSTERESIS);
        }

        // [GPCODE_ftChStx_Mtd137]
        public int getColorSensorValues(DALIAddress addr,
                                    int inst, int para)
        {
            // para is cut to one byte and travels as DTR0 through the DTR0 query overload. The
            // result uses the usual -1 and -2 codes.
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_COLOR_QUERY_COLOR_SENSOR, (byte)para);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setGeneralReportTimer(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_SET_REPORT_TIMER, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setGeneralAlarmReportTimer(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_SET_ALARM_REPORT_TIMER, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setGeneralHysteresis(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_SET_HYSTERESIS, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setGeneralDeadTimer(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_SET_DEADTIME_TIMER, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setGeneralHysteresisMinimum(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_SET_HYSTERESIS_MIN, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setGeneralAlarmType(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_SET_ALARM_TYPE, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setGeneralMagnitude(DALIAddress addr,
                                    int inst, int dt)
        {
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_SET_MAGNITUDE, (byte)dt);
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setGeneralAlarm(DALIAddress addr,
                                    int inst, int dt)
        {
            // Sends dt unchanged in three bytes, low byte first. The numbered variants below pack
            // an alarm index in first.
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_SET_ALARM,
                        (byte)dt, (byte)(dt >> 8), (byte)(dt >> 16));
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setGeneralAlarm0(DALIAddress addr,
                                    int inst, int dt)
        {
            // Drops the two low bits of dt and ORs the alarm index into bits 22 and 23. Index 0
            // adds nothing, so dt = 7 goes out as 1.
            dt = (dt >> 2) | (0 << 22);
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_SET_ALARM,
                        (byte)dt, (byte)(dt >> 8), (byte)(dt >> 16));
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setGeneralAlarm1(DALIAddress addr,
                                    int inst, int dt)
        {
            // Index 1 sets bit 22: dt = 0x1000 becomes 0x400 | 0x400000 = 0x400400, sent as DTR0
            // 0x00, DTR1 0x04 and DTR2 0x40. dt must stay below 2^24 so that dt >> 2 does not
            // reach bits 22 and 23.
            dt = (dt >> 2) | (1 << 22);
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_SET_ALARM,
                        (byte)dt, (byte)(dt >> 8), (byte)(dt >> 16));
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setGeneralAlarm2(DALIAddress addr,
                                    int inst, int dt)
        {
            // Index 2 sets bit 23, so DTR2 gets 0x80 on top of its shifted value.
            dt = (dt >> 2) | (2 << 22);
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_SET_ALARM,
                        (byte)dt, (byte)(dt >> 8), (byte)(dt >> 16));
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setGeneralAlarm3(DALIAddress addr,
                                    int inst, int dt)
        {
            // Index 3 sets both bits, so DTR2 gets 0xC0 on top of its shifted value.
            dt = (dt >> 2) | (3 << 22);
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_SET_ALARM,
                        (byte)dt, (byte)(dt >> 8), (byte)(dt >> 16));
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setGeneralAlarmHysteresis(DALIAddress addr,
                                    int inst, int dt)
        {
            // Hysteresis form of setGeneralAlarm: dt is split unchanged into three bytes, with no
            // index packed in.
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_SET_ALARM_HYSTERESIS,
                        (byte)dt, (byte)(dt >> 8), (byte)(dt >> 16));
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setGeneralAlarm0Hysteresis(DALIAddress addr,
                                    int inst, int dt)
        {
            // Packs like setGeneralAlarm0 to 3 but under the alarm hysteresis command: index n
            // goes into bits 22 and 23, and the two low bits of dt are lost.
            dt = (dt >> 2) | (0 << 22);
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_SET_ALARM_HYSTERESIS,
                        (byte)dt, (byte)(dt >> 8), (byte)(dt >> 16));
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setGeneralAlarm1Hysteresis(DALIAddress addr,
                                    int inst, int dt)
        {
            dt = (dt >> 2) | (1 << 22);
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_SET_ALARM_HYSTERESIS,
                        (byte)dt, (byte)(dt >> 8), (byte)(dt >> 16));
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setGeneralAlarm2Hysteresis(DALIAddress addr,
                                    int inst, int dt)
        {
            dt = (dt >> 2) | (2 << 22);
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_SET_ALARM_HYSTERESIS,
                        (byte)dt, (byte)(dt >> 8), (byte)(dt >> 16));
        }

        // [GPCODE_ftChStx_Mtd146]
        public bool setGeneralAlarm3Hysteresis(DALIAddress addr,
                                    int inst, int dt)
        {
            dt = (dt >> 2) | (3 << 22);
            return daliTwiceUpdateCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_SET_ALARM_HYSTERESIS,
                        (byte)dt, (byte)(dt >> 8), (byte)(dt >> 16));
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getGeneralHysteresisMinimum(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_QUERY_HYSTERESIS_MIN);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getGeneralDeadTimer(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_QUERY_DEADTIME_TIMER);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getGeneralReportTimer(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_QUERY_REPORT_TIMER);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getGeneralAlarmReportTimer(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_QUERY_ALARM_REPORT_TIMER);
        }

        // [GPCODE_ftChStx_Mtd140]
        public int getGeneralHysteresis(DALIAddress addr,
                                    int inst)
        {
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_QUERY_HYSTERESIS);
        }

        // [GPCODE_ftChStx_Mtd137]
        public int getGeneralMeasurementVariable(DALIAddress addr,
                                    int inst, int para)
        {
            // para is cut to one byte and sent as DTR0 along with the query.
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_QUERY_MEASUREMENT_VARIABLE, (byte)para);
        }

        // [GPCODE_ftChStx_Mtd139]
        public int getGeneralMeasurementVariableNext(DALIAddress addr,
                                    int inst)
        {
            // Sends the same command code as getGeneralMeasurementVariable through the overload
            // without DTR0, so the only difference is the missing data byte.
            return daliQueryCommand(addr, (byte)inst,
                        (byte)DALIOpCodes.DALI103INSTANCE_GENERAL_QUERY_MEASUREMENT_VARIABLE);
        }

        // [CLASS_BODY_END]
    }
}
