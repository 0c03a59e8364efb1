/*
 * Sends IEC 62386-102 control-gear commands and queries through a shared DALIChannelControl and
 * turns the replies into bools, ints, strings and byte arrays. Every call into the controller runs
 * inside lock(daliController), so other threads locking the same controller cannot interleave with
 * a frame and its reply, or with the enable-write then write sequence. Addressed commands set bit
 * 0 of the address byte, while dimDirectly leaves it clear to send a level. Queries go through
 * daliQueryCommand, whose codes (reply byte, -1, -2, -100) each public getter maps to its own
 * default. Memory banks are read through the controller's bank-read calls and written after a
 * write-enable step.
 */
namespace mivanor.jalrevo.dali {
    using System;
    using System.Collections.Generic;
    using mivanor.jalrevo.dali.objs;
    using mivanor.jalrevo.dali.util;
    using mivanor.jalrevo.dali.api;
    /*
     * Package definition for DALID2.3242-GearControl.
     * Following
     *          IEC 62386-102 Digital addressable illuminant interface part 102
     */
    /**
     * define those essential control for DALI guaranteed devices. This class should be concreted for accessing
     * the physical device. Please be noted for these call coule be tricky cause there are some VERSION related
     * requiements and conditions should we use them. Check the source codes below once the compiler reports
     * unsupported function calls.
     */
    public class DALI102GenericGearCtrl : APIDALI102GenericGearCtrl {
        private IntermediaAccessLayer physicalLaer;
        /// <summary>
        /// The shared channel controller both carries every frame and serves as the monitor that
        /// serializes them, so other code locking the same instance waits as well.
        /// </summary>
        private DALIChannelControl daliController = null;
        private UInt16 ChannelID;

        /**
         * In this pattern, this moudle no needs more control but call to the channels to send off
         * requested commands. Use the @DALIChannelControl do this job.
         */
        public DALI102GenericGearCtrl(DALIChannelControl dctrl, IntermediaAccessLayer imp, UInt16 cnl) {
            // No null check is made here; a null dctrl only fails later, when a method locks on it
            // and lock throws ArgumentNullException.
            this.daliController = dctrl;
            this.physicalLaer = imp;
            ChannelID = cnl;
        }

        #region "WIRE LEVEL control"
        /*
         * the command sequence for this function is sent 2 times when twice is set
         */
        public AccessReply directCommand(byte opcode1, byte opcode2, bool twice) {
            // Opcodes go out unchanged, so the caller must build the address byte itself,
            // including bit 0; twice selects direct102CommandTwice instead of the single send.
            lock (this.daliController) {
                if (twice) {
                    return this.daliController.direct102CommandTwice(opcode1, opcode2);
                }
                return this.daliController.direct102Command(opcode1, opcode2);
            }
        }
        #endregion
        #region "make sure this command is only executed once" function calls here
        /**
         * set the light level of this device directly. Please be noted there are some devices which the light
         * level change is none-linear. Please check the datasheet before proceid.
         * 
         * Manual introduce this command as DAPC.
         */
        public bool dimDirectly(DALIAddress addr, int lv) {
            lock (this.daliController) {
                // The address byte keeps bit 0 clear so the second byte carries a level; lv is
                // truncated to a byte, so 256 becomes 0 and -1 becomes 255.
                return this.daliController.direct102Command(addr.toCommandShortAddress(), (byte)lv).isSuccessfullyProcessed();
            }
        }
        protected bool dali102Command(DALIAddress addr, byte code) {
            lock (this.daliController) {
                // Setting bit 0 of the address byte makes the second byte a command opcode rather
                // than a level; turnOff, dimUp, recallScene and the other basic commands all pass
                // through here and are sent once.
                return this.daliController.direct102Command((byte)(addr.toCommandShortAddress() | 1), code).isSuccessfullyProcessed();
            }
        }
        protected bool daliTwiceUpdateCommand(DALIAddress addr, byte code) {
            lock (this.daliController) {
                // Reset, save, identify and group changes go through this path, which uses
                // direct102CommandTwice instead of the single send.
                return this.daliController.direct102CommandTwice((byte)(addr.toCommandShortAddress() | 1), code).isSuccessfullyProcessed();
            }
        }

        protected bool daliTwiceUpdateCommand(DALIAddress addr, byte code, byte DTR0) {
            lock (this.daliController) {
                // Overload that passes a DTR0 value along with the opcode to the controller's
                // three-argument twice call, so callers never set DTR0 in a separate step.
                return this.daliController.direct102CommandTwice((byte)(addr.toCommandShortAddress() | 1), code, DTR0).isSuccessfullyProcessed();
            }
        }
        /// <summary>
        /// Returns the reply byte 0–255 when valid, -2 when the reply is corrupted, -1 when there
        /// is none and -100 when the reply buffer is null; callers tell failure from data by the
        /// sign.
        /// </summary>
        protected int daliQueryCommand(DALIAddress addr, byte code) {
            lock (this.daliController) {
                AccessReply down = this.daliController.direct102Command((byte)(addr.toCommandShortAddress() | 1), code);
                // Tested before the reply checks so that a missing buffer gets its own code, -100,
                // instead of falling through to -1.
                if (down.buffer == null) {
                    return -100;
                }
                if (down.isReplyValid(0)) {
                    return down.GetReplyData(0);
                }
                if (down.isReplyCorrupted(0)) {
                    return -2;
                }
                return -1;
            }
        }
        #endregion

        // Interface method list for DALI/DALI+ control gears.
        // following 62386-102 version 2.0

        // basic commands
        public bool turnOff(DALIAddress addr) {
            return this.dali102Command(addr, (byte)DALIOpCodes.DALI102Gear_Off);
        }
        public bool dimUp(DALIAddress addr) {
            return this.dali102Command(addr, (byte)DALIOpCodes.DALI102Gear_Up);
        }
        public bool dimDown(DALIAddress addr) {
            return this.dali102Command(addr, (byte)DALIOpCodes.DALI102Gear_Down);
        }
        public bool stepUp(DALIAddress addr) {
            return this.dali102Command(addr, (byte)DALIOpCodes.DALI102Gear_StepUp);
        }
        public bool stepDown(DALIAddress addr) {
            return this.dali102Command(addr, (byte)DALIOpCodes.DALI102Gear_StepDown);
        }
        public bool recallMax(DALIAddress addr) {
            return this.dali102Command(addr, (byte)DALIOpCodes.DALI102Gear_RecallMaxLv);
        }
        public bool recallMin(DALIAddress addr) {
            return this.dali102Command(addr, (byte)DALIOpCodes.DALI102Gear_RecallMinLv);
        }
        public bool stepDownTillOff(DALIAddress addr) {
            return this.dali102Command(addr, (byte)DALIOpCodes.DALI102Gear_StepDownOff);
        }
        public bool stepUpAndOn(DALIAddress addr) {
            return this.dali102Command(addr, (byte)DALIOpCodes.DALI102Gear_OnStepUp);
        }
        public bool recallLastActiveLevel(DALIAddress addr) {
            return this.dali102Command(addr, (byte)DALIOpCodes.DALI102Gear_GotoLastActiveLevel);
        }
        public bool recallScene(DALIAddress addr, int sceneNo) {
            // Only the low 4 bits of sceneNo are kept, so scene numbers wrap: 17 selects scene 1.
            return this.dali102Command(addr, (byte)(DALIOpCodes.DALI102Gear_GoToScene | (sceneNo & 15)));
        }
        public bool copyCurrentLevelToDTR0(DALIAddress addr) {
            // The level placed in DTR0 here is what setDeviceCurrntDTR0ToSceneLevel later stores
            // as a scene.
            return this.daliTwiceUpdateCommand(addr, (byte)DALIOpCodes.DALI102Gear_StoreActiveLevelToDTR0);
        }
        public bool resetDevice(DALIAddress addr) {
            return this.daliTwiceUpdateCommand(addr, (byte)DALIOpCodes.DALI102Gear_Reset);
        }
        public bool savePersistData(DALIAddress addr) {
            return this.daliTwiceUpdateCommand(addr, (byte)DALIOpCodes.DALI102Gear_SavePersistData);
        }
        public bool resetMemoryBank(DALIAddress addr, int bankNo) {
            // The bank number travels as the DTR0 value of the reset command; only its low byte
            // survives the cast.
            return this.daliTwiceUpdateCommand(addr, (byte)DALIOpCodes.DALI102Gear_ResetMemoryBank, (byte)bankNo);
        }
        public bool identifyDevice(DALIAddress addr) {
            return this.daliTwiceUpdateCommand(addr, (byte)DALIOpCodes.DALI102Gear_IdentifyDevice);
        }

        // device states
        public DALI102GearStatus getDeviceStatus(DALIAddress addr) {
            // The query code decides the flags: -2 sets ReplyCorrupted, -1 sets NoReply, any other
            // negative (the -100 null-buffer case) sets HasError and NoReply, and a real byte is
            // unpacked by CopyFromByte.
            int st = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryStatus);
            DALI102GearStatus stat = new DALI102GearStatus();
            if (st == -2) {
                stat.ReplyCorrupted = true;
            } else if (st == -1) {
                stat.NoReply = true;
            } else if (st < 0) {
                stat.HasError = true;
                stat.NoReply = true;
            } else {
                // do realstatus
                stat.CopyFromByte((byte)st);
            }
            return stat;
        }
        public bool isDeviceExist(DALIAddress addr) {
            // Any code other than -1 counts as yes, so a corrupted reply (-2) and the null-buffer
            // case (-100) both return true.
            return this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryControlGearExist) != -1;
        }
        public bool isDeviceLampError(DALIAddress addr) {
            // Same rule as isDeviceExist for this and the other yes/no queries below: only -1
            // gives false.
            return this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryLampFailure) != -1;
        }
        public bool isDeviceLampOn(DALIAddress addr) {
            return this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryPowerOn) != -1;
        }
        public bool isDeviceLimitError(DALIAddress addr) {
            return this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryLimitError) != -1;
        }
        public bool isDeviceAtReset(DALIAddress addr) {
            return this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryResetState) != -1;
        }
        public bool isDeviceNoAddress(DALIAddress addr) {
            return this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryMissSAddr) != -1;
        }
        public bool isDeviceRepowered(DALIAddress addr) {
            return this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryPowerCycleSeen) != -1;
        }
        public bool isDeviceGearError(DALIAddress addr) {
            return this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryControlGearError) != -1;
        }
        public string getDeviceVersion(DALIAddress addr) {
            int st = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryVerNo);
            // Failed queries (negative codes) and a reported 0 both give "0".
            if (st <= 0) {
                return "0";
            }
            if (st < 4) {
                return st + "";
            }
            // From 4 upward, the upper six bits form the major and the lower two the minor number:
            // 9 gives "2.1" and 8 gives "2.0".
            return (st >> 2) + "." + (st & 3);
        }
        public int getDeviceType(DALIAddress addr) {
            int st = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryDeviceType);
            // Failures are clamped to 0, so a failed query and a reported type 0 look the same;
            // most getters below use the same clamp.
            return st <= 0 ? 0 : st;
        }
        public int getDevicePhysicalMinimumLevel(DALIAddress addr) {
            int st = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryPhysicalMinLv);
            return st <= 0 ? 0 : st;
        }
        public int getDeviceOperationMode(DALIAddress addr) {
            int st = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryOperateMode);
            return st <= 0 ? 0 : st;
        }
        public short[] getDeviceLightSource(DALIAddress addr) {
            int st = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryLightSource);
            // 254 and a failed query both give an empty array; on 255 the code reads DTR0, DTR1
            // and DTR2 instead.
            if (st < 0 || st == 254)
                return new short[0];
            if (st == 255) {
                // Each of the three queries takes the lock on its own, and their codes are cast to
                // short unchecked, so a failed read appears in the array as -1, -2 or -100.
                int dtr0 = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryDTR0);
                int dtr1 = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryDTR1);
                int dtr2 = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryDTR2);
                // A DTR2 of 254 ends the list at two entries; otherwise all three DTR values are
                // returned.
                if (dtr2 == 254)
                    return new short[] { (short)dtr0, (short)dtr1 };
                return new short[] { (short)dtr0, (short)dtr1, (short)dtr2 };
            }
            return new short[] { (short)st };
        }

        public int getDeviceArcLevel(DALIAddress addr) {
            int st = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryCurrentArcLevel);
            // Unlike the other getters, a failed query gives 255 rather than 0; a reported 0
            // passes through unchanged.
            return st < 0 ? 255 : st;
        }
        public int getDeviceMaxLevel(DALIAddress addr) {
            int st = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryMaxLevel);
            return st <= 0 ? 0 : st;
        }
        public int getDeviceMinLevel(DALIAddress addr) {
            int st = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryMinLevel);
            return st <= 0 ? 0 : st;
        }
        public int getDevicePowerOnLevel(DALIAddress addr) {
            int st = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryPowerOnLevel);
            return st <= 0 ? 0 : st;
        }
        public int getDeviceSystemFailureLevel(DALIAddress addr) {
            int st = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QuerySystemFailLeve);
            return st <= 0 ? 0 : st;
        }
        public int getDeviceFadeTimeAndRate(DALIAddress addr) {
            int st = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryFadeTimeRate);
            return st <= 0 ? 0 : st;
        }
        public bool isDeviceAtVendorMode(DALIAddress addr) {
            return this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryVendorSpecificMode) != -1;
        }
        public int getDeviceNextType(DALIAddress addr) {
            int st = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryNextDeviceType);
            return st <= 0 ? 0 : st;
        }
        public short[] getDeviceAllTypes(DALIAddress addr) {
            List<short> types = new List<short>();
            // getDeviceType clamps failures to 0, so a failed query yields the single type 0.
            int t0 = this.getDeviceType(addr);
            if (t0 < 0)
                return types.ToArray();
            // A value below 254 is the only type; 254 returns an empty array; 255 starts the walk
            // through next-type queries.
            if (t0 < 254) {
                types.Add((short)t0);
                return types.ToArray();
            }
            else if (t0 == 255) {
                // At most 32 next-type queries are made, each locking on its own, stopping at the
                // first value of 254 or more.
                for (int q = 0; q < 32; q++) {
                    t0 = this.getDeviceNextType(addr);
                    if (t0 < 0 || t0 >= 254)
                        break;
                    types.Add((short)t0);
                }
            }
            return types.ToArray();
        }
        public string getDeviceExtendVersion(DALIAddress addr, int devType) {
            lock (this.daliController) {
                // The query goes through direct102DeviceTypeCommand with devType truncated to a
                // byte and is formatted as in getDeviceVersion; an invalid reply gives "" rather
                // than "0", so no answer differs from version 0.
                AccessReply st = this.daliController.direct102DeviceTypeCommand((byte)devType, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI102Gear_QueryExtendedVersionNo);
                if (st.isReplyValid(0)) {
                    int ver = st.GetReplyData(0);
                    if (ver <= 0) {
                        return "0";
                    }
                    if (ver < 4) {
                        return ver + "";
                    }
                    return (ver >> 2) + "." + (ver & 3);
                }
                return "";
            }
        }
        public int getDeviceExtendFadeTime(DALIAddress addr) {
            int st = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryExtFadeTime);
            return st <= 0 ? 0 : st;
        }
        public int getDeviceSceneLevelAt(DALIAddress addr, int sceneNo) {
            // sceneNo wraps on its low 4 bits as in recallScene; failures and a stored level 0
            // both return 0.
            int st = this.daliQueryCommand(addr, (byte)(DALIOpCodes.DALI102Gear_QuerySceneLevel | (sceneNo & 15)));
            return st <= 0 ? 0 : st;

        }
        public short[] getDeviceAllSceneLevels(DALIAddress addr) {
            short[] levels = new short[16];
            for (int sceneNo = 0; sceneNo < levels.Length; sceneNo++) {
                // Unlike getDeviceSceneLevelAt, the raw codes are stored, so a failed scene holds
                // -1, -2 or -100 while a valid one keeps 0–255; each of the 16 queries locks
                // separately.
                levels[sceneNo] = (short)this.daliQueryCommand(addr, (byte)(DALIOpCodes.DALI102Gear_QuerySceneLevel | (sceneNo & 15)));
            }
            return levels;

        }

        public int getDeviceGroup0To7(DALIAddress addr) {
            int st = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryGroup0to7);
            return st <= 0 ? 0 : st;
        }
        public int getDeviceGroup8To15(DALIAddress addr) {
            int st = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryGroup8to15);
            return st <= 0 ? 0 : st;
        }
        public int getDeviceGroups(DALIAddress addr) {
            // Both halves must succeed, otherwise the whole mask is 0.
            int st1 = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryGroup0to7);
            if (st1 < 0)
                return 0;
            int st2 = this.daliQueryCommand(addr, (byte)DALIOpCodes.DALI102Gear_QueryGroup8to15);
            if (st2 < 0)
                return 0;
            // Groups 0–7 fill the low byte and 8–15 the high byte: replies 0x05 and 0x01 give
            // 0x0105, meaning groups 0, 2 and 8.
            return (st1 & 255) | ((st2 << 8) & 65280);
        }

        // configuration command set
        public bool setOperationMode(DALIAddress addr, int newMode) {
            lock (this.daliController) {
                // newMode goes as the DTR0 value with the store opcode in one twice call,
                // truncated to a byte.
                AccessReply down = this.daliController.direct102CommandTwice((byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI102Gear_SetOperateMode, (byte)newMode);
                if (down.isSuccessfullyProcessed()) {
                    return true;
                }
                return false;
            }
        }
        public bool joinDeviceGroup(DALIAddress addr, int group) {
            // group keeps its low 4 bits, so 16 means group 0; leaveDeviceGroup wraps the same
            // way.
            return this.daliTwiceUpdateCommand(addr, (byte)(DALIOpCodes.DALI102Gear_AddToGroup | (group & 15)));
        }
        public bool leaveDeviceGroup(DALIAddress addr, int group) {
            return this.daliTwiceUpdateCommand(addr, (byte)(DALIOpCodes.DALI102Gear_RemoveGroup | (group & 15)));
        }
        public bool setDeviceSceneLevel(DALIAddress addr, int scene, int lv) {
            lock (this.daliController) {
                // lv is sent as DTR0 together with the scene store opcode; scene keeps its low 4
                // bits.
                AccessReply down = this.daliController.direct102CommandTwice((byte)(addr.toCommandShortAddress() | 1), (byte)(DALIOpCodes.DALI102Gear_StoreDTR0AsScene | (scene & 15)), (byte)lv);
                if (down.isSuccessfullyProcessed()) {
                    return true;
                }
                return false;
            }
        }
        public bool setDeviceCurrntDTR0ToSceneLevel(DALIAddress addr, int scene) {
            lock (this.daliController) {
                // No value is sent: the scene takes whatever DTR0 already holds, such as the level
                // placed there by copyCurrentLevelToDTR0.
                AccessReply down = this.daliController.direct102CommandTwice((byte)(addr.toCommandShortAddress() | 1), (byte)(DALIOpCodes.DALI102Gear_StoreDTR0AsScene | (scene & 15)));
                if (down.isSuccessfullyProcessed()) {
                    return true;
                }
                return false;
            }
        }
        public bool setFadeTime(DALIAddress addr, int val) {
            lock (this.daliController) {
                // Same DTR0-plus-store pattern as setOperationMode, followed by every setter down
                // to setSystemFailureLevel; val is cast to byte with no range check, so 300 goes
                // out as 44.
                AccessReply down = this.daliController.direct102CommandTwice((byte)(addr.toCommandShortAddress() | 1), (byte)(DALIOpCodes.DALI102Gear_StoreDTR0AsFadeTime), (byte)val);
                if (down.isSuccessfullyProcessed()) {
                    return true;
                }
                return false;
            }
        }
        public bool setFadeRate(DALIAddress addr, int val) {
            lock (this.daliController) {
                AccessReply down = this.daliController.direct102CommandTwice((byte)(addr.toCommandShortAddress() | 1), (byte)(DALIOpCodes.DALI102Gear_StoreDTR0AsFadeRate), (byte)val);
                if (down.isSuccessfullyProcessed()) {
                    return true;
                }
                return false;
            }
        }
        public bool setExtFadeTime(DALIAddress addr, int val) {
            lock (this.daliController) {
                AccessReply down = this.daliController.direct102CommandTwice((byte)(addr.toCommandShortAddress() | 1), (byte)(DALIOpCodes.DALI102Gear_StoreDTR0AsExtFadeTime), (byte)val);
                if (down.isSuccessfullyProcessed()) {
                    return true;
                }
                return false;
            }
        }
        public bool setMaxLevel(DALIAddress addr, int val) {
            lock (this.daliController) {
                AccessReply down = this.daliController.direct102CommandTwice((byte)(addr.toCommandShortAddress() | 1), (byte)(DALIOpCodes.DALI102Gear_StoreDTR0AsMax), (byte)val);
                if (down.isSuccessfullyProcessed()) {
                    return true;
                }
                return false;
            }
        }
        public bool setMinLevel(DALIAddress addr, int val) {
            lock (this.daliController) {
                AccessReply down = this.daliController.direct102CommandTwice((byte)(addr.toCommandShortAddress() | 1), (byte)(DALIOpCodes.DALI102Gear_StoreDTR0AsMin), (byte)val);
                if (down.isSuccessfullyProcessed()) {
                    return true;
                }
                return false;
            }
        }
        public bool setPowerOnLevel(DALIAddress addr, int val) {
            lock (this.daliController) {
                AccessReply down = this.daliController.direct102CommandTwice((byte)(addr.toCommandShortAddress() | 1), (byte)(DALIOpCodes.DALI102Gear_StoreDTR0ASPowerOnLevel), (byte)val);
                if (down.isSuccessfullyProcessed()) {
                    return true;
                }
                return false;
            }
        }
        public bool setSystemFailureLevel(DALIAddress addr, int val) {
            lock (this.daliController) {
                AccessReply down = this.daliController.direct102CommandTwice((byte)(addr.toCommandShortAddress() | 1), (byte)(DALIOpCodes.DALI102Gear_StoreDTR0AsSystemFailureLevel), (byte)val);
                if (down.isSuccessfullyProcessed()) {
                    return true;
                }
                return false;
            }
        }
        public bool setDeviceNewShortAddress(DALIAddress addr, DALIAddress newAddr) {
            // The DTR0 value is the new address in the same command-frame form as addr, with bit 0
            // set.
            return this.daliTwiceUpdateCommand(addr, (byte)(DALIOpCodes.DALI102Gear_StoreDTR0AsAddr), (byte)(newAddr.toCommandShortAddress() | 1));
        }

        /**
         * batch the content in memory bank to the memory. If the data in bank is not valid will return -1.
         * This command only read one byte of them. Using the command below to read a range this have better
         * performance.
         */
        public int readBankMemoryByte(DALIAddress addr, int bankNo, int dataLoc) {
            lock (this.daliController) {
                // Only one byte is requested; transport failure, a failed status code and any read
                // count other than 1 all give -1, which no data byte 0–255 can equal.
                AccessReplyMemory down = this.daliController.sendDALI102ReadBankData((byte)(addr.toCommandShortAddress() | 1), bankNo, dataLoc, 1);
                if (!down.isSuccessfullyProcessed()) {
                    return -1;
                }
                if (!down.isStatusCodePassed()) {
                    return -1;
                }
                if (down.getMemoryReadCount() == 1) {
                    return down.getMemoryReadContent(0);
                }
                return -1;
            }
        }
        /**
         * Batch memory reads as much as possible to avoid the loss of efficency. Bytes that are not
         * valid will be set as @{def}.
         */
        public byte[] readBankMemoryRange(DALIAddress addr, int bankNo, int dataLoc, int len, int def = 255) {
            lock (this.daliController) {
                // Every failure returns an empty array, never null.
                AccessReplyMemory down = this.daliController.sendDALI102ReadBankData((byte)(addr.toCommandShortAddress() | 1), bankNo, dataLoc, len);
                if (!down.isSuccessfullyProcessed()) {
                    return new byte[0];
                }
                if (!down.isStatusCodePassed()) {
                    return new byte[0];
                }
                int rdnum = down.getMemoryReadCount();
                // The read count must be non-zero and equal getMemoryContinousReadCount, otherwise
                // the whole result is discarded.
                if (rdnum == 0 || rdnum != down.getMemoryContinousReadCount()) {
                    // may not processed correctly
                    return new byte[0];
                }
                // Bit i%8 of mask byte i/8 marks byte i valid; clear bits are overwritten with def
                // in the reply's own array, so mask[0]=0x05 keeps bytes 0 and 2 and replaces 1 and
                // 3–7. Bytes past the mask's coverage stay as read, and def is truncated to a
                // byte.
                for (int i = 0; i < down.MemoryData.Length && (i / 8) < down.MemoryMask.Length; i++) {
                    if ((down.MemoryMask[i / 8] & (1 << (i % 8))) == 0) {
                        down.MemoryData[i] = (byte)def;
                    }
                }
                return down.MemoryData;
            }
        }
        public byte[] readWholeBank(DALIAddress addr, int bankNo, int def = 255) {
            lock (this.daliController) {
                AccessReplyMemory down = this.daliController.sendDALI102ReadWholeBank((byte)(addr.toCommandShortAddress() | 1), bankNo);
                // Only status code 0 is accepted here, where the range read tests
                // isSuccessfullyProcessed and isStatusCodePassed instead.
                if (down.RepliedStatusCode() != 0) {
                    return new byte[0];
                }
                // Byte 0 of the bank must be marked valid in the mask; otherwise the whole read
                // counts as failed.
                if (down.getMemoryReadCount() == 0 ||
                    down.MemoryMask == null || down.MemoryMask.Length == 0 ||
                    (down.MemoryMask[0] & 1) == 0) {
                    return new byte[0];
                }
                // Same masking as readBankMemoryRange: invalid bytes become def in the returned
                // array.
                for (int i = 0; i < down.MemoryData.Length && (i / 8) < down.MemoryMask.Length; i++) {
                    if ((down.MemoryMask[i / 8] & (1 << (i % 8))) == 0) {
                        down.MemoryData[i] = (byte)def;
                    }
                }
                return down.MemoryData;
            }
        }
        /**
     * write it into designated location in memory bank. could fail cause bank unlock is before writting
     */
        public bool writeBankMemory(DALIAddress addr, int bankNo, int dataLoc, int data) {
            lock (this.daliController) {
                // The enable step goes to addr through the twice call; if it fails, nothing is
                // written.
                AccessReply down = this.daliController.direct102CommandTwice(
                    (byte)(addr.toCommandShortAddress() | 1),
                    (byte)DALIOpCodes.DALI102Gear_EnableWriteMemory);
                if (!down.isSuccessfullyProcessed()) {
                    return false;
                }
                // only valid when unlock
                down = this.daliController.direct102Command(
                      (byte)DALIOpCodes.DALI102Special_WriteMemoryLocation,
                      (byte)(data), (byte)dataLoc, (byte)bankNo);
                // The write frame names data, location and bank but not addr; a processed frame
                // without a valid reply still counts as failure.
                if (!down.isSuccessfullyProcessed()) {
                    return false;
                }
                return down.isReplyValid(0);
            }
        }

        public bool writeBankMemory(DALIAddress addr, int bankNo, int dataLoc, byte[] data) {
            // data must hold at least one byte: an empty array throws IndexOutOfRangeException at
            // data[0] and a null one throws NullReferenceException.
            lock (this.daliController) {
                AccessReply down = this.daliController.direct102CommandTwice(
                    (byte)(addr.toCommandShortAddress() | 1),
                    (byte)DALIOpCodes.DALI102Gear_EnableWriteMemory);
                if (!down.isSuccessfullyProcessed()) {
                    return false;
                }
                // only valid when unlock
                down = this.daliController.direct102Command(
                      (byte)DALIOpCodes.DALI102Special_WriteMemoryLocation,
                      data[0], (byte)dataLoc, (byte)bankNo);
                // The first byte is written with explicit location and bank.
                if (!down.isSuccessfullyProcessed()) {
                    return false;
                }
                if (!down.isReplyValid(0)) {
                    return false;
                }
                // Each later byte goes out in a write frame that carries only the data byte, with
                // no location or bank; the first failure returns false with no attempt to undo
                // earlier writes.
                for (int i = 1; i < data.Length; i++) {
                    // only valid when unlock
                    down = this.daliController.direct102Command(
                          (byte)DALIOpCodes.DALI102Special_WriteMemoryLocation,
                          data[i]);
                    if (!down.isSuccessfullyProcessed()) {
                        return false;
                    }
                    if (!down.isReplyValid(0)) {
                        return false;
                    }
                }
                // Reached only when every frame was processed and answered with a valid reply.
                return true;
            }
        }
    }
}
