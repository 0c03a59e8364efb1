/*
 * Unpacks an emergency mode byte into eight flags, from bit 0 for ResetModeActive up to bit 7 for
 * HardwiredSwitchOn, and packs them back in the same order. DALI202EmergencyLightGear stores it as
 * the ninth value of its saved record.
 */
namespace mivanor.jalrevo.dali.objs
{
    public class DALI202EmergencyMode
    {
        public bool ResetModeActive = false;
        public bool NormalModeActive = false;
        public bool EmergencyModeActive = false;
        public bool ExtendedEmergencyActive = false;
        public bool FunctionTestInProgress = false;
        public bool DurationTestInProgress = false;
        public bool HardwiredInhibitActive = false;
        public bool HardwiredSwitchOn = false;

        /// <summary>
        /// Overwrites all eight fields. For example, 0x12 sets NormalModeActive and
        /// FunctionTestInProgress and clears the rest.
        /// </summary>
        public void CopyFromByte(byte bb)
        {
            ResetModeActive = (bb & 0x01) != 0;
            NormalModeActive = (bb & 0x02) != 0;
            EmergencyModeActive = (bb & 0x04) != 0;
            ExtendedEmergencyActive = (bb & 0x08) != 0;
            FunctionTestInProgress = (bb & 0x10) != 0;
            DurationTestInProgress = (bb & 0x20) != 0;
            HardwiredInhibitActive = (bb & 0x40) != 0;
            HardwiredSwitchOn = (bb & 0x80) != 0;
        }

        /// <summary>
        /// Inverse of CopyFromByte, so a byte read in comes back out unchanged.
        /// </summary>
        public byte ToAsByte()
        {
            return (byte)(0
                | (ResetModeActive ? 0x01 : 0)
                | (NormalModeActive ? 0x02 : 0)
                | (EmergencyModeActive ? 0x04 : 0)
                | (ExtendedEmergencyActive ? 0x08 : 0)
                | (FunctionTestInProgress ? 0x10 : 0)
                | (DurationTestInProgress ? 0x20 : 0)
                | (HardwiredInhibitActive ? 0x40 : 0)
                | (HardwiredSwitchOn ? 0x80 : 0)
            );
        }
    }
}
