/*
 * Serializes a DALI gear command into a little-endian frame: an 18-byte header with the lengths, a
 * one-byte XOR and a one-byte sum checksum, the op codes, serial number, response type and
 * loop/device target, followed by the inherited Content bytes. The op code type is fixed at
 * construction and defaults to 10.
 */
using System;

namespace mivanor.jalrevo.implement.v3old
{
    public class LORBETOR3DALICMD : LORBETOR3CMD
    {
        public static readonly UInt32 FUNC_TYPE_DALI_GEAR = 10;

        public static readonly UInt32 FUNC_TYPE_DALI_GEAR_AUTO_ADDRESS = 0 ;
        public static readonly UInt32 FUNC_TYPE_DALI_GEAR_CUSTOME_COMMANDS = 1 ;
        
        public static readonly UInt32 FUNC_TYPE_DALI_DEVICE_DIRECT_COMMANDS = 7 ;
        
        /// <summary>
        /// Written into the frame as bytes 14-15 and 16-17, low byte first.
        /// </summary>
        public UInt16 TargetLoop ;
        public UInt16 TargetDevice ;

        public LORBETOR3DALICMD() 
        {
            OpCodeType = (ushort) FUNC_TYPE_DALI_GEAR;
        }

        public LORBETOR3DALICMD(UInt32 oct)
        {
            OpCodeType = (ushort) oct ;
        }

        public override bool CopyToChars(byte[] output)
        {
            int cnt = 0 ;
            // The header is 18 bytes and the plain length counts from byte 6 onward, so it is 6
            // less. With 2 content bytes, TotalLength becomes 20 and PlainLength 14.
            TotalLength = 18 ;
            PlainLength = 12 ;
            if (Content != null) TotalLength += (ushort) Content.Length ;
            if (Content != null) PlainLength += (ushort) Content.Length ;
            // Fails without writing anything when the buffer is null or shorter than the whole
            // frame.
            if (output == null || output.Length < TotalLength) return false ;

            output[cnt++] = (byte)(TotalLength & 0xFF) ;
            output[cnt++] = (byte)((TotalLength >> 8) & 0xFF) ;
            // Placeholders for the two checksum bytes, which are filled in after the rest of the
            // frame is written.
            output[cnt++] = 0 ;
            output[cnt++] = 0 ;
            output[cnt++] = (byte)(PlainLength & 0xFF) ;
            output[cnt++] = (byte)((PlainLength >> 8) & 0xFF) ;
            output[cnt++] = (byte)(OpCodeType & 0xFF) ;
            output[cnt++] = (byte)((OpCodeType >> 8) & 0xFF) ;
            output[cnt++] = (byte)(OpCode & 0xFF) ;
            output[cnt++] = (byte)(OpCode >> 8) ;

            output[cnt++] = (byte)(SerialNo & 0xFF);
            output[cnt++] = (byte)(SerialNo >> 8);
            output[cnt++] = (byte)(ResponseType & 0xFF);
            output[cnt++] = (byte)(ResponseType >> 8);
            output[cnt++] = (byte)(TargetLoop & 0xFF);
            output[cnt++] = (byte)(TargetLoop >> 8);
            output[cnt++] = (byte)(TargetDevice & 0xFF);
            output[cnt++] = (byte)(TargetDevice >> 8);
    		if (Content != null && Content.Length > 0)
    		{
    			for (; cnt < TotalLength; cnt++)
    			{
    				output[cnt] = Content[cnt - 18];
    			}
    		}

            // Both checksums cover byte 4 to the end, so they must be computed last. Only the low
            // byte of each is kept: for example, bytes 0xF0 and 0x20 give an XOR of 0xD0 and a sum
            // of 0x110, which is stored as 0x10.
            int CRCval = 0 ;
            int SUMval = 0 ;
            cnt = 4 ;
            for ( ; cnt < TotalLength; cnt ++)
            {
                CRCval ^= output[cnt] & 0xFF;
                SUMval += output[cnt] & 0xFF;
            }
            output[2] = (byte) (CRCval & 0xFF) ;
            output[3] = (byte) (SUMval & 0xFF) ;
            return true ;
        }
    }



}
