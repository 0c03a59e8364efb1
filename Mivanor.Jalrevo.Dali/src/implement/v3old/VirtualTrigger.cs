/*
 * Models a scene trigger as a wire block and gives it three typed forms: a base class keeps the
 * state bits, the type byte and raw parameter bytes, and the immediate, DALI-command and clock
 * subclasses map named fields onto fixed offsets inside those parameter bytes. Fields move to and
 * from a block through CopyToChars and CopyFromChars, and each subclass forces its own type byte
 * on both paths. Text persistence stores only the header fields and the raw Parameters, so after
 * loadFromTokenStream the subclass fields keep their old values until CopyFromChars parses a
 * block. cloneInstance picks the subclass by runtime type and copies through a block round trip.
 */
using System;

using System.IO;

using mivanor.jalrevo.util;
using mivanor.jalrevo.dali;

namespace mivanor.jalrevo.implement.v3old
{
    /// <summary>
    /// Trigger block on the wire: State at byte 0, Type at byte 1, then Parameters from byte 2.
    /// </summary>
    public class LORBETOR3Trigger
    {
        /// <summary>
        /// These codes are the values of the Type byte; the subclasses write the literals 1, 2 and
        /// 3, which equal TYPE_IMMEDIATELY, TYPE_TIME and TYPE_DALI.
        /// </summary>
        public static readonly int TYPE_UNKNOWN = 0;
        public static readonly int TYPE_IMMEDIATELY = 1;
        public static readonly int TYPE_TIME = 2;
        public static readonly int TYPE_DALI = 3;

        /// <summary>
        /// STATE_ENABLE is the same bit that isEnabled tests; the other State bits (2 and 4) have
        /// no constants here and are reached only through their setters.
        /// </summary>
        public static readonly int STATE_ENABLE = 1;
        public static readonly int STATE_DISABLE = 0;

        /// <summary>
        /// TriggerID and DisplayName are not part of the wire block; they reach a copy only through
        /// saveToStream, loadFromTokenStream or fillClone.
        /// </summary>
        public uint TriggerID;
        public String DisplayName;

        public byte State;
        public byte Type;
        /// <summary>
        /// In the base class this value is never written to or read from a block; the subclasses
        /// store it little-endian in Parameters[0..1].
        /// </summary>
        public ushort DynamicSceneID;
        /// <summary>
        /// The default length of 22 gives a 24-byte block, which covers the 16 parameter bytes the
        /// timer layout needs and the 12 the DALI layout needs.
        /// </summary>
        public byte[] Parameters = new byte[22];

        /// <summary>
        /// The token names written here are the ones loadFromTokenStream reads, so renaming one
        /// side loses that value on the next load.
        /// </summary>
        public void saveToStream(StreamWriter otBuf)
        {
            SerializeSaver.saveToStream(otBuf, "TName", DisplayName, true);
            SerializeSaver.saveToStream(otBuf, "TTriggerID", this.TriggerID.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "TState", this.State.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "TType", this.Type.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "TSceneID", this.DynamicSceneID.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "TParameters", Parameters, true);
        }
        public void loadFromTokenStream(MivanorConfiguration cnfFile, SerialTokens tks)
        {
            // A missing token falls back to an empty name or zero, and the casts keep only the low
            // bits, so a stored TState of 300 loads as 44.
            DisplayName = tks.getSubTokenStringByName("TName", "");
            TriggerID = (uint)tks.getSubTokenULongByName("TTriggerID", 0);
            State = (byte)tks.getSubTokenIntByName("TState", 0);
            Type = (byte)tks.getSubTokenIntByName("TType", 0);
            DynamicSceneID = (ushort)tks.getSubTokenIntByName("TSceneID", 0);
            // The loaded array length becomes the Parameters length, which sets how many bytes
            // CopyFromChars and CopyToChars handle.
            Parameters = tks.getSubTokenByteArrayByName("TParameters", 0, 0);
        }

        /// <summary>
        /// On a short buffer it returns false before assigning anything, so the trigger keeps its
        /// previous values; this base version leaves DynamicSceneID untouched.
        /// </summary>
        public virtual bool CopyFromChars(byte[] buf, int offset)
        {
            if (buf.Length < (offset + 2 + Parameters.Length))
            {
                return false;
            }

            this.State = buf[offset + 0];
            this.Type = buf[offset + 1];
            for (int i = 0; i < Parameters.Length; i++)
            {
                Parameters[i] = buf[offset + 2 + i];
            }

            return true;
        }
        public virtual bool CopyToChars(byte[] output, int offset)
        {
            // No length check is made here; the caller must supply at least offset + 2 +
            // Parameters.Length bytes.
            output[offset + 0] = this.State;
            output[offset + 1] = this.Type;
            for (int i = 0; i < Parameters.Length; i++)
            {
                output[offset + 2 + i] = Parameters[i];
            }

            return true;
        }

        /// <summary>
        /// State bits: 1 enabled, 2 multiple run, 4 force always run.
        /// </summary>
        public bool isEnabled()
        {
            // The three flags share the State byte with other bits, so each test and setter
            // touches only its own bit.
            return (State & 1) != 0;
        }
        public bool isMultipleRun()
        {
            return (State & 2) != 0;
        }
        public bool isForceAlwaysRun()
        {
            return (State & 4) != 0;
        }
        public void setEnabled(bool t)
        {
            if (t)
            {
                State |= 1;
            }
            else
            {
                // 254 is every bit but 1, so a State of 7 becomes 6 and bits 2 and 4 survive; 253
                // and 251 below clear bits 2 and 4 the same way.
                State &= 254;
            }
        }
        public void setMultipleRun(bool t)
        {
            if (t)
            {
                State |= 2;
            }
            else
            {
                State &= 253;
            }
        }
        public void setForceAlwaysRun(bool t)
        {
            if (t)
            {
                State |= 4;
            }
            else
            {
                State &= 251;
            }
        }

        /// <summary>
        /// The copy is built by writing this trigger to a full block and parsing that block into
        /// the new instance, then copying the name and ID.
        /// </summary>
        public virtual LORBETOR3Trigger cloneInstance()
        {
            // The subclasses are tested before the fallback branch, and any other runtime type is
            // copied as a plain LORBETOR3Trigger.
            if (this is LORBETOR3TriggerImmediately)
            {
                LORBETOR3TriggerImmediately t = new LORBETOR3TriggerImmediately();
                fillClone(t);
                return t;
            }
            if (this is LORBETOR3TriggerTimer)
            {
                LORBETOR3TriggerTimer t = new LORBETOR3TriggerTimer();
                fillClone(t);
                return t;
            }
            if (this is LORBETOR3TriggerDALICMD)
            {
                LORBETOR3TriggerDALICMD t = new LORBETOR3TriggerDALICMD();
                fillClone(t);
                return t;
            }
            {
                LORBETOR3Trigger t = new LORBETOR3Trigger();
                fillClone(t);
                return t;
            }
        }

        private void fillClone(LORBETOR3Trigger t)
        {
            // The buffer is exactly 2 + Parameters.Length bytes, which is the smallest size
            // CopyFromChars accepts, so the parse cannot fail its length check.
            byte[] buf = new byte[2 + Parameters.Length];
            this.CopyToChars(buf, 0);
            // The clone's Parameters is resized first so that the length check and the copy loop
            // use this trigger's length, which may differ from the default after
            // loadFromTokenStream.
            t.Parameters = new byte[Parameters.Length];
            t.CopyFromChars(buf, 0);
            // The base CopyFromChars never sets DynamicSceneID, so without this line a plain
            // trigger's clone would lose it; for the subclasses it repeats a value already decoded
            // from the block.
            t.DynamicSceneID = this.DynamicSceneID;
            t.DisplayName = this.DisplayName;
            t.TriggerID = this.TriggerID;
        }
    }

    public class LORBETOR3TriggerImmediately : LORBETOR3Trigger
    {
        public LORBETOR3TriggerImmediately()
        {
            // Each subclass fixes Type in its constructor and again in both copy methods, so a
            // block with another type byte still loads as this subclass.
            this.Type = (byte)TYPE_IMMEDIATELY;
        }

        public override bool CopyFromChars(byte[] buf, int offset)
        {
            if (buf.Length < (offset + 2 + Parameters.Length))
            {
                return false;
            }

            this.State = buf[offset + 0];
            this.Type = (byte)TYPE_IMMEDIATELY;
            for (int i = 0; i < Parameters.Length; i++)
            {
                Parameters[i] = buf[offset + 2 + i];
            }

            // DynamicSceneID shares its bytes with Parameters[0..1] and is decoded from them again
            // here.
            this.DynamicSceneID = (ushort)(buf[offset + 2] + (buf[offset + 3] * 256));

            return true;
        }
        /// <summary>
        /// DynamicSceneID is written over Parameters[0..1], so the loop starts at index 2.
        /// </summary>
        public override bool CopyToChars(byte[] output, int offset)
        {
            this.Type = (byte)TYPE_IMMEDIATELY;
            output[offset + 0] = this.State;
            output[offset + 1] = 1;
            // A scene of 300 is written as 44 (300 & 255) then 1 (300 >> 8).
            output[offset + 2] = (byte)(this.DynamicSceneID & 255);
            output[offset + 3] = (byte)((this.DynamicSceneID >> 8) & 255);
            for (int i = 2; i < Parameters.Length; i++)
            {
                output[offset + 2 + i] = Parameters[i];
            }
            return true;
        }
    }

    /// <summary>
    /// Parameter layout: 0-1 scene, 2-3 server, 4 channel, 5 zero, 6-7 source flags, 8-9 unit,
    /// 10-11 instance, all little-endian.
    /// </summary>
    public class LORBETOR3TriggerDALICMD : LORBETOR3Trigger
    {
        public ushort ServerID;
        public byte ChannelID;
        /// <summary>
        /// CopyFromChars never reads this field and CopyToChars writes a literal zero in its place,
        /// parameter 5.
        /// </summary>
        public byte Reserved;
        public ushort SourceFlag;
        public ushort UnitID;
        public ushort InstanceID;

        /// <summary>
        /// These two reserved codes match the ones used for UnitID and InstanceID, 65535 for any
        /// and 65534 for all.
        /// </summary>
        public static readonly ushort ANY_SERVER = 65535;
        public static readonly ushort LOCAL_SERVER = 65534;

        public static readonly byte ANY_CHANNEL = 255;

        public static readonly ushort SOURCE_ERROR_DATA = 1;
        public static readonly ushort SOURCE_1BYTE_CMD = 2;
        public static readonly ushort SOURCE_2BYTE_CMD = 4;
        public static readonly ushort SOURCE_3BYTE_CMD = 8;
        public static readonly ushort SOURCE_3BYTE_EVENT = 16;

        /// <summary>
        /// The first five source bits describe the kind of bus data and these two the direction,
        /// and a trigger can set several at once.
        /// </summary>
        public static readonly ushort SOURCE_SERVER_RECEIVING = 32;
        public static readonly ushort SOURCE_SERVER_SENDING = 64;

        public LORBETOR3TriggerDALICMD()
        {
            this.Type = (byte)TYPE_DALI;
        }

        /// <summary>
        /// 65535 and 65534 are reserved as any and all; other unit codes carry a type marker in the
        /// high byte above a masked address.
        /// </summary>
        public void markDeviceIDAsAny()
        {
            UnitID = 65535;
        }
        public void markDeviceIDAsAll()
        {
            UnitID = 65534;
        }
        /// <summary>
        /// C# keeps the sign of a remainder, so a negative address stays negative here and the
        /// ushort cast wraps it; -1 becomes 65535, the any code.
        /// </summary>
        public void markDeviceIDAsToDevice(int saddr)
        {
            UnitID = (ushort)(saddr % 64);
        }
        /// <summary>
        /// Address 5 gives 256 | 5 = 261, and address 21 also gives 261 because only 21 % 16 is
        /// kept.
        /// </summary>
        public void markDeviceIDAsTo2ByteDeviceGroup(int saddr)
        {
            UnitID = (ushort)((saddr % 16) | 256);
        }
        /// <summary>
        /// This shares marker 256 with 2-byte groups but masks with 32, so the two stay distinct
        /// only through the address range.
        /// </summary>
        public void markDeviceIDAsTo3ByteDeviceGroup(int saddr)
        {
            // Address 20 gives 276, a value a 2-byte group (256 to 271) never produces.
            UnitID = (ushort)((saddr % 32) | 256);
        }
        public void markDeviceIDAsTo3ByteInstanceGroup(int saddr)
        {
            // 1792 is the instance-group marker in the high byte, so address 3 gives 1795.
            UnitID = (ushort)((saddr % 32) |
                    1792);
        }
        public void markDeviceIDAsTo3ByteInstanceType(int saddr)
        {
            // 1536 is the instance-type marker, so address 3 gives 1539.
            UnitID = (ushort)((saddr % 32) |
                    1536);
        }


        public void markInstanceIDAsAny()
        {
            InstanceID = 65535;
        }
        public void markInstanceIDAsAll()
        {
            InstanceID = 65534;
        }

        /// <summary>
        /// Instance markers: 0 number, 256 group, 512 type, 768, 1024 and 1280 the feature
        /// variants, each with the address modulo 32.
        /// </summary>
        public void markInstanceIDAsCMDInstanceNo(int saddr)
        {
            InstanceID = (ushort)(saddr % 32);
        }
        public void markInstanceIDAsCMDInstanceGroup(int saddr)
        {
            InstanceID = (ushort)((saddr % 32) |
                    256);
        }
        public void markInstanceIDAsCMDInstanceType(int saddr)
        {
            InstanceID = (ushort)((saddr % 32) |
                    512);
        }

        public void markInstanceIDAsCMDInstanceNoOfFeature(int saddr)
        {
            InstanceID = (ushort)((saddr % 32) |
                    768);
        }
        public void markInstanceIDAsCMDInstanceGroupOfFeature(int saddr)
        {
            // Address 33 is reduced to 1 and gives 1024 | 1 = 1025.
            InstanceID = (ushort)((saddr % 32) |
                    1024);
        }
        public void markInstanceIDAsCMDInstanceTypeOfFeature(int saddr)
        {
            InstanceID = (ushort)((saddr % 32) |
                    1280);
        }




        public bool isOnReceivingEvent()
        {
            return (SourceFlag & SOURCE_SERVER_RECEIVING) != 0;
        }
        public bool isOnSendingEvent()
        {
            return (SourceFlag & SOURCE_SERVER_SENDING) != 0;
        }
        public bool isOnError()
        {
            return (SourceFlag & SOURCE_ERROR_DATA) != 0;
        }
        public bool isOn1Byte()
        {
            return (SourceFlag & SOURCE_1BYTE_CMD) != 0;
        }
        public bool isOn2Byte()
        {
            return (SourceFlag & SOURCE_2BYTE_CMD) != 0;
        }
        public bool isOn3ByteCMD()
        {
            return (SourceFlag & SOURCE_3BYTE_CMD) != 0;
        }
        public bool isOn3ByteEvent()
        {
            return (SourceFlag & SOURCE_3BYTE_EVENT) != 0;
        }
        public void setOnReceivingEvent(bool t)
        {
            if (t)
            {
                SourceFlag |= SOURCE_SERVER_RECEIVING;
            }
            else
            {
                // The cast is needed because ~ promotes the ushort to int.
                SourceFlag &= (ushort)(~SOURCE_SERVER_RECEIVING);
            }
        }
        public void setOnSendingEvent(bool t)
        {
            if (t)
            {
                SourceFlag |= SOURCE_SERVER_SENDING;
            }
            else
            {
                // ~64 cast to ushort is 65471, which clears only bit 64 and keeps every other
                // source bit.
                SourceFlag &= (ushort)(~SOURCE_SERVER_SENDING);
            }
        }
        public void setOnError(bool t)
        {
            if (t)
            {
                SourceFlag |= SOURCE_ERROR_DATA;
            }
            else
            {
                SourceFlag &= (ushort)(~SOURCE_ERROR_DATA);
            }
        }
        public void setOn1Byte(bool t)
        {
            if (t)
            {
                SourceFlag |= SOURCE_1BYTE_CMD;
            }
            else
            {
                SourceFlag &= (ushort)(~SOURCE_1BYTE_CMD);
            }
        }
        public void setOn2Byte(bool t)
        {
            if (t)
            {
                SourceFlag |= SOURCE_2BYTE_CMD;
            }
            else
            {
                SourceFlag &= (ushort)(~SOURCE_2BYTE_CMD);
            }
        }
        public void setOn3ByteCMD(bool t)
        {
            if (t)
            {
                SourceFlag |= SOURCE_3BYTE_CMD;
            }
            else
            {
                SourceFlag &= (ushort)(~SOURCE_3BYTE_CMD);
            }
        }
        public void setOn3ByteEvent(bool t)
        {
            if (t)
            {
                SourceFlag |= SOURCE_3BYTE_EVENT;
            }
            else
            {
                SourceFlag &= (ushort)(~SOURCE_3BYTE_EVENT);
            }
        }



        public override bool CopyFromChars(byte[] buf, int offset)
        {
            if (buf.Length < (offset + 2 + Parameters.Length))
            {
                return false;
            }

            this.State = buf[offset + 0];
            // The fields below are read from the block itself, so they agree with Parameters:
            // block byte offset + 2 + n is parameter n.
            this.Type = (byte)TYPE_DALI;
            for (int i = 0; i < Parameters.Length; i++)
            {
                Parameters[i] = buf[offset + 2 + i];
            }

            this.DynamicSceneID = (ushort)(buf[offset + 2] + (buf[offset + 3] * 256));
            this.ServerID = (ushort)(buf[offset + 4] + (buf[offset + 5] * 256));
            // Block byte 7, parameter 5, is skipped on read.
            this.ChannelID = (buf[offset + 6]);
            this.SourceFlag = (ushort)(buf[offset + 8] + (buf[offset + 9] * 256));
            this.UnitID = (ushort)(buf[offset + 10] + (buf[offset + 11] * 256));
            this.InstanceID = (ushort)(buf[offset + 12] + (buf[offset + 13] * 256));

            return true;
        }
        public override bool CopyToChars(byte[] output, int offset)
        {
            // Parameters[0..11] are rebuilt from the fields, so a change made directly to those
            // Parameters bytes is overwritten on the next write.
            this.Type = (byte)TYPE_DALI;
            output[offset + 0] = this.State;
            output[offset + 1] = 3;
            output[offset + 2] = (byte)(this.DynamicSceneID & 255);
            output[offset + 3] = (byte)((this.DynamicSceneID >> 8) & 255);
            output[offset + 4] = (byte)(this.ServerID & 255);
            output[offset + 5] = (byte)((this.ServerID >> 8) & 255);
            output[offset + 6] = this.ChannelID;
            output[offset + 7] = (byte)(0);
            output[offset + 8] = (byte)(this.SourceFlag & 255);
            output[offset + 9] = (byte)((this.SourceFlag >> 8) & 255);
            output[offset + 10] = (byte)(this.UnitID & 255);
            output[offset + 11] = (byte)((this.UnitID >> 8) & 255);
            output[offset + 12] = (byte)(this.InstanceID & 255);
            output[offset + 13] = (byte)((this.InstanceID >> 8) & 255);
            // Bytes up to parameter 11 come from the fields above, so Parameters is copied only
            // from index 12 on.
            for (int i = 12; i < Parameters.Length; i++)
            {
                output[offset + 2 + i] = Parameters[i];
            }

            return true;
        }
    }

    /// <summary>
    /// Clock trigger. Parameter layout: 0-1 scene, 2 second, 3 minute, 4 hour, 5 day (1-31, or
    /// 128-134 for Monday-Sunday), 6 month (1-12), 7 zero, 8-15 the next run time in the
    /// LORBETOR3ServerTime wire form, filled in by the gateway. A field out of its range means any.
    /// </summary>
    public class LORBETOR3TriggerTimer : LORBETOR3Trigger
    {
        /// <summary>
        /// 255 is out of range for each of these, so a new timer matches any second, minute and
        /// hour until set.
        /// </summary>
        public byte Second = 255;
        public byte Minute = 255;
        public byte Hour = 255;
        /// <summary>
        /// Day and Month default to 0, which is outside 1-31 and 1-12, so they also mean any.
        /// </summary>
        public byte Day;
        public byte Month;
        /// <summary>
        /// Only CopyFromChars sets this value; CopyToChars never writes it, and DateTime.MinValue
        /// stands for no next run.
        /// </summary>
        public DateTime NextTriggerDateTime = DateTime.MinValue;

        public LORBETOR3TriggerTimer()
        {
            this.Type = (byte)TYPE_TIME;
        }

        /// <summary>
        /// Besides the length check, the time decode reads block bytes offset + 10 to offset + 17,
        /// so Parameters must be at least 16 bytes long.
        /// </summary>
        public override bool CopyFromChars(byte[] buf, int offset)
        {
            if (buf.Length < (offset + 2 + Parameters.Length))
            {
                return false;
            }

            this.State = buf[offset + 0];
            this.Type = (byte)TYPE_TIME;
            for (int i = 0; i < Parameters.Length; i++)
            {
                Parameters[i] = buf[offset + 2 + i];
            }

            this.DynamicSceneID = (ushort)(buf[offset + 2] + (buf[offset + 3] * 256));
            this.Second = buf[offset + 4];
            this.Minute = buf[offset + 5];
            this.Hour = buf[offset + 6];
            this.Day = buf[offset + 7];
            this.Month = buf[offset + 8];
            LORBETOR3ServerTime nt = new LORBETOR3ServerTime();
            byte[] tb = new byte[8];
            // Parameters 8-15 sit at block bytes offset + 10 onward and are copied into their own
            // 8-byte array for LORBETOR3ServerTime to parse.
            Array.Copy(buf, offset + 10, tb, 0, 8);
            nt.CopyFromChars(tb);
            // Bytes that hold no time (a block of another trigger type) give no date.
            this.NextTriggerDateTime = (nt.Hours < 24 && nt.Minutes < 60 && nt.Seconds < 60) ? nt.asDateTime() : DateTime.MinValue;

            return true;
        }
        public override bool CopyToChars(byte[] output, int offset)
        {
            this.Type = (byte)TYPE_TIME;
            output[offset + 0] = this.State;
            // Parameter 7 is written as zero below, and the fields cover parameters 0 to 6.
            output[offset + 1] = 2;
            output[offset + 2] = (byte)(this.DynamicSceneID & 255);
            output[offset + 3] = (byte)((this.DynamicSceneID >> 8) & 255);
            output[offset + 4] = this.Second;
            output[offset + 5] = this.Minute;
            output[offset + 6] = this.Hour;
            output[offset + 7] = this.Day;
            output[offset + 8] = this.Month;
            output[offset + 9] = 0;
            // The next run time is the gateway's to fill, so the bytes it sent are kept.
            for (int i = 8; i < Parameters.Length; i++)
            {
                output[offset + 2 + i] = Parameters[i];
            }

            return true;
        }
    }
}
