namespace mivanor.jalrevo.dali.objs
{
    /// <summary>
    /// Device types of control gear (IEC 62386-2xx parts), the numbers of DALIGearTypes.
    /// </summary>
    public class DALI102Types
    {
        public static readonly int DALI102_TYPE_6 = DALIGearTypes.LEDLamp;
        public static readonly int DALI102_TYPE_8 = DALIGearTypes.ColorLamp;
    }

    /// <summary>
    /// Instance types of input devices, the numbers of DALI103InputInstance.InstanceTypeNo; type 0
    /// (generic) takes every event filter.
    /// </summary>
    public enum DALI103Types
    {
        TYPE_ALL = 0,
        TYPE_PUSHBUTTON = 1,
        TYPE_ABSOLUTE = 2,
        TYPE_OCCUPANCY_SENSOR = 3,
        TYPE_LIGHT_SENSOR = 4,
        TYPE_GENERAL_SENSOR = 6
    }
}
