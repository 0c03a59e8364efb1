namespace mivanor.jalrevo.dali.objs
{
    /// <summary>
    /// Status byte of a control gear (QUERY STATUS of IEC 62386-102); the last three flags are
    /// local and kept only in the saved value.
    /// </summary>
    public class DALI102GearStatus
    {
        /// <summary>
        /// Failure, no-short-address and power-cycle flags start set until a real status is read.
        /// </summary>
        public bool GearFailure = true;
        public bool LampFailure = false;
        public bool ArcPowerOn = false;
        public bool LimitError = false;
        public bool ArcFading = false;
        public bool ResetState = false;
        public bool MissingShortAddr = true;
        public bool PowerCycleSeen = true;

        public bool ReplyCorrupted = false;
        public bool NoReply = false;
        public bool HasError = false;

        public void CopyFromByte(byte bb)
        {
            GearFailure = (bb & 0x01) != 0;
            LampFailure = (bb & 0x02) != 0;
            ArcPowerOn = (bb & 0x04) != 0;
            LimitError = (bb & 0x08) != 0;
            ArcFading = (bb & 0x10) != 0;
            ResetState = (bb & 0x20) != 0;
            MissingShortAddr = (bb & 0x40) != 0;
            PowerCycleSeen = (bb & 0x80) != 0;
        }

        public byte ToAsByte()
        {
            return (byte)(0
                | (GearFailure ? 0x01 : 0)
                | (LampFailure ? 0x02 : 0)
                | (ArcPowerOn ? 0x04 : 0)
                | (LimitError ? 0x08 : 0)
                | (ArcFading ? 0x10 : 0)
                | (ResetState ? 0x20 : 0)
                | (MissingShortAddr ? 0x40 : 0)
                | (PowerCycleSeen ? 0x80 : 0)
            );
        }

        /// <summary>
        /// Bits 0 to 7 match ToAsByte; bits 8 to 10 add the reply flags.
        /// </summary>
        public string serializeSave()
        {
            int res = ToAsByte();
            res |= ReplyCorrupted ? 0x100 : 0;
            res |= NoReply ? 0x200 : 0;
            res |= HasError ? 0x400 : 0;
            return res.ToString();
        }

        /// <summary>
        /// Text that does not parse clears every flag.
        /// </summary>
        public void deserializeSave(string sbb)
        {
            int bb = 0;
            int.TryParse(sbb, out bb);
            CopyFromByte((byte)(bb & 0xFF));
            ReplyCorrupted = (bb & 0x100) != 0;
            NoReply = (bb & 0x200) != 0;
            HasError = (bb & 0x400) != 0;
        }
    }
}
