namespace mivanor.jalrevo.dali.util
{
    /// <summary>
    /// Device type numbers sent before an extended command (ENABLE DEVICE TYPE), as in
    /// objs.DALIGearTypes.
    /// </summary>
    public class DALIDeviceOpCodes
    {
        public enum DALIValues
        {
            LED_6 = 6,
            SwitchGear_7 = 7
        }
    }
}
