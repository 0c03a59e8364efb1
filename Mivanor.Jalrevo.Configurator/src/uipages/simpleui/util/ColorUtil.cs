/*
 * Holds the application's theme colors in static fields and applies them to WinForms controls,
 * menus, buttons and images. loadColorList builds a dark palette and a light palette from numbered
 * CLD_n and CLL_n entries in DisplayLanguage.LanguageTexts. If fewer than 28 entries parse, it
 * uses a built-in palette instead, and it also keeps each analysis color string. changeToDarkFace
 * and changeToLightFace copy one palette by index into these fields and into ChartDrawer's chart
 * colors, rebuild ChartDrawer.AnalysisColorList, call ChartDrawer.reloadPenBrush and stamp
 * lastUpdatedTime. The update and generate methods read the current field values, so they need to
 * run after a face change to pick up the new colors.
 */
using mivanor.jalrevo.configurator.util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace mivanor.jalrevo.uipages.simpleui.util
{
    /// <summary>
    /// All members are static, so the colors are shared across the process, and a face change
    /// affects every caller that reads them afterwards.
    /// </summary>
    public class ColorUtil
    {
        /// <summary>
        /// These defaults hold until a face method overwrites them. BackColor, OptionColor and
        /// TextColor match indexes 0, 1 and 2 of the built-in dark palette.
        /// </summary>
        public static Color BackColor = Color.FromArgb(67, 71, 74);
        public static Color OptionColor = Color.FromArgb(57, 64, 72);
        public static Color TextColor = Color.White;
        /// <summary>
        /// No method in this class assigns HighlightColor, so the face changes leave it at Orange.
        /// </summary>
        public static Color HighlightColor = Color.Orange;
        public static Color ButtonFlatOnDown = Color.FromArgb(103, 109, 114);
        public static Color ButtonFlatOnOver = Color.FromArgb(85, 90, 94);
        /// <summary>
        /// The Scene colors are translucent white with alpha 32 and 16, so they lighten whatever is
        /// drawn beneath them.
        /// </summary>
        public static Color SceneFlatOnDown = Color.FromArgb(32, 255, 255, 255);
        public static Color SceneFlatOnOver = Color.FromArgb(16, 255, 255, 255);

        public static Color DimBarBorder = Color.LightGray;

        /// <summary>
        /// Refreshed at the end of each face change, so it records when the current colors were
        /// applied.
        /// </summary>
        public static DateTime lastUpdatedTime = DateTime.Now;

        /// <summary>
        /// Both are fully transparent until a face method sets them from palette indexes 8 and 9.
        /// </summary>
        public static Color State_off = Color.FromArgb(0, 0, 0, 0);
        public static Color State_on = Color.FromArgb(0, 0, 0, 0);
        //로그인화면 배경색.
        public static int[] BackgroundColor = new int[12]
        {
            188, 213, 159,
            122, 179, 210,
            193, 207, 177,
            138, 174, 194
        };
        /// <summary>
        /// Filled by loadColorList. Once it has run, each list holds at least 28 colors, which the
        /// face methods read by index 0 to 27.
        /// </summary>
        public static List<Color> DarkColorsList = new List<Color>();
        public static List<Color> LightColorsList = new List<Color>();

        /// <summary>
        /// Raw semicolon-separated R;G;B triples from CLD_ANA and CLL_ANA, kept so a face change
        /// can rebuild ChartDrawer.AnalysisColorList. Each stays empty when its key is absent.
        /// </summary>
        public static string DarkAnalysisColors = "";
        public static string LightAnalysisColors = "";
        /// <summary>
        /// Reads both palettes from LanguageTexts. Each entry has the form 'A;R;G;B' with alpha
        /// first, under keys CLD_1, CLD_2 and so on (CLL_ for light). The face methods call this
        /// only when their list is empty, so it must be called directly to reload after
        /// LanguageTexts changes.
        /// </summary>
        public static void loadColorList()
        {
            bool enableUpdate = true;
            // Scratch buffer for the four parsed fields of the current entry, reused by both
            // palette loops.
            int[] rgbs = new int[4];
            int c = 1;
            string key = "CLD_"+ c.ToString();
            DarkColorsList.Clear();
            // Reading stops at the first missing key. For example, if CLD_3 is absent, CLD_4 and
            // later keys are never read even if present.
            while (DisplayLanguage.LanguageTexts.ContainsKey(key))
            {
                string[] rgb = DisplayLanguage.LanguageTexts[key].Split(';');
                // An entry with fewer than four fields is skipped but numbering continues. Fields
                // past the fourth are ignored.
                if (rgb.Length >= 4)
                {
                    bool isParse = true;
                    for(int i = 0; i < 4; i++)
                    {
                        // The &= keeps isParse false once any field fails, while all four fields
                        // are still tried.
                        isParse &= int.TryParse(rgb[i].Trim(), out rgbs[i]);
                    }
                    //읽어지지 않는 경우. 읽는 걸 멈춘다.
                    if (isParse == false) break;
                    // Color.FromArgb throws ArgumentException for any value outside 0 to 255. A
                    // number that parses but is out of range therefore ends loading with an
                    // exception instead of the break above.
                    DarkColorsList.Add(Color.FromArgb(rgbs[0], rgbs[1], rgbs[2], rgbs[3]));
                }
                c++;
                key = "CLD_" + c.ToString();
            }

            // CLD_ANA holds plain R;G;B triples with no alpha. The dark analysis colors go to
            // ChartDrawer right away, while the light string below is only stored.
            if (DisplayLanguage.LanguageTexts.ContainsKey("CLD_ANA"))
            {
                DarkAnalysisColors = DisplayLanguage.LanguageTexts["CLD_ANA"];
                string[] rgb = DisplayLanguage.LanguageTexts["CLD_ANA"].Split(';');
                // Integer division drops an incomplete trailing triple. For example, 7 fields give
                // 2 colors and the seventh field is ignored.
                int maxc = rgb.Count() / 3;
                ChartDrawer.AnalysisColorList = new Color[maxc];
                for(int i= 0; i < maxc; i++)
                {
                    // A triple that fails to parse becomes Gray instead of being dropped, so
                    // positions in AnalysisColorList stay aligned with the triples.
                    Color redrawColor = Color.Gray;
                    // enableUpdate is true throughout, so only the three parse results decide the
                    // color.
                    if ((enableUpdate == true) &&
                        (int.TryParse(rgb[i * 3].Trim(), out int a))&&
                        (int.TryParse(rgb[i * 3 + 1].Trim(), out int b))&&
                        (int.TryParse(rgb[i * 3 +2].Trim(),out int d)))
                    {
                        redrawColor = Color.FromArgb(a, b, d);
                    }
                    ChartDrawer.AnalysisColorList[i] = redrawColor;
                }
            }

            // The rule is all or nothing: with fewer than 28 parsed colors, the partial list is
            // discarded and the built-in 28-color dark palette is used. This is what lets the face
            // methods index 0 to 27 without range checks.
            if (DarkColorsList.Count < 28)
            {
                DarkColorsList.Clear();
                // Order matters, because the face method assigns index n to its nth target. For
                // example, index 0 goes to BackColor, 9 to State_on and 27 to LineColorB3_C_B.
                DarkColorsList.Add(Color.FromArgb(255, 67, 71, 74));
                DarkColorsList.Add(Color.FromArgb(255, 57, 64, 72));
                DarkColorsList.Add(Color.FromArgb(255, 255, 255, 255));
                DarkColorsList.Add(Color.FromArgb(255, 103, 109, 114));
                DarkColorsList.Add(Color.FromArgb(255, 85, 90, 94));
                DarkColorsList.Add(Color.FromArgb(32, 255, 255, 255));
                DarkColorsList.Add(Color.FromArgb(16, 255, 255, 255));
                DarkColorsList.Add(Color.FromArgb(255, 211, 211, 211));
                DarkColorsList.Add(Color.FromArgb(255, 100, 106, 111));
                DarkColorsList.Add(Color.FromArgb(255, 238, 154, 77));
                DarkColorsList.Add(Color.FromArgb(255, 67, 71, 74));
                DarkColorsList.Add(Color.FromArgb(255, 255, 255, 255));
                DarkColorsList.Add(Color.FromArgb(255, 211, 211, 211));
                DarkColorsList.Add(Color.FromArgb(255, 0, 100, 0));
                DarkColorsList.Add(Color.FromArgb(255, 34, 177, 76));
                DarkColorsList.Add(Color.FromArgb(255, 255, 192, 203));
                DarkColorsList.Add(Color.FromArgb(255, 0, 123, 255));
                DarkColorsList.Add(Color.FromArgb(255, 230, 221, 0));
                DarkColorsList.Add(Color.FromArgb(255, 34, 177, 76));
                DarkColorsList.Add(Color.FromArgb(255, 230, 32, 32));
                DarkColorsList.Add(Color.FromArgb(255, 255, 255, 255));
                DarkColorsList.Add(Color.FromArgb(255, 255, 251, 0));
                DarkColorsList.Add(Color.FromArgb(255, 0, 255, 0));
                DarkColorsList.Add(Color.FromArgb(255, 255, 0, 0));
                DarkColorsList.Add(Color.FromArgb(255, 0, 162, 232));
                DarkColorsList.Add(Color.FromArgb(255, 255, 251, 0));
                DarkColorsList.Add(Color.FromArgb(255, 255, 0, 0));
                DarkColorsList.Add(Color.FromArgb(255, 0, 255, 0));
            }

            // The light palette is read the same way under the CLL_ prefix, reusing rgbs.
            c = 1;
            key = "CLL_" + c.ToString();
            LightColorsList.Clear();
            while (DisplayLanguage.LanguageTexts.ContainsKey(key))
            {
                string[] rgb = DisplayLanguage.LanguageTexts[key].Split(';');
                if (rgb.Length >= 4)
                {
                    bool isParse = true;
                    for (int i = 0; i < 4; i++)
                    {
                        isParse &= int.TryParse(rgb[i], out rgbs[i]);
                    }
                    //읽어지지 않는 경우. 읽는 걸 멈춘다.
                    if (isParse == false) break;
                    LightColorsList.Add(Color.FromArgb(rgbs[0], rgbs[1], rgbs[2], rgbs[3]));
                }
                c++;
                key = "CLL_" + c.ToString();
            }
            // The string is only stored here. changeToLightFace parses it into
            // ChartDrawer.AnalysisColorList.
            if (DisplayLanguage.LanguageTexts.ContainsKey("CLL_ANA"))
            {
                LightAnalysisColors = DisplayLanguage.LanguageTexts["CLL_ANA"];
            }
            // Same 28-entry fallback as the dark palette, in the same index order.
            if (LightColorsList.Count < 28)
            {
                LightColorsList.Clear();
                LightColorsList.Add(Color.FromArgb(255, 255, 255, 255));
                LightColorsList.Add(Color.FromArgb(255, 57, 64, 72));
                LightColorsList.Add(Color.FromArgb(255, 67, 71, 74));
                LightColorsList.Add(Color.FromArgb(64, 255, 215, 0));
                LightColorsList.Add(Color.FromArgb(32, 255, 215, 0));
                LightColorsList.Add(Color.FromArgb(32, 0, 0, 0));
                LightColorsList.Add(Color.FromArgb(16, 0, 0, 0));
                LightColorsList.Add(Color.FromArgb(255, 0, 0, 0));
                LightColorsList.Add(Color.FromArgb(255, 200, 200, 200));
                LightColorsList.Add(Color.FromArgb(255, 238, 154, 77));
                LightColorsList.Add(Color.FromArgb(255, 67, 71, 74));
                LightColorsList.Add(Color.FromArgb(255, 128, 128, 128));
                LightColorsList.Add(Color.FromArgb(255, 211, 211, 211));
                LightColorsList.Add(Color.FromArgb(255, 0, 100, 0));
                LightColorsList.Add(Color.FromArgb(255, 34, 177, 76));
                LightColorsList.Add(Color.FromArgb(255, 255, 192, 203));
                LightColorsList.Add(Color.FromArgb(255, 0, 123, 255));
                LightColorsList.Add(Color.FromArgb(255, 230, 221, 0));
                LightColorsList.Add(Color.FromArgb(255, 34, 177, 76));
                LightColorsList.Add(Color.FromArgb(255, 230, 32, 32));
                LightColorsList.Add(Color.FromArgb(255, 128, 128, 128));
                LightColorsList.Add(Color.FromArgb(255, 255, 215, 0));
                LightColorsList.Add(Color.FromArgb(255, 0, 255, 0));
                LightColorsList.Add(Color.FromArgb(255, 255, 0, 0));
                LightColorsList.Add(Color.FromArgb(255, 255, 215, 0));
                LightColorsList.Add(Color.FromArgb(255, 255, 251, 0));
                LightColorsList.Add(Color.FromArgb(255, 255, 0, 0));
                LightColorsList.Add(Color.FromArgb(255, 0, 255, 0));
            }
        }

        /// <summary>
        /// Returns a new bitmap the size of img in which every pixel takes cl's RGB but keeps its
        /// own alpha, turning an icon's shape into a single-color silhouette. For example, a pixel
        /// (A128, 10, 20, 30) with cl Orange becomes (A128, 255, 165, 0).
        /// </summary>
        public static Image converStateImage(Image img, Color cl)
        {
            Bitmap bitmap = new Bitmap(img);
            for (int i = 0; i < bitmap.Width; i++)
            {
                for (int j = 0; j < bitmap.Height; j++)
                {
                    // GetPixel and SetPixel handle one pixel per call, so the cost grows with
                    // width times height.
                    Color pixel = bitmap.GetPixel(i, j);
                    pixel = Color.FromArgb((int)pixel.A, (int)cl.R, (int)cl.G, (int)cl.B);
                    bitmap.SetPixel(i, j, pixel);
                }
            }
            return bitmap;
        }
        /// <summary>
        /// Applies the current BackColor and TextColor to a context menu and hides the left image
        /// column. Each item has AutoSize turned off and takes the menu's width, so items span the
        /// full menu.
        /// </summary>
        public static void updateMenus(ContextMenuStrip mns)
        {
            mns.BackColor = ColorUtil.BackColor;
            mns.ForeColor = ColorUtil.TextColor;
            mns.ShowImageMargin = false;
            for (int i = 0; i < mns.Items.Count; i++)
            {
                ToolStripItem mi = mns.Items[i];
                mi.AutoSize = false;
                mi.Width = mns.Width;
                mi.ForeColor = ColorUtil.TextColor;
            }
        }

        /// <summary>
        /// Draws btntxt into a bitmap the size of the button, sets it as the background image, then
        /// clears btn.Text so the text is not drawn twice. The text is centered: for a 100x30
        /// button and text measuring 40x14, it starts at (30, 8). The bitmap uses TextColor as it
        /// is at call time, so the button must be regenerated after a face change. Returns the same
        /// button.
        /// </summary>
        public static Button generateButtonObject(Button btn, string btntxt, bool drawBorder = false)
        {
            int h = btn.Height;
            int w = btn.Width;
            Bitmap bm = new Bitmap(w, h);
            Graphics g = Graphics.FromImage(bm);
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            if (drawBorder)
            {
                Pen pn = new Pen(Color.Gray, 1.0f);
                // Using w-1 and h-1 keeps the right and bottom edges of the 1-pixel border inside
                // the bitmap.
                g.DrawRectangle(pn, 0, 0, w - 1, h - 1);
            }
            Size s = TextRenderer.MeasureText(btntxt, btn.Font);
            Point p = new Point((w - s.Width) / 2, (h - s.Height) / 2);
            Brush bs = new SolidBrush(TextColor);
            g.DrawString(btntxt, btn.Font, bs, p);
            btn.BackgroundImage = bm;
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatAppearance.MouseOverBackColor = ButtonFlatOnOver;
            btn.FlatAppearance.MouseDownBackColor = ButtonFlatOnDown;
            // The border color follows drawBorder: gray when a border is drawn, otherwise
            // BackColor.
            if (drawBorder)
            {
                btn.FlatAppearance.BorderColor = Color.Gray;
            }
            else
            {
                btn.FlatAppearance.BorderColor = BackColor;
            }
            btn.Text = "";
            return btn;
        }

        /// <summary>
        /// Same as generateButtonObject, except the text starts 6 pixels from the left edge, so the
        /// measured size only sets the vertical position. FlatAppearance.BorderColor is left as it
        /// was.
        /// </summary>
        public static Button generateButtonObjectLeftAlign(Button btn, string btntxt, bool drawBorder = false)
        {
            int h = btn.Height;
            int w = btn.Width;
            Bitmap bm = new Bitmap(w, h);
            Graphics g = Graphics.FromImage(bm);
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            if (drawBorder)
            {
                Pen pn = new Pen(Color.Gray, 1.0f);
                g.DrawRectangle(pn, 0, 0, w - 1, h - 1);
            }
            Size s = TextRenderer.MeasureText(btntxt, btn.Font);
            Point p = new Point(6, (h - s.Height) / 2);
            Brush bs = new SolidBrush(TextColor);
            g.DrawString(btntxt, btn.Font, bs, p);
            btn.BackgroundImage = bm;
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatAppearance.MouseOverBackColor = ButtonFlatOnOver;
            btn.FlatAppearance.MouseDownBackColor = ButtonFlatOnDown;
            btn.Text = "";
            return btn;
        }

        /// <summary>
        /// Sets the container's BackColor, then styles each direct child by type. The if-else chain
        /// takes the first match, so a control that is both an AGCheckBox and a Button gets only
        /// the AGCheckBox branch. The method descends only into Panel children, so controls inside
        /// other container types are not visited.
        /// </summary>
        public static void updateControlColors(ScrollableControl uctrl)
        {
            uctrl.BackColor = ColorUtil.BackColor;
            foreach (Control uc in uctrl.Controls)
            {
                if (uc is Panel)
                {
                    ColorUtil.updateControlColors((Panel)uc);
                }
                else if (uc is Label)
                {
                    ((Label)uc).ForeColor = TextColor;
                }
                else if (uc is ContextMenuStrip)
                {
                    ColorUtil.updateMenus((ContextMenuStrip)uc);
                }
                else if (uc is TextBox)
                {
                    ((TextBox)uc).ForeColor = TextColor;
                    ((TextBox)uc).BackColor = BackColor;
                }
                else if (uc is AGCheckBox)
                {
                    AGCheckBox btn = (AGCheckBox)uc;
                    btn.ForeColor = TextColor;
                    btn.TickColor = TextColor;
                    btn.BackColor = ColorUtil.BackColor;
                    btn.EditableColor = ColorUtil.BackColor;
                }
                else if (uc is Button)
                {
                    // Buttons keep their background image, and only their text and hover or press
                    // colors change. Images made by generateButtonObject therefore still show the
                    // text color from when they were drawn.
                    Button btn = (Button)uc;
                    btn.ForeColor = TextColor;
                    btn.FlatAppearance.MouseDownBackColor = ColorUtil.ButtonFlatOnDown;
                    btn.FlatAppearance.MouseOverBackColor = ColorUtil.ButtonFlatOnOver;
                }
            }
        }

        /// <summary>
        /// Builds a vertical gradient from BackgroundColor[0..2] at the top row toward
        /// BackgroundColor[3..5] at the bottom; the other six values are not read here. Each
        /// channel is a weighted average by row. For example, at height 100 the red value at row 50
        /// is (188*50 + 122*50)/100 = 155, and at the last row (99) it is 122.
        /// </summary>
        public static Image createBackgroundImage_Login(int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height);
            for (int h = 0; h < height; h++)
            {
                int col_cr = (BackgroundColor[0] * (height - h) + BackgroundColor[3] * h) / height;
                int col_cg = (BackgroundColor[1] * (height - h) + BackgroundColor[4] * h) / height;
                int col_cb = (BackgroundColor[2] * (height - h) + BackgroundColor[5] * h) / height;
                Color c = Color.FromArgb(col_cr, col_cg, col_cb);
                for (int w = 0; w < width; w++)
                {
                    bitmap.SetPixel(w, h, c);
                }
            }
            return bitmap;
        }
        /// <summary>
        /// Like converStateImage, but it also flips the image vertically: destination row h takes
        /// source row Height-h-1, so with height 10, row 0 gets source row 9. img must be a Bitmap,
        /// since it is cast rather than copied.
        /// </summary>
        public static Image converStateImageLakeView(Image img, Color cl)
        {
            Bitmap bm = (Bitmap)img;
            Bitmap rm = new Bitmap(img.Width, img.Height);
            for (int w = 0; w < rm.Width; w++)
            {
                for (int h = 0; h < rm.Height; h++)
                {
                    Color pixel = bm.GetPixel(w, (rm.Height - h - 1));
                    pixel = Color.FromArgb((int)pixel.A, (int)cl.R, (int)cl.G, (int)cl.B);
                    rm.SetPixel(w, h, pixel);
                }
            }
            return rm;
        }
        /// <summary>
        /// Loads the palettes if the dark list is empty, then copies indexes 0 to 9 into this
        /// class's fields and 10 to 27 into ChartDrawer. It rebuilds AnalysisColorList from
        /// DarkAnalysisColors and calls ChartDrawer.reloadPenBrush only after every color is set.
        /// </summary>
        public static void changeToDarkFace()
        {
            bool enableUpdate = true;
            // After loadColorList, both lists hold at least 28 colors, so the indexes up to 27
            // below are in range.
            if (ColorUtil.DarkColorsList.Count == 0)
            {
                loadColorList();
            }
            ColorUtil.BackColor = ColorUtil.DarkColorsList[0];
            ColorUtil.OptionColor = ColorUtil.DarkColorsList[1];
            ColorUtil.TextColor = ColorUtil.DarkColorsList[2];
            ColorUtil.ButtonFlatOnDown = ColorUtil.DarkColorsList[3];
            ColorUtil.ButtonFlatOnOver = ColorUtil.DarkColorsList[4];
            ColorUtil.SceneFlatOnDown = ColorUtil.DarkColorsList[5];
            ColorUtil.SceneFlatOnOver = ColorUtil.DarkColorsList[6];
            ColorUtil.DimBarBorder = ColorUtil.DarkColorsList[7];
            ColorUtil.State_off = ColorUtil.DarkColorsList[8];
            ColorUtil.State_on = ColorUtil.DarkColorsList[9];
            ChartDrawer.Background_B = ColorUtil.DarkColorsList[10];
            ChartDrawer.TextLineColor_B = ColorUtil.DarkColorsList[11];
            ChartDrawer.ChartColorA1_B = ColorUtil.DarkColorsList[12];
            ChartDrawer.ChartColorA2_B = ColorUtil.DarkColorsList[13];
            ChartDrawer.ChartColorA3_B = ColorUtil.DarkColorsList[14];
            ChartDrawer.ChartColorA4_B = ColorUtil.DarkColorsList[15];
            ChartDrawer.ChartColorA5_B = ColorUtil.DarkColorsList[16];
            ChartDrawer.ChartInputA1_B = ColorUtil.DarkColorsList[17];
            ChartDrawer.ChartInputA2_B = ColorUtil.DarkColorsList[18];
            ChartDrawer.ChartInputA3_B = ColorUtil.DarkColorsList[19];
            ChartDrawer.LineColorA1_B = ColorUtil.DarkColorsList[20];
            ChartDrawer.LineColorA2_B = ColorUtil.DarkColorsList[21];
            ChartDrawer.LineColorA3_B = ColorUtil.DarkColorsList[22];
            ChartDrawer.LineColorA4_B = ColorUtil.DarkColorsList[23];
            ChartDrawer.ChartColorB1_B = ColorUtil.DarkColorsList[24];
            ChartDrawer.LineColorB1_B = ColorUtil.DarkColorsList[25];
            ChartDrawer.LineColorB2_H_B = ColorUtil.DarkColorsList[26];
            ChartDrawer.LineColorB3_C_B = ColorUtil.DarkColorsList[27];
            // Parsed the same way as in loadColorList: in groups of three, with Gray for a bad
            // triple. An empty string splits into one empty field, so maxc is 0 and
            // AnalysisColorList becomes an empty array.
            string[] rgb = ColorUtil.DarkAnalysisColors.Split(';');
            int maxc = rgb.Count() / 3;
            ChartDrawer.AnalysisColorList = new Color[maxc];
            for (int i = 0; i < maxc; i++)
            {
                Color redrawColor = Color.Gray;
                if ((enableUpdate == true) &&
                    (int.TryParse(rgb[i * 3].Trim(), out int a)) &&
                    (int.TryParse(rgb[i * 3 + 1].Trim(), out int b)) &&
                    (int.TryParse(rgb[i * 3 + 2].Trim(), out int d)))
                {
                    redrawColor = Color.FromArgb(a, b, d);
                }
                ChartDrawer.AnalysisColorList[i] = redrawColor;
            }
            ChartDrawer.reloadPenBrush();
            //스캔맵을 다시 그리도록 Notify!
            ColorUtil.lastUpdatedTime = DateTime.Now;
        }

        /// <summary>
        /// Mirror of changeToDarkFace, using LightColorsList and LightAnalysisColors with the same
        /// index mapping.
        /// </summary>
        public static void changeToLightFace()
        {
            bool enableUpdate = true;
            if (ColorUtil.LightColorsList.Count == 0)
            {
                loadColorList();
            }
            ColorUtil.BackColor = ColorUtil.LightColorsList[0];
            ColorUtil.OptionColor = ColorUtil.LightColorsList[1];
            ColorUtil.TextColor = ColorUtil.LightColorsList[2];
            ColorUtil.ButtonFlatOnDown = ColorUtil.LightColorsList[3];
            ColorUtil.ButtonFlatOnOver = ColorUtil.LightColorsList[4];
            ColorUtil.SceneFlatOnDown = ColorUtil.LightColorsList[5];
            ColorUtil.SceneFlatOnOver = ColorUtil.LightColorsList[6];
            ColorUtil.DimBarBorder = ColorUtil.LightColorsList[7];
            ColorUtil.State_off = ColorUtil.LightColorsList[8];
            ColorUtil.State_on = ColorUtil.LightColorsList[9];
            ChartDrawer.Background_B = ColorUtil.LightColorsList[10];
            ChartDrawer.TextLineColor_B = ColorUtil.LightColorsList[11];
            ChartDrawer.ChartColorA1_B = ColorUtil.LightColorsList[12];
            ChartDrawer.ChartColorA2_B = ColorUtil.LightColorsList[13];
            ChartDrawer.ChartColorA3_B = ColorUtil.LightColorsList[14];
            ChartDrawer.ChartColorA4_B = ColorUtil.LightColorsList[15];
            ChartDrawer.ChartColorA5_B = ColorUtil.LightColorsList[16];
            ChartDrawer.ChartInputA1_B = ColorUtil.LightColorsList[17];
            ChartDrawer.ChartInputA2_B = ColorUtil.LightColorsList[18];
            ChartDrawer.ChartInputA3_B = ColorUtil.LightColorsList[19];
            ChartDrawer.LineColorA1_B = ColorUtil.LightColorsList[20];
            ChartDrawer.LineColorA2_B = ColorUtil.LightColorsList[21];
            ChartDrawer.LineColorA3_B = ColorUtil.LightColorsList[22];
            ChartDrawer.LineColorA4_B = ColorUtil.LightColorsList[23];
            ChartDrawer.ChartColorB1_B = ColorUtil.LightColorsList[24];
            ChartDrawer.LineColorB1_B = ColorUtil.LightColorsList[25];
            ChartDrawer.LineColorB2_H_B = ColorUtil.LightColorsList[26];
            ChartDrawer.LineColorB3_C_B = ColorUtil.LightColorsList[27];
            // If CLL_ANA was missing, LightAnalysisColors is empty, so AnalysisColorList ends up
            // empty rather than keeping the previous colors.
            string[] rgb = ColorUtil.LightAnalysisColors.Split(';');
            int maxc = rgb.Count() / 3;
            ChartDrawer.AnalysisColorList = new Color[maxc];
            for (int i = 0; i < maxc; i++)
            {
                Color redrawColor = Color.Gray;
                if ((enableUpdate == true) &&
                    (int.TryParse(rgb[i * 3].Trim(), out int a)) &&
                    (int.TryParse(rgb[i * 3 + 1].Trim(), out int b)) &&
                    (int.TryParse(rgb[i * 3 + 2].Trim(), out int d)))
                {
                    redrawColor = Color.FromArgb(a, b, d);
                }
                ChartDrawer.AnalysisColorList[i] = redrawColor;
            }
            ChartDrawer.reloadPenBrush();
            ColorUtil.lastUpdatedTime = DateTime.Now;
        }
    }
}
