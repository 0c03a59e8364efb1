/*
 * Draws and drives a colour-temperature slider built from owner-drawn WinForms buttons.
 * generateCTBar paints a gradient into rgbBitMap once. drawCTTunner copies that gradient, paints a
 * knob for one DimmerBarValues entry and writes the value into the entry's driver, so
 * generateCTBar must run first. createSceneButtom2 clones four template buttons per row and ties
 * them to one DimmerBarValues through Tag. The private handlers change Value by drag, arrow, wheel
 * or toggle, then call SyncSubOpt and queue the driver with BackDaemonDimmer. Values are in mirek,
 * and the knob and drag maths put RangeEnd at the left and RangeFrom at the right.
 */
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using mivanor.jalrevo.uipages.simpleui;

namespace mivanor.jalrevo.uipages.simpleui.util
{
    public class ColorTemperatureBarComposor
    {
        /// <summary>
        /// Callback the handlers below run after every value change, with the changed entry as
        /// argument.
        /// </summary>
        public delegate void syncSuboptions(DimmerBarValues vl);

        Pen transBrush = new Pen(ColorUtil.DimBarBorder, 1);
        /// <summary>
        /// Unmarked gradient from generateCTBar; drawCTTunner draws on a copy, so knobs from
        /// earlier redraws never pile up on it.
        /// </summary>
        public Bitmap rgbBitMap;

        /// <summary>
        /// Horizontal inset of the gradient, half the view height; mouse X is shifted by it before
        /// it is mapped to a value.
        /// </summary>
        public int LeftDistance;
        public int TopDistance;
        /// <summary>
        /// Usable track length: view width minus view height, leaving half a height free at each
        /// end for the knob.
        /// </summary>
        public int SliderWidth;
        public int ViewWidth;
        public int ViewHeight;
        public int ViewBoundary;

        private Color IconeColor;

        public syncSuboptions SyncSubOpt = null;

        // Original GUI controls
        private Label tpLabel;
        private Button tpPBox;
        private Button tpPLeft;
        private Button tpPRight;
        private Button tpPTxt;

        // New objects
        public SceneDimData groupDimData;
        /// <summary>
        /// Must be set before createSceneButtom2, which indexes it with mminx.
        /// </summary>
        public List<SceneDimData> gearDimData;
        private List<Control> addedControls=new List<Control>();
        private List<DimmerBarValues> dimmerOptions=new List<DimmerBarValues>();
        private Panel panel3;
        
        
 
        /// <summary>
        /// The label and buttons are templates whose look and position each row copies. pnl, addc
        /// and dmop are the caller's own objects, so controls and entries added later appear in
        /// them.
        /// </summary>
        public ColorTemperatureBarComposor(int expWidth,int expHeight,int boundary, Label label9,Button button1,Button button2,Button button3,Button button4, syncSuboptions sync,Panel pnl,List<Control> addc,List<DimmerBarValues> dmop)
        {
            tpLabel = label9;
            tpPLeft = button1;
            tpPTxt = button2;
            tpPRight = button3;
            tpPBox = button4;
            SyncSubOpt = sync;

            this.ViewWidth = expWidth;
            this.ViewHeight = expHeight;
            this.ViewBoundary = boundary;

            // With expWidth 300 and expHeight 30, LeftDistance is 15 and SliderWidth 270, so the
            // gradient columns run from x 15 to 284.
            LeftDistance = expHeight / 2;
            TopDistance = (expHeight - boundary) / 2;
            SliderWidth =  ViewWidth - expHeight;

            panel3 = pnl;
            addedControls = addc;
            dimmerOptions = dmop;
            return;

        }


        #region Color Temperature

        /* 生成底图 */
        public Bitmap generateCTBar( int fromCK, int endCK)
        {
            this.rgbBitMap = new Bitmap(this.ViewWidth, this.ViewHeight);/* 底图 */
            Graphics g = Graphics.FromImage(rgbBitMap);/* 画笔 */
            for( int i=0; i<this.SliderWidth; i++)
            {
                // Integer maths truncates the step before it becomes a double: with 150..500 and
                // SliderWidth 270, column 135 gives 150 + 47250/270 = 325.
                double k = ((endCK - fromCK) * i) / (this.SliderWidth) + fromCK;
                // Dividing one million by the value converts between mirek and kelvin for
                // convertKelvin2RGB; 325 becomes about 3077.
                k = 1000000.0 / k;
                Pen pen = new Pen(Color.FromArgb((int)ColorGraphicGenerator.convertKelvin2RGB(k)));
                /* 
                 *  向右绘制， 
                 *  1.x点随着循环横向递增， 
                 *  2.y坐标 = 控件高度 － 底图高度, 最后除２取值
                 *  3.绘制结束值,同y坐标取值方法
                 */
                g.DrawLine(pen, new Point(i + this.LeftDistance, (this.ViewHeight - this.ViewBoundary) / 2), new Point(i + this.LeftDistance, (((this.ViewHeight - this.ViewBoundary) / 2) + this.ViewBoundary)));
            }
            g.Dispose();
            return rgbBitMap;
        }

        public Bitmap drawCTTunner(DimmerBarValues vl, int sceneID, int bhei)
        {
            // The clamps keep Value inside the range and both ends at 1 or more, which the
            // divisions by Value below rely on.
            if (vl.RangeFrom <= 0)
                vl.RangeFrom = 1;
            if (vl.RangeEnd <= 0)
                vl.RangeEnd = 1;
            if (vl.Value > vl.RangeEnd)
                vl.Value = vl.RangeEnd;
            if (vl.Value < vl.RangeFrom)
                vl.Value = vl.RangeFrom;

            /* 重新生成底图 */
            Bitmap bitmap = new Bitmap(rgbBitMap);/* 底图 */
            Graphics g = Graphics.FromImage(bitmap);/* 底图画笔 */
            
            // swp is the knob's zero offset and equals LeftDistance when the bitmap is ViewHeight
            // tall, which lines the knob up with the gradient; sht is a margin of a tenth of the
            // height.
            int swp = rgbBitMap.Height / 2;
            int sht = rgbBitMap.Height / 10;
            
            /* 计算移动点频率 */
            int rdg = vl.RangeEnd - vl.RangeFrom;
            // Value at RangeEnd puts the knob at 0 and Value at RangeFrom puts it at SliderWidth.
            // rdg is the divisor, so the ends must differ: 150..500, SliderWidth 270 and Value 325
            // give (175*270)/350 = 135.
            int movepos = ((vl.RangeEnd - vl.Value) * this.SliderWidth) / rdg;

            /* 开尔曼计算 */
            int kelvin = vl.Value;
            if (kelvin <= 0)
                kelvin = 1;
            kelvin = 1000000 / kelvin;
            /* 绘制移动点 */
            SolidBrush sb = new SolidBrush(Color.FromArgb((int)ColorGraphicGenerator.convertKelvin2RGB((double)kelvin)));
            // The knob is 2*bhei wide, centred on movepos+swp, and spans the height minus sht at
            // top and bottom.
            g.FillRectangle(sb, new Rectangle(movepos + swp - bhei, sht, bhei * 2, rgbBitMap.Height - sht * 2));

            // DrawRectangle covers one extra pixel, so the outline falls on columns
            // movepos+swp-bhei and movepos+swp+bhei.
            g.DrawRectangle(transBrush, new Rectangle(movepos + swp - bhei, sht, bhei * 2, rgbBitMap.Height - sht * 2));

            // Clears a bhei-wide transparent gap on each side, one pixel outside the outline.
            // SetPixel throws outside the bitmap, so swp - 2*bhei must be at least 0 and swp +
            // 2*bhei below the height; height 30 with bhei 5 fits.
            for (int y = 0; y < rgbBitMap.Height - sht * 2; y++)
            {
                for (int xd = 0; xd < bhei; xd++)
                {
                    bitmap.SetPixel(movepos + swp - bhei - 1 - xd, sht + y, Color.Transparent);
                    bitmap.SetPixel(movepos + swp + bhei + 1 + xd, sht + y, Color.Transparent);
                }
            }

            vl.OwnerBar.BackgroundImage = bitmap;


            vl.DisplayValue.Text = (1000000 / vl.Value).ToString() + "K";

            // Within this class only this method copies Value, in mirek, and the
            // colour-temperature output type into the driver's DT8 data; the handlers change only
            // Value.
            vl.Driver.DT8.ColorTemperature = vl.Value;
            vl.Driver.DT8.OutputColorType = (short)mivanor.jalrevo.dali.objs.DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE;

            return bitmap;
        }


        /* ----------- OnOff ------------------- */
        private void button4_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null)
                return;
            if (!(sender is Button))
                return;
            Object tag = ((Button)sender).Tag;
            if (tag == null)
                return;
            if (!(tag is DimmerBarValues)) return;

            DimmerBarValues vl = (DimmerBarValues)tag;
            
            if (vl.Type != DimmerBarValues.DimmerBarType.CT)
                return;

            // Starts a drag; MouseMove ignores movement until WorkState is 1.
            vl.WorkState = 1;
            return;
        }

        /// <summary>
        /// Applies the release position through MouseMove while WorkState is still 1 and only then
        /// ends the drag; in the reverse order the final position would be lost.
        /// </summary>
        private  void button4_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null)
                return;
            if (!(sender is Button))
                return;
            Object tag = ((Button)sender).Tag;
            if (tag == null)
                return;
            if (!(tag is DimmerBarValues)) return;

            DimmerBarValues vl = (DimmerBarValues)tag;

            if (vl.Type != DimmerBarValues.DimmerBarType.CT)
                return;

            button4_MouseMove(sender, e);

            vl.WorkState = 0;

            return;
        }

        /// <summary>
        /// Assumes a Button tagged with a DimmerBarValues, as createSceneButtom2 arranges; it fires
        /// on every move but acts only during a drag.
        /// </summary>
        private void button4_MouseMove(object sender, MouseEventArgs e)
        {
            Button bt =(Button)sender; 
            DimmerBarValues vl = (DimmerBarValues)bt.Tag;
            if (vl.WorkState != 1) return;

            // Past either end of the track the position pins at 0 or SliderWidth.
            int at = (e.X - LeftDistance);
            if (at < 0)
                at = 0;
            if (at > SliderWidth)
                at = SliderWidth;

            

            int val;
            if (vl.Type == DimmerBarValues.DimmerBarType.CT)
            {
                // CT runs backwards to match drawCTTunner: with 150..500 and SliderWidth 270, at
                // 135 gives 500 - 47250/270 = 325, and at 0 gives 500.
                val = (vl.RangeEnd - (at * (vl.RangeEnd - vl.RangeFrom) / SliderWidth));
            }
            else
            {
                val = ((at * (vl.RangeEnd - vl.RangeFrom) / SliderWidth) + vl.RangeFrom);
            }

            if (vl.Type == DimmerBarValues.DimmerBarType.OnOffStop)
            {
                // Snaps to the nearer end; the integer midpoint itself goes to RangeFrom because
                // the test is strict.
                if (val > (vl.RangeFrom + vl.RangeEnd) / 2)
                    val = vl.RangeEnd;
                else
                    val = vl.RangeFrom;
            }

            if (val < vl.RangeFrom)
                val = vl.RangeFrom;
            if (val > vl.RangeEnd)
                val = vl.RangeEnd;
            vl.Value = val;



            // SyncSubOpt is called with no null check, so the constructor's sync must be set.
            SyncSubOpt( vl);
            BackDaemonDimmer.addCommand(vl.Driver);
            
            return;
        }

        /// <summary>
        /// Each click adds one mirek, moving the knob toward the left end; the clamps also pull
        /// back a Value that started outside the range.
        /// </summary>
        private void button4_LeftClick(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            if (!(sender is Button))
                return;
            Object tag = ((Button)sender).Tag;
            if (tag == null)
                return;
            if (!(tag is DimmerBarValues)) return;

            DimmerBarValues vl = (DimmerBarValues)tag;

            
            if (vl.Type != DimmerBarValues.DimmerBarType.CT)
                return;

            vl.Value++;
            if (vl.Value > vl.RangeEnd)
                vl.Value = vl.RangeEnd;
            if (vl.Value < vl.RangeFrom)
                vl.Value = vl.RangeFrom;
            
            SyncSubOpt(vl);
            BackDaemonDimmer.addCommand(vl.Driver);
        }

        /// <summary>
        /// Mirror of the left arrow: one mirek down, toward the right end.
        /// </summary>
        private void button4_RightClick(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            if (!(sender is Button))
                return;
            Object tag = ((Button)sender).Tag;
            if (tag == null)
                return;
            if (!(tag is DimmerBarValues)) return;

            DimmerBarValues vl = (DimmerBarValues)tag;
            
            if (vl.Type != DimmerBarValues.DimmerBarType.CT)
                return;

            vl.Value--;
            if (vl.Value > vl.RangeEnd)
                vl.Value = vl.RangeEnd;
            if (vl.Value < vl.RangeFrom)
                vl.Value = vl.RangeFrom;

            SyncSubOpt( vl);
            
            BackDaemonDimmer.addCommand(vl.Driver);
        }

        private void button4_OnOffClick(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            if (!(sender is Button))
                return;
            Object tag = ((Button)sender).Tag;
            if (tag == null)
                return;
            if (!(tag is DimmerBarValues)) return;

            DimmerBarValues vl = (DimmerBarValues)tag;
            
            if (vl.Type != DimmerBarValues.DimmerBarType.CT)
                return;

            // Toggles between the ends; a value strictly inside jumps to the far end: with
            // 150..500, d is 325, so 300 goes to 500 and 400 goes to 150.
            int d = (vl.RangeEnd + vl.RangeFrom) / 2;
            if (vl.Value == vl.RangeFrom)
                vl.Value = vl.RangeEnd;
            else if (vl.Value == vl.RangeEnd )
                vl.Value = vl.RangeFrom;
            else
            {
                if (vl.Value <= d)
                    vl.Value = vl.RangeEnd;
                else
                    vl.Value = vl.RangeFrom;
            }
            SyncSubOpt( vl);
            BackDaemonDimmer.addCommand(vl.Driver);
        }

        private void button4_MouseWheel(object sender, MouseEventArgs e)
        {
            if (sender == null)
                return;
            if (!(sender is Button))
                return;
            Object tag = ((Button)sender).Tag;
            if (tag == null)
                return;
            if (!(tag is DimmerBarValues)) return;

            DimmerBarValues vl = (DimmerBarValues)tag;

            if (vl.Type != DimmerBarValues.DimmerBarType.CT)
                return;

            // One step per event whatever the Delta size. A negative Delta raises Value like the
            // left arrow, a positive one lowers it, and zero still queues and syncs.
            if (e.Delta < 0)
            {
                vl.Value++;
                if (vl.Value > vl.RangeEnd)
                    vl.Value = vl.RangeEnd;
            }
            else if (e.Delta > 0)
            {
                vl.Value--;
                if (vl.Value < vl.RangeFrom)
                    vl.Value = vl.RangeFrom;
            }
            BackDaemonDimmer.addCommand(vl.Driver);
            SyncSubOpt(vl);

            // Marking the event handled keeps the control from passing the wheel message on to its
            // parent.
            if (e is HandledMouseEventArgs)
                ((HandledMouseEventArgs)e).Handled = true;

            return;
        }

        #endregion


        /// <summary>
        /// Builds one row: a DimmerBarValues with its driver, plus four cloned buttons that share
        /// it through Tag. The row sits tpLabel.Top + totalheight + itmheight down and leftoffs to
        /// the right of the templates. itmheight is advanced by ref for the next row.
        /// </summary>
        public DimmerBarValues createSceneButtom2(int leftoffs, int totalheight, ref int itmheight, Label lnam,
            UICnfRegion uip, DimmerBarValues.DimmerBarType dtype, int mminx, int sceneID)
        {
            DimmerBarValues vl = new DimmerBarValues();
            vl.Region = uip;
            vl.Type = dtype;
            vl.RangeFrom = 0;
            vl.RangeEnd = 255;
            vl.Value = 0;
            // A negative or too-large mminx selects the group data; gearDimData is read whenever
            // mminx is not negative.
            if (mminx >= 0 && mminx < gearDimData.Count)
                vl.Driver = gearDimData[mminx];
            else
                vl.Driver = groupDimData;

            {

                Button bld = new Button();
                bld.Size = tpPBox.Size;
                bld.Margin = tpPBox.Margin;
                bld.BackColor = tpPBox.BackColor;
                bld.ForeColor = tpPBox.ForeColor;
                bld.FlatAppearance.BorderSize = tpPBox.FlatAppearance.BorderSize;
                bld.BackgroundImageLayout = tpPBox.BackgroundImageLayout;
                bld.FlatStyle = tpPBox.FlatStyle;
                bld.FlatAppearance.MouseDownBackColor = tpPBox.FlatAppearance.MouseDownBackColor;
                bld.FlatAppearance.MouseOverBackColor = tpPBox.FlatAppearance.MouseOverBackColor;
                bld.TextImageRelation = tpPBox.TextImageRelation;

                bld.Left = tpPBox.Left + leftoffs;
                bld.Top = tpLabel.Top + totalheight + itmheight;

                // Both branches replace the 0..255 range set above with mirek limits.
                if(uip.SimpleUI != null) {
                    vl.RangeFrom =uip.SimpleUI.UICTLevelCoolerMirek;
                    vl.RangeEnd = uip.SimpleUI.UICTLevelWarmerMirek;
                } else {
                    // Without SimpleUI settings the range defaults to 150 up to 500 mirek, about
                    // 6667 K to 2000 K.
                    vl.RangeFrom = 150;
                    vl.RangeEnd = 500;    //max
                }
                // The driver's stored temperature is only raised to RangeFrom here; drawCTTunner
                // caps it at RangeEnd.
                if(vl.Driver != null && vl.Driver.DT8 != null)
                    vl.Value = vl.Driver.DT8.ColorTemperature;
                else
                    vl.valueX=vl.RangeFrom;
                if (vl.Value < vl.RangeFrom)
                    vl.Value = vl.RangeFrom;


                // Only the bar takes drag and wheel input; the arrows and the text button react to
                // clicks.
                bld.Tag = vl;
                bld.MouseDown += button4_MouseDown;
                bld.MouseUp += button4_MouseUp;
                bld.MouseMove += button4_MouseMove;
                bld.MouseWheel += button4_MouseWheel;

                vl.OwnerBar = bld;

                Button bld2 = new Button();
                bld2.Size = tpPLeft.Size;
                bld2.Margin = tpPLeft.Margin;
                bld2.BackColor = tpPLeft.BackColor;
                bld2.ForeColor = tpPLeft.ForeColor;
                bld2.FlatAppearance.BorderSize = tpPLeft.FlatAppearance.BorderSize;
                bld2.BackgroundImageLayout = tpPLeft.BackgroundImageLayout;
                bld2.FlatStyle = tpPLeft.FlatStyle;
                bld2.FlatAppearance.MouseDownBackColor = tpPLeft.FlatAppearance.MouseDownBackColor;
                bld2.FlatAppearance.MouseOverBackColor = tpPLeft.FlatAppearance.MouseOverBackColor;
                bld2.TextImageRelation = tpPLeft.TextImageRelation;

                bld2.Left = tpPLeft.Left + leftoffs;
                bld2.Top = tpLabel.Top + totalheight + itmheight;

                bld2.Font = tpPLeft.Font;
                bld2.TextAlign = tpPLeft.TextAlign;

                bld2.Text = tpPLeft.Text;
                bld2.Click += button4_LeftClick;
                bld2.Tag = vl;

                vl.LeftArraw = bld2;


                Button bld3 = new Button();
                bld3.Size = tpPRight.Size;
                bld3.Margin = tpPRight.Margin;
                bld3.BackColor = tpPRight.BackColor;
                bld3.ForeColor = tpPRight.ForeColor;
                bld3.FlatAppearance.BorderSize = tpPRight.FlatAppearance.BorderSize;
                bld3.BackgroundImageLayout = tpPRight.BackgroundImageLayout;
                bld3.FlatStyle = tpPRight.FlatStyle;
                bld3.FlatAppearance.MouseDownBackColor = tpPRight.FlatAppearance.MouseDownBackColor;
                bld3.FlatAppearance.MouseOverBackColor = tpPRight.FlatAppearance.MouseOverBackColor;
                bld3.TextImageRelation = tpPRight.TextImageRelation;

                bld3.Left = tpPRight.Left + leftoffs;
                bld3.Top = tpLabel.Top + totalheight + itmheight;

                bld3.Font = tpPRight.Font;
                bld3.TextAlign = tpPRight.TextAlign;
                bld3.Text = tpPRight.Text;

                bld3.Click += button4_RightClick;
                bld3.Tag = vl;

                vl.RightArraw = bld3;

                
                Button bld4 = new Button();
                bld4.Size = tpPTxt.Size;
                bld4.Margin = tpPTxt.Margin;
                bld4.BackColor = tpPTxt.BackColor;
                bld4.ForeColor = tpPTxt.ForeColor;
                bld4.FlatAppearance.BorderSize = tpPTxt.FlatAppearance.BorderSize;
                bld4.BackgroundImageLayout = tpPTxt.BackgroundImageLayout;
                bld4.FlatStyle = tpPTxt.FlatStyle;
                bld4.FlatAppearance.MouseDownBackColor = tpPTxt.FlatAppearance.MouseDownBackColor;
                bld4.FlatAppearance.MouseOverBackColor = tpPTxt.FlatAppearance.MouseOverBackColor;
                bld4.TextImageRelation = tpPTxt.TextImageRelation;

                bld4.Left = tpPTxt.Left + leftoffs;
                bld4.Top = tpLabel.Top + totalheight + itmheight;

                bld4.Font = tpPTxt.Font;
                bld4.TextAlign = tpPTxt.TextAlign;

                bld4.Click += button4_OnOffClick;
                bld4.Tag = vl;

                // The caption stays empty until drawCTTunner fills it.
                vl.DisplayValue = bld4;
                
                // Each control goes into the panel and into the caller's addedControls list.
                panel3.Controls.Add(vl.OwnerBar);
                addedControls.Add(vl.OwnerBar);
                panel3.Controls.Add(vl.RightArraw);
                addedControls.Add(vl.RightArraw);
                panel3.Controls.Add(vl.DisplayValue);
                addedControls.Add(vl.DisplayValue);
                panel3.Controls.Add(vl.LeftArraw);
                addedControls.Add(vl.LeftArraw);

                // Rows are spaced by the label's height plus its top and bottom margins.
                itmheight += (lnam.Height + lnam.Margin.Top + lnam.Margin.Bottom);
            }

            dimmerOptions.Add(vl);

            return vl;
        }



    }
}
