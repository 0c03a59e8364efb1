/*
 * Holds DALI bus signal measurements (voltages, ratings and sixteen timing values) and saves them
 * as one comma-separated line that deserializeSave parses back.
 */
using System;

namespace mivanor.jalrevo.dali.objs
{
    public class DALISignalQualityInfo
    {
	/// <summary>
	/// Serialization reads and writes exactly indexes 0 to 15, so this array must hold at least
	/// sixteen entries.
	/// </summary>
	public int[] SingalTimings = new int[16];
        public int	SignalVoltageHigh=0;
	public int	SignalVoltageLow=0;
	public int	SignalVoltageRating=0;//p431 page of 206, 1 - 2V ; 2 - 3V ; 3 - 5V ; 4 - 10V ;
	public int	SignalTimingRating=0;//Timing measured in E3-E4 is rated as 0 - Uncertain; 1 - Very good; 2 - better then Rated; 3 - rated; 4 - not as rated.
	public int SignalTimingWorse=0; //worst value of all margins

        public string serializeSave()
        {
            // Produces 21 fields: the five scalars in declaration order, then the sixteen timings.
            return SignalVoltageHigh.ToString() + "," + SignalVoltageLow.ToString() + "," + SignalVoltageRating.ToString() + "," +
                SignalTimingRating.ToString() + "," + SignalTimingWorse.ToString()
                + "," + SingalTimings[0].ToString()
                + "," + SingalTimings[1].ToString()
                + "," + SingalTimings[2].ToString()
                + "," + SingalTimings[3].ToString()
                + "," + SingalTimings[4].ToString()
                + "," + SingalTimings[5].ToString()
                + "," + SingalTimings[6].ToString()
                + "," + SingalTimings[7].ToString()
                + "," + SingalTimings[8].ToString()
                + "," + SingalTimings[9].ToString()
                + "," + SingalTimings[10].ToString()
                + "," + SingalTimings[11].ToString()
                + "," + SingalTimings[12].ToString()
                + "," + SingalTimings[13].ToString()
                + "," + SingalTimings[14].ToString()
                + "," + SingalTimings[15].ToString();
        }
        public void deserializeSave(string str)
        {
            string[] ss = str.Split(',');
            // A line with fewer than 21 fields leaves every value unchanged; extra fields are
            // ignored.
            if (ss.Length < 21) return;
            int n = 0;
            // Each field that fails to parse keeps its previous value rather than resetting to
            // zero.
            if (int.TryParse(ss[0], out n))
            {
                SignalVoltageHigh = n;
            }
            if (int.TryParse(ss[1], out n))
            {
                SignalVoltageLow = n;
            }
            if (int.TryParse(ss[2], out n))
            {
                SignalVoltageRating = n;
            }
            if (int.TryParse(ss[3], out n))
            {
                SignalTimingRating = n;
            }
            if (int.TryParse(ss[4], out n))
            {
                SignalTimingWorse = n;
            }
            // Timings start at field 5, so timing i comes from ss[i + 5].
            for(int i = 0; i < 16; i++)
            {
                if (int.TryParse(ss[i+5], out n))
                {
                    SingalTimings[i] = n;
                }
            }
        }
    }
}
