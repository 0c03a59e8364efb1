/*
 * Turns DALI numeric codes into display text and parses colour-temperature text back into numbers.
 * Type and light-source names are found by searching a code table held elsewhere and using the
 * matching index in a local name array. Arc-level and colour-temperature text follows the global
 * display flags in CommonAttributes, so the same value can render differently when those flags
 * change.
 */
using System;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.configurator.util
{
    public class DALITypeTexts
    {
        public DALITypeTexts()
        {
        }
        /// <summary>
        /// Each name array is indexed in parallel with a code array held elsewhere. The order and
        /// length of each pair must match, or lookups return the wrong name or go out of range.
        /// </summary>
        public static string[] GearTypeNames = new string[] {
            "Fluorescent Lamps", "Emergency Lighting", "HID lamps", "Low Voltage Halogen Lamps",
            "Incandescent Lamps", "DALI to Analog", "Light-Emitting Diodes", "On/Off Switch/Relay", "Color Lamps",
            "Thermal Gear","Dimming Curve", "Thermal Lamp", "DALI Bus Power Supplier", "Luminaire Ext-Info","Energy Report","Diagnostics & Maintenance"
        };
        public static string[] GebelnoVanSourceNames = new string[] {
            "fluorescent lamps","HID lamps","low voltage halogen lamps","incandescent lamps","light-emitting diodes",
            "OLED","Others","Unknown","No Light Source","Multiple Light Source"
        };

        public static string[] InstanceTypeName = new string[] {
            "Generic","Push-Switch","Absolute Input","Occupancy","Light Sensor","Color Sensor","General Sensor"
        };
        public static string[] FeatureTypeName = new string[] {
            "Feedback","Manual Config"
        };
        /// <summary>
        /// Searches linearly for fno and returns the feature name at the same index. Codes that are
        /// not in the table fall through to UNKNOWN.
        /// </summary>
        public static string getFeatureDisplayName (int fno)
        {
            for (int i = 0; i < DALI103InputInstance.FeatureTypeNo.Length; i ++)
            {
                if (DALI103InputInstance.FeatureTypeNo[i] == fno)
                    return FeatureTypeName[i];
            }
            // UNKNOWN is a static field declared further down, but it is already set when this
            // method runs, because static field initialisers complete before any static member is
            // used.
            return UNKNOWN;
        }
        public static string getInstanceTypeDisplayName(int mTYPE)
        {
            for (int i = 0; i < DALI103InputInstance.InstanceTypeNo.Length; i ++)
            {
                if (DALI103InputInstance.InstanceTypeNo[i] == mTYPE)
                    return InstanceTypeName[i];
            }
            return UNKNOWN;
        }
        public static string UNKNOWN = "unknown";

        public static string getGearTypeName(int n)
        {
            for (int i = 0; i < DALIGearTypes.DEVICETYPE_CODES.Length; i ++)
            {
                if (DALIGearTypes.DEVICETYPE_CODES[i] == n)
                    return GearTypeNames[i];
            }
            // Unlike the feature and instance lookups, an unmatched code gives null here rather
            // than UNKNOWN, so callers must handle null.
            return null;
        }

        public static string getLightSourceName(int n)
        {
            for (int i = 0; i < DALIGebelnoVanSources.LIGHTSOURCE_CODES.Length; i++)
            {
                if (DALIGebelnoVanSources.LIGHTSOURCE_CODES[i] == n)
                    return GebelnoVanSourceNames[i];
            }
            return null;
        }
        public static string getArcDisplayText(int arclv)
        {
            // Only levels 0 through 254 are shown. Negative values and values of 255 or above
            // display as "---".
            if (arclv < 0 || arclv >= 255)
                return "---";
            if (CommonAttributes.DALI_DisplayInArcLevel)
                return arclv.ToString();
            return DALI102Gear.getDimmingPercentageInText(arclv);
        }

        /// <summary>
        /// For power-on levels, an out-of-range value is shown as "Unchange" instead of "---".
        /// </summary>
        public static string getPowerOnDisplayText(int arclv)
        {
            if (arclv < 0 || arclv >= 255)
                return "Unchange";
            if (CommonAttributes.DALI_DisplayInArcLevel)
                return arclv.ToString();
            return DALI102Gear.getDimmingPercentageInText(arclv);
        }

        public static string getCCTDisplayText(int arclv)
        {
            if (CommonAttributes.DALI_DisplayInMireds)
                return arclv.ToString() + "M";
            // In kelvin mode, 0 and 0xFFFF are shown as "?" because they cannot be converted. The
            // check also prevents a division by zero.
            if (arclv == 0 || arclv == 0xFFFF)
                return "?";
            // Converts mireds to kelvin with integer division. For example, 250 gives 4000, and
            // 333 gives 3003.
            arclv = 1000000 / arclv;
            return arclv.ToString() + "K";
        }

        /// <summary>
        /// Returns mireds, with 65535 for "?", "---", text that cannot be parsed, or zero kelvin.
        /// The input must not be null, because the EndsWith calls would throw. An empty string
        /// fails to parse and also gives 65535.
        /// </summary>
        public static int getCCTByString(string txtVl)
        {
            int arclv;
            if (txtVl == "?" || txtVl == "---")
            {
                return 65535;
            }
            else if (txtVl.EndsWith("k") || txtVl.EndsWith("K"))
            {
                if (!int.TryParse(txtVl.Substring(0, txtVl.Length - 1), out arclv))
                    return 65535;
                if (arclv == 0)
                    return 65535;
                // A K suffix is read as kelvin and converted. For example, "2700K" gives 1000000 /
                // 2700 = 370.
                arclv = 1000000 / arclv;
            }
            else if (txtVl.EndsWith("m") || txtVl.EndsWith("M"))
            {
                if (!int.TryParse(txtVl.Substring(0, txtVl.Length - 1), out arclv))
                    return 65535;
            }
            else
            {
                if (!int.TryParse(txtVl, out arclv))
                    return 65535;
                // A bare number is read in the current display unit: as mireds when
                // DALI_DisplayInMireds is set, otherwise as kelvin and converted.
                if (!CommonAttributes.DALI_DisplayInMireds)
                {
                    if (arclv == 0)
                        return 65535;
                    arclv = 1000000 / arclv;
                }
            }
            return arclv;
        }
    }
}
