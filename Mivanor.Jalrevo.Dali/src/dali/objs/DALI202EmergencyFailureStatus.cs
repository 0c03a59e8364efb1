/*
 * Unpacks an emergency failure status byte into eight flags, from bit 0 for CircuitFailure up to
 * bit 7 for DurationTestFailed, and packs them back. CopyFromByte and ToAsByte use the same bit
 * order, so any byte survives a round trip unchanged.
 */
namespace mivanor.jalrevo.dali.objs
{
    public class DALI202EmergencyFailureStatus
    {
        public bool CircuitFailure = false;
        public bool BatteryDurationFailure = false;
        public bool BatteryFailure = false;
        public bool EmergencyLampFailure = false;
        public bool FunctionTestMaxExceeded = false;
        public bool DurationTestMaxExceeded = false;
        public bool FunctionTestFailed = false;
        public bool DurationTestFailed = false;

        /// <summary>
        /// Every field is overwritten, so flags not set in bb become false. For example, 0x41 sets
        /// only CircuitFailure and FunctionTestFailed.
        /// </summary>
        public void CopyFromByte(byte bb)
        {
            CircuitFailure = (bb & 0x01) != 0;
            BatteryDurationFailure = (bb & 0x02) != 0;
            BatteryFailure = (bb & 0x04) != 0;
            EmergencyLampFailure = (bb & 0x08) != 0;
            FunctionTestMaxExceeded = (bb & 0x10) != 0;
            DurationTestMaxExceeded = (bb & 0x20) != 0;
            FunctionTestFailed = (bb & 0x40) != 0;
            DurationTestFailed = (bb & 0x80) != 0;
        }

        public byte ToAsByte()
        {
            return (byte)(0
                | (CircuitFailure ? 0x01 : 0)
                | (BatteryDurationFailure ? 0x02 : 0)
                | (BatteryFailure ? 0x04 : 0)
                | (EmergencyLampFailure ? 0x08 : 0)
                | (FunctionTestMaxExceeded ? 0x10 : 0)
                | (DurationTestMaxExceeded ? 0x20 : 0)
                | (FunctionTestFailed ? 0x40 : 0)
                | (DurationTestFailed ? 0x80 : 0)
            );
        }
    }
}
