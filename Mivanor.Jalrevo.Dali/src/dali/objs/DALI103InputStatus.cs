/*
 * Mirrors the eight status flags of an input device as one status byte, bit 0 to bit 7 in field
 * order. It also saves them, together with three reply flags, as a decimal number. CopyFromByte
 * and ToAsByte round-trip the byte. serializeSave and deserializeSave round-trip all eleven flags,
 * using bits 8 to 10 for ReplyCorrupted, NoReply and HasError.
 */
namespace mivanor.jalrevo.dali.objs
{
    public class DALI103InputStatus
    {
        /// <summary>
        /// The defaults set bits 0, 2 and 5, so a fresh object gives ToAsByte 0x25 and
        /// serializeSave "37".
        /// </summary>
        public bool InputDeviceError = true;
        public bool QuiescentModeOn = false;
        public bool NoShortAddr = true;
        public bool ApplicationActive = false;
        public bool ApplicationControlError = false;
        public bool PowerCycleSeen = true;
        public bool Resetting = false;
        public bool Reserved = false;

        public bool ReplyCorrupted = false;
        public bool NoReply = false;
        public bool HasError = false;

        public void CopyFromByte(byte bb)
        {
            InputDeviceError = (bb & 0x01) != 0;
            QuiescentModeOn = (bb & 0x02) != 0;
            NoShortAddr = (bb & 0x04) != 0;
            ApplicationActive = (bb & 0x08) != 0;
            ApplicationControlError = (bb & 0x10) != 0;
            PowerCycleSeen = (bb & 0x20) != 0;
            Resetting = (bb & 0x40) != 0;
            Reserved = (bb & 0x80) != 0;
        }

        public byte ToAsByte()
        {
            return (byte)(0
                | (InputDeviceError ? 0x01 : 0)
                | (QuiescentModeOn ? 0x02 : 0)
                | (NoShortAddr ? 0x04 : 0)
                | (ApplicationActive ? 0x08 : 0)
                | (ApplicationControlError ? 0x10 : 0)
                | (PowerCycleSeen ? 0x20 : 0)
                | (Resetting ? 0x40 : 0)
                | (Reserved ? 0x80 : 0)
            );
        }

        /// <summary>
        /// NoShortAddr, PowerCycleSeen and NoReply give 0x04 | 0x20 | 0x200 = 548, which is saved
        /// as "548".
        /// </summary>
        public string serializeSave()
        {
            int res = 0;
            res |= InputDeviceError ? 0x01 : 0;
            res |= QuiescentModeOn ? 0x02 : 0;
            res |= NoShortAddr ? 0x04 : 0;
            res |= ApplicationActive ? 0x08 : 0;
            res |= ApplicationControlError ? 0x10 : 0;
            res |= PowerCycleSeen ? 0x20 : 0;
            res |= Resetting ? 0x40 : 0;
            res |= Reserved ? 0x80 : 0;
            res |= ReplyCorrupted ? 0x100 : 0;
            res |= NoReply ? 0x200 : 0;
            res |= HasError ? 0x400 : 0;

            return res.ToString();
        }

        public void deserializeSave(string sbb)
        {
            int bb = 0;
            // TryParse leaves 0 on failure, so null or unreadable text clears every flag,
            // including the ones that default to true.
            int.TryParse(sbb, out bb);
            InputDeviceError = ( bb&0x01 ) !=0;
            QuiescentModeOn = (bb & 0x02) != 0 ;
            NoShortAddr = (bb & 0x04) != 0 ;
            ApplicationActive = (bb & 0x08) != 0;
            ApplicationControlError = (bb & 0x10) != 0 ;
            PowerCycleSeen = (bb & 0x20) != 0 ;
            Resetting = (bb & 0x40) != 0 ;
            Reserved = (bb & 0x80) != 0 ;
            ReplyCorrupted = (bb & 0x100) != 0;
            NoReply = (bb & 0x200) != 0 ;
            HasError = (bb & 0x400) != 0 ;

        }
    }
}
