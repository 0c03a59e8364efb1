/*
 * Turns sunrise and sunset times into day-long colour-temperature schedules by linear
 * interpolation along one of two fixed curves, and holds built-in per-city sunrise/sunset tables.
 * generateDaylightCCT_Type1 fills 24 hourly slots from whole-hour times, while
 * generateDaylightCCT_Type2 fills 48 half-hour slots from HHMM times. getCityDaylightCCT runs
 * Type2 on each of a city's triples to build a 12×48 grid. The per-city wrappers read the static
 * tables by name, and getCitySunriseSunsetTime reads them by index in OPTION_LIST order. All
 * members are static, and the tables are only read.
 */
namespace mivanor.jalrevo.configurator.engines.UICtrl
{
    using System;

    public class DaylightCCTTable
    {
        /// <summary>
        /// Fifteen points rise from 2700 to a 6700 plateau and fall back. Type1 spreads the daytime
        /// over their 14 gaps, so the end points are held before sunrise and after sunset.
        /// </summary>
        private static int[] CCT_TYPE1 = { 2700, 4700, 5200, 5700, 6200, 6700, 6700, 6700, 6700,
                    6700, 6200, 5700, 5200, 4700, 2700};
        /// <summary>
        /// Thirteen points with 12 gaps, peaking at 6700 in the middle. Type2 maps the daytime onto
        /// these gaps.
        /// </summary>
        private static int[] CCT_TYPE2 = { 2700, 3333, 3966, 4600, 5200, 5900, 6700, 5900, 5200,
                    4600, 3966, 3333, 2700};
        /// <summary>
        /// sunrise and sunset are compared directly with the hour slot 0–23. If sunset is not after
        /// sunrise, every slot falls into one of the first two branches, so the division below is
        /// never reached.
        /// </summary>
        public static int[] generateDaylightCCT_Type1(int sunrise, int sunset)
        {
            int[] CCT = new int[24];
            int dayTime = sunset - sunrise;
            for (int i = 0; i < 24; ++i)
            {
                if (i <= sunrise)
                    CCT[i] = CCT_TYPE1[0];
                else if (i >= sunset)
                    CCT[i] = CCT_TYPE1[CCT_TYPE1.Length - 1];
                else
                {
                    // Scales the hour's share of the daytime to the range 0..14. Since i < sunset,
                    // pos stays below 14, so cctIndex + 1 is at most 14. Example: sunrise 6,
                    // sunset 18 and i 7 give pos 14/12 ≈ 1.167 and index 1, and the value is 4700
                    // + 500 × 0.167 ≈ 4783.
                    float pos = (float)(i - sunrise) * 14.0f / (float)dayTime;
                    int cctIndex = (int)pos;
                    pos = ((float)CCT_TYPE1[cctIndex + 1] - (float)CCT_TYPE1[cctIndex]) * (pos - cctIndex) + CCT_TYPE1[cctIndex];
                    CCT[i] = (int)pos;
                }
            }

            return CCT;
        }

        /// <summary>
        /// Times are HHMM integers, such as 639 for 6:39. Slot i covers the half hour that starts
        /// at i/2 hours, plus 30 minutes when i is odd.
        /// </summary>
        public static int[] generateDaylightCCT_Type2(int sunrise, int sunset)
        {
            int pos_sunrise;
            int pos_sunset;
            // Maps a time to its half-hour slot: 639 gives 6×2+1 = 13, and 615 gives 12.
            if (sunrise % 100 >= 30)
                pos_sunrise = (sunrise / 100) * 2 + 1;
            else
                pos_sunrise = (sunrise / 100) * 2;
            if (sunset % 100 >= 30)
                pos_sunset = (sunset / 100) * 2 + 1;
            else
                pos_sunset = (sunset / 100) * 2;

            int[] CCT = new int[48];
            int dayTime = sunset - sunrise;
            for (int i = 0; i < 48; ++i)
            {
                if (i <= pos_sunrise)
                    CCT[i] = CCT_TYPE2[0];
                else if (i >= pos_sunset)
                    CCT[i] = CCT_TYPE2[CCT_TYPE2.Length - 1];
                else
                {
                    // Rebuilds the slot's start as HHMM (slot 13 → 630). Its distance from
                    // sunrise, taken on the HHMM numbers, is scaled by 12 gaps over sunset −
                    // sunrise. Example: sunrise 600, sunset 1800 and slot 13 give 30 × 12 / 1200 =
                    // 0.3.
                    float pos = (float)((((i >> 1) * 100) + ((i & 1) * 30) - sunrise) * (CCT_TYPE2.Length - 1)) / ((float)dayTime);
                    int iPos = (int)pos;
                    int diff = CCT_TYPE2[iPos + 1];
                    int low = CCT_TYPE2[iPos];
                    diff -= low;
                    // The step is truncated toward zero before it is added. Continuing the
                    // example, 633 × 0.3 = 189.9 becomes 189, and the slot gets 2889. On the
                    // falling half the negative step also truncates toward zero, which leaves
                    // values nearer the lower index.
                    diff = (int)(diff * (pos - iPos));
                    low += diff;
                    CCT[i] = low;
                }
            }

            return CCT;
        }
        // sunrise_sunset_date
        // [sunrise_0, sunset_0, sunlight_0]
        // [sunrise_1, sunset_1, sunlight_1]
        // [sunrise_2, sunset_2, sunlight_2]
        // [sunrise_3, sunset_3, sunlight_3]
        // [sunrise_4, sunset_4, sunlight_4]
        // [sunrise_5, sunset_5, sunlight_5]
        // [sunrise_6, sunset_6, sunlight_6]
        // [sunrise_7, sunset_7, sunlight_7]
        // [sunrise_8, sunset_8, sunlight_8]
        // [sunrise_9, sunset_9, sunlight_9]
        // [sunrise_10, sunset_10, sunlight_10]
        // [sunrise_11, sunset_11, sunlight_11]
        public static int[,] getCityDaylightCCT(int[] city)
        {
            // Builds one row per triple. city must hold at most 36 values, or i / 3 runs past row
            // 11. Rows without a triple stay 0, and the third value of each triple is not read.
            int[,] CCT = new int[12, 48];
            for (int i = 0; i < city.Length; i += 3)
            {
                int sunrise = city[i];
                int sunset = city[i + 1];
                // Some tables store sunset on a 12-hour clock (Beijing's 514), so values under
                // 1200 are moved to the afternoon (1714) before interpolation.
                if (sunset < 1200)
                    sunset += 1200;
                int[] onlyOneCCT = generateDaylightCCT_Type2(sunrise, sunset);
                for (int j = 0; j < onlyOneCCT.Length; ++j)
                    CCT[i / 3, j] = onlyOneCCT[j];
            }
            return CCT;
        }

        /// <summary>
        /// Each name's position matches OPTION_ARRAY_LIST, so the number before each name is the
        /// index that getCitySunriseSunsetTime expects.
        /// </summary>
        public static string[] OPTION_LIST = { "0 - Taipei", "1 - London", "2 - Berlin", "3 - Tokyo", "4 - Mosco", "5 - Beijing" };
        private static int[] CITY_SUN_TIME_TAIPEI = { 639, 1726, 1047,
                627, 1748, 1121,
                602, 1803, 1201,
                530, 1817, 1246,
                508, 1832, 1324,
                502, 1846, 1344,
                511, 1847, 1336,
                526, 1830, 1304,
                538, 1800, 1221,
                550, 1728, 1138,
                608, 1707, 1059,
                629, 1707, 1038};
        private static int[] CITY_SUN_TIME_TOKYO = { 649, 1651, 1003,
                627, 1723, 1056,
                551, 1749, 1158,
                507, 1814, 1307,
                435, 1840, 1405,
                423, 1859, 1437,
                435, 1859, 1424,
                458, 1833, 1335,
                522, 1751, 1229,
                545, 1708, 1122,
                615, 1636, 1021,
                641, 1630, 949};
        /// <summary>
        /// Unlike the Taipei and Tokyo tables, this table and the London, Mosco and Berlin tables
        /// give sunset under 1200, and both readers add 1200 to such values.
        /// </summary>
        private static int[] CITY_SUN_TIME_BEIJING = { 732, 514, 942,
                706, 550, 1045,
                625, 621, 1156,
                535, 653, 1317,
                458, 723, 1425,
                443, 745, 1502,
                456, 744, 1448,
                524, 713, 1349,
                553, 626, 1233,
                622, 537, 1115,
                657, 500, 1003,
                726, 451, 925};
        private static int[] CITY_SUN_TIME_LONDON = { 757, 422, 825,
                712, 516, 1004,
                613, 605, 1153,
                603, 758, 1355,
                506, 847, 1540,
                440, 921, 1641,
                458, 914, 1615,
                544, 826, 1442,
                633, 718, 1245,
                722, 610, 1048,
                716, 413, 857,
                757, 353, 756};
        private static int[] CITY_SUN_TIME_MOSCO = { 847, 430, 743,
                752, 534, 942,
                643, 633, 1150,
                523, 736, 1413,
                415, 835, 1620,
                341, 918, 1736,
                403, 907, 1704,
                459, 809, 1510,
                559, 650, 1252,
                657, 532, 1035,
                802, 426, 824,
                850, 358, 708};
        private static int[] CITY_SUN_TIME_BERLIN = { 807, 423, 816,
                720, 519, 959,
                619, 611, 1152,
                607, 805, 1359,
                508, 857, 1549,
                440, 933, 1653,
                459, 925, 1626,
                546, 835, 1448,
                638, 724, 1246,
                729, 614, 1045,
                725, 416, 850,
                808, 354, 746};

        private static Object[] OPTION_ARRAY_LIST = { CITY_SUN_TIME_TAIPEI,
                CITY_SUN_TIME_LONDON,
                CITY_SUN_TIME_BERLIN,
                CITY_SUN_TIME_TOKYO,
                CITY_SUN_TIME_MOSCO,
                CITY_SUN_TIME_BEIJING
            };
        public static int[,] getCityDaylightCCT_Taipei()
        {
            return getCityDaylightCCT(CITY_SUN_TIME_TAIPEI);
        }

        public static int[,] getCityDaylightCCT_Tokyo()
        {
            return getCityDaylightCCT(CITY_SUN_TIME_TOKYO);
        }

        public static int[,] getCityDaylightCCT_Beijing()
        {
            return getCityDaylightCCT(CITY_SUN_TIME_BEIJING);
        }

        public static int[,] getCityDaylightCCT_London()
        {
            return getCityDaylightCCT(CITY_SUN_TIME_LONDON);
        }

        public static int[,] getCityDaylightCCT_Mosco()
        {
            return getCityDaylightCCT(CITY_SUN_TIME_MOSCO);
        }

        public static int[,] getCityDaylightCCT_Berlin()
        {
            return getCityDaylightCCT(CITY_SUN_TIME_BERLIN);
        }
        public static int[] getCitySunriseSunsetTime(int index)
        {
            // An out-of-range index returns null rather than throwing, so callers must check the
            // result.
            if (index < 0 || index >= OPTION_ARRAY_LIST.Length)
                return null;
            int[] city = (int[])OPTION_ARRAY_LIST[index];
            // Copies into a fresh array so that the sunset normalisation below leaves the shared
            // static table unchanged. The third value is copied as is.
            int[] CITY_TIME = new int[city.Length];
            for (int i = 0; i < city.Length; i += 3)
            {
                CITY_TIME[i] = city[i];
                CITY_TIME[i + 1] = city[i + 1];
                CITY_TIME[i + 2] = city[i + 2];
                if (CITY_TIME[i + 1] < 1200)
                    CITY_TIME[i + 1] += 1200;
            }
            return CITY_TIME;
        }
    }
}
