/*
 * Formats energy, power, lumen-hour and carbon amounts as text, choosing the unit prefix by
 * magnitude; the first three step up at 2000 and 2,000,000 rather than at 1000, so small thousands
 * keep their base unit.
 */
using System;
using System.Windows.Forms;

namespace mivanor.jalrevo.uipages.simpleui.util
{
    public class DisplayTextFormat
    {
        /* 显示能量 */
        public static String convertEnergy(double tout)
        {
            // Values under 2000 stay in base units, so 1999 shows as 1999.00WH while 2000 shows as
            // 2.00KWH.
            if (tout < 2000d)
                return tout.ToString("0.00") + "WH";

            // From 2000 up to just under 2,000,000 the value is shown in thousands, e.g. 1500000
            // gives 1500.00KWH.
            if (tout < 2000000)
                return (tout / 1000d).ToString("0.00") + "KWH";

            // Values from 2,000,000 upward are divided by a million, so 2500000 gives 2.50MWH.
            return (tout / 1000000d).ToString("0.00") + "MWH";
        }

        /* 显示功率 */
        public static String convertPower(double tout)
        {
            if (tout < 2000d)
                return tout.ToString("0.00") + "W";

            if (tout < 2000000)
                return (tout / 1000d).ToString("0.00") + "KW";

            return (tout / 1000000d).ToString("0.00") + "MW";
        }

        /// <summary>
        /// Uses the same thresholds as convertEnergy, so 3500 shows as 3.50KlmH.
        /// </summary>
        public static String convertLumenHour(double tout)
        {
            if (tout < 2000d)
                return tout.ToString("0.00") + "lmH";

            if (tout < 2000000)
                return (tout / 1000d).ToString("0.00") + "KlmH";

            return (tout / 1000000d).ToString("0.00") + "MlmH";
        }

        public static String convertCarton(double curCo2Today)
        {
            // Input is in grams. Negative values show as a placeholder; 0 shows as 0.000g, 0.05 as
            // 50.000mg, and 250000 as 0.25T.
            if (curCo2Today < 0)
                return "---";
            else if (curCo2Today > 0 && curCo2Today < 0.1)
                return (curCo2Today * 1000).ToString("0.000") + "mg";
            else if (curCo2Today < 100)
                return (curCo2Today ).ToString("0.000") + "g";
            else if (curCo2Today < 1000)
                return (curCo2Today).ToString("0.00") + "g";
            else if (curCo2Today < 100000)
                return (curCo2Today / 1000).ToString("0.0") + "kg";
            else if (curCo2Today < 1000000)
                return (curCo2Today / 1000000).ToString("0.00") + "T";

            // Values of 1,000,000 grams and more show one decimal in tonnes, e.g. 2500000 gives
            // 2.5T.
            return (curCo2Today / 1000000).ToString("0.0") + "T";
        }
    }



}
