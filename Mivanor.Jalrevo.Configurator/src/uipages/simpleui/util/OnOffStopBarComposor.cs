/*
 * Builds an on/off/stop control row for a scene page: a three-segment bar bitmap, plus four
 * buttons per entry that copy the look of template controls and are wired to this class's
 * handlers. Each new button holds the same DimmerBarValues in its Tag, so every handler gets the
 * row state from the sender, checks the bar type, changes Value, calls the SyncSubOpt delegate and
 * queues a command through BackDaemonDimmer. drawBarByTwoColor paints a knob on a copy of the
 * shared bar bitmap and writes Value into the driver's ArcLevels, which createSceneButtom2 later
 * reads back as the starting Value. The constructor has to run first, because it draws rgbBitMap
 * and sets the geometry fields that the knob drawing and the drag handler depend on.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.config;

using System.Drawing;

namespace mivanor.jalrevo.uipages.simpleui.util {
    /// <summary>
    /// This class construct the drawing area based on the available area
    /// it generates the drag able bar
    /// </summary>
    public class OnOffStopBarComposor {
        /// <summary>
        /// Base bar image drawn once by the bar generators; drawBarByTwoColor copies it for each
        /// knob and never paints on it directly.
        /// </summary>
        public Bitmap rgbBitMap = null;
        private Pen blackBrush = new Pen(Color.Gray, 2);
        /// <summary>
        /// Thin pen that outlines the knob rectangle in drawBarByTwoColor.
        /// </summary>
        private Pen transBrush = new Pen(Color.LightGray, 1);
        /// <summary>
        /// Horizontal pixel offset where the bar starts, half the bitmap height; the drag handler
        /// subtracts it from the mouse X.
        /// </summary>
        public int LeftDistance = 0;
        public int TopDistance = 0;
        /// <summary>
        /// Usable track length, bitmap width minus height; the drag handler splits it into thirds.
        /// </summary>
        public int SliderWidth = 0;

        /// <summary>
        /// Callback signature the owner supplies so it can refresh its dependent options after a
        /// handler changes a bar value.
        /// </summary>
        public delegate void syncSuboptions(DimmerBarValues vl);
        public syncSuboptions SyncSubOpt;
        private Color IconeColor;
        private Label tpLabel = null;
        private Button tpPBox = null;
        private Button tpPLeft = null;
        private Button tpPRight = null;
        private Button tpPTxt = null;
        public SceneDimData groupDimData = null;
        public List<SceneDimData> gearDimData = null;
        private Panel panel3 = null;
        /// <summary>
        /// Replaced by the list passed to the constructor, so controls added here show up in the
        /// caller's list as well.
        /// </summary>
        private List<Control> addedControls = new List<Control>();
        /// <summary>
        /// Replaced by the caller's list; every DimmerBarValues made by createSceneButtom2 is
        /// appended to it.
        /// </summary>
        private List<DimmerBarValues> dimmerOptions = new List<DimmerBarValues>();
        /// <summary>
        /// Constructor
        /// </summary>
        public OnOffStopBarComposor(int expWidth, int expHeight, int boundary, 
            Label label9, Button button1, Button button2, Button button3, Button button4,
            syncSuboptions sync, Color clr, 
            Panel pnl, List<Control> addc, List<DimmerBarValues> dmop) {
            // The label and buttons are templates: only their size, style, font and position are
            // copied onto the controls created per row.
            tpLabel = label9;
            tpPLeft = button1;
            tpPTxt = button2;
            tpPRight = button3;
            tpPBox = button4;
            SyncSubOpt = sync;
            panel3 = pnl;
            addedControls = addc;
            dimmerOptions = dmop;
            // Drawn here so that rgbBitMap and the geometry fields are set before any knob is
            // drawn or any drag event arrives.
            generateOnOffBar(expWidth, expHeight, boundary);
        }


        /// <summary>
        /// Draws a horizontal gradient from black to clr across SliderWidth columns, each a
        /// boundary-high vertical line. For example, with clr red 200 and SliderWidth 100, column
        /// 50 gets red 200*50/100 = 100.
        /// </summary>
        private Bitmap generateDimmingBar(int disWidth, int disHeight, int boundary, Color clr) {
            IconeColor = clr;
            rgbBitMap = new Bitmap(disWidth, disHeight);
            Graphics gx = Graphics.FromImage(rgbBitMap);
            SliderWidth = disWidth - disHeight;
            LeftDistance = disHeight / 2;
            TopDistance = (disHeight - boundary) / 2;
            for (int i = 0; i <= (SliderWidth); i++) {
                Pen blc = new Pen(Color.FromArgb(clr.R * i / SliderWidth, clr.G * i / SliderWidth, clr.B * i / SliderWidth));
                gx.DrawLine(blc, new Point(i + LeftDistance, TopDistance), new Point(i + LeftDistance, TopDistance + boundary));
            }
            gx.Dispose();
            return rgbBitMap;
        }

        /// <summary>
        /// Draws three segments inside a gray frame: black, gray, then white. Example with width
        /// 200, height 40, boundary 10: SliderWidth 160, LeftDistance 20, TopDistance 15, stepProp
        /// 160/3-2 = 51, so the frame starts at x 18, y 13, it is 163 by 14, the black segment
        /// starts at x 20 and the gray one at x 73.
        /// </summary>
        private Bitmap generateOnOffBar(int disWidth, int disHeight, int boundary) {
            
            rgbBitMap = new Bitmap(disWidth, disHeight);
            Graphics gx = Graphics.FromImage(rgbBitMap);
            SliderWidth = disWidth - disHeight;
            LeftDistance = disHeight / 2;
            TopDistance = (disHeight - boundary) / 2;
            int interval = 2;
            // Each segment is one third of the track less a 2-pixel gap.
            int stepProp = (disWidth - disHeight) / 3 - interval;
            SolidBrush pxBlush = new SolidBrush(Color.White);
            SolidBrush onBlush = new SolidBrush(Color.Black);
            SolidBrush grayBlush = new SolidBrush(Color.Gray);
            // The frame is 2 pixels larger on every side than the three segments and their gaps,
            // so it shows as a gray border.
            gx.FillRectangle(grayBlush, new Rectangle(LeftDistance - 2, (disHeight - boundary) / 2 - 2, (stepProp + interval) * 3 + 4, boundary + 4));
            gx.FillRectangle(onBlush, new Rectangle(LeftDistance, (disHeight - boundary) / 2, stepProp, boundary));
            gx.FillRectangle(grayBlush, new Rectangle(LeftDistance + stepProp + interval, (disHeight - boundary) / 2, stepProp, boundary));
            gx.FillRectangle(pxBlush, new Rectangle(LeftDistance + (stepProp + interval) * 2 + interval, (disHeight - boundary) / 2, stepProp, boundary));
            gx.Dispose();

            return rgbBitMap;
        }

        /// <summary>
        /// Returns a new bitmap, so the shared rgbBitMap stays unchanged between redraws. The knob
        /// is 2*bhei wide and its centre is leftArcLen+pc. It spans vertically from a tenth of the
        /// height to a tenth short of the bottom.
        /// </summary>
        public Bitmap drawBarByTwoColor(DimmerBarValues vl, int sceneID, int bhei, Color cl1, Color cl2) {
            Bitmap mobmap = new Bitmap(rgbBitMap);
            Graphics gx = Graphics.FromImage(mobmap);
            int leftArcLen = rgbBitMap.Height / 2;
            int centArcLen = rgbBitMap.Width - rgbBitMap.Height;
            int bheigh = rgbBitMap.Height / 10;

            // Knob position comes from three fixed points out of 255 across the track. With
            // centArcLen 160: Value 0 gives 32*160/255 = 20, Value 255 gives 80, and any other
            // value, including the 254 the handlers set, gives 139.
            int pc = 0;
            if (vl.Value == 0) {
                pc = (32 * centArcLen / 255);
            } else if (vl.Value == 255) {
                pc = 128 * centArcLen / 255;
            } else {
                pc = (223 * centArcLen / 255);
            }
           
            // cl1 marks the off state (Value 0) and cl2 marks every other value.
            SolidBrush bgBlsh = new SolidBrush(vl.Value == 0 ? cl1 : cl2);
            gx.FillRectangle(bgBlsh, new Rectangle(pc + leftArcLen - bhei, bheigh, bhei * 2, rgbBitMap.Height - bheigh * 2));
            gx.DrawRectangle(transBrush, new Rectangle(pc + leftArcLen - bhei, bheigh, bhei * 2, rgbBitMap.Height - bheigh * 2));
            // Clears a bhei-wide band just outside each side of the knob to transparent, from one
            // pixel beyond its outline, for the full knob height.
            for (int i = 0; i < (rgbBitMap.Height - bheigh * 2); i++) {
                for(int j = 0; j < bhei; j ++) {
                    mobmap.SetPixel(pc + leftArcLen - bhei - 1 - j, bheigh + i, Color.Transparent);
                    mobmap.SetPixel(pc + leftArcLen + bhei + 1 + j, bheigh + i, Color.Transparent);
                }
            }
            vl.DisplayValue.Text = "||";
            // Keeps the driver in step with the displayed value; createSceneButtom2 uses ArcLevels
            // as the initial Value of a new row.
            vl.Driver.ArcLevels = vl.Value;
            return mobmap;
        }

        /// <summary>
        /// Starts a drag: WorkState 1 is the flag that allows button4_MouseMove to act.
        /// </summary>
        private void button4_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {

            if (sender != null) {

                if (!(sender is Button)) { return; }
                // Every handler reads the row state from the Tag that createSceneButtom2 set, and
                // ignores controls whose bar is not of the OnOffStop type.
                if (!(((Control)sender).Tag is DimmerBarValues)) { return; }
                DimmerBarValues vl = (DimmerBarValues)((Control)sender).Tag;
                if (vl.Type != DimmerBarValues.DimmerBarType.OnOffStop) { return; }

                vl.WorkState = 1;
            }
        }

        private void button4_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {

            if (sender != null) {

                if (!(sender is Button)) { return; }
                if (!(((Control)sender).Tag is DimmerBarValues)) { return; }
                DimmerBarValues vl = (DimmerBarValues)((Control)sender).Tag;
                if (vl.Type != DimmerBarValues.DimmerBarType.OnOffStop) { return; }
                // The final position is applied while WorkState is still 1; if it were reset
                // first, button4_MouseMove would return before doing anything, and a release
                // without movement would have no effect.
                this.button4_MouseMove(sender, e);
                vl.WorkState = 0;
                // A command is queued only on release, not on each move, so dragging only updates
                // local state and the sync callback.
                BackDaemonDimmer.addCommand(vl.Driver, 0);
            }
        }

        private void button4_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
            
            if (sender != null) {

                if (!(sender is Button)) { return; }
                if (!(((Control)sender).Tag is DimmerBarValues)) { return; }
                DimmerBarValues vl = (DimmerBarValues)((Control)sender).Tag;
                if (vl.Type != DimmerBarValues.DimmerBarType.OnOffStop) { return; }

                if (vl.WorkState != 1) { return; }
                // The X offset is clamped to 0..SliderWidth. With SliderWidth 160, an offset under
                // 53 selects off (0), one over 106 selects 254, and the middle third is a dead
                // zone that changes nothing.
                int curpos = e.X - LeftDistance;
                if (curpos < 0) { curpos = 0; }
                if (curpos > SliderWidth) { curpos = SliderWidth; }

                if(curpos < (SliderWidth / 3)) {
                    // Returns without syncing when the value is already in the target state, so
                    // repeated moves inside one zone fire the callback only once.
                    if (vl.Value == 0) { return;  }
                    vl.Value = 0;
                } else if(curpos > (SliderWidth * 2 / 3)) {
                    // Any positive value already counts as on, so it is kept as it is instead of
                    // being forced to 254.
                    if (vl.Value > 0) { return;  }
                    vl.Value = 254;
                } else {
                    return;
                }

                SyncSubOpt(vl);
            }
        }

        /// <summary>
        /// Left arrow: sets off (0) directly, syncs and queues a command, with no drag state
        /// involved.
        /// </summary>
        private void button4_LeftClick(object sender, EventArgs e) {

            if (sender != null) {

                if (!(sender is Button)) { return; }

                object tag = ((Control)sender).Tag;
                if (!(tag is DimmerBarValues)) { return; }
                DimmerBarValues vl = (DimmerBarValues)tag;
                if (vl.Type != DimmerBarValues.DimmerBarType.OnOffStop) { return; }

                vl.Value = 0;

                SyncSubOpt(vl);
                BackDaemonDimmer.addCommand(vl.Driver, 0);
            }
        }

        /// <summary>
        /// Right arrow: sets 254, the RangeEnd that createSceneButtom2 assigns, then syncs and
        /// queues a command.
        /// </summary>
        private void button4_RightClick(object sender, EventArgs e) {

            if (sender != null) {

                if (!(sender is Button)) { return; }

                object tag = ((Control)sender).Tag;
                if (!(tag is DimmerBarValues)) { return; }
                DimmerBarValues vl = (DimmerBarValues)tag;
                if (vl.Type != DimmerBarValues.DimmerBarType.OnOffStop) { return; }

                vl.Value = 254;
                SyncSubOpt(vl);
                BackDaemonDimmer.addCommand(vl.Driver,  0);
            }
        }

        /// <summary>
        /// Middle button: queues command 26 for the driver and leaves Value and the display
        /// unchanged.
        /// </summary>
        private void button4_OnOffClick(object sender, EventArgs e) {

            if (sender != null) {

                if (!(sender is Button)) { return; }

                object tag = ((Control)sender).Tag;
                if (!(tag is DimmerBarValues)) { return; }
                DimmerBarValues vl = (DimmerBarValues)tag;
                if (vl.Type != DimmerBarValues.DimmerBarType.OnOffStop) { return; }

                BackDaemonDimmer.addCommand(vl.Driver, 26);
            }
        }
        /// <summary>
        /// Scrolling down jumps to RangeFrom and scrolling up jumps to RangeEnd; a command is
        /// queued only when the value actually changes. SyncSubOpt still runs on every wheel event
        /// of a tagged bar, even when Delta is 0.
        /// </summary>
        private void button4_MouseWheel(object sender, MouseEventArgs e) {

            if (sender != null) {

                if (!(sender is Button)) { return; }

                object tag = ((Control)sender).Tag;
                if (!(tag is DimmerBarValues)) { return; }
                DimmerBarValues vl = (DimmerBarValues)tag;
                if (vl.Type != DimmerBarValues.DimmerBarType.OnOffStop) { return; }

                if(e.Delta < 0) {
                    if(vl.Value != vl.RangeFrom) {
                        vl.Value = vl.RangeFrom;
                        BackDaemonDimmer.addCommand(vl.Driver, 0);
                    }
                } else if(e.Delta > 0) {
                    if (vl.Value != vl.RangeEnd) {
                        vl.Value = vl.RangeEnd;
                        BackDaemonDimmer.addCommand(vl.Driver,  0);
                    }
                }
                SyncSubOpt(vl);
                // Setting Handled stops WinForms from applying its default wheel handling to this
                // event.
                if (e is HandledMouseEventArgs) {
                    ((HandledMouseEventArgs)e).Handled = true;
                }
            }
        }

        /// <summary>
        /// Builds one row: a state object plus bar, left, right and middle buttons, all placed at
        /// the same Top. itmheight is passed by ref and grows by one label height with its margins,
        /// so the caller's next call lands one row lower.
        /// </summary>
        public DimmerBarValues createSceneButtom2(int leftoffs, 
            int totalheight, ref int itmheight, Label lnam, 
            UICnfRegion uip, DimmerBarValues.DimmerBarType dtype, int mminx, int sceneID) {
            DimmerBarValues control = new DimmerBarValues();
            control.Region = uip;
            control.Type = dtype;
            control.RangeFrom = 0;
            // This range is overwritten below with 0..254 before any handler can read it.
            control.RangeEnd = 255;
            control.Value = 0;
            // A valid index picks that gear's data; otherwise the group data is used. gearDimData
            // must be set whenever mminx is not negative, because Count is read then.
            if (mminx >= 0 && mminx < gearDimData.Count) {
                control.Driver = gearDimData[mminx];
            } else {
                control.Driver = groupDimData;
            }

            Button Txt = new Button();
            Txt.Size = tpPBox.Size;
            Txt.Margin = tpPBox.Margin;
            Txt.BackColor = tpPBox.BackColor;
            Txt.ForeColor = tpPBox.ForeColor;
            Txt.FlatAppearance.BorderSize = tpPBox.FlatAppearance.BorderSize;
            Txt.BackgroundImageLayout = tpPBox.BackgroundImageLayout;
            Txt.FlatStyle = tpPBox.FlatStyle;
            Txt.FlatAppearance.MouseDownBackColor = tpPBox.FlatAppearance.MouseDownBackColor;
            Txt.FlatAppearance.MouseOverBackColor = tpPBox.FlatAppearance.MouseOverBackColor;

            Txt.TextImageRelation = tpPBox.TextImageRelation;
            // Horizontal position is the template's position plus leftoffs; vertical position is
            // the template label's Top plus both height offsets. The other three buttons follow
            // the same rule.
            Txt.Left = tpPBox.Left + leftoffs;
            Txt.Top = tpLabel.Top + totalheight + itmheight;

            control.RangeFrom = 0;
            control.RangeEnd = 254;
            // Driver must be non-null at this point; the row starts at the level last stored by
            // drawBarByTwoColor.
            control.Value = control.Driver.ArcLevels;

            // The Tag is the only link from a button to its state, which is why every handler
            // checks and casts it.
            Txt.Tag = control;
            Txt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button4_MouseDown);
            Txt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button4_MouseUp);
            Txt.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button4_MouseMove);
            Txt.MouseWheel += new System.Windows.Forms.MouseEventHandler(button4_MouseWheel);
            control.OwnerBar = Txt;

            Button PLeft = new Button();
            PLeft.Size = tpPLeft.Size;
            PLeft.Margin = tpPLeft.Margin;
            PLeft.BackColor = tpPLeft.BackColor;
            PLeft.ForeColor = tpPLeft.ForeColor;
            PLeft.FlatAppearance.BorderSize = tpPLeft.FlatAppearance.BorderSize;
            PLeft.BackgroundImageLayout = tpPLeft.BackgroundImageLayout;
            PLeft.FlatStyle = tpPLeft.FlatStyle;
            PLeft.FlatAppearance.MouseDownBackColor = tpPLeft.FlatAppearance.MouseDownBackColor;
            PLeft.FlatAppearance.MouseOverBackColor = tpPLeft.FlatAppearance.MouseOverBackColor;

            PLeft.TextImageRelation = tpPLeft.TextImageRelation;
            PLeft.Left = tpPLeft.Left + leftoffs;
            PLeft.Top = tpLabel.Top + totalheight + itmheight;

            PLeft.Font = tpPLeft.Font;
            PLeft.TextAlign = tpPLeft.TextAlign;

            PLeft.Text = tpPLeft.Text;
            PLeft.Click += new System.EventHandler(this.button4_LeftClick);
            PLeft.Tag = control;
            control.LeftArraw = PLeft;

            Button PRight = new Button();
            PRight.Size = tpPRight.Size;
            PRight.Margin = tpPRight.Margin;
            PRight.BackColor = tpPRight.BackColor;
            PRight.ForeColor = tpPRight.ForeColor;
            PRight.FlatAppearance.BorderSize = tpPRight.FlatAppearance.BorderSize;
            PRight.BackgroundImageLayout = tpPRight.BackgroundImageLayout;
            PRight.FlatStyle = tpPRight.FlatStyle;
            PRight.FlatAppearance.MouseDownBackColor = tpPRight.FlatAppearance.MouseDownBackColor;
            PRight.FlatAppearance.MouseOverBackColor = tpPRight.FlatAppearance.MouseOverBackColor;

            PRight.TextImageRelation = tpPRight.TextImageRelation;
            PRight.Left = tpPRight.Left + leftoffs;
            PRight.Top = tpLabel.Top + totalheight + itmheight;

            PRight.Font = tpPRight.Font;
            PRight.TextAlign = tpPRight.TextAlign;

            PRight.Text = tpPRight.Text;
            PRight.Click += new System.EventHandler(this.button4_RightClick);
            PRight.Tag = control;
            control.RightArraw = PRight;

            Button OnOff = new Button();
            OnOff.Size = tpPTxt.Size;
            OnOff.Margin = tpPTxt.Margin;
            OnOff.BackColor = tpPTxt.BackColor;
            OnOff.ForeColor = tpPTxt.ForeColor;
            OnOff.FlatAppearance.BorderSize = tpPTxt.FlatAppearance.BorderSize;
            OnOff.BackgroundImageLayout = tpPTxt.BackgroundImageLayout;
            OnOff.FlatStyle = tpPTxt.FlatStyle;
            OnOff.FlatAppearance.MouseDownBackColor = tpPTxt.FlatAppearance.MouseDownBackColor;
            OnOff.FlatAppearance.MouseOverBackColor = tpPTxt.FlatAppearance.MouseOverBackColor;

            OnOff.TextImageRelation = tpPTxt.TextImageRelation;
            OnOff.Left = tpPTxt.Left + leftoffs;
            OnOff.Top = tpLabel.Top + totalheight + itmheight;

            OnOff.Font = tpPTxt.Font;
            OnOff.TextAlign = tpPTxt.TextAlign;

            // Its text is not copied from the template; drawBarByTwoColor sets it through
            // DisplayValue.
            OnOff.Click += new EventHandler(button4_OnOffClick);
            OnOff.Tag = control;
            control.DisplayValue = OnOff;

            // Each control is added both to the panel and to the shared addedControls list, in the
            // order bar, right, middle, left.
            panel3.Controls.Add(control.OwnerBar);
            addedControls.Add(control.OwnerBar);

            panel3.Controls.Add(control.RightArraw);
            addedControls.Add(control.RightArraw);
            panel3.Controls.Add(control.DisplayValue);
            addedControls.Add(control.DisplayValue);
            panel3.Controls.Add(control.LeftArraw);
            addedControls.Add(control.LeftArraw);
            itmheight += (lnam.Height + lnam.Margin.Top + lnam.Margin.Bottom);

            // The row is appended to the shared list before it is returned.
            dimmerOptions.Add(control);
            return control;
        }

    }

    /// <summary>
    /// Per-target scene data: the UI region, the DALI gear and its DT8 color state, plus the arc
    /// level that the bar reads and writes.
    /// </summary>
    public class SceneDimData {
        public UICnfRegion UIRegion;
        public DALI102Gear Driver;
        public DALI209ColorOutputState DT8 = new DALI209ColorOutputState();
        /// <summary>
        /// Starts at 0, which createSceneButtom2 shows as off until drawBarByTwoColor stores
        /// another value.
        /// </summary>
        public int ArcLevels = 0;
    }
}
