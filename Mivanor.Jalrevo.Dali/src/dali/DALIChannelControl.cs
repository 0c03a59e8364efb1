/*
 * Binds one DALI channel of a gateway to its access layer, creates the per-standard controller
 * objects and fills the channel's Cache with named, addressed gear, input and group objects. The
 * direct methods send one raw frame through physicalLayer, take back a serial number and poll
 * checkResponse with it to build an AccessReply; most of them resend after a pause while the reply
 * reports a collision. Whole-bank reads poll the same serial number while partial replies arrive
 * and join their chunks into one AccessReplyMemory. saveToStream and loadFromTokenStream write and
 * read the Cache objects under matching key names, and the static collision settings are shared by
 * every channel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.util;

namespace mivanor.jalrevo.dali {
    /// <summary>
    /// It inherits all "direct..." and "sendDALI..." methods plus fields and other control objects
    /// like CtrlGear, CtrlColor, CtrlInput and CtrlV4Adva.
    /// </summary>
    public class DALIChannelControl : APIDALIChannelControl {
        /// <summary>
        /// Every send, every response poll and the connection checks go through this layer, so it
        /// must be set before any other member is used.
        /// </summary>
        public IntermediaAccessLayer physicalLayer = null;
        /// <summary>
        /// Each controller is built with this channel and the same access layer; CtrlV4Adva is the
        /// one built without the channel number.
        /// </summary>
        public readonly DALI102GenericGearCtrl CtrlGear;
        public readonly DALI202EmergencyLightGearCtrl CtrlEmergency;
        public readonly DALI206AnalogGearCtrl CtrlAnalog;
        public readonly DALI207LEDGearCtrl CtrlLED;
        public readonly DALI208SwitchGearCtrl CtrlSwitch;
        public readonly DALI209ColorGearCtrl CtrlColor;
        public readonly DALI103GenericInputsCtrl CtrlInput;
        public readonly DALI103GenericInstancesCtrl CtrlInstance;
        public readonly DALI103GenericFeaturesCtrl CtrlFeature;
        public readonly DALI105GenericCtrl CtrlFirmwareUpdate;
        public readonly DALIAdvancedCommandsCtrl CtrlV4Adva;

        /// <summary>
        /// Used by getUUID only; when it is null the UUID falls back to the bare channel number.
        /// </summary>
        public MivanorGateway OwnerGateway = null;
        /// <summary>
        /// Static, so one value applies to all channels. It counts extra sends after the first: 1
        /// allows at most two sends, and 0 or a negative value disables resending.
        /// </summary>
        public static int CollisionResendTimes = 1;
        /// <summary>
        /// Pause before each resend, read by Thread.Sleep in milliseconds; zero or negative falls
        /// back to 10.
        /// </summary>
        public static int CollisionResendWait = 50;

        /// <summary>
        /// The controllers are built before the cache is filled, and display names take their
        /// letter from ChannelID. For example channel 0 gives 'A', so gear 5 is named "A5", and
        /// group 3 on channel 1 is named "Group B3".
        /// </summary>
        public DALIChannelControl(MivanorGateway gateway, IntermediaAccessLayer imp, UInt16 cnl):base(gateway,cnl)
        {
            physicalLayer = imp;
            OwnerGateway = gateway;
            CtrlGear = new DALI102GenericGearCtrl(this,imp,cnl);
            CtrlEmergency = new DALI202EmergencyLightGearCtrl(this, imp, cnl);
            CtrlAnalog = new DALI206AnalogGearCtrl(this, imp, cnl);
            CtrlLED = new DALI207LEDGearCtrl(this, imp, cnl);
            CtrlSwitch = new DALI208SwitchGearCtrl(this, imp, cnl);
            CtrlColor = new DALI209ColorGearCtrl(this,imp,cnl);
            CtrlInput = new DALI103GenericInputsCtrl(this,imp,cnl);
            CtrlInstance = new DALI103GenericInstancesCtrl(this, imp, cnl);
            CtrlFeature = new DALI103GenericFeaturesCtrl(this, imp, cnl);
            CtrlFirmwareUpdate = new DALI105GenericCtrl(this,imp,cnl);
            CtrlV4Adva = new DALIAdvancedCommandsCtrl(this,imp);

            // Appends 16 zero entries to each of RAMs and NVMs.
            for (int i = 0; i < 16; i++)
            {
                Cache.RAMs.Add(0u);
                Cache.NVMs.Add(0u);
            }
            // The four broadcast objects are not created here, so they must already exist in Cache
            // when this runs.
            Cache.GearAll.OwnerChannel = this;
            Cache.GearUnaddr.OwnerChannel = this;
            Cache.InputAll.OwnerChannel = this;
            Cache.InputUnaddr.OwnerChannel = this;
            // One index walks both Gears and Inputs, so Inputs must be at least as long as Gears
            // or this loop throws.
            for (int i = 0; i < Cache.Gears.Length; i++)
            {
                Cache.Gears[i] = new DALI102Gear(this);
                Cache.Gears[i].ChannelID = cnl;
                Cache.Gears[i].DisplayName = ((char)('A' + ChannelID)).ToString() + i.ToString();
                Cache.Gears[i].ShortAddress = DALIAddress.fromIndividualShortAddress(i);
                Cache.Inputs[i] = new DALI103Inputs(this);
                Cache.Inputs[i].ChannelID = cnl;
                Cache.Inputs[i].DisplayName = ((char)('A' + ChannelID)).ToString() + i.ToString();
                Cache.Inputs[i].ShortAddress = DALIAddress.fromIndividualShortAddress(i);
                Cache.Inputs[i].Instances.Add(new DALI103InputInstance(Cache.Inputs[i],0)); // a virtual instance
            }
            // Group entries reuse the DALI102Gear type and differ from single gears only by their
            // group short address and "Group " prefix.
            for (int i = 0; i < Cache.GearGroups.Length; i++)
            {
                Cache.GearGroups[i] = new DALI102Gear(this);
                Cache.GearGroups[i].ChannelID = cnl;
                Cache.GearGroups[i].DisplayName = "Group " + ((char)('A' + ChannelID)).ToString() + i.ToString();
                Cache.GearGroups[i].ShortAddress = DALIAddress.fromGroupShortAddress(i);
            }
            for (int i = 0; i < Cache.InputGroups.Length; i++)
            {
                Cache.InputGroups[i] = new DALI103Inputs(this);
                Cache.InputGroups[i].ChannelID = cnl;
                Cache.InputGroups[i].DisplayName = "Group " + ((char)('A' + ChannelID)).ToString() + i.ToString();
                Cache.InputGroups[i].ShortAddress = DALIAddress.fromGroupShortAddress(i);
            }
            // The broadcast objects share one name per kind, for example "All at Channel A" for
            // both GearAll and InputAll on channel 0.
            Cache.GearAll.ChannelID = cnl;
            Cache.GearAll.DisplayName = "All at Channel " + ((char)('A' + ChannelID)).ToString();
            Cache.GearUnaddr.ChannelID = cnl;
            Cache.GearUnaddr.DisplayName = "Unaddressed at Channel " + ((char)('A' + ChannelID)).ToString();
            Cache.InputAll.ChannelID = cnl;
            Cache.InputAll.DisplayName = "All at Channel " + ((char)('A' + ChannelID)).ToString();
            Cache.InputUnaddr.ChannelID = cnl;
            Cache.InputUnaddr.DisplayName = "Unaddressed at Channel " + ((char)('A' + ChannelID)).ToString();
        }

        #region Channel status detections and admin functions
        /// <summary>
        /// For gateway sequence 3 and channel 1 this returns "3.1"; with no gateway it returns "1".
        /// </summary>
        public string getUUID()
        {
            if (OwnerGateway == null) return ChannelID.ToString();
            return OwnerGateway.GWYSequence.ToString() + "." + ChannelID.ToString();
        }
        public bool isConnected() => physicalLayer.isConnected();

        /// <returns>if it's already connected, or connecting passed</returns>
        public bool tryTestAndConnect()
        {
            // An already connected layer returns at once, without calling setOnline or sending a
            // test.
            if (physicalLayer.isConnected()) return true;
            physicalLayer.setOnline();
            // Only PASSED and LOGIN_PASSED count as success; any other result returns false and
            // leaves the layer in whatever state setOnline and the test left it.
            TestConnectionResult result = physicalLayer.sendTest(2000);
            if (result == TestConnectionResult.PASSED || result == TestConnectionResult.LOGIN_PASSED) return true;
            else return false;
        }
        #endregion

        #region Direct 102, 103 and 105 commands
        // these method directly send the command in the technical specification, and notice:
        // 1. these commands do not change objects' state, but mayby read/write GEARs' memory
        // 2. these commands only wait for line response and mayby have no relationship to physical status
        // 3. if there's no response, the reply holds a NULL buffer
        public AccessReply direct102Command(byte target, byte command)
        {
            // The last argument is 0 here and 1 in the Twice variants; the rest of the call is the
            // same.
            uint sn = physicalLayer.sendDALI102Command(ChannelID, target, command, 2, 0);
            // Uses the default timeout of 1000; on no answer content is null and the AccessReply
            // is built from null.
            byte[] content = checkResponse(sn);
            AccessReply ret = new AccessReply(content);
            int times = CollisionResendTimes;
            // Only this overload keeps a record: bytes 0 and 1 of the first reply are overwritten
            // with target and command before the array is stored. Replies from resends are not
            // recorded.
            if (content != null && content.Length >= 2) { content[0] = target; content[1] = command; tmpbufs.Add(content); }
            // Removing one entry once the count passes 10 keeps the ten newest buffers.
            if (tmpbufs.Count > 10) tmpbufs.RemoveAt(0);
            // With CollisionResendTimes at 1, a collided first reply leads to one pause and one
            // resend, after which times is 0. The last reply is returned even if it still reports
            // a collision.
            while (ret.isSendingCollided() && times > 0)
            {
                System.Threading.Thread.Sleep(CollisionResendWait>0?CollisionResendWait:10);
                sn = physicalLayer.sendDALI102Command(ChannelID, target, command, 2, 0);
                content = checkResponse(sn); ret = new AccessReply(content); times--;
            }
            return ret;
        }
        public AccessReply direct102Command(byte target, byte command, byte DTR0, byte DTR1)
        {
            // The fourth argument is false here and true in the Twice DTR variants; -1 fills the
            // DTR slot this overload takes no value for.
            uint sn = physicalLayer.sendDALI102CommandWithDTRs(ChannelID, target, command, false, DTR0, DTR1, -1, false, false, false, 2);
            AccessReply ret = new AccessReply(checkResponse(sn));
            int times = CollisionResendTimes;
            while (ret.isSendingCollided() && times > 0)
            {
                System.Threading.Thread.Sleep(CollisionResendWait > 0 ? CollisionResendWait : 10);
                sn = physicalLayer.sendDALI102CommandWithDTRs(ChannelID, target, command, false, DTR0, DTR1, -1, false, false, false, 2);
                ret = new AccessReply(checkResponse(sn));
                times--;
            }
            return ret;
        }
        public AccessReply direct102CommandTwice(byte target, byte command)
        {
            // Same as direct102Command apart from the last argument being 1, and this variant
            // keeps no record in tmpbufs.
            uint sn = physicalLayer.sendDALI102Command(ChannelID, target, command, 2, 1);
            AccessReply ret = new AccessReply(checkResponse(sn));
            int times = CollisionResendTimes;
            while (ret.isSendingCollided() && times > 0)
            {
                System.Threading.Thread.Sleep(CollisionResendWait > 0 ? CollisionResendWait : 10);
                sn = physicalLayer.sendDALI102Command(ChannelID, target, command, 2, 1);
                ret = new AccessReply(checkResponse(sn));
                times--;
            }
            return ret;
        }
        public AccessReply direct102CommandTwice(byte target, byte command, byte DTR0)
        {
            // Passes true and only DTR0; DTR1 and DTR2 are -1.
            uint sn = physicalLayer.sendDALI102CommandWithDTRs(ChannelID, target, command, true, DTR0, -1, -1, false, false, false, 2);
            AccessReply ret = new AccessReply(checkResponse(sn));
            int times = CollisionResendTimes;
            while (ret.isSendingCollided() && times > 0)
            {
                System.Threading.Thread.Sleep(CollisionResendWait > 0 ? CollisionResendWait : 10);
                sn = physicalLayer.sendDALI102CommandWithDTRs(ChannelID, target, command, true, DTR0, -1, -1, false, false, false, 2);
                ret = new AccessReply(checkResponse(sn));
                times--;
            }
            return ret;
        }
        /// <summary>
        /// DTNo is passed ahead of the target, and all three DTR slots are -1.
        /// </summary>
        public AccessReply direct102DeviceTypeCommand(byte DTNo, byte target, byte command)
        {
            uint sn = physicalLayer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, DTNo, target, command, false, -1, -1, -1, false, false, false, 2);
            AccessReply ret = new AccessReply(checkResponse(sn));
            int times = CollisionResendTimes;
            while (ret.isSendingCollided() && times > 0)
            {
                System.Threading.Thread.Sleep(CollisionResendWait > 0 ? CollisionResendWait : 10);
                sn = physicalLayer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, DTNo, target, command, false, -1, -1, -1, false, false, false, 2);
                ret = new AccessReply(checkResponse(sn));
                times--;
            }
            return ret;
        }
        public AccessReply direct102DeviceTypeCommand(byte DTNo, byte target, byte command, byte DTR0)
        {
            uint sn = physicalLayer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, DTNo, target, command, false, DTR0, -1, -1, false, false, false, 2);
            AccessReply ret = new AccessReply(checkResponse(sn));
            int times = CollisionResendTimes;
            while (ret.isSendingCollided() && times > 0)
            {
                System.Threading.Thread.Sleep(CollisionResendWait > 0 ? CollisionResendWait : 10);
                sn = physicalLayer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, DTNo, target, command, false, DTR0, -1, -1, false, false, false, 2);
                ret = new AccessReply(checkResponse(sn));
                times--;
            }
            return ret;
        }
        /// <summary>
        /// The only device-type overload without a collision resend: it makes one attempt. qDTR0
        /// goes into the first of the three flag slots, which the other overloads set to false.
        /// </summary>
        public AccessReply direct102DeviceTypeQueryValueCommand(byte DTNo, byte target, byte command, byte DTR0, bool qDTR0)
        {
            uint sn = physicalLayer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, DTNo, target, command, false, DTR0, -1, -1, qDTR0, false, false, 2);
            return new AccessReply(checkResponse(sn));
        }
        public AccessReply direct102DeviceTypeCommand(byte DTNo, byte target, byte command, byte DTR0, byte DTR1, byte DTR2)
        {
            // All three DTR values are passed, with the second argument false like the other
            // device-type sends.
            uint sn = physicalLayer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, DTNo, target, command, false, DTR0, DTR1, DTR2, false, false, false, 2);
            AccessReply ret = new AccessReply(checkResponse(sn));
            int times = CollisionResendTimes;
            while (ret.isSendingCollided() && times > 0)
            {
                System.Threading.Thread.Sleep(CollisionResendWait > 0 ? CollisionResendWait : 10);
                sn = physicalLayer.sendDALI102DeviceTypeCommandWithDTRs(ChannelID, DTNo, target, command, false, DTR0, DTR1, DTR2, false, false, false, 2);
                ret = new AccessReply(checkResponse(sn));
                times--;
            }
            return ret;
        }
        public AccessReply direct103Command(byte target, byte opcode, byte command)
        {
            // 103 frames carry an opcode as well as target and command; the trailing 2 and 0 match
            // the 102 single send.
            uint sn = physicalLayer.sendDALI103Command(ChannelID, target,opcode, command, 2, 0);
            AccessReply ret = new AccessReply(checkResponse(sn));
            int times = CollisionResendTimes;
            while (ret.isSendingCollided() && times > 0)
            {
                System.Threading.Thread.Sleep(CollisionResendWait > 0 ? CollisionResendWait : 10);
                sn = physicalLayer.sendDALI103Command(ChannelID, target, opcode, command, 2, 0);
                ret = new AccessReply(checkResponse(sn));
                times--;
            }
            return ret;
        }
        public AccessReply direct103CommandWithDTR0(byte target, byte opcode, byte command, byte DTR0)
        {
            // DTR0 only; DTR1 and DTR2 are -1.
            uint sn = physicalLayer.sendDALI103CommandWithDTRs(ChannelID, target, opcode, command, false, DTR0, -1, -1, false, false, false, 2);
            AccessReply ret = new AccessReply(checkResponse(sn));
            int times = CollisionResendTimes;
            while (ret.isSendingCollided() && times > 0)
            {
                System.Threading.Thread.Sleep(CollisionResendWait > 0 ? CollisionResendWait : 10);
                // The retry passes false as the fourth argument, the same as the first send,
                // so the retried packet matches the original.
                sn = physicalLayer.sendDALI103CommandWithDTRs(ChannelID, target, opcode, command, false, DTR0, -1, -1, false, false, false, 2);
                ret = new AccessReply(checkResponse(sn));
                times--;
            }
            return ret;
        }
        /// <summary>
        /// It always generates two packets.
        /// </summary>
        public AccessReply direct103CommandTwice(byte target, byte opcode, byte command)
        {
            // The last argument is 1 here, against 0 in direct103Command.
            uint sn = physicalLayer.sendDALI103Command(ChannelID, target,opcode, command, 2, 1);
            AccessReply ret = new AccessReply(checkResponse(sn));
            int times = CollisionResendTimes;
            while (ret.isSendingCollided() && times > 0)
            {
                System.Threading.Thread.Sleep(CollisionResendWait > 0 ? CollisionResendWait : 10);
                sn = physicalLayer.sendDALI103Command(ChannelID, target, opcode, command, 2, 1);
                ret = new AccessReply(checkResponse(sn));
                times--;
            }
            return ret;

        }
        public AccessReply direct103CommandTwice(byte target, byte opcode, byte command, byte DTR0)
        {
            // true marks the Twice form; DTR0 is set and the other two DTR slots are -1.
            uint sn = physicalLayer.sendDALI103CommandWithDTRs(ChannelID, target, opcode, command, true, DTR0, -1, -1, false, false, false, 2);
            AccessReply ret = new AccessReply(checkResponse(sn));
            int times = CollisionResendTimes;
            while (ret.isSendingCollided() && times > 0)
            {
                System.Threading.Thread.Sleep(CollisionResendWait > 0 ? CollisionResendWait : 10);
                sn = physicalLayer.sendDALI103CommandWithDTRs(ChannelID, target, opcode, command, true, DTR0, -1, -1, false, false, false, 2);
                ret = new AccessReply(checkResponse(sn));
                times--;
            }
            return ret;
        }
        public AccessReply direct103CommandTwice(byte target, byte opcode, byte command, byte DTR0, byte DTR1)
        {
            // DTR0 and DTR1 are set; only DTR2 is -1.
            uint sn = physicalLayer.sendDALI103CommandWithDTRs(ChannelID, target, opcode, command, true, DTR0, DTR1, -1, false, false, false, 2);
            AccessReply ret = new AccessReply(checkResponse(sn));
            int times = CollisionResendTimes;
            while (ret.isSendingCollided() && times > 0)
            {
                System.Threading.Thread.Sleep(CollisionResendWait > 0 ? CollisionResendWait : 10);
                sn = physicalLayer.sendDALI103CommandWithDTRs(ChannelID, target, opcode, command, true, DTR0, DTR1, -1, false, false, false, 2);
                ret = new AccessReply(checkResponse(sn));
                times--;
            }
            return ret;
        }
        public AccessReply direct103CommandTwiceDTR12(byte target, byte opcode, byte command, byte DTR1, byte DTR2)
        {
            // Here DTR0 is the slot left at -1, while DTR1 and DTR2 carry values.
            uint sn = physicalLayer.sendDALI103CommandWithDTRs(ChannelID, target, opcode, command, true,-1, DTR1, DTR2, false, false, false, 2);
            AccessReply ret = new AccessReply(checkResponse(sn));
            int times = CollisionResendTimes;
            while (ret.isSendingCollided() && times > 0)
            {
                System.Threading.Thread.Sleep(CollisionResendWait > 0 ? CollisionResendWait : 10);
                sn = physicalLayer.sendDALI103CommandWithDTRs(ChannelID, target, opcode, command, true, -1, DTR1, DTR2, false, false, false, 2);
                ret = new AccessReply(checkResponse(sn));
                times--;
            }
            return ret;
        }
        public AccessReply direct103CommandTwice(byte target, byte opcode, byte command, byte DTR0, byte DTR1, byte DTR2)
        {
            // All three DTR values are set together with the true flag.
            uint sn = physicalLayer.sendDALI103CommandWithDTRs(ChannelID, target, opcode, command, true, DTR0, DTR1, DTR2, false, false, false, 2);
            AccessReply ret = new AccessReply(checkResponse(sn));
            int times = CollisionResendTimes;
            while (ret.isSendingCollided() && times > 0)
            {
                System.Threading.Thread.Sleep(CollisionResendWait > 0 ? CollisionResendWait : 10);
                sn = physicalLayer.sendDALI103CommandWithDTRs(ChannelID, target, opcode, command, true, DTR0, DTR1, DTR2, false, false, false, 2);
                ret = new AccessReply(checkResponse(sn));
                times--;
            }
            return ret;
        }

        public AccessReplyMemory sendDALI102ReadBankData(byte target, int bank, int start, int size)
        {
            // A single request with a 30000 timeout instead of the default 1000, and no collision
            // resend. The 102 read passes 2 as its last argument, the 103 read passes 3.
            uint sn = physicalLayer.sendDALI102ReadBank(ChannelID, target,bank, start,size,2);
            return new AccessReplyMemory(checkResponse(sn, 30000), 8, 10, 16);
        }
        public AccessReplyMemory sendDALI102ReadWholeBank(byte target, int bank)
        {
            // Polls the same serial number until a reply is not partial. Each partial reply adds 8
            // bitmap bytes and 64 memory bytes from fixed offsets: three partial replies followed
            // by a qualifying final one give 32 bitmap bytes and 256 memory bytes.
            uint sn = physicalLayer.sendDALI102ReadWholeBank(ChannelID, target, bank, 2);
            byte[] data = checkResponse(sn, 30000);
            AccessReply reply = new AccessReply(data);
            List<byte> memoryBytes = new List<byte>();
            List<byte> useableBytes = new List<byte>();
            while(reply.isPartialReply()) {
                for (int i = 0; i < 8; i++)
                    useableBytes.Add(reply.buffer[AccessReplyMemory.OFSDF021PartialBitmap + i]);
                for (int i = 0; i < 64; i++)
                    memoryBytes.Add(reply.buffer[AccessReplyMemory.OFSDALIMemory + i]);
                data = checkResponse(sn, 30000);
                reply = new AccessReply(data);
            }
            // The final reply adds a chunk only if it is longer than 80 bytes and its byte 6 is
            // zero; otherwise only the partial chunks are kept.
            if (reply.buffer != null && reply.buffer.Length > 80 && reply.buffer[6]==0) {
                for (int i = 0; i < 8; i++)
                    useableBytes.Add(reply.buffer[AccessReplyMemory.OFSDF021PartialBitmap + i]);
                for (int i = 0; i < 64; i++)
                    memoryBytes.Add(reply.buffer[AccessReplyMemory.OFSDALIMemory + i]);
            }
            // The bitmap is padded with zeros to at least 32 bytes; a single chunk gives 8 read
            // bytes and 24 zeros. More than four chunks leave it longer than 32.
            while (useableBytes.Count < 32)
                useableBytes.Add(0);
            // data holds the last array received, and its byte 7 is cleared before it is handed to
            // AccessReplyMemory.
            if(data!=null && data.Length>7)
                data[7] = 0;
            // The first memory byte sets the kept length: if it is 26, the first 27 bytes are
            // kept. If fewer bytes were read, nothing is removed.
            if (memoryBytes.Count>0)
            {
                uint cutat = memoryBytes[0] + 1u;
                if (memoryBytes.Count > cutat)
                    memoryBytes.RemoveRange((int)cutat, (int)(memoryBytes.Count-cutat));

            }
            return new AccessReplyMemory(data,useableBytes.ToArray() , memoryBytes.ToArray()) ;
        }

        public AccessReplyMemory sendDALI103ReadBankData(byte target, int bank, int start, int size)
        {
            // Same flow as the 102 bank read, except that the last argument is 3.
            uint sn = physicalLayer.sendDALI103ReadBank(ChannelID,target,bank,start,size,3);
            return new AccessReplyMemory(checkResponse(sn, 30000), 8, 10, 16);
        }
        public AccessReplyMemory sendDALI103ReadWholeBank(byte target, int bank)
        {
            // The 103 whole-bank read differs from the 102 one only in its last argument and in
            // nesting the final-chunk and byte 7 steps under one length check.
            uint sn = physicalLayer.sendDALI103ReadWholeBank(ChannelID, target, bank,3);
            byte[] data = checkResponse(sn, 30000);
            AccessReply reply = new AccessReply(data);
            List<byte> memoryBytes = new List<byte>();
            List<byte> useableBytes = new List<byte>();
            while (reply.isPartialReply())
            {
                for (int i = 0; i < 8; i++)
                    useableBytes.Add(reply.buffer[AccessReplyMemory.OFSDF021PartialBitmap + i]);
                for (int i = 0; i < 64; i++)
                    memoryBytes.Add(reply.buffer[AccessReplyMemory.OFSDALIMemory + i]);
                data = checkResponse(sn, 30000);
                reply = new AccessReply(data);
            }
            // Like the 102 path, the last chunk is copied only when the final reply carries more
            // than 80 bytes. Clearing byte 7 happens only when the final reply has more than 7
            // bytes, and the bitmap is always padded to at least 32 bytes.
            if (reply.buffer != null && reply.buffer.Length > 7)
            {
                // The same test as the 102 path: more than 80 bytes and a zero byte 6.
                if (reply.buffer.Length > 80 && reply.buffer[6] == 0)
                {
                    for (int i = 0; i < 8; i++)
                        useableBytes.Add(reply.buffer[AccessReplyMemory.OFSDF021PartialBitmap + i]);
                    for (int i = 0; i < 64; i++)
                        memoryBytes.Add(reply.buffer[AccessReplyMemory.OFSDALIMemory + i]);
                }
                if (data != null && data.Length > 7)
                    data[7] = 0;
            }
            while (useableBytes.Count < 32)
                useableBytes.Add(0);
            // Trimming works as in the 102 path, by the first memory byte plus one.
            if (memoryBytes.Count > 0)
            {
                uint cutat = memoryBytes[0] + 1u;
                if (memoryBytes.Count > cutat)
                    memoryBytes.RemoveRange((int)cutat, (int)(memoryBytes.Count - cutat));
            }
            return new AccessReplyMemory(data, useableBytes.ToArray(), memoryBytes.ToArray());
        }

        /// <summary>
        /// Sends four operand bytes with no target argument. There is no collision resend, so a
        /// collided reply is returned as is.
        /// </summary>
        public AccessReply direct105Command(byte op1, byte op2, byte op3, byte op4)
        {
            uint sn = physicalLayer.sendDALI105Command(ChannelID, op1, op2, op3, op4, 2, 0);
            return new AccessReply(checkResponse(sn));
        }
        public AccessReply direct105CommandTwice(byte op1, byte op2, byte op3, byte op4)
        {
            // Differs from direct105Command only in the last argument, 1 instead of 0.
            uint sn = physicalLayer.sendDALI105Command(ChannelID, op1, op2, op3, op4, 2, 1);
            return new AccessReply(checkResponse(sn));

        }
        /// <summary>
        /// Wraps the layer's poll for one serial number and discards the timestamp. A false result
        /// becomes null, so callers test for null and not for a flag. The whole-bank reads call it
        /// again with the same serial number to collect further replies.
        /// </summary>
        public byte[] checkResponse(uint serialnumber, int timeout = 1000)
        {
            byte[] content;
            DateTime timestamp;
            if (physicalLayer.checkResponse(ChannelID, serialnumber, out content, out timestamp,timeout))
                return content;
            else return null;
        }
        #endregion

        #region DataExchange among Objects,the object lists in memory and on disk
        /// <summary>
        /// Filled only by direct102Command(target, command) and capped at ten arrays, oldest
        /// removed first; nothing else here reads it.
        /// </summary>
        List<byte[]> tmpbufs = new List<byte[]>();

        /// <summary>
        /// Writes each Cache object as a quoted key followed by a brace block, in this order:
        /// gears, gear groups, Gear_ALL, Gear_UnAdr, inputs, input groups, Input_ALL, Input_UnAdr.
        /// Every block ends with a comma, and the enclosing braces are left to the caller.
        /// </summary>
        public void saveToStream(StreamWriter otBuf)
        {
            for (int i = 0; i < Cache.Gears.Length; i++)
            {
                // Keys such as "Gear_7" must match the names loadFromTokenStream searches for, or
                // the block is skipped on load.
                otBuf.WriteLine("\"Gear_" + i.ToString() + "\" : { ");
                Cache.Gears[i].saveToStream(otBuf);
                otBuf.WriteLine("}, ");
            }
            for (int i = 0; i < Cache.GearGroups.Length; i++)
            {
                otBuf.WriteLine("\"GearGRP_" + i.ToString() + "\" : { ");
                Cache.GearGroups[i].saveToStream(otBuf);
                otBuf.WriteLine("}, ");
            }
            otBuf.WriteLine("\"Gear_ALL\" : { ");
            Cache.GearAll.saveToStream(otBuf);
            otBuf.WriteLine("}, ");
            otBuf.WriteLine("\"Gear_UnAdr\" : { ");
            Cache.GearUnaddr.saveToStream(otBuf);
            otBuf.WriteLine("}, ");
            // Input and input-group blocks close with "}," without the trailing space that the
            // gear blocks use.
            for (int i = 0; i < Cache.Inputs.Length; i++)
            {
                otBuf.WriteLine("\"Input_" + i.ToString() + "\" : { ");
                Cache.Inputs[i].saveToStream(otBuf);
                otBuf.WriteLine("},");
            }
            for (int i = 0; i < Cache.InputGroups.Length; i++)
            {
                otBuf.WriteLine("\"InputGRP_" + i.ToString() + "\" : { ");
                Cache.InputGroups[i].saveToStream(otBuf);
                otBuf.WriteLine("},");
            }
            otBuf.WriteLine("\"Input_ALL\" : { ");
            Cache.InputAll.saveToStream(otBuf);
            otBuf.WriteLine("}, ");
            otBuf.WriteLine("\"Input_UnAdr\" : { ");
            Cache.InputUnaddr.saveToStream(otBuf);
            otBuf.WriteLine("}, ");
        }
        /// <summary>
        /// Finds each object's block by key name, so the order of blocks in the stream does not
        /// matter. A missing key leaves that object as the constructor set it up.
        /// </summary>
        public void loadFromTokenStream(SerialTokens tks)
        {
            SerialTokens stks;
            for (int i = 0; i < Cache.Gears.Length; i++)
            {
                // Keys are rebuilt with the same prefixes and indices as saveToStream, for example
                // "GearGRP_3" for gear group 3.
                stks = tks.findSubTokenByName("Gear_" + i.ToString());
                if (stks != null)
                    Cache.Gears[i].loadFromTokenStream(stks);
            }
            for (int i = 0; i < Cache.GearGroups.Length; i++)
            {
                stks = tks.findSubTokenByName("GearGRP_" + i.ToString());
                if (stks != null)
                    Cache.GearGroups[i].loadFromTokenStream(stks);
            }
            // The broadcast objects are looked up by fixed names, each on its own and skipped when
            // absent.
            stks = tks.findSubTokenByName("Gear_ALL");
            if (stks != null) Cache.GearAll.loadFromTokenStream(stks);
            stks = tks.findSubTokenByName("Gear_UnAdr");
            if (stks != null) Cache.GearUnaddr.loadFromTokenStream(stks);
            for (int i = 0; i < Cache.Inputs.Length; i++)
            {
                stks = tks.findSubTokenByName("Input_" + i.ToString());
                if (stks != null)
                    Cache.Inputs[i].loadFromTokenStream(stks);
            }
            // Input groups use the "InputGRP_" prefix and the same index range as the Cache array.
            for (int i = 0; i < Cache.InputGroups.Length; i++)
            {
                stks = tks.findSubTokenByName("InputGRP_" + i.ToString());
                if (stks != null)
                    Cache.InputGroups[i].loadFromTokenStream(stks);
            }
            stks = tks.findSubTokenByName("Input_ALL");
            if (stks != null)
                Cache.InputAll.loadFromTokenStream(stks);
            // Input_UnAdr is the last key read, matching its last place in saveToStream.
            stks = tks.findSubTokenByName("Input_UnAdr");
            if (stks != null)
                Cache.InputUnaddr.loadFromTokenStream(stks);
        }


        #endregion
    }
}
