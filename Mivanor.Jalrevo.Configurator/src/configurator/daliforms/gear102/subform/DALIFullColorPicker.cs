/*
 * Edits the DT8 colour settings of one or more DALI gear in four modes: RGBWAF, colour
 * temperature, CIE xy and primary N. Each mode has its own panel, and the tab buttons show it in
 * one shared spot. changeWorkingObject binds a gateway and a gear array. Every edit from a text
 * box, slider, the painted hue wheel or the xy chart is written into the DT8Color model of each
 * gear, while renewDisplayContent and the other refreshes read gear 0 only. A single edit is
 * queued through DaemonBackAccessManager.addQueueControlNoRepeat with a numeric code, which
 * BackendUpdateRoutine later turns into gateway writes; the Download and Upload buttons instead
 * hand a routine to startProcessWaitForm, and that routine checks its ProcessingMessage for cancel
 * between bus calls. The shared stopHandleEvents flag is set around code-driven writes into the
 * controls, so the change handlers can tell them apart from typing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.Properties;


namespace mivanor.jalrevo.configurator.daliforms.gear102.subform
{
    /// <summary>
    /// Implements LanguagChangable through changeLanguageTextAtPost. All device state is reached
    /// through the two fields actDevice and gateway, and changeWorkingObject sets both of them
    /// together.
    /// </summary>
    public class DALIFullColorPicker : UserControl, LanguagChangable
    {
        /// <summary>
        /// Source of the channel objects that every bus read and write goes through. Only
        /// changeWorkingObject sets it. While it is null, BackendUpdateRoutine and the load and
        /// upload routines return without touching the bus.
        /// </summary>
        private MivanorGateway gateway;

        /// <summary>
        /// Edits are applied to every gear in the array; displays and bus reads use index 0.
        /// </summary>
        public DALI102Gear[] actDevice = null;

        /// <summary>
        /// Dim-level boxes of the six primaries, tags 10-15. renewDisplayContent and txtBox_Leave
        /// index these arrays by primary number, so the element order must follow the primary
        /// order.
        /// </summary>
        private TextBox[] PRIMLV;
        /// <summary>
        /// TY boxes of the primaries panel, tags 20-25, shown as stored integers in both display
        /// modes.
        /// </summary>
        private TextBox[] PRIMTY;
        /// <summary>
        /// x boxes of the primaries panel, tags 30-35. Depending on DALI_XYDisplayInRealNumber they
        /// show a six-decimal fraction or the raw count.
        /// </summary>
        private TextBox[] PRIMXC;
        /// <summary>
        /// y boxes of the primaries panel, tags 40-45, formatted like the x boxes.
        /// </summary>
        private TextBox[] PRIMYC;
        /// <summary>
        /// TY twins in the X/Y table panel. They carry the same tags as PRIMTY, so typing in either
        /// box edits the same primary, and txtBox_Leave rewrites both.
        /// </summary>
        private TextBox[] PRIMTYb;
        /// <summary>
        /// x twins in the X/Y table, sharing tags 30-35 with PRIMXC.
        /// </summary>
        private TextBox[] PRIMXCb;
        /// <summary>
        /// y twins in the X/Y table, sharing tags 40-45 with PRIMYC.
        /// </summary>
        private TextBox[] PRIMYCb;

        /// <summary>
        /// Set while code itself writes into controls, so the change handlers skip those writes
        /// instead of treating them as user edits and queuing gateway writes.
        /// </summary>
        private bool stopHandleEvents = false;

        /// <summary>
        /// Default texts, stored under keys that renewDisplayContent indexes directly.
        /// changeLanguageTextAtPost replaces the values, but every key must stay present or the
        /// lookup throws.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>
        {
             {"msgK01", "/Mirek"},
             {"msgK02", "/Kelvin"},
             {"msgK03", "The X/Y range is 0.000000 to 1.000000"},
             {"msgK04", "The X/Y unit is 1/65536."},
        };

        /// <summary>
        /// The PRIM arrays can only be built after InitializeComponent has created the boxes. Index
        /// i in each array is primary i, matching Tags 10+i, 20+i, 30+i and 40+i. Until a device is
        /// loaded, updateCTBars paints with the designer range of 1000..10000.
        /// </summary>
        public DALIFullColorPicker()
        {
            // Has to come first, because it creates every control that the array initialisers, the
            // painting and the panel moves below dereference.
            InitializeComponent();
            // Translates control texts and the suplTexts values right away, so any later lookup
            // already gets the translated strings.
            changeLanguageTextAtPost();
            PRIMLV = new TextBox[6] { PNLV0, PNLV1, PNLV2, PNLV3, PNLV4, PNLV5 };
            PRIMTY = new TextBox[6] { PNTY0, PNTY1, PNTY2, PNTY3, PNTY4, PNTY5 };
            PRIMXC = new TextBox[6] { PNX0, PNX1, PNX2, PNX3, PNX4, PNX5 };
            PRIMYC = new TextBox[6] { PNY0, PNY1, PNY2, PNY3, PNY4, PNY5 };

            // The X/Y table has no dim-level column, so there is no b array for the dim levels.
            PRIMTYb = new TextBox[6] { PNTY0b, PNTY1b, PNTY2b, PNTY3b, PNTY4b, PNTY5b };
            PRIMXCb = new TextBox[6] { PNX0b, PNX1b, PNX2b, PNX3b, PNX4b, PNX5b };
            PRIMYCb = new TextBox[6] { PNY0b, PNY1b, PNY2b, PNY3b, PNY4b, PNY5b };
            // Layout is suspended while the wheel, the bar and the panel positions are set, and it
            // resumes once at the end.
            SuspendLayout();

            // Paints the hue wheel once. Its image depends only on colorBoard's size, so loading a
            // device does not redraw it.
            buildupColorboard1();
            updateCTBars();

            // Moves all mode panels to the same spot. From here on the tab handlers only toggle
            // visibility.
            changePosition();

            // RGBWAF is the initial mode. No tab button is highlighted until a tab handler runs,
            // because none of their back colours is set here.
            plRGBWAF.Visible = true;
            plPRIMN.Visible = false;
            plXYCoor.Visible = false;
            plCTolor.Visible = false;

            // One layout pass covers all the changes above.
            ResumeLayout();
        }
        /// <summary>
        /// Maps an offset from the wheel centre to an RGB colour. The angle picks the hue, with red
        /// at 0°, green at -120° and blue at +120°. The distance picks saturation: white at the
        /// centre, fully saturated at the rim. Each channel is full within 60° of its own hue and
        /// falls linearly to nothing at 115°. It is then lifted toward 255 in proportion to how far
        /// the point lies inside the rim. It always returns true.
        /// </summary>
        public bool calcolor(int tx, int ty, int radians, out int red, out int green, out int blue)
        {
            // Distance of the point from the centre in whole pixels. The cast truncates the square
            // root, so 3,4 gives 5 and 1,1 gives 1.
            int tlength;
            // Offset between channel hues. Green sits this many degrees to one side of red and
            // blue the same distance to the other side.
            int angle = 120;
            // Beyond this many degrees from a channel's hue the ramp gives 0, and only the
            // desaturation lift can raise the channel.
            int span = 115;
            // Within this many degrees of its own hue a channel is at the full 255, however far
            // the point is from the centre.
            int span2 = 60;

            // The distance is capped at radians, so points outside the circle get the rim colour
            // and the desaturation term below never goes negative.
            tlength = (int)Math.Sqrt(tx * tx + ty * ty);
            if (tlength > radians)
            {
                tlength = radians;
            }
            // Atan2 gives the angle in radians in -π..π, measured from the positive x axis; the
            // factor turns it into degrees. The offset (0, 10) gives 90.
            double aRad = (Math.Atan2(ty, tx) * 180 / Math.PI);
            double tred = 255;
            double tgreen = 0;
            double tblue = 0;
            // Red's hue is at 0°, so its angular distance is just the magnitude of aRad: -150 and
            // 150 both give 150.
            tred = aRad;
            if (tred > 180)
            {
                tred = 360 - tred;
            }
            tred = Math.Abs(tred);
            // Inside 60° red is full, e.g. aRad 45 gives 255 at any distance from the centre.
            if (tred < span2)
            {
                tred = 255;
            }
            else
            {
                // Angles past 115° are held at 115, so the ramp below yields 0 there, before the
                // lift toward white.
                if (tred > span)
                {
                    tred = span;
                }

                // Turns distance into headroom left before 115°: 100° leaves 15, which the ramp
                // scales to 15 × 255 / 55 ≈ 69.5.
                tred = span - tred;

                // Linear ramp over the 55° band between span2 and span. At 87.5° from the hue this
                // gives (115 - 87.5) * 255 / 55 = 127.5.
                tred = tred * 255 / (span - span2);
                // Desaturation toward white: at half the radius, the 127.5 above becomes 127.5 +
                // (255 - 127.5) * 0.5 = 191.25. radians is the divisor, so it must be above zero.
                tred += ((255 - tred) * (radians - tlength) / radians);
            }

            // Adding the 120° offset and folding back into -180..180 turns the angle into a
            // distance from green's own hue; blue below does the same with the offset subtracted.
            tgreen = aRad + angle;
            // Values above 180 fold to 360 - x, which equals the angular distance once Abs is
            // taken: aRad 100 gives 220, folded to 140.
            while (tgreen > 180)
            {
                tgreen = 360 - tgreen;
            }
            // The lower wrap mirrors the upper fold and adds 360 to anything below -180.
            while (tgreen < -180)
            {
                tgreen = 360 + tgreen;
            }

            // From here green takes the same full, ramp and lift steps as red, measured from its
            // own hue.
            tgreen = Math.Abs(tgreen);
            if (tgreen < span2)
            {
                tgreen = 255;
            }
            else
            {
                if (tgreen > span)
                {
                    tgreen = span;
                }

                tgreen = span - tgreen;

                tgreen = tgreen * 255 / (span - span2);
                tgreen += ((255 - tgreen) * (radians - tlength) / radians);
            }

            // The offset is subtracted here, so blue is full around aRad 120 and green around aRad
            // -120.
            tblue = aRad - angle;
            while (tblue > 180)
            {
                tblue = 360 - tblue;
            }
            // Negative offsets wrap by 360. aRad -130 gives -250, which becomes 110, blue's
            // distance the other way round the circle.
            while (tblue < -180)
            {
                tblue = 360 + tblue;
            }

            // Blue now takes the same three steps as red and green.
            tblue = Math.Abs(tblue);
            if (tblue < span2)
            {
                tblue = 255;
            }
            else
            {
                if (tblue > span)
                {
                    tblue = span;
                }

                tblue = span - tblue;

                tblue = tblue * 255 / (span - span2);
                tblue += ((255 - tblue) * (radians - tlength) / radians);
            }
            // Rounding happens before the caps. A pixel 100 to the left of the wheel centre gives
            // tx 100, ty 0 and radius 180: red is 255, while green and blue are 0 lifted by 255 ×
            // 80 / 180 ≈ 113.3. The result is 254, 113, 113 after rounding and capping.
            red = (int)Math.Round(tred, 0);
            green = (int)Math.Round(tgreen, 0);
            blue = (int)Math.Round(tblue, 0);
            // Capped at 254 because updateRGBBoardAndSend assigns these straight to the cbar
            // sliders, whose Maximum is 254. TrackBar.Value throws for anything outside
            // Minimum..Maximum.
            if (red > 254)
            {
                red = 254;
            }
            else if (red < 0)
            {
                red = 0;
            }
            if (green > 254)
            {
                green = 254;
            }
            else if (green < 0)
            {
                green = 0;
            }

            if (blue > 254)
            {
                blue = 254;
            }
            else if (blue < 0)
            {
                blue = 0;
            }
            return true;
        }


        /// <summary>
        /// Paints the hue wheel into colorBoard pixel by pixel, leaving a 10-pixel margin on every
        /// side. On the 380×380 board this gives a 360-pixel area with centre 180 and radius 180.
        /// Pixels outside the circle are painted too, with their rim colour. This geometry must
        /// stay identical to updateRGBBoardAndSend, which maps a click back to a colour.
        /// </summary>
        public void buildupColorboard1()
        {
            // A new bitmap the size of the box. No pixel of the 10-pixel border is set, so that
            // border keeps the bitmap's initial transparent value.
            Bitmap map = new Bitmap(colorBoard.Width, colorBoard.Height);


            // Subtracting 20 removes the 10-pixel margin from each side.
            int validWidth = colorBoard.Width - 20;
            int validHeight = colorBoard.Height - 20;

            // The centre is relative to the painted area, not the box; the +10 in SetPixel shifts
            // each pixel back into box coordinates.
            int centerX = validWidth / 2;
            int centerY = validHeight / 2;
            int rds = 0;
            // The radius follows the shorter side, so the circle fits inside a box that is not
            // square.
            if (validWidth > validHeight)
            {
                rds = validHeight / 2;
            }
            else
            {
                rds = validWidth / 2;
            }

            int tred, tgreen, tblue;
            // Visits every pixel of the painted area, 360 × 360 = 129,600 SetPixel calls at the
            // designer size.
            for (int x = 0; x < validWidth; x++)
            {
                for (int y = 0; y < validHeight; y++)
                {

                    // The offset runs from the pixel to the centre, not the reverse, which turns
                    // the wheel 180°. updateRGBBoardAndSend uses the same sign, so a click returns
                    // the colour painted under it.
                    int dx = centerX - x;
                    int dy = centerY - y;
                    if (calcolor(dx, dy, rds, out tred, out tgreen, out tblue))
                    {
                        // Shifted by the margin into bitmap coordinates.
                        map.SetPixel(x + 10, y + 10, Color.FromArgb(tred, tgreen, tblue));
                    }
                }
            }

            // The finished bitmap replaces whatever image the box showed before.
            colorBoard.Image = map;
        }

        /// <summary>
        /// Paints the bar background as 200 strips running from rgbCTBar.Minimum to Maximum in
        /// Kelvin. With the 1000..10000 designer range, each strip spans 45 K and about 2.27 of
        /// pictureBox1's 453 pixels.
        /// </summary>
        private void updateCTBars()
        {
            // The bitmap takes the picture box's pixel size, so resizing the box changes how wide
            // each strip is.
            float iWidth = pictureBox1.Size.Width;
            float iImageHeight = pictureBox1.Size.Height;
            // Read from the slider, so the gradient covers exactly the range that rgbCTBar
            // currently allows.
            int mx = rgbCTBar.Maximum;
            int mn = rgbCTBar.Minimum;
            Bitmap bmp = new Bitmap((int)iWidth, (int)iImageHeight);
            Graphics g = Graphics.FromImage(bmp);

            // 200 fixed strips, 453 / 200 = 2.265 pixels each at the designer width.
            float iRectWidth = iWidth / 200;
            for (int i = 0; i < 200; i++)
            {
                // Strip i is coloured for mn + i × (mx - mn) / 200 Kelvin; with 1000..10000, strip
                // 100 is 5500 K. CCT2RGBCaculator.convertKelvin2Color supplies the colour for that
                // temperature.
                SolidBrush brush = new SolidBrush(CCT2RGBCaculator.convertKelvin2Color(i * (mx - mn) / 200.0 + mn)); //color
                g.FillRectangle(brush, /*X:*/  i * iRectWidth, /*Y:*/0, /*rect width:*/(i + 1) * iRectWidth, /*rect height:*/iImageHeight);
            }

            pictureBox1.Image = bmp;
        }

        /// <summary>
        /// Stacks all mode panels at one spot under the tab strip, overriding the spread-out
        /// designer locations. Switching modes is then only a matter of visibility.
        /// </summary>
        public void changePosition()
        {
            // The tab strip sits at the top left corner.
            panel1.Left = 0;
            panel1.Top = 0;

            plCTolor.Left = 0;
            // Each mode panel starts below the tab strip by its height plus its top margin, 27 + 3
            // = 30 with the default margin.
            plCTolor.Top = panel1.Height + panel1.Margin.Top;
            plPRIMN.Left = 0;
            plPRIMN.Top = plCTolor.Top;
            plXYCoor.Left = 0;
            plXYCoor.Top = plCTolor.Top;
            plRGBWAF.Left = 0;
            plRGBWAF.Top = plCTolor.Top;

            // The X/Y table takes the chart panel's spot, so button2_Click_1 and button1_Click_1
            // can swap the two by visibility alone.
            plXYCoor_b.Left = 0;
            plXYCoor_b.Top = plCTolor.Top;
        }

        /// <summary>
        /// Fills every box, slider and label from device 0; other devices in actDevice receive
        /// edits but are never shown. It runs with stopHandleEvents set, so these writes do not
        /// come back through the change handlers as edits and queue gateway writes. The finally
        /// also resets the flag on the early returns.
        /// </summary>
        public void renewDisplayContent()
        {

            stopHandleEvents = true;
            try
            {

                // Only device 0 is read. A null or empty array leaves every control as it was, and
                // the finally still clears the flag.
                if (actDevice == null || actDevice.Length < 1 || actDevice[0] == null) return;
                if (actDevice[0].DT8Color == null) return;
                // DALI_XYDisplayInRealNumber picks how x and y are shown: as a fraction with six
                // decimals (21299 shows as 0.324997) or as the raw count in 1/65536.
                if (CommonAttributes.DALI_XYDisplayInRealNumber)
                {
                    // The three unit labels follow the current xy display mode, taking their texts
                    // from suplTexts.
                    lbUN65.Text = suplTexts["msgK03"];
                    lbXYSC.Text = suplTexts["msgK03"];
                    lbXYSCb.Text = suplTexts["msgK03"];
                    XY_xcoor.Text = (actDevice[0].DT8Color.CurrentColorX / 65536.0).ToString("0.000000");
                    XY_ycoor.Text = (actDevice[0].DT8Color.CurrentColorY / 65536.0).ToString("0.000000");
                }
                else
                {
                    lbUN65.Text = suplTexts["msgK04"];
                    lbXYSC.Text = suplTexts["msgK04"];
                    lbXYSCb.Text = suplTexts["msgK04"];
                    XY_xcoor.Text = actDevice[0].DT8Color.CurrentColorX.ToString();
                    XY_ycoor.Text = actDevice[0].DT8Color.CurrentColorY.ToString();
                }

                // DALI_DisplayInMireds picks the unit of the five temperature boxes. The Kelvin
                // branch goes through the DT8Color conversion methods, and the mired branch shows
                // the stored values.
                if (!CommonAttributes.DALI_DisplayInMireds)
                {
                    label5.Text = suplTexts["msgK02"];
                    label8.Text = suplTexts["msgK02"];

                    currntCT.Text = actDevice[0].DT8Color.currentCTinKelvin().ToString();
                    warmCT.Text = actDevice[0].DT8Color.currentWarmestCTinKelvin().ToString();
                    coolCT.Text = actDevice[0].DT8Color.currentCoolestCTinKelvin().ToString();
                    pwarmCT.Text = actDevice[0].DT8Color.currentPhysicaltWarmestCTinKelvin().ToString();
                    pcoolCT.Text = actDevice[0].DT8Color.currentPhysicalCoolestCTinKelvin().ToString();
                }
                else
                {
                    label5.Text = suplTexts["msgK01"];
                    label8.Text = suplTexts["msgK01"];

                    currntCT.Text = actDevice[0].DT8Color.CurrentColorTemperature.ToString();
                    warmCT.Text = actDevice[0].DT8Color.CurrentWarmestColorTemperature.ToString();
                    coolCT.Text = actDevice[0].DT8Color.CurrentCoolestTemperature.ToString();
                    pwarmCT.Text = actDevice[0].DT8Color.CurrentPhysicalWarmestTemperature.ToString();
                    pcoolCT.Text = actDevice[0].DT8Color.CurrentPhysicalCoolestTemperature.ToString();
                }



                // The step is shown as stored in both modes; label34 names its unit as mireks.
                ctStepLv.Text = actDevice[0].DT8Color.ColorTemperatureIncrement.ToString();

                // The bar runs from warm to cool in Kelvin, so the warmest limit becomes its
                // minimum and the coolest its maximum.
                int tMinimum = actDevice[0].DT8Color.currentWarmestCTinKelvin();
                int tMaximum = actDevice[0].DT8Color.currentCoolestCTinKelvin();
                int tValue = actDevice[0].DT8Color.currentCTinKelvin();
                // Clamped in this order because TrackBar.Value throws outside Minimum..Maximum. A
                // negative minimum becomes 0, a maximum below the minimum is raised to it, and the
                // current value is pulled into that range.
                if (tMinimum < 0)
                {
                    tMinimum = 0;
                }
                if (tMaximum < tMinimum)
                {
                    tMaximum = tMinimum;
                }
                if (tValue < tMinimum)
                {
                    tValue = tMinimum;
                }
                if (tValue > tMaximum)
                {
                    tValue = tMaximum;
                }
                rgbCTBar.Minimum = tMinimum;
                rgbCTBar.Maximum = tMaximum;
                rgbCTBar.Value = tValue;
                // Redrawn after the range changes, because updateCTBars reads its bounds from
                // rgbCTBar.
                updateCTBars();

                // CurrentColorRGBWAF holds one byte per channel in a 64-bit value: red in bits
                // 0-7, green 8-15, blue 16-23, white 24-31, amber 32-39, free 40-47. Red 10 and
                // green 20 with the rest 0 is 0x140A.
                RGBRed.Text = (actDevice[0].DT8Color.CurrentColorRGBWAF & 0xFF).ToString();
                RGBGreen.Text = ((actDevice[0].DT8Color.CurrentColorRGBWAF >> 8) & 0xFF).ToString();
                RGBBlue.Text = ((actDevice[0].DT8Color.CurrentColorRGBWAF >> 16) & 0xFF).ToString();
                RGBWhite.Text = ((actDevice[0].DT8Color.CurrentColorRGBWAF >> 24) & 0xFF).ToString();
                RGBAmber.Text = ((actDevice[0].DT8Color.CurrentColorRGBWAF >> 32) & 0xFF).ToString();
                RGBFree.Text = ((actDevice[0].DT8Color.CurrentColorRGBWAF >> 40) & 0xFF).ToString();

                // Combo index 1 is extended colour control and 0 is anything else, matching the
                // item order set in InitializeComponent.
                int tIndex = (actDevice[0].DT8Color.RGBWAFControl.ControlType == DALI209ColorRGBWAFControl.CONTROL_TYPE_EXTENDED_COLOR_CONTROL) ? 1 : 0;
                // Both indices fit the two designer items. A shorter list gets no selection
                // instead of an out-of-range index.
                if (tIndex < rgbCtrl.Items.Count)
                {
                    rgbCtrl.SelectedIndex = tIndex;
                }
                else
                {
                    rgbCtrl.SelectedIndex = -1;
                }



                // The primaries follow the same display mode as the main xy point: six-decimal
                // fractions or raw counts.
                if (CommonAttributes.DALI_XYDisplayInRealNumber)
                {
                    // The six-primary loops expect every Prim array to hold at least six entries.
                    for (int tN = 0; tN < 6; tN++)
                    {
                        // Dim level and TY are integers and are shown as stored in both modes.
                        PRIMLV[tN].Text = actDevice[0].DT8Color.CurrentPrimValue[tN].ToString();
                        PRIMTY[tN].Text = actDevice[0].DT8Color.CurrentPrimTY[tN].ToString();
                        PRIMXC[tN].Text = (actDevice[0].DT8Color.CurrentPrimX[tN] / 65536.0).ToString("0.000000");
                        PRIMYC[tN].Text = (actDevice[0].DT8Color.CurrentPrimY[tN] / 65536.0).ToString("0.000000");

                        // The X/Y table twins get the same values, so both panels agree.
                        PRIMTYb[tN].Text = actDevice[0].DT8Color.CurrentPrimTY[tN].ToString();
                        PRIMXCb[tN].Text = (actDevice[0].DT8Color.CurrentPrimX[tN] / 65536.0).ToString("0.000000");
                        PRIMYCb[tN].Text = (actDevice[0].DT8Color.CurrentPrimY[tN] / 65536.0).ToString("0.000000");
                    }
                }
                else
                {
                    // The raw branch fills the same boxes with unscaled counts.
                    for (int tN = 0; tN < 6; tN++)
                    {
                        PRIMLV[tN].Text = actDevice[0].DT8Color.CurrentPrimValue[tN].ToString();
                        PRIMTY[tN].Text = actDevice[0].DT8Color.CurrentPrimTY[tN].ToString();
                        PRIMXC[tN].Text = actDevice[0].DT8Color.CurrentPrimX[tN].ToString();
                        PRIMYC[tN].Text = actDevice[0].DT8Color.CurrentPrimY[tN].ToString();

                        PRIMTYb[tN].Text = actDevice[0].DT8Color.CurrentPrimTY[tN].ToString();
                        PRIMXCb[tN].Text = actDevice[0].DT8Color.CurrentPrimX[tN].ToString();
                        PRIMYCb[tN].Text = actDevice[0].DT8Color.CurrentPrimY[tN].ToString();
                    }
                }









            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        /// <summary>
        /// Binds the control to a gateway and a set of gear. Edits fan out to all of them, while
        /// the display follows gr[0]. It opens the panel matching the device's current colour type;
        /// with no match the current panel stays. The tab handlers cast their sender to Button, so
        /// the tab button itself is passed.
        /// </summary>
        public void changeWorkingObject(MivanorGateway gway, DALI102Gear[] gr)
        {
            // Both fields are stored before the checks, so a null or empty gear array still
            // replaces the previous binding for every later handler.
            gateway = gway;
            this.actDevice = gr;
            // With no usable device 0 the visible panel stays as it was and nothing is refreshed.
            if (actDevice == null || actDevice.Length < 1 || actDevice[0] == null) return;
            if (actDevice[0].DT8Color == null) return;

            // Each matching colour type runs the same handler as clicking its tab, including the
            // tab highlight.
            if (actDevice[0].DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_XY_COORDINATE)
                button9_Click(btnXY, null);
            if (actDevice[0].DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE)
                button8_Click(btnCT, null);
            if (actDevice[0].DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_RGBWAF)
                button7_Click(btnRGB, null);
            if (actDevice[0].DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_PRIMARY_NUMBER)
                button10_Click(btnPRM, null);
            // The refresh runs after the panel switch, so the panel now on screen shows device 0's
            // values.
            renewDisplayContent();

        }

        /// <summary>
        /// Tab handler: resets all four tab buttons and highlights the sender, which must be a
        /// Button. It then shows the RGBWAF panel and hides the X/Y table as well.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            // Layout is suspended so the colour and visibility changes appear together.
            SuspendLayout();
            // Every tab goes back to the control's background colour first, so afterwards only the
            // sender stays highlighted.
            btnRGB.BackColor = BackColor;
            btnCT.BackColor = BackColor;
            btnXY.BackColor = BackColor;
            btnPRM.BackColor = BackColor;
            ((Button)sender).BackColor = Color.LightCyan;


            // The shared panel position is applied again before visibility changes.
            changePosition();

            plRGBWAF.Visible = true;
            plPRIMN.Visible = false;
            plXYCoor.Visible = false;
            plCTolor.Visible = false;
            // Hiding the X/Y table too means that leaving the xy mode with the table open does not
            // leave the table on screen under the new panel.
            plXYCoor_b.Visible = false;
            ResumeLayout();
        }

        /// <summary>
        /// The bar runs in Kelvin while the model holds mireds, so 4000 K is stored as 1000000 /
        /// 4000 = 250. A value of 0 can occur after renewDisplayContent clamps the minimum to 0; it
        /// is read as 2000 K so nothing is divided by zero.
        /// </summary>
        private void rgbCTBar_Scroll(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (this.stopHandleEvents) return;
            if (actDevice == null) return;
            // The bar value is in Kelvin.
            int v = this.rgbCTBar.Value;
            if (v == 0) v = 2000;
            // The guard keeps the currntCT update from reaching ColorValue_TextChanged under tag
            // 200, which would convert and queue the value a second time.
            this.stopHandleEvents = true;
            try
            {

                if (CommonAttributes.DALI_DisplayInMireds)
                {
                    // In mired display 4000 K shows as 250.
                    this.currntCT.Text = (1000000 / v).ToString();
                }
                else
                {
                    this.currntCT.Text = v.ToString();
                }

            }
            finally
            {
                stopHandleEvents = false;
            }
            // Every gear gets the same value. Integer division truncates, so 3000 K is stored as
            // 333.
            foreach (DALI102Gear gr in actDevice)
            {
                gr.DT8Color.CurrentColorTemperature = 1000000 / v;
            }
            // Queues code 2002, which BackendUpdateRoutine turns into a colour-temperature write
            // to each gear.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 2002, 0, 0);
        }

        /// <summary>
        /// Applies one of the four temperature limits, chosen by Tag: 1 warmest, 2 coolest, 3
        /// physical warmest, 4 physical coolest. It is not attached to TextChanged; warmCT_KeyDown
        /// calls it on Return. Kelvin input becomes mireds, so 2700 K gives 370. Zero or negative
        /// text is passed on unconverted.
        /// </summary>
        private void warmCT_TextChanged(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            // The Tag says which limit the box holds. A box without a numeric tag is ignored.
            object obj_tag = ((Control)sender).Tag;
            if (obj_tag == null) return;
            int act_tag = 0;
            if (!int.TryParse(obj_tag.ToString(), out act_tag)) return;
            int act_text = 0;
            // Text that is not a whole number leaves the model unchanged.
            if (!int.TryParse(((Control)sender).Text, out act_text)) return;
            // In mired display mode the typed value is used as it is.
            if (!CommonAttributes.DALI_DisplayInMireds && act_text > 0)
            {
                act_text = 1000000 / act_text;
            }

            // Records whether the matching physical limit has to be written before the limit
            // itself.
            bool someOverride = false;
            if (act_tag == 1)//update warmestCT
            {
                someOverride = true;
                foreach (DALI102Gear gr in actDevice)
                {
                    // In mireds a larger number is warmer, so a warmest limit above the physical
                    // warmest lies outside the physical range. In that case the physical-warmest
                    // write (2005) is queued ahead of the warmest write (2003).
                    someOverride = gr.DT8Color.CurrentPhysicalWarmestTemperature < act_text;
                    gr.DT8Color.updateWarmestCT(act_text);
                }
                if (someOverride)
                {
                    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 2005, 0, 0);
                }
                // 2003 sends CurrentWarmestColorTemperature to each gear.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 2003, 0, 0);

                // Refreshes the other three limit boxes from device 0, so they show what the
                // update left in the model. These boxes have no TextChanged handler, so setting
                // their text queues nothing.
                if (CommonAttributes.DALI_DisplayInMireds)
                {
                    coolCT.Text = actDevice[0].DT8Color.CurrentCoolestTemperature.ToString();
                    pwarmCT.Text = actDevice[0].DT8Color.CurrentPhysicalWarmestTemperature.ToString();
                    pcoolCT.Text = actDevice[0].DT8Color.CurrentPhysicalCoolestTemperature.ToString();
                }
                else
                {
                    coolCT.Text = actDevice[0].DT8Color.currentCoolestCTinKelvin().ToString();
                    pwarmCT.Text = actDevice[0].DT8Color.currentPhysicaltWarmestCTinKelvin().ToString();
                    pcoolCT.Text = actDevice[0].DT8Color.currentPhysicalCoolestCTinKelvin().ToString();
                }
            }
            if (act_tag == 2)//update coolestCT
            {
                someOverride = true;
                foreach (DALI102Gear gr in actDevice)
                {
                    // The cool side mirrors this: a coolest limit below the physical coolest
                    // queues the physical-coolest write (2006) ahead of 2004.
                    someOverride = gr.DT8Color.CurrentPhysicalCoolestTemperature > act_text;
                    gr.DT8Color.updateCoolestCT(act_text);
                }
                if (someOverride)
                {
                    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 2006, 0, 0);
                }
                // 2004 sends CurrentCoolestTemperature to each gear.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 2004, 0, 0);

                if (CommonAttributes.DALI_DisplayInMireds)
                {
                    warmCT.Text = actDevice[0].DT8Color.CurrentWarmestColorTemperature.ToString();
                    pwarmCT.Text = actDevice[0].DT8Color.CurrentPhysicalWarmestTemperature.ToString();
                    pcoolCT.Text = actDevice[0].DT8Color.CurrentPhysicalCoolestTemperature.ToString();
                }
                else
                {
                    warmCT.Text = actDevice[0].DT8Color.currentWarmestCTinKelvin().ToString();
                    pwarmCT.Text = actDevice[0].DT8Color.currentPhysicaltWarmestCTinKelvin().ToString();
                    pcoolCT.Text = actDevice[0].DT8Color.currentPhysicalCoolestCTinKelvin().ToString();
                }
            }
            if (act_tag == 3)//update physical warmestCT
            {
                // Physical limits need no ordering step, so only their own write is queued.
                foreach (DALI102Gear gr in actDevice)
                {
                    gr.DT8Color.updatePhysicalWarmestCT(act_text);
                }
                // 2005 sends the physical warmest limit.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 2005, 0, 0);

                if (CommonAttributes.DALI_DisplayInMireds)
                {
                    warmCT.Text = actDevice[0].DT8Color.CurrentWarmestColorTemperature.ToString();
                    coolCT.Text = actDevice[0].DT8Color.CurrentCoolestTemperature.ToString();
                    pcoolCT.Text = actDevice[0].DT8Color.CurrentPhysicalCoolestTemperature.ToString();
                }
                else
                {
                    warmCT.Text = actDevice[0].DT8Color.currentWarmestCTinKelvin().ToString();
                    coolCT.Text = actDevice[0].DT8Color.currentCoolestCTinKelvin().ToString();
                    pcoolCT.Text = actDevice[0].DT8Color.currentPhysicalCoolestCTinKelvin().ToString();
                }
            }
            if (act_tag == 4)//update physical coolestCT
            {
                foreach (DALI102Gear gr in actDevice)
                {
                    gr.DT8Color.updatePhysicalCoolestCT(act_text);
                }
                // 2006 sends the physical coolest limit.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 2006, 0, 0);

                if (CommonAttributes.DALI_DisplayInMireds)
                {
                    warmCT.Text = actDevice[0].DT8Color.CurrentWarmestColorTemperature.ToString();
                    coolCT.Text = actDevice[0].DT8Color.CurrentCoolestTemperature.ToString();
                    pwarmCT.Text = actDevice[0].DT8Color.CurrentPhysicalWarmestTemperature.ToString();
                }
                else
                {
                    warmCT.Text = actDevice[0].DT8Color.currentWarmestCTinKelvin().ToString();
                    coolCT.Text = actDevice[0].DT8Color.currentCoolestCTinKelvin().ToString();
                    pwarmCT.Text = actDevice[0].DT8Color.currentPhysicaltWarmestCTinKelvin().ToString();
                }
            }
            // The bar and its gradient follow the new output limits. updateCTBars reads its range
            // from rgbCTBar, so it must run after these assignments.
            this.rgbCTBar.Minimum = actDevice[0].DT8Color.currentWarmestCTinKelvin();
            this.rgbCTBar.Maximum = actDevice[0].DT8Color.currentCoolestCTinKelvin();
            updateCTBars();
        }



        /// <summary>
        /// Return applies the typed limit first and reformats the box from the model only
        /// afterwards. In the other order the text would be overwritten before it is read.
        /// </summary>
        private void warmCT_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys go on to the box, so typing builds up the text without applying it. These
            // limit boxes have no TextChanged handler.
            if (e.KeyCode == Keys.Return)
            {
                warmCT_TextChanged(sender, e);
                e.Handled = true;
                txtBox_Leave(sender, e);
            }
        }

        /// <summary>
        /// Download for the RGBWAF panel. startProcessWaitForm is given loadRGBWAF as the work and
        /// renewDisplayContent as the follow-up.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            DaemonBackAccessManager.startProcessWaitForm(loadRGBWAF, renewDisplayContent, actDevice, null, null);
        }

        /// <summary>
        /// Reads device 0 only and checks for cancel after each bus query. The control mode and
        /// colour are read only when the status reports RGBWAF active; otherwise only ColorStatus
        /// changes.
        /// </summary>
        private void loadRGBWAF(ProcessingMessage pm)
        {
            // Only device 0 is read; the other gear keep their model values.
            if (actDevice == null || actDevice.Length < 1 || actDevice[0] == null) return;
            if (gateway == null) return;
            // A channel index past the gateway's channel list ends the read before any bus
            // traffic.
            if (actDevice[0].ChannelID >= gateway.Channels.Length) return;
            if (gateway.Channels[actDevice[0].ChannelID] == null) return;
            DALIAddress tAddrs = actDevice[0].ShortAddress;
            // The status read decides which of the values below are queried.
            actDevice[0].DT8Color.ColorStatus = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getColorStatus(tAddrs);
            if (pm.isCancel()) return;
            if (actDevice[0].DT8Color.ColorStatus.RGBWAFActive)
            {
                actDevice[0].DT8Color.RGBWAFControl = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getRGBWAFControl(tAddrs);
                if (pm.isCancel()) return;
                gateway.Channels[actDevice[0].ChannelID].CtrlGear.getDeviceArcLevel(tAddrs);
                if (pm.isCancel()) return;
                actDevice[0].DT8Color.CurrentColorRGBWAF = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getReportRGBWAF(tAddrs);
                if (pm.isCancel()) return;
            }

        }

        /// <summary>
        /// Estimates the mixed colour's xy as the mean of the six primaries' xy, each weighted by
        /// TY × dim level. The result only goes to label3; nothing is stored or sent. Two primaries
        /// weighted 100 and 300 at x 0.7 and 0.2 give (70 + 60) / 400 = 0.325. When every weight is
        /// 0, the plain average of the six points is shown instead.
        /// </summary>
        private void caculatePrimNXY(DALI102Gear gr)
        {
            if (gr == null) return;
            // The dim levels are read straight from the model's array; nothing in this method
            // writes to it.
            int[] tPrimValue = gr.DT8Color.CurrentPrimValue;
            double[] tPrimX = new double[6];
            double[] tPrimY = new double[6];
            double[] tPrimTY = new double[6];
            double[] tPrimValueLumenD = new double[6];
            double[] tPrimLumenD = new double[6];
            double tBaseLumenD = 0.0;
            double tBaseX = 0.0;
            double tBaseY = 0.0;
            for (int tN = 0; tN < 6; tN++)
            {
                // Coordinates become fractions with the same 65536 divisor that the xy boxes use.
                tPrimX[tN] = gr.DT8Color.CurrentPrimX[tN] / 65536.0;
                tPrimY[tN] = gr.DT8Color.CurrentPrimY[tN] / 65536.0;
                tPrimTY[tN] = gr.DT8Color.CurrentPrimTY[tN];
                tPrimValueLumenD[tN] = tPrimValue[tN];
                // Weight of a primary is TY times dim level, so TY 200 at level 1000 weighs
                // 200000.
                tPrimLumenD[tN] = tPrimTY[tN] * tPrimValueLumenD[tN];
                tBaseLumenD += tPrimLumenD[tN];
                tBaseX += tPrimX[tN] * tPrimLumenD[tN];
                tBaseY += tPrimY[tN] * tPrimLumenD[tN];
            }
            // A total weight of zero means no primary has both TY and dim level above 0, and
            // dividing by it would give NaN.
            if (tBaseLumenD == 0)
            {
                tBaseX = 0.0;
                tBaseY = 0.0;
                for (int tN = 0; tN < 6; tN++)
                {
                    tBaseX += tPrimX[tN];
                    tBaseY += tPrimY[tN];
                }
                tBaseX /= 6;
                tBaseY /= 6;
            }
            else
            {
                tBaseX /= tBaseLumenD;
                tBaseY /= tBaseLumenD;
            }

            // Six decimals, matching the xy boxes.
            label3.Text = "X: " + tBaseX.ToString("0.000000") + ", Y: " + tBaseY.ToString("0.000000");
        }

        /// <summary>
        /// Queue callback that turns the code in p2 into gateway traffic. Codes 2000-2009 each
        /// write one stored attribute to every device in actDevice. 2000 is RGBWAF, 2001 xy, 2002
        /// colour temperature, 2003 warmest and 2004 coolest. 2005 is physical warmest, 2006
        /// physical coolest, 2008 the temperature step and 2009 the RGBWAF control. Devices whose
        /// channel index is out of range, or whose channel is null, are skipped. 10004 reads device
        /// 0's primaries back. p1, p3 and p4 are not read.
        /// </summary>
        public void BackendUpdateRoutine(object p1,
        int p2 = 0, int p3 = 0, int p4 = 0)
        {
            if (actDevice == null) return;
            if (gateway == null) return;
            // Each code branch returns after its loop, so one call handles exactly one code.
            if (p2 == 2000)
            {
                foreach (var device in actDevice)
                {
                    // Each device is checked on its own, so one unusable channel does not stop the
                    // writes to the others.
                    if (device.ChannelID >= gateway.Channels.Length) continue;
                    if (gateway.Channels[device.ChannelID] == null) continue;
                    DALIAddress tAddrs = device.ShortAddress;
                    gateway.Channels[device.ChannelID].CtrlColor.setColorRGBWAF(tAddrs, device.DT8Color.CurrentColorRGBWAF, true);
                }
                return;
            }

            if (p2 == 2001)
            {
                foreach (var device in actDevice)
                {
                    if (device.ChannelID >= gateway.Channels.Length) continue;
                    if (gateway.Channels[device.ChannelID] == null) continue;
                    DALIAddress tAddrs = device.ShortAddress;
                    gateway.Channels[device.ChannelID].CtrlColor.setXYCoordinate(tAddrs, device.DT8Color.CurrentColorX, device.DT8Color.CurrentColorY, true);
                }
                return;
            }
            // Colour temperature is sent in the stored mired unit.
            if (p2 == 2002)
            {
                foreach (var device in actDevice)
                {
                    if (device.ChannelID >= gateway.Channels.Length) continue;
                    if (gateway.Channels[device.ChannelID] == null) continue;
                    DALIAddress tAddrs = device.ShortAddress;
                    gateway.Channels[device.ChannelID].CtrlColor.setColorTemperature(tAddrs, device.DT8Color.CurrentColorTemperature, true);
                }
                return;
            }
            // The four limit writes below take no third argument, unlike the colour and step
            // writes.
            if (p2 == 2003)
            {
                foreach (var device in actDevice)
                {
                    if (device.ChannelID >= gateway.Channels.Length) continue;
                    if (gateway.Channels[device.ChannelID] == null) continue;
                    DALIAddress tAddrs = device.ShortAddress;
                    gateway.Channels[device.ChannelID].CtrlColor.setWarmestColorTemperature(tAddrs, device.DT8Color.CurrentWarmestColorTemperature);
                }
                return;
            }
            if (p2 == 2004)
            {
                foreach (var device in actDevice)
                {
                    if (device.ChannelID >= gateway.Channels.Length) continue;
                    if (gateway.Channels[device.ChannelID] == null) continue;
                    DALIAddress tAddrs = device.ShortAddress;
                    gateway.Channels[device.ChannelID].CtrlColor.setCoolestColorTemperature(tAddrs, device.DT8Color.CurrentCoolestTemperature);
                }
                return;
            }

            if (p2 == 2005)
            {
                foreach (var device in actDevice)
                {
                    if (device.ChannelID >= gateway.Channels.Length) continue;
                    if (gateway.Channels[device.ChannelID] == null) continue;
                    DALIAddress tAddrs = device.ShortAddress;
                    gateway.Channels[device.ChannelID].CtrlColor.setPhysicalWarmestColorTemperature(tAddrs, device.DT8Color.CurrentPhysicalWarmestTemperature);
                }
                return;
            }
            if (p2 == 2006)
            {
                foreach (var device in actDevice)
                {
                    if (device.ChannelID >= gateway.Channels.Length) continue;
                    if (gateway.Channels[device.ChannelID] == null) continue;
                    DALIAddress tAddrs = device.ShortAddress;
                    gateway.Channels[device.ChannelID].CtrlColor.setPhysicalCoolestColorTemperature(tAddrs, device.DT8Color.CurrentPhysicalCoolestTemperature);
                }
                return;
            }

            // 2008 sends the warmer/cooler step size.
            if (p2 == 2008)
            {
                foreach (var device in actDevice)
                {
                    if (device.ChannelID >= gateway.Channels.Length) continue;
                    if (gateway.Channels[device.ChannelID] == null) continue;
                    DALIAddress tAddrs = device.ShortAddress;
                    gateway.Channels[device.ChannelID].CtrlColor.setColorTemperatureIncrement(tAddrs, device.DT8Color.ColorTemperatureIncrement, true);
                }
                return;
            }
            if (p2 == 2009)
            {
                foreach (var device in actDevice)
                {
                    if (device.ChannelID >= gateway.Channels.Length) continue;
                    if (gateway.Channels[device.ChannelID] == null) continue;
                    DALIAddress tAddrs = device.ShortAddress;
                    gateway.Channels[device.ChannelID].CtrlColor.setRGBWAFControl(tAddrs, device.DT8Color.RGBWAFControl, true);
                }
                return;
            }

            // 10004 reads device 0's status and, when primary-N mode is active, every primary's
            // four values, then refreshes the display.
            if (p2 == 10004)
            {
                DALIAddress tAddrs = actDevice[0].ShortAddress;
                actDevice[0].DT8Color.ColorStatus = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getColorStatus(tAddrs);
                if (actDevice[0].DT8Color.ColorStatus.PrimaryNActive)
                {
                    for (int tNs = 0; tNs < actDevice[0].DT8Color.CurrentPrimValue.Length; tNs++)
                    {
                        actDevice[0].DT8Color.CurrentPrimValue[tNs] = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getCurrentPrimNDimLevel(tAddrs, tNs);
                        actDevice[0].DT8Color.CurrentPrimTY[tNs] = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getPrimN_TYValue(tAddrs, tNs);
                        actDevice[0].DT8Color.CurrentPrimX[tNs] = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getPrimN_XCoordinate(tAddrs, tNs);
                        actDevice[0].DT8Color.CurrentPrimY[tNs] = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getPrimN_YCoordinate(tAddrs, tNs);
                    }
                }
                // Control.Invoke runs the refresh on the thread that owns the control, so this
                // branch can be entered from another thread.
                Invoke(new Action(() =>
                {
                    renewDisplayContent();
                }));
            }
        }

        /// <summary>
        /// Download used by both the xy panel and the X/Y table; it runs loadXYCoord and then
        /// renewDisplayContent.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            DaemonBackAccessManager.startProcessWaitForm(loadXYCoord, renewDisplayContent, actDevice, null, null);
        }
        /// <summary>
        /// Reads device 0's xy, plus each primary's TY and xy but not its dim level, only when the
        /// status reports xy active.
        /// </summary>
        private void loadXYCoord(ProcessingMessage pm)
        {
            if (actDevice == null || actDevice.Length < 1 || actDevice[0] == null) return;
            if (gateway == null) return;
            if (actDevice[0].ChannelID >= gateway.Channels.Length) return;
            if (gateway.Channels[actDevice[0].ChannelID] == null) return;
            DALIAddress tAddrs = actDevice[0].ShortAddress;
            // The status read decides whether anything else is queried.
            actDevice[0].DT8Color.ColorStatus = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getColorStatus(tAddrs);
            if (pm.isCancel()) return;
            if (actDevice[0].DT8Color.ColorStatus.XYCordinationActive)
            {
                gateway.Channels[actDevice[0].ChannelID].CtrlGear.getDeviceArcLevel(tAddrs);
                if (pm.isCancel()) return;
                actDevice[0].DT8Color.CurrentColorX = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getReportXCoordinate(tAddrs);
                if (pm.isCancel()) return;
                actDevice[0].DT8Color.CurrentColorY = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getReportYCoordinate(tAddrs);
                if (pm.isCancel()) return;
                // Primary dim levels are not read here; loadPrimNs reads them.
                for (int tNs = 0; tNs < actDevice[0].DT8Color.CurrentPrimValue.Length; tNs++)
                {
                    actDevice[0].DT8Color.CurrentPrimTY[tNs] = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getPrimN_TYValue(tAddrs, tNs);
                    if (pm.isCancel()) return;
                    actDevice[0].DT8Color.CurrentPrimX[tNs] = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getPrimN_XCoordinate(tAddrs, tNs);
                    if (pm.isCancel()) return;
                    actDevice[0].DT8Color.CurrentPrimY[tNs] = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getPrimN_YCoordinate(tAddrs, tNs);
                    if (pm.isCancel()) return;
                }

            }
        }

        /// <summary>
        /// Download for the temperature panel: loadCTVals, then renewDisplayContent.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            DaemonBackAccessManager.startProcessWaitForm(loadCTVals, renewDisplayContent, actDevice, null, null);
        }

        /// <summary>
        /// Reads device 0's temperature, limits and step when colour-temperature mode is active.
        /// The limits go through the update methods, as warmCT_TextChanged's do, rather than plain
        /// assignment.
        /// </summary>
        private void loadCTVals(ProcessingMessage pm)
        {
            if (actDevice == null || actDevice.Length < 1 || actDevice[0] == null) return;
            if (gateway == null) return;
            if (actDevice[0].ChannelID >= gateway.Channels.Length) return;
            if (gateway.Channels[actDevice[0].ChannelID] == null) return;
            DALIAddress tAddrs = actDevice[0].ShortAddress;
            actDevice[0].DT8Color.ColorStatus = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getColorStatus(tAddrs);
            if (pm.isCancel()) return;
            if (actDevice[0].DT8Color.ColorStatus.ColorTemperatureActive)
            {
                gateway.Channels[actDevice[0].ChannelID].CtrlGear.getDeviceArcLevel(tAddrs);
                if (pm.isCancel()) return;
                // The reported temperature lands in the same mired property that rgbCTBar_Scroll
                // writes.
                actDevice[0].DT8Color.CurrentColorTemperature = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getReportColorTemperature(tAddrs);
                if (pm.isCancel()) return;
                actDevice[0].DT8Color.updateWarmestCT(gateway.Channels[actDevice[0].ChannelID].CtrlColor.getWarmestColorTemperature(tAddrs));
                if (pm.isCancel()) return;
                actDevice[0].DT8Color.updatePhysicalWarmestCT(gateway.Channels[actDevice[0].ChannelID].CtrlColor.getPhysicalWarmestColorTemperature(tAddrs));
                if (pm.isCancel()) return;
                actDevice[0].DT8Color.updateCoolestCT(gateway.Channels[actDevice[0].ChannelID].CtrlColor.getCoolestColorTemperature(tAddrs));
                if (pm.isCancel()) return;
                actDevice[0].DT8Color.updatePhysicalCoolestCT(gateway.Channels[actDevice[0].ChannelID].CtrlColor.getPhysicalCoolestColorTemperature(tAddrs));
                if (pm.isCancel()) return;
                // The step is read last, after all four limits.
                actDevice[0].DT8Color.ColorTemperatureIncrement = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getColorTemperatureIncrement(tAddrs);
                if (pm.isCancel()) return;

            }

        }

        /// <summary>
        /// Download for the primaries panel: loadPrimNs, then renewDisplayContent.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            DaemonBackAccessManager.startProcessWaitForm(loadPrimNs, renewDisplayContent, actDevice, null, null);
        }


        /// <summary>
        /// Reads all four values of every primary of device 0, only when the status reports
        /// primary-N mode active.
        /// </summary>
        private void loadPrimNs(ProcessingMessage pm)
        {
            if (actDevice == null || actDevice.Length < 1 || actDevice[0] == null) return;
            if (gateway == null) return;
            if (actDevice[0].ChannelID >= gateway.Channels.Length) return;
            if (gateway.Channels[actDevice[0].ChannelID] == null) return;
            DALIAddress tAddrs = actDevice[0].ShortAddress;
            actDevice[0].DT8Color.ColorStatus = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getColorStatus(tAddrs);
            if (pm.isCancel()) return;
            if (actDevice[0].DT8Color.ColorStatus.PrimaryNActive)
            {
                // Every query is followed by a cancel check, so a cancel stops after at most one
                // more bus call.
                for (int tNs = 0; tNs < actDevice[0].DT8Color.CurrentPrimValue.Length; tNs++)
                {
                    actDevice[0].DT8Color.CurrentPrimValue[tNs] = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getCurrentPrimNDimLevel(tAddrs, tNs);
                    if (pm.isCancel()) return;
                    actDevice[0].DT8Color.CurrentPrimTY[tNs] = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getPrimN_TYValue(tAddrs, tNs);
                    if (pm.isCancel()) return;
                    actDevice[0].DT8Color.CurrentPrimX[tNs] = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getPrimN_XCoordinate(tAddrs, tNs);
                    if (pm.isCancel()) return;
                    actDevice[0].DT8Color.CurrentPrimY[tNs] = gateway.Channels[actDevice[0].ChannelID].CtrlColor.getPrimN_YCoordinate(tAddrs, tNs);
                    if (pm.isCancel()) return;
                }
            }


        }

        /// <summary>
        /// Shared TextChanged handler for the value boxes; the designer Tag picks what the text
        /// edits. 0-5 are the RGBWAF channel bytes, 10-15 the primary dim levels, 20-25 the primary
        /// TY values, and 30-35 and 40-45 the primary x and y. 100 and 101 are the colour x and y,
        /// 200 the current colour temperature, and 201 the temperature step. The main boxes and the
        /// b table boxes share tags, so either one edits the same primary. Each edit is applied to
        /// every device in actDevice. Text that does not parse is ignored and leaves the model
        /// unchanged.
        /// </summary>
        private void ColorValue_TextChanged(object sender, EventArgs e)
        {
            // Code-driven writes into the boxes return here, so only typed text is applied.
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (sender == null) return;
            if (((Control)sender).Tag == null) return;
            int act_tag = 0;
            // A tag that is not a whole number edits nothing.
            if (!int.TryParse(((Control)sender).Tag.ToString(), out act_tag))
                return;
            // XYLocate holds fractional input and XYNumber whole-number input. Each branch parses
            // into whichever one it needs.
            double XYLocate = 0;
            long XYNumber = 0;
            if (act_tag >= 0 && act_tag < 6)
            {
                // Text that is not a whole number, such as an empty box in mid-edit, leaves the
                // channel unchanged.
                if (!long.TryParse(((Control)sender).Text, out XYNumber))
                    return;
                foreach (DALI102Gear gr in actDevice)
                {
                    // Clears this channel's byte, then ORs in the low 8 bits of the typed number;
                    // the shift is tag * 8. Typing 300 into green stores 300 & 0xFF = 44 in bits
                    // 8-15.
                    gr.DT8Color.CurrentColorRGBWAF = (gr.DT8Color.CurrentColorRGBWAF & (~(0xFFL << (act_tag * 8))));
                    gr.DT8Color.CurrentColorRGBWAF = (gr.DT8Color.CurrentColorRGBWAF | ((XYNumber & 0xFFL) << (act_tag * 8)));
                }
                // The slider is synced only for 0..254, the cbar range, since TrackBar.Value
                // throws outside it. 255 is still stored in the model but leaves the slider where
                // it was.
                if (XYNumber < 0xFF && XYNumber >= 0)
                {
                    stopHandleEvents = true;
                    try
                    {
                        if (act_tag == 0)
                            cbar0.Value = (int)XYNumber;
                        if (act_tag == 1)
                            cbar1.Value = (int)XYNumber;
                        if (act_tag == 2)
                            cbar2.Value = (int)XYNumber;
                        if (act_tag == 3)
                            cbar3.Value = (int)XYNumber;
                        if (act_tag == 4)
                            cbar4.Value = (int)XYNumber;
                        if (act_tag == 5)
                            cbar5.Value = (int)XYNumber;
                    }
                    finally
                    {
                        stopHandleEvents = false;
                    }
                }
                // The swatch follows device 0's packed value after the change.
                updateRGBBarColor();

                // Listeners hear about the RGBWAF change before the write is queued.
                NotifierManager.notifyAttributeChanges(this, actDevice,
                                     NotifierManager.EVENT_P1_DALI_GEAR_CHANGED,
                                     NotifierManager.EVENT_P2_DALI_GEAR_RGBWAF_VALUE_CHANGED, 0);
                // 2000 sends the whole packed RGBWAF value to each gear.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 2000, 0, 0);
            }



            // Dim levels are stored as typed, with no clamp, so 70000 goes into the model while
            // the slider keeps its old position.
            if (act_tag >= 10 && act_tag < 16)
            {
                if (!long.TryParse(((Control)sender).Text, out XYNumber))
                    return;
                foreach (DALI102Gear gr in actDevice)
                {
                    gr.DT8Color.CurrentPrimValue[act_tag - 10] = (int)XYNumber;
                }
                // The pbar sliders top out at 65534, so only 0..65534 is mirrored onto them.
                if (XYNumber < 0xFFFF && XYNumber >= 0)
                {
                    // These slider writes run outside the guard. TrackBar raises Scroll only for
                    // user moves, so pbar0_Scroll is not entered again.
                    if (act_tag == 10)
                        pbar0.Value = (int)XYNumber;
                    if (act_tag == 11)
                        pbar1.Value = (int)XYNumber;
                    if (act_tag == 12)
                        pbar2.Value = (int)XYNumber;
                    if (act_tag == 13)
                        pbar3.Value = (int)XYNumber;
                    if (act_tag == 14)
                        pbar4.Value = (int)XYNumber;
                    if (act_tag == 15)
                        pbar5.Value = (int)XYNumber;
                }
                // The approximate mixed xy is recomputed from device 0 after each primary edit.
                caculatePrimNXY(actDevice[0]);

                // The request code is 3000 plus the tag, e.g. 3012 for primary 2's dim level.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 3000 + act_tag, 0, 0);
            }

            // TY values take the same path as dim levels, without any slider to sync.
            if (act_tag >= 20 && act_tag < 26)
            {
                if (!long.TryParse(((Control)sender).Text, out XYNumber))
                    return;
                foreach (DALI102Gear gr in actDevice)
                {
                    gr.DT8Color.CurrentPrimTY[act_tag - 20] = (int)XYNumber;
                }
                caculatePrimNXY(actDevice[0]);
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 3000 + act_tag, 0, 0);
            }

            if (act_tag >= 30 && act_tag < 36)
            {
                // In real-number mode the text is a fraction, scaled by (int)(65535 * value): 0.5
                // gives 32767. double.TryParse follows the current culture's decimal separator.
                // Otherwise the raw integer is stored as typed.
                if (CommonAttributes.DALI_XYDisplayInRealNumber)
                {
                    if (!double.TryParse(((Control)sender).Text, out XYLocate))
                        return;
                    foreach (DALI102Gear gr in actDevice)
                    {
                        // The cast truncates, so 0.3 is stored as 19660. Shown again with the
                        // 65536 divisor, that reads 0.299988.
                        gr.DT8Color.CurrentPrimX[act_tag - 30] = (int)(65535 * XYLocate);
                    }
                }
                else
                {
                    if (!long.TryParse(((Control)sender).Text, out XYNumber))
                        return;
                    foreach (DALI102Gear gr in actDevice)
                    {
                        gr.DT8Color.CurrentPrimX[act_tag - 30] = (int)XYNumber;
                    }
                }
                caculatePrimNXY(actDevice[0]);

                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 3000 + act_tag, 0, 0);
            }

            // y of each primary mirrors the x branch, with index tag - 40.
            if (act_tag >= 40 && act_tag < 46)
            {
                if (CommonAttributes.DALI_XYDisplayInRealNumber)
                {
                    if (!double.TryParse(((Control)sender).Text, out XYLocate))
                        return;
                    foreach (DALI102Gear gr in actDevice)
                    {
                        gr.DT8Color.CurrentPrimY[act_tag - 40] = (int)(65535 * XYLocate);
                    }
                }
                else
                {
                    if (!long.TryParse(((Control)sender).Text, out XYNumber))
                        return;
                    foreach (DALI102Gear gr in actDevice)
                    {
                        gr.DT8Color.CurrentPrimY[act_tag - 40] = (int)XYNumber;
                    }
                }
                caculatePrimNXY(actDevice[0]);
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 3000 + act_tag, 0, 0);
            }

            // Main xy point; tag 100 carries x.
            if (act_tag == 100)
            {
                if (CommonAttributes.DALI_XYDisplayInRealNumber)
                {
                    if (!double.TryParse(((Control)sender).Text, out XYLocate))
                        return;
                    foreach (DALI102Gear gr in actDevice)
                    {
                        gr.DT8Color.CurrentColorX = (int)(65535 * XYLocate);
                    }
                }
                else
                {
                    if (!long.TryParse(((Control)sender).Text, out XYNumber))
                        return;
                    foreach (DALI102Gear gr in actDevice)
                    {
                        gr.DT8Color.CurrentColorX = (int)XYNumber;
                    }
                }

                // 2001 sends both coordinates, so editing x alone also writes the y that is
                // already stored.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 2001, 0, 0);
            }

            if (act_tag == 101)
            {
                if (CommonAttributes.DALI_XYDisplayInRealNumber)
                {
                    if (!double.TryParse(((Control)sender).Text, out XYLocate))
                        return;
                    foreach (DALI102Gear gr in actDevice)
                    {
                        gr.DT8Color.CurrentColorY = (int)(65535 * XYLocate);
                    }
                }
                else
                {
                    if (!long.TryParse(((Control)sender).Text, out XYNumber))
                        return;
                    foreach (DALI102Gear gr in actDevice)
                    {
                        gr.DT8Color.CurrentColorY = (int)XYNumber;
                    }
                }
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 2001, 0, 0);
            }

            // Current colour temperature in the display unit.
            if (act_tag == 200)
            {
                if (!long.TryParse(((Control)sender).Text, out XYNumber))
                    return;
                foreach (DALI102Gear gr in actDevice)
                {
                    // In mired mode the typed number is already in the stored unit.
                    if (CommonAttributes.DALI_DisplayInMireds)
                    {
                        gr.DT8Color.CurrentColorTemperature = (int)XYNumber;
                    }
                    else
                    {
                        // Kelvin entry is stored as mireds, 1000000 / K, so 5000 K becomes 200. An
                        // entry of 0 K is replaced by 500 mireds instead of being divided by.
                        if (XYNumber == 0)
                        {
                            gr.DT8Color.CurrentColorTemperature = (500);
                        }
                        else
                        {
                            // Integer division, so 6500 K is stored as 153.
                            gr.DT8Color.CurrentColorTemperature = (int)(1000000 / XYNumber);
                        }
                    }

                }
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 2002, 0, 0);
            }
            // The step is stored as typed and sent with 2008.
            if (act_tag == 201)
            {
                if (!long.TryParse(((Control)sender).Text, out XYNumber))
                    return;
                foreach (DALI102Gear gr in actDevice)
                {
                    gr.DT8Color.ColorTemperatureIncrement = (int)XYNumber;
                }
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 2008, 0, 0);
            }


        }



        /// <summary>
        /// Rewrites x from device 0 in real-number mode; in raw mode the typed integer stays.
        /// </summary>
        private void XY_xcoor_Leave(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            if (CommonAttributes.DALI_XYDisplayInRealNumber)
                XY_xcoor.Text = (actDevice[0].DT8Color.CurrentColorX / 65536.0).ToString("0.000000");
        }
        /// <summary>
        /// Same for y.
        /// </summary>
        private void XY_ycoor_Leave(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            if (CommonAttributes.DALI_XYDisplayInRealNumber)
                XY_ycoor.Text = (actDevice[0].DT8Color.CurrentColorY / 65536.0).ToString("0.000000");
        }

        /// <summary>
        /// Swaps pictureBox2's chart between cie1931xy_cmp while checked and cie1931xy otherwise.
        /// caculateXYCoord uses only the box size, so the pixel mapping does not change with the
        /// image.
        /// </summary>
        private void agCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (ckGAMUT.Checked)
            {
                pictureBox2.Image = Resources.cie1931xy_cmp;
            }
            else
            {
                pictureBox2.Image = Resources.cie1931xy;
            }
        }

        /// <summary>
        /// Rewrites a primary x or y box from device 0 in real-number mode, choosing the array by
        /// Tag range 30-35 or 40-45. Other tags, and raw mode, leave the text as typed.
        /// </summary>
        private void PNX0_Leave(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            if (sender == null) return;
            if (((Control)sender).Tag == null) return;
            int act_tag = 0;
            if (!int.TryParse(((Control)sender).Tag.ToString(), out act_tag))
                return;

            if (CommonAttributes.DALI_XYDisplayInRealNumber)
            {
                if (act_tag >= 30 && act_tag < 36)
                {
                    ((Control)sender).Text = (actDevice[0].DT8Color.CurrentPrimX[act_tag - 30] / 65536.0).ToString("0.000000");
                }

                if (act_tag >= 40 && act_tag < 46)
                {
                    ((Control)sender).Text = (actDevice[0].DT8Color.CurrentPrimY[act_tag - 40] / 65536.0).ToString("0.000000");
                }
            }
        }
        /// <summary>
        /// Converts a mouse point on pictureBox2 to CIE xy in 1/65536 units. The constants describe
        /// the chart on a 450-pixel reference: pixel column 50 is x = 0, and 350 pixels span 0.8 in
        /// x. Pixel row 406 is y = 0, and 394 pixels span 0.9 in y. All of them are rescaled by the
        /// box width alone, so the mapping holds only while the box stays square. Points left of or
        /// below the origin give 0, and nothing caps the upper end.
        /// </summary>
        private void caculateXYCoord(int mX, int mY, out long Cx, out long Cy)
        {
            double leftBorder = 50;
            double rightBorder = 406;
            double boardWidth = 450;
            double validWidthX = 350;
            double validWidthY = 394;
            // The constants are scaled by the box width alone. At the designer size ratio is 450 /
            // 380 ≈ 1.184, which maps leftBorder 50 to about 42.2 pixels.
            double ratio = boardWidth / pictureBox2.Width;
            leftBorder /= ratio;
            rightBorder /= ratio;
            validWidthX /= ratio;
            validWidthY /= ratio;
            double X = 0;
            double Y = 0;
            if (mX <= leftBorder)
            {
                X = 0;
            }
            else
            {
                // 0.8 is the x span covered by the validWidthX pixels.
                X = ((mX - leftBorder) * 0.8) / validWidthX;
            }

            if (mY >= rightBorder)
            {
                Y = 0;
            }
            else
            {
                // Measured upward from row rightBorder, since screen y grows downward.
                Y = ((rightBorder - mY) * 0.9) / validWidthY;
            }
            // At 380 pixels the scale is 450/380. The point (190, 200) gives x = 0.4 and y ≈
            // 0.3864, which are stored as 26214 and 25323.
            Cy = (long)(Y * 65536);
            Cx = (long)(X * 65536);
        }

        /// <summary>
        /// Writes the model's xy into the two boxes under the guard. Without it,
        /// ColorValue_TextChanged would parse the text back under tags 100 and 101 and queue
        /// another write.
        /// </summary>
        private void updateOnXYKeyDown()
        {
            if (actDevice == null) return;

            stopHandleEvents = true;
            try
            {
                // Formats as renewDisplayContent does, so the boxes read the same after a click as
                // after a refresh.
                if (CommonAttributes.DALI_XYDisplayInRealNumber)
                {
                    XY_xcoor.Text = (actDevice[0].DT8Color.CurrentColorX / 65536.0).ToString("0.000000");
                    XY_ycoor.Text = (actDevice[0].DT8Color.CurrentColorY / 65536.0).ToString("0.000000");
                }
                else
                {
                    XY_xcoor.Text = actDevice[0].DT8Color.CurrentColorX.ToString();
                    XY_ycoor.Text = actDevice[0].DT8Color.CurrentColorY.ToString();
                }
            }
            finally
            {
                stopHandleEvents = false;
            }
        }
        /// <summary>
        /// Last MouseMove event on the xy chart, used to skip repeats at the same pixel. It is null
        /// until the first move.
        /// </summary>
        MouseEventArgs xyBoardLastMove = null;
        /// <summary>
        /// Always shows the hovered xy in label19. While the left button is held, each move to a
        /// new pixel writes xy to every device and queues 2001. A repeated event at the same
        /// position sends nothing, and the first event only seeds xyBoardLastMove.
        /// </summary>
        private void pictureBox2_MouseMove(object sender, MouseEventArgs e)
        {
            // The first event seeds the field, so it compares equal to itself and sends nothing.
            if (xyBoardLastMove == null) xyBoardLastMove = e;
            long Cx, Cy;
            // The hover readout uses the same mapping as a click.
            caculateXYCoord(e.X, e.Y, out Cx, out Cy);
            double tX = 0.0;
            double tY = 0.0;
            tY = Cy / 65536.0;
            tX = Cx / 65536.0;
            // Six decimals, like the xy boxes.
            label19.Text = "X: " + tX.ToString("N6") + ", Y: " + tY.ToString("N6");
            if (XYKeyDown)
            {
                if (xyBoardLastMove.X != e.X || xyBoardLastMove.Y != e.Y)
                {
                    foreach (DALI102Gear gr in actDevice)
                    {
                        // Each gear gets the same point, cast from long to int.
                        gr.DT8Color.CurrentColorX = (int)Cx;
                        gr.DT8Color.CurrentColorY = (int)Cy;
                    }

                    updateOnXYKeyDown();
                    DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 2001, 0, 0);
                }
            }
            // Stored after the comparison, so the next move compares against this one.
            xyBoardLastMove = e;
        }
        /// <summary>
        /// XYKeyDown 用於確認左鍵是否被壓下，壓下時才會透過MouseMove更新暫存值。
        /// Up事件執行則設為false。
        /// </summary>
        bool XYKeyDown = false;
        private void pictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag; other buttons neither set xy nor arm XYKeyDown.
            if (e.Button != MouseButtons.Left) return;
            if (actDevice == null) return;
            // Clearing ActiveControl takes focus off any text box being edited, so its Leave
            // reformat runs before the press sets xy.
            ActiveControl = null;
            // Armed before the first write, so MouseMove sends updates from the next move on.
            XYKeyDown = true;
            long Cx, Cy;
            caculateXYCoord(e.X, e.Y, out Cx, out Cy);
            foreach (DALI102Gear gr in actDevice)
            {
                gr.DT8Color.CurrentColorX = (int)Cx;
                gr.DT8Color.CurrentColorY = (int)Cy;
            }
            updateOnXYKeyDown();
            // A plain click sends one xy write even if the pointer never moves.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 2001, 0, 0);
        }

        private void pictureBox2_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a left release ends the drag.
            if (e.Button != MouseButtons.Left) return;
            XYKeyDown = false;
        }

        /// <summary>
        /// Last MouseMove event on the colour wheel, null until the first move.
        /// </summary>
        MouseEventArgs colorBoardLastMove = null;
        private void colorBoard_MouseMove(object sender, MouseEventArgs e)
        {
            // Same pattern as the xy chart: colours are sent only while the left button is held
            // and the pointer has moved to a new pixel.
            if (colorBoardLastMove == null) colorBoardLastMove = e;
            if (rgbKeydown)
            {
                if (colorBoardLastMove.X != e.X || colorBoardLastMove.Y != e.Y)
                {
                    mvingx += e.Clicks;
                    // Each new pixel sends a fresh colour through updateRGBBoardAndSend.
                    updateRGBBoardAndSend(e.X, e.Y);
                }
            }
            // Updated on every move, pressed or not, so the first move after a press compares
            // against the pointer's last position.
            colorBoardLastMove = e;
        }

        /// <summary>
        /// Swaps the primaries' text table for the dim-level sliders in the same spot.
        /// </summary>
        private void agCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            // panel3 is moved onto panel2's position each time, so the sliders appear where the
            // table was.
            panel3.Top = panel2.Top;
            panel3.Left = panel2.Left;
            if (((CheckBox)sender).Checked)
            {
                panel2.Visible = false;
            }
            else
            {
                panel2.Visible = true;
            }

            // Exactly one of the two panels is visible afterwards.
            panel3.Visible = !panel2.Visible;
        }

        /// <summary>
        /// Swaps the colour wheel for the RGBWAF sliders.
        /// </summary>
        private void agCheckBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                panel4.Visible = true;
            }
            else
            {
                panel4.Visible = false;
            }
            // The wheel is hidden while the sliders show, and shown again otherwise.
            colorBoard.Visible = !panel4.Visible;
        }

        /// <summary>
        /// Approximates device 0's mixed colour for the label32 swatch. White adds equally to R, G
        /// and B. Amber adds roughly 255/191/0, scaled from its 0..254 level, and free is ignored.
        /// The result is scaled so the largest channel is 255, which keeps Color.FromArgb within
        /// 0..255. Red 200 with white 100 gives 300/100/100, shown as 255/85/85. All channels at
        /// zero stay black.
        /// </summary>
        private void updateRGBBarColor()
        {
            if (actDevice == null || actDevice.Length < 1 || actDevice[0] == null) return;
            int rd = (int)(actDevice[0].DT8Color.CurrentColorRGBWAF & 0xFF);
            int gd = (int)((actDevice[0].DT8Color.CurrentColorRGBWAF >> 8) & 0xFF);
            int bd = (int)((actDevice[0].DT8Color.CurrentColorRGBWAF >> 16) & 0xFF);
            int wi = (int)((actDevice[0].DT8Color.CurrentColorRGBWAF >> 24) & 0xFF);
            int ai = (int)((actDevice[0].DT8Color.CurrentColorRGBWAF >> 32) & 0xFF);
            int fi = (int)((actDevice[0].DT8Color.CurrentColorRGBWAF >> 40) & 0xFF);

            rd = rd + wi;
            gd = gd + wi;
            bd = bd + wi;
            // Amber's 0..254 level is scaled to its approximate contribution: 254 adds 255 to red
            // and 191 to green.
            rd = rd + ai * 255 / 254;
            gd = gd + ai * 191 / 254;
            // ma is the largest of the three sums.
            int ma = 0;
            ma = rd > gd ? rd : gd;
            ma = ma > bd ? ma : bd;
            if (ma != 0)
            {
                rd = rd * 255 / ma;
                gd = gd * 255 / ma;
                bd = bd * 255 / ma;
            }

            // Each channel is now within 0..255, since either all were 0 or the largest became
            // 255.
            label32.BackColor = Color.FromArgb(rd, gd, bd);

        }

        /// <summary>
        /// The slider Tag is the RGBWAF channel index 0..5, and its value replaces that channel's
        /// byte on every device. Tag is read without a null check, so every slider wired here needs
        /// one.
        /// </summary>
        private void cbar0_Scroll(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (sender == null) return;
            int act_tag = 0;
            if (!int.TryParse(((Control)sender).Tag.ToString(), out act_tag))
                return;

            // The slider range 0..254 fits one byte, so the masks below leave the value unchanged.
            long act_value = ((TrackBar)sender).Value;
            if (act_tag >= 0 && act_tag < 6)
            {
                foreach (DALI102Gear gr in actDevice)
                {
                    // Same clear-then-OR packing as ColorValue_TextChanged, so both paths store
                    // identical bytes.
                    gr.DT8Color.CurrentColorRGBWAF = (gr.DT8Color.CurrentColorRGBWAF & (~(0xFFL << (act_tag * 8))));
                    gr.DT8Color.CurrentColorRGBWAF = (gr.DT8Color.CurrentColorRGBWAF | ((act_value & 0xFFL) << (act_tag * 8)));
                }
                // The guard keeps the mirrored text from passing through ColorValue_TextChanged
                // and queuing the value twice.
                stopHandleEvents = true;
                try
                {
                    if (act_tag == 0)
                    {
                        RGBRed.Text = ((byte)(act_value & 0xFF)).ToString();
                    }
                    if (act_tag == 1)
                    {
                        RGBGreen.Text = ((byte)(act_value & 0xFF)).ToString();
                    }
                    if (act_tag == 2)
                    {
                        RGBBlue.Text = ((byte)(act_value & 0xFF)).ToString();
                    }
                    if (act_tag == 3)
                    {
                        RGBWhite.Text = ((byte)(act_value & 0xFF)).ToString();
                    }
                    if (act_tag == 4)
                    {
                        RGBAmber.Text = ((byte)(act_value & 0xFF)).ToString();
                    }
                    if (act_tag == 5)
                    {
                        RGBFree.Text = ((byte)(act_value & 0xFF)).ToString();
                    }
                }
                finally
                {
                    stopHandleEvents = false;
                }

                // The swatch and the listeners follow the change, then 2000 queues the packed
                // write.
                updateRGBBarColor();
                NotifierManager.notifyAttributeChanges(this, actDevice,
                                   NotifierManager.EVENT_P1_DALI_GEAR_CHANGED,
                                   NotifierManager.EVENT_P2_DALI_GEAR_RGBWAF_VALUE_CHANGED, 0);
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 2000, 0, 0);

            }


        }

        /// <summary>
        /// Picks a colour from the wheel at the mouse position, shows it, and queues it to every
        /// device. White, amber and free are forced to 0, both on screen and in the packed value.
        /// </summary>
        private void updateRGBBoardAndSend(int eX, int eY)
        {
            int validWidth = colorBoard.Width - 20;
            int validHeight = colorBoard.Height - 20;

            int centerX = validWidth / 2;
            int centerY = validHeight / 2;
            int rds = 0;
            if (validWidth > validHeight)
            {
                rds = validHeight / 2;
            }
            else
            {
                rds = validWidth / 2;
            }

            int tred, tgreen, tblue;

            // The +10 removes the painting margin, so a click maps to the same offset its pixel
            // was painted from in buildupColorboard1.
            int dx = centerX - eX + 10;
            int dy = centerY - eY + 10;
            if (calcolor(dx, dy, rds, out tred, out tgreen, out tblue))
            {
                // The guard keeps the text writes below from going through ColorValue_TextChanged,
                // which would re-pack and queue the same channels again.
                stopHandleEvents = true;
                try
                {
                    RGBRed.Text = tred.ToString();
                    RGBGreen.Text = tgreen.ToString();
                    RGBBlue.Text = tblue.ToString();
                    RGBWhite.Text = "0";
                    RGBAmber.Text = "0";
                    RGBFree.Text = "0";

                    // calcolor caps every channel at 254, so these values fit the cbar range.
                    cbar0.Value = tred;
                    cbar1.Value = tgreen;
                    cbar2.Value = tblue;
                    cbar3.Value = 0;
                    cbar4.Value = 0;
                    cbar5.Value = 0;

                }
                finally
                {
                    stopHandleEvents = false;
                }

                foreach (DALI102Gear gr in actDevice)
                {
                    // Only the RGB bytes are set, so the other three channels become 0: red 254,
                    // green 127, blue 0 packs to 0x7FFE.
                    gr.DT8Color.CurrentColorRGBWAF = (tred) | (tgreen << 8) | (tblue << 16);
                }
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 2000, 0, 0);
            }

            // Listeners are told after the model already holds the new value.
            NotifierManager.notifyAttributeChanges(this, actDevice,
                                   NotifierManager.EVENT_P1_DALI_GEAR_CHANGED,
                                   NotifierManager.EVENT_P2_DALI_GEAR_RGBWAF_VALUE_CHANGED, 0);
            updateRGBBarColor();

        }


        /// <summary>
        /// True between a left press and a left release on the wheel; colorBoard_MouseMove sends
        /// colours only while it is set.
        /// </summary>
        bool rgbKeydown = false;
        private void colorBoard_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (actDevice == null) return;
            // Set before the first colour is sent.
            rgbKeydown = true;
            // As on the xy chart, focus leaves any box being edited, so its Leave reformat runs
            // before the wheel rewrites the RGB texts.
            ActiveControl = null;
            updateRGBBoardAndSend(e.X, e.Y);
        }

        private void colorBoard_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            // Only a left release ends the drag.
            rgbKeydown = false;
        }

        /// <summary>
        /// Slider tags 10-15 are the dim levels of primaries 0-5, the same tags as the PNLV boxes.
        /// Those boxes are updated under the guard, so the edit is not applied twice.
        /// </summary>
        private void pbar0_Scroll(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (sender == null) return;
            int act_tag = 0;
            if (!int.TryParse(((Control)sender).Tag.ToString(), out act_tag))
                return;
            // The slider's 0..65534 value goes into the model unchanged.
            long act_value = ((TrackBar)sender).Value;
            if (act_tag >= 10 && act_tag < 16)
            {
                foreach (DALI102Gear gr in actDevice)
                {
                    gr.DT8Color.CurrentPrimValue[act_tag - 10] = (int)act_value;
                }
                stopHandleEvents = true;
                try
                {
                    if (act_tag == 10)
                    {
                        PNLV0.Text = act_value.ToString();
                    }
                    if (act_tag == 11)
                    {
                        PNLV1.Text = act_value.ToString();
                    }
                    if (act_tag == 12)
                    {
                        PNLV2.Text = act_value.ToString();
                    }
                    if (act_tag == 13)
                    {
                        PNLV3.Text = act_value.ToString();
                    }
                    if (act_tag == 14)
                    {
                        PNLV4.Text = act_value.ToString();
                    }
                    if (act_tag == 15)
                    {
                        PNLV5.Text = act_value.ToString();
                    }
                    // Recomputed inside the guard; caculatePrimNXY writes only label3.
                    caculatePrimNXY(actDevice[0]);
                }
                finally
                {
                    stopHandleEvents = false;
                }


                // Queued with the same 3000 + tag code as a typed dim level.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 3000 + act_tag, 0, 0);


            }
        }

        /// <summary>
        /// Upload for the primaries panel; startProcessWaitForm is given no follow-up, so the
        /// display is not refreshed.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            DaemonBackAccessManager.startProcessWaitForm(updatePrimNs, null, actDevice, null, null);
        }

        /// <summary>
        /// Uploads, per device, the xy point and then each primary's dim level, xy and TY.
        /// Cancelling stops between writes; anything already written stays on the device.
        /// </summary>
        private void updatePrimNs(ProcessingMessage pm)
        {
            if (actDevice == null) return;
            if (gateway == null) return;
            foreach (var device in actDevice)
            {
                // A device with an out-of-range or null channel returns from the whole upload, so
                // the devices after it are not written.
                if (device.ChannelID >= gateway.Channels.Length) return;
                if (gateway.Channels[device.ChannelID] == null) return;
                DALIAddress tAddrs = device.ShortAddress;
                var tChannel = gateway.Channels[device.ChannelID];


                // The cancel check comes before each device's first write as well as after every
                // write.
                if (pm.isCancel()) return;
                tChannel.CtrlColor.setXYCoordinate(tAddrs, device.DT8Color.CurrentColorX, device.DT8Color.CurrentColorY, true);
                if (pm.isCancel()) return;

                // The primary count comes from CurrentPrimValue; X, Y and TY are indexed with the
                // same tN.
                for (int tN = 0; tN < device.DT8Color.CurrentPrimValue.Length; tN++)
                {
                    tChannel.CtrlColor.setPrimNDimLevel(tAddrs, tN, device.DT8Color.CurrentPrimValue[tN]);
                    if (pm.isCancel()) return;
                    // x and y of a primary go out in one call.
                    tChannel.CtrlColor.setPrimNTXCoordinate(tAddrs, tN, device.DT8Color.CurrentPrimX[tN], device.DT8Color.CurrentPrimY[tN]);
                    if (pm.isCancel()) return;
                    tChannel.CtrlColor.setPrimNTYValue(tAddrs, tN, device.DT8Color.CurrentPrimTY[tN]);
                    if (pm.isCancel()) return;
                }
            }


            return;
        }

        /// <summary>
        /// Upload for the temperature panel, with no follow-up refresh.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            DaemonBackAccessManager.startProcessWaitForm(uploadCTs, null, actDevice, null, null);
        }

        /// <summary>
        /// Writes the four limits and the step size first; the current temperature goes last.
        /// </summary>
        private void uploadCTs(ProcessingMessage pm)
        {
            if (actDevice == null) return;
            if (gateway == null) return;
            foreach (var device in actDevice)
            {
                // As in updatePrimNs, an unusable channel ends the whole upload rather than
                // skipping the device.
                if (device.ChannelID >= gateway.Channels.Length) return;
                if (gateway.Channels[device.ChannelID] == null) return;
                DALIAddress tAddrs = device.ShortAddress;
                var tChannel = gateway.Channels[device.ChannelID];

                if (pm.isCancel()) return;
                // Warmest goes out before physical warmest, and coolest before physical coolest.
                tChannel.CtrlColor.setWarmestColorTemperature(tAddrs, device.DT8Color.CurrentWarmestColorTemperature);
                if (pm.isCancel()) return;
                tChannel.CtrlColor.setPhysicalWarmestColorTemperature(tAddrs, device.DT8Color.CurrentPhysicalWarmestTemperature);
                if (pm.isCancel()) return;
                tChannel.CtrlColor.setCoolestColorTemperature(tAddrs, device.DT8Color.CurrentCoolestTemperature);
                if (pm.isCancel()) return;
                tChannel.CtrlColor.setPhysicalCoolestColorTemperature(tAddrs, device.DT8Color.CurrentPhysicalCoolestTemperature);
                if (pm.isCancel()) return;
                tChannel.CtrlColor.setColorTemperatureIncrement(tAddrs, device.DT8Color.ColorTemperatureIncrement, true);
                if (pm.isCancel()) return;
                tChannel.CtrlColor.setColorTemperature(tAddrs, device.DT8Color.CurrentColorTemperature, true);
                if (pm.isCancel()) return;
            }


            return;
        }

        /// <summary>
        /// Upload for the RGBWAF panel, with no follow-up refresh.
        /// </summary>
        private void button38_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            DaemonBackAccessManager.startProcessWaitForm(updateRGBWAF, null, actDevice, null, null);
        }

        /// <summary>
        /// Writes the control mode before the colour for each device. Devices without a usable
        /// channel are skipped.
        /// </summary>
        private void updateRGBWAF(ProcessingMessage pm)
        {
            if (actDevice == null) return;
            if (gateway == null) return;
            foreach (var device in actDevice)
            {
                // Here an unusable channel skips only that device.
                if (device.ChannelID >= gateway.Channels.Length) continue;
                if (gateway.Channels[device.ChannelID] == null) continue;
                DALIAddress tAddrs = device.ShortAddress;
                var tChannel = gateway.Channels[device.ChannelID];

                tChannel.CtrlColor.setRGBWAFControl(tAddrs, device.DT8Color.RGBWAFControl, false);
                if (pm.isCancel()) return;
                tChannel.CtrlColor.setColorRGBWAF(tAddrs, device.DT8Color.CurrentColorRGBWAF, true);
                if (pm.isCancel()) return;
            }


            return;
        }

        /// <summary>
        /// Upload shared by the xy panel and the X/Y table, with no follow-up refresh.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            DaemonBackAccessManager.startProcessWaitForm(updateXYCoord, null, actDevice, null, null);
        }



        /// <summary>
        /// Writes the main xy point for each device, then each primary's xy and TY. Primary dim
        /// levels are left out, unlike updatePrimNs.
        /// </summary>
        private void updateXYCoord(ProcessingMessage pm)
        {
            if (actDevice == null) return;
            if (gateway == null) return;
            foreach (var device in actDevice)
            {
                // An unusable channel ends the whole upload, as in updatePrimNs.
                if (device.ChannelID >= gateway.Channels.Length) return;
                if (gateway.Channels[device.ChannelID] == null) return;
                DALIAddress tAddrs = device.ShortAddress;
                var tChannel = gateway.Channels[device.ChannelID];


                if (pm.isCancel()) return;
                tChannel.CtrlColor.setXYCoordinate(tAddrs, device.DT8Color.CurrentColorX, device.DT8Color.CurrentColorY, true);
                if (pm.isCancel()) return;

                for (int tN = 0; tN < device.DT8Color.CurrentPrimValue.Length; tN++)
                {
                    tChannel.CtrlColor.setPrimNTXCoordinate(tAddrs, tN, device.DT8Color.CurrentPrimX[tN], device.DT8Color.CurrentPrimY[tN]);
                    if (pm.isCancel()) return;
                    tChannel.CtrlColor.setPrimNTYValue(tAddrs, tN, device.DT8Color.CurrentPrimTY[tN]);
                    if (pm.isCancel()) return;
                }
            }


            return;
        }

        /// <summary>
        /// Index 0 selects normalised control; any other index, -1 included, selects extended.
        /// renewDisplayContent sets the index under the guard, so only user changes reach the loop.
        /// </summary>
        private void rgbCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            short tCtrlType = (short)rgbCtrl.SelectedIndex;
            foreach (DALI102Gear gr in actDevice)
            {
                if (tCtrlType == 0)
                {
                    gr.DT8Color.RGBWAFControl.ControlType = DALI209ColorRGBWAFControl.CONTROL_TYPE_NORMALISED_COLOR_CONTROL;
                }
                else
                {
                    gr.DT8Color.RGBWAFControl.ControlType = DALI209ColorRGBWAFControl.CONTROL_TYPE_EXTENDED_COLOR_CONTROL;
                }
            }
            // Listeners get the same RGBWAF-changed event as a colour edit.
            NotifierManager.notifyAttributeChanges(this, actDevice,
                                    NotifierManager.EVENT_P1_DALI_GEAR_CHANGED,
                                    NotifierManager.EVENT_P2_DALI_GEAR_RGBWAF_VALUE_CHANGED, 0);

            // 2009 sends RGBWAFControl to each gear.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 2009, 0, 0);

        }

        /// <summary>
        /// Colour-temperature tab: same reset, highlight and re-stacking as button7_Click, then
        /// only plCTolor is shown.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            SuspendLayout();
            btnRGB.BackColor = BackColor;
            btnCT.BackColor = BackColor;
            btnXY.BackColor = BackColor;
            btnPRM.BackColor = BackColor;
            ((Button)sender).BackColor = Color.LightCyan;

            changePosition();

            plRGBWAF.Visible = false;
            plPRIMN.Visible = false;
            plXYCoor.Visible = false;
            plCTolor.Visible = true;
            plXYCoor_b.Visible = false;

            ResumeLayout();
        }

        /// <summary>
        /// xy tab: shows the chart panel and hides the X/Y table, so it always opens on the chart.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            SuspendLayout();
            btnRGB.BackColor = BackColor;
            btnCT.BackColor = BackColor;
            btnXY.BackColor = BackColor;
            btnPRM.BackColor = BackColor;
            ((Button)sender).BackColor = Color.LightCyan;

            changePosition();

            plRGBWAF.Visible = false;
            plPRIMN.Visible = false;
            plXYCoor.Visible = true;
            plCTolor.Visible = false;
            plXYCoor_b.Visible = false;
            ResumeLayout();
        }

        /// <summary>
        /// Primaries tab: only plPRIMN is shown.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            SuspendLayout();
            btnRGB.BackColor = BackColor;
            btnCT.BackColor = BackColor;
            btnXY.BackColor = BackColor;
            btnPRM.BackColor = BackColor;
            ((Button)sender).BackColor = Color.LightCyan;

            changePosition();

            plRGBWAF.Visible = false;
            plPRIMN.Visible = true;
            plXYCoor.Visible = false;
            plCTolor.Visible = false;
            plXYCoor_b.Visible = false;
            ResumeLayout();
        }

        /// <summary>
        /// Shows the primaries' X/Y table in place of the xy chart; changePosition put both panels
        /// at the same spot.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            plXYCoor.Visible = false;
            plXYCoor_b.Visible = true;
        }

        /// <summary>
        /// Returns from the X/Y table to the xy chart in the same spot.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            plXYCoor.Visible = true;
            plXYCoor_b.Visible = false;
        }

        /// <summary>
        /// Translates control texts and the suplTexts values under the DALI209COLORFLPKS key set.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            // roundDisplayTextByName is given the whole control, and roundDisplayTextOfSets the
            // text dictionary, both under the same key set.
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI209COLORFLPKS");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI209COLORFLPKS");

        }

        /// <summary>
        /// Rewrites the box that lost focus, and its twin in the X/Y table, from device 0's stored
        /// value. Partial or rejected input is thereby replaced by what the model holds. It runs
        /// under the guard, so the rewrite is not parsed back as an edit.
        /// </summary>
        private void txtBox_Leave(object sender, EventArgs e)
        {
            // A Leave raised while a guarded write is running is ignored.
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (sender == null) return;
            if (((Control)sender).Tag == null) return;
            stopHandleEvents = true;
            try
            {
                // Checked again inside the try, so this early return still clears the flag in
                // finally.
                if (actDevice == null || actDevice.Length < 1 || actDevice[0] == null) return;
                if (actDevice[0].DT8Color == null) return;
                if (CommonAttributes.DALI_XYDisplayInRealNumber)
                {
                    // Only the box that lost focus is rewritten; the others keep any text still
                    // being typed.
                    if (XY_xcoor == sender)
                    {
                        XY_xcoor.Text = (actDevice[0].DT8Color.CurrentColorX / 65536.0).ToString("0.000000");
                    }
                    if (XY_ycoor == sender)
                    {
                        XY_ycoor.Text = (actDevice[0].DT8Color.CurrentColorY / 65536.0).ToString("0.000000");
                    }
                    for (int tN = 0; tN < 6; tN++)
                    {
                        // PRIMLV has no twin in the X/Y table, so only the one box is rewritten.
                        if (PRIMLV[tN] == sender)
                        {
                            PRIMLV[tN].Text = actDevice[0].DT8Color.CurrentPrimValue[tN].ToString();
                        }
                        // Either twin losing focus rewrites both, keeping the two panels
                        // identical.
                        if (PRIMTY[tN] == sender || PRIMTYb[tN] == sender)
                        {
                            PRIMTY[tN].Text = actDevice[0].DT8Color.CurrentPrimTY[tN].ToString();
                            PRIMTYb[tN].Text = actDevice[0].DT8Color.CurrentPrimTY[tN].ToString();
                        }
                        if (PRIMXC[tN] == sender || PRIMXCb[tN] == sender)
                        {
                            PRIMXC[tN].Text = (actDevice[0].DT8Color.CurrentPrimX[tN] / 65536.0).ToString("0.000000");
                            PRIMXCb[tN].Text = (actDevice[0].DT8Color.CurrentPrimX[tN] / 65536.0).ToString("0.000000");
                        }
                        if (PRIMYC[tN] == sender || PRIMYCb[tN] == sender)
                        {
                            PRIMYC[tN].Text = (actDevice[0].DT8Color.CurrentPrimY[tN] / 65536.0).ToString("0.000000");
                            PRIMYCb[tN].Text = (actDevice[0].DT8Color.CurrentPrimY[tN] / 65536.0).ToString("0.000000");
                        }
                    }
                }
                else
                {
                    if (XY_xcoor == sender)
                    {
                        XY_xcoor.Text = actDevice[0].DT8Color.CurrentColorX.ToString();
                    }
                    if (XY_ycoor == sender)
                    {
                        XY_ycoor.Text = actDevice[0].DT8Color.CurrentColorY.ToString();
                    }
                    for (int tN = 0; tN < 6; tN++)
                    {
                        if (PRIMLV[tN] == sender)
                        {
                            PRIMLV[tN].Text = actDevice[0].DT8Color.CurrentPrimValue[tN].ToString();
                        }
                        if (PRIMTY[tN] == sender || PRIMTYb[tN] == sender)
                        {
                            PRIMTY[tN].Text = actDevice[0].DT8Color.CurrentPrimTY[tN].ToString();
                            PRIMTYb[tN].Text = actDevice[0].DT8Color.CurrentPrimTY[tN].ToString();
                        }
                        if (PRIMXC[tN] == sender || PRIMXCb[tN] == sender)
                        {
                            PRIMXC[tN].Text = actDevice[0].DT8Color.CurrentPrimX[tN].ToString();
                            PRIMXCb[tN].Text = actDevice[0].DT8Color.CurrentPrimX[tN].ToString();
                        }
                        if (PRIMYC[tN] == sender || PRIMYCb[tN] == sender)
                        {
                            PRIMYC[tN].Text = actDevice[0].DT8Color.CurrentPrimY[tN].ToString();
                            PRIMYCb[tN].Text = actDevice[0].DT8Color.CurrentPrimY[tN].ToString();
                        }
                    }
                }

                // Temperature boxes use the same unit choice as renewDisplayContent.
                if (!CommonAttributes.DALI_DisplayInMireds)
                {
                    if (currntCT == sender)
                    {
                        currntCT.Text = actDevice[0].DT8Color.currentCTinKelvin().ToString();
                    }
                    if (warmCT == sender)
                    {
                        warmCT.Text = actDevice[0].DT8Color.currentWarmestCTinKelvin().ToString();
                    }
                    if (coolCT == sender)
                    {
                        coolCT.Text = actDevice[0].DT8Color.currentCoolestCTinKelvin().ToString();
                    }
                    if (pwarmCT == sender)
                    {
                        pwarmCT.Text = actDevice[0].DT8Color.currentPhysicaltWarmestCTinKelvin().ToString();
                    }
                    if (pcoolCT == sender)
                    {
                        pcoolCT.Text = actDevice[0].DT8Color.currentPhysicalCoolestCTinKelvin().ToString();
                    }
                }
                else
                {
                    if (currntCT == sender)
                    {
                        currntCT.Text = actDevice[0].DT8Color.CurrentColorTemperature.ToString();
                    }
                    if (warmCT == sender)
                    {
                        warmCT.Text = actDevice[0].DT8Color.CurrentWarmestColorTemperature.ToString();
                    }
                    if (coolCT == sender)
                    {
                        coolCT.Text = actDevice[0].DT8Color.CurrentCoolestTemperature.ToString();
                    }
                    if (pwarmCT == sender)
                    {
                        pwarmCT.Text = actDevice[0].DT8Color.CurrentPhysicalWarmestTemperature.ToString();
                    }
                    if (pcoolCT == sender)
                    {
                        pcoolCT.Text = actDevice[0].DT8Color.CurrentPhysicalCoolestTemperature.ToString();
                    }
                }

                // The step and the RGBWAF boxes do not depend on a unit, so they are rewritten
                // outside the mode branches.
                if (ctStepLv == sender)
                {
                    ctStepLv.Text = actDevice[0].DT8Color.ColorTemperatureIncrement.ToString();
                }
                // A typed 256 is stored as 0, so the box shows 0 after leaving.
                if (RGBRed == sender)
                {
                    RGBRed.Text = (actDevice[0].DT8Color.CurrentColorRGBWAF & 0xFF).ToString();
                }
                if (RGBGreen == sender)
                {
                    RGBGreen.Text = ((actDevice[0].DT8Color.CurrentColorRGBWAF >> 8) & 0xFF).ToString();
                }
                if (RGBBlue == sender)
                {
                    RGBBlue.Text = ((actDevice[0].DT8Color.CurrentColorRGBWAF >> 16) & 0xFF).ToString();
                }
                if (RGBWhite == sender)
                {
                    RGBWhite.Text = ((actDevice[0].DT8Color.CurrentColorRGBWAF >> 24) & 0xFF).ToString();
                }
                if (RGBAmber == sender)
                {
                    RGBAmber.Text = ((actDevice[0].DT8Color.CurrentColorRGBWAF >> 32) & 0xFF).ToString();
                }
                if (RGBFree == sender)
                {
                    RGBFree.Text = ((actDevice[0].DT8Color.CurrentColorRGBWAF >> 40) & 0xFF).ToString();
                }
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        /// <summary>
        /// Return only reformats; the value was already applied by TextChanged while typing.
        /// </summary>
        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                // Return runs the same reformat as leaving the box, without moving focus.
                txtBox_Leave(sender, e);
            }
        }

        int mvingx = 0;

        /// <summary>
        /// Designer container. Dispose releases it when the control is disposed with disposing
        /// true.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Designer pattern: components are released only on an explicit dispose, and the base
        /// control is disposed either way.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each value control's Tag is what ColorValue_TextChanged,
        /// warmCT_TextChanged and the slider handlers dispatch on. A tag may be shared only by a
        /// box, its twin in the X/Y table and the slider for the same value.
        /// </summary>
        private void InitializeComponent()
        {
            this.RGBFree = new TextBox();
            this.RGBAmber = new TextBox();
            this.RGBWhite = new TextBox();
            this.rgbCtrl = new ComboBox();
            this.lbCLCTRL = new Label();
            this.btnUPL1 = new Button();
            this.colorBoard = new PictureBox();
            this.RGBBlue = new TextBox();
            this.RGBGreen = new TextBox();
            this.RGBRed = new TextBox();
            this.lbRGBWAF = new Label();
            this.plRGBWAF = new Panel();
            this.panel4 = new Panel();
            this.label32 = new Label();
            this.lbFRE = new Label();
            this.lbAMB = new Label();
            this.lbWHT = new Label();
            this.lbBLE = new Label();
            this.lbGRN = new Label();
            this.lbRED = new Label();
            this.cbar5 = new TrackBar();
            this.cbar4 = new TrackBar();
            this.cbar3 = new TrackBar();
            this.cbar2 = new TrackBar();
            this.cbar1 = new TrackBar();
            this.cbar0 = new TrackBar();
            this.ckSDMBAR1 = new AGCheckBox();
            this.btnDWN1 = new Button();
            this.lbCURT = new Label();
            this.lbCLST = new Label();
            this.lbWARM = new Label();
            this.currntCT = new TextBox();
            this.lbOLM = new Label();
            this.label8 = new Label();
            this.pcoolCT = new TextBox();
            this.pwarmCT = new TextBox();
            this.lbPLMT = new Label();
            this.btnUPL4 = new Button();
            this.label5 = new Label();
            this.coolCT = new TextBox();
            this.warmCT = new TextBox();
            this.pictureBox1 = new PictureBox();
            this.btnDWN4 = new Button();
            this.rgbCTBar = new TrackBar();
            this.plCTolor = new Panel();
            this.label34 = new Label();
            this.ctStepLv = new TextBox();
            this.lbWCSTPLV = new Label();
            this.lbXYSC = new Label();
            this.lbCN5 = new Label();
            this.lbCN4 = new Label();
            this.lbCN3 = new Label();
            this.lbCN2 = new Label();
            this.lbCN1 = new Label();
            this.PNX5 = new TextBox();
            this.PNX4 = new TextBox();
            this.PNLV4 = new TextBox();
            this.PNLV5 = new TextBox();
            this.PNY4 = new TextBox();
            this.PNTY4 = new TextBox();
            this.PNY5 = new TextBox();
            this.PNTY5 = new TextBox();
            this.PNX3 = new TextBox();
            this.PNX2 = new TextBox();
            this.PNLV2 = new TextBox();
            this.PNLV3 = new TextBox();
            this.PNY2 = new TextBox();
            this.PNTY2 = new TextBox();
            this.PNY3 = new TextBox();
            this.PNTY3 = new TextBox();
            this.lbDML = new Label();
            this.lbXC = new Label();
            this.lbYC = new Label();
            this.lbTYL = new Label();
            this.PNX1 = new TextBox();
            this.PNX0 = new TextBox();
            this.PNLV0 = new TextBox();
            this.PNLV1 = new TextBox();
            this.lbCN0 = new Label();
            this.btnUPL2 = new Button();
            this.PNY0 = new TextBox();
            this.PNTY0 = new TextBox();
            this.PNY1 = new TextBox();
            this.PNTY1 = new TextBox();
            this.btnDWN2 = new Button();
            this.plPRIMN = new Panel();
            this.panel3 = new Panel();
            this.pbar5 = new TrackBar();
            this.pbar4 = new TrackBar();
            this.pbar3 = new TrackBar();
            this.pbar2 = new TrackBar();
            this.pbar1 = new TrackBar();
            this.pbar0 = new TrackBar();
            this.ckSDMBAR2 = new AGCheckBox();
            this.panel2 = new Panel();
            this.label3 = new Label();
            this.label2 = new Label();
            this.lbAPPXM = new Label();
            this.lbUN65 = new Label();
            this.label19 = new Label();
            this.label14 = new Label();
            this.XY_xcoor = new TextBox();
            this.XY_ycoor = new TextBox();
            this.label20 = new Label();
            this.btnIUPL3 = new Button();
            this.btnDWN3 = new Button();
            this.pictureBox2 = new PictureBox();
            this.plXYCoor = new Panel();
            this.btnSHXYTable = new Button();
            this.ckGAMUT = new AGCheckBox();
            this.panel1 = new Panel();
            this.btnPRM = new Button();
            this.btnXY = new Button();
            this.btnCT = new Button();
            this.btnRGB = new Button();
            this.plXYCoor_b = new Panel();
            this.lbTYLb = new Label();
            this.PNY2b = new TextBox();
            this.lbCN0b = new Label();
            this.PNTY2b = new TextBox();
            this.lbCN5b = new Label();
            this.PNY3b = new TextBox();
            this.btnHDXYTable = new Button();
            this.lbXYSCb = new Label();
            this.lbCN4b = new Label();
            this.PNTY3b = new TextBox();
            this.PNX2b = new TextBox();
            this.lbCN3b = new Label();
            this.PNX3b = new TextBox();
            this.lbCN2b = new Label();
            this.lbXCb = new Label();
            this.lbCN1b = new Label();
            this.PNTY5b = new TextBox();
            this.PNTY1b = new TextBox();
            this.lbYCb = new Label();
            this.PNY5b = new TextBox();
            this.PNTY4b = new TextBox();
            this.PNY1b = new TextBox();
            this.PNX1b = new TextBox();
            this.PNY4b = new TextBox();
            this.PNTY0b = new TextBox();
            this.PNX5b = new TextBox();
            this.PNX0b = new TextBox();
            this.PNY0b = new TextBox();
            this.PNX4b = new TextBox();
            this.btnDWN3b = new Button();
            this.btnIUPL3b = new Button();
            ((ISupportInitialize)(this.colorBoard)).BeginInit();
            this.plRGBWAF.SuspendLayout();
            this.panel4.SuspendLayout();
            ((ISupportInitialize)(this.cbar5)).BeginInit();
            ((ISupportInitialize)(this.cbar4)).BeginInit();
            ((ISupportInitialize)(this.cbar3)).BeginInit();
            ((ISupportInitialize)(this.cbar2)).BeginInit();
            ((ISupportInitialize)(this.cbar1)).BeginInit();
            ((ISupportInitialize)(this.cbar0)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.rgbCTBar)).BeginInit();
            this.plCTolor.SuspendLayout();
            this.plPRIMN.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.pbar5)).BeginInit();
            ((ISupportInitialize)(this.pbar4)).BeginInit();
            ((ISupportInitialize)(this.pbar3)).BeginInit();
            ((ISupportInitialize)(this.pbar2)).BeginInit();
            ((ISupportInitialize)(this.pbar1)).BeginInit();
            ((ISupportInitialize)(this.pbar0)).BeginInit();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.plXYCoor.SuspendLayout();
            this.panel1.SuspendLayout();
            this.plXYCoor_b.SuspendLayout();
            this.SuspendLayout();
            // 
            // RGBFree
            // 
            this.RGBFree.BackColor = Color.LightCyan;
            this.RGBFree.BorderStyle = BorderStyle.FixedSingle;
            this.RGBFree.Location = new Point(395, 387);
            this.RGBFree.Name = "RGBFree";
            this.RGBFree.Size = new Size(57, 23);
            this.RGBFree.TabIndex = 60;
            this.RGBFree.Tag = "5";
            this.RGBFree.Text = "0";
            this.RGBFree.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.RGBFree.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.RGBFree.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // RGBAmber
            // 
            this.RGBAmber.BackColor = Color.LightCyan;
            this.RGBAmber.BorderStyle = BorderStyle.FixedSingle;
            this.RGBAmber.Location = new Point(334, 387);
            this.RGBAmber.Name = "RGBAmber";
            this.RGBAmber.Size = new Size(57, 23);
            this.RGBAmber.TabIndex = 50;
            this.RGBAmber.Tag = "4";
            this.RGBAmber.Text = "0";
            this.RGBAmber.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.RGBAmber.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.RGBAmber.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // RGBWhite
            // 
            this.RGBWhite.BackColor = Color.LightCyan;
            this.RGBWhite.BorderStyle = BorderStyle.FixedSingle;
            this.RGBWhite.Location = new Point(273, 387);
            this.RGBWhite.Name = "RGBWhite";
            this.RGBWhite.Size = new Size(57, 23);
            this.RGBWhite.TabIndex = 40;
            this.RGBWhite.Tag = "3";
            this.RGBWhite.Text = "0";
            this.RGBWhite.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.RGBWhite.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.RGBWhite.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // rgbCtrl
            // 
            this.rgbCtrl.BackColor = Color.LightCyan;
            this.rgbCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.rgbCtrl.FlatStyle = FlatStyle.Popup;
            this.rgbCtrl.FormattingEnabled = true;
            this.rgbCtrl.Items.AddRange(new object[] {
            "Normalized Color Control",
            "Extended Color Control"});
            this.rgbCtrl.Location = new Point(151, 415);
            this.rgbCtrl.Name = "rgbCtrl";
            this.rgbCtrl.Size = new Size(179, 24);
            this.rgbCtrl.TabIndex = 70;
            this.rgbCtrl.SelectedIndexChanged += new EventHandler(this.rgbCtrl_SelectedIndexChanged);
            // 
            // lbCLCTRL
            // 
            this.lbCLCTRL.Location = new Point(10, 416);
            this.lbCLCTRL.Name = "lbCLCTRL";
            this.lbCLCTRL.Size = new Size(135, 22);
            this.lbCLCTRL.TabIndex = 9;
            this.lbCLCTRL.Text = "Color Control:";
            this.lbCLCTRL.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnUPL1
            // 
            this.btnUPL1.FlatStyle = FlatStyle.Flat;
            this.btnUPL1.Location = new Point(349, 446);
            this.btnUPL1.Name = "btnUPL1";
            this.btnUPL1.Size = new Size(122, 32);
            this.btnUPL1.TabIndex = 101;
            this.btnUPL1.Text = "Upload";
            this.btnUPL1.UseVisualStyleBackColor = true;
            this.btnUPL1.Click += new EventHandler(this.button38_Click);
            // 
            // colorBoard
            // 
            this.colorBoard.Location = new Point(46, 3);
            this.colorBoard.Name = "colorBoard";
            this.colorBoard.Size = new Size(380, 380);
            this.colorBoard.TabIndex = 6;
            this.colorBoard.TabStop = false;
            this.colorBoard.MouseDown += new MouseEventHandler(this.colorBoard_MouseDown);
            this.colorBoard.MouseMove += new MouseEventHandler(this.colorBoard_MouseMove);
            this.colorBoard.MouseUp += new MouseEventHandler(this.colorBoard_MouseUp);
            // 
            // RGBBlue
            // 
            this.RGBBlue.BackColor = Color.LightCyan;
            this.RGBBlue.BorderStyle = BorderStyle.FixedSingle;
            this.RGBBlue.Location = new Point(212, 387);
            this.RGBBlue.Name = "RGBBlue";
            this.RGBBlue.Size = new Size(57, 23);
            this.RGBBlue.TabIndex = 30;
            this.RGBBlue.Tag = "2";
            this.RGBBlue.Text = "0";
            this.RGBBlue.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.RGBBlue.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.RGBBlue.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // RGBGreen
            // 
            this.RGBGreen.BackColor = Color.LightCyan;
            this.RGBGreen.BorderStyle = BorderStyle.FixedSingle;
            this.RGBGreen.Location = new Point(151, 387);
            this.RGBGreen.Name = "RGBGreen";
            this.RGBGreen.Size = new Size(57, 23);
            this.RGBGreen.TabIndex = 20;
            this.RGBGreen.Tag = "1";
            this.RGBGreen.Text = "0";
            this.RGBGreen.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.RGBGreen.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.RGBGreen.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // RGBRed
            // 
            this.RGBRed.BackColor = Color.LightCyan;
            this.RGBRed.BorderStyle = BorderStyle.FixedSingle;
            this.RGBRed.Location = new Point(90, 387);
            this.RGBRed.Name = "RGBRed";
            this.RGBRed.Size = new Size(57, 23);
            this.RGBRed.TabIndex = 10;
            this.RGBRed.Tag = "0";
            this.RGBRed.Text = "0";
            this.RGBRed.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.RGBRed.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.RGBRed.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbRGBWAF
            // 
            this.lbRGBWAF.Location = new Point(4, 388);
            this.lbRGBWAF.Name = "lbRGBWAF";
            this.lbRGBWAF.Size = new Size(80, 16);
            this.lbRGBWAF.TabIndex = 0;
            this.lbRGBWAF.Text = "RGBWAF:";
            this.lbRGBWAF.TextAlign = ContentAlignment.MiddleRight;
            // 
            // plRGBWAF
            // 
            this.plRGBWAF.Controls.Add(this.panel4);
            this.plRGBWAF.Controls.Add(this.ckSDMBAR1);
            this.plRGBWAF.Controls.Add(this.btnDWN1);
            this.plRGBWAF.Controls.Add(this.RGBFree);
            this.plRGBWAF.Controls.Add(this.colorBoard);
            this.plRGBWAF.Controls.Add(this.lbCLCTRL);
            this.plRGBWAF.Controls.Add(this.btnUPL1);
            this.plRGBWAF.Controls.Add(this.RGBAmber);
            this.plRGBWAF.Controls.Add(this.rgbCtrl);
            this.plRGBWAF.Controls.Add(this.lbRGBWAF);
            this.plRGBWAF.Controls.Add(this.RGBBlue);
            this.plRGBWAF.Controls.Add(this.RGBWhite);
            this.plRGBWAF.Controls.Add(this.RGBRed);
            this.plRGBWAF.Controls.Add(this.RGBGreen);
            this.plRGBWAF.Location = new Point(0, 43);
            this.plRGBWAF.Name = "plRGBWAF";
            this.plRGBWAF.Size = new Size(474, 480);
            this.plRGBWAF.TabIndex = 200;
            this.plRGBWAF.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label32);
            this.panel4.Controls.Add(this.lbFRE);
            this.panel4.Controls.Add(this.lbAMB);
            this.panel4.Controls.Add(this.lbWHT);
            this.panel4.Controls.Add(this.lbBLE);
            this.panel4.Controls.Add(this.lbGRN);
            this.panel4.Controls.Add(this.lbRED);
            this.panel4.Controls.Add(this.cbar5);
            this.panel4.Controls.Add(this.cbar4);
            this.panel4.Controls.Add(this.cbar3);
            this.panel4.Controls.Add(this.cbar2);
            this.panel4.Controls.Add(this.cbar1);
            this.panel4.Controls.Add(this.cbar0);
            this.panel4.Location = new Point(10, 12);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(454, 371);
            this.panel4.TabIndex = 1;
            this.panel4.Visible = false;
            // 
            // label32
            // 
            this.label32.BorderStyle = BorderStyle.FixedSingle;
            this.label32.Location = new Point(89, 322);
            this.label32.Name = "label32";
            this.label32.Size = new Size(353, 23);
            this.label32.TabIndex = 9901;
            this.label32.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbFRE
            // 
            this.lbFRE.Location = new Point(3, 273);
            this.lbFRE.Name = "lbFRE";
            this.lbFRE.Size = new Size(80, 16);
            this.lbFRE.TabIndex = 11;
            this.lbFRE.Text = "Free:";
            this.lbFRE.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbAMB
            // 
            this.lbAMB.Location = new Point(3, 222);
            this.lbAMB.Name = "lbAMB";
            this.lbAMB.Size = new Size(80, 16);
            this.lbAMB.TabIndex = 10;
            this.lbAMB.Text = "Amber:";
            this.lbAMB.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbWHT
            // 
            this.lbWHT.Location = new Point(3, 177);
            this.lbWHT.Name = "lbWHT";
            this.lbWHT.Size = new Size(80, 16);
            this.lbWHT.TabIndex = 9;
            this.lbWHT.Text = "White:";
            this.lbWHT.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbBLE
            // 
            this.lbBLE.Location = new Point(3, 126);
            this.lbBLE.Name = "lbBLE";
            this.lbBLE.Size = new Size(80, 16);
            this.lbBLE.TabIndex = 8;
            this.lbBLE.Text = "Blue:";
            this.lbBLE.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbGRN
            // 
            this.lbGRN.Location = new Point(3, 75);
            this.lbGRN.Name = "lbGRN";
            this.lbGRN.Size = new Size(80, 16);
            this.lbGRN.TabIndex = 7;
            this.lbGRN.Text = "Green:";
            this.lbGRN.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbRED
            // 
            this.lbRED.Location = new Point(3, 24);
            this.lbRED.Name = "lbRED";
            this.lbRED.Size = new Size(80, 16);
            this.lbRED.TabIndex = 6;
            this.lbRED.Text = "Red:";
            this.lbRED.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbar5
            // 
            this.cbar5.LargeChange = 25;
            this.cbar5.Location = new Point(89, 261);
            this.cbar5.Maximum = 254;
            this.cbar5.Name = "cbar5";
            this.cbar5.Size = new Size(353, 45);
            this.cbar5.TabIndex = 60;
            this.cbar5.Tag = "5";
            this.cbar5.TickFrequency = 25;
            this.cbar5.TickStyle = TickStyle.Both;
            this.cbar5.Scroll += new EventHandler(this.cbar0_Scroll);
            // 
            // cbar4
            // 
            this.cbar4.LargeChange = 25;
            this.cbar4.Location = new Point(89, 210);
            this.cbar4.Maximum = 254;
            this.cbar4.Name = "cbar4";
            this.cbar4.Size = new Size(353, 45);
            this.cbar4.TabIndex = 50;
            this.cbar4.Tag = "4";
            this.cbar4.TickFrequency = 25;
            this.cbar4.TickStyle = TickStyle.Both;
            this.cbar4.Scroll += new EventHandler(this.cbar0_Scroll);
            // 
            // cbar3
            // 
            this.cbar3.LargeChange = 25;
            this.cbar3.Location = new Point(89, 165);
            this.cbar3.Maximum = 254;
            this.cbar3.Name = "cbar3";
            this.cbar3.Size = new Size(353, 45);
            this.cbar3.TabIndex = 40;
            this.cbar3.Tag = "3";
            this.cbar3.TickFrequency = 25;
            this.cbar3.TickStyle = TickStyle.Both;
            this.cbar3.Scroll += new EventHandler(this.cbar0_Scroll);
            // 
            // cbar2
            // 
            this.cbar2.LargeChange = 25;
            this.cbar2.Location = new Point(89, 114);
            this.cbar2.Maximum = 254;
            this.cbar2.Name = "cbar2";
            this.cbar2.Size = new Size(353, 45);
            this.cbar2.TabIndex = 30;
            this.cbar2.Tag = "2";
            this.cbar2.TickFrequency = 25;
            this.cbar2.TickStyle = TickStyle.Both;
            this.cbar2.Scroll += new EventHandler(this.cbar0_Scroll);
            // 
            // cbar1
            // 
            this.cbar1.LargeChange = 25;
            this.cbar1.Location = new Point(89, 63);
            this.cbar1.Maximum = 254;
            this.cbar1.Name = "cbar1";
            this.cbar1.Size = new Size(353, 45);
            this.cbar1.TabIndex = 20;
            this.cbar1.Tag = "1";
            this.cbar1.TickFrequency = 25;
            this.cbar1.TickStyle = TickStyle.Both;
            this.cbar1.Scroll += new EventHandler(this.cbar0_Scroll);
            // 
            // cbar0
            // 
            this.cbar0.LargeChange = 25;
            this.cbar0.Location = new Point(89, 12);
            this.cbar0.Maximum = 254;
            this.cbar0.Name = "cbar0";
            this.cbar0.Size = new Size(353, 45);
            this.cbar0.TabIndex = 10;
            this.cbar0.Tag = "0";
            this.cbar0.TickFrequency = 25;
            this.cbar0.TickStyle = TickStyle.Both;
            this.cbar0.Scroll += new EventHandler(this.cbar0_Scroll);
            // 
            // ckSDMBAR1
            // 
            this.ckSDMBAR1.EditableColor = Color.LightCyan;
            this.ckSDMBAR1.FocusedColor = Color.Transparent;
            this.ckSDMBAR1.FocusedRingColor = Color.DarkOrange;
            this.ckSDMBAR1.LeftAlight = true;
            this.ckSDMBAR1.Location = new Point(5, 453);
            this.ckSDMBAR1.Name = "ckSDMBAR1";
            this.ckSDMBAR1.ReadOnly = false;
            this.ckSDMBAR1.Size = new Size(171, 20);
            this.ckSDMBAR1.TabIndex = 80;
            this.ckSDMBAR1.Text = "Show dimming bar";
            this.ckSDMBAR1.TickColor = SystemColors.ControlText;
            this.ckSDMBAR1.UseVisualStyleBackColor = true;
            this.ckSDMBAR1.CheckedChanged += new EventHandler(this.agCheckBox3_CheckedChanged);
            // 
            // btnDWN1
            // 
            this.btnDWN1.FlatStyle = FlatStyle.Flat;
            this.btnDWN1.Location = new Point(221, 446);
            this.btnDWN1.Name = "btnDWN1";
            this.btnDWN1.Size = new Size(122, 32);
            this.btnDWN1.TabIndex = 100;
            this.btnDWN1.Text = "Download";
            this.btnDWN1.UseVisualStyleBackColor = true;
            this.btnDWN1.Click += new EventHandler(this.button1_Click);
            // 
            // lbCURT
            // 
            this.lbCURT.Location = new Point(122, 123);
            this.lbCURT.Name = "lbCURT";
            this.lbCURT.Size = new Size(90, 16);
            this.lbCURT.TabIndex = 25;
            this.lbCURT.Text = "Current";
            this.lbCURT.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbCLST
            // 
            this.lbCLST.Location = new Point(226, 124);
            this.lbCLST.Name = "lbCLST";
            this.lbCLST.Size = new Size(90, 16);
            this.lbCLST.TabIndex = 24;
            this.lbCLST.Text = "Coolest";
            this.lbCLST.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbWARM
            // 
            this.lbWARM.Location = new Point(18, 123);
            this.lbWARM.Name = "lbWARM";
            this.lbWARM.Size = new Size(90, 16);
            this.lbWARM.TabIndex = 23;
            this.lbWARM.Text = "Warmest";
            this.lbWARM.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // currntCT
            // 
            this.currntCT.BackColor = Color.LightCyan;
            this.currntCT.BorderStyle = BorderStyle.FixedSingle;
            this.currntCT.Location = new Point(122, 141);
            this.currntCT.Name = "currntCT";
            this.currntCT.Size = new Size(90, 23);
            this.currntCT.TabIndex = 503;
            this.currntCT.Tag = "200";
            this.currntCT.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.currntCT.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.currntCT.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbOLM
            // 
            this.lbOLM.Location = new Point(7, 95);
            this.lbOLM.Name = "lbOLM";
            this.lbOLM.Size = new Size(261, 16);
            this.lbOLM.TabIndex = 20;
            this.lbOLM.Text = "Output Limit:";
            this.lbOLM.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Location = new Point(322, 196);
            this.label8.Name = "label8";
            this.label8.Size = new Size(60, 23);
            this.label8.TabIndex = 18;
            this.label8.Text = "/Kelvin";
            this.label8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pcoolCT
            // 
            this.pcoolCT.BackColor = Color.LightCyan;
            this.pcoolCT.BorderStyle = BorderStyle.FixedSingle;
            this.pcoolCT.Location = new Point(226, 197);
            this.pcoolCT.Name = "pcoolCT";
            this.pcoolCT.Size = new Size(90, 23);
            this.pcoolCT.TabIndex = 506;
            this.pcoolCT.Tag = "4";
            this.pcoolCT.KeyDown += new KeyEventHandler(this.warmCT_KeyDown);
            this.pcoolCT.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // pwarmCT
            // 
            this.pwarmCT.BackColor = Color.LightCyan;
            this.pwarmCT.BorderStyle = BorderStyle.FixedSingle;
            this.pwarmCT.Location = new Point(18, 198);
            this.pwarmCT.Name = "pwarmCT";
            this.pwarmCT.Size = new Size(90, 23);
            this.pwarmCT.TabIndex = 505;
            this.pwarmCT.Tag = "3";
            this.pwarmCT.KeyDown += new KeyEventHandler(this.warmCT_KeyDown);
            this.pwarmCT.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbPLMT
            // 
            this.lbPLMT.Location = new Point(7, 172);
            this.lbPLMT.Name = "lbPLMT";
            this.lbPLMT.Size = new Size(261, 23);
            this.lbPLMT.TabIndex = 13;
            this.lbPLMT.Text = "Physical Limit:";
            this.lbPLMT.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnUPL4
            // 
            this.btnUPL4.FlatStyle = FlatStyle.Flat;
            this.btnUPL4.Location = new Point(361, 297);
            this.btnUPL4.Name = "btnUPL4";
            this.btnUPL4.Size = new Size(110, 32);
            this.btnUPL4.TabIndex = 509;
            this.btnUPL4.Text = "Upload";
            this.btnUPL4.UseVisualStyleBackColor = true;
            this.btnUPL4.Click += new EventHandler(this.button2_Click);
            // 
            // label5
            // 
            this.label5.Location = new Point(319, 142);
            this.label5.Name = "label5";
            this.label5.Size = new Size(60, 23);
            this.label5.TabIndex = 10;
            this.label5.Text = "/Kelvin";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // coolCT
            // 
            this.coolCT.BackColor = Color.LightCyan;
            this.coolCT.BorderStyle = BorderStyle.FixedSingle;
            this.coolCT.Location = new Point(226, 142);
            this.coolCT.Name = "coolCT";
            this.coolCT.Size = new Size(90, 23);
            this.coolCT.TabIndex = 504;
            this.coolCT.Tag = "2";
            this.coolCT.KeyDown += new KeyEventHandler(this.warmCT_KeyDown);
            this.coolCT.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // warmCT
            // 
            this.warmCT.BackColor = Color.LightCyan;
            this.warmCT.BorderStyle = BorderStyle.FixedSingle;
            this.warmCT.Location = new Point(18, 141);
            this.warmCT.Name = "warmCT";
            this.warmCT.Size = new Size(90, 23);
            this.warmCT.TabIndex = 502;
            this.warmCT.Tag = "1";
            this.warmCT.KeyDown += new KeyEventHandler(this.warmCT_KeyDown);
            this.warmCT.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(13, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(453, 22);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // btnDWN4
            // 
            this.btnDWN4.FlatStyle = FlatStyle.Flat;
            this.btnDWN4.Location = new Point(245, 297);
            this.btnDWN4.Name = "btnDWN4";
            this.btnDWN4.Size = new Size(110, 32);
            this.btnDWN4.TabIndex = 508;
            this.btnDWN4.Text = "Download";
            this.btnDWN4.UseVisualStyleBackColor = true;
            this.btnDWN4.Click += new EventHandler(this.button20_Click);
            // 
            // rgbCTBar
            // 
            this.rgbCTBar.LargeChange = 200;
            this.rgbCTBar.Location = new Point(10, 40);
            this.rgbCTBar.Maximum = 10000;
            this.rgbCTBar.Minimum = 1000;
            this.rgbCTBar.Name = "rgbCTBar";
            this.rgbCTBar.Size = new Size(457, 45);
            this.rgbCTBar.SmallChange = 50;
            this.rgbCTBar.TabIndex = 501;
            this.rgbCTBar.TickFrequency = 500;
            this.rgbCTBar.TickStyle = TickStyle.Both;
            this.rgbCTBar.Value = 1000;
            this.rgbCTBar.Scroll += new EventHandler(this.rgbCTBar_Scroll);
            // 
            // plCTolor
            // 
            this.plCTolor.Controls.Add(this.label34);
            this.plCTolor.Controls.Add(this.ctStepLv);
            this.plCTolor.Controls.Add(this.lbWCSTPLV);
            this.plCTolor.Controls.Add(this.lbCURT);
            this.plCTolor.Controls.Add(this.pictureBox1);
            this.plCTolor.Controls.Add(this.lbCLST);
            this.plCTolor.Controls.Add(this.rgbCTBar);
            this.plCTolor.Controls.Add(this.lbWARM);
            this.plCTolor.Controls.Add(this.currntCT);
            this.plCTolor.Controls.Add(this.btnDWN4);
            this.plCTolor.Controls.Add(this.lbOLM);
            this.plCTolor.Controls.Add(this.warmCT);
            this.plCTolor.Controls.Add(this.label8);
            this.plCTolor.Controls.Add(this.coolCT);
            this.plCTolor.Controls.Add(this.pcoolCT);
            this.plCTolor.Controls.Add(this.label5);
            this.plCTolor.Controls.Add(this.pwarmCT);
            this.plCTolor.Controls.Add(this.btnUPL4);
            this.plCTolor.Controls.Add(this.lbPLMT);
            this.plCTolor.Location = new Point(490, 561);
            this.plCTolor.Name = "plCTolor";
            this.plCTolor.Size = new Size(474, 337);
            this.plCTolor.TabIndex = 500;
            this.plCTolor.Visible = false;
            // 
            // label34
            // 
            this.label34.Location = new Point(114, 255);
            this.label34.Name = "label34";
            this.label34.Size = new Size(312, 23);
            this.label34.TabIndex = 63;
            this.label34.Text = "/Mireks";
            this.label34.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ctStepLv
            // 
            this.ctStepLv.BackColor = Color.LightCyan;
            this.ctStepLv.BorderStyle = BorderStyle.FixedSingle;
            this.ctStepLv.Location = new Point(18, 255);
            this.ctStepLv.Name = "ctStepLv";
            this.ctStepLv.Size = new Size(90, 23);
            this.ctStepLv.TabIndex = 507;
            this.ctStepLv.Tag = "201";
            this.ctStepLv.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.ctStepLv.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.ctStepLv.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbWCSTPLV
            // 
            this.lbWCSTPLV.Location = new Point(7, 229);
            this.lbWCSTPLV.Name = "lbWCSTPLV";
            this.lbWCSTPLV.Size = new Size(261, 23);
            this.lbWCSTPLV.TabIndex = 61;
            this.lbWCSTPLV.Text = "Warmer/Cooler Step Levels:";
            this.lbWCSTPLV.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbXYSC
            // 
            this.lbXYSC.Location = new Point(3, 197);
            this.lbXYSC.Name = "lbXYSC";
            this.lbXYSC.Size = new Size(282, 23);
            this.lbXYSC.TabIndex = 48;
            this.lbXYSC.Text = "The unit of X/Y coor. is 1/65536.";
            this.lbXYSC.TextAlign = ContentAlignment.TopRight;
            // 
            // lbCN5
            // 
            this.lbCN5.Location = new Point(3, 170);
            this.lbCN5.Name = "lbCN5";
            this.lbCN5.Size = new Size(77, 23);
            this.lbCN5.TabIndex = 47;
            this.lbCN5.Text = "Chnl 5:";
            this.lbCN5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbCN4
            // 
            this.lbCN4.Location = new Point(3, 141);
            this.lbCN4.Name = "lbCN4";
            this.lbCN4.Size = new Size(77, 23);
            this.lbCN4.TabIndex = 46;
            this.lbCN4.Text = "Chnl 4:";
            this.lbCN4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbCN3
            // 
            this.lbCN3.Location = new Point(3, 112);
            this.lbCN3.Name = "lbCN3";
            this.lbCN3.Size = new Size(77, 23);
            this.lbCN3.TabIndex = 45;
            this.lbCN3.Text = "Chnl 3:";
            this.lbCN3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbCN2
            // 
            this.lbCN2.Location = new Point(3, 83);
            this.lbCN2.Name = "lbCN2";
            this.lbCN2.Size = new Size(77, 23);
            this.lbCN2.TabIndex = 44;
            this.lbCN2.Text = "Chnl 2:";
            this.lbCN2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbCN1
            // 
            this.lbCN1.Location = new Point(3, 54);
            this.lbCN1.Name = "lbCN1";
            this.lbCN1.Size = new Size(77, 23);
            this.lbCN1.TabIndex = 43;
            this.lbCN1.Text = "Chnl 1:";
            this.lbCN1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNX5
            // 
            this.PNX5.BackColor = Color.LightCyan;
            this.PNX5.BorderStyle = BorderStyle.FixedSingle;
            this.PNX5.Location = new Point(99, 168);
            this.PNX5.Name = "PNX5";
            this.PNX5.Size = new Size(90, 23);
            this.PNX5.TabIndex = 15;
            this.PNX5.Tag = "35";
            this.PNX5.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNX5.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNX5.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNX4
            // 
            this.PNX4.BackColor = Color.LightCyan;
            this.PNX4.BorderStyle = BorderStyle.FixedSingle;
            this.PNX4.Location = new Point(99, 139);
            this.PNX4.Name = "PNX4";
            this.PNX4.Size = new Size(90, 23);
            this.PNX4.TabIndex = 14;
            this.PNX4.Tag = "34";
            this.PNX4.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNX4.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNX4.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNLV4
            // 
            this.PNLV4.BackColor = Color.LightCyan;
            this.PNLV4.BorderStyle = BorderStyle.FixedSingle;
            this.PNLV4.Location = new Point(86, 141);
            this.PNLV4.Name = "PNLV4";
            this.PNLV4.Size = new Size(90, 23);
            this.PNLV4.TabIndex = 405;
            this.PNLV4.Tag = "14";
            this.PNLV4.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNLV4.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNLV4.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNLV5
            // 
            this.PNLV5.BackColor = Color.LightCyan;
            this.PNLV5.BorderStyle = BorderStyle.FixedSingle;
            this.PNLV5.Location = new Point(86, 170);
            this.PNLV5.Name = "PNLV5";
            this.PNLV5.Size = new Size(90, 23);
            this.PNLV5.TabIndex = 406;
            this.PNLV5.Tag = "15";
            this.PNLV5.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNLV5.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNLV5.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNY4
            // 
            this.PNY4.BackColor = Color.LightCyan;
            this.PNY4.BorderStyle = BorderStyle.FixedSingle;
            this.PNY4.Location = new Point(195, 139);
            this.PNY4.Name = "PNY4";
            this.PNY4.Size = new Size(90, 23);
            this.PNY4.TabIndex = 24;
            this.PNY4.Tag = "44";
            this.PNY4.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNY4.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNY4.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNTY4
            // 
            this.PNTY4.BackColor = Color.LightCyan;
            this.PNTY4.BorderStyle = BorderStyle.FixedSingle;
            this.PNTY4.Location = new Point(3, 139);
            this.PNTY4.Name = "PNTY4";
            this.PNTY4.Size = new Size(90, 23);
            this.PNTY4.TabIndex = 5;
            this.PNTY4.Tag = "24";
            this.PNTY4.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNTY4.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNTY4.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNY5
            // 
            this.PNY5.BackColor = Color.LightCyan;
            this.PNY5.BorderStyle = BorderStyle.FixedSingle;
            this.PNY5.Location = new Point(195, 168);
            this.PNY5.Name = "PNY5";
            this.PNY5.Size = new Size(90, 23);
            this.PNY5.TabIndex = 25;
            this.PNY5.Tag = "45";
            this.PNY5.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNY5.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNY5.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNTY5
            // 
            this.PNTY5.BackColor = Color.LightCyan;
            this.PNTY5.BorderStyle = BorderStyle.FixedSingle;
            this.PNTY5.Location = new Point(3, 168);
            this.PNTY5.Name = "PNTY5";
            this.PNTY5.Size = new Size(90, 23);
            this.PNTY5.TabIndex = 6;
            this.PNTY5.Tag = "25";
            this.PNTY5.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNTY5.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNTY5.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNX3
            // 
            this.PNX3.BackColor = Color.LightCyan;
            this.PNX3.BorderStyle = BorderStyle.FixedSingle;
            this.PNX3.Location = new Point(99, 110);
            this.PNX3.Name = "PNX3";
            this.PNX3.Size = new Size(90, 23);
            this.PNX3.TabIndex = 13;
            this.PNX3.Tag = "33";
            this.PNX3.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNX3.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNX3.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNX2
            // 
            this.PNX2.BackColor = Color.LightCyan;
            this.PNX2.BorderStyle = BorderStyle.FixedSingle;
            this.PNX2.Location = new Point(99, 81);
            this.PNX2.Name = "PNX2";
            this.PNX2.Size = new Size(90, 23);
            this.PNX2.TabIndex = 12;
            this.PNX2.Tag = "32";
            this.PNX2.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNX2.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNX2.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNLV2
            // 
            this.PNLV2.BackColor = Color.LightCyan;
            this.PNLV2.BorderStyle = BorderStyle.FixedSingle;
            this.PNLV2.Location = new Point(86, 83);
            this.PNLV2.Name = "PNLV2";
            this.PNLV2.Size = new Size(90, 23);
            this.PNLV2.TabIndex = 403;
            this.PNLV2.Tag = "12";
            this.PNLV2.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNLV2.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNLV2.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNLV3
            // 
            this.PNLV3.BackColor = Color.LightCyan;
            this.PNLV3.BorderStyle = BorderStyle.FixedSingle;
            this.PNLV3.Location = new Point(86, 112);
            this.PNLV3.Name = "PNLV3";
            this.PNLV3.Size = new Size(90, 23);
            this.PNLV3.TabIndex = 404;
            this.PNLV3.Tag = "13";
            this.PNLV3.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNLV3.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNLV3.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNY2
            // 
            this.PNY2.BackColor = Color.LightCyan;
            this.PNY2.BorderStyle = BorderStyle.FixedSingle;
            this.PNY2.Location = new Point(195, 81);
            this.PNY2.Name = "PNY2";
            this.PNY2.Size = new Size(90, 23);
            this.PNY2.TabIndex = 22;
            this.PNY2.Tag = "42";
            this.PNY2.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNY2.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNY2.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNTY2
            // 
            this.PNTY2.BackColor = Color.LightCyan;
            this.PNTY2.BorderStyle = BorderStyle.FixedSingle;
            this.PNTY2.Location = new Point(3, 81);
            this.PNTY2.Name = "PNTY2";
            this.PNTY2.Size = new Size(90, 23);
            this.PNTY2.TabIndex = 3;
            this.PNTY2.Tag = "22";
            this.PNTY2.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNTY2.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNTY2.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNY3
            // 
            this.PNY3.BackColor = Color.LightCyan;
            this.PNY3.BorderStyle = BorderStyle.FixedSingle;
            this.PNY3.Location = new Point(195, 110);
            this.PNY3.Name = "PNY3";
            this.PNY3.Size = new Size(90, 23);
            this.PNY3.TabIndex = 23;
            this.PNY3.Tag = "43";
            this.PNY3.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNY3.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNY3.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNTY3
            // 
            this.PNTY3.BackColor = Color.LightCyan;
            this.PNTY3.BorderStyle = BorderStyle.FixedSingle;
            this.PNTY3.Location = new Point(3, 110);
            this.PNTY3.Name = "PNTY3";
            this.PNTY3.Size = new Size(90, 23);
            this.PNTY3.TabIndex = 4;
            this.PNTY3.Tag = "23";
            this.PNTY3.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNTY3.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNTY3.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbDML
            // 
            this.lbDML.Location = new Point(86, 6);
            this.lbDML.Name = "lbDML";
            this.lbDML.Size = new Size(90, 16);
            this.lbDML.TabIndex = 26;
            this.lbDML.Text = "Dim Lv";
            this.lbDML.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbXC
            // 
            this.lbXC.Location = new Point(99, 4);
            this.lbXC.Name = "lbXC";
            this.lbXC.Size = new Size(90, 16);
            this.lbXC.TabIndex = 25;
            this.lbXC.Text = "X-coor.";
            this.lbXC.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbYC
            // 
            this.lbYC.Location = new Point(195, 4);
            this.lbYC.Name = "lbYC";
            this.lbYC.Size = new Size(90, 16);
            this.lbYC.TabIndex = 24;
            this.lbYC.Text = "Y-coor.";
            this.lbYC.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbTYL
            // 
            this.lbTYL.Location = new Point(3, 4);
            this.lbTYL.Name = "lbTYL";
            this.lbTYL.Size = new Size(90, 16);
            this.lbTYL.TabIndex = 23;
            this.lbTYL.Text = "TY/Lumens";
            this.lbTYL.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // PNX1
            // 
            this.PNX1.BackColor = Color.LightCyan;
            this.PNX1.BorderStyle = BorderStyle.FixedSingle;
            this.PNX1.Location = new Point(99, 52);
            this.PNX1.Name = "PNX1";
            this.PNX1.Size = new Size(90, 23);
            this.PNX1.TabIndex = 11;
            this.PNX1.Tag = "31";
            this.PNX1.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNX1.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNX1.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNX0
            // 
            this.PNX0.BackColor = Color.LightCyan;
            this.PNX0.BorderStyle = BorderStyle.FixedSingle;
            this.PNX0.Location = new Point(99, 23);
            this.PNX0.Name = "PNX0";
            this.PNX0.Size = new Size(90, 23);
            this.PNX0.TabIndex = 10;
            this.PNX0.Tag = "30";
            this.PNX0.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNX0.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNX0.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNLV0
            // 
            this.PNLV0.BackColor = Color.LightCyan;
            this.PNLV0.BorderStyle = BorderStyle.FixedSingle;
            this.PNLV0.Location = new Point(86, 25);
            this.PNLV0.Name = "PNLV0";
            this.PNLV0.Size = new Size(90, 23);
            this.PNLV0.TabIndex = 401;
            this.PNLV0.Tag = "10";
            this.PNLV0.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNLV0.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNLV0.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNLV1
            // 
            this.PNLV1.BackColor = Color.LightCyan;
            this.PNLV1.BorderStyle = BorderStyle.FixedSingle;
            this.PNLV1.Location = new Point(86, 54);
            this.PNLV1.Name = "PNLV1";
            this.PNLV1.Size = new Size(90, 23);
            this.PNLV1.TabIndex = 402;
            this.PNLV1.Tag = "11";
            this.PNLV1.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNLV1.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNLV1.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbCN0
            // 
            this.lbCN0.Location = new Point(3, 25);
            this.lbCN0.Name = "lbCN0";
            this.lbCN0.Size = new Size(77, 23);
            this.lbCN0.TabIndex = 13;
            this.lbCN0.Text = "Chnl 0:";
            this.lbCN0.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnUPL2
            // 
            this.btnUPL2.FlatStyle = FlatStyle.Flat;
            this.btnUPL2.Location = new Point(361, 277);
            this.btnUPL2.Name = "btnUPL2";
            this.btnUPL2.Size = new Size(110, 32);
            this.btnUPL2.TabIndex = 431;
            this.btnUPL2.Text = "Upload";
            this.btnUPL2.UseVisualStyleBackColor = true;
            this.btnUPL2.Click += new EventHandler(this.button5_Click);
            // 
            // PNY0
            // 
            this.PNY0.BackColor = Color.LightCyan;
            this.PNY0.BorderStyle = BorderStyle.FixedSingle;
            this.PNY0.Location = new Point(195, 23);
            this.PNY0.Name = "PNY0";
            this.PNY0.Size = new Size(90, 23);
            this.PNY0.TabIndex = 20;
            this.PNY0.Tag = "40";
            this.PNY0.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNY0.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNY0.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNTY0
            // 
            this.PNTY0.BackColor = Color.LightCyan;
            this.PNTY0.BorderStyle = BorderStyle.FixedSingle;
            this.PNTY0.Location = new Point(3, 23);
            this.PNTY0.Name = "PNTY0";
            this.PNTY0.Size = new Size(90, 23);
            this.PNTY0.TabIndex = 1;
            this.PNTY0.Tag = "20";
            this.PNTY0.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNTY0.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNTY0.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNY1
            // 
            this.PNY1.BackColor = Color.LightCyan;
            this.PNY1.BorderStyle = BorderStyle.FixedSingle;
            this.PNY1.Location = new Point(195, 52);
            this.PNY1.Name = "PNY1";
            this.PNY1.Size = new Size(90, 23);
            this.PNY1.TabIndex = 21;
            this.PNY1.Tag = "41";
            this.PNY1.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNY1.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNY1.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNTY1
            // 
            this.PNTY1.BackColor = Color.LightCyan;
            this.PNTY1.BorderStyle = BorderStyle.FixedSingle;
            this.PNTY1.Location = new Point(3, 52);
            this.PNTY1.Name = "PNTY1";
            this.PNTY1.Size = new Size(90, 23);
            this.PNTY1.TabIndex = 2;
            this.PNTY1.Tag = "21";
            this.PNTY1.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNTY1.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNTY1.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // btnDWN2
            // 
            this.btnDWN2.FlatStyle = FlatStyle.Flat;
            this.btnDWN2.Location = new Point(245, 277);
            this.btnDWN2.Name = "btnDWN2";
            this.btnDWN2.Size = new Size(110, 32);
            this.btnDWN2.TabIndex = 430;
            this.btnDWN2.Text = "Download";
            this.btnDWN2.UseVisualStyleBackColor = true;
            this.btnDWN2.Click += new EventHandler(this.button6_Click);
            // 
            // plPRIMN
            // 
            this.plPRIMN.Controls.Add(this.panel3);
            this.plPRIMN.Controls.Add(this.ckSDMBAR2);
            this.plPRIMN.Controls.Add(this.panel2);
            this.plPRIMN.Controls.Add(this.label3);
            this.plPRIMN.Controls.Add(this.label2);
            this.plPRIMN.Controls.Add(this.lbAPPXM);
            this.plPRIMN.Controls.Add(this.lbCN0);
            this.plPRIMN.Controls.Add(this.lbCN5);
            this.plPRIMN.Controls.Add(this.btnDWN2);
            this.plPRIMN.Controls.Add(this.lbCN4);
            this.plPRIMN.Controls.Add(this.btnUPL2);
            this.plPRIMN.Controls.Add(this.lbCN3);
            this.plPRIMN.Controls.Add(this.lbCN2);
            this.plPRIMN.Controls.Add(this.lbCN1);
            this.plPRIMN.Controls.Add(this.PNLV1);
            this.plPRIMN.Controls.Add(this.PNLV4);
            this.plPRIMN.Controls.Add(this.PNLV0);
            this.plPRIMN.Controls.Add(this.PNLV5);
            this.plPRIMN.Controls.Add(this.lbDML);
            this.plPRIMN.Controls.Add(this.PNLV2);
            this.plPRIMN.Controls.Add(this.PNLV3);
            this.plPRIMN.Location = new Point(0, 529);
            this.plPRIMN.Name = "plPRIMN";
            this.plPRIMN.Size = new Size(474, 552);
            this.plPRIMN.TabIndex = 400;
            this.plPRIMN.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pbar5);
            this.panel3.Controls.Add(this.pbar4);
            this.panel3.Controls.Add(this.pbar3);
            this.panel3.Controls.Add(this.pbar2);
            this.panel3.Controls.Add(this.pbar1);
            this.panel3.Controls.Add(this.pbar0);
            this.panel3.Location = new Point(179, 330);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(295, 210);
            this.panel3.TabIndex = 411;
            this.panel3.Visible = false;
            // 
            // pbar5
            // 
            this.pbar5.AutoSize = false;
            this.pbar5.LargeChange = 650;
            this.pbar5.Location = new Point(3, 169);
            this.pbar5.Maximum = 65534;
            this.pbar5.Name = "pbar5";
            this.pbar5.Size = new Size(282, 28);
            this.pbar5.TabIndex = 6;
            this.pbar5.Tag = "15";
            this.pbar5.TickStyle = TickStyle.None;
            this.pbar5.Scroll += new EventHandler(this.pbar0_Scroll);
            // 
            // pbar4
            // 
            this.pbar4.AutoSize = false;
            this.pbar4.LargeChange = 650;
            this.pbar4.Location = new Point(3, 140);
            this.pbar4.Maximum = 65534;
            this.pbar4.Name = "pbar4";
            this.pbar4.Size = new Size(282, 28);
            this.pbar4.TabIndex = 5;
            this.pbar4.Tag = "14";
            this.pbar4.TickStyle = TickStyle.None;
            this.pbar4.Scroll += new EventHandler(this.pbar0_Scroll);
            // 
            // pbar3
            // 
            this.pbar3.AutoSize = false;
            this.pbar3.LargeChange = 650;
            this.pbar3.Location = new Point(3, 111);
            this.pbar3.Maximum = 65534;
            this.pbar3.Name = "pbar3";
            this.pbar3.Size = new Size(282, 28);
            this.pbar3.TabIndex = 4;
            this.pbar3.Tag = "13";
            this.pbar3.TickStyle = TickStyle.None;
            this.pbar3.Scroll += new EventHandler(this.pbar0_Scroll);
            // 
            // pbar2
            // 
            this.pbar2.AutoSize = false;
            this.pbar2.LargeChange = 650;
            this.pbar2.Location = new Point(3, 82);
            this.pbar2.Maximum = 65534;
            this.pbar2.Name = "pbar2";
            this.pbar2.Size = new Size(282, 28);
            this.pbar2.TabIndex = 3;
            this.pbar2.Tag = "12";
            this.pbar2.TickStyle = TickStyle.None;
            this.pbar2.Scroll += new EventHandler(this.pbar0_Scroll);
            // 
            // pbar1
            // 
            this.pbar1.AutoSize = false;
            this.pbar1.LargeChange = 650;
            this.pbar1.Location = new Point(3, 53);
            this.pbar1.Maximum = 65534;
            this.pbar1.Name = "pbar1";
            this.pbar1.Size = new Size(282, 28);
            this.pbar1.TabIndex = 2;
            this.pbar1.Tag = "11";
            this.pbar1.TickStyle = TickStyle.None;
            this.pbar1.Scroll += new EventHandler(this.pbar0_Scroll);
            // 
            // pbar0
            // 
            this.pbar0.AutoSize = false;
            this.pbar0.LargeChange = 650;
            this.pbar0.Location = new Point(3, 24);
            this.pbar0.Maximum = 65534;
            this.pbar0.Name = "pbar0";
            this.pbar0.Size = new Size(282, 28);
            this.pbar0.TabIndex = 1;
            this.pbar0.Tag = "10";
            this.pbar0.TickStyle = TickStyle.None;
            this.pbar0.Scroll += new EventHandler(this.pbar0_Scroll);
            // 
            // ckSDMBAR2
            // 
            this.ckSDMBAR2.EditableColor = Color.LightCyan;
            this.ckSDMBAR2.FocusedColor = Color.Transparent;
            this.ckSDMBAR2.FocusedRingColor = Color.DarkOrange;
            this.ckSDMBAR2.LeftAlight = true;
            this.ckSDMBAR2.Location = new Point(5, 199);
            this.ckSDMBAR2.Name = "ckSDMBAR2";
            this.ckSDMBAR2.ReadOnly = false;
            this.ckSDMBAR2.Size = new Size(171, 20);
            this.ckSDMBAR2.TabIndex = 420;
            this.ckSDMBAR2.Text = "Show dimming bar";
            this.ckSDMBAR2.TickColor = SystemColors.ControlText;
            this.ckSDMBAR2.UseVisualStyleBackColor = true;
            this.ckSDMBAR2.CheckedChanged += new EventHandler(this.agCheckBox2_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbTYL);
            this.panel2.Controls.Add(this.PNY2);
            this.panel2.Controls.Add(this.PNTY2);
            this.panel2.Controls.Add(this.PNY3);
            this.panel2.Controls.Add(this.lbXYSC);
            this.panel2.Controls.Add(this.PNTY3);
            this.panel2.Controls.Add(this.PNX2);
            this.panel2.Controls.Add(this.PNX3);
            this.panel2.Controls.Add(this.lbXC);
            this.panel2.Controls.Add(this.PNTY5);
            this.panel2.Controls.Add(this.PNTY1);
            this.panel2.Controls.Add(this.lbYC);
            this.panel2.Controls.Add(this.PNY5);
            this.panel2.Controls.Add(this.PNTY4);
            this.panel2.Controls.Add(this.PNY1);
            this.panel2.Controls.Add(this.PNX1);
            this.panel2.Controls.Add(this.PNY4);
            this.panel2.Controls.Add(this.PNTY0);
            this.panel2.Controls.Add(this.PNX0);
            this.panel2.Controls.Add(this.PNX4);
            this.panel2.Controls.Add(this.PNY0);
            this.panel2.Controls.Add(this.PNX5);
            this.panel2.Location = new Point(179, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(295, 221);
            this.panel2.TabIndex = 410;
            // 
            // label3
            // 
            this.label3.Location = new Point(179, 222);
            this.label3.Name = "label3";
            this.label3.Size = new Size(271, 23);
            this.label3.TabIndex = 51;
            this.label3.Text = "X: 0.000000, Y: 0.000000";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BorderStyle = BorderStyle.FixedSingle;
            this.label2.Location = new Point(182, 245);
            this.label2.Name = "label2";
            this.label2.Size = new Size(268, 23);
            this.label2.TabIndex = 421;
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbAPPXM
            // 
            this.lbAPPXM.Location = new Point(7, 222);
            this.lbAPPXM.Name = "lbAPPXM";
            this.lbAPPXM.Size = new Size(169, 23);
            this.lbAPPXM.TabIndex = 49;
            this.lbAPPXM.Text = "Approximately:";
            this.lbAPPXM.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbUN65
            // 
            this.lbUN65.Location = new Point(279, 417);
            this.lbUN65.Name = "lbUN65";
            this.lbUN65.Size = new Size(192, 23);
            this.lbUN65.TabIndex = 37;
            this.lbUN65.Text = "The unit is 1/65536.";
            this.lbUN65.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.Location = new Point(15, 389);
            this.label19.Name = "label19";
            this.label19.Size = new Size(299, 23);
            this.label19.TabIndex = 18;
            this.label19.Text = "X: 0.000000, Y: 0.000000";
            this.label19.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.Location = new Point(141, 417);
            this.label14.Name = "label14";
            this.label14.Size = new Size(29, 23);
            this.label14.TabIndex = 17;
            this.label14.Text = "Y:";
            this.label14.TextAlign = ContentAlignment.MiddleRight;
            // 
            // XY_xcoor
            // 
            this.XY_xcoor.BackColor = Color.LightCyan;
            this.XY_xcoor.BorderStyle = BorderStyle.FixedSingle;
            this.XY_xcoor.Location = new Point(40, 416);
            this.XY_xcoor.Name = "XY_xcoor";
            this.XY_xcoor.Size = new Size(90, 23);
            this.XY_xcoor.TabIndex = 302;
            this.XY_xcoor.Tag = "100";
            this.XY_xcoor.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.XY_xcoor.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.XY_xcoor.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // XY_ycoor
            // 
            this.XY_ycoor.BackColor = Color.LightCyan;
            this.XY_ycoor.BorderStyle = BorderStyle.FixedSingle;
            this.XY_ycoor.Location = new Point(176, 417);
            this.XY_ycoor.Name = "XY_ycoor";
            this.XY_ycoor.Size = new Size(90, 23);
            this.XY_ycoor.TabIndex = 303;
            this.XY_ycoor.Tag = "101";
            this.XY_ycoor.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.XY_ycoor.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.XY_ycoor.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // label20
            // 
            this.label20.Location = new Point(5, 417);
            this.label20.Name = "label20";
            this.label20.Size = new Size(29, 23);
            this.label20.TabIndex = 13;
            this.label20.Text = "X:";
            this.label20.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnIUPL3
            // 
            this.btnIUPL3.FlatStyle = FlatStyle.Flat;
            this.btnIUPL3.Location = new Point(361, 446);
            this.btnIUPL3.Name = "btnIUPL3";
            this.btnIUPL3.Size = new Size(110, 32);
            this.btnIUPL3.TabIndex = 304;
            this.btnIUPL3.Text = "Upload";
            this.btnIUPL3.UseVisualStyleBackColor = true;
            this.btnIUPL3.Click += new EventHandler(this.button3_Click);
            // 
            // btnDWN3
            // 
            this.btnDWN3.FlatStyle = FlatStyle.Flat;
            this.btnDWN3.Location = new Point(245, 446);
            this.btnDWN3.Name = "btnDWN3";
            this.btnDWN3.Size = new Size(110, 32);
            this.btnDWN3.TabIndex = 304;
            this.btnDWN3.Text = "Download";
            this.btnDWN3.UseVisualStyleBackColor = true;
            this.btnDWN3.Click += new EventHandler(this.button4_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox2.Image = Resources.cie1931xy;
            this.pictureBox2.Location = new Point(46, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(380, 380);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseDown += new MouseEventHandler(this.pictureBox2_MouseDown);
            this.pictureBox2.MouseMove += new MouseEventHandler(this.pictureBox2_MouseMove);
            this.pictureBox2.MouseUp += new MouseEventHandler(this.pictureBox2_MouseUp);
            // 
            // plXYCoor
            // 
            this.plXYCoor.Controls.Add(this.btnSHXYTable);
            this.plXYCoor.Controls.Add(this.ckGAMUT);
            this.plXYCoor.Controls.Add(this.lbUN65);
            this.plXYCoor.Controls.Add(this.pictureBox2);
            this.plXYCoor.Controls.Add(this.label19);
            this.plXYCoor.Controls.Add(this.btnDWN3);
            this.plXYCoor.Controls.Add(this.label14);
            this.plXYCoor.Controls.Add(this.btnIUPL3);
            this.plXYCoor.Controls.Add(this.XY_xcoor);
            this.plXYCoor.Controls.Add(this.label20);
            this.plXYCoor.Controls.Add(this.XY_ycoor);
            this.plXYCoor.Location = new Point(490, 43);
            this.plXYCoor.Name = "plXYCoor";
            this.plXYCoor.Size = new Size(474, 480);
            this.plXYCoor.TabIndex = 300;
            this.plXYCoor.Visible = false;
            // 
            // btnSHXYTable
            // 
            this.btnSHXYTable.FlatStyle = FlatStyle.Flat;
            this.btnSHXYTable.Location = new Point(3, 446);
            this.btnSHXYTable.Name = "btnSHXYTable";
            this.btnSHXYTable.Size = new Size(140, 32);
            this.btnSHXYTable.TabIndex = 431;
            this.btnSHXYTable.Text = "Show X/Y Table";
            this.btnSHXYTable.UseVisualStyleBackColor = true;
            this.btnSHXYTable.Click += new EventHandler(this.button2_Click_1);
            // 
            // ckGAMUT
            // 
            this.ckGAMUT.EditableColor = Color.LightCyan;
            this.ckGAMUT.FocusedColor = Color.Transparent;
            this.ckGAMUT.FocusedRingColor = Color.DarkOrange;
            this.ckGAMUT.LeftAlight = true;
            this.ckGAMUT.Location = new Point(320, 392);
            this.ckGAMUT.Name = "ckGAMUT";
            this.ckGAMUT.ReadOnly = false;
            this.ckGAMUT.Size = new Size(145, 20);
            this.ckGAMUT.TabIndex = 301;
            this.ckGAMUT.Text = "Gamut";
            this.ckGAMUT.TickColor = SystemColors.ControlText;
            this.ckGAMUT.UseVisualStyleBackColor = true;
            this.ckGAMUT.CheckedChanged += new EventHandler(this.agCheckBox1_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPRM);
            this.panel1.Controls.Add(this.btnXY);
            this.panel1.Controls.Add(this.btnCT);
            this.panel1.Controls.Add(this.btnRGB);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(474, 27);
            this.panel1.TabIndex = 1;
            // 
            // btnPRM
            // 
            this.btnPRM.FlatStyle = FlatStyle.Flat;
            this.btnPRM.Location = new Point(239, 1);
            this.btnPRM.Name = "btnPRM";
            this.btnPRM.Size = new Size(111, 24);
            this.btnPRM.TabIndex = 3;
            this.btnPRM.Text = "Primary";
            this.btnPRM.UseVisualStyleBackColor = true;
            this.btnPRM.Click += new EventHandler(this.button10_Click);
            // 
            // btnXY
            // 
            this.btnXY.FlatStyle = FlatStyle.Flat;
            this.btnXY.Location = new Point(5, 1);
            this.btnXY.Name = "btnXY";
            this.btnXY.Size = new Size(111, 24);
            this.btnXY.TabIndex = 1;
            this.btnXY.Text = "XY";
            this.btnXY.UseVisualStyleBackColor = true;
            this.btnXY.Click += new EventHandler(this.button9_Click);
            // 
            // btnCT
            // 
            this.btnCT.FlatStyle = FlatStyle.Flat;
            this.btnCT.Location = new Point(122, 1);
            this.btnCT.Name = "btnCT";
            this.btnCT.Size = new Size(111, 24);
            this.btnCT.TabIndex = 2;
            this.btnCT.Text = "CT";
            this.btnCT.UseVisualStyleBackColor = true;
            this.btnCT.Click += new EventHandler(this.button8_Click);
            // 
            // btnRGB
            // 
            this.btnRGB.FlatStyle = FlatStyle.Flat;
            this.btnRGB.Location = new Point(356, 1);
            this.btnRGB.Name = "btnRGB";
            this.btnRGB.Size = new Size(111, 24);
            this.btnRGB.TabIndex = 4;
            this.btnRGB.Text = "RGBWAF";
            this.btnRGB.UseVisualStyleBackColor = true;
            this.btnRGB.Click += new EventHandler(this.button7_Click);
            // 
            // plXYCoor_b
            // 
            this.plXYCoor_b.Controls.Add(this.btnDWN3b);
            this.plXYCoor_b.Controls.Add(this.btnIUPL3b);
            this.plXYCoor_b.Controls.Add(this.lbTYLb);
            this.plXYCoor_b.Controls.Add(this.PNY2b);
            this.plXYCoor_b.Controls.Add(this.lbCN0b);
            this.plXYCoor_b.Controls.Add(this.PNTY2b);
            this.plXYCoor_b.Controls.Add(this.lbCN5b);
            this.plXYCoor_b.Controls.Add(this.PNY3b);
            this.plXYCoor_b.Controls.Add(this.btnHDXYTable);
            this.plXYCoor_b.Controls.Add(this.lbXYSCb);
            this.plXYCoor_b.Controls.Add(this.lbCN4b);
            this.plXYCoor_b.Controls.Add(this.PNTY3b);
            this.plXYCoor_b.Controls.Add(this.PNX2b);
            this.plXYCoor_b.Controls.Add(this.lbCN3b);
            this.plXYCoor_b.Controls.Add(this.PNX3b);
            this.plXYCoor_b.Controls.Add(this.lbCN2b);
            this.plXYCoor_b.Controls.Add(this.lbXCb);
            this.plXYCoor_b.Controls.Add(this.lbCN1b);
            this.plXYCoor_b.Controls.Add(this.PNTY5b);
            this.plXYCoor_b.Controls.Add(this.PNTY1b);
            this.plXYCoor_b.Controls.Add(this.lbYCb);
            this.plXYCoor_b.Controls.Add(this.PNY5b);
            this.plXYCoor_b.Controls.Add(this.PNTY4b);
            this.plXYCoor_b.Controls.Add(this.PNY1b);
            this.plXYCoor_b.Controls.Add(this.PNX1b);
            this.plXYCoor_b.Controls.Add(this.PNY4b);
            this.plXYCoor_b.Controls.Add(this.PNTY0b);
            this.plXYCoor_b.Controls.Add(this.PNX5b);
            this.plXYCoor_b.Controls.Add(this.PNX0b);
            this.plXYCoor_b.Controls.Add(this.PNY0b);
            this.plXYCoor_b.Controls.Add(this.PNX4b);
            this.plXYCoor_b.Location = new Point(975, 43);
            this.plXYCoor_b.Name = "plXYCoor_b";
            this.plXYCoor_b.Size = new Size(474, 480);
            this.plXYCoor_b.TabIndex = 501;
            this.plXYCoor_b.Visible = false;
            // 
            // lbTYLb
            // 
            this.lbTYLb.Location = new Point(86, 6);
            this.lbTYLb.Name = "lbTYLb";
            this.lbTYLb.Size = new Size(90, 16);
            this.lbTYLb.TabIndex = 23;
            this.lbTYLb.Text = "TY/Lumens";
            this.lbTYLb.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // PNY2b
            // 
            this.PNY2b.BackColor = Color.LightCyan;
            this.PNY2b.BorderStyle = BorderStyle.FixedSingle;
            this.PNY2b.Location = new Point(278, 83);
            this.PNY2b.Name = "PNY2b";
            this.PNY2b.Size = new Size(90, 23);
            this.PNY2b.TabIndex = 22;
            this.PNY2b.Tag = "42";
            this.PNY2b.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNY2b.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNY2b.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbCN0b
            // 
            this.lbCN0b.Location = new Point(3, 25);
            this.lbCN0b.Name = "lbCN0b";
            this.lbCN0b.Size = new Size(77, 23);
            this.lbCN0b.TabIndex = 13;
            this.lbCN0b.Text = "Chnl 0:";
            this.lbCN0b.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNTY2b
            // 
            this.PNTY2b.BackColor = Color.LightCyan;
            this.PNTY2b.BorderStyle = BorderStyle.FixedSingle;
            this.PNTY2b.Location = new Point(86, 83);
            this.PNTY2b.Name = "PNTY2b";
            this.PNTY2b.Size = new Size(90, 23);
            this.PNTY2b.TabIndex = 3;
            this.PNTY2b.Tag = "22";
            this.PNTY2b.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNTY2b.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNTY2b.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbCN5b
            // 
            this.lbCN5b.Location = new Point(3, 170);
            this.lbCN5b.Name = "lbCN5b";
            this.lbCN5b.Size = new Size(77, 23);
            this.lbCN5b.TabIndex = 47;
            this.lbCN5b.Text = "Chnl 5:";
            this.lbCN5b.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNY3b
            // 
            this.PNY3b.BackColor = Color.LightCyan;
            this.PNY3b.BorderStyle = BorderStyle.FixedSingle;
            this.PNY3b.Location = new Point(278, 112);
            this.PNY3b.Name = "PNY3b";
            this.PNY3b.Size = new Size(90, 23);
            this.PNY3b.TabIndex = 23;
            this.PNY3b.Tag = "43";
            this.PNY3b.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNY3b.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNY3b.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // btnHDXYTable
            // 
            this.btnHDXYTable.FlatStyle = FlatStyle.Flat;
            this.btnHDXYTable.Location = new Point(3, 446);
            this.btnHDXYTable.Name = "btnHDXYTable";
            this.btnHDXYTable.Size = new Size(140, 32);
            this.btnHDXYTable.TabIndex = 430;
            this.btnHDXYTable.Text = "Hide X/Y Table";
            this.btnHDXYTable.UseVisualStyleBackColor = true;
            this.btnHDXYTable.Click += new EventHandler(this.button1_Click_1);
            // 
            // lbXYSCb
            // 
            this.lbXYSCb.Location = new Point(86, 199);
            this.lbXYSCb.Name = "lbXYSCb";
            this.lbXYSCb.Size = new Size(282, 23);
            this.lbXYSCb.TabIndex = 48;
            this.lbXYSCb.Text = "The unit of X/Y coor. is 1/65536.";
            this.lbXYSCb.TextAlign = ContentAlignment.TopRight;
            // 
            // lbCN4b
            // 
            this.lbCN4b.Location = new Point(3, 141);
            this.lbCN4b.Name = "lbCN4b";
            this.lbCN4b.Size = new Size(77, 23);
            this.lbCN4b.TabIndex = 46;
            this.lbCN4b.Text = "Chnl 4:";
            this.lbCN4b.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNTY3b
            // 
            this.PNTY3b.BackColor = Color.LightCyan;
            this.PNTY3b.BorderStyle = BorderStyle.FixedSingle;
            this.PNTY3b.Location = new Point(86, 112);
            this.PNTY3b.Name = "PNTY3b";
            this.PNTY3b.Size = new Size(90, 23);
            this.PNTY3b.TabIndex = 4;
            this.PNTY3b.Tag = "23";
            this.PNTY3b.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNTY3b.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNTY3b.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNX2b
            // 
            this.PNX2b.BackColor = Color.LightCyan;
            this.PNX2b.BorderStyle = BorderStyle.FixedSingle;
            this.PNX2b.Location = new Point(182, 83);
            this.PNX2b.Name = "PNX2b";
            this.PNX2b.Size = new Size(90, 23);
            this.PNX2b.TabIndex = 12;
            this.PNX2b.Tag = "32";
            this.PNX2b.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNX2b.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNX2b.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbCN3b
            // 
            this.lbCN3b.Location = new Point(3, 112);
            this.lbCN3b.Name = "lbCN3b";
            this.lbCN3b.Size = new Size(77, 23);
            this.lbCN3b.TabIndex = 45;
            this.lbCN3b.Text = "Chnl 3:";
            this.lbCN3b.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNX3b
            // 
            this.PNX3b.BackColor = Color.LightCyan;
            this.PNX3b.BorderStyle = BorderStyle.FixedSingle;
            this.PNX3b.Location = new Point(182, 112);
            this.PNX3b.Name = "PNX3b";
            this.PNX3b.Size = new Size(90, 23);
            this.PNX3b.TabIndex = 13;
            this.PNX3b.Tag = "33";
            this.PNX3b.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNX3b.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNX3b.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbCN2b
            // 
            this.lbCN2b.Location = new Point(3, 83);
            this.lbCN2b.Name = "lbCN2b";
            this.lbCN2b.Size = new Size(77, 23);
            this.lbCN2b.TabIndex = 44;
            this.lbCN2b.Text = "Chnl 2:";
            this.lbCN2b.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbXCb
            // 
            this.lbXCb.Location = new Point(182, 6);
            this.lbXCb.Name = "lbXCb";
            this.lbXCb.Size = new Size(90, 16);
            this.lbXCb.TabIndex = 25;
            this.lbXCb.Text = "X-coor.";
            this.lbXCb.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbCN1b
            // 
            this.lbCN1b.Location = new Point(3, 54);
            this.lbCN1b.Name = "lbCN1b";
            this.lbCN1b.Size = new Size(77, 23);
            this.lbCN1b.TabIndex = 43;
            this.lbCN1b.Text = "Chnl 1:";
            this.lbCN1b.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PNTY5b
            // 
            this.PNTY5b.BackColor = Color.LightCyan;
            this.PNTY5b.BorderStyle = BorderStyle.FixedSingle;
            this.PNTY5b.Location = new Point(86, 170);
            this.PNTY5b.Name = "PNTY5b";
            this.PNTY5b.Size = new Size(90, 23);
            this.PNTY5b.TabIndex = 6;
            this.PNTY5b.Tag = "25";
            this.PNTY5b.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNTY5b.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNTY5b.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNTY1b
            // 
            this.PNTY1b.BackColor = Color.LightCyan;
            this.PNTY1b.BorderStyle = BorderStyle.FixedSingle;
            this.PNTY1b.Location = new Point(86, 54);
            this.PNTY1b.Name = "PNTY1b";
            this.PNTY1b.Size = new Size(90, 23);
            this.PNTY1b.TabIndex = 2;
            this.PNTY1b.Tag = "21";
            this.PNTY1b.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNTY1b.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNTY1b.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbYCb
            // 
            this.lbYCb.Location = new Point(278, 6);
            this.lbYCb.Name = "lbYCb";
            this.lbYCb.Size = new Size(90, 16);
            this.lbYCb.TabIndex = 24;
            this.lbYCb.Text = "Y-coor.";
            this.lbYCb.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // PNY5b
            // 
            this.PNY5b.BackColor = Color.LightCyan;
            this.PNY5b.BorderStyle = BorderStyle.FixedSingle;
            this.PNY5b.Location = new Point(278, 170);
            this.PNY5b.Name = "PNY5b";
            this.PNY5b.Size = new Size(90, 23);
            this.PNY5b.TabIndex = 25;
            this.PNY5b.Tag = "45";
            this.PNY5b.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNY5b.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNY5b.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNTY4b
            // 
            this.PNTY4b.BackColor = Color.LightCyan;
            this.PNTY4b.BorderStyle = BorderStyle.FixedSingle;
            this.PNTY4b.Location = new Point(86, 141);
            this.PNTY4b.Name = "PNTY4b";
            this.PNTY4b.Size = new Size(90, 23);
            this.PNTY4b.TabIndex = 5;
            this.PNTY4b.Tag = "24";
            this.PNTY4b.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNTY4b.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNTY4b.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNY1b
            // 
            this.PNY1b.BackColor = Color.LightCyan;
            this.PNY1b.BorderStyle = BorderStyle.FixedSingle;
            this.PNY1b.Location = new Point(278, 54);
            this.PNY1b.Name = "PNY1b";
            this.PNY1b.Size = new Size(90, 23);
            this.PNY1b.TabIndex = 21;
            this.PNY1b.Tag = "41";
            this.PNY1b.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNY1b.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNY1b.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNX1b
            // 
            this.PNX1b.BackColor = Color.LightCyan;
            this.PNX1b.BorderStyle = BorderStyle.FixedSingle;
            this.PNX1b.Location = new Point(182, 54);
            this.PNX1b.Name = "PNX1b";
            this.PNX1b.Size = new Size(90, 23);
            this.PNX1b.TabIndex = 11;
            this.PNX1b.Tag = "31";
            this.PNX1b.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNX1b.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNX1b.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNY4b
            // 
            this.PNY4b.BackColor = Color.LightCyan;
            this.PNY4b.BorderStyle = BorderStyle.FixedSingle;
            this.PNY4b.Location = new Point(278, 141);
            this.PNY4b.Name = "PNY4b";
            this.PNY4b.Size = new Size(90, 23);
            this.PNY4b.TabIndex = 24;
            this.PNY4b.Tag = "44";
            this.PNY4b.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNY4b.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNY4b.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNTY0b
            // 
            this.PNTY0b.BackColor = Color.LightCyan;
            this.PNTY0b.BorderStyle = BorderStyle.FixedSingle;
            this.PNTY0b.Location = new Point(86, 25);
            this.PNTY0b.Name = "PNTY0b";
            this.PNTY0b.Size = new Size(90, 23);
            this.PNTY0b.TabIndex = 1;
            this.PNTY0b.Tag = "20";
            this.PNTY0b.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNTY0b.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNTY0b.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNX5b
            // 
            this.PNX5b.BackColor = Color.LightCyan;
            this.PNX5b.BorderStyle = BorderStyle.FixedSingle;
            this.PNX5b.Location = new Point(182, 170);
            this.PNX5b.Name = "PNX5b";
            this.PNX5b.Size = new Size(90, 23);
            this.PNX5b.TabIndex = 15;
            this.PNX5b.Tag = "35";
            this.PNX5b.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNX5b.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNX5b.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNX0b
            // 
            this.PNX0b.BackColor = Color.LightCyan;
            this.PNX0b.BorderStyle = BorderStyle.FixedSingle;
            this.PNX0b.Location = new Point(182, 25);
            this.PNX0b.Name = "PNX0b";
            this.PNX0b.Size = new Size(90, 23);
            this.PNX0b.TabIndex = 10;
            this.PNX0b.Tag = "30";
            this.PNX0b.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNX0b.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNX0b.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNY0b
            // 
            this.PNY0b.BackColor = Color.LightCyan;
            this.PNY0b.BorderStyle = BorderStyle.FixedSingle;
            this.PNY0b.Location = new Point(278, 25);
            this.PNY0b.Name = "PNY0b";
            this.PNY0b.Size = new Size(90, 23);
            this.PNY0b.TabIndex = 20;
            this.PNY0b.Tag = "40";
            this.PNY0b.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNY0b.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNY0b.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // PNX4b
            // 
            this.PNX4b.BackColor = Color.LightCyan;
            this.PNX4b.BorderStyle = BorderStyle.FixedSingle;
            this.PNX4b.Location = new Point(182, 141);
            this.PNX4b.Name = "PNX4b";
            this.PNX4b.Size = new Size(90, 23);
            this.PNX4b.TabIndex = 14;
            this.PNX4b.Tag = "34";
            this.PNX4b.TextChanged += new EventHandler(this.ColorValue_TextChanged);
            this.PNX4b.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.PNX4b.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // btnDWN3b
            // 
            this.btnDWN3b.FlatStyle = FlatStyle.Flat;
            this.btnDWN3b.Location = new Point(245, 446);
            this.btnDWN3b.Name = "btnDWN3b";
            this.btnDWN3b.Size = new Size(110, 32);
            this.btnDWN3b.TabIndex = 431;
            this.btnDWN3b.Text = "Download";
            this.btnDWN3b.UseVisualStyleBackColor = true;
            this.btnDWN3b.Click += new EventHandler(this.button4_Click);
            // 
            // btnIUPL3b
            // 
            this.btnIUPL3b.FlatStyle = FlatStyle.Flat;
            this.btnIUPL3b.Location = new Point(361, 446);
            this.btnIUPL3b.Name = "btnIUPL3b";
            this.btnIUPL3b.Size = new Size(110, 32);
            this.btnIUPL3b.TabIndex = 432;
            this.btnIUPL3b.Text = "Upload";
            this.btnIUPL3b.UseVisualStyleBackColor = true;
            this.btnIUPL3b.Click += new EventHandler(this.button3_Click);
            // 
            // DALIFullColorPicker
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.plXYCoor_b);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.plXYCoor);
            this.Controls.Add(this.plPRIMN);
            this.Controls.Add(this.plCTolor);
            this.Controls.Add(this.plRGBWAF);
            this.DoubleBuffered = true;
            this.Font = new Font("Microsoft JhengHei", 9F);
            this.Name = "DALIFullColorPicker";
            this.Size = new Size(1471, 1086);
            ((ISupportInitialize)(this.colorBoard)).EndInit();
            this.plRGBWAF.ResumeLayout(false);
            this.plRGBWAF.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((ISupportInitialize)(this.cbar5)).EndInit();
            ((ISupportInitialize)(this.cbar4)).EndInit();
            ((ISupportInitialize)(this.cbar3)).EndInit();
            ((ISupportInitialize)(this.cbar2)).EndInit();
            ((ISupportInitialize)(this.cbar1)).EndInit();
            ((ISupportInitialize)(this.cbar0)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.rgbCTBar)).EndInit();
            this.plCTolor.ResumeLayout(false);
            this.plCTolor.PerformLayout();
            this.plPRIMN.ResumeLayout(false);
            this.plPRIMN.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((ISupportInitialize)(this.pbar5)).EndInit();
            ((ISupportInitialize)(this.pbar4)).EndInit();
            ((ISupportInitialize)(this.pbar3)).EndInit();
            ((ISupportInitialize)(this.pbar2)).EndInit();
            ((ISupportInitialize)(this.pbar1)).EndInit();
            ((ISupportInitialize)(this.pbar0)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.plXYCoor.ResumeLayout(false);
            this.plXYCoor.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.plXYCoor_b.ResumeLayout(false);
            this.plXYCoor_b.PerformLayout();
            this.ResumeLayout(false);
        }

        private TextBox RGBFree;
        private TextBox RGBAmber;
        private TextBox RGBWhite;
        /// <summary>
        /// Two items, normalised at index 0 and extended at index 1, read by
        /// rgbCtrl_SelectedIndexChanged.
        /// </summary>
        private ComboBox rgbCtrl;
        private Label lbCLCTRL;
        private Button btnUPL1;
        /// <summary>
        /// 380 × 380 hue wheel. buildupColorboard1 and updateRGBBoardAndSend both derive their
        /// geometry from its size.
        /// </summary>
        private PictureBox colorBoard;
        private TextBox RGBBlue;
        private TextBox RGBGreen;
        private TextBox RGBRed;
        private Label lbRGBWAF;
        /// <summary>
        /// RGBWAF mode panel, visible at start.
        /// </summary>
        private Panel plRGBWAF;
        private Label lbCURT;
        private Label lbCLST;
        private Label lbWARM;
        private TextBox currntCT;
        private Label lbOLM;
        private Label label8;
        private TextBox pcoolCT;
        private TextBox pwarmCT;
        private Label lbPLMT;
        private Button btnUPL4;
        private Label label5;
        private TextBox coolCT;
        private TextBox warmCT;
        /// <summary>
        /// Gradient strip above rgbCTBar, painted by updateCTBars.
        /// </summary>
        private PictureBox pictureBox1;
        private Button btnDWN4;
        /// <summary>
        /// Kelvin slider. Its designer range is 1000..10000 until renewDisplayContent or
        /// warmCT_TextChanged sets it from device 0's limits.
        /// </summary>
        private TrackBar rgbCTBar;
        /// <summary>
        /// Colour-temperature mode panel.
        /// </summary>
        private Panel plCTolor;
        private Label lbXYSC;
        private Label lbCN5;
        private Label lbCN4;
        private Label lbCN3;
        private Label lbCN2;
        private Label lbCN1;
        private TextBox PNX5;
        private TextBox PNX4;
        private TextBox PNLV4;
        private TextBox PNLV5;
        private TextBox PNY4;
        private TextBox PNTY4;
        private TextBox PNY5;
        private TextBox PNTY5;
        private TextBox PNX3;
        private TextBox PNX2;
        private TextBox PNLV2;
        private TextBox PNLV3;
        private TextBox PNY2;
        private TextBox PNTY2;
        private TextBox PNY3;
        private TextBox PNTY3;
        private Label lbDML;
        private Label lbXC;
        private Label lbYC;
        private Label lbTYL;
        private TextBox PNX1;
        private TextBox PNX0;
        private TextBox PNLV0;
        private TextBox PNLV1;
        private Label lbCN0;
        private Button btnUPL2;
        private TextBox PNY0;
        private TextBox PNTY0;
        private TextBox PNY1;
        private TextBox PNTY1;
        private Button btnDWN2;
        /// <summary>
        /// Primaries mode panel; it holds the dim-level column and the swappable table and slider
        /// panels.
        /// </summary>
        private Panel plPRIMN;
        private Label lbUN65;
        /// <summary>
        /// Live xy readout under the pointer on the chart.
        /// </summary>
        private Label label19;
        private Label label14;
        /// <summary>
        /// Main xy boxes, tags 100 and 101.
        /// </summary>
        private TextBox XY_xcoor;
        private TextBox XY_ycoor;
        private Label label20;
        private Button btnIUPL3;
        private Button btnDWN3;
        /// <summary>
        /// CIE xy chart shown with Zoom; caculateXYCoord maps its pixels to xy.
        /// </summary>
        private PictureBox pictureBox2;
        /// <summary>
        /// xy mode panel.
        /// </summary>
        private Panel plXYCoor;
        private AGCheckBox ckGAMUT;
        private Button btnDWN1;
        /// <summary>
        /// Tab strip holding the four mode buttons.
        /// </summary>
        private Panel panel1;
        private Button btnPRM;
        private Button btnXY;
        private Button btnCT;
        private Button btnRGB;
        /// <summary>
        /// Shows the weighted xy computed by caculatePrimNXY.
        /// </summary>
        private Label label3;
        private Label label2;
        private Label lbAPPXM;
        /// <summary>
        /// Dim-level sliders, swapped in for panel2 by agCheckBox2_CheckedChanged.
        /// </summary>
        private Panel panel3;
        private TrackBar pbar5;
        private TrackBar pbar4;
        private TrackBar pbar3;
        private TrackBar pbar2;
        private TrackBar pbar1;
        /// <summary>
        /// Dim-level sliders, 0..65534, tags 10-15.
        /// </summary>
        private TrackBar pbar0;
        private AGCheckBox ckSDMBAR2;
        /// <summary>
        /// Primary TY, x and y table.
        /// </summary>
        private Panel panel2;
        /// <summary>
        /// RGBWAF sliders, shown in place of the wheel by agCheckBox3_CheckedChanged.
        /// </summary>
        private Panel panel4;
        /// <summary>
        /// Colour swatch painted by updateRGBBarColor.
        /// </summary>
        private Label label32;
        private Label lbFRE;
        private Label lbAMB;
        private Label lbWHT;
        private Label lbBLE;
        private Label lbGRN;
        private Label lbRED;
        private TrackBar cbar5;
        private TrackBar cbar4;
        private TrackBar cbar3;
        private TrackBar cbar2;
        private TrackBar cbar1;
        /// <summary>
        /// RGBWAF sliders, 0..254, with Tag set to the channel index.
        /// </summary>
        private TrackBar cbar0;
        private AGCheckBox ckSDMBAR1;
        private Label label34;
        /// <summary>
        /// Step box, tag 201.
        /// </summary>
        private TextBox ctStepLv;
        private Label lbWCSTPLV;
        private Button btnSHXYTable;
        /// <summary>
        /// Primary X/Y table panel, placed over the chart panel by changePosition.
        /// </summary>
        private Panel plXYCoor_b;
        private Label lbTYLb;
        private TextBox PNY2b;
        private Label lbCN0b;
        private TextBox PNTY2b;
        private Label lbCN5b;
        private TextBox PNY3b;
        private Button btnHDXYTable;
        private Label lbXYSCb;
        private Label lbCN4b;
        private TextBox PNTY3b;
        private TextBox PNX2b;
        private Label lbCN3b;
        private TextBox PNX3b;
        private Label lbCN2b;
        private Label lbXCb;
        private Label lbCN1b;
        private TextBox PNTY5b;
        private TextBox PNTY1b;
        private Label lbYCb;
        private TextBox PNY5b;
        private TextBox PNTY4b;
        private TextBox PNY1b;
        private TextBox PNX1b;
        private TextBox PNY4b;
        private TextBox PNTY0b;
        private TextBox PNX5b;
        private TextBox PNX0b;
        private TextBox PNY0b;
        private TextBox PNX4b;
        private Button btnDWN3b;
        private Button btnIUPL3b;

    }

}
