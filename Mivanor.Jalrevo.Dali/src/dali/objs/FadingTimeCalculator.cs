/*
 * Builds a sorted table of fade-time choices and finds the entry matching or just exceeding a
 * requested time in seconds. Each entry keeps its text, its parsed value, a source number naming
 * the table it came from, and its level within that table. initCaculator fills the shared list
 * once and sorts it. Each find method calls initCaculator first, then searches the list in
 * ascending order, so the first hit is the smallest suitable time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace mivanor.jalrevo.dali.objs
{
    public class FadingTimeCalculator
    {

        /// <summary>
        /// Sixteen labels, indexed by fade rate 0 to 15.
        /// </summary>
        public static readonly string[] FadeRate = new string[]{
        "0 (N/A)"
        ,"1 (357 steps/s)"
        ,"2 (253 steps/s)"
        ,"3 (178 steps/s)"
        ,"4 (126 steps/s)"
        ,"5 (89 steps/s)"
        ,"6 (63 steps/s)"
        ,"7 (44 steps/s)"
        ,"8 (31 steps/s)"
        ,"9 (22 steps/s)"
        ,"10 (15.8 steps/s)"
        ,"11 (11.18 steps/s)"
        ,"12 (7.90 steps/s)"
        ,"13 (5.59 steps/s)"
        ,"14 (3.95 steps/s)"
        ,"15 (2.79 steps/s)"
        };
        public static readonly string[] FadeTime = new string[]{
        "0"
        ,"0.707"
        ,"1.000"
        ,"1.414"
        ,"2.000"
        ,"2.828"
        ,"4.000"
        ,"5.657"
        ,"8.000"
        ,"11.31"
        ,"16.00"
        ,"22.62"
        ,"32.00"
        ,"45.25"
        ,"64.00"
        ,"90.51"};
        /// <summary>
        /// Source 0: sixteen levels whose seconds double every two steps, starting from 0.707 at
        /// level 1.
        /// </summary>
        public static readonly string[] FadingTimeLv = new string[]{
            "0"
        ,"0.707"
        ,"1.000"
        ,"1.414"
        ,"2.000"
        ,"2.828"
        ,"4.000"
        ,"5.657"
        ,"8.000"
        ,"11.31"
        ,"16.00"
        ,"22.62"
        ,"32.00"
        ,"45.25"
        ,"64.00"
        ,"90.51"
        };
        /// <summary>
        /// Source 1: 28 levels in 25 ms steps, from 0 to 0.675 seconds.
        /// </summary>
        public static readonly string[] FastFadeTimeLv = new string[]{
            "0"
        ,"0.025"
        ,"0.050"
        ,"0.075"
        ,"0.100"
        ,"0.125"
        ,"0.150"
        ,"0.175"
        ,"0.200"
        ,"0.225"
        ,"0.250"
        ,"0.275"
        ,"0.300"
        ,"0.325"
        ,"0.350"
        ,"0.375"
        ,"0.400"
        ,"0.425"
        ,"0.450"
        ,"0.475"
        ,"0.500"
        ,"0.525"
        ,"0.550"
        ,"0.575"
        ,"0.600"
        ,"0.625"
        ,"0.650"
        ,"0.675"
        };
        /// <summary>
        /// Shared by every lookup. After initCaculator it holds 108 entries: 16 from source 0, 28
        /// from source 1, and 16 each from sources 2 to 5.
        /// </summary>
        private static List<FadingTimeCalculator> fadingTimeList = new List<FadingTimeCalculator>();
        public readonly string stFadingTime;
        public readonly double dbFadingTime;
        public readonly int source;
        public readonly int lv;

        public static void initCaculator()
        {
            // The count check makes later calls return at once; it also stops the recursion when
            // sortList calls back into initCaculator.
            if (fadingTimeList.Count > 0) return;
            for(int i = 0; i < FadingTimeLv.Length; i++)
            {
                fadingTimeList.Add(new FadingTimeCalculator(FadingTimeLv[i], 0,i));
            }
            for (int i = 0; i < FastFadeTimeLv.Length; i++)
            {
                fadingTimeList.Add(new FadingTimeCalculator(FastFadeTimeLv[i],1, i));
            }
            // Sources 2 to 5 are generated: level i means (i + 1) times 0.1, 1, 10 or 60 seconds,
            // so source 4 level 2 is 30 seconds.
            for (int i = 0; i < 16; i++)
            {
                fadingTimeList.Add(new FadingTimeCalculator((0.1 * (i + 1)).ToString("F3"), 2, i));
            }
            for (int i = 0; i < 16; i++)
            {
                fadingTimeList.Add(new FadingTimeCalculator((1.0 * (i + 1)).ToString("F3"), 3, i));
            }
            for (int i = 0; i < 16; i++)
            {
                fadingTimeList.Add(new FadingTimeCalculator((10.0 * (i + 1)).ToString("F3"), 4, i));
            }
            for (int i = 0; i < 16; i++)
            {
                fadingTimeList.Add(new FadingTimeCalculator((60.0 * (i + 1)).ToString("F3"), 5, i));
            }
            // Must run after the list is filled, since sortList calls initCaculator and would
            // recurse without end on an empty list.
            sortList(fadingTimeList);
        }
        public FadingTimeCalculator(string ft,int srv, int slv)
        {
            stFadingTime = ft;
            // A string that does not parse leaves dbFadingTime at 0.
            double.TryParse(ft, out dbFadingTime);
            source = srv;
            lv = slv;
        }

        /// <summary>
        /// Exchange sort in place, ascending by seconds, with the lower source first on equal
        /// times; it returns the same list object.
        /// </summary>
        public static List<FadingTimeCalculator> sortList(List<FadingTimeCalculator> src)
        {
            initCaculator();
            for (int i = 0; i < src.Count; i++)
            {
                for (int j = i+1; j < src.Count; j++)
                {
                    if (src[i].dbFadingTime > src[j].dbFadingTime 
                        || (src[i].dbFadingTime == src[j].dbFadingTime && src[i].source > src[j].source)
                        )
                    {
                        FadingTimeCalculator tmp = src[i];
                        src[i] = src[j];
                        src[j] = tmp;
                    }
                }
            }
            return src;
        }


        /// <summary>
        /// Parse failure or zero returns null. Otherwise an exact text or value match wins, then
        /// the first larger allowed value, then the largest allowed entry; an empty allowTps gives
        /// null. Example: "3" with {0} has no exact match and returns source 0 level 6, "4.000";
        /// with {0,3} it returns source 3 level 2, value 3.
        /// </summary>
        public static FadingTimeCalculator findSourceDALI(string lv,int[] allowTps)
        {
            initCaculator();
            double n;
            if (!double.TryParse(lv,out n))
            {
                return null;
            }
            if(n == 0) return null;
            foreach (var ftc in fadingTimeList)
            {
                if (allowTps.Contains(ftc.source))
                {
                    // Equal values are ordered by source, so "0.1" with sources 1 and 2 allowed
                    // finds source 1 level 4 before source 2 level 0.
                    if (ftc.stFadingTime == lv || ftc.dbFadingTime == n)
                    {
                        return ftc;
                    }
                }
            }
            for (int i = 0; i < fadingTimeList.Count; i++)
            {
                if (allowTps.Contains(fadingTimeList[i].source))
                {
                    if (fadingTimeList[i].dbFadingTime > n)
                    {
                        return fadingTimeList[i];
                    }
                }
            }
            for (int i = fadingTimeList.Count-1; i >=0; i--)
            {
                if (allowTps.Contains(fadingTimeList[i].source))
                {
                    return fadingTimeList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Same search as findSourceDALI, restricted to sources 0 and 1; above 90.51 seconds it
        /// falls back to source 0 level 15.
        /// </summary>
        public static FadingTimeCalculator findSourceDALI1(string lv)
        {
            initCaculator();
            double n;
            if (!double.TryParse(lv, out n))
            {
                return null;
            }
            if (n == 0) return null;
            foreach (var ftc in fadingTimeList)
            {
                if (ftc.source <= 1)
                {
                    if (ftc.stFadingTime == lv || ftc.dbFadingTime == n)
                    {
                        return ftc;
                    }
                }
            }
            for (int i = 0; i < fadingTimeList.Count; i++)
            {
                if (fadingTimeList[i].source <= 1)
                {
                    if (fadingTimeList[i].dbFadingTime > n)
                    {
                        return fadingTimeList[i];
                    }
                }
            }
            for (int i = fadingTimeList.Count - 1; i >= 0; i--)
            {
                if (fadingTimeList[i].source <= 1)
                {
                    return fadingTimeList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Searches all sources; a time above every entry returns the last one, source 5 level 15
        /// at 960 seconds.
        /// </summary>
        public static FadingTimeCalculator findSourceDALI2(string lv)
        {
            initCaculator();
            double n;
            if (!double.TryParse(lv, out n))
            {
                return null;
            }
            if (n == 0) return null;
            foreach (var ftc in fadingTimeList)
            {
                {
                    if (ftc.stFadingTime == lv || ftc.dbFadingTime == n)
                    {
                        return ftc;
                    }
                }
            }
            for (int i = 0; i < fadingTimeList.Count; i++)
            {
                {
                    if (fadingTimeList[i].dbFadingTime > n)
                    {
                        return fadingTimeList[i];
                    }
                }
            }
            return fadingTimeList[fadingTimeList.Count - 1];
        }
    }
}
