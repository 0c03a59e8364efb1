/*
 * Names DALI light source codes. The constants give the codes, and getLightSourceName finds a code
 * in LIGHTSOURCE_CODES and returns the name at the same index in LIGHTSOURCE_LIST.
 */
namespace mivanor.jalrevo.dali.objs
{
    public class DALIGebelnoVanSources
    {
        public static readonly int FluorescentLamp = 0; // Fluorescent Lamps 1
        public static readonly int HIDLamp = 2; // HID lamps 1
        public static readonly int LowVoltageHalogenLamp = 3;  // Low Voltage Halogen Lamps 1
        public static readonly int IncandescentLamp = 4;  // Incandescent Lamps 1
        public static readonly int LEDLamp = 6;  // Light-Emitting Diodes
        public static readonly int OLED = 7;  // OLED
        public static readonly int Others = 252;  // Others
        public static readonly int Unknown = 253;  // Unknown
        public static readonly int NoLightSource = 254;  // No Light Source
        public static readonly int Multiple = 255;  // Multiple Light Source

        /// <summary>
        /// Ten codes, parallel to the ten names below, so 252 is at index 6.
        /// </summary>
        public static readonly int[] LIGHTSOURCE_CODES = new int[]
        {0,2,3,4,6,7,
252,253,254,255
        };
        public static string[] LIGHTSOURCE_LIST =
            new string[]{
"fluorescent lamps", // 0
"HID lamps", //2
"low voltage halogen lamps", // 3
"incandescent lamps", // 4
"light-emitting diodes",  // 6
"OLED",  // 7
"Others",  // 252
"Unknown",  // 253
"No Light Source",  // No Light Source
"Multiple Light Source"  // Multiple Light Source
            };
        /// <summary>
        /// getLightSourceName(252) returns "Others"; codes outside the table, such as 1 or 5,
        /// return null.
        /// </summary>
        public static string getLightSourceName(int n)
        {
            for (int i = 0; i < LIGHTSOURCE_CODES.Length; i++)
            {
                if (LIGHTSOURCE_CODES[i] == n)
                {
                    return LIGHTSOURCE_LIST[i];
                }
            }
            return null;
        }

    }
}
