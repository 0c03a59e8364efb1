/*
 * Renders a daily colour-temperature chart into a bitmap and overlays a marker for the current
 * time of day. initCircadianEngine must run first: it stores the lighting control whose
 * ControlAdditionParameters supply the Kelvin values, and builds the red sun marker.
 * createCircadianFrame draws into the caller's bitmap in place, filling one coloured column per
 * pixel and adding hour labels. appendSunToImage then works on a copy of that bitmap, adding a
 * caption and the sun at the current clock position.
 */
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.configurator.util;
using System;
using System.Drawing;
using System.Drawing.Drawing2D; 

namespace mivanor.jalrevo.uipages.simpleui.util
{
    public class CircadianEngine
    {
        /// <summary>
        /// Red copy of the sun image; while it is null, appendSunToImage returns its input
        /// unchanged.
        /// </summary>
        private static Bitmap SunImage = null;
        /// <summary>
        /// Source of the Kelvin strings; createCircadianFrame throws if it is used while this is
        /// still null.
        /// </summary>
        private static UICnfAdvCtrl_CircadianLighting Circadian = null;

        public static void initCircadianEngine(UICnfAdvCtrl_CircadianLighting ccm, Bitmap sun)
        {
            Circadian = ccm;
            // Keeps only each pixel's alpha and paints the pixel pure red, so the image's shape
            // survives as a red silhouette.
            SunImage = new Bitmap(sun.Width, sun.Height);
            for (int h = 0; h < sun.Width; h++)
            {
                for (int v = 0; v < sun.Height; v++)
                {
                    Color pcc = sun.GetPixel(h, v);
                    Color c = System.Drawing.Color.FromArgb(pcc.A, 255, 0, 0);
                    SunImage.SetPixel(h, v, c);
                }
            }
        }

        public static Bitmap createCircadianFrame(int month, Bitmap bmap, int offleft, int width, int offTop, int height, Boolean CCToffset)
        {
            // The parameters form 12 equal blocks, so month selects block month*kCount; month must
            // be 0 to 11 to stay in range.
            int kCount = Circadian.ControlAdditionParameters.Count / 12;
            if( kCount == 0 ) return bmap;
            int[] list = new int[kCount];
            int k = 0;
            for (int i = 0; i < kCount; i++)
            {
                string kstr = Circadian.ControlAdditionParameters[i + month * kCount];
                // Values must end in K or k; anything unparsable, unsuffixed or below 2000 becomes
                // 2000.
                if (kstr.EndsWith("K") || kstr.EndsWith("k"))
                {
                    if (!int.TryParse(kstr.Substring(0, kstr.Length - 1), out k)) //去掉尾部的K
                        k = 2000;
                    else if (k < 2000)
                        k = 2000;
                }
                else
                    k = 2000;
                list[i] = k;
            }
            for (int x = 0; x < width; x++)
            {
                // Splits the width into one segment per value; with width 240 and 24 values, x=15
                // gives ii=1, x0=10, x1=20.
                int ii = x * list.Length / width;
                int x0 = ii * width / list.Length;
                int x1 = (ii + 1) * width / list.Length;
                int xk0 = list[ii];
                int xk1;
                if (ii + 1 < list.Length)
                    xk1 = list[ii + 1];
                else
                    xk1 = list[ii];
                // Integer arithmetic interpolates linearly; values of 3000 and 4000 at x=15 give
                // 1000*5/10=500, so K=3500.
                double v = (xk1 - xk0) * (x - x0) / (x1 - x0);
                int K = xk0 + (int)v;
                Color k2color = CCT2RGBCaculator.convertKelvin2Color(K);
                K = K - 1500;

                int off = 0;
                if (CCToffset)
                {
                    // This works out to (6500 - original K)*height/5000. For 3500K and height 100
                    // the result is 60, so warmer values draw shorter columns. Columns at 6500K or
                    // above fill the full height, and at least 10 rows are always kept.
                    off = (6500 - K - 1500) * height / 5000;
                    if (off < 0)
                        off = 0;
                    if (off > height - 10)
                        off = height - 10;
                }

                for (int y = off; y < height; y++)
                {
                    bmap.SetPixel(offleft + x, offTop + y, k2color);
                }                
            }

            Font textfont = new Font(ChartDrawer.footNoteFont2, ChartDrawer.footNoteFont2.Style);
            SolidBrush text_brush = ChartDrawer.brushTextLine();
            Graphics g = Graphics.FromImage(bmap);
            int y0 = height+offTop;
            // Draws 13 labels, 0:00 to 24:00, below the chart. Each is shifted left by the width
            // of its bare number.
            for (int index = 0; index < 25; index +=2)
            {
                int x = offleft + width * index / 24;
                string txt;
                txt = index.ToString();
                SizeF da = g.MeasureString(txt, textfont);
                txt = index.ToString() +":00";
                SizeF db = g.MeasureString(txt, textfont);
                RectangleF showRect =
                    new RectangleF(x - da.Width, y0, db.Width, db.Height);
                g.DrawString(txt, textfont, text_brush, showRect);
            }
            g.Dispose();
            return bmap;
        }

        public static Bitmap appendSunToImage(Bitmap bmap, string kltxt, int offleft, int width, int offTop, int height)
        {
            if( SunImage == null )
                return bmap;
            DateTime dtNow = System.DateTime.Now;
            // Minutes since midnight; 12:00 gives 720 and places the sun at width/2.
            int minute = dtNow.Minute + dtNow.Hour * 60;

            Bitmap newBmp = new Bitmap(bmap);
            Graphics g = Graphics.FromImage(newBmp);
            Font imagefont = new Font(ChartDrawer.footNoteFont2, ChartDrawer.footNoteFont2.Style);
            SolidBrush imagefont_brush = ChartDrawer.brushTextLine();
            SizeF kels = g.MeasureString(kltxt, imagefont);
            RectangleF showTime =
                new RectangleF(offleft + width - kels.Width - 2, offTop, kels.Width, kels.Height);
            g.DrawString(kltxt, imagefont, imagefont_brush, showTime);
            g.DrawImage(SunImage, offleft + width * minute / 1440 - SunImage.Width/2, offTop + height/2- SunImage.Height/2);
            g.Dispose();
            return newBmp;
        }
    }
}
