/*
 * Decodes one traced DALI bus frame from a notice buffer: a 4-byte header of channel, data size,
 * status flag and direction, followed by up to 8 data bytes. The predicates classify the frame
 * from the low nibble of the size, the low bit of the first data byte and the direction bits.
 * getTargetAddress decodes the first data byte into an address value.
 */
using System;

namespace mivanor.jalrevo.implement.v3old
{
    public class LORBETOR3DALITraceNotice : LORBETOR3Notice
    {
        public Byte Channel ;
        public Byte DataSize ;
        public byte[] DataBuf = new byte[0] ;

        public Byte StatusFlag ;

        public bool is2ByteCommand()
        {
            return (DataSize & 0x0F) == 2 ;
        }

        public bool is1ByteReply()
        {
            return (DataSize & 0x0F) == 1 ;
        }

        public bool is3ByteCommand()
        {
            // Three-byte frames are split by the low bit of the first byte: set means command,
            // clear means event.
            return (DataSize & 0x0F) == 3 && DataBuf != null && DataBuf.Length >= 3 && (DataBuf[0] & 0x01) == 0x01 ;
        }

        public bool is3ByteEvent()
        {
            return (DataSize & 0x0F) == 3 && DataBuf != null && DataBuf.Length >= 3 && (DataBuf[0] & 0x01) == 0x00 ;
        }

        public Byte Direction ;

        public bool isSending()
        {
            return ((Direction & 0x10) != 0) ;
        }

        public bool isReceiving()
        {
            return ((Direction & 0x20) != 0) ;
        }

        public bool isCollision()
        {
            return StatusFlag != 0x00 ;
        }

        /// <summary>
        /// Unlike the predicates, this requires the whole DataSize to equal 2 or 3. A first byte of
        /// 0xFE or 0xFF, or any unmatched form, gives 0xFFFF. A byte with the top bit clear gives
        /// 0-63 (0x0B gives 5). A byte of the form 10xxxxxx gives 0-15 plus 0x100 (0x83 gives
        /// 0x101).
        /// </summary>
        public UInt16 getTargetAddress()
        {
            if (DataSize == 2 && DataBuf != null && DataBuf.Length >= 2)
            {
                if ((DataBuf[0] & 0xFE) == 0xFE) return 0xFFFF ;
                if ((DataBuf[0] & 0x80) == 0x00) return (UInt16) ((DataBuf[0] >> 1) & 0x3F) ;
                if ((DataBuf[0] & 0xC0) == 0x80) return (UInt16) (((DataBuf[0] >> 1) & 0xF) + 0x100) ;
            }
            else if (DataSize == 3 && DataBuf != null && DataBuf.Length >= 3)
            {
                if ((DataBuf[0] & 0xFE) == 0xFE) return 0xFFFF ;
                if ((DataBuf[0] & 0x80) == 0x00) return (UInt16) ((DataBuf[0] >> 1) & 0x3F) ;
                if ((DataBuf[0] & 0xC0) == 0x80) return (UInt16) (((DataBuf[0] >> 1) & 0xF) + 0x100) ;
            }
            return 0xFFFF ;
        }
        public bool isDirectArc()
        {
            if (DataSize == 2 && DataBuf != null && DataBuf.Length >= 2 && (DataBuf[0] & 0x01) == 0x01) return true ;
            return false ;
        }


        public void CopyFromByte(byte[] data, int offset)
        {
            Channel = data[0 + offset];
            DataSize = data[1 + offset];
            StatusFlag = data[2 + offset];
            Direction = data[3 + offset];
            
            // Copies only the bytes actually present after the header, capped by DataSize and by 8
            // and never negative. For example, 14 bytes at offset 0 with DataSize 3 gives 3.
            int siz = data.Length - 4 - offset ;
            if (siz > DataSize) siz = DataSize ;
            if (siz > 8) siz = 8 ;
            if (siz < 0) siz = 0 ;
            
            DataBuf = new byte[siz] ;
            for (int b1 = 0 ; b1 < DataBuf.Length; b1 ++)
            {
                DataBuf[b1] = data[4 + offset + b1] ;
            }
        }
    }
}
