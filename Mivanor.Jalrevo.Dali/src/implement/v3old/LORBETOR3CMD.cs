/*
 * Builds an outgoing command frame. The set*Content helpers write little-endian values or UTF-8
 * text into Content at given offsets, so Content must already be allocated large enough.
 * CopyToChars then writes a 14-byte header, appends Content, and fills two checksum bytes computed
 * over everything from byte 4 onward.
 */
using System.Text;
namespace mivanor.jalrevo.implement.v3old;

public class LORBETOR3CMD
{
	public static readonly int AGRESPONSE_SUCCESS = 1;

	public static readonly int AGRESPONSE_FAILURE = 2;

	public static readonly int AGRESPONSE_ERROR = 4;

	public static readonly int AGRESPONSE_MID_STATUS = 8;

	public ushort TotalLength;

	public ushort PlainLength;

	public ushort OpCodeType;

	public ushort OpCode;

	public ushort SerialNo;

	public ushort ResponseType = ushort.MaxValue;

	public byte[] Content;

	/// <summary>
	/// Writes the value low byte first into Content[offset] to Content[offset+7]; if Content is too
	/// short, the array access throws.
	/// </summary>
	public void setULLContent(int offset, ulong data)
	{
		Content[offset] = (byte)data;
		Content[offset + 1] = (byte)(data >> 8);
		Content[offset + 2] = (byte)(data >> 16);
		Content[offset + 3] = (byte)(data >> 24);
		Content[offset + 4] = (byte)(data >> 32);
		Content[offset + 5] = (byte)(data >> 40);
		Content[offset + 6] = (byte)(data >> 48);
		Content[offset + 7] = (byte)(data >> 56);
	}

	public void setUINTContent(int offset, uint data)
	{
		Content[offset] = (byte)data;
		Content[offset + 1] = (byte)(data >> 8);
		Content[offset + 2] = (byte)(data >> 16);
		Content[offset + 3] = (byte)(data >> 24);
	}

	public void setUSHORTContent(int offset, ushort data)
	{
		Content[offset] = (byte)data;
		Content[offset + 1] = (byte)(data >> 8);
	}

	/// <summary>
	/// The header is made of little-endian ushorts: total length, then two checksum bytes, then
	/// plain length, op type, opcode, serial and response type. For example, a 4-byte Content gives
	/// TotalLength 18 and PlainLength 12. If output is null or too short, it returns false before
	/// writing anything.
	/// </summary>
	public virtual bool CopyToChars(byte[] output)
	{
		int pos = 0;
		TotalLength = 14;
		PlainLength = 8;
		if (Content != null)
		{
			TotalLength += (ushort)Content.Length;
		}
		if (Content != null)
		{
			PlainLength += (ushort)Content.Length;
		}
		if (output == null || output.Length < TotalLength)
		{
			return false;
		}
		output[pos++] = (byte)(TotalLength & 0xFF);
		output[pos++] = (byte)((TotalLength >> 8) & 0xFF);
		// These are placeholders for the XOR and additive checksums, which are filled in after the
		// loop below.
		output[pos++] = 0;
		output[pos++] = 0;
		output[pos++] = (byte)(PlainLength & 0xFF);
		output[pos++] = (byte)((PlainLength >> 8) & 0xFF);
		output[pos++] = (byte)(OpCodeType & 0xFF);
		output[pos++] = (byte)((OpCodeType >> 8) & 0xFF);
		output[pos++] = (byte)(OpCode & 0xFF);
		output[pos++] = (byte)((OpCode >> 8) & 0xFF);
		output[pos++] = (byte)(SerialNo & 0xFF);
		output[pos++] = (byte)((SerialNo >> 8) & 0xFF);
		output[pos++] = (byte)(ResponseType & 0xFF);
		output[pos++] = (byte)((ResponseType >> 8) & 0xFF);
		// The loop runs only when Content is non-null, because otherwise TotalLength is 14 and pos
		// already equals it.
		for (; pos < TotalLength; pos++)
		{
			output[pos] = Content[pos - 14];
		}
		// Both sums skip the total-length and checksum bytes. Only their low byte is stored, so
		// the additive checksum is the sum modulo 256.
		int xorSum = 0;
		int addSum = 0;
		for (pos = 4; pos < TotalLength; pos++)
		{
			xorSum ^= output[pos];
			addSum += output[pos];
		}
		output[2] = (byte)xorSum;
		output[3] = (byte)addSum;
		return true;
	}

	/// <summary>
	/// Copies at most maxsize UTF-8 bytes and writes no terminator, so bytes beyond the text keep
	/// their old values. A multibyte character can be cut at the limit.
	/// </summary>
	public void setStringContent(int offset, int maxsize, string data)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(data);
		for (int i = 0; i < maxsize && i < bytes.Length; i++)
		{
			Content[offset + i] = bytes[i];
		}
	}
}
