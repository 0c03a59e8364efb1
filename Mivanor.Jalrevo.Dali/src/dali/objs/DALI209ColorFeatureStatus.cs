namespace mivanor.jalrevo.dali.objs
{
    /// <summary>
    /// Answer of QUERY GEAR FEATURES/STATUS of a colour gear: bit 0 automatic activation, bit 1
    /// physical colour temperature read only, bit 6 automatic calibration, bit 7 automatic
    /// calibration recovery.
    /// </summary>
    public class DALI209ColorFeatureStatus
    {
        public bool AutomaticActivation;
        public bool PhysicalColorTemperatureReadOnly;
        public bool AutoCalibrationAvailable;
        public bool AutoCalibrationRecoveryAvailable;

        public void CopyFromByte(byte bb)
        {
            this.AutomaticActivation = ((bb & 0x01) != 0);
            this.PhysicalColorTemperatureReadOnly = ((bb & 0x02) != 0);
            this.AutoCalibrationAvailable = ((bb & 0x40) != 0);
            this.AutoCalibrationRecoveryAvailable = ((bb & 0x80) != 0);
        }

        public byte ToAsByte()
        {
            return (byte)(0x00 |
                          ((this.AutomaticActivation ? 1 : 0) << 0) |
                          ((this.PhysicalColorTemperatureReadOnly ? 1 : 0) << 1) |
                          ((this.AutoCalibrationAvailable ? 1 : 0) << 6) |
                          ((this.AutoCalibrationRecoveryAvailable ? 1 : 0) << 7));
        }
    }
}
