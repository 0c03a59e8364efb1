using mivanor.jalrevo.dali.ems;
using System.Collections.Generic;

namespace mivanor.jalrevo.uipages.simpleui.util
{
    /// <summary>
    /// What ChartDrawer.drawDailyAnalysis draws and how: the summaries, the chart codes to show,
    /// the sizes and margins, and the value ranges it keeps between calls.
    /// </summary>
    public class ChartDrawerAttributes
    {
        public List<EMSSummaryData> anas = new List<EMSSummaryData>();
        /// <summary>
        /// Chart codes, one display slot each; see ChartDrawer.ChartTextString.
        /// </summary>
        public int[] disLines = new int[0];
        public int maxDisplay = 24;
        public bool HourChart = false;

        public int allChartWidth, allChartHeight;
        public int leftMargin, rightMargin, topMargin, bottomMargin;
        /// <summary>
        /// Worked out by drawDailyAnalysis from the sizes above.
        /// </summary>
        public int usedDotWidth, usedRightMargin, usedChartHeight;

        /// <summary>
        /// Per-slot ranges, and the shared temperature and energy ranges.
        /// </summary>
        public double[] highest = new double[0];
        public double[] lowest = new double[0];
        public double tmpHighest, tmpLowest, pwhHighest, pwhLowest;

        /// <summary>
        /// These start off, as their menu items do.
        /// </summary>
        public bool AutoChangeRange = false;
        public bool PileUpPower = false;
        public bool ShowCO2 = false;
        public bool AnalysisDisableFilter = false;
        /// <summary>
        /// kg of CO2 per kWh, as the energy manager settings give it; 0.5 when they hold no number,
        /// as on the energy page.
        /// </summary>
        public double CO2Rate
        {
            get
            {
                double rate;
                return double.TryParse(ConfigurationFile.EnergyManagerParameters.CO2eKW, out rate) ? rate : 0.5;
            }
        }
    }
}
