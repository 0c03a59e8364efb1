/*
 * Builds a horizontal gradient slider image and rows of buttons that edit the dimming level or one
 * colour channel of SceneDimData drivers. The constructor draws the base gradient once. That fixes
 * SliderWidth and LeftDistance, which both the thumb drawing and the mouse-to-value mapping depend
 * on. createSceneButtom2 clones the four template buttons into a new row, binds them to one
 * DimmerBarValues through their Tag, and wires the mouse, wheel and click handlers. The
 * value-changing handlers keep the value inside its range, call the SyncSubOpt callback and queue
 * a step command through BackDaemonDimmer. drawBarByColor paints a value onto a copy of the
 * gradient and writes that value back to the driver.
 */
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.uipages.simpleui.util
{
    /// <summary>
    /// 绘制滑动条控件，处理滑动条相关的响应事件
    /// 该版本有如下几个不足
    ///    1 没有实现滑动条随输入浮动，需要用户自己指定浮动框跟随;
    ///    2 只能生成静态控件高度的图片条，即，图片条的实际显示高度总是和静态控件的高度相同;
    ///      这样的设定使得静态控件的拉伸或缩小不会让图片条变形，只是显示时拉伸，因此控件的offset 属性必须设置为0;
    ///    3 滑动条的表现只是两边增衰，控件总是居中，而不能表现为上下增减的形式，因此只能是水平滑动条;
    ///      这样的限制确保控件不会被遮挡，如果提供上下增减，需要确保不能被遮挡或者规定96X96的安装方式。
    ///      
    /// 输入生成类：响应工作状态变化启动滑动条，并将滑动值转换为控制命令;
    /// 输出响应类：用服务数据正序化控件;
    /// </summary>
    public class SliderBarComposor
    {
       /// <summary>
       /// Callback type that the handlers call with the changed DimmerBarValues after every value
       /// change.
       /// </summary>
       public delegate void syncSuboptions(DimmerBarValues vl);

        /// <summary>
        /// Base gradient that drawBarByColor copies on every redraw, so each thumb is drawn on a
        /// clean bar and earlier thumbs never accumulate.
        /// </summary>
        public Bitmap rgbBitMap;   // 滑动条位图
        private Color IconeColor;
        // 滑动条控件定义
        private Label tpLabel;
        /// <summary>
        /// Template controls supplied by the caller. initDimmerBarValues binds them directly, and
        /// createSceneButtom2 copies their size, styling and position for each new row.
        /// </summary>
        private Button tpPBox;
        private Button tpPLeft;
        private Button tpPRight;
        private Button tpPTxt;
        /// <summary>
        /// Outline pen for the thumb rectangle drawn in drawBarByColor.
        /// </summary>
        private Pen transBrush = new Pen(ColorUtil.DimBarBorder, 1);
        /// <summary>
        /// Both lists are replaced in the constructor by the caller's own list objects, so rows and
        /// controls added later are visible to the caller.
        /// </summary>
        private List<Control> addedControls = new List<Control>();
        private List<DimmerBarValues> dimmerOptions = new List<DimmerBarValues>();
        /// <summary>
        /// Set by generateDimmingBar. LeftDistance is the x where the gradient starts, TopDistance
        /// is the top of the gradient band, and SliderWidth is the number of pixel steps between
        /// the two rounded ends.
        /// </summary>
        public int LeftDistance;
        public int TopDistance;
        public int SliderWidth;
        public syncSuboptions SyncSubOpt;

        // group driver;
        public SceneDimData groupDimData;
        /// <summary>
        /// Per-gear drivers, indexed by the mminx argument of createSceneButtom2.
        /// </summary>
        public List<SceneDimData> gearDimData;
        private Panel panel3;

        // 编排
        public SliderBarComposor(int expWidth, int expHeight, int boundary,
                                  Label label9, Button button1, Button button2, Button button3, Button button4, syncSuboptions sync, 
                                  Color clr, Panel pnl, List<Control> addc, List<DimmerBarValues> dmop)
        {
            // Parameter roles: label9 is the vertical anchor, button1 the decrement arrow, button2
            // the value/toggle text, button3 the increment arrow and button4 the slider bar.
            tpLabel = label9;  tpPLeft = button1;  tpPTxt  = button2;  tpPRight = button3;  tpPBox = button4;
            // Handlers call this delegate directly with no null check, so sync must be non-null.
            SyncSubOpt = sync;
            panel3 = pnl;
            addedControls = addc;
            dimmerOptions = dmop;
            // Drawing here, before any handler can run, makes sure SliderWidth and LeftDistance
            // are set before the mouse mapping divides by SliderWidth.
            generateDimmingBar(expWidth, expHeight, boundary, clr);
        }

        // 生成光效图
        private Bitmap generateDimmingBar(int disWidth, int disHeight, int boundary, Color clr)
        {
            IconeColor = clr;
            rgbBitMap = new Bitmap(disWidth, disHeight);
            Graphics g = Graphics.FromImage(rgbBitMap);
            // Example: disWidth 200, disHeight 40, boundary 20 gives SliderWidth 160, LeftDistance
            // 20 and TopDistance 10. disWidth must exceed disHeight so that SliderWidth is
            // positive for the divisions below.
            SliderWidth = disWidth - disHeight;  // 减掉两个圆弧的空间
            LeftDistance = (disHeight) / 2;
            TopDistance = (disHeight - boundary) / 2;
            // Each of the SliderWidth+1 columns scales every channel by i/SliderWidth. Column 0 is
            // black and column 160 is the full colour clr, giving a dark-to-bright ramp between
            // the two end caps.
            for (int i = 0; i <= SliderWidth; i++)
            {
                Pen p = new Pen(System.Drawing.Color.FromArgb((IconeColor.R * i) / SliderWidth, (IconeColor.G * i) / SliderWidth, (IconeColor.B * i) / SliderWidth));
                g.DrawLine(p, new Point(LeftDistance + i, TopDistance), new Point(LeftDistance + i, TopDistance + boundary));
            }
            g.Dispose();
            return rgbBitMap;
        }

        // 将数值转化为图像，并生成显示
        public void drawBarByColor(DimmerBarValues vl, int sceneID, int bhei)
        {
            // Draws on a copy so that rgbBitMap stays the unmodified gradient.
            Bitmap buffBox = new Bitmap(rgbBitMap);
            Graphics gts = Graphics.FromImage(buffBox);
            // half is the thumb's left origin. It equals LeftDistance when the height is even.
            // topdis leaves a tenth of the height free above and below the thumb.
            int half = rgbBitMap.Height / 2;
            int topdis = (rgbBitMap.Height / 10);
            // 转换
            int unitVal = vl.Value;
            // Values above 254 are drawn as the empty position 0.
            if (unitVal > 254)
                unitVal = 0;
            // The position is always scaled over 0..254, whatever the bar's RangeEnd. Example:
            // value 127 with SliderWidth 160 gives intensity 127 and thumbOffset 80.
            int intensity = unitVal * 255 / 254;
            int thumbOffset = unitVal * SliderWidth / 254;
            if (intensity > 255)
                intensity = 255;
            if (intensity < 0)
                intensity = 0;
            var red = intensity * IconeColor.R / 255;
            var blue = intensity * IconeColor.B / 255;
            var green = intensity * IconeColor.G / 255;
            // The thumb is filled with clr dimmed to the current intensity. It is 2*bhei wide,
            // centred at thumbOffset+half, and spans the height minus topdis at each edge.
            SolidBrush br = new SolidBrush(Color.FromArgb(red, green, blue));
            // 填充
            gts.FillRectangle(br, new Rectangle(thumbOffset + half - bhei, topdis, bhei * 2 , (rgbBitMap.Height - topdis  * 2)));
            gts.DrawRectangle(transBrush, new Rectangle(thumbOffset + half - bhei, topdis, bhei * 2, (rgbBitMap.Height - topdis * 2)));
            // Blanks a bhei-wide strip just outside each side of the thumb. x walks the rows and y
            // the columns outward, leaving a transparent gap around the thumb.
            for (int x = 0; x < rgbBitMap.Height - topdis * 2; x++)
            {
                for (int y = 0; y < bhei; y++)
                {
                    buffBox.SetPixel(thumbOffset + half - bhei - 1 - y, topdis + x, Color.Transparent);
                    buffBox.SetPixel(thumbOffset + half + bhei + 1 + y, topdis + x, Color.Transparent);
                }
            }
            // 刷新并显示
            vl.OwnerBar.BackgroundImage = buffBox;

            // Dimmer rows get their percentage from DALI102Gear.getDimmingPercentage. Colour rows
            // use a linear percentage. Both use three formats: exactly "100.0%" at 100 or more,
            // two decimals from 10, otherwise three decimals.
            if (vl.Type == DimmerBarValues.DimmerBarType.Dimmer)
            {
                var dimPercent = DALI102Gear.getDimmingPercentage(vl.Value);
                if (dimPercent >= 100)
                    vl.DisplayValue.Text = "100.0%";
                else if (dimPercent >= 10)
                    vl.DisplayValue.Text = dimPercent.ToString("0.00")+"%";
                else vl.DisplayValue.Text = dimPercent.ToString("0.000") + "%";
                // Writes the shown value back to the driver, so drawing also updates the stored
                // level.
                if (vl.Driver != null)
                    vl.Driver.ArcLevels = vl.Value;
            }
            else
            {
                // Colour values are clamped to 0..254 in place, so the clamped value also reaches
                // the driver.
                if (vl.Value < 0) vl.Value = 0;
                if (vl.Value > 254) vl.Value = 254;
                // Example: value 127 gives 50.00%, and value 10 gives 3.937%.
                var dimPercent = vl.Value / 254.0 * 100.0;
                if (dimPercent >= 100)
                    vl.DisplayValue.Text = "100.0%";
                else if (dimPercent >= 10)
                    vl.DisplayValue.Text = dimPercent.ToString("0.00") + "%";
                else vl.DisplayValue.Text = dimPercent.ToString("0.000") + "%";
                // 特别干预
                if (vl.Driver != null)
                {
                    // The channel index is Type minus Red. The colour members of DimmerBarType
                    // must therefore stay in the same order as DALI209ColorOutputState.ColorIndex.
                    vl.Driver.DT8.setRGBWAF(vl.Value, (DALI209ColorOutputState.ColorIndex)(vl.Type - DimmerBarValues.DimmerBarType.Red));
                    // Marks the driver's colour output as RGBWAF after a channel write.
                    vl.Driver.DT8.OutputColorType = (short)DALI209Color.COLOR_TYPE_RGBWAF;   // 与1.01一致
                }
            }
        }


        /// <summary>
        /// Starts a drag. button4_MouseMove only acts while WorkState is 1.
        /// </summary>
        public void button4_MouseDown(object sender, MouseEventArgs e)
        {
            DimmerBarValues vl = (DimmerBarValues)((Control)sender).Tag;
            vl.WorkState = 1;
        }
        // 鼠标释放
        public void button4_MouseUp(object sender, MouseEventArgs e)
        {
            DimmerBarValues vl = (DimmerBarValues)((Control)sender).Tag;
            // Applies the release position first, because clearing WorkState before this call
            // would make button4_MouseMove ignore it.
            button4_MouseMove(sender, e);
            vl.WorkState = 0;
        }

        // 鼠标拖动
        public void button4_MouseMove(object sender, MouseEventArgs e)
        {
            DimmerBarValues vl = (DimmerBarValues)((Control)sender).Tag;
            // Plain hovering is ignored, so only a drag started by MouseDown changes the value.
            if (vl.WorkState != 1)
                return;
            // 计算滑动点
            int mouseAt = e.X - LeftDistance;  // 处理鼠标位置
            // Clamps to the gradient so that positions over the end caps snap to the range ends.
            if (mouseAt < 0) mouseAt = 0;
            if (mouseAt > SliderWidth) mouseAt = SliderWidth;
            // Maps the pixel position linearly onto RangeFrom..RangeEnd. Example: e.X 100,
            // LeftDistance 20, SliderWidth 160 and range 0..254 give 80*254/160 = 127.
            int absVal = (mouseAt) * (vl.RangeEnd - vl.RangeFrom) / SliderWidth + vl.RangeFrom;
            if (absVal < vl.RangeFrom)
                absVal = vl.RangeFrom;
            if (absVal > vl.RangeEnd) absVal = vl.RangeEnd;
            vl.Value = absVal;
            // Notifies the owner first, then queues a step command for the bound driver.
            SyncSubOpt(vl);
            BackDaemonDimmer.addCommand(vl.Driver, Behaviour.StepLogDimmerCommand.CMD_STEP);
        }
        /// <summary>
        /// Decrement arrow. The sender and its Tag are type-checked, so the method ignores sources
        /// that are not bound buttons.
        /// </summary>
        public void button4_LeftClick(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            if (!(sender is Button))
                return;
            Control ct = (Control)sender;
            object ob = ct.Tag;
            if (!(ob is DimmerBarValues))
                return;
            DimmerBarValues vl = (DimmerBarValues)ob;
            // Steps down by one, then clamps on both sides. A value that was already above
            // RangeEnd is therefore pulled down to RangeEnd.
            vl.Value--;
            if (vl.Value > vl.RangeEnd) vl.Value = vl.RangeEnd;
            if (vl.Value < vl.RangeFrom) vl.Value = vl.RangeFrom;
            SyncSubOpt(vl);
            BackDaemonDimmer.addCommand(vl.Driver, Behaviour.StepLogDimmerCommand.CMD_STEP);
        }

        /// <summary>
        /// Increment arrow, mirroring button4_LeftClick.
        /// </summary>
        public void button4_RightClick(object sender, System.EventArgs e)
        {
            if (sender == null)
                return;
            if (!(sender is Button))
                return;
            Control ct = (Control)sender;
            object ob = ct.Tag;
            if (!(ob is DimmerBarValues))
                return;
            DimmerBarValues vl = (DimmerBarValues)ob;
            vl.Value++;
            if (vl.Value > vl.RangeEnd) vl.Value = vl.RangeEnd;
            if (vl.Value < vl.RangeFrom) vl.Value = vl.RangeFrom;
            SyncSubOpt(vl);
            BackDaemonDimmer.addCommand(vl.Driver, Behaviour.StepLogDimmerCommand.CMD_STEP);
        }

        /// <summary>
        /// The value/text button works as an on/off toggle between the two range ends.
        /// </summary>
        public void button4_OnOffClick(object sender, System.EventArgs e)
        {
            if (sender == null)
                return;
            if (!(sender is Button))
                return;
            Control ct = (Control)sender;
            object ob = ct.Tag;
            if (!(ob is DimmerBarValues))
                return;
            DimmerBarValues vl = (DimmerBarValues)ob;
            // At either end the value jumps to the opposite end. In between it goes to RangeEnd at
            // or below the midpoint and to RangeFrom above it. Example: with 0..254 the midpoint
            // is 127, so 100 becomes 254 and 200 becomes 0.
            int half = (vl.RangeEnd + vl.RangeFrom) / 2;
            if (vl.Value == vl.RangeFrom)
                vl.Value = vl.RangeEnd;
            else if (vl.Value == vl.RangeEnd)
                vl.Value = vl.RangeFrom;
            else if (vl.Value <= half)
                vl.Value = vl.RangeEnd;
            else vl.Value = vl.RangeFrom;
            SyncSubOpt(vl);
            BackDaemonDimmer.addCommand(vl.Driver, Behaviour.StepLogDimmerCommand.CMD_STEP);
        }

        public void button4_MouseWheel(object sender, MouseEventArgs e)
        {
            if (sender == null)
                return;
            if (!(sender is Button))
                return;
            Control ct = (Control)sender;
            object ob = ct.Tag;
            if (!(ob is DimmerBarValues))
                return;
            DimmerBarValues vl = (DimmerBarValues)ob;
            // Each wheel event moves exactly one step, whatever the size of Delta. A Delta of zero
            // changes nothing but still queues the command and calls the callback.
            if (e.Delta > 0)
            {
                vl.Value ++;
                if (vl.Value > vl.RangeEnd)
                    vl.Value = vl.RangeEnd;
            }
            else if (e.Delta < 0)
            {
                vl.Value --;
                if (vl.Value < vl.RangeFrom)
                    vl.Value = vl.RangeFrom;
            }

            // Here the command is queued before SyncSubOpt is called.
            BackDaemonDimmer.addCommand(vl.Driver, Behaviour.StepLogDimmerCommand.CMD_STEP);
            SyncSubOpt(vl);
            // Marking the event handled stops the wheel from also scrolling the containing
            // control.
            if (e is HandledMouseEventArgs hMouseEventArgs)
            {
                hMouseEventArgs.Handled = true;
            }

        }
    
        // 初始化主滑动条驱动控件体
        public DimmerBarValues initDimmerBarValues(UICnfRegion uip, DimmerBarValues.DimmerBarType dtype,int sceneID)
        {
            // Binds the template controls themselves to a new value object on the group driver. No
            // event handlers are attached here, and the result is not added to dimmerOptions.
            DimmerBarValues vl = new DimmerBarValues();
            vl.Region = uip;
            vl.Type = dtype;
            vl.RangeFrom = 0;
            vl.RangeEnd = 254;
            vl.Driver = groupDimData;
            if (vl.Driver == null)
            {
                vl.Value = 0;
            }
            else { vl.Value = vl.Driver.ArcLevels; }
            // Every template control carries the same DimmerBarValues in its Tag, which is how the
            // handlers find the value object.
            tpPBox.Tag = vl;
            vl.OwnerBar = tpPBox;
            tpPLeft.Tag = vl;
            vl.LeftArraw = tpPLeft;
            tpPTxt.Tag = vl;
            vl.DisplayValue = tpPTxt;
            tpPRight.Tag = vl;
            vl.RightArraw = tpPRight;
            return vl;
        }

        // 生成场景数据
        public DimmerBarValues createSceneButtom2(int leftoffs, int totalheight, ref int itmheight, Label lnam, 
            UICnfRegion uip,
          DimmerBarValues.DimmerBarType dtype, int mminx, int sceneID)
        {
            // Builds one row bound to a new DimmerBarValues, adds it to the panel, advances
            // itmheight for the next row and records the value object in dimmerOptions.
            DimmerBarValues vl = new DimmerBarValues();
            vl.Region = uip;
            vl.Type = dtype;
            vl.RangeFrom = 0;
            vl.RangeEnd = 254;
            vl.Value = 0;
            // Uses the gear driver at mminx when that index is valid, otherwise the group driver.
            // For example, mminx -1 or mminx equal to the list count falls back to groupDimData.
            if (gearDimData != null && mminx >= 0 && mminx < gearDimData.Count)
            {
                vl.Driver = gearDimData[mminx];
            }
            else {
                vl.Driver = groupDimData;
            }

            // 定义滑动条状体
            Button tpPBax = new Button();
            // Each new button copies the template's look. Its left edge is shifted by leftoffs,
            // and its top is the anchor label's top plus totalheight and the rows already placed.
            tpPBax.Size = tpPBox.Size;
            tpPBax.Margin = tpPBox.Margin;
            tpPBax.BackColor = tpPBox.BackColor;
            tpPBax.ForeColor = tpPBox.ForeColor;
            tpPBax.FlatAppearance.BorderSize = tpPBox.FlatAppearance.BorderSize;
            tpPBax.BackgroundImageLayout = tpPBox.BackgroundImageLayout;
            tpPBax.FlatStyle = tpPBox.FlatStyle;
            tpPBax.FlatAppearance.MouseDownBackColor = tpPBox.FlatAppearance.MouseDownBackColor;
            tpPBax.FlatAppearance.MouseOverBackColor = tpPBox.FlatAppearance.MouseOverBackColor;
            tpPBax.TextImageRelation = tpPBox.TextImageRelation;
            tpPBax.Left = tpPBox.Left + leftoffs;
            tpPBax.Top = tpLabel.Top + totalheight + itmheight;
            // Dimmer rows take their upper bound from the region's UIDimLevelMax, capped at 254,
            // and start from the driver's ArcLevels.
            if (dtype == DimmerBarValues.DimmerBarType.Dimmer)
            {
                vl.RangeFrom = 0;
                vl.RangeEnd =uip.SimpleUI.UIDimLevelMax;
                if (vl.RangeEnd > 254)
                    vl.RangeEnd = 254;   // 减少灯光的残差反馈
                if (vl.Driver != null) vl.Value = vl.Driver.ArcLevels;
            }
            else if (dtype == DimmerBarValues.DimmerBarType.Red)
            {
                vl.RangeFrom = 0;
                vl.RangeEnd = 254;
                // Colour rows always span 0..254 and start from the matching RGBWAF channel of the
                // driver. Without a driver the value stays 0.
                if (vl.Driver != null) vl.Value = vl.Driver.DT8.getRGBWAF(DALI209ColorOutputState.ColorIndex.ColorRed);
            }
            else if (dtype == DimmerBarValues.DimmerBarType.Green)
            {
                vl.RangeFrom = 0;
                vl.RangeEnd = 254;
                if (vl.Driver != null) vl.Value = vl.Driver.DT8.getRGBWAF(DALI209ColorOutputState.ColorIndex.ColorGreen);
            }
            else if (dtype == DimmerBarValues.DimmerBarType.Blue)
            {
                vl.RangeFrom = 0;
                vl.RangeEnd = 254;
                if (vl.Driver != null) vl.Value = vl.Driver.DT8.getRGBWAF(DALI209ColorOutputState.ColorIndex.ColorBlue);
            }
            else if (dtype == DimmerBarValues.DimmerBarType.White)
            {
                vl.RangeFrom = 0;
                vl.RangeEnd = 254;
                if (vl.Driver != null) vl.Value = vl.Driver.DT8.getRGBWAF(DALI209ColorOutputState.ColorIndex.ColorWhite);
            }
            else if (dtype == DimmerBarValues.DimmerBarType.Amber)
            {
                vl.RangeFrom = 0;
                vl.RangeEnd = 254;
                if (vl.Driver != null) vl.Value = vl.Driver.DT8.getRGBWAF(DALI209ColorOutputState.ColorIndex.ColorAmber);
            }
            else if (dtype == DimmerBarValues.DimmerBarType.FreeC)
            {
                vl.RangeFrom = 0;
                vl.RangeEnd = 254;
                if (vl.Driver != null) vl.Value = vl.Driver.DT8.getRGBWAF(DALI209ColorOutputState.ColorIndex.ColorFree);
            }
            // Only the slider bar receives drag and wheel handling. The arrows and the text button
            // are wired to click handlers below.
            tpPBax.Tag = vl;
            tpPBax.MouseDown += button4_MouseDown;
            tpPBax.MouseUp += button4_MouseUp;
            tpPBax.MouseMove += button4_MouseMove;
            tpPBax.MouseWheel += button4_MouseWheel;
            vl.OwnerBar = tpPBax;

            Button tpPLft = new Button();
            tpPLft.Size = tpPLeft.Size;
            tpPLft.Margin = tpPLeft.Margin;
            tpPLft.BackColor = tpPLeft.BackColor;
            tpPLft.ForeColor = tpPLeft.ForeColor;
            tpPLft.FlatAppearance.BorderSize = tpPLeft.FlatAppearance.BorderSize;
            tpPLft.BackgroundImageLayout = tpPLeft.BackgroundImageLayout;
            tpPLft.FlatStyle = tpPLeft.FlatStyle;
            tpPLft.FlatAppearance.MouseDownBackColor = tpPLeft.FlatAppearance.MouseDownBackColor;
            tpPLft.FlatAppearance.MouseOverBackColor = tpPLeft.FlatAppearance.MouseOverBackColor;
            tpPLft.TextImageRelation = tpPLeft.TextImageRelation;
            tpPLft.Left = tpPLeft.Left + leftoffs;
            tpPLft.Top = tpLabel.Top + totalheight + itmheight;
            tpPLft.Font = tpPLeft.Font;
            tpPLft.TextAlign = tpPLeft.TextAlign;
            tpPLft.Text = tpPLeft.Text;
            tpPLft.Click += button4_LeftClick;
            tpPLft.Tag = vl;
            vl.LeftArraw = tpPLft;

            Button tpPRit = new Button();
            tpPRit.Size = tpPRight.Size;
            tpPRit.Margin = tpPRight.Margin;
            tpPRit.BackColor = tpPRight.BackColor;
            tpPRit.ForeColor = tpPRight.ForeColor;
            tpPRit.FlatAppearance.BorderSize = tpPRight.FlatAppearance.BorderSize;
            tpPRit.BackgroundImageLayout = tpPRight.BackgroundImageLayout;
            tpPRit.FlatStyle = tpPRight.FlatStyle;
            tpPRit.FlatAppearance.MouseDownBackColor = tpPRight.FlatAppearance.MouseDownBackColor;
            tpPRit.FlatAppearance.MouseOverBackColor = tpPRight.FlatAppearance.MouseOverBackColor;
            tpPRit.TextImageRelation = tpPRight.TextImageRelation;
            tpPRit.Left = tpPRight.Left + leftoffs;
            tpPRit.Top = tpLabel.Top + totalheight + itmheight;
            tpPRit.Font = tpPRight.Font;
            tpPRit.TextAlign = tpPRight.TextAlign;
            tpPRit.Text = tpPRight.Text;
            tpPRit.Click += button4_RightClick;
            tpPRit.Tag = vl;
            vl.RightArraw = tpPRit;

            Button tpPTxei = new Button();
            tpPTxei.Size = tpPTxt.Size;
            tpPTxei.Margin = tpPTxt.Margin;
            tpPTxei.BackColor = tpPTxt.BackColor;
            tpPTxei.ForeColor = tpPTxt.ForeColor;
            tpPTxei.FlatAppearance.BorderSize = tpPTxt.FlatAppearance.BorderSize;
            tpPTxei.BackgroundImageLayout = tpPTxt.BackgroundImageLayout;
            tpPTxei.FlatStyle = tpPTxt.FlatStyle;
            tpPTxei.FlatAppearance.MouseDownBackColor = tpPTxt.FlatAppearance.MouseDownBackColor;
            tpPTxei.FlatAppearance.MouseOverBackColor = tpPTxt.FlatAppearance.MouseOverBackColor;
            tpPTxei.TextImageRelation = tpPTxt.TextImageRelation;
            tpPTxei.Left = tpPTxt.Left + leftoffs;
            tpPTxei.Top = tpLabel.Top + totalheight + itmheight;
            tpPTxei.Font = tpPTxt.Font;
            tpPTxei.TextAlign = tpPTxt.TextAlign;
            // The text is not copied from the template, because drawBarByColor writes the
            // percentage into this button.
            tpPTxei.Click += button4_OnOffClick;
            tpPTxei.Tag = vl;
            vl.DisplayValue = tpPTxei;

            // Each control is also recorded in addedControls alongside the panel.
            panel3.Controls.Add(vl.OwnerBar);
            addedControls.Add(vl.OwnerBar);
            panel3.Controls.Add(vl.RightArraw);
            addedControls.Add(vl.RightArraw);
            panel3.Controls.Add(vl.DisplayValue);
            addedControls.Add(vl.DisplayValue);
            panel3.Controls.Add(vl.LeftArraw);
            addedControls.Add(vl.LeftArraw);
            // itmheight is passed by ref and grows by one label height plus its vertical margins.
            // The next call therefore places its row directly below this one.
            itmheight = itmheight + (lnam.Height + lnam.Margin.Top + lnam.Margin.Bottom);

            dimmerOptions.Add(vl);
            return vl;
        }

    }
}
