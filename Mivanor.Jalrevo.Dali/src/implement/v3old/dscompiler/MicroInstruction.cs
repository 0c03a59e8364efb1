/*
 * Packs a 16-byte instruction record: opcode type and subtype, four 4-bit operand source codes,
 * four byte values and two 32-bit values. copyToBytes and CopyFromBytes convert to and from that
 * layout, and setULong and getULong treat Value5 and Value6 as one 64-bit number.
 */
namespace mivanor.jalrevo.implement.v3old.dscompiler
{
	public class MicroInstruction
	{
		public byte OpcodeType;

		public byte OpcodeSubtype;

		public const byte OPERAND_AS_LOCALVARIABLE = 0;

		public const byte OPERAND_AS_SHARE32BITVARIABLE = 1;

		public const byte OPERAND_AS_SHARE64BITVARIABLE = 2;

		public const byte OPERAND_AS_VALUE5 = 3;

		public const byte OPERAND_AS_VALUE6 = 4;

		public const byte OPERAND_AS_VALUE56 = 5;

		public const byte OPERAND_AS_CODEDATA = 6;

		public const byte OPERAND_AS_BYTEVAR = 7;

		public const byte OPERAND_AS_NVMVARIABLE = 8;

		/// <summary>
		/// 15 is the largest value a 4-bit nibble holds, and every operand source starts at it.
		/// </summary>
		public const byte OPERAND_AS_NONE = 15;

		public byte OperandSource1 = OPERAND_AS_NONE;

		public byte OperandSource2 = OPERAND_AS_NONE;

		public byte OperandSource3 = OPERAND_AS_NONE;

		public byte OperandSource4 = OPERAND_AS_NONE;

		public byte Value1;

		public byte Value2;

		public byte Value3;

		public byte Value4;

		public uint Value5;

		public uint Value6;

		/// <summary>
		/// Bytes 0–1 hold the opcodes. Byte 2 holds source 1 in its low nibble and source 2 in its
		/// high nibble, byte 3 likewise sources 3 and 4. Bytes 4–7 hold Value1–4, and bytes 8–15
		/// hold Value5 then Value6, least significant byte first. Sources 3 and 15 give byte 2 =
		/// 0xF3, and tg needs offset+16 bytes.
		/// </summary>
		public void copyToBytes(byte[] tg, int offset)
		{
			tg[offset + 0] = OpcodeType;
			tg[offset + 1] = OpcodeSubtype;
			tg[offset + 2] = (byte)((OperandSource1 & 0xF) | ((OperandSource2 & 0xF) << 4));
			tg[offset + 3] = (byte)((OperandSource3 & 0xF) | ((OperandSource4 & 0xF) << 4));
			tg[offset + 4] = Value1;
			tg[offset + 5] = Value2;
			tg[offset + 6] = Value3;
			tg[offset + 7] = Value4;
			tg[offset + 8] = (byte)Value5;
			tg[offset + 9] = (byte)(Value5 >> 8);
			tg[offset + 10] = (byte)(Value5 >> 16);
			tg[offset + 11] = (byte)(Value5 >> 24);
			tg[offset + 12] = (byte)Value6;
			tg[offset + 13] = (byte)(Value6 >> 8);
			tg[offset + 14] = (byte)(Value6 >> 16);
			tg[offset + 15] = (byte)(Value6 >> 24);
		}

		/// <summary>
		/// Reverses copyToBytes, building each 32-bit value from its most significant byte at
		/// offset+11 or offset+15 downward.
		/// </summary>
		public void CopyFromBytes(byte[] src, int offset)
		{
			OpcodeType = src[offset + 0];
			OpcodeSubtype = src[offset + 1];
			OperandSource1 = (byte)(src[offset + 2] & 0xF);
			OperandSource2 = (byte)((src[offset + 2] >> 4) & 0xF);
			OperandSource3 = (byte)(src[offset + 3] & 0xF);
			OperandSource4 = (byte)((src[offset + 3] >> 4) & 0xF);
			Value1 = src[offset + 4];
			Value2 = src[offset + 5];
			Value3 = src[offset + 6];
			Value4 = src[offset + 7];
			Value5 = src[offset + 11];
			Value5 = (Value5 << 8) + src[offset + 10];
			Value5 = (Value5 << 8) + src[offset + 9];
			Value5 = (Value5 << 8) + src[offset + 8];
			Value6 = src[offset + 15];
			Value6 = (Value6 << 8) + src[offset + 14];
			Value6 = (Value6 << 8) + src[offset + 13];
			Value6 = (Value6 << 8) + src[offset + 12];
		}

		/// <summary>
		/// Value5 takes the low 32 bits and Value6 the high 32: 0x0000000100000002 gives Value5 = 2
		/// and Value6 = 1, which getULong joins back.
		/// </summary>
		public void setULong(ulong var)
		{
			Value5 = (uint)var;
			Value6 = (uint)(var >> 32);
		}

		public ulong getULong()
		{
			ulong num = Value6;
			return num << 32 | Value5;
		}
	}
}
