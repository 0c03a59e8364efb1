/*
 * Builds an RGB colour picker from a gradient bitmap that runs through six hue segments from left
 * to right and fades toward white from top to bottom. For each option it adds a bar button showing
 * that gradient, plus three rows of left, value and right buttons for the red, green and blue
 * channels. Dragging on the bar samples the gradient pixel under the cursor. The arrow and value
 * buttons change one channel directly, and recaculateXYPosition then moves the marker to match.
 * Each change goes to the SyncSubOpt delegate, the click handlers also queue a driver command on
 * BackDaemonDimmer, and drawRGBBarByXY draws the marker and writes the channels into the driver's
 * DT8 data.
 */
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.uipages.simpleui.util
{
    public class RGBBarComposor
    {
        public Bitmap rgbBitMap;        //RGB Bar底圖
        /// <summary>
        /// Horizontal inset of the gradient inside rgbBitMap; generateRGBBar centres the gradient,
        /// so any width left over after RGBWidth is rounded down is split between the two sides.
        /// </summary>
        public int LeftDistance = 0;
        /// <summary>
        /// Vertical inset of the gradient; drawRGBBarByXY also uses it as the marker radius.
        /// </summary>
        public int TopDistance = 0;
        /// <summary>
        /// Always six times RGBPortion; bar x coordinates run from 0 to this value inclusive.
        /// </summary>
        public int RGBWidth = 0;
        /// <summary>
        /// Height of the gradient; bar y runs from 0, the pure hue, to this value, white.
        /// </summary>
        public int RGBHeight = 0;
        /// <summary>
        /// Pixel width of one of the six hue segments.
        /// </summary>
        public int RGBPortion = 0;
        public delegate void syncSuboptions(DimmerBarValues vl);  //同步функция Delegate
        /// <summary>
        /// Invoked with the changed DimmerBarValues after each drag step and after each arrow or
        /// value-button change.
        /// </summary>
        public syncSuboptions SyncSubOpt;                        //同步委托
        /// <summary>
        /// Outline pen for the position marker, two pixels wide.
        /// </summary>
        private Pen blackBrush = new Pen(ColorUtil.DimBarBorder, 2);

        //供複製button使用
        System.Windows.Forms.Label tpLabel;   //RGB顯示
        /// <summary>
        /// New buttons copy only these templates' appearance and Left; createSceneRGBButtom
        /// computes their Top row by row.
        /// </summary>
        System.Windows.Forms.Button tpPBox;  //RGB收納物件
        System.Windows.Forms.Button tpPLeft;  //偏移左按鈕
        System.Windows.Forms.Button tpPRight;  //偏移右按鈕
        System.Windows.Forms.Button tpPTxt;  //RGB顯示

        //產生的button物件
        public SceneDimData groupDimData;
        /// <summary>
        /// Selected by index in createSceneRGBButtom, with groupDimData as the fallback; it must be
        /// assigned before that call because its Count is read.
        /// </summary>
        public List<SceneDimData> gearDimData;
        /// <summary>
        /// Container that receives every control createSceneRGBButtom builds.
        /// </summary>
        System.Windows.Forms.Panel panel3;
        List<Control> addedControls = new List<Control>();
        List<DimmerBarValues> dimmerOptions = new List<DimmerBarValues>();

        public RGBBarComposor(int expWidth, int expHeight, int boundary, 
            System.Windows.Forms.Label label9,
            System.Windows.Forms.Button button1,
            System.Windows.Forms.Button button2,
            System.Windows.Forms.Button button3,
            System.Windows.Forms.Button button4,
            syncSuboptions sync, 
            System.Windows.Forms.Panel pnl,
            List<Control> addc, 
            List<DimmerBarValues> dmop)
        {
            tpLabel = label9;
            tpPLeft = button1;
            tpPTxt = button2;
            tpPRight = button3;
            tpPBox = button4;
            SyncSubOpt = sync;
            panel3 = pnl;
            // The constructor stores the caller's list objects, not copies, so every control and
            // option added later shows up in those lists.
            addedControls = addc;
            dimmerOptions = dmop;
            // The gradient is built only once; each marker draw copies rgbBitMap rather than
            // regenerating it.
            generateRGBBar(expWidth, expHeight, boundary);
        }

        //產生RGB色票底圖
        private Bitmap generateRGBBar(int disWidth, int disHeight, int boundary) {
            // The bitmap has the full requested size, but only the gradient area inside the insets
            // is painted.
            rgbBitMap = new Bitmap(disWidth, disHeight);
            TopDistance = boundary / 4;
            // Every row divides by RGBHeight, so disHeight must be larger than twice boundary/4.
            RGBHeight = disHeight - TopDistance * 2;
            TopDistance = (disHeight - RGBHeight) / 2;

            LeftDistance = boundary / 2;
            // Example: disWidth 405 and boundary 40 give LeftDistance 20, RGBPortion (405-40)/6 =
            // 60 and RGBWidth 360; LeftDistance then becomes (405-360)/2 = 22, which centres the
            // gradient.
            RGBPortion = (disWidth - LeftDistance * 2) / 6;
            RGBWidth = RGBPortion * 6;
            LeftDistance = (disWidth - RGBWidth) / 2;

            // Both loops include their end values, so the gradient covers RGBWidth+1 by
            // RGBHeight+1 pixels.
            for (int hi = 0; hi <= RGBHeight; hi++) {
                // All three targets are 255, so lower rows move toward white.
                int latHis = 255;
                int tarHis = 255;
                int hitVal = 255;
                int valR = 0, valG = 0, valB = 0;
                // The hue depends only on wi. It passes through six linear segments: magenta, red,
                // yellow, green, cyan, blue and back to magenta, with one channel moving by 255
                // across RGBPortion pixels in each segment.
                for (int wi = 0; wi <= RGBWidth; wi++) {
                    valR = 0;
                    valG = 0;
                    valB = 0;
                    //取得三原色值
                    if (wi < RGBPortion) {
                        //(255,0,255)->(255,0,0)
                        valR = 255;
                        valG = 0;
                        // Example with RGBPortion 60: wi 30 gives B = 255 - 7650/60 = 255 - 127 =
                        // 128.
                        valB = 255 - (255 * wi / RGBPortion);
                    } else if (wi < RGBPortion * 2) {
                        //(255,0,0)->(255,255,0)
                        int wip0 = wi - RGBPortion;
                        valR = 255;
                        valG = 255 * wip0 / RGBPortion;
                        valB = 0;
                    } else if (wi < RGBPortion * 3) {
                        //(255,255,0)->(0,255,0)
                        int wip1 = wi - (RGBPortion * 2);
                        valR = 255 - (255 * wip1 / RGBPortion);
                        valG = 255;
                        valB = 0;
                    } else if (wi < RGBPortion * 4) {
                        //(0,255,0)->(0,255,255)
                        int wip2 = wi - (RGBPortion * 3);
                        valR = 0;
                        valG = 255;
                        valB = 255 * wip2 / RGBPortion;
                    } else if (wi < RGBPortion * 5) {
                        //(0,255,255)->(0,0,255)
                        int wip3 = wi - (RGBPortion * 4);
                        valR = 0;
                        valG = 255 - (255 * wip3 / RGBPortion);
                        valB = 255;
                    } else if (wi <= RGBPortion * 6) {
                        //(0,0,255)->(255,0,255)
                        int wip4 = wi - (RGBPortion * 5);
                        // This segment also takes wi equal to RGBWidth; there wip4 equals
                        // RGBPortion, so R reaches 255 and the loop closes at magenta.
                        valR = 255 * wip4 / RGBPortion;
                        valG = 0;
                        valB = 255;
                    }
                    //取得亮度
                    valR = (hi * latHis / RGBHeight) + ((RGBHeight - hi) * valR / RGBHeight);
                    valG = (hi * tarHis / RGBHeight) + ((RGBHeight - hi) * valG / RGBHeight);
                    valB = (hi * hitVal / RGBHeight) + ((RGBHeight - hi) * valB / RGBHeight);

                    //存取預設顏色點資料
                    rgbBitMap.SetPixel(wi + LeftDistance, hi + TopDistance, Color.FromArgb(valR, valG, valB));
                }
            }
            return rgbBitMap;
        }

        //將按鈕刷而新RGB位置(XY座標以button左上角為基準)
        public void drawRGBBarByXY(DimmerBarValues vl,int sceneID) {
            // Redraws vl's bar with a marker at (valueX, valueY), refreshes the three percentage
            // texts and writes the channels to the driver.
            int buttonPosX = vl.valueX;
            int buttonPosY = vl.valueY;
            // Draws on a copy so rgbBitMap stays unmarked for later draws and for pixel sampling.
            Bitmap stInfoMap = new Bitmap(rgbBitMap);
            Graphics bitmapPanel = Graphics.FromImage(stInfoMap);
            // Clamping keeps the sampled pixel inside the gradient area.
            if (buttonPosX < 0) buttonPosX = 0;
            if (buttonPosX > RGBWidth) buttonPosX = RGBWidth;
            if (buttonPosY < 0) buttonPosY = 0;
            if (buttonPosY > RGBHeight) buttonPosY = RGBHeight;
            // The marker is filled with the gradient colour beneath it.
            SolidBrush br = new SolidBrush(rgbBitMap.GetPixel(buttonPosX + LeftDistance, buttonPosY + TopDistance));
            // A circle of diameter 2*TopDistance, centred horizontally on the position.
            bitmapPanel.FillEllipse(br, new Rectangle(
                buttonPosX + LeftDistance - TopDistance, buttonPosY, TopDistance * 2, TopDistance * 2));
            bitmapPanel.DrawEllipse(blackBrush, new Rectangle(
                buttonPosX + LeftDistance - TopDistance, buttonPosY, TopDistance * 2, TopDistance * 2));
            br.Dispose();
            bitmapPanel.Dispose();
            // The old image is disposed only after the new one is assigned, so the bar never shows
            // a disposed bitmap.
            Image oldImage = vl.OwnerBar.BackgroundImage;
            vl.OwnerBar.BackgroundImage = stInfoMap;
            if (oldImage != null) oldImage.Dispose();
            // Channels above 254 are written back as 254 before they are displayed and sent.
            if (vl.ValueR > 254) vl.ValueR = 254;
            if (vl.ValueG > 254) vl.ValueG = 254;
            if (vl.ValueB > 254) vl.ValueB = 254;
            // Percentages are relative to 254; for example, 127 shows as R:50.0%.
            if (vl.ValueR >= 254) vl.DisplayValueR.Text = "R:100%";
            else vl.DisplayValueR.Text = "R:" + ((vl.ValueR / 254f) * 100).ToString("0.0") + "%";
            if (vl.ValueG >= 254) vl.DisplayValueG.Text = "G:100%";
            else vl.DisplayValueG.Text = "G:" + ((vl.ValueG / 254f) * 100).ToString("0.0") + "%";
            if (vl.ValueB >= 254) vl.DisplayValueB.Text = "B:100%";
            else vl.DisplayValueB.Text = "B:" + ((vl.ValueB / 254f) * 100).ToString("0.0") + "%";
            // Stores the clamped channels in the driver's DT8 data and selects the RGBWAF colour
            // type.
            vl.Driver.DT8.setRGBWAF(vl.ValueR, DALI209ColorOutputState.ColorIndex.ColorRed);
            vl.Driver.DT8.setRGBWAF(vl.ValueG, DALI209ColorOutputState.ColorIndex.ColorGreen);
            vl.Driver.DT8.setRGBWAF(vl.ValueB, DALI209ColorOutputState.ColorIndex.ColorBlue);
            vl.Driver.DT8.OutputColorType = (short)DALI209Color.COLOR_TYPE_RGBWAF;
        }

        //Click事件
        private void button4_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e){
            // WorkState 1 marks a drag in progress; button4_MouseMove ignores movement at any
            // other time.
            DimmerBarValues vl = (DimmerBarValues)((Control)sender).Tag;
            vl.WorkState = 1;
        }
        private void button4_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e){
            DimmerBarValues vl = (DimmerBarValues)((Control)sender).Tag;
            // Applies the release position as a final move before the drag state is cleared.
            button4_MouseMove(sender, e);
            vl.WorkState = 0;
            // Here only the OnOffStop bar type queues a driver command.
            if (vl.Type == DimmerBarValues.DimmerBarType.OnOffStop) {
                BackDaemonDimmer.addCommand(vl.Driver, 0);
            }
        }
        private void button4_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e){
            DimmerBarValues vl = (DimmerBarValues)((Control)sender).Tag;
            if (vl.WorkState != 1) {
                return;
            }
            if (vl.Type == DimmerBarValues.DimmerBarType.RGBBar) {
                // Mouse coordinates are relative to the bar button, so subtracting the insets
                // gives gradient coordinates, which are then clamped to its range.
                vl.valueX = e.X - LeftDistance;
                vl.valueY = e.Y - TopDistance;
                if (vl.valueX < 0) vl.valueX = 0;
                if (vl.valueY < 0) vl.valueY = 0;
                if (vl.valueX > RGBWidth) vl.valueX = RGBWidth;
                if (vl.valueY > RGBHeight) vl.valueY = RGBHeight;
                // Dragging takes the channels straight from the gradient pixel, so no
                // recaculateXYPosition call is needed.
                Color thisColor = rgbBitMap.GetPixel(vl.valueX + LeftDistance, vl.valueY + TopDistance);
                vl.ValueR = thisColor.R;
                vl.ValueG = thisColor.G;
                vl.ValueB = thisColor.B;
            }
            // Runs for every bar type during a drag, not only for RGBBar.
            SyncSubOpt(vl);
        }
        private void button4_LeftClick(object sender, EventArgs e){
            // Every click handler uses the same guard: senders that are not buttons tagged with a
            // DimmerBarValues are ignored.
            if (sender == null) return;
            if (!(sender is System.Windows.Forms.Button)) return;
            object tgs = ((System.Windows.Forms.Control)sender).Tag;
            if (!(tgs is DimmerBarValues)) return;
            DimmerBarValues vl = (DimmerBarValues)tgs;
            // The sender shows which channel's arrow was pressed; decrements stop at 0.
            if (sender == vl.LeftArrawR) {
                if (vl.ValueR > 0) vl.ValueR--;
                else vl.ValueR = 0;
            }
            if (sender == vl.LeftArrawG) {
                if (vl.ValueG > 0) vl.ValueG--;
                else vl.ValueG = 0;
            }
            if (sender == vl.LeftArrawB) {
                if (vl.ValueB > 0) vl.ValueB--;
                else vl.ValueB = 0;
            }
            // The marker position is recomputed from the new channels before syncing, and then a
            // driver command is queued.
            recaculateXYPosition(vl);
            SyncSubOpt(vl);
            BackDaemonDimmer.addCommand(vl.Driver, 0);
        }
        private void button4_RightClick(object sender, EventArgs e){
            if (sender == null) return;
            if (!(sender is System.Windows.Forms.Button)) return;
            object tgs = ((System.Windows.Forms.Control)sender).Tag;
            if (!(tgs is DimmerBarValues)) return;
            DimmerBarValues vl = (DimmerBarValues)tgs;
            if (sender == vl.RightArrawR) {
                // Increments stop at 254, the top of the channel range.
                if (vl.ValueR < 254) vl.ValueR++;
                else vl.ValueR = 254;
            }
            if (sender == vl.RightArrawG) {
                if (vl.ValueG < 254) vl.ValueG++;
                else vl.ValueG = 254;
            }
            if (sender == vl.RightArrawB) {
                if (vl.ValueB < 254) vl.ValueB++;
                else vl.ValueB = 254;
            }
            recaculateXYPosition(vl);
            SyncSubOpt(vl);
            BackDaemonDimmer.addCommand(vl.Driver, 0);
        }
        private void button4_OnOffClick(object sender, EventArgs e){
            if (sender == null) return;
            if (!(sender is System.Windows.Forms.Button)) return;
            object tgs = ((System.Windows.Forms.Control)sender).Tag;
            if (!(tgs is DimmerBarValues)) return;
            DimmerBarValues vl = (DimmerBarValues)tgs;
            // Only RGBBar options respond to clicks on the value buttons.
            if (vl.Type != DimmerBarValues.DimmerBarType.RGBBar) return;
            if (sender == vl.DisplayValueR) {
                // Toggles the channel: any non-zero value becomes 0, and 0 becomes 254.
                if (vl.ValueR > 0) vl.ValueR = 0;
                else vl.ValueR = 254;
            }
            if (sender == vl.DisplayValueG) {
                if (vl.ValueG > 0) vl.ValueG = 0;
                else vl.ValueG = 254;
            }
            if (sender == vl.DisplayValueB) {
                if (vl.ValueB > 0) vl.ValueB = 0;
                else vl.ValueB = 254;
            }
            recaculateXYPosition(vl);
            SyncSubOpt(vl);
            BackDaemonDimmer.addCommand(vl.Driver, 0);
        }
        private void button4_MouseWheel(object sender, MouseEventArgs e) { }

        //建立Scene RGB 選項
        public DimmerBarValues createSceneRGBButtom(int leftoffs, int totalheight, ref int itmheight, 
            System.Windows.Forms.Label lnam, UICnfRegion uip,int mminx ,int sceneID) {
            // Creates one RGB option: a bar plus three channel rows, registered in panel3,
            // addedControls and dimmerOptions.
            DimmerBarValues vl = new DimmerBarValues();
            vl.Region = uip;
            vl.Type = DimmerBarValues.DimmerBarType.RGBBar;
            vl.RangeFrom = 0;
            vl.RangeEnd = 254;
            vl.Value = 0;
            // A valid gear index selects that gear's data; any other index, such as -1, falls back
            // to groupDimData.
            if (mminx >= 0 && mminx < gearDimData.Count) 
                vl.Driver = gearDimData[mminx];
            else 
                vl.Driver = groupDimData;

            //更新RGBW數值
            vl.ValueR = vl.Driver.DT8.getRGBWAF(DALI209ColorOutputState.ColorIndex.ColorRed);
            vl.ValueG = vl.Driver.DT8.getRGBWAF(DALI209ColorOutputState.ColorIndex.ColorGreen);
            vl.ValueB = vl.Driver.DT8.getRGBWAF(DALI209ColorOutputState.ColorIndex.ColorBlue);
            Button oRed = new System.Windows.Forms.Button();
            oRed.Width = tpPBox.Size.Width;
            // The bar spans three control rows and the two gaps between them; example: label
            // height 30 with margins 3 and 3 gives 90 + 12 = 102.
            oRed.Height = lnam.Height * 3 + (lnam.Margin.Top + lnam.Margin.Bottom) * 2;
            oRed.Margin = tpPBox.Margin;
            oRed.BackColor = tpPBox.BackColor;
            oRed.ForeColor = tpPBox.ForeColor;
            oRed.FlatAppearance.BorderSize = tpPBox.FlatAppearance.BorderSize;
            oRed.BackgroundImageLayout = tpPBox.BackgroundImageLayout;
            oRed.FlatStyle = tpPBox.FlatStyle;
            oRed.FlatAppearance.MouseDownBackColor = tpPBox.FlatAppearance.MouseDownBackColor;
            oRed.FlatAppearance.MouseOverBackColor = tpPBox.FlatAppearance.MouseOverBackColor;
            oRed.TextImageRelation = tpPBox.TextImageRelation;
            oRed.Left = tpPBox.Left + leftoffs;
            // The bar's top lines up with the first channel row.
            oRed.Top = tpLabel.Top + totalheight + itmheight;
            oRed.Tag = vl;
            oRed.MouseDown += new MouseEventHandler(button4_MouseDown);
            oRed.MouseUp += new MouseEventHandler(button4_MouseUp);
            oRed.MouseMove += new MouseEventHandler(button4_MouseMove);
            oRed.MouseWheel += new MouseEventHandler(button4_MouseWheel);
            vl.OwnerBar = oRed;
            // Iterations 0, 1 and 2 build the red, green and blue rows; each row gets a left
            // arrow, a right arrow and a value button, all tagged with vl.
            for (int i0 = 0; i0 < 3; i0++) {
                Button oTele = new System.Windows.Forms.Button();
                oTele.Size = tpPLeft.Size;
                oTele.Margin = tpPLeft.Margin;
                oTele.BackColor = tpPLeft.BackColor;
                oTele.ForeColor = tpPLeft.ForeColor;
                oTele.FlatAppearance.BorderSize = tpPLeft.FlatAppearance.BorderSize;
                oTele.BackgroundImageLayout = tpPLeft.BackgroundImageLayout;
                oTele.FlatStyle = tpPLeft.FlatStyle;
                oTele.FlatAppearance.MouseDownBackColor = tpPLeft.FlatAppearance.MouseDownBackColor;
                oTele.FlatAppearance.MouseOverBackColor = tpPLeft.FlatAppearance.MouseOverBackColor;
                oTele.TextImageRelation = tpPLeft.TextImageRelation;
                oTele.Left = tpPLeft.Left + leftoffs;
                oTele.Top = tpLabel.Top + totalheight + itmheight;
                oTele.Font = tpPLeft.Font;
                oTele.TextAlign = tpPLeft.TextAlign;
                oTele.Text = tpPLeft.Text;
                oTele.Click += new EventHandler(button4_LeftClick);
                oTele.Tag = vl;

                if (i0 == 0) vl.LeftArrawR = oTele;
                if (i0 == 1) vl.LeftArrawG = oTele;
                if (i0 == 2) vl.LeftArrawB = oTele;

                oTele = new System.Windows.Forms.Button();
                oTele.Size = tpPRight.Size;
                oTele.Margin = tpPRight.Margin;
                oTele.BackColor = tpPRight.BackColor;
                oTele.ForeColor = tpPRight.ForeColor;
                oTele.FlatAppearance.BorderSize = tpPRight.FlatAppearance.BorderSize;
                oTele.BackgroundImageLayout = tpPRight.BackgroundImageLayout;
                oTele.FlatStyle = tpPRight.FlatStyle;
                oTele.FlatAppearance.MouseDownBackColor = tpPRight.FlatAppearance.MouseDownBackColor;
                oTele.FlatAppearance.MouseOverBackColor = tpPRight.FlatAppearance.MouseOverBackColor;
                oTele.TextImageRelation = tpPRight.TextImageRelation;
                oTele.Left = tpPRight.Left + leftoffs;
                oTele.Top = tpLabel.Top + totalheight + itmheight;
                oTele.Font = tpPRight.Font;
                oTele.TextAlign = tpPRight.TextAlign;
                oTele.Text = tpPRight.Text;
                oTele.Click += new EventHandler(button4_RightClick);
                oTele.Tag = vl;

                if (i0 == 0) vl.RightArrawR = oTele;
                if (i0 == 1) vl.RightArrawG = oTele;
                if (i0 == 2) vl.RightArrawB = oTele;

                oTele = new System.Windows.Forms.Button();
                oTele.Size = tpPTxt.Size;
                oTele.Margin = tpPTxt.Margin;
                oTele.BackColor = tpPTxt.BackColor;
                oTele.ForeColor = tpPTxt.ForeColor;
                oTele.FlatAppearance.BorderSize = tpPTxt.FlatAppearance.BorderSize;
                oTele.BackgroundImageLayout = tpPTxt.BackgroundImageLayout;
                oTele.FlatStyle = tpPTxt.FlatStyle;
                oTele.FlatAppearance.MouseDownBackColor = tpPTxt.FlatAppearance.MouseDownBackColor;
                oTele.FlatAppearance.MouseOverBackColor = tpPTxt.FlatAppearance.MouseOverBackColor;
                oTele.TextImageRelation = tpPTxt.TextImageRelation;
                oTele.Left = tpPTxt.Left + leftoffs;
                oTele.Top = tpLabel.Top + totalheight + itmheight;
                oTele.Font = tpPTxt.Font;
                oTele.TextAlign = tpPTxt.TextAlign;
                oTele.Click += new EventHandler(button4_OnOffClick);
                oTele.Tag = vl;

                if (i0 == 0) vl.DisplayValueR = oTele;
                if (i0 == 1) vl.DisplayValueG = oTele;
                if (i0 == 2) vl.DisplayValueB = oTele;
                // Moves the next row down by one label row; itmheight is passed by reference, so
                // the caller's value ends three rows lower, e.g. 3 × 36 = 108 for the sizes above.
                itmheight += lnam.Height + lnam.Margin.Top + lnam.Margin.Bottom;
            }
            // Each control is added to panel3 and to addedControls together, so the shared list
            // matches what is placed on the panel.
            panel3.Controls.Add(vl.OwnerBar);
            addedControls.Add(vl.OwnerBar);
            panel3.Controls.Add(vl.RightArrawR);
            addedControls.Add(vl.RightArrawR);
            panel3.Controls.Add(vl.DisplayValueR);
            addedControls.Add(vl.DisplayValueR);
            panel3.Controls.Add(vl.LeftArrawR);
            addedControls.Add(vl.LeftArrawR);
            panel3.Controls.Add(vl.RightArrawG);
            addedControls.Add(vl.RightArrawG);
            panel3.Controls.Add(vl.DisplayValueG);
            addedControls.Add(vl.DisplayValueG);
            panel3.Controls.Add(vl.LeftArrawG);
            addedControls.Add(vl.LeftArrawG);
            panel3.Controls.Add(vl.RightArrawB);
            addedControls.Add(vl.RightArrawB);
            panel3.Controls.Add(vl.DisplayValueB);
            addedControls.Add(vl.DisplayValueB);
            panel3.Controls.Add(vl.LeftArrawB);
            addedControls.Add(vl.LeftArrawB);

            // The last step sets valueX and valueY to match the driver's current colour.
            dimmerOptions.Add(vl);
            recaculateXYPosition(vl);
            return vl;
        }

        //重設XY 座標
        public void recaculateXYPosition(DimmerBarValues vl) {
            // Inverts the gradient. The smallest channel gives the row, meaning how much white is
            // mixed in, and the ratio between the other two channels' excess over it picks the hue
            // segment and the offset within it. Equal channels carry no hue and are placed at
            // bottom centre.
            if (vl.ValueG == vl.ValueB && vl.ValueG == vl.ValueR) {
                vl.valueX = RGBWidth / 2;
                vl.valueY = RGBHeight;
                return;
            }
            //G最小
            if (vl.ValueG <= vl.ValueB && vl.ValueG <= vl.ValueR) {
                // The early return above stops both differences from being zero at once, so the
                // divisions below always have a non-zero divisor.
                int smlVal0 = vl.ValueR - vl.ValueG;
                int smlVal1 = vl.ValueB - vl.ValueG;
                float clrBrigh = vl.ValueG / (float)245f;
                vl.valueY = (int)(RGBHeight * clrBrigh);
                // When G is smallest the colour lies where G is 0: segment 5 (blue to magenta)
                // when B leads, otherwise segment 0 (magenta to red). Example: R 254, G 0, B 127
                // with RGBPortion 60 gives smlVal1 127, valueX 60*127/254 = 30 and valueY 0.
                if (smlVal1 > smlVal0) {
                    smlVal0 = smlVal0 * 254 / smlVal1;
                    smlVal1 = 254;
                    vl.valueX = RGBPortion * 5 + ((RGBPortion * smlVal0) / 254);
                } else {
                    smlVal1 = smlVal1 * 254 / smlVal0;
                    smlVal0 = 254;
                    vl.valueX = (RGBPortion * (254 - smlVal1) / 254);
                }
            }
            //B最小
            else if (vl.ValueB <= vl.ValueG && vl.ValueB <= vl.ValueR) {
                int smlVal0 = vl.ValueR - vl.ValueB;
                int smlVal1 = vl.ValueG - vl.ValueB;
                float clrBrigh = vl.ValueB / (float)245f;
                vl.valueY = (int)(RGBHeight * clrBrigh);
                // When B is smallest: segment 2 (yellow to green) when G leads, otherwise segment
                // 1 (red to yellow).
                if (smlVal1 > smlVal0) {
                    smlVal0 = smlVal0 * 254 / smlVal1;
                    smlVal1 = 254;
                    vl.valueX = RGBPortion * 2 + ((RGBPortion * (254 - smlVal0)) / 254);
                } else {
                    smlVal1 = smlVal1 * 254 / smlVal0;
                    smlVal0 = 254;
                    vl.valueX = (RGBPortion + ((RGBPortion * smlVal1) / 254));
                }
            }
            //R最小
            else if (vl.ValueR < vl.ValueG && vl.ValueR < vl.ValueB) {
                int smlVal0 = vl.ValueB - vl.ValueR;
                int smlVal1 = vl.ValueG - vl.ValueR;
                float clrBrigh = vl.ValueR / (float)245f;
                vl.valueY = (int)(RGBHeight * clrBrigh);
                // When R is smallest: segment 4 (cyan to blue) when B leads, otherwise segment 3
                // (green to cyan).
                if (smlVal0 > smlVal1) {
                    smlVal1 = smlVal1 * 254 / smlVal0;
                    smlVal0 = 254;
                    vl.valueX = RGBPortion * 4 + ((RGBPortion * (254 - smlVal1)) / 254);
                } else {
                    smlVal0 = smlVal0 * 254 / smlVal1;
                    smlVal1 = 254;
                    vl.valueX = RGBPortion * 3 + ((RGBPortion * smlVal0) / 254);
                }
            } else {
                // Fallback placement, the same as for equal channels.
                vl.valueX = RGBWidth / 2;
                vl.valueY = RGBHeight;
            }
        }
    }
}
