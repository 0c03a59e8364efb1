/*
 * Packs three status flags into one byte and unpacks them: bit 0 is ZeroTenOperating, bit 1
 * PullUpTurnOn, bit 2 NonLogarithmOperating.
 */
namespace mivanor.jalrevo.dali.objs
{
    /// <summary>
    /// Task E.10.6 Status Information
    /// Sending and receiving analog input value conversion methods and statuses
    /// </summary>
    public class DALI206AnalogStatus
    {
        public bool ZeroTenOperating;
        public bool PullUpTurnOn;
        public bool NonLogarithmOperating;

        /// <summary>
        /// Bits 3 to 7 are ignored, so 0x05 sets ZeroTenOperating and NonLogarithmOperating and
        /// clears PullUpTurnOn.
        /// </summary>
        public void CopyFromByte(byte bb)
        {
            ZeroTenOperating = (bb & 1) != 0;
            PullUpTurnOn = (bb & 2) != 0;
            NonLogarithmOperating = (bb & 4) != 0;
        }

        public byte ToAsByte()
        {
            int b = 0;

            if (ZeroTenOperating)
            {
                b |= 1;
            }

            if (PullUpTurnOn)
            {
                b |= 2;
            }

            if (NonLogarithmOperating)
            {
                b |= 4;
            }

            // Bits 3 to 7 are always zero here, so higher bits read by CopyFromByte are lost on a
            // round trip.
            return (byte)b;
        }
    }
}
