/*
 * Carries a grid message's header together with its payload: a decoded reply, a command, or a list
 * of DALI trace notices, plus the sender's address. Both copy methods store the header fields
 * little-endian and assume the buffer is large enough.
 */
using System;
using mivanor.jalrevo.implement.v3old;

namespace mivanor.jalrevo.implement.v3old
{
    public class LORBETOR3GridMSG
    {
        public UInt16 TotalLength ;
        public UInt32 SourceID ;
        public UInt32 TargetID ;
        public UInt16 SourceIDKey1 ;
        public UInt16 SourceIDKey2 ;
        public UInt16 TargetIDKey1 ;
        public UInt16 TargetIDKey2 ;
        public UInt16 GRIDOpCode1 ;
        public UInt16 GRIDOpCode2 ;
        
        /// <summary>
        /// Filled by LORBETOR3MCastListener for bus trace message notices.
        /// </summary>
        public System.Collections.Generic.List<LORBETOR3Notice> DALINotices ;
        /// <summary>
        /// The sender's textual address, which nextEventMessages compares to route each message to
        /// the matching caller.
        /// </summary>
        public string SourceIP = "" ;

        public LORBETOR3ReplyData ReplyData ;
        public LORBETOR3CMD CommandData ;

        /// <summary>
        /// Writes 20 bytes: the length, 32-bit source and target IDs and four 16-bit keys, then
        /// only the low byte of each op code.
        /// </summary>
        public virtual bool CopyToChars(Byte[] output)
        {
            int cnt = 0 ;
            output[cnt++] = (byte)(TotalLength & 0xFF) ;
            output[cnt++] = (byte)((TotalLength >> 8) & 0xFF) ;
            output[cnt++] = (byte)(SourceID & 0xFF);
            output[cnt++] = (byte)((SourceID >> 8) & 0xFF);
            output[cnt++] = (byte)((SourceID >> 16) & 0xFF);
            output[cnt++] = (byte)((SourceID >> 24) & 0xFF);

            output[cnt++] = (byte)(TargetID & 0xFF);
            output[cnt++] = (byte)((TargetID >> 8) & 0xFF);
            output[cnt++] = (byte)((TargetID >> 16) & 0xFF);
            output[cnt++] = (byte)((TargetID >> 24) & 0xFF);

            output[cnt++] = (byte)(SourceIDKey1 & 0xFF);
            output[cnt++] = (byte)((SourceIDKey1 >> 8) & 0xFF);
            output[cnt++] = (byte)(SourceIDKey2 & 0xFF);
            output[cnt++] = (byte)((SourceIDKey2 >> 8) & 0xFF);
            output[cnt++] = (byte)(TargetIDKey1 & 0xFF);
            output[cnt++] = (byte)((TargetIDKey1 >> 8) & 0xFF);
            output[cnt++] = (byte)(TargetIDKey2 & 0xFF);
            output[cnt++] = (byte)((TargetIDKey2 >> 8) & 0xFF);
            output[cnt++] = (byte)(GRIDOpCode1 & 0xFF);
            output[cnt++] = (byte) (GRIDOpCode2 & 0xFF);
            return true ;
        }

        /// <summary>
        /// Reads a 16-byte header: each field up to TargetIDKey2 as two little-endian bytes at
        /// offsets 0-13, then the two op codes as single bytes at 14 and 15. For example, leading
        /// bytes 0x34 and 0x12 give a TotalLength of 0x1234.
        /// </summary>
        public virtual bool CopyFromChars(Byte[] output)
        {
            int cnt = 0 ;

            TotalLength = output[cnt + 1] ;
            TotalLength = (ushort)((TotalLength << 8) + output[cnt]) ;
            cnt += 2 ;

            SourceID = output[cnt + 1] ;
            SourceID = (SourceID << 8) + output[cnt] ;
            cnt += 2 ;
            
            TargetID = output[cnt + 1] ;
            TargetID = (TargetID << 8) + output[cnt] ;
            cnt +=2 ;

            SourceIDKey1 = output[cnt + 1] ;
            SourceIDKey1 = (ushort)((SourceIDKey1 << 8) + output[cnt]) ;
            cnt += 2 ;
            
            SourceIDKey2 = output[cnt + 1] ;
            SourceIDKey2 = (ushort)((SourceIDKey2 << 8) + output[cnt]) ;
            cnt += 2 ;

            TargetIDKey1 = output[cnt + 1] ;
            TargetIDKey1 = (ushort)((TargetIDKey1 << 8) + output[cnt]) ;
            cnt += 2 ;

            TargetIDKey2 = output[cnt + 1] ;
            TargetIDKey2 = (ushort)((TargetIDKey2 << 8) + output[cnt]) ;
            cnt += 2 ;
            
            GRIDOpCode1 = output[cnt] ;
            GRIDOpCode2 = output[cnt + 1] ;

            return true ;
        }

    }
}
