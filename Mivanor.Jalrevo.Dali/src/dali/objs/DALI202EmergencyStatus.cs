/*
 * Unpacks an emergency status byte into eight flags, from bit 0 for InhibitMode up to bit 7 for
 * PhysicalSelected, and packs them back in the same order. DALI202EmergencyLightGear stores it as
 * the last value of its saved record.
 */
namespace mivanor.jalrevo.dali.objs
{
    public class DALI202EmergencyStatus
    {
        public bool InhibitMode = false;
        public bool FunctionTestPassed = false;
        public bool DurationTestPassed = false;
        public bool BatteryFullyCharged = false;
        public bool FunctionTestPending = false;
        public bool DurationTestPending = false;
        public bool IdentificationActive = false;
        public bool PhysicalSelected = false;

        /// <summary>
        /// Overwrites all eight fields. For example, 0x0C sets DurationTestPassed and
        /// BatteryFullyCharged and clears the rest.
        /// </summary>
        public void CopyFromByte(byte bb)
        {
            InhibitMode = (bb & 0x01) != 0;
            FunctionTestPassed = (bb & 0x02) != 0;
            DurationTestPassed = (bb & 0x04) != 0;
            BatteryFullyCharged = (bb & 0x08) != 0;
            FunctionTestPending = (bb & 0x10) != 0;
            DurationTestPending = (bb & 0x20) != 0;
            IdentificationActive = (bb & 0x40) != 0;
            PhysicalSelected = (bb & 0x80) != 0;
        }

        /// <summary>
        /// Inverse of CopyFromByte, so a byte read in comes back out unchanged.
        /// </summary>
        public byte ToAsByte()
        {
            return (byte)(0
                | (InhibitMode ? 0x01 : 0)
                | (FunctionTestPassed ? 0x02 : 0)
                | (DurationTestPassed ? 0x04 : 0)
                | (BatteryFullyCharged ? 0x08 : 0)
                | (FunctionTestPending ? 0x10 : 0)
                | (DurationTestPending ? 0x20 : 0)
                | (IdentificationActive ? 0x40 : 0)
                | (PhysicalSelected ? 0x80 : 0)
            );
        }
    }
}
