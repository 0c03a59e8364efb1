/*
 * Unpacks an emergency gear features byte into eight capability flags, from bit 0 for
 * IntegralEmergencyGear up to bit 7 for RelightInRestSupported, and packs them back in the same
 * order. DALI202EmergencyLightGear saves it as the tenth value of its record.
 */
namespace mivanor.jalrevo.dali.objs
{
    public class DALI202EmergencyFeatures
    {
        public bool IntegralEmergencyGear = false;
        public bool MaintainedControlGear = false;
        public bool SwitchedMaintainedGear = false;
        public bool AutoTestCapability = false;
        public bool AdjustableEmergencyLevel = false;
        public bool HardwiredInhibitSupported = false;
        public bool PhysicalSelectionSupported = false;
        public bool RelightInRestSupported = false;

        /// <summary>
        /// Assigns all eight fields from bb. For example, 0x18 sets AutoTestCapability and
        /// AdjustableEmergencyLevel and clears the rest.
        /// </summary>
        public void CopyFromByte(byte bb)
        {
            IntegralEmergencyGear = (bb & 0x01) != 0;
            MaintainedControlGear = (bb & 0x02) != 0;
            SwitchedMaintainedGear = (bb & 0x04) != 0;
            AutoTestCapability = (bb & 0x08) != 0;
            AdjustableEmergencyLevel = (bb & 0x10) != 0;
            HardwiredInhibitSupported = (bb & 0x20) != 0;
            PhysicalSelectionSupported = (bb & 0x40) != 0;
            RelightInRestSupported = (bb & 0x80) != 0;
        }

        /// <summary>
        /// Inverse of CopyFromByte, so ToAsByte after CopyFromByte(x) returns x for any byte.
        /// </summary>
        public byte ToAsByte()
        {
            return (byte)(0
                | (IntegralEmergencyGear ? 0x01 : 0)
                | (MaintainedControlGear ? 0x02 : 0)
                | (SwitchedMaintainedGear ? 0x04 : 0)
                | (AutoTestCapability ? 0x08 : 0)
                | (AdjustableEmergencyLevel ? 0x10 : 0)
                | (HardwiredInhibitSupported ? 0x20 : 0)
                | (PhysicalSelectionSupported ? 0x40 : 0)
                | (RelightInRestSupported ? 0x80 : 0)
            );
        }
    }
}
