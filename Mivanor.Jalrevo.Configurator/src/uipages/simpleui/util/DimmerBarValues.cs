/*
 * Holds the state of one slider-style control: its type, value, range and the buttons that make it
 * up, with separate R, G and B button sets and a picker position for the colour bar.
 * generateRGBBar draws that colour bar as a six-segment hue strip that fades towards white from
 * top to bottom, and caculateXYPos_ByRGBValue maps an RGB value back to a horizontal position on
 * the same six segments.
 */
using System;
using System.Windows.Forms;

namespace mivanor.jalrevo.uipages.simpleui.util
{
    public class DimmerBarValues
    {
        public enum DimmerBarType
        {
            Dimmer, CT, Red, Green, Blue, White, Amber, FreeC, OnOffStop, RGBBar
        };
        public DimmerBarType Type;
        public int Value, WorkState, RangeFrom, RangeEnd;
        public Button OwnerBar, LeftArraw, RightArraw, DisplayValue;

        public SceneDimData Driver;

        public mivanor.jalrevo.dali.config.UICnfRegion Region;

        public int valueX, valueY, ValueR, ValueG, ValueB;
        public Button LeftArrawR, RightArrawR, DisplayValueR,
                        LeftArrawG, RightArrawG, DisplayValueG,
                        LeftArrawB, RightArrawB, DisplayValueB;

        /// <summary>
        /// The usable width is split into six equal segments as in generateRGBBar; only the
        /// ordering red &gt; green &gt; blue, the red-to-yellow segment, sets valueX, placing it
        /// inside the second segment by the share of green. With width 620 and boundary 20, bW is
        /// 600 and st 100; G 127 gives g 50 and valueX 150. Other orderings leave valueX unchanged.
        /// </summary>
        public void caculateXYPos_ByRGBValue(int width, int height, int boundary)
        {
            int bW = width - boundary;
            int st = bW / 6;
            if (ValueR > ValueG && ValueR > ValueB && ValueG > ValueB)
            {
                int g = ValueG * st / 254;
                valueX = st + g;

            }
        }

        public static System.Drawing.Bitmap generateRGBBar(int width, int height, int boundary)
        {
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height);

            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap);

            int amt1 = width - boundary;
            int maxh = height - boundary / 2;
            int widthunit = (amt1 / 6);
            // Rounds the drawn width down to a multiple of six so each hue segment is exactly
            // widthunit columns: width 200 and boundary 20 give amt1 180 and widthunit 30.
            amt1 = widthunit * 6;
            for (int y = 0; y < maxh; y++)
            {
                int startgray = 255;
                int diffgray = 255;
                int diffgray2 = 255;
                int r = 0;
                int gg = 0;
                int b = 0;
                for (int x = 0; x < amt1; x++)
                {
                    r = 0; gg = 0; b = 0;
                    // Segments in order run magenta to red, red to yellow, yellow to green, green
                    // to cyan, cyan to blue and blue to magenta, each ramping one channel linearly
                    // over widthunit columns.
                    if (x < widthunit)
                    {
                        r = 255;
                        gg = 0;
                        b = 255 - 255 * x / widthunit;
                    }
                    else if (x < widthunit * 2)
                    {
                        int xo = x - widthunit;
                        r = 255;
                        gg = 255 * xo / widthunit;
                        b = 0;
                    }
                    else if (x < widthunit * 3)
                    {
                        int xo = x - widthunit * 2;
                        r = 255 - 255 * xo / widthunit;
                        gg = 255;
                        b = 0;
                    }
                    else if (x < widthunit * 4)
                    {
                        int xo = x - widthunit * 3;
                        r = 0;
                        gg = 255;
                        b = 255 * xo / widthunit;
                    }
                    else if (x < widthunit * 5)
                    {
                        int xo = x - widthunit * 4;
                        r = 0;
                        gg = 255 - 255 * xo / widthunit;
                        b = 255;
                    }
                    else if (x < widthunit * 6)
                    {
                        int xo = x - widthunit * 5;
                        r = 255 * xo / widthunit;
                        gg = 0;
                        b = 255;
                    }
                    // Blends each channel towards 255 by row: row 0 keeps the pure hue and rows
                    // near maxh approach white; a channel of 0 at half height becomes about 127.
                    r = y * startgray / maxh + (maxh - y) * r / maxh;
                    gg = y * diffgray / maxh + (maxh - y) * gg / maxh;
                    b = y * diffgray2 / maxh + (maxh - y) * b / maxh;
                    // The strip is inset by boundary/2 horizontally and boundary/4 vertically
                    // inside the bitmap.
                    bitmap.SetPixel(x + boundary / 2, y + boundary / 4, System.Drawing.Color.FromArgb(r, gg, b));
                }
            }
            g.Dispose();
            return bitmap;
        }

        public static void initBimmingButton(Button btn)
        {
        }
    }
}
