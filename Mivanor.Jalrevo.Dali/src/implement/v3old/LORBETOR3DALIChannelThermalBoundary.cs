/*
 * Holds four temperature thresholds for a channel. They are filled from a reply or from a
 * comma-separated string, and written back to that string in the same order: recover, overheat,
 * fan off, fan on.
 */
using System;

namespace mivanor.jalrevo.implement.v3old
{
    public class LORBETOR3DALIChannelThermalBoundary
    {
        public UInt32 FanTurnOnPoint ;
        public UInt32 FanTurnOffPoint ;
        public UInt32 OverheatPoint ;
        public UInt32 RecoverPoint ;

        public bool copyFromReply(LORBETOR3ReplyData reply)
        {
            RecoverPoint = reply.asInt(0) ;
            OverheatPoint = reply.asInt(4) ;
            FanTurnOffPoint = reply.asInt(8) ;
            FanTurnOnPoint = reply.asInt(12) ;
            return true ;
        }
        public bool copyFromString(string str)
        {
            string[] ps = str.Split(',') ;
            if (ps.Length < 4) return false ;
            // A part that does not parse sets its field to 0, yet the method still returns true.
            // Fewer than four parts leaves all fields unchanged.
            UInt32.TryParse(ps[0], out RecoverPoint) ;
            UInt32.TryParse(ps[1], out OverheatPoint) ;
            UInt32.TryParse(ps[2], out FanTurnOffPoint) ;
            UInt32.TryParse(ps[3], out FanTurnOnPoint) ;
            return true ;

        }
        public string copyToString()
        {
            return RecoverPoint.ToString() + "," + OverheatPoint.ToString() + "," +  FanTurnOffPoint.ToString() + "," + FanTurnOnPoint.ToString() ;
        }
    }
}
