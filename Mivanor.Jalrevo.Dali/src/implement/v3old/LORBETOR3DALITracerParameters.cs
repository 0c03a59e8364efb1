/*
 * Holds tracer settings and packs them into, or unpacks them from, a fixed block. The block is a
 * 32-bit flag word, two 16-bit intervals, and four 32-byte per-gear tables interleaved in 8-byte
 * rows. Both copy methods use the same layout, which spans 136 bytes from the offset, so the
 * buffer must hold at least that many.
 */
using System;

namespace mivanor.jalrevo.implement.v3old
{
    public class LORBETOR3DALITracerParameters
    {
        public bool hasdownloaded = false;
        public bool ActiveTracerEnabled ;
        public bool D4iMulticastEnabled ;
        public bool DALIMessageForwardEnabled ;
        public bool TriggerEventsEnabled ;
        public UInt32 AutoRetriverInterval ;
        public UInt32 AutoRetriverMidInterval ;

        public Byte[] GearStatusRetrieve = new byte[32] ;
        public Byte[] GearEnergyRetrieve = new byte[32] ;
        public Byte[] GearOperateTimeRetrieve = new byte[32] ;
        public Byte[] GearErrorCountRetrieve = new byte[32] ;

        public String LoggerUDP ;

        public bool CopyToChars(byte[] output, int offset)
        {
            int cnt = 0;
            // Bits 0-3 of the first byte carry the four enable flags; the upper three bytes are
            // always written as zero.
            if (ActiveTracerEnabled) cnt |= 0x01;
            if (D4iMulticastEnabled) cnt |= 0x02;
            if (DALIMessageForwardEnabled) cnt |= 0x04;
            if (TriggerEventsEnabled) cnt |= 0x08;
            output[offset + 0] = (byte)(cnt & 0xFF) ;
            output[offset + 1] = (byte)((cnt >> 8) & 0xFF) ;
            output[offset + 2] = (byte)((cnt >> 16) & 0xFF) ;
            output[offset + 3] = (byte)((cnt >> 24) & 0xFF) ;

            // Only the low 16 bits of each interval are stored, mid interval first; for example,
            // 70000 is stored as 0x1170.
            output[offset + 4] = (byte)(AutoRetriverMidInterval & 0xFF) ;
            output[offset + 5] = (byte) ((AutoRetriverMidInterval >> 8) & 0xFF) ;
            output[offset + 6] = (byte)(AutoRetriverInterval & 0xFF) ;
            output[offset + 7] = (byte) ((AutoRetriverInterval >> 8) & 0xFF) ;

            // Each 32-byte table is split into four 8-byte quarters. Quarter j of all four tables
            // forms a 32-byte row at 8 + 32*j, ordered status, energy, operate time, error count.
            // For example, GearEnergyRetrieve[10] (i=2, j=1) lands at 8+2+32+8 = 50.
            for (int i = 0 ; i < 8 ; i ++)
            {
                for (int j = 0 ; j < 4; j ++)
                {
                    output[offset + 8 + i + j * (8 * 4)] = GearStatusRetrieve[i + j * 8] ;
                    output[offset + 8 + i + j * (8 * 4) + 8] = GearEnergyRetrieve[i + j * 8] ;

                    output[offset + 8 + i + j * (8 * 4) + 16] = GearOperateTimeRetrieve[i + j * 8] ;
                    output[offset + 8 + i + j * (8 * 4) + 24] = GearErrorCountRetrieve[i + j * 8] ;
                }
            }
            return true ;
        }
        public bool CopyFromChars(byte[] output, int offset)
        {
            if ((output[offset + 0] & 0x01) != 0) ActiveTracerEnabled = true;
            else ActiveTracerEnabled = false ;

            if ((output[offset + 0] & 0x02) != 0) D4iMulticastEnabled = true;
            else D4iMulticastEnabled = false ;

            if ((output[offset + 0] & 0x04) != 0) DALIMessageForwardEnabled = true;
            else DALIMessageForwardEnabled = false ;

            if ((output[offset + 0] & 0x08) != 0) TriggerEventsEnabled = true;
            else TriggerEventsEnabled = false ;

            
            // Each interval is rebuilt from two little-endian bytes, so values above 65535 do not
            // survive a write and read back.
            AutoRetriverInterval = output[offset + 7] ;
            AutoRetriverInterval = (AutoRetriverInterval << 8) + output[offset + 6] ;

            AutoRetriverMidInterval = output[offset + 5] ;
            AutoRetriverMidInterval = (AutoRetriverMidInterval << 8) + output[offset + 4] ;
            
            // Mirrors the write layout, so a block written by CopyToChars reads back into the same
            // table positions.
            for (int i = 0 ; i < 8 ; i ++)
            {
                for (int j = 0 ; j < 4; j ++)
                {
                    GearStatusRetrieve[i + j * 8] = output[offset + 8 + i + j * (8 * 4)] ;
                    GearEnergyRetrieve[i + j * 8] = output[offset + 8 + i + j * (8 * 4) + 8] ;

                    GearOperateTimeRetrieve[i + j * 8] = output[offset + 8 + i + j * (8 * 4) + 16] ;
                    GearErrorCountRetrieve[i + j * 8] = output[offset + 8 + i + j * (8 * 4) + 24] ;
                }
            }
            return true ;
        }

    }
}
