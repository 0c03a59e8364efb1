/*
 * Renders energy-monitoring summaries into System.Drawing bitmaps: two semicircular gauges for
 * input voltage and driver temperature, concentric ring pies for power shares, fixed-slot bar and
 * line charts, and a multi-series analysis chart driven by a ChartDrawerAttributes object. Each
 * drawing method takes a caller-owned Bitmap, opens its own Graphics on it and disposes that
 * Graphics before returning. Colors live in public static fields. Brushes are built fresh from
 * them on each call, while pens are cached and only take up color changes after reloadPenBrush
 * runs. The gauge background is built once by initCommonData and kept in a static bitmap that
 * drawMainInputPie copies before drawing its needles. Several methods write corrected values back
 * into the summary objects passed to them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;

using mivanor.jalrevo.dali.ems;


namespace mivanor.jalrevo.uipages.simpleui.util
{
    /// <summary>
    /// Holds only static members, so all palette, pen and cache state is shared by every caller in
    /// the process.
    /// </summary>
    public class ChartDrawer
    {
        /// <summary>
        /// Number of slots in the fixed-width charts, 24 × 4 = 96. The chart methods use it both to
        /// size each slot and to cap how many summary entries they draw, so entries past index 95
        /// are not drawn.
        /// </summary>
        public static int LinePerChart = 24 * 4;

        /// <summary>
        /// Mutable palette shared by every chart. The brush helpers read these fields on each call,
        /// so a change shows at once in filled areas. The cached pens copy the colors when they are
        /// built, so they keep the old colors until reloadPenBrush is called. Background_B is also
        /// the color made transparent in the gauge and pie bitmaps.
        /// </summary>
        public static Color
            Background_B = Color.FromArgb(67, 71, 74),
            TextLineColor_B = Color.FromArgb(255, 255, 255),
            ChartColorA1_B = Color.FromArgb(211, 211, 211), // basic chart
            ChartColorA2_B = Color.FromArgb(0, 100, 0), // basic chart
            ChartColorA3_B = Color.FromArgb(34, 177, 76), // basic chart
            ChartColorA4_B = Color.FromArgb(255, 192, 203), // basic chart
            ChartColorA5_B = Color.FromArgb(0, 123, 255), // basic chart
            ChartInputA1_B = Color.FromArgb(230, 221, 0), // basic chart
            ChartInputA2_B = Color.FromArgb(34, 177, 76), // basic chart
            ChartInputA3_B = Color.FromArgb(230, 32, 32), // basic chart
            LineColorA1_B = Color.FromArgb(255, 255, 255), // line thin
            LineColorA2_B = Color.FromArgb(255, 251, 0), // line thin
            LineColorA3_B = Color.FromArgb(0, 255, 0), // line thin
            LineColorA4_B = Color.FromArgb(255, 0, 0), // line thin
            ChartColorB1_B = Color.FromArgb(0, 162, 232), // basic chart
            LineColorB1_B = Color.FromArgb(255, 251, 0), // line thin
            LineColorB2_H_B = Color.FromArgb(255, 0, 0),  // line thin
            LineColorB3_C_B = Color.FromArgb(0, 255, 0);  // line thin

        /// <summary>
        /// Optional custom palette for analysis series, read only by reloadPenBrush. When it is
        /// empty the seven default pens are rebuilt; otherwise one 3-pixel pen is made per entry.
        /// </summary>
        public static Color[] AnalysisColorList = {
        };

        /// <summary>
        /// Legend captions for the analysis chart, indexed by series code: drawDailyAnalysis shows
        /// code n with ChartTextString[n], so codes 0 to 34 must stay aligned with this 35-entry
        /// order if entries are added or moved.
        /// </summary>
        public static readonly string[] ChartTextString = {
            "Input V", "Input WH", "Input VAH", "Input W", "Input VA", "Input Hz",
            "Output WH", "Output lmH", "Output V", "Output I", "Output W",
            "Driver T", "Driver T@p", "Driver T@b",
            "Input MaxW", "Driver MaxW", "Output MaxW", "Max lmH",
            "Repower Count", "Light-on Count", "Driver Time", "Lum. Time",
            "Active Count", "Offline Count", "CCT", "Power Factor",
            "Standby WH", "Standby W", "C.Loss WH", "C.Loss W",
            "Acive. Drivers", "Offline Drivers", "Lighted Drivers", "Repowered Drivers", "Dim Level"
        };

        /// <summary>
        /// Captions that replace the energy captions when ShowCO2 is set: index 0 stands in for
        /// code 1, 1 for code 6, 2 for code 26 and 3 for code 28.
        /// </summary>
        public static readonly string[] ChartTextStringCo2 = {
            "Input CO2", "Output CO2", "Standby CO2", "C.Loss CO2"
        };

        /// <summary>
        /// Each brush helper returns a new SolidBrush from the current color field, so callers
        /// always get the latest palette; this class neither caches nor disposes these brushes.
        /// </summary>
        private static SolidBrush brushBackground() { return new SolidBrush(Background_B); }

        /// <summary>
        /// Public because the text and axis color is also needed outside this class; both string
        /// helpers take their text brush from here.
        /// </summary>
        public static SolidBrush brushTextLine() { return new SolidBrush(TextLineColor_B); }

        /// <summary>
        /// Apparent VA fill, painted first in each slot of drawMainPowerChart so the other power
        /// bars lie on top of it.
        /// </summary>
        private static SolidBrush brushPWApparent() { return new SolidBrush(ChartColorA1_B); }

        private static SolidBrush brushPWInput() { return new SolidBrush(ChartColorA2_B); }

        private static SolidBrush brushPWOutput() { return new SolidBrush(ChartColorA3_B); }

        private static SolidBrush brushPWStandby() { return new SolidBrush(ChartColorA4_B); }

        /// <summary>
        /// The three input-state colors fill the under, normal and over zones of the gauges in
        /// initCommonData and give the end points of the color blends between zones.
        /// </summary>
        private static SolidBrush brushInputUnder() { return new SolidBrush(ChartInputA1_B); }

        private static SolidBrush brushInputNormal() { return new SolidBrush(ChartInputA2_B); }

        private static SolidBrush brushInputOver() { return new SolidBrush(ChartInputA3_B); }

        private static SolidBrush brushINPVoltage() { return new SolidBrush(LineColorA1_B); }

        private static SolidBrush brushINPFreq() { return new SolidBrush(LineColorA2_B); }

        private static SolidBrush brushINPPF() { return new SolidBrush(LineColorA3_B); }

        private static SolidBrush brushINPDrTemp() { return new SolidBrush(LineColorA4_B); }

        /// <summary>
        /// Bar fill shared by the usage charts.
        /// </summary>
        private static SolidBrush brushChartB1() { return new SolidBrush(ChartColorB1_B); }

        private static SolidBrush brushLineB1() { return new SolidBrush(LineColorB1_B); }



        /// <summary>
        /// Cached pens built once from the palette. reloadPenBrush replaces them with new objects,
        /// so changing a color field alone does not reach them.
        /// </summary>
        private static Pen penBackground = new Pen(Background_B);

        private static Pen penTextLine = new Pen(TextLineColor_B);

        /// <summary>
        /// Two-pixel legend strokes for the power chart, in the same colors as its bar fills.
        /// </summary>
        private static Pen penPWApparent = new Pen(ChartColorA1_B, 2);

        private static Pen penPWInput = new Pen(ChartColorA2_B, 2);

        private static Pen penPWOutput = new Pen(ChartColorA3_B, 2);

        private static Pen penPWStandby = new Pen(ChartColorA4_B, 2);

        private static Pen penInputUnder = new Pen(ChartInputA1_B, 2);

        private static Pen penInputNormal = new Pen(ChartInputA2_B, 2);

        private static Pen penInputOver = new Pen(ChartInputA3_B, 2);

        /// <summary>
        /// Default series pens for the analysis chart, seven colors at 3 pixels. Series index i
        /// uses AnalysisPens[i % Length], so series 7 repeats the color of series 0.
        /// </summary>
        private static Pen[] AnalysisPens = {
            new Pen(ChartColorA2_B, 3),
            new Pen(ChartColorA3_B, 3),
            new Pen(ChartColorA4_B, 3),
            new Pen(ChartColorA1_B, 3),
            new Pen(ChartInputA1_B, 3),
            new Pen(ChartInputA2_B, 3),
            new Pen(ChartInputA3_B, 3),
        };

        /// <summary>
        /// Pens for the four traces of drawMainInputChart and for their legend strokes.
        /// </summary>
        private static Pen penINPVoltage = new Pen(LineColorA1_B, 2);

        private static Pen penINPFreq = new Pen(LineColorA2_B, 2);

        private static Pen penINPPF = new Pen(LineColorA3_B, 2);

        private static Pen penINPDrTemp = new Pen(LineColorA4_B, 2);

        private static Pen penChartB1 = new Pen(ChartColorB1_B);

        /// <summary>
        /// Color-value trace in drawDimmingLvUsage.
        /// </summary>
        private static Pen penLineB1 = new Pen(LineColorB1_B, 2);

        /// <summary>
        /// Needle pens for drawMainInputPie. The 5-pixel background-colored stroke is drawn first
        /// and slightly longer, then the 3-pixel text-colored stroke on top, which leaves a dark
        /// outline around each needle.
        /// </summary>
        private static Pen penDirectPinB1 = new Pen(TextLineColor_B, 3);

        private static Pen penRevDirectPinB1 = new Pen(Background_B, 5);

        /// <summary>
        /// Trace of the highest driver temperature in drawTemperatureUsage.
        /// </summary>
        private static Pen penLineB2_Hot = new Pen(LineColorB2_H_B, 2);

        private static Pen penLineB3_Cold = new Pen(LineColorB3_C_B, 2);

        /// <summary>
        /// Font for every label drawn by the two string helpers; reloadPenBrush rebuilds it.
        /// </summary>
        public static Font footNoteFont = new Font(SystemFonts.DefaultFont.FontFamily, 10, FontStyle.Bold);

        /// <summary>
        /// A larger public font; reloadPenBrush does not rebuild this one.
        /// </summary>
        public static Font footNoteFont2 = new Font(SystemFonts.IconTitleFont.FontFamily, 12);

        /// <summary>
        /// Gauge background cache, filled by initCommonData on first use. While it is non-null
        /// initCommonData returns at once, so the size and base voltage of the first call fix this
        /// image for the rest of the process.
        /// </summary>
        private static Bitmap MainInputBitMap = null;


        /// <summary>
        /// Rebuilds every cached pen and footNoteFont from the current color fields. Call it after
        /// changing any palette field or AnalysisColorList so lines and legends match the
        /// brush-filled areas, which pick up changes without it.
        /// </summary>
        public static void reloadPenBrush()
        {
            penBackground = new Pen(Background_B);

            penTextLine = new Pen(TextLineColor_B);

            penPWApparent = new Pen(ChartColorA1_B, 2);

            penPWInput = new Pen(ChartColorA2_B, 2);

            penPWOutput = new Pen(ChartColorA3_B, 2);

            penPWStandby = new Pen(ChartColorA4_B, 2);

            penInputUnder = new Pen(ChartInputA1_B, 2);

            penInputNormal = new Pen(ChartInputA2_B, 2);

            penInputOver = new Pen(ChartInputA3_B, 2);

            // An empty custom list keeps the seven default series colors. A non-empty list
            // replaces them all, so a one-entry list gives every series the same pen.
            if (ChartDrawer.AnalysisColorList.Length == 0)
            {
                ChartDrawer.AnalysisPens = new Pen[] {
                    new Pen(ChartColorA2_B, 3),
                    new Pen(ChartColorA3_B, 3),
                    new Pen(ChartColorA4_B, 3),
                    new Pen(ChartColorA1_B, 3),
                    new Pen(ChartInputA1_B, 3),
                    new Pen(ChartInputA2_B, 3),
                    new Pen(ChartInputA3_B, 3),
                };
            }
            else
            {
                ChartDrawer.AnalysisPens = new Pen[ChartDrawer.AnalysisColorList.Length];
                for (int i=0;i< ChartDrawer.AnalysisColorList.Length;i++)
                {
                    ChartDrawer.AnalysisPens[i] = new Pen(ChartDrawer.AnalysisColorList[i], 3);
                }
            }

            penINPVoltage = new Pen(LineColorA1_B, 2);

            penINPFreq = new Pen(LineColorA2_B, 2);

            penINPPF = new Pen(LineColorA3_B, 2);

            penINPDrTemp = new Pen(LineColorA4_B, 2);

            penChartB1 = new Pen(ChartColorB1_B);

            penLineB1 = new Pen(LineColorB1_B, 2);

            penDirectPinB1 = new Pen(TextLineColor_B, 3);

            penRevDirectPinB1 = new Pen(Background_B, 5);

            penLineB2_Hot = new Pen(LineColorB2_H_B, 2);

            penLineB3_Cold = new Pen(LineColorB3_C_B, 2);

            footNoteFont = new Font(SystemFonts.DefaultFont.FontFamily, 10, FontStyle.Bold);
        }

        /// <summary>
        /// Rounds a peak wattage up to an axis top with headroom: above 300 it adds two hundreds
        /// (345 → (3 + 2) × 100 = 500), above 100 one hundred (150 → 200), above 40 it goes to the
        /// next-but-one multiple of 20 (55 → 80), above 10 to the next-but-one multiple of 10 (25 →
        /// 40), above 3 it becomes 10, and 3 or less, including 0, becomes 3. The result is
        /// therefore never zero, which keeps the division in drawMainPowerChart defined.
        /// </summary>
        private static double RoundPowerRange(double highest)
        {
            if (highest > 300) highest = ((int)(highest / 100) + 2) * 100;
            else if (highest > 100) highest = ((int)(highest / 100) + 1) * 100;
            else if (highest > 40) highest = ((int)(highest / 20) + 2) * 20;
            else if (highest > 10) highest = ((int)(highest / 10) + 2) * 10;
            else if (highest > 3) highest = 10;
            else highest = 3;
            return highest;
        }

        /// <summary>
        /// Picks the voltage axis top. Readings strictly between 190 and 260 give 270, and readings
        /// strictly between 70 and 140 give 150. Anything else adds 20 without integer rounding,
        /// because the division is done in double: 305 → (30.5 + 2) × 10 = 325, and 0 → 20.
        /// </summary>
        private static double RoundInputVoltage(double highestV)
        {
            if (highestV > 190 && highestV < 260) highestV = 270;
            else if (highestV > 70 && highestV < 140) highestV = 150;
            else highestV = (highestV / 10 + 2) * 10;

            return highestV;
        }

        /// <summary>
        /// Rounds a duration in seconds up to a whole unit. Under 120 s it is returned as is; under
        /// 7200 s it goes to the next whole minute (150 → 3 × 60 = 180); under 172800 s to the next
        /// whole hour (7300 → 3 × 3600 = 10800); and beyond that to the next whole day (200000 → 3
        /// × 86400 = 259200). An exact multiple still moves up one unit.
        /// </summary>
        private static ulong RoundTimeInSeconds(ulong highest)
        {
            if (highest < 120) return highest;
            else if (highest < 7200) highest = ((highest / 60) + 1) * 60;
            else if (highest < 172800) highest = ((highest / 60 / 60) + 1) * 60 * 60;
            else highest = ((highest / 60 / 60 / 24) + 1) * 60 * 60 * 24;

            return highest;
        }

        /// <summary>
        /// Formats a duration for axis labels, using the same thresholds as RoundTimeInSeconds: 90
        /// → "90s" and 150 → "2M" with minutes truncated. The hour and day branches add one after
        /// truncating, so 7300 → 2 + 1 → "3H" and 200000 → 2 + 1 → "3D".
        /// </summary>
        private static string getTimeUnitString(ulong highest)
        {
            if (highest < 120) return highest.ToString() + "s";
            else if (highest < 7200) return (highest / 60).ToString() + "M";
            else if (highest < 172800) return (highest / 60 / 60 + 1).ToString() + "H";
            return (highest / 60 / 60 / 24 + 1).ToString() + "D";
        }

        /// <summary>
        /// Formats a milliamp reading with no decimals, stepping by thousands: 850 → "850mA", 2400
        /// → "2A", 3200000 → "3KA", and a billion or more with "MA". Negative values stay in the
        /// first branch.
        /// </summary>
        private static string getMAUnitString(double highest)
        {
            if (highest < 1000) return highest.ToString("0") + "mA";
            else if (highest < 1000000) return (highest / 1000).ToString("0") + "A";
            else if (highest < 1000000000) return (highest / 1000000).ToString("0") + "KA";
            return (highest / 1000000000).ToString("0") + "MA";
        }


        /// <summary>
        /// Formats a value with one decimal and a thousands suffix: 12.34 → "12.3", 2500 → "2.5K",
        /// 3400000 → "3.4M", and a billion or more with "G". The analysis range labels append their
        /// unit after this text.
        /// </summary>
        private static string getNumberUnitString(double highest)
        {
            if (highest < 1000) return highest.ToString("0.0");
            else if (highest < 1000000) return ((double)(highest / 1000)).ToString("0.0") + "K";
            else if (highest < 1000000000) return ((double)(highest / 1000000)).ToString("0.0") + "M";
            return ((double)(highest / 1000000000)).ToString("0.0") + "G";
        }

        /// <summary>
        /// Builds the shared gauge background: two 140-degree arcs across the top of a centered
        /// square. The upper arc is for input voltage and the lower one for driver temperature.
        /// Each arc is split into under, normal and over zones with one-unit blended slices between
        /// them. Inner disks in the background color turn the pies into rings, and that color is
        /// then made transparent so drawMainInputPie can lay the image over any background.
        /// </summary>
        public static void initCommonData(int allChartWidth, int allChartHeight, int baseVoltage)
        {
            if (MainInputBitMap != null) return;

            SolidBrush bsc = brushBackground();

            int addUpY;

            Rectangle pie1, pie2;

            // GDI+ pie angles run clockwise from the positive x axis with y pointing down. A start
            // of 180 + 20 = 200 degrees and a sweep of 140 therefore puts each arc across the top,
            // from 200 to 340 degrees, symmetric about straight up.
            float angle = 20;
            float angleRange = 140;

            float startV = 0;
            float input1V = 0, input1AddV = 0, input2V = 0;
            float input2AddV = 0;
            float input3V = 0;
            // The lower gauge runs from −60 to 160 (range 220), and blends from normal to over
            // between 90 and 134.
            float startDT = -60, endDT = 160;
            float startDTV = 90, endDTV = 134;

            // Voltage zone edges for a base above 160: the scale runs 160 to 280 (range 120). It
            // is solid under up to 180, blends to normal up to 202, is normal up to 242, blends to
            // over up to 262, and is over up to 280. The other branch uses the same pattern over
            // 70 to 160.
            if (baseVoltage > 160)
            {
                startV = 160;
                input1V = 180;
                input1AddV = 202;
                input2V = 242;
                input2AddV = 262;
                input3V = 280;
            }
            else
            {
                startV = 70;
                input1V = 72;
                input1AddV = 90;
                input2V = 130;
                input2AddV = 145;
                input3V = 160;
            }

            float rangeV = input3V - startV;

            float rangeDT = endDT - startDT;

            // Sized to the chart so drawMainInputPie can copy it at the origin without scaling.
            MainInputBitMap = new Bitmap(allChartWidth, allChartHeight);

            Graphics gp = Graphics.FromImage(MainInputBitMap);

            gp.CompositingQuality = CompositingQuality.HighQuality;
            gp.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

            // Scratch brush whose color is changed for each blend slice.
            SolidBrush sc = new SolidBrush(Color.FromArgb(0, 0, 0));

            // The 80% square gives the ring's outer edge and the 55% square gives the hole cut
            // later by FillEllipse, so each ring is 12.5% of the smaller side thick.
            calculatePie(out pie1, allChartWidth, allChartHeight, 80);

            calculatePie(out pie2, allChartWidth, allChartHeight, 55);

            // The voltage gauge is lifted by a tenth of the height, and the temperature gauge
            // below is pushed down by four tenths, giving two stacked arcs in one image.
            // drawMainInputPie uses the same offsets for its needle centers.
            addUpY = 0 - allChartHeight / 10;

            pie1.Y += (addUpY);

            pie2.Y += (addUpY);


            SolidBrush under = brushInputUnder();
            SolidBrush normal = brushInputNormal();
            SolidBrush over = brushInputOver();

            // Solid under zone from the start of the scale; on the high range it sweeps 140 × (180
            // − 160) / 120 ≈ 23.3 degrees.
            gp.FillPie(under, pie1, 180 + angle, (float)(angleRange * (input1V - startV) / rangeV));
            // Blends under into normal one volt at a time. Each slice sweeps 140 / 120 ≈ 1.17
            // degrees, and its color mixes the two end colors by distance, so at 191 V, halfway
            // from 180 to 202, each channel is half under and half normal.
            for (float i = input1V; i <= input1AddV; i += 1)
            {
                int R = (int)((under.Color.R * (input1AddV - i) / (input1AddV - input1V)) + (normal.Color.R * (i - input1V) / (input1AddV - input1V)));
                int G = (int)((under.Color.G * (input1AddV - i) / (input1AddV - input1V)) + (normal.Color.G * (i - input1V) / (input1AddV - input1V)));
                int B = (int)((under.Color.B * (input1AddV - i) / (input1AddV - input1V)) + (normal.Color.B * (i - input1V) / (input1AddV - input1V)));
                sc.Color = Color.FromArgb(R, G, B);
                float tmpAngle = angle + 180 + angleRange * ((float)(i - startV) / rangeV);
                float tmpAngleRange = angleRange * (1F) / rangeV;
                gp.FillPie(sc, pie1, tmpAngle, tmpAngleRange);
            }

            // The solid normal zone starts where the blend ends: 200 + 140 × (202 − 160) / 120 =
            // 249 degrees, and it sweeps 140 × 40 / 120 ≈ 46.7 degrees, up to 242 V.
            gp.FillPie(normal, pie1, 180 + angle + angleRange * ((input1AddV - startV) / rangeV), angleRange * ((input2V - input1AddV) / rangeV));
            for (float i = input2V; i <= input2AddV; i += 1)
            {
                int R = (int)((normal.Color.R * (input2AddV - i) / (input2AddV - input2V)) + (over.Color.R * (i - input2V) / (input2AddV - input2V)));
                int G = (int)((normal.Color.G * (input2AddV - i) / (input2AddV - input2V)) + (over.Color.G * (i - input2V) / (input2AddV - input2V)));
                int B = (int)((normal.Color.B * (input2AddV - i) / (input2AddV - input2V)) + (over.Color.B * (i - input2V) / (input2AddV - input2V)));
                sc.Color = Color.FromArgb(R, G, B);
                float tmpAngle = angle + 180 + angleRange * ((float)(i - startV) / rangeV);
                float tmpAngleRange = angleRange * (1F) / rangeV;
                gp.FillPie(sc, pie1, tmpAngle, tmpAngleRange);
            }

            // Solid over zone from the end of the second blend to the top of the scale.
            gp.FillPie(over, pie1, 180 + angle + angleRange * ((input2AddV - startV) / rangeV), (float)(angleRange * (input3V - input2AddV) / rangeV));

            // Cuts the voltage ring's hole in the background color; the transparency step at the
            // end removes it.
            gp.FillEllipse(bsc, pie2);




            // Both rectangles are computed again from the centered position, because the previous
            // ones were already shifted upward.
            calculatePie(out pie1, allChartWidth, allChartHeight, 80);

            calculatePie(out pie2, allChartWidth, allChartHeight, 55);

            addUpY = (0 + allChartHeight * 4 / 10);

            pie1.Y += (addUpY);

            pie2.Y += (addUpY);

            // Temperature ring: the normal zone covers −60 to 90, sweeping 140 × 150 / 220 ≈ 95.5
            // degrees.
            gp.FillPie(normal, pie1, 180 + angle, angleRange * ((startDTV - startDT) / rangeDT));
            // Per-degree blend from normal to over between 90 and 134, weighted the same way as
            // the voltage blends.
            for (float i = startDTV; i <= endDTV; i += 1)
            {
                int R = (int)((normal.Color.R * (endDTV - i) / (endDTV - startDTV)) + (over.Color.R * (i - startDTV) / (endDTV - startDTV)));
                int G = (int)((normal.Color.G * (endDTV - i) / (endDTV - startDTV)) + (over.Color.G * (i - startDTV) / (endDTV - startDTV)));
                int B = (int)((normal.Color.B * (endDTV - i) / (endDTV - startDTV)) + (over.Color.B * (i - startDTV) / (endDTV - startDTV)));
                sc.Color = Color.FromArgb(R, G, B);
                float tmpAngle = 180 + angle + angleRange * ((float)(i - startDT) / rangeDT);
                float tmpAngleRange = angleRange * (1F) / rangeV;
                gp.FillPie(sc, pie1, tmpAngle, tmpAngleRange);
            }

            // Over zone from 134 to 160 at the top of the temperature scale.
            gp.FillPie(over, pie1, 180 + angle + angleRange * ((endDTV - startDT) / rangeDT), angleRange * ((endDT - endDTV) / rangeDT));

            gp.FillEllipse(bsc, pie2);
            gp.Dispose();

            // Every pixel of the background color becomes transparent. This removes both holes and
            // the unpainted corners, so only the rings remain when the image is drawn over another
            // bitmap.
            MainInputBitMap.MakeTransparent(bsc.Color);
        }

        /// <summary>
        /// Draws a label whose right edge sits at x + w, centered vertically in a band of height h.
        /// A label 30 pixels wide with x = 0 and w = 93 starts at 63; text wider than w runs left
        /// past x.
        /// </summary>
        private static void drawStringRightAlign(Graphics gp, string str, int x, int y, int w, int h)
        {
            SolidBrush sc = brushTextLine();
            SizeF sz = gp.MeasureString(str, footNoteFont);
            RectangleF r2 = new RectangleF(x + w - sz.Width, y + (h - sz.Height) / 2, sz.Width, sz.Height);
            gp.DrawString(str, footNoteFont, sc, r2);
        }

        /// <summary>
        /// Like drawStringRightAlign, but centers the label horizontally on x, which is how time
        /// labels are placed under axis points.
        /// </summary>
        private static void drawStringCenterAlign(Graphics gp, string str, int x, int y, int h)
        {
            SolidBrush sc = brushTextLine();
            SizeF sz = gp.MeasureString(str, footNoteFont);
            RectangleF r2 = new RectangleF(x - sz.Width / 2, y + (h - sz.Height) / 2, sz.Width, sz.Height);
            gp.DrawString(str, footNoteFont, sc, r2);
        }

        /// <summary>
        /// Returns a square that is percent of the smaller chart side, centered in the chart. For
        /// 400 × 200 at 80, the candidate sides are 320 and 160, so the square is 160 with margins
        /// of 120 and 20. The concentric rings rely on every call sharing that center.
        /// </summary>
        private static void calculatePie(out Rectangle Pie1, int allChartWidth, int allChartHeight, float percent)
        {
            int dotSize = (int)(allChartWidth * percent / 100);
            int dotSizeHei = (int)(allChartHeight * percent / 100);
            if (dotSize > dotSizeHei) dotSize = dotSizeHei;
            else dotSizeHei = dotSize;
            int margin = (allChartWidth - dotSize) / 2;
            int marginY = (allChartHeight - dotSizeHei) / 2;
            Pie1 = new Rectangle(margin, marginY, dotSize, dotSizeHei);
        }


        /// <summary>
        /// Draws three ring segments for one summary: input, output and standby power, each as a
        /// share of apparent power over a full 360 degrees. The input ring is 80% with a 50% hole,
        /// the output ring 70% with a 40% hole, and the standby ring 60% with a 30% hole. Each
        /// later, smaller pie paints over the earlier rings within its own sweep. The background
        /// pixels become transparent at the end.
        /// </summary>
        public static void drawMainPowerPie(Bitmap bmp, int allChartWidth, int allChartHeight, EMSSummaryData anas)
        {
            SolidBrush bsc = brushBackground();
            Graphics gp = Graphics.FromImage(bmp);
            gp.CompositingQuality = CompositingQuality.HighQuality;
            gp.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;


            // Guards the divisor. A non-positive apparent power is raised to the larger of input
            // and output power and to at least 1, so every sweep angle stays finite: 0 VA with 40
            // W in and 35 W out becomes 40. The new value is written back into the passed summary.
            if (anas.InputApparentVA <= 0)
            {
                if (anas.InputApparentVA < anas.InputPower) anas.InputApparentVA = anas.InputPower;
                if (anas.InputApparentVA < anas.OutputPower) anas.InputApparentVA = anas.OutputPower;
                if (anas.InputApparentVA <= 1) anas.InputApparentVA = 1;
            }
            Rectangle pie1;
            calculatePie(out pie1, allChartWidth, allChartHeight, 80);
            // Input sweep in degrees, starting at 0 (pointing right) and running clockwise: 80 W
            // of 100 VA gives 288 degrees. A ratio above 1 sweeps a full circle.
            gp.FillPie(brushPWInput(), pie1, 0, (float)(anas.InputPower / anas.InputApparentVA) * 360);

            calculatePie(out pie1, allChartWidth, allChartHeight, 50);
            gp.FillEllipse(bsc, pie1);



            calculatePie(out pie1, allChartWidth, allChartHeight, 70);
            // The output segment starts where the standby segment ends, so the two read as one
            // run. Standby of 5 out of 100 VA ends at 18 degrees, and an output of 60 then sweeps
            // 216 degrees from there.
            gp.FillPie(brushPWOutput(), pie1, (float)(anas.StandbyPower / anas.InputApparentVA) * 360, (float)(anas.OutputPower / anas.InputApparentVA) * 360);


            calculatePie(out pie1, allChartWidth, allChartHeight, 40);
            gp.FillEllipse(bsc, pie1);




            // The standby segment starts at 0 degrees, the same origin as the input segment.
            calculatePie(out pie1, allChartWidth, allChartHeight, 60);

            gp.FillPie(brushPWStandby(), pie1, 0, (float)(anas.StandbyPower / anas.InputApparentVA) * 360);

            calculatePie(out pie1, allChartWidth, allChartHeight, 30);
            gp.FillEllipse(bsc, pie1);
            gp.Dispose();

            bmp.MakeTransparent(bsc.Color);
        }
        /// <summary>
        /// Copies the cached gauge background and draws two needles on it: the upper one for
        /// InputVoltage and the lower one for DriverTemperature. Each needle is a radial segment
        /// measured in multiples of the 70%-square width from the gauge center: first a thicker
        /// background-colored stroke, then a thinner text-colored one.
        /// </summary>
        public static void drawMainInputPie(Bitmap bmp, int allChartWidth, int allChartHeight, EMSSummaryData anas)
        {
            // Always requests the high scale of 160 to 280; this only takes effect on the first
            // call, because of the cache.
            initCommonData(allChartWidth, allChartHeight, 220);
            Graphics gp = Graphics.FromImage(bmp);
            gp.CompositingQuality = CompositingQuality.HighQuality;
            gp.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

            gp.DrawImage(MainInputBitMap, 0, 0);

            Rectangle pie1;
            float startAngle = 20;
            float angleRange = 140;

            float startV = 0, endV = 0;
            // The needle's voltage scale follows the reading itself: a voltage above 160 uses
            // 160–280, and any other uses 70–160.
            if (anas.InputVoltage > 160)
            {
                startV = 160;
                endV = 280;
            }
            else
            {

                startV = 70;
                endV = 160;
            }
            float rangeV = endV - startV;


            // The needle temperature scale is −60 to 150 (range 210). Readings are clamped to it,
            // so out-of-range values rest at an end of the arc.
            float startDT = -60, endDT = 150;
            float angleRangeDT = endDT - startDT;

            int addUpY = allChartHeight * 4 / 10;

            calculatePie(out pie1, allChartWidth, allChartHeight, 70);
            double dtemp = anas.DriverTemperature;
            if (dtemp <= startDT) dtemp = startDT;
            if (dtemp > endDT) dtemp = endDT;
            // Turns the clamped temperature into degrees along the 140-degree arc: 45 → (45 + 60)
            // × 140 / 210 = 70, the midpoint.
            dtemp = ((dtemp - startDT) * angleRange) / angleRangeDT;
            // sin(θ + 290°) equals −cos(θ + 20°) and cos(θ + 110°) equals −sin(θ + 20°). The unit
            // vector therefore points at 200 + θ degrees in screen coordinates, matching the arc
            // start in initCommonData; at θ = 70 it is (0, −1), straight up.
            double angleDTX = Math.Sin((dtemp + startAngle + 270) * Math.PI / 180);
            double angleDTY = Math.Cos((dtemp + startAngle + 90) * Math.PI / 180);
            // The outline stroke runs from 0.51 to 0.29 of the square width, one hundredth beyond
            // the foreground stroke at each end. The center is shifted down by the same four
            // tenths of the height used for the temperature ring.
            double sX = (angleDTX * pie1.Width * 0.51) + (allChartWidth / 2);
            double sY = (angleDTY * pie1.Width * 0.51) + (allChartHeight / 2) + addUpY;
            double eX = (angleDTX * pie1.Width * 0.29) + (allChartWidth / 2);
            double eY = (angleDTY * pie1.Width * 0.29) + (allChartHeight / 2) + addUpY;
            gp.DrawLine(penRevDirectPinB1, (float)sX, (float)sY, (float)eX, (float)eY);

            sX = (angleDTX * pie1.Width * 0.50) + (allChartWidth / 2);
            sY = (angleDTY * pie1.Width * 0.50) + (allChartHeight / 2) + addUpY;
            eX = (angleDTX * pie1.Width * 0.30) + (allChartWidth / 2);
            eY = (angleDTY * pie1.Width * 0.30) + (allChartHeight / 2) + addUpY;
            gp.DrawLine(penDirectPinB1, (float)sX, (float)sY, (float)eX, (float)eY);

            // Switches to the voltage gauge's center, lifted by a tenth of the height.
            addUpY = (0 - allChartHeight / 10);

            dtemp = anas.InputVoltage;

            if (dtemp <= startV) dtemp = startV;
            if (dtemp > endV) dtemp = endV;
            // Example: 220 V on the 160–280 scale gives 60 × 140 / 120 = 70 degrees, pointing
            // straight up.
            dtemp = ((dtemp - startV) * angleRange) / rangeV;
            double angleX = Math.Sin((270 + dtemp + startAngle) * Math.PI / 180);
            double angleY = Math.Cos((90 + dtemp + startAngle) * Math.PI / 180);
            sX = (angleX * pie1.Width * 0.51) + (allChartWidth / 2);
            sY = (angleY * pie1.Width * 0.51) + (allChartHeight / 2) + addUpY;
            eX = (angleX * pie1.Width * 0.29) + (allChartWidth / 2);
            eY = (angleY * pie1.Width * 0.29) + (allChartHeight / 2) + addUpY;
            gp.DrawLine(penRevDirectPinB1, (float)sX, (float)sY, (float)eX, (float)eY);

            sX = (angleX * pie1.Width * 0.50) + (allChartWidth / 2);
            sY = (angleY * pie1.Width * 0.50) + (allChartHeight / 2) + addUpY;
            eX = (angleX * pie1.Width * 0.30) + (allChartWidth / 2);
            eY = (angleY * pie1.Width * 0.30) + (allChartHeight / 2) + addUpY;
            gp.DrawLine(penDirectPinB1, (float)sX, (float)sY, (float)eX, (float)eY);

            gp.Dispose();
        }
        /// <summary>
        /// Draws up to 96 slots of overlaid power bars, one slot per summary. Each slot shows
        /// apparent VA, input, output and standby power rising from the bottom against a shared
        /// watt axis, with a legend on the right and start and end times underneath.
        /// </summary>
        public static void drawMainPowerChart(Bitmap bmp, int allChartWidth, int allChartHeight, List<EMSSummaryData> anas)
        {
            Graphics gp = Graphics.FromImage(bmp);
            gp.CompositingQuality = CompositingQuality.HighQuality;
            gp.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

            // A 14-pixel strip at the bottom is kept for the time labels; the remaining height
            // holds the plot.
            int footHeight = 14;
            allChartHeight = allChartHeight - footHeight;

            // Slot width is 80% of the width spread over 96 slots, and the left margin is half of
            // what is left over, which centers the plot. For 960 pixels: 96 × 8 / 96 = 8 per slot,
            // 960 − 768 = 192, and the margin is 96.
            int dotW = allChartWidth / 10;

            int lineWidth = (dotW * 8) / ChartDrawer.LinePerChart;

            // Charts narrower than 120 pixels would give a slot width of 0, so the width falls
            // back to 1.
            if (lineWidth <= 0) lineWidth = 1;

            dotW = allChartWidth - lineWidth * ChartDrawer.LinePerChart;
            dotW /= 2;

            int dotH = allChartHeight - 2;

            double highest = 0;

            // With no entries, both times default to now, so the labels still render.
            DateTime first = DateTime.Now, end = DateTime.Now;
            if (anas.Count > 0) first = anas[0].getSummaryTime();
            if (anas.Count > 0) end = anas[anas.Count - 1].getSummaryTime();
            // The peak is taken over every entry, including those past the 96 that are drawn.
            for (int j = 0; j < anas.Count; j++)
            {
                if (highest < anas[j].InputApparentVA) highest = anas[j].InputApparentVA;
            }
            // The rounding adds headroom, and for an empty list it yields 3, so the height
            // division below never divides by zero.
            highest = RoundPowerRange(highest);
            // Bars are painted in a fixed order, so each later series shows only where it is
            // shorter than the bars before it. With a 184-pixel plot and an axis top of 200, 150
            // VA gives 184 × 150 / 200 = 138 pixels.
            for (int j = 0; j < anas.Count && j < ChartDrawer.LinePerChart; j++)
            {

                int apparentVA = (int)(dotH * anas[j].InputApparentVA / highest);
                int inputW = (int)(dotH * anas[j].InputPower / highest);
                int outputW = (int)(dotH * anas[j].OutputPower / highest);
                int standbyW = (int)(dotH * anas[j].StandbyPower / highest);
                gp.FillRectangle(brushPWApparent(), dotW + j * lineWidth, dotH - apparentVA, lineWidth, apparentVA);
                gp.FillRectangle(brushPWInput(), dotW + j * lineWidth, dotH - inputW, lineWidth, inputW);
                gp.FillRectangle(brushPWOutput(), dotW + j * lineWidth, dotH - outputW, lineWidth, outputW);
                gp.FillRectangle(brushPWStandby(), dotW + j * lineWidth, dotH - standbyW, lineWidth, standbyW);

            }
            // The axis extremes go in the top-left and bottom-left corners, right-aligned against
            // the axis line at dotW − 1.
            drawStringRightAlign(gp, ((int)highest).ToString() + "W", 0, 0, dotW - 1, 16);
            drawStringRightAlign(gp, 0.ToString() + "W", 0, allChartHeight - 16, dotW - 1, 16);

            // Legend captions are stacked in the right margin 18 pixels apart, and the colored
            // stroke under each caption starts 10 pixels in.
            drawStringRightAlign(gp, "Input VA", allChartWidth - dotW, 0, dotW - 1, 16);
            drawStringRightAlign(gp, "Input W", allChartWidth - dotW, 16 + 2, dotW - 1, 16);
            drawStringRightAlign(gp, "Output W", allChartWidth - dotW, 16 * 2 + 4, dotW - 1, 16);
            drawStringRightAlign(gp, "Standby W", allChartWidth - dotW, 16 * 3 + 6, dotW - 1, 16);
            gp.DrawLine(penPWApparent, allChartWidth - dotW + 10, 16 + 1, allChartWidth, 16 + 1);
            gp.DrawLine(penPWInput, allChartWidth - dotW + 10, 16 * 2 + 3, allChartWidth, 16 * 2 + 3);
            gp.DrawLine(penPWOutput, allChartWidth - dotW + 10, 16 * 3 + 5, allChartWidth, 16 * 3 + 5);
            gp.DrawLine(penPWStandby, allChartWidth - dotW + 10, 16 * 4 + 9, allChartWidth, 16 * 4 + 9);


            // The vertical axis runs down the left of the first slot, and the horizontal axis
            // along the bottom of the plot.
            gp.DrawLine(penTextLine, dotW - 1, 0, dotW - 1, allChartHeight);
            gp.DrawLine(penTextLine, dotW - 1, allChartHeight - 1, allChartWidth, allChartHeight - 1);

            string txt = first.Hour.ToString("00") + ":" + first.Minute.ToString("00");
            drawStringCenterAlign(gp, txt, dotW - 1, allChartHeight + 2, footHeight);

            txt = end.Hour.ToString("00") + ":" + end.Minute.ToString("00");
            // The end label is centered past the last of the 96 slots, even when there are fewer
            // entries.
            drawStringCenterAlign(gp, txt, dotW - 1 + lineWidth * ChartDrawer.LinePerChart, allChartHeight + 2, footHeight);
            gp.Dispose();
        }

        /// <summary>
        /// Plots four per-slot averages as connected lines: input voltage, frequency, power factor
        /// and driver temperature. Each uses its own fixed or rounded scale over the same plot
        /// height.
        /// </summary>
        public static void drawMainInputChart(Bitmap bmp, int allChartWidth, int allChartHeight, List<EMSSummaryData> anas)
        {
            Graphics gp = Graphics.FromImage(bmp);
            gp.CompositingQuality = CompositingQuality.HighQuality;
            gp.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

            int footHeight = 14;
            allChartHeight = allChartHeight - footHeight;

            int dotW = allChartWidth / 10;
            int lineWidth = (dotW * 8) / ChartDrawer.LinePerChart;

            if (lineWidth <= 0) lineWidth = 1;
            dotW = allChartWidth - lineWidth * ChartDrawer.LinePerChart;
            dotW /= 2;

            int dotH = allChartHeight - 2;

            double highest = 0;
            double highestFreq = 80;

            double startDT = -60, maxDT = 150;
            double rangeDT = maxDT - startDT;
            DateTime first = DateTime.Now, end = DateTime.Now;
            if (anas.Count > 0) first = anas[0].getSummaryTime();
            if (anas.Count > 0) end = anas[anas.Count - 1].getSummaryTime();

            // Summed fields are divided by RecordCount. A count of 0 or less is set to 1 inside
            // the summary object, where later methods see it too. The largest average voltage sets
            // the voltage axis through RoundInputVoltage; for example, 230 gives 270.
            for (int j = 0; j < anas.Count && j < ChartDrawer.LinePerChart; j++)
            {
                if (anas[j].RecordCount <= 0) anas[j].RecordCount = 1;
                if (highest < anas[j].InputVoltage / anas[j].RecordCount) highest = anas[j].InputVoltage / anas[j].RecordCount;
            }
            highest = RoundInputVoltage(highest);

            int oldVH = 0, oldFH = 0, oldPFH = 0, oldTmpH = 0;
            for (int j = 0; j < anas.Count && j < ChartDrawer.LinePerChart; j++)
            {
                // Examples with a 184-pixel plot: an average of 230 V on a 270 V axis is about 156
                // pixels; 50 Hz on the fixed 80 Hz axis is 115 pixels; and 45 °C on −60..150 is
                // 184 × 105 / 210 = 92 pixels.
                int voltageH = (int)(dotH * anas[j].InputVoltage / anas[j].RecordCount / highest);
                int freqH = (int)(dotH * anas[j].InputFrequency / anas[j].RecordCount / highestFreq);

                int pfH = 0;
                int TmpH = (int)(dotH * (anas[j].DriverTemperature / anas[j].RecordCount - startDT) / rangeDT);

                // Power factor comes from the energy ratio when apparent energy exceeds 10, and
                // otherwise from the power ratio. When neither is available it is drawn at full
                // height. It is then capped at the plot height, so ratios above 1 stay inside the
                // plot.
                if (anas[j].InputApparentEnergy > 10)
                {
                    pfH = (int)(dotH * anas[j].InputEnergy / anas[j].InputApparentEnergy);
                }
                else if (anas[j].InputApparentVA > 0)
                {
                    pfH = (int)(dotH * anas[j].InputPower / anas[j].InputApparentVA);
                }
                else
                {
                    pfH = dotH;
                }
                if (pfH > dotH) pfH = dotH;
                // The first entry only seeds the previous heights. Each later entry draws a
                // segment from the previous slot's x position to its own.
                if (j > 0)
                {
                    gp.DrawLine(penINPVoltage, dotW + j * lineWidth - lineWidth, dotH - oldVH, dotW + j * lineWidth, dotH - voltageH);
                    gp.DrawLine(penINPFreq, dotW + j * lineWidth - lineWidth, dotH - oldFH, dotW + j * lineWidth, dotH - freqH);
                    gp.DrawLine(penINPPF, dotW + j * lineWidth - lineWidth, dotH - oldPFH, dotW + j * lineWidth, dotH - pfH);
                    gp.DrawLine(penINPDrTemp, dotW + j * lineWidth - lineWidth, dotH - oldTmpH, dotW + j * lineWidth, dotH - TmpH);
                }
                oldVH = voltageH;
                oldFH = freqH;
                oldPFH = pfH;
                oldTmpH = TmpH;
            }
            // The labels on the left show the top and bottom of each scale, stacked so the three
            // units do not overlap.
            drawStringRightAlign(gp, ((int)highest).ToString() + "V", 0, 0, dotW - 1, 16);
            drawStringRightAlign(gp, ((int)highestFreq).ToString() + "Hz", 0, 16, dotW - 1, 16);
            drawStringRightAlign(gp, ((int)maxDT).ToString() + "C", 0, 16 * 2, dotW - 1, 16);
            drawStringRightAlign(gp, 0.ToString() + "V", 0, allChartHeight - 16 * 3, dotW - 1, 16);
            drawStringRightAlign(gp, 0.ToString() + "Hz", 0, allChartHeight - 16 * 2, dotW - 1, 16);
            drawStringRightAlign(gp, ((int)startDT).ToString() + "C", 0, allChartHeight - 16, dotW - 1, 16);

            drawStringRightAlign(gp, "Input V", allChartWidth - dotW, 0, dotW - 1, 16);
            drawStringRightAlign(gp, "Input Hz", allChartWidth - dotW, 16 + 2, dotW - 1, 16);
            drawStringRightAlign(gp, "PF", allChartWidth - dotW, 16 * 2 + 4, dotW - 1, 16);
            drawStringRightAlign(gp, "Temp.", allChartWidth - dotW, 16 * 3 + 6, dotW - 1, 16);
            gp.DrawLine(penINPVoltage, allChartWidth - dotW + 10, 16 + 1, allChartWidth, 16 + 0);
            gp.DrawLine(penINPFreq, allChartWidth - dotW + 10, 16 * 2 + 3, allChartWidth, 16 * 2 + 3);
            gp.DrawLine(penINPPF, allChartWidth - dotW + 10, 16 * 3 + 5, allChartWidth, 16 * 3 + 5);
            gp.DrawLine(penINPDrTemp, allChartWidth - dotW + 10, 16 * 4 + 9, allChartWidth, 16 * 4 + 9);

            gp.DrawLine(penTextLine, dotW - 1, 0, dotW - 1, allChartHeight);
            gp.DrawLine(penTextLine, dotW - 1, allChartHeight - 1, allChartWidth, allChartHeight - 1);

            string txt = first.Hour.ToString("00") + ":" + first.Minute.ToString("00");
            drawStringCenterAlign(gp, txt, dotW - 1, allChartHeight + 2, footHeight);

            txt = end.Hour.ToString("00") + ":" + end.Minute.ToString("00");
            drawStringCenterAlign(gp, txt, dotW - 1 + lineWidth * ChartDrawer.LinePerChart, allChartHeight + 2, footHeight);
            gp.Dispose();
        }

        /// <summary>
        /// Draws one bar per slot showing lumen-on time as a share of the slot's length times
        /// grcnt, with the top of the plot labeled 100%. Unlike the main charts, all spare width
        /// goes to the left margin.
        /// </summary>
        public static void drawTimmingUsage(Bitmap bmp, int allChartWidth, int allChartHeight, List<EMSSummaryData> anas, int grcnt)
        {
            Graphics gp = Graphics.FromImage(bmp);
            gp.CompositingQuality = CompositingQuality.HighQuality;
            gp.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

            int dotW = allChartWidth / 10;

            // Slots take 90% of the width over 96 slots, and the left margin is everything else
            // minus 2. For 960 pixels: 864 / 96 = 9 per slot, and the margin is 960 − 864 − 2 =
            // 94.
            int lineWidth = (dotW * 9) / ChartDrawer.LinePerChart;

            if (lineWidth <= 0) lineWidth = 1;
            dotW = allChartWidth - lineWidth * ChartDrawer.LinePerChart - 2;

            SolidBrush out1A = brushChartB1();
            for (int j = 0; j < anas.Count && j < ChartDrawer.LinePerChart; j++)
            {
                long used = anas[j].LumenUsedTime;
                // The denominator is the slot length multiplied by grcnt. Because it is unsigned,
                // the "<= 0" test only catches zero, which becomes 1.
                ulong totTime = anas[j].TimeInSeconds * (ulong)grcnt;
                if (totTime <= 0) totTime = 1;
                // Example: 1800 s lit out of 3600 s, with grcnt 1 on a 100-pixel plot, gives 1800
                // × 100 / 3600 = 50, so the bar top is at 50. Usage beyond the whole slot drives H
                // below zero, and it is clamped to the plot top.
                int H = allChartHeight - (int)((ulong)(used * allChartHeight) / totTime);
                if (H < 0) H = 0;
                gp.FillRectangle(out1A, dotW + j * lineWidth, H, lineWidth, allChartHeight);

            }
            drawStringRightAlign(gp, "100%", 0, 0, dotW - 1, 16);


            gp.DrawLine(penTextLine, dotW - 1, 0, dotW - 1, allChartHeight);
            gp.DrawLine(penTextLine, dotW - 1, allChartHeight - 1, allChartWidth, allChartHeight - 1);
            gp.Dispose();
        }

        /// <summary>
        /// Draws input energy per slot as bars. The axis top comes from the first entry's maximum
        /// input power scaled by the save period, or from the largest input energy when that gives
        /// zero.
        /// </summary>
        public static void drawPowerUsage(Bitmap bmp, int allChartWidth, int allChartHeight, List<EMSSummaryData> anas)
        {
            Graphics gp = Graphics.FromImage(bmp);
            gp.CompositingQuality = CompositingQuality.HighQuality;
            gp.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

            int dotW = allChartWidth / 10;

            int lineWidth = (dotW * 9) / ChartDrawer.LinePerChart;

            if (lineWidth <= 0) lineWidth = 1;
            dotW = allChartWidth - lineWidth * ChartDrawer.LinePerChart - 2;

            double highest = 0;
            if (anas.Count <= 0) highest = 0;
            else highest = anas[0].TotalInputMaxPower / (60 / mivanor.jalrevo.uipages.daemons.EMSDaemon.ems.EMSSavePeriod);

            if (highest == 0)
            {
                for (int j = 0; j < anas.Count; j++)
                {
                    if (anas[j].InputEnergy > highest) highest = anas[j].InputEnergy;
                }
            }
            // The floor keeps the divisor positive. The label then picks its unit by size: 5 →
            // "5.00WH", 250 → "250.0WH", 2500 → "2.5KWH", 3000000 → "3.0MWH".
            if (highest <= 0.01) highest = 0.01;
            string highestTxt;
            if (highest < 10) highestTxt = highest.ToString("0.00") + "WH";
            else if (highest < 1000) highestTxt = highest.ToString("0.0") + "WH";
            else if (highest < 1000000) highestTxt = ((double)(highest / 1000)).ToString("0.0") + "KWH";
            else highestTxt = ((double)(highest / 1000000)).ToString("0.0") + "MWH";

            SolidBrush out1A = brushChartB1();
            for (int j = 0; j < anas.Count && j < ChartDrawer.LinePerChart; j++)
            {
                double used = anas[j].InputEnergy;
                // Bars taller than the top are clamped at the plot top. For example, 30 WH against
                // a 60 WH top on a 100-pixel plot starts at 50.
                int H = (int)(allChartHeight - (used * (double)allChartHeight) / highest);
                if (H < 0) H = 0;
                gp.FillRectangle(out1A, dotW + j * lineWidth, H, lineWidth, allChartHeight);

            }
            drawStringRightAlign(gp, highestTxt, 0, 0, dotW - 1, 16);


            gp.DrawLine(penTextLine, dotW - 1, 0, dotW - 1, allChartHeight);
            gp.DrawLine(penTextLine, dotW - 1, allChartHeight - 1, allChartWidth, allChartHeight - 1);
            gp.Dispose();
        }

        /// <summary>
        /// Draws the average dimming level per slot as bars on a 0–100% scale. Over them it draws a
        /// color-value trace mapped onto 1500–6700 K, with gaps wherever a slot has no value.
        /// </summary>
        public static void drawDimmingLvUsage(Bitmap bmp, int allChartWidth, int allChartHeight, List<EMSSummaryData> anas)
        {
            Graphics gp = Graphics.FromImage(bmp);
            gp.CompositingQuality = CompositingQuality.HighQuality;
            gp.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

            int dotW = allChartWidth / 10;

            int lineWidth = (dotW * 9) / ChartDrawer.LinePerChart;

            if (lineWidth <= 0) lineWidth = 1;
            dotW = allChartWidth - lineWidth * ChartDrawer.LinePerChart - 2;

            int OldH = -1;

            int minCT = 1500, maxCT = 6700;
            int rangeCT = maxCT - minCT;

            SolidBrush out1A = brushChartB1();
            for (int j = 0; j < anas.Count && j < ChartDrawer.LinePerChart; j++)
            {
                if (anas[j].RecordCount <= 0) anas[j].RecordCount = 1;
                // Average dimming level as a percent of the plot height: a sum of 300 over 4
                // records is 75%, so on a 100-pixel plot the bar starts at 25.
                int H = (int)(allChartHeight - anas[j].DimmingLv * allChartHeight / 100d / anas[j].RecordCount);
                if (H < 0) H = 0;
                gp.FillRectangle(out1A, dotW + j * lineWidth, H, lineWidth, allChartHeight);

                // A zero value marks a missing point and gives H = −1. Otherwise the averaged
                // stored value becomes 1,000,000 divided by it, placed on the 1500–6700 scale. For
                // example, 250 → 4000, and (4000 − 1500) × 104 / 5200 = 50 on a 104-pixel plot, so
                // H = 54.
                if (anas[j].DimmingCTInKelvin == 0) H = -1;
                else H = (int)(allChartHeight - ((1000000 / (anas[j].DimmingCTInKelvin / anas[j].RecordCount)) - minCT) * allChartHeight / rangeCT);

                // A segment is drawn only when this slot and the previous one both have a
                // non-negative height. Missing values and points above the top of the scale
                // therefore leave gaps.
                if (j > 0 && H >= 0 && OldH >= 0)
                {
                    gp.DrawLine(penLineB1, dotW + j * lineWidth - lineWidth, OldH, dotW + j * lineWidth, H);
                }

                OldH = H;

            }

            drawStringRightAlign(gp, "100%", 0, 0, dotW - 1, 16);
            drawStringRightAlign(gp, maxCT.ToString() + "K", 0, 16, dotW - 1, 16);
            drawStringRightAlign(gp, minCT.ToString() + "K", 0, allChartHeight - 16, dotW - 1, 16);

            gp.DrawLine(penTextLine, dotW - 1, 0, dotW - 1, allChartHeight);
            gp.DrawLine(penTextLine, dotW - 1, allChartHeight - 1, allChartWidth, allChartHeight - 1);
            gp.Dispose();
        }

        /// <summary>
        /// Draws average driver temperature per slot as bars on a fixed −60..150 °C scale. Over
        /// them it draws a line of each slot's highest driver temperature, pinned to the top when
        /// it reaches 150.
        /// </summary>
        public static void drawTemperatureUsage(Bitmap bmp, int allChartWidth, int allChartHeight, List<EMSSummaryData> anas)
        {
            Graphics gp = Graphics.FromImage(bmp);
            gp.CompositingQuality = CompositingQuality.HighQuality;
            gp.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

            int dotW = allChartWidth / 10;

            int lineWidth = (dotW * 9) / ChartDrawer.LinePerChart;

            if (lineWidth <= 0) lineWidth = 1;
            dotW = allChartWidth - lineWidth * ChartDrawer.LinePerChart - 2;

            int OldH = -1;

            int minDT = -60, maxDT = 150;
            int rangeDT = maxDT - minDT;

            SolidBrush out1A = brushChartB1();
            for (int j = 0; j < anas.Count && j < ChartDrawer.LinePerChart; j++)
            {
                if (anas[j].RecordCount <= 0) anas[j].RecordCount = 1;
                // Example on a 210-pixel plot: an average of 45 °C gives (45 + 60) × 210 / 210 =
                // 105, so the bar starts halfway down.
                int H = (int)(allChartHeight - ((anas[j].DriverTemperature / anas[j].RecordCount) - minDT) * allChartHeight / rangeDT);
                if (H < 0) H = 0;
                gp.FillRectangle(out1A, dotW + j * lineWidth, H, lineWidth, allChartHeight);

                // Peaks at or above the top of the scale are pinned to the plot top (H = 0); lower
                // peaks use the same mapping as the bars.
                if (anas[j].HighestDriverTemperature >= maxDT) H = allChartHeight - (((maxDT) - minDT) * allChartHeight / rangeDT);
                else H = (int)(allChartHeight - ((anas[j].HighestDriverTemperature) - minDT) * allChartHeight / rangeDT);

                if (j > 0 && H >= 0 && OldH >= 0)
                {
                    gp.DrawLine(penLineB2_Hot, dotW + j * lineWidth - lineWidth, OldH, dotW + j * lineWidth, H);
                }

                OldH = H;

            }

            drawStringRightAlign(gp, maxDT.ToString() + "C", 0, 0, dotW - 1, 16);
            drawStringRightAlign(gp, minDT.ToString() + "C", 0, allChartHeight - 16, dotW - 1, 16);

            gp.DrawLine(penTextLine, dotW - 1, 0, dotW - 1, allChartHeight);
            gp.DrawLine(penTextLine, dotW - 1, allChartHeight - 1, allChartWidth, allChartHeight - 1);
            gp.Dispose();
        }



        /// <summary>
        /// Maps a value to a y offset inside the plot for series i. It clamps the value to [l[i],
        /// h[i]], takes its fraction of that range, and flips it so larger values sit higher. With
        /// l = 2.5, h = 3 and calHei 100, a value of 2.75 yields 50. drawDailyAnalysis widens
        /// narrow ranges before this is called.
        /// </summary>
        private static float caculateRelativeY(double vp, double[] h, double[] l, int i, int calHei)
        {
            double a = h[i] - l[i];
            if (vp < l[i]) vp = l[i];
            if (vp > h[i]) vp = h[i];
            double b = (vp - l[i]) / a;
            return (float)(calHei - (b) * calHei);
        }
        /// <summary>
        /// Draws one segment for series cy from slot cx − 1 to slot cx, then a 7-pixel dot centered
        /// on the start point, so the last slot gets the end of a line but no dot. Values are
        /// clamped to the series range, so outliers run along the top or bottom edge. The pen is
        /// AnalysisPens[cy modulo its length], and the dot uses the same color.
        /// </summary>
        private static void drawAnalysisLine(Graphics gp, double va1, double va2, int cx, int cy, ChartDrawerAttributes dwData)
        {
            float y1 = caculateRelativeY(va1, dwData.highest, dwData.lowest, cy, dwData.usedChartHeight) + dwData.topMargin;
            float y2 = caculateRelativeY(va2, dwData.highest, dwData.lowest, cy, dwData.usedChartHeight) + dwData.topMargin;

            gp.DrawLine(ChartDrawer.AnalysisPens[cy % ChartDrawer.AnalysisPens.Length], dwData.leftMargin + (cx - 1) * dwData.usedDotWidth, y1, (dwData.leftMargin + (cx) * dwData.usedDotWidth), y2);
            gp.FillEllipse(new SolidBrush(ChartDrawer.AnalysisPens[cy % ChartDrawer.AnalysisPens.Length].Color), dwData.leftMargin + (cx - 1) * dwData.usedDotWidth - 3.5f, y1 - 3.5f, 7, 7);
        }

        /// <summary>
        /// Writes the series caption in its legend row on the right (rows 18 pixels apart, caption
        /// band 17 high) and underlines it in the series color. For the first 16 series only, it
        /// also labels the top and bottom of the range at the left axis, each series one 16-pixel
        /// step further in from its edge. For cy = 2: caption at y 36, stroke at 52, top label at
        /// 32, and bottom label 48 pixels above the plot bottom.
        /// </summary>
        private static void drawAnalysisBoundary(Graphics gp, string txt, string unit, int cy, ChartDrawerAttributes dwData)
        {
            drawStringRightAlign(gp, txt, dwData.allChartWidth - dwData.usedRightMargin, 18 * cy, dwData.usedRightMargin, 17);
            gp.DrawLine(ChartDrawer.AnalysisPens[cy % ChartDrawer.AnalysisPens.Length], dwData.allChartWidth - dwData.usedRightMargin, 18 * (cy + 1) - 2, dwData.allChartWidth, 18 * (cy + 1) - 2);
            if (cy > 15) return;
            drawStringRightAlign(gp, ChartDrawer.getNumberUnitString(dwData.highest[cy]) + unit, 0, 16 * cy, dwData.leftMargin - 4, 16);
            drawStringRightAlign(gp, ChartDrawer.getNumberUnitString(dwData.lowest[cy]) + unit, 0, dwData.allChartHeight - dwData.bottomMargin - 16 - 16 * cy, dwData.leftMargin - 4, 16);
        }

        /// <summary>
        /// Same layout as drawAnalysisBoundary, with the range values formatted as milliamps by
        /// getMAUnitString and no separate unit.
        /// </summary>
        private static void drawAnalysisBoundaryMA(Graphics gp, string txt, int cy, ChartDrawerAttributes dwData)
        {
            drawStringRightAlign(gp, txt, dwData.allChartWidth - dwData.usedRightMargin, 18 * cy, dwData.usedRightMargin, 17);
            gp.DrawLine(ChartDrawer.AnalysisPens[cy % ChartDrawer.AnalysisPens.Length], dwData.allChartWidth - dwData.usedRightMargin, 18 * (cy + 1) - 2, dwData.allChartWidth, 18 * (cy + 1) - 2);
            if (cy > 15) return;
            drawStringRightAlign(gp, ChartDrawer.getMAUnitString(dwData.highest[cy]), 0, 16 * cy, dwData.leftMargin - 4, 16);
            drawStringRightAlign(gp, ChartDrawer.getMAUnitString(dwData.lowest[cy]), 0, dwData.allChartHeight - dwData.bottomMargin - 16 - 16 * cy, dwData.leftMargin - 4, 16);
        }

        /// <summary>
        /// Same layout, but the range labels show the energy limits multiplied by CO2Rate and
        /// divided by 1000, with a suffix chosen by size. Negative gives "---"; under 0.1 is
        /// multiplied by 1000 and shown with "g"; under 10000 gets "kg"; larger is divided by 1000
        /// and gets "T". A 500 WH top at rate 400 gives "200.0kg"; at rate 0.1 it gives 0.05, shown
        /// as "50.00g".
        /// </summary>
        private static void drawAnalysisBoundaryInCo2(Graphics gp, string txt, int cy, ChartDrawerAttributes dwData)
        {
            drawStringRightAlign(gp, txt, dwData.allChartWidth - dwData.usedRightMargin, 18 * cy, dwData.usedRightMargin, 17);
            gp.DrawLine(ChartDrawer.AnalysisPens[cy % ChartDrawer.AnalysisPens.Length], dwData.allChartWidth - dwData.usedRightMargin, 18 * (cy + 1) - 2, dwData.allChartWidth, 18 * (cy + 1) - 2);
            if (cy > 15) return;
            double co2 = dwData.highest[cy] * dwData.CO2Rate / 1000;

            string txtFM;

            if (co2 < 0.0) txtFM = "---";
            else if (co2 < 0.1) txtFM = (co2 * 1000).ToString("0.00") + "g";
            else if (co2 < 10000) txtFM = co2.ToString("0.0") + "kg";
            else txtFM = (co2 / 1000).ToString("0.0") + "T";
            drawStringRightAlign(gp, txtFM, 0, 16 * cy, dwData.leftMargin - 4, 16);

            co2 = dwData.lowest[cy] * dwData.CO2Rate / 1000;

            if (co2 < 0.0) txtFM = "---";
            else if (co2 < 0.1) txtFM = (co2 * 1000).ToString("0.00") + "g";
            else if (co2 < 10000) txtFM = co2.ToString("0.0") + "kg";
            else txtFM = (co2 / 1000).ToString("0.0") + "T";
            drawStringRightAlign(gp, txtFM, 0, dwData.allChartHeight - dwData.bottomMargin - 16 - 16 * cy, dwData.leftMargin - 4, 16);
        }

        /// <summary>
        /// Same layout with range labels formatted as durations. The underline sits 2 pixels lower
        /// than in the other boundary helpers.
        /// </summary>
        private static void drawAnalysisTimeBoundary(Graphics gp, string txt, string unit, int cy, ChartDrawerAttributes dwData)
        {
            drawStringRightAlign(gp, txt, dwData.allChartWidth - dwData.usedRightMargin, 18 * cy, dwData.usedRightMargin, 17);
            gp.DrawLine(ChartDrawer.AnalysisPens[cy % ChartDrawer.AnalysisPens.Length], dwData.allChartWidth - dwData.usedRightMargin, 18 * (cy + 1), dwData.allChartWidth, 18 * (cy + 1));
            if (cy > 15) return;
            drawStringRightAlign(gp, ChartDrawer.getTimeUnitString((ulong)(dwData.highest[cy])) + unit, 0, 16 * cy, dwData.leftMargin - 4, 16);
            drawStringRightAlign(gp, ChartDrawer.getTimeUnitString((ulong)(dwData.lowest[cy])) + unit, 0, dwData.allChartHeight - dwData.bottomMargin - 16 - 16 * cy, dwData.leftMargin - 4, 16);
        }

        /// <summary>
        /// Draws the configurable analysis chart. It lays out slots from the margins and
        /// maxDisplay, and computes a value range for each series code in disLines. It then joins
        /// each pair of neighboring summaries with a segment per series, and writes legends, range
        /// labels, axes, and either hour labels or start and end dates. The computed layout and
        /// ranges are stored back into dwData, so a later call with AutoChangeRange off starts from
        /// them.
        /// </summary>
        public static void drawDailyAnalysis(Bitmap bmp, ChartDrawerAttributes dwData)
        {

            Graphics gp = Graphics.FromImage(bmp);
            gp.CompositingQuality = CompositingQuality.HighQuality;
            gp.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            // Layout example: width 1000, left 80, right 120 and maxDisplay 24 give a slot width
            // of 800 / 24 = 33. The right margin actually used is 1000 − 80 − 24 × 33 = 128, which
            // absorbs the remainder of the division. The plot height keeps 2 spare pixels besides
            // the top and bottom margins.
            dwData.usedDotWidth = (dwData.allChartWidth - dwData.leftMargin - dwData.rightMargin) / dwData.maxDisplay;
            if (dwData.usedDotWidth <= 0) dwData.usedDotWidth = 1;
            dwData.usedRightMargin = dwData.allChartWidth - dwData.leftMargin - (dwData.maxDisplay * dwData.usedDotWidth);
            dwData.usedChartHeight = dwData.allChartHeight - 2 - dwData.bottomMargin - dwData.topMargin;

            // The range arrays are resized to one entry per selected series, and a resize starts
            // them at zero.
            if (dwData.highest.Length != dwData.disLines.Length)
                dwData.highest = new double[dwData.disLines.Length];

            if (dwData.lowest.Length != dwData.disLines.Length)
                dwData.lowest = new double[dwData.disLines.Length];

            // Both dates default to now; they are only used for the date labels at the end.
            DateTime first = DateTime.Now, end = DateTime.Now;
            if (dwData.anas.Count > 0) first = dwData.anas[0].getSummaryTime();
            if (dwData.anas.Count > 0) end = dwData.anas[dwData.anas.Count - 1].getSummaryTime();

            {
                // With AutoChangeRange, the ranges are rebuilt from zero. Without it, most maxima
                // below can only grow and most minima only shrink from their stored values. The
                // shared energy and temperature minima restart from their maxima on every call.
                if (dwData.AutoChangeRange)
                {
                    for (int i = 0; i < dwData.disLines.Length; i++)
                    {
                        // Because the maxima start at 0, a series whose readings are all negative
                        // keeps a top of 0.
                        dwData.highest[i] = 0;
                        dwData.lowest[i] = 0;

                        dwData.tmpHighest = 0;
                        dwData.tmpLowest = 0;

                        dwData.pwhHighest = 0;
                        dwData.pwhLowest = 0;
                    }
                }

                // First pass: for each selected code, highest[i] becomes the largest value among
                // the displayed entries. Energy codes 1, 2, 6, 26 and 28 also feed pwhHighest, and
                // temperature codes 11–13 feed tmpHighest, so each group later shares one axis.
                for (int j = 0; j < dwData.anas.Count && j < dwData.maxDisplay; j++)
                {
                    for (int i = 0; i < dwData.disLines.Length; i++)
                    {

                        if (dwData.disLines[i] == 0)
                        {
                            if (dwData.highest[i] < dwData.anas[j].InputVoltage) dwData.highest[i] = dwData.anas[j].InputVoltage;
                        }
                        else if (dwData.disLines[i] == 1)
                        {
                            if (dwData.highest[i] < dwData.anas[j].InputEnergy) dwData.highest[i] = dwData.anas[j].InputEnergy;
                            if (dwData.pwhHighest < dwData.highest[i]) dwData.pwhHighest = dwData.highest[i];
                        }
                        else if (dwData.disLines[i] == 2)
                        {
                            if (dwData.highest[i] < dwData.anas[j].InputApparentEnergy) dwData.highest[i] = dwData.anas[j].InputApparentEnergy;
                            if (dwData.pwhHighest < dwData.highest[i]) dwData.pwhHighest = dwData.highest[i];
                        }
                        else if (dwData.disLines[i] == 3)
                        {
                            if (dwData.highest[i] < dwData.anas[j].InputPower) dwData.highest[i] = dwData.anas[j].InputPower;
                        }
                        else if (dwData.disLines[i] == 4)
                        {
                            if (dwData.highest[i] < dwData.anas[j].InputApparentVA) dwData.highest[i] = dwData.anas[j].InputApparentVA;
                        }
                        else if (dwData.disLines[i] == 5)
                        {
                            if (dwData.highest[i] < dwData.anas[j].InputFrequency) dwData.highest[i] = dwData.anas[j].InputFrequency;
                        }
                        else if (dwData.disLines[i] == 6)
                        {
                            // With PileUpPower, the output energy series is stacked on standby and
                            // conversion-loss energy when those series are also shown, so its
                            // range covers the sum. Output 100, standby 5 and loss 10 give 115.
                            double used = dwData.anas[j].OutputEnergy;
                            if (dwData.PileUpPower && dwData.disLines.Contains(26)) used += dwData.anas[j].StandbyEnergy;
                            if (dwData.PileUpPower && dwData.disLines.Contains(28)) used += dwData.anas[j].ConversionLossEnergy;

                            if (dwData.highest[i] < used) dwData.highest[i] = used;
                            if (dwData.pwhHighest < used) dwData.pwhHighest = used;
                        }
                        else if (dwData.disLines[i] == 7)
                        {
                            if (dwData.highest[i] < dwData.anas[j].OutputLumenHour) dwData.highest[i] = dwData.anas[j].OutputLumenHour;
                        }
                        else if (dwData.disLines[i] == 8)
                        {
                            if (dwData.highest[i] < dwData.anas[j].OutputVoltage) dwData.highest[i] = dwData.anas[j].OutputVoltage;
                        }
                        else if (dwData.disLines[i] == 9)
                        {
                            if (dwData.highest[i] < dwData.anas[j].OutputCurrent) dwData.highest[i] = dwData.anas[j].OutputCurrent;
                        }
                        else if (dwData.disLines[i] == 10)
                        {
                            if (dwData.highest[i] < dwData.anas[j].OutputPower) dwData.highest[i] = dwData.anas[j].OutputPower;
                        }
                        else if (dwData.disLines[i] == 11)
                        {
                            // Temperatures of −100 or lower count as missing and are left out of
                            // the range. The same test guards codes 12 and 13 here and in the
                            // minimum pass.
                            if (dwData.anas[j].DriverTemperature > -100)
                            {
                                if (dwData.highest[i] < dwData.anas[j].DriverTemperature) dwData.highest[i] = dwData.anas[j].DriverTemperature;
                                if (dwData.tmpHighest < dwData.highest[i]) dwData.tmpHighest = dwData.highest[i];
                            }
                        }
                        else if (dwData.disLines[i] == 12)
                        {
                            if (dwData.anas[j].HighestDriverTemperature > -100)
                            {
                                if (dwData.highest[i] < dwData.anas[j].HighestDriverTemperature) dwData.highest[i] = dwData.anas[j].HighestDriverTemperature;
                                if (dwData.tmpHighest < dwData.highest[i]) dwData.tmpHighest = dwData.highest[i];
                            }
                        }
                        else if (dwData.disLines[i] == 13)
                        {
                            if (dwData.anas[j].LowestDriverTemperature > -100)
                            {
                                if (dwData.highest[i] < dwData.anas[j].LowestDriverTemperature) dwData.highest[i] = dwData.anas[j].LowestDriverTemperature;
                                if (dwData.tmpHighest < dwData.highest[i]) dwData.tmpHighest = dwData.highest[i];
                            }
                        }
                        else if (dwData.disLines[i] == 14)
                        {
                            if (dwData.highest[i] < dwData.anas[j].TotalInputMaxPower) dwData.highest[i] = dwData.anas[j].TotalInputMaxPower;
                        }
                        else if (dwData.disLines[i] == 15)
                        {
                            if (dwData.highest[i] < dwData.anas[j].TotalDriverMaxPower) dwData.highest[i] = dwData.anas[j].TotalDriverMaxPower;
                        }
                        else if (dwData.disLines[i] == 16)
                        {
                            if (dwData.highest[i] < dwData.anas[j].TotalOutpuMaxPower) dwData.highest[i] = dwData.anas[j].TotalOutpuMaxPower;
                        }
                        else if (dwData.disLines[i] == 17)
                        {
                            if (dwData.highest[i] < dwData.anas[j].TotalLumenMaxOuput) dwData.highest[i] = dwData.anas[j].TotalLumenMaxOuput;
                        }
                        else if (dwData.disLines[i] == 18)
                        {
                            if (dwData.highest[i] < dwData.anas[j].DriverOnCount) dwData.highest[i] = dwData.anas[j].DriverOnCount;
                        }
                        else if (dwData.disLines[i] == 19)
                        {
                            if (dwData.highest[i] < dwData.anas[j].LumenOnCount) dwData.highest[i] = dwData.anas[j].LumenOnCount;
                        }
                        else if (dwData.disLines[i] == 20)
                        {
                            if (dwData.highest[i] < dwData.anas[j].DriverUsedTime) dwData.highest[i] = dwData.anas[j].DriverUsedTime;
                        }
                        else if (dwData.disLines[i] == 21)
                        {
                            if (dwData.highest[i] < dwData.anas[j].LumenUsedTime) dwData.highest[i] = dwData.anas[j].LumenUsedTime;
                        }
                        else if (dwData.disLines[i] == 22)
                        {
                            if (dwData.highest[i] < dwData.anas[j].ActiveDrivers.Count) dwData.highest[i] = dwData.anas[j].ActiveDrivers.Count;
                        }
                        else if (dwData.disLines[i] == 23)
                        {
                            if (dwData.highest[i] < dwData.anas[j].OfflineDrivers.Count) dwData.highest[i] = dwData.anas[j].OfflineDrivers.Count;
                        }
                        else if (dwData.disLines[i] == 24)
                        {
                            // Color values of 900000 or more are left out of the maximum. The
                            // minimum pass skips values of 100 or less, and drawing needs both
                            // ends within 1000–900000.
                            if ((dwData.anas[j].DimmingCTInKelvin < 900000) && (dwData.highest[i] < dwData.anas[j].DimmingCTInKelvin)) dwData.highest[i] = dwData.anas[j].DimmingCTInKelvin;
                        }
                        else if (dwData.disLines[i] == 25)
                        {
                            if (dwData.highest[i] < dwData.anas[j].PowerFactorEnergy) dwData.highest[i] = dwData.anas[j].PowerFactorEnergy;
                        }
                        else if (dwData.disLines[i] == 26)
                        {
                            if (dwData.highest[i] < dwData.anas[j].StandbyEnergy) dwData.highest[i] = dwData.anas[j].StandbyEnergy;
                            if (dwData.pwhHighest < dwData.highest[i]) dwData.pwhHighest = dwData.highest[i];
                        }
                        else if (dwData.disLines[i] == 27)
                        {
                            if (dwData.highest[i] < dwData.anas[j].StandbyPower) dwData.highest[i] = dwData.anas[j].StandbyPower;
                        }
                        else if (dwData.disLines[i] == 28)
                        {
                            // Conversion loss is stacked on standby when standby is also shown:
                            // loss 10 plus standby 5 gives 15.
                            double used = dwData.anas[j].ConversionLossEnergy;
                            if (dwData.PileUpPower && dwData.disLines.Contains(26)) used += dwData.anas[j].StandbyEnergy;
                            if (dwData.highest[i] < used) dwData.highest[i] = used;
                            if (dwData.pwhHighest < used) dwData.pwhHighest = used;
                        }
                        else if (dwData.disLines[i] == 29)
                        {
                            if (dwData.highest[i] < dwData.anas[j].ConversionLossPower) dwData.highest[i] = dwData.anas[j].ConversionLossPower;
                        }
                        else if (dwData.disLines[i] == 30 || dwData.disLines[i] == 31 || dwData.disLines[i] == 32 || dwData.disLines[i] == 33)
                        {
                            // Codes 30–33 assign instead of compare, so the top becomes the
                            // TotalDriverCount of the last entry scanned. Their bottom is set to 0
                            // in the next pass, which puts these counts on a 0-to-total axis.
                            dwData.highest[i] = dwData.anas[j].TotalDriverCount;
                        }
                        else if (dwData.disLines[i] == 34)
                        {
                            if (dwData.highest[i] < dwData.anas[j].DimmingLv) dwData.highest[i] = dwData.anas[j].DimmingLv;
                        }

                    }
                }

                // A zero top becomes 1, so an all-zero series still has a range. With
                // AutoChangeRange, each minimum then starts from its maximum and is lowered in the
                // second pass.
                for (int i = 0; i < dwData.disLines.Length; i++)
                {
                    if (dwData.highest[i] == 0) dwData.highest[i] = 1;
                    if (dwData.AutoChangeRange) dwData.lowest[i] = dwData.highest[i];
                }


                // The shared group minima also start from their maxima, so they can only come down
                // to the smallest value seen.
                dwData.tmpLowest = dwData.tmpHighest;
                dwData.pwhLowest = dwData.pwhHighest;
                // The second pass mirrors the first, lowering lowest[i] and the group minima with
                // the same missing-value filters.
                for (int j = 0; j < dwData.anas.Count && j < dwData.maxDisplay; j++)
                {
                    for (int i = 0; i < dwData.disLines.Length; i++)
                    {

                        if (dwData.disLines[i] == 0)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].InputVoltage) dwData.lowest[i] = dwData.anas[j].InputVoltage;
                        }
                        else if (dwData.disLines[i] == 1)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].InputEnergy) dwData.lowest[i] = dwData.anas[j].InputEnergy;
                            if (dwData.pwhLowest > dwData.lowest[i]) dwData.pwhLowest = dwData.lowest[i];
                        }
                        else if (dwData.disLines[i] == 2)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].InputApparentEnergy) dwData.lowest[i] = dwData.anas[j].InputApparentEnergy;
                            if (dwData.pwhLowest > dwData.lowest[i]) dwData.pwhLowest = dwData.lowest[i];
                        }
                        else if (dwData.disLines[i] == 3)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].InputPower) dwData.lowest[i] = dwData.anas[j].InputPower;
                        }
                        else if (dwData.disLines[i] == 4)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].InputApparentVA) dwData.lowest[i] = dwData.anas[j].InputApparentVA;
                        }
                        else if (dwData.disLines[i] == 5)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].InputFrequency) dwData.lowest[i] = dwData.anas[j].InputFrequency;
                        }
                        else if (dwData.disLines[i] == 6)
                        {
                            double used = dwData.anas[j].OutputEnergy;
                            if (dwData.PileUpPower && dwData.disLines.Contains(26)) used += dwData.anas[j].StandbyEnergy;
                            if (dwData.PileUpPower && dwData.disLines.Contains(28)) used += dwData.anas[j].ConversionLossEnergy;
                            if (dwData.lowest[i] > used) dwData.lowest[i] = used;
                            if (dwData.pwhLowest > used) dwData.pwhLowest = used;
                        }
                        else if (dwData.disLines[i] == 7)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].OutputLumenHour) dwData.lowest[i] = dwData.anas[j].OutputLumenHour;
                        }
                        else if (dwData.disLines[i] == 8)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].OutputVoltage) dwData.lowest[i] = dwData.anas[j].OutputVoltage;
                        }
                        else if (dwData.disLines[i] == 9)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].OutputCurrent) dwData.lowest[i] = dwData.anas[j].OutputCurrent;
                        }
                        else if (dwData.disLines[i] == 10)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].OutputPower) dwData.lowest[i] = dwData.anas[j].OutputPower;
                        }
                        else if (dwData.disLines[i] == 11)
                        {
                            if (dwData.anas[j].DriverTemperature > -100)
                            {
                                if (dwData.lowest[i] > dwData.anas[j].DriverTemperature) dwData.lowest[i] = dwData.anas[j].DriverTemperature;
                                if (dwData.tmpLowest > dwData.lowest[i]) dwData.tmpLowest = dwData.lowest[i];
                            }
                        }
                        else if (dwData.disLines[i] == 12)
                        {
                            if (dwData.anas[j].HighestDriverTemperature > -100)
                            {
                                if (dwData.lowest[i] > dwData.anas[j].HighestDriverTemperature) dwData.lowest[i] = dwData.anas[j].HighestDriverTemperature;
                                if (dwData.tmpLowest > dwData.lowest[i]) dwData.tmpLowest = dwData.lowest[i];
                            }
                        }
                        else if (dwData.disLines[i] == 13)
                        {
                            if (dwData.anas[j].LowestDriverTemperature > -100)
                            {
                                if (dwData.lowest[i] > dwData.anas[j].LowestDriverTemperature) dwData.lowest[i] = dwData.anas[j].LowestDriverTemperature;
                                if (dwData.tmpLowest > dwData.lowest[i]) dwData.tmpLowest = dwData.lowest[i];
                            }
                        }
                        else if (dwData.disLines[i] == 14)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].TotalInputMaxPower) dwData.lowest[i] = dwData.anas[j].TotalInputMaxPower;
                        }
                        else if (dwData.disLines[i] == 15)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].TotalDriverMaxPower) dwData.lowest[i] = dwData.anas[j].TotalDriverMaxPower;
                        }
                        else if (dwData.disLines[i] == 16)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].TotalOutpuMaxPower) dwData.lowest[i] = dwData.anas[j].TotalOutpuMaxPower;
                        }
                        else if (dwData.disLines[i] == 17)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].TotalLumenMaxOuput) dwData.lowest[i] = dwData.anas[j].TotalLumenMaxOuput;
                        }
                        else if (dwData.disLines[i] == 18)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].DriverOnCount) dwData.lowest[i] = dwData.anas[j].DriverOnCount;
                        }
                        else if (dwData.disLines[i] == 19)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].LumenOnCount) dwData.lowest[i] = dwData.anas[j].LumenOnCount;
                        }
                        else if (dwData.disLines[i] == 20)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].DriverUsedTime) dwData.lowest[i] = dwData.anas[j].DriverUsedTime;
                        }
                        else if (dwData.disLines[i] == 21)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].LumenUsedTime) dwData.lowest[i] = dwData.anas[j].LumenUsedTime;
                        }
                        else if (dwData.disLines[i] == 22)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].ActiveDrivers.Count) dwData.lowest[i] = dwData.anas[j].ActiveDrivers.Count;
                        }
                        else if (dwData.disLines[i] == 23)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].OfflineDrivers.Count) dwData.lowest[i] = dwData.anas[j].OfflineDrivers.Count;
                        }
                        else if (dwData.disLines[i] == 24)
                        {
                            if (dwData.anas[j].DimmingCTInKelvin > 100 && dwData.lowest[i] > dwData.anas[j].DimmingCTInKelvin) dwData.lowest[i] = dwData.anas[j].DimmingCTInKelvin;
                        }
                        else if (dwData.disLines[i] == 25)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].PowerFactorEnergy) dwData.lowest[i] = dwData.anas[j].PowerFactorEnergy;
                        }
                        else if (dwData.disLines[i] == 26)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].StandbyEnergy) dwData.lowest[i] = dwData.anas[j].StandbyEnergy;
                            if (dwData.pwhLowest > dwData.lowest[i]) dwData.pwhLowest = dwData.lowest[i];
                        }
                        else if (dwData.disLines[i] == 27)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].StandbyPower) dwData.lowest[i] = dwData.anas[j].StandbyPower;
                        }
                        else if (dwData.disLines[i] == 28)
                        {
                            double used = dwData.anas[j].ConversionLossEnergy;
                            if (dwData.PileUpPower && dwData.disLines.Contains(26)) used += dwData.anas[j].StandbyEnergy;
                            if (dwData.lowest[i] > used) dwData.lowest[i] = used;
                            if (dwData.pwhLowest > used) dwData.pwhLowest = used;
                        }
                        else if (dwData.disLines[i] == 29)
                        {
                            if (dwData.lowest[i] > dwData.anas[j].ConversionLossPower) dwData.lowest[i] = dwData.anas[j].ConversionLossPower;
                        }
                        else if (dwData.disLines[i] == 30 || dwData.disLines[i] == 31 || dwData.disLines[i] == 32 || dwData.disLines[i] == 33)
                        {
                            dwData.lowest[i] = 0;
                        }
                    }
                }

                // A group range narrower than 1 is widened: the bottom moves to half a unit below
                // the midpoint and the top rises by half a unit. For example, 20 and 20 become
                // 19.5 and 20.5.
                if (dwData.tmpHighest - dwData.tmpLowest < 1)
                {
                    dwData.tmpLowest = (dwData.tmpHighest + dwData.tmpLowest) / 2 - 0.5f;
                    dwData.tmpHighest = dwData.tmpHighest + 0.5f;
                }


                if (dwData.pwhHighest - dwData.pwhLowest < 1)
                {
                    dwData.pwhLowest = (dwData.pwhHighest + dwData.pwhLowest) / 2 - 0.5f;
                    dwData.pwhHighest = dwData.pwhHighest + 0.5f;
                }

                // Group members take the shared range so their lines are comparable on one axis,
                // and dimming level always uses 0–100. Any other series narrower than 1 is widened
                // to whole numbers: the top is rounded up and the bottom down, so 2.3..2.8 becomes
                // 2..3.
                for (int i = 0; i < dwData.disLines.Length; i++)
                {
                    if (dwData.disLines[i] == 1 || dwData.disLines[i] == 2 || dwData.disLines[i] == 6 || dwData.disLines[i] == 26 || dwData.disLines[i] == 28)
                    {
                        dwData.highest[i] = dwData.pwhHighest;
                        dwData.lowest[i] = dwData.pwhLowest;
                    }
                    else if (dwData.disLines[i] == 11 || dwData.disLines[i] == 12 || dwData.disLines[i] == 13)
                    {
                        dwData.highest[i] = dwData.tmpHighest;
                        dwData.lowest[i] = dwData.tmpLowest;
                    }
                    else if (dwData.disLines[i] == 34)
                    {
                        dwData.highest[i] = 100;
                        dwData.lowest[i] = 0;
                    }
                    else if (dwData.highest[i] - dwData.lowest[i] < 1)
                    {
                        if ((dwData.highest[i] % 1) > 0) dwData.highest[i] = ((ulong)dwData.highest[i]) + 1;

                        dwData.lowest[i] = (ulong)dwData.lowest[i];

                        // If the two still coincide, as with 3 and 3, the bottom becomes 3 − 0.5 =
                        // 2.5 and the top 2.5 + 0.5 = 3, leaving a half-unit range.
                        if (dwData.highest[i] - dwData.lowest[i] < 1)
                        {

                            dwData.lowest[i] = (dwData.highest[i] + dwData.lowest[i]) / 2 - 0.5f;
                            dwData.highest[i] = dwData.lowest[i] + 0.5f;
                        }
                    }
                }
            }




            {
                // Drawing starts at the second entry because each segment joins entry j − 1 to
                // entry j. The segment's x positions are j − 1 and j slot widths from the left
                // margin.
                for (int j = 1; j < dwData.anas.Count && j < dwData.maxDisplay; j++)
                {
                    for (int i = 0; i < dwData.disLines.Length; i++)
                    {
                        if (dwData.disLines[i] == 0)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].InputVoltage, dwData.anas[j].InputVoltage, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 1)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].InputEnergy, dwData.anas[j].InputEnergy, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 2)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].InputApparentEnergy, dwData.anas[j].InputApparentEnergy, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 3)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].InputPower, dwData.anas[j].InputPower, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 4)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].InputApparentVA, dwData.anas[j].InputApparentVA, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 5)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].InputFrequency, dwData.anas[j].InputFrequency, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 6)
                        {
                            // Recomputes the same stacked sums that were used for the range, so
                            // the plotted line matches its axis.
                            double used = dwData.anas[j - 1].OutputEnergy;
                            if (dwData.PileUpPower && dwData.disLines.Contains(26)) used += dwData.anas[j - 1].StandbyEnergy;
                            if (dwData.PileUpPower && dwData.disLines.Contains(28)) used += dwData.anas[j - 1].ConversionLossEnergy;

                            double used2 = dwData.anas[j].OutputEnergy;
                            if (dwData.PileUpPower && dwData.disLines.Contains(26)) used2 += dwData.anas[j].StandbyEnergy;
                            if (dwData.PileUpPower && dwData.disLines.Contains(28)) used2 += dwData.anas[j].ConversionLossEnergy;

                            drawAnalysisLine(gp, used, used2, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 7)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].OutputLumenHour, dwData.anas[j].OutputLumenHour, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 8)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].OutputVoltage, dwData.anas[j].OutputVoltage, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 9)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].OutputCurrent, dwData.anas[j].OutputCurrent, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 10)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].OutputPower, dwData.anas[j].OutputPower, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 11)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].DriverTemperature, dwData.anas[j].DriverTemperature, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 12)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].HighestDriverTemperature, dwData.anas[j].HighestDriverTemperature, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 13)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].LowestDriverTemperature, dwData.anas[j].LowestDriverTemperature, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 14)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].TotalInputMaxPower, dwData.anas[j].TotalInputMaxPower, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 15)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].TotalDriverMaxPower, dwData.anas[j].TotalDriverMaxPower, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 16)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].TotalOutpuMaxPower, dwData.anas[j].TotalOutpuMaxPower, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 17)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].TotalLumenMaxOuput, dwData.anas[j].TotalLumenMaxOuput, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 18)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].DriverOnCount, dwData.anas[j].DriverOnCount, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 19)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].LumenOnCount, dwData.anas[j].LumenOnCount, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 20)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].DriverUsedTime, dwData.anas[j].DriverUsedTime, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 21)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].LumenUsedTime, dwData.anas[j].LumenUsedTime, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 22)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].ActiveDrivers.Count, dwData.anas[j].ActiveDrivers.Count, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 23)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].OfflineDrivers.Count, dwData.anas[j].OfflineDrivers.Count, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 24)
                        {
                            // A color segment is drawn only when both ends lie within 1000–900000,
                            // which leaves gaps elsewhere.
                            float low = (float)dwData.anas[j - 1].DimmingCTInKelvin;
                            float high = (float)dwData.anas[j].DimmingCTInKelvin;
                            if (low >= 1000 && low <= 900000 && high >= 1000 && high <= 900000)
                            {
                                drawAnalysisLine(gp, low, high, j, i, dwData);
                            }
                        }
                        else if (dwData.disLines[i] == 25)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].PowerFactorEnergy, dwData.anas[j].PowerFactorEnergy, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 26)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].StandbyEnergy, dwData.anas[j].StandbyEnergy, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 27)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].StandbyPower, dwData.anas[j].StandbyPower, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 28)
                        {
                            double used = dwData.anas[j - 1].ConversionLossEnergy;
                            if (dwData.PileUpPower && dwData.disLines.Contains(26)) used += dwData.anas[j - 1].StandbyEnergy;

                            double used2 = dwData.anas[j].ConversionLossEnergy;
                            if (dwData.PileUpPower && dwData.disLines.Contains(26)) used2 += dwData.anas[j].StandbyEnergy;

                            drawAnalysisLine(gp, used, used2, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 29)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].ConversionLossPower, dwData.anas[j].ConversionLossPower, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 30)
                        {
                            // Codes 30 and 31 plot the same counts as 22 and 23 but on the
                            // 0-to-total axis set above; codes 32 and 33 plot the
                            // LightOnLuminaires and PowerOnLuminaires counts.
                            drawAnalysisLine(gp, dwData.anas[j - 1].ActiveDrivers.Count, dwData.anas[j].ActiveDrivers.Count, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 31)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].OfflineDrivers.Count, dwData.anas[j].OfflineDrivers.Count, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 32)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].LightOnLuminaires.Count, dwData.anas[j].LightOnLuminaires.Count, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 33)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].PowerOnLuminaires.Count, dwData.anas[j].PowerOnLuminaires.Count, j, i, dwData);
                        }
                        else if (dwData.disLines[i] == 34)
                        {
                            drawAnalysisLine(gp, dwData.anas[j - 1].DimmingLv, dwData.anas[j].DimmingLv, j, i, dwData);
                        }
                    }
                }
            }





            // Legend rows and range labels follow disLines order, so series i has its row at 18 ×
            // i and uses the same pen as its line. The energy codes switch to the CO2 captions and
            // CO2-formatted labels when ShowCO2 is set.
            for (int i = 0; i < dwData.disLines.Length; i++)
            {
                if (dwData.disLines[i] == 0)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[0], "V", i, dwData);
                }
                else if (dwData.disLines[i] == 1)
                {
                    if (dwData.ShowCO2)
                    {
                        drawAnalysisBoundaryInCo2(gp, ChartDrawer.ChartTextStringCo2[0], i, dwData);
                    }
                    else
                    {
                        drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[1], "WH", i, dwData);
                    }
                }
                else if (dwData.disLines[i] == 2)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[2], "VAH", i, dwData);
                }
                else if (dwData.disLines[i] == 3)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[3], "W", i, dwData);
                }
                else if (dwData.disLines[i] == 4)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[4], "VA", i, dwData);
                }
                else if (dwData.disLines[i] == 5)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[5], "Hz", i, dwData);
                }
                else if (dwData.disLines[i] == 6)
                {
                    if (dwData.ShowCO2)
                    {
                        drawAnalysisBoundaryInCo2(gp, ChartDrawer.ChartTextStringCo2[1], i, dwData);
                    }
                    else
                    {
                        drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[6], "WH", i, dwData);
                    }
                }
                else if (dwData.disLines[i] == 7)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[7], "lmH", i, dwData);
                }
                else if (dwData.disLines[i] == 8)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[8], "V", i, dwData);
                }
                else if (dwData.disLines[i] == 9)
                {
                    // Output current uses milliamp formatting for its range labels.
                    drawAnalysisBoundaryMA(gp, ChartDrawer.ChartTextString[9], i, dwData);
                }
                else if (dwData.disLines[i] == 10)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[10], "W", i, dwData);
                }
                else if (dwData.disLines[i] == 11)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[11], "C", i, dwData);
                }
                else if (dwData.disLines[i] == 12)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[12], "C", i, dwData);
                }
                else if (dwData.disLines[i] == 13)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[13], "C", i, dwData);
                }
                else if (dwData.disLines[i] == 14)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[14], "W", i, dwData);
                }
                else if (dwData.disLines[i] == 15)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[15], "W", i, dwData);
                }
                else if (dwData.disLines[i] == 16)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[16], "W", i, dwData);
                }
                else if (dwData.disLines[i] == 17)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[17], "lmH", i, dwData);
                }
                else if (dwData.disLines[i] == 18)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[18], "", i, dwData);
                }
                else if (dwData.disLines[i] == 19)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[19], "", i, dwData);
                }
                else if (dwData.disLines[i] == 20)
                {
                    // Driver and lumen time range labels are formatted as durations.
                    drawAnalysisTimeBoundary(gp, ChartDrawer.ChartTextString[20], "", i, dwData);
                }
                else if (dwData.disLines[i] == 21)
                {
                    drawAnalysisTimeBoundary(gp, ChartDrawer.ChartTextString[21], "", i, dwData);
                }
                else if (dwData.disLines[i] == 22)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[22], "", i, dwData);
                }
                else if (dwData.disLines[i] == 23)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[23], "", i, dwData);
                }
                else if (dwData.disLines[i] == 24)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[24], "", i, dwData);
                }
                else if (dwData.disLines[i] == 25)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[25], "", i, dwData);
                }
                else if (dwData.disLines[i] == 26)
                {
                    if (dwData.ShowCO2)
                    {
                        drawAnalysisBoundaryInCo2(gp, ChartDrawer.ChartTextStringCo2[2], i, dwData);
                    }
                    else
                    {
                        drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[26], "WH", i, dwData);
                    }
                }
                else if (dwData.disLines[i] == 27)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[27], "W", i, dwData);
                }
                else if (dwData.disLines[i] == 28)
                {
                    if (dwData.ShowCO2)
                    {
                        drawAnalysisBoundaryInCo2(gp, ChartDrawer.ChartTextStringCo2[3], i, dwData);
                    }
                    else
                    {
                        drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[28], "WH", i, dwData);
                    }
                }
                else if (dwData.disLines[i] == 29)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[29], "W", i, dwData);
                }
                else if (dwData.disLines[i] == 30)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[30], "", i, dwData);
                }
                else if (dwData.disLines[i] == 31)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[31], "", i, dwData);
                }
                else if (dwData.disLines[i] == 32)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[32], "", i, dwData);
                }
                else if (dwData.disLines[i] == 33)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[33], "", i, dwData);
                }
                else if (dwData.disLines[i] == 34)
                {
                    drawAnalysisBoundary(gp, ChartDrawer.ChartTextString[34], "", i, dwData);
                }

            }

            // The axes are drawn after the series so they stay on top. The horizontal axis sits 2
            // pixels below the plot and ends where the legend margin begins.
            gp.DrawLine(penTextLine, dwData.leftMargin - 2, dwData.allChartHeight - dwData.bottomMargin + 2, dwData.allChartWidth - dwData.usedRightMargin, dwData.allChartHeight - dwData.bottomMargin + 2);
            gp.DrawLine(penTextLine, dwData.leftMargin - 2, 0, dwData.leftMargin - 2, dwData.allChartHeight - dwData.bottomMargin);

            // Hour mode labels slots 0 to 23 as 00:00 to 23:00, whatever maxDisplay is.
            if (dwData.HourChart)
            {
                for (int i = 0; i < 24; i++)
                {
                    string txt = i.ToString("00") + ":00";
                    drawStringCenterAlign(gp, txt, dwData.leftMargin - 1 + dwData.usedDotWidth * i, dwData.allChartHeight - dwData.bottomMargin + 2, dwData.bottomMargin);
                }
            }
            else
            {
                // Date mode labels the first entry's date at the left edge of the plot.
                string txt = first.ToString("MMM-dd");
                drawStringCenterAlign(gp, txt, dwData.leftMargin - 1, dwData.allChartHeight - dwData.bottomMargin + 2, dwData.bottomMargin);

                // With at least maxDisplay entries, the end label uses entry maxDisplay − 1 and
                // sits at the right edge of the last slot. With fewer, it goes at the last entry's
                // slot but never before slot 10, so the two dates stay apart when the list is
                // short.
                if (dwData.anas.Count >= dwData.maxDisplay)
                {
                    end = dwData.anas[dwData.maxDisplay - 1].getSummaryTime();
                    txt = end.ToString("MMM-dd");
                    drawStringCenterAlign(gp, txt, dwData.leftMargin - 1 + dwData.usedDotWidth * dwData.maxDisplay, dwData.allChartHeight - dwData.bottomMargin + 2, dwData.bottomMargin);
                }
                else
                if (dwData.anas.Count > 0)
                {
                    end = dwData.anas[dwData.anas.Count - 1].getSummaryTime();
                    txt = end.ToString("MMM-dd");
                    int xPos = dwData.anas.Count - 1;
                    if (xPos < 10) xPos = 10;
                    drawStringCenterAlign(gp, txt, dwData.leftMargin - 1 + dwData.usedDotWidth * xPos, dwData.allChartHeight - dwData.bottomMargin + 2, dwData.bottomMargin);
                }
            }


            gp.Dispose();
        }
    }
}
