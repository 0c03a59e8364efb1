/*
 * Maps DALI device type codes to display names and records which types a particular gear reports.
 * SupportTypes and TypeVersion are parallel arrays filled per gear. isType searches them,
 * optionally with a minimum version, while getTypeName looks a code up in the static tables.
 */
namespace mivanor.jalrevo.dali.objs
{
    public class DALIGearTypes
    {
        // Device Information - General
        public static readonly int FluorescentLamp = 0; // Fluorescent Lamps 1
        public static readonly int EmergencyLight = 1; // Emergency Lighting 1
        public static readonly int HIDLamp = 2; // HID lamps 1
        public static readonly int LowVoltageHalogenLamp = 3;  // Low Voltage Halogen Lamps 1
        public static readonly int IncandescentLamp = 4;  // Incandescent Lamps 1
        public static readonly int AnalogConverter = 5;  // DALI to Analog 1
        public static readonly int LEDLamp = 6;  // Light-Emitting Diodes
        public static readonly int OnOffRelay = 7;  // On/Off Switch/Relay 1
        public static readonly int ColorLamp = 8;  // Color Lamps 206

        // Thermal Control Gear 
        public static readonly int ThermalGearSupported = 16;  // Thermal Gear 207
        public static readonly int DimmingCurveGearSupported = 17;  // Dimming Curve 208
        public static readonly int ThemalLampSupported = 21;  // Thermal Lamp 212

        /// <summary>
        /// Parallel to DEVICETYPE_LIST: a code's name sits at the code's index here, not at its
        /// value, so code 16 is index 9.
        /// </summary>
        public static readonly int[]  DEVICETYPE_CODES = new int[]
            {0,1,2,3,4,5,6,7,8,16,17,21,49,50,51,52,53
            };
        public static string[] DEVICETYPE_LIST =
            new string[]{ "Fluorescent Lamps", // 0
"Emergency Lighting", //1
"HID lamps", // 2
"Low Voltage Halogen Lamps", // 3
"Incandescent Lamps", // 4
"DALI to Analog",  // 5
"Light-Emitting Diodes",  // 6
"On/Off Switch/Relay", // 7
"Color Lamps", // 8
"Thermal Gear",  //16
"Dimming Curve",  // 17
"Thermal Lamp",  // 21
"DALI Bus Power Supplier", // 49
"Luminaire Ext-Info",  // 50
"Energy Report",  // 51
"Diagnostics & Maintenance",  // 52
"Emergency Data"  // 53
            };

        /// <summary>
        /// Indexed directly by controller type number, 0 through 12, with 0 as the unknown entry.
        /// </summary>
        public static readonly string[] CONTROLLERTYPE_LIST=
        new string[]{"Unknown Device"
            ,"Switch Device"  // 1
,"Slide Dimmer"  // 2
,"Motion/Occupancy Sensor"  // 3
,"Open-Loop Daylight Controller (Sensor)"  // 4
,"Closed-Loop Daylight Controller"  // 5
,"Scheduler"  // 6
,"Gateway"  // 7
,"Sequencer"  // 8
,"Power Supply"  // 9
,"Emergency Lighting Controller"  // 10
,"Analog Input Device"  // 11
,"Data Logger"  // 12
        };

        /// <summary>
        /// Entry i of TypeVersion gives the version for SupportTypes[i]; both start empty, so
        /// isType returns false until they are set.
        /// </summary>
        public int[] SupportTypes = new int[0];
        public int[] TypeVersion = new int[0];
        public bool isType(int tp)
        {
            if (SupportTypes != null)
            {
                for (int i = 0; i < SupportTypes.Length; i++)
                {
                    if (SupportTypes[i] == tp)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Requires TypeVersion to be at least as long as SupportTypes, or indexing throws.
        /// Example: with SupportTypes {6,8} and TypeVersion {1,2}, isType(8,2) is true and
        /// isType(8,3) is false.
        /// </summary>
        public bool isType(int tp,int ver)
        {
            if (SupportTypes != null)
            {
                for (int i = 0; i < SupportTypes.Length; i++)
                {
                    if (SupportTypes[i] == tp && TypeVersion[i]>=ver)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Linear search by code: getTypeName(16) returns "Thermal Gear", while a code absent from
        /// the table, such as 9, returns null.
        /// </summary>
        public static string getTypeName(int n)
        {
            for(int i = 0; i < DEVICETYPE_CODES.Length; i++)
            {
                if (DEVICETYPE_CODES[i] == n)
                {
                    return DEVICETYPE_LIST[i];
                }
            }
            return null;
        }

    }
}
