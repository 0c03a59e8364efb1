/*
 * Edits the circadian lighting settings held in a UICnfAdvCtrl_CircadianLighting object through a
 * WinForms panel. changeWorkingObject stores the gateway and binds the object, adding default
 * feedback entries if they are missing. It then calls updateDALIText, which refills the region
 * tree, the pushbutton instance tree, the behaviour buttons, the feedback colour pickers and the
 * 48 x 12 grid from that object. Each user edit handler writes its change straight back into the
 * same object, and the stopHandleEvents flag keeps code-driven control updates from doing the
 * same. The grid maps to ControlAdditionParameters as a month-major list of 576 text values.
 * Reading a city, or turning the wheel with Ctrl or Alt over a month column, recomputes that list
 * from SunriseSunsetTime through DaylightCCTTable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.configurator.engines.UICtrl;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.objs;
using static mivanor.jalrevo.dali.config.UICnfUserInputControls;

namespace mivanor.jalrevo.configurator.engines.advfeat
{
    /// <summary>
    /// Settings panel for the circadian lighting control: a 48 x 12 table of colour temperatures,
    /// the regions it applies to, the pushbutton inputs and the indicator feedback colours. Edits
    /// are written straight into the selected UICnfAdvCtrl_CircadianLighting object.
    /// </summary>
    public class AdvanceFeature_CircadianCCT : System.Windows.Forms.UserControl, LanguagChangable
    {
        /// <summary>
        /// The three group boxes handed to gboxReoder in the constructor.
        /// </summary>
        private GroupBox[] groupBoxs = null;
        private GroupBoxReorder gboxReoder; // Reorder Groupboxes to expected loaction

        /// <summary>
        /// Step labels of the activated red, green and blue rows. Index i is the label showing step
        /// i, so a step value selects its label directly in setLabelHighLight.
        /// </summary>
        private System.Windows.Forms.Label[] FBACReds = null;
        private System.Windows.Forms.Label[] FBACGreens = null;
        private System.Windows.Forms.Label[] FBACBlues = null;
        /// <summary>
        /// The same arrangement for the inactivated rows.
        /// </summary>
        private System.Windows.Forms.Label[] FBIAReds = null;
        private System.Windows.Forms.Label[] FBIAGreens = null;
        private System.Windows.Forms.Label[] FBIABlues = null;

        /// <summary>
        /// True while code, not the user, is changing controls. Guarded handlers return early so
        /// these updates do not write back into selCtrl.
        /// </summary>
        private bool stopHandleEvents;
        /// <summary>
        /// Set by changeWorkingObject before anything reads it. updateDALIText uses its regions,
        /// its channels and its UI configuration.
        /// </summary>
        private MivanorGateway gateway;
        /// <summary>
        /// The object every handler edits. It is null until a control is bound, and the guarded
        /// handlers then return early.
        /// </summary>
        private UICnfAdvCtrl_CircadianLighting selCtrl;
        /// <summary>
        /// Set by updateDALIText to the instance of a checked node that it selects in the instance
        /// tree.
        /// </summary>
        private DALI103InputInstance selectedInst;
        /// <summary>
        /// Index into gateway.Channels, which also gives the channel letter in instance labels.
        /// </summary>
        private int workingChannel;

        /// <summary>
        /// Index 0 is the inactivated swatch and index 1 the activated one, matching the Feedbacks
        /// indexes.
        /// </summary>
        private System.Windows.Forms.Label[] ColorLabel = new System.Windows.Forms.Label[2];
        /// <summary>
        /// Index 0 is fbInALv and index 1 is fbOnLv, the same order as ColorLabel and the Feedbacks
        /// entries.
        /// </summary>
        private System.Windows.Forms.ComboBox[] FeedbackLv = new System.Windows.Forms.ComboBox[2];
        /// <summary>
        /// Index 0 holds the inactivated label sets and index 1 the activated ones, each ordered
        /// red, green, blue.
        /// </summary>
        private System.Windows.Forms.Label[][][] FeedbaclCL = new System.Windows.Forms.Label[2][][];


        private ComboBox[] action1 = new System.Windows.Forms.ComboBox[1];
        /// <summary>
        /// Each component is a step 0..3 as picked on the colour labels.
        /// </summary>
        private int[] ActColor = new int[3];        // R, G, B
        /// <summary>
        /// Inactivated R, G, B steps, written to Feedbacks[0]; ActColor feeds Feedbacks[1] in the
        /// same way.
        /// </summary>
        private int[] InactColor = new int[3];       // R, G, B

        /// <summary>
        /// Builds the fixed parts of the panel once: the label arrays, the 0..255 level lists, the
        /// group box reorder, the 48 time rows and the city list. No working object is bound yet,
        /// so selCtrl stays null until changeWorkingObject is called.
        /// </summary>
        public AdvanceFeature_CircadianCCT()
        {
            InitializeComponent();

            // Runs before the city combo is filled below, because it may replace entries of
            // DaylightCCTTable.OPTION_LIST with translated names.
            changeLanguageTextAtPost();

            // Handlers stay inactive until the constructor has finished filling the controls.
            this.stopHandleEvents = true;

            // label4 shows the inactivated colour and label3 the activated one.
            this.ColorLabel = new System.Windows.Forms.Label[2] { label4, label3 };
            // Each array lists one row's labels by step 0..3, matching the step digit in their
            // Tags, so a step value indexes its label.
            this.FBACReds = new System.Windows.Forms.Label[4] { this.FBACred0, this.FBACred1, this.FBACred2, this.FBACred3 };
            this.FBACGreens = new System.Windows.Forms.Label[4] { this.FBACgreen0, this.FBACgreen1, this.FBACgreen2, this.FBACgreen3 };
            this.FBACBlues = new System.Windows.Forms.Label[4] { this.FBACblue0, this.FBACblue1, this.FBACblue2, this.FBACblue3 };
            this.FBIAReds = new System.Windows.Forms.Label[4] { this.FBIAred0, this.FBIAred1, this.FBIAred2, this.FBIAred3 };
            this.FBIAGreens = new System.Windows.Forms.Label[4] { this.FBIAgreen0, this.FBIAgreen1, this.FBIAgreen2, this.FBIAgreen3 };
            this.FBIABlues = new System.Windows.Forms.Label[4] { this.FBIAblue0, this.FBIAblue1, this.FBIAblue2, this.FBIAblue3 };

            // Both lists are filled below with the same 256 levels.
            this.FeedbackLv = new System.Windows.Forms.ComboBox[2] { fbInALv, fbOnLv };
            this.FeedbaclCL[0] = new Label[3][] { this.FBIAReds, this.FBIAGreens, this.FBIABlues };
            this.FeedbaclCL[1] = new Label[3][] { this.FBACReds, this.FBACGreens, this.FBACBlues };

            // Item i is the text of i, so a combo's SelectedIndex equals the level 0..255 and is
            // stored directly.
            string[] LEVELS = new string[256];
            for (int i = 0; i < 256; i++)
            {
                LEVELS[i] = i.ToString();
            }
            fbInALv.Items.AddRange(LEVELS);
            fbOnLv.Items.AddRange(LEVELS);

            // Create a group box reordering object (Must be created last && Must be disposeed first)
            this.groupBoxs = new GroupBox[] { this.gbp2_1, this.gbp2_2, this.gbp2_3 };
            // Only gbp2_1, gbp2_2 and gbp2_3 are passed on; gbp2_4 and gbp2_5 start hidden in
            // their designer settings.
            this.gboxReoder = new GroupBoxReorder(new GroupBox[0], this.panel1, this.components, this.lbFKACT, 1);
            this.gboxReoder.changeGroupBox(this.groupBoxs);

            // The grid is disabled while its rows are rebuilt and enabled again after the last row
            // is added.
            this.hourList.Enabled = false;
            this.hourList.Rows.Clear();

            // One array is refilled for each row: slot 0 takes the time text and slots 1..12 the
            // month values.
            string[] cols = new string[13];
            for (int row = 0; row < 48; row++)
            {
                DataGridViewRow dr = new DataGridViewRow();
                // Every month cell starts at 2700K, the same default updateDALIText shows for
                // slots the list does not hold.
                for (int col = 1; col < 13; col++) cols[col] = "2700K";
                // Row r is the half hour starting at r / 2 hours. Example: row 13 is "6:30" and
                // row 47 is "23:30".
                cols[0] = (row / 2).ToString() + ":" + ((row % 2 == 0) ? "00" : "30");

                dr.CreateCells(this.hourList, cols);
                // Only the time cell gets the window colour here; month cells are coloured later
                // by updateDALIText.
                dr.Cells[0].Style.BackColor = SystemColors.Window;
                this.hourList.Rows.Add(dr);
            }
            this.hourList.Enabled = true;
            // The wheel handler is attached here rather than in InitializeComponent, once per
            // panel.
            this.hourList.MouseWheel += new System.Windows.Forms.MouseEventHandler(onHourMouseWheel);

            this.smpRgns.Items.Clear();
            // Item order must match DaylightCCTTable.OPTION_LIST, because button9_Click passes the
            // selected index straight to it.
            this.smpRgns.Items.AddRange(DaylightCCTTable.OPTION_LIST);

            // From here on, user edits reach the handlers, which still return while selCtrl is
            // null.
            this.stopHandleEvents = false;
        }

        /// <summary>
        /// Membership is decided by the Contains of selCtrl.InputInstance, so selCtrl must already
        /// be set.
        /// </summary>
        private bool isInputInstanceUsed(DALI103InputInstance inst)
        {
            var inputInstances = this.selCtrl.InputInstance;
            return inputInstances.Contains(inst);
        }

        /// <summary>
        /// An out-of-range index clears the selection instead of throwing.
        /// </summary>
        private void setComboboxIndex(ComboBox cb, int inx)
        {
            if ((inx >= 0) && (inx < cb.Items.Count))
            {
                cb.SelectedIndex = inx;
                return;
            }
            cb.SelectedIndex = -1;
        }

        /// <summary>
        /// Negative components are clamped to 0 first. Example: (-2, 0, 0) becomes all zero and
        /// then shows as pure red (255, 0, 0).
        /// </summary>
        private Color createColor(int r, int g, int b)
        {
            if (r < 0) r = 0;
            if (g < 0) g = 0;
            if (b < 0) b = 0;

            int max = (r > g) ? r : g;
            max = (max > b) ? max : b;
            if (max == 0)
            {
                max = 1;
                r = 1;
            }
            // Scales the components so the largest becomes 255, giving the preview swatch full
            // brightness. Example: (1, 2, 3) gives (85, 170, 255). All zero is treated as (1, 0,
            // 0), pure red, which also avoids dividing by zero.
            return Color.FromArgb(r * 255 / max, g * 255 / max, b * 255 / max);
        }

        /// <summary>
        /// Public and static, so a control object can get its default feedbacks without a panel.
        /// Lists with two or more entries are left untouched, including any entries past index 1.
        /// </summary>
        public static void initInputControlObject(UICnfAdvCtrl_CircadianLighting ctlObj)
        {
            // With fewer than two entries the list cannot hold both states, so it is replaced by
            // the two defaults: inactivated level 254 with red step 3, and activated level 254
            // with blue step 3. A lone existing entry is discarded.
            if (ctlObj.Feedbacks.Count < 2)
            {
                ctlObj.Feedbacks.Clear();
                ctlObj.Feedbacks.Add("254.3.0.0");
                ctlObj.Feedbacks.Add("254.0.0.3");
            }
        }

        /// <summary>
        /// Binding a non-null control needs gateway to be set already, because the channel count is
        /// read from it; changeWorkingObject sets gateway first for this reason.
        /// </summary>
        private void findInputControlObject(UICnfAdvCtrl_CircadianLighting ctrl = null)
        {
            // A null control leaves selCtrl null, which makes updateDALIText and the guarded
            // handlers return without doing anything.
            selCtrl = ctrl;
            if (selCtrl == null)
            {
                return;
            }

            // Create Object if not exist
            initInputControlObject(selCtrl);

            // With a single channel the working channel is forced to 0; otherwise the previous
            // value is kept.
            if (gateway.Channels.Length == 1)
            {
                workingChannel = 0;
            }
        }

        /// <summary>
        /// Shared by the tbDown, tbRelease and tbClick radio buttons; the sender's Tag picks the
        /// InputBehaviours value stored in selCtrl.
        /// </summary>
        private void tbDown_CheckedChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
            {
                return;
            }

            if (selCtrl == null)
            {
                return;
            }

            // Tags other than these values leave the behaviour unchanged.
            string typeName = ((Control)sender).Tag.ToString();
            if (typeName == "Down")
            {
                selCtrl.InputBehaviour = UICnfUserInputControls.InputBehaviours.PressDown;
            }
            if (typeName == "Release")
            {
                selCtrl.InputBehaviour = UICnfUserInputControls.InputBehaviours.PressRelease;
            }
            if (typeName == "Click")
            {
                selCtrl.InputBehaviour = UICnfUserInputControls.InputBehaviours.ShortClick;
            }
            if (typeName == "Double")
            {
                selCtrl.InputBehaviour = UICnfUserInputControls.InputBehaviours.DoubleClick;
            }
            if (typeName == "Long")
            {
                selCtrl.InputBehaviour = UICnfUserInputControls.InputBehaviours.LongPress;
            }
        }

        private void fbOnLv_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
            {
                return;
            }

            if (selCtrl == null)
            {
                return;
            }

            // Each Feedbacks entry is "level.red.green.blue", with index 0 for the inactivated
            // state and index 1 for the activated one. Both combo boxes share this handler, so
            // both entries are rewritten on either change.
            selCtrl.Feedbacks[1] = fbOnLv.SelectedIndex + "." + ActColor[0] + "." + ActColor[1] + "." + ActColor[2];
            selCtrl.Feedbacks[0] = fbInALv.SelectedIndex + "." + InactColor[0] + "." + InactColor[1] + "." + InactColor[2];
        }

        /// <summary>
        /// Type 0, 1 or 2 picks a red, green or blue highlight; any other value keeps red. A selinx
        /// outside the array highlights nothing and resets every label.
        /// </summary>
        private void setLabelHighLight(Label[] opts, int selinx, int type)
        {
            Color highcolor = Color.Red;
            Color othcolor = Color.Black;

            if (type == 0) highcolor = Color.Red;
            if (type == 1) highcolor = Color.Green;
            if (type == 2) highcolor = Color.Blue;

            for (int inx = 0; inx < opts.Length; inx++)
            {
                if (inx == selinx)
                {
                    opts[inx].BackColor = highcolor;
                    opts[inx].ForeColor = Color.White;
                }
                else
                {
                    opts[inx].BackColor = this.BackColor;
                    opts[inx].ForeColor = this.ForeColor;
                }
            }
        }

        /// <summary>
        /// Click handler for all 24 step labels, covering the red, green and blue rows of both
        /// states.
        /// </summary>
        private void FBACred0_Click(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
            {
                return;
            }

            if (selCtrl == null)
            {
                return;
            }

            string valstr = ((Control)sender).Tag.ToString();
            int val = 0;
            if (!int.TryParse(valstr, out val))
            {
                return;
            }

            // The label Tag holds three digits. Hundreds: 1 = activated, 0 = inactivated, which is
            // also the Feedbacks index. Tens: 1/2/3 = red/green/blue. Ones: the step, 0..3.
            // Example: Tag "132" sets the activated blue step to 2, and "23" sets the inactivated
            // green step to 3.
            int col = val % 10;
            int lin = (val / 10) % 10;      // 1:Red, 2:Green, 3:Blue
            int mod = val / 100;
            // A hundreds digit other than 0 or 1 changes nothing after the Tag has been parsed.
            if (mod == 1)
            {
                // The & 0x03 keeps the step in 0..3 whatever the ones digit is.
                if (lin == 1) ActColor[0] = col & 0x03;
                if (lin == 2) ActColor[1] = col & 0x03;
                if (lin == 3) ActColor[2] = col & 0x03;

                // All three rows are re-highlighted, not only the clicked one, so the labels
                // mirror ActColor.
                setLabelHighLight(this.FBACReds, (ActColor[0] & 0x03), 0);
                setLabelHighLight(this.FBACGreens, (ActColor[1] & 0x03), 1);
                setLabelHighLight(this.FBACBlues, (ActColor[2] & 0x03), 2);

                // mod is 1 here, so this rewrites the activated entry, with the level taken from
                // fbOnLv as it stands.
                selCtrl.Feedbacks[mod] = fbOnLv.SelectedIndex + "." + ActColor[0] + "." + ActColor[1] + "." + ActColor[2];

                // The swatch uses the raw steps and createColor scales them. Example: (0, 0, 3)
                // shows as (0, 0, 255).
                Color ccc = createColor(ActColor[0], ActColor[1], ActColor[2]);
                this.label3.BackColor = ccc;
            }
            if (mod == 0)
            {
                if (lin == 1) InactColor[0] = col & 0x03;
                if (lin == 2) InactColor[1] = col & 0x03;
                if (lin == 3) InactColor[2] = col & 0x03;

                setLabelHighLight(this.FBIAReds, (InactColor[0] & 0x03), 0);
                setLabelHighLight(this.FBIAGreens, (InactColor[1] & 0x03), 1);
                setLabelHighLight(this.FBIABlues, (InactColor[2] & 0x03), 2);

                // mod is 0 here, so the inactivated entry is rewritten with fbInALv's level.
                selCtrl.Feedbacks[mod] = fbInALv.SelectedIndex + "." + InactColor[0] + "." + InactColor[1] + "." + InactColor[2];

                // Inactivated swatch, drawn the same way as the activated one above.
                Color ccc = createColor(InactColor[0], InactColor[1], InactColor[2]);
                this.label4.BackColor = ccc;
            }
        }

        /// <summary>
        /// Checking a pushbutton node adds its instance to selCtrl and unchecking removes it; both
        /// calls pass true as the second argument. Checks set by updateDALIText are skipped through
        /// stopHandleEvents.
        /// </summary>
        private void inpInsts2_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (this.stopHandleEvents)
            {
                return;
            }

            // Nodes whose Tag is not an input instance are ignored.
            object tag = e.Node.Tag;
            if (!(tag is DALI103InputInstance))
            {
                return;
            }

            var ins = (DALI103InputInstance)tag;
            if (e.Node.Checked)
            {
                this.selCtrl.addInputInstance(ins, true);
            }
            else
            {
                this.selCtrl.removeInputInstance(ins, true);
            }
        }

        /// <summary>
        /// Click handler of btnRead. It replaces the sunrise and sunset times with those of the
        /// selected city, then rebuilds the whole 576-entry table from them, so hand edits in the
        /// grid are lost. The combo's SelectedIndex is passed as it is, including -1 when nothing
        /// is selected.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            // A null result leaves the stored times and the table unchanged.
            var indexs = DaylightCCTTable.getCitySunriseSunsetTime(this.smpRgns.SelectedIndex);
            if (indexs == null)
            {
                return;
            }

            // The times list is replaced, not merged; the wheel handlers later shift entries in
            // this same list.
            this.selCtrl.SunriseSunsetTime.Clear();
            this.selCtrl.SunriseSunsetTime.AddRange(indexs);
            // The result is indexed as [month, half-hour] and read here for months 0..11 and half
            // hours 0..47. Each value is stored with a K suffix, so 4000 becomes "4000K".
            var cctts = DaylightCCTTable.getCityDaylightCCT(indexs);
            this.selCtrl.ControlAdditionParameters.Clear();

            // The table is rebuilt month-major as 12 x 48 = 576 entries. Month m, half hour h
            // lands at m * 48 + h, matching the reading order in updateDALIText.
            for (int mth = 0; mth < 12; mth++)
            {
                for (int hr = 0; hr < 48; hr++)
                {
                    this.selCtrl.ControlAdditionParameters.Add(cctts[mth, hr].ToString() + "K");
                }
            }
            // Reloads every control, which repaints the grid from the new list.
            updateDALIText();
        }

        private void regList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting Checked from code raises AfterCheck with an Unknown action, so only user
            // clicks are handled here.
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }

            if (this.stopHandleEvents)
            {
                return;
            }

            // The steps below set Checked from code. The flag and the Unknown action check keep
            // those changes from re-entering this handler.
            this.regList.BeginUpdate();
            this.stopHandleEvents = true;

            // A child node carries its UICnfRegion in Tag; the root has no region Tag and takes
            // the else branch.
            if (e.Node.Tag is UICnfRegion)
            {
                UICnfRegion reg = (UICnfRegion)e.Node.Tag;
                if (e.Node.Checked)
                {
                    // The Contains check keeps the region list free of duplicates.
                    if (!selCtrl.ControlRegions.Contains(reg))
                    {
                        selCtrl.ControlRegions.Add(reg);
                    }
                }
                else
                {
                    selCtrl.ControlRegions.Remove(reg);
                }
                // The root's box is flipped on every child change. The AfterCheck this raises has
                // an Unknown action and returns at the first check.
                this.regList.Nodes[0].Checked = !this.regList.Nodes[0].Checked;
            }
            else
            {
                // The root node acts as a toggle. With no region selected it selects every gateway
                // region; otherwise it clears them all. The result is then mirrored onto the child
                // boxes.
                if (selCtrl.ControlRegions.Count == 0)
                {
                    selCtrl.ControlRegions.Clear();
                    // Every gateway region is added, in gateway order.
                    selCtrl.ControlRegions.AddRange(this.gateway.UIConfig.Regions);
                }
                else
                {
                    selCtrl.ControlRegions.Clear();
                }
                foreach (TreeNode nd in this.regList.Nodes[0].Nodes)
                {
                    // The children mirror the result: all checked after every region was selected,
                    // all unchecked after clearing.
                    nd.Checked = selCtrl.ControlRegions.Count != 0;
                }
            }

            this.stopHandleEvents = false;
            this.regList.EndUpdate();
        }

        /// <summary>
        /// Entry point for binding the panel. gateway must be stored before findInputControlObject
        /// reads its channels, and updateDALIText then loads every control from the bound object.
        /// </summary>
        public void changeWorkingObject(MivanorGateway daligateway, UICnfAdvCtrl_CircadianLighting ctrl)
        {
            this.gateway = daligateway;
            // The finally block re-enables handlers even if loading throws.
            try
            {
                this.stopHandleEvents = true;
                this.findInputControlObject(ctrl);
                this.updateDALIText();
            }
            finally
            {
                this.stopHandleEvents = false;
            }
        }

        /// <summary>
        /// Reloads every control from selCtrl and the gateway: the region tree, the instance tree,
        /// the behaviour buttons, the feedback colours and the table.
        /// </summary>
        public void updateDALIText()
        {
            // Requires gateway to be set and workingChannel to index one of its channels.
            if (this.selCtrl == null)
            {
                return;
            }

            // Suppresses change handlers while the controls are loaded from selCtrl, so filling
            // them does not write back into it.
            this.stopHandleEvents = true;
            // Layout and tree redraws are held until the reload finishes.
            SuspendLayout();
            this.regList.BeginUpdate();

            // Nodes[0] is the root node created in InitializeComponent. Only its children are
            // rebuilt, one per gateway region with the region as Tag. Their checks are taken from
            // gateway.UIConfig.AdvCircadianLighting.ControlRegions.
            TreeNodeCollection t1s = this.regList.Nodes[0].Nodes;
            t1s.Clear();
            for (int inx = 0; inx < gateway.UIConfig.Regions.Count; inx++)
            {
                TreeNode ee = t1s.Add(gateway.UIConfig.Regions[inx].Name);
                ee.Tag = gateway.UIConfig.Regions[inx];
                ee.Checked = gateway.UIConfig.AdvCircadianLighting.ControlRegions.Contains(gateway.UIConfig.Regions[inx]);
            }
            this.regList.EndUpdate();

            int treeNodeIdx = 0;
            bool existSelInput = false;
            // Only the cached inputs of the working channel are listed.
            DALI103Inputs[] inputs = ((APIDALIChannelControl)this.gateway.Channels[this.workingChannel]).Cache.Inputs;

            for (int input_index = 0; input_index < inputs.Length; input_index++)
            {
                DALI103Inputs input = inputs[input_index];

                var insts = input.Instances;
                // inst_index is the instance's position within its input and is used in the
                // address label.
                for (int inst_index = 0; inst_index < insts.Count; inst_index++)
                {
                    DALI103InputInstance inst = insts[inst_index];
                    if (inst.Type != (int)DALI103Types.TYPE_PUSHBUTTON)
                    { // Only for Pushbutton
                        continue;
                    }

                    // Instances that isInstanceUsedByOtherInputControl reports for another control
                    // are left out of the list.
                    if (this.gateway.UIConfig.isInstanceUsedByOtherInputControl(selCtrl, inst))
                    {
                        continue;
                    }

                    // Example label: channel 0, input 2, instance 1 gives "A2.1 -
                    // [input].[instance]".
                    string addr = ((char)('A' + this.workingChannel)).ToString() + input_index + "." + inst_index + " - "
                        + "[" + input.DisplayName + "]."
                        + "[" + inst.DisplayName + "]";

                    // Existing tree nodes are reused by position, and only missing ones are added.
                    // Surplus nodes are removed after the loop, so every remaining node's Tag and
                    // text belong to the same instance.
                    TreeNode nd = null;
                    if (treeNodeIdx >= this.inpInsts2.Nodes.Count)
                    {
                        nd = this.inpInsts2.Nodes.Add(addr);
                    }
                    else
                    {
                        nd = this.inpInsts2.Nodes[treeNodeIdx];
                    }
                    nd.Tag = inst;
                    nd.Text = addr;

                    // A node is checked when selCtrl.InputInstance holds its instance.
                    nd.Checked = this.isInputInstanceUsed(inst);
                    if ((!existSelInput) && (nd.Checked))
                    {
                        this.inpInsts2.SelectedNode = nd;
                        this.selectedInst = inst;
                    }

                    treeNodeIdx++;
                }
            }

            while (this.inpInsts2.Nodes.Count > treeNodeIdx)
            {
                this.inpInsts2.Nodes.RemoveAt(treeNodeIdx);
            }

            // Only the three behaviours that have buttons are shown. Any other stored behaviour
            // leaves the radio buttons as they were.
            if (this.selCtrl.InputBehaviour == UICnfUserInputControls.InputBehaviours.PressDown)
            {
                this.tbDown.Checked = true;
            }
            if (this.selCtrl.InputBehaviour == UICnfUserInputControls.InputBehaviours.PressRelease)
            {
                this.tbRelease.Checked = true;
            }
            if (this.selCtrl.InputBehaviour == UICnfUserInputControls.InputBehaviours.ShortClick)
            {
                this.tbClick.Checked = true;
            }

            // Missing or malformed entries fall back to level 0 with every step at 0. A level
            // outside 0..255 clears the combo selection.
            int sel = 0, r = 0, g = 0, b = 0;
            if (selCtrl.Feedbacks.Count >= 1)
            {
                string[] strs = selCtrl.Feedbacks[0].Split('.');
                if (strs.Length >= 4)
                {
                    // A field that fails to parse becomes 0 while the others keep their parsed
                    // values. Example: "200.x.0.3" gives level 200 with steps (0, 0, 3).
                    int.TryParse(strs[0], out sel);
                    int.TryParse(strs[1], out r);
                    int.TryParse(strs[2], out g);
                    int.TryParse(strs[3], out b);
                }
            }
            this.InactColor[0] = r;
            this.InactColor[1] = g;
            this.InactColor[2] = b;
            setComboboxIndex(fbInALv, sel);
            setLabelHighLight(this.FBIAReds, (InactColor[0] & 0x03), 0);
            setLabelHighLight(this.FBIAGreens, (InactColor[1] & 0x03), 1);
            setLabelHighLight(this.FBIABlues, (InactColor[2] & 0x03), 2);

            // Reset here so the activated entry never inherits values parsed from the inactivated
            // one.
            sel = 0; r = 0; g = 0; b = 0;
            if (selCtrl.Feedbacks.Count >= 2)
            {
                string[] strs = selCtrl.Feedbacks[1].Split('.');
                if (strs.Length >= 4)
                {
                    int.TryParse(strs[0], out sel);
                    int.TryParse(strs[1], out r);
                    int.TryParse(strs[2], out g);
                    int.TryParse(strs[3], out b);
                }
            }
            this.ActColor[0] = r;
            this.ActColor[1] = g;
            this.ActColor[2] = b;
            setComboboxIndex(fbOnLv, sel);
            // Highlights use the low two bits while ActColor keeps the stored number. Example: a
            // stored step of 5 highlights label 1, but the swatch is drawn from 5.
            setLabelHighLight(this.FBACReds, (r & 0x03), 0);
            setLabelHighLight(this.FBACGreens, (g & 0x03), 1);
            setLabelHighLight(this.FBACBlues, (b & 0x03), 2);

            // Both swatches are repainted from the freshly parsed steps.
            Color cc = createColor(ActColor[0], ActColor[1], ActColor[2]);
            this.label3.BackColor = cc;
            cc = createColor(InactColor[0], InactColor[1], InactColor[2]);
            this.label4.BackColor = cc;

            // The cell writes below still raise CellValueChanged, which returns because
            // stopHandleEvents is set.
            this.hourList.SuspendLayout();
            this.hourList.BeginEdit(true);
            this.hourList.Enabled = false;
            for (int row = 0; row < 48; row++)
            {
                var rt = this.hourList.Rows[row];
                for (int col = 0; col < 12; col++)
                {
                    string nv;
                    // Slots beyond the stored list show 2700K without adding it to the list.
                    if ((col * 48 + row) < this.selCtrl.ControlAdditionParameters.Count)
                    {
                        nv = this.selCtrl.ControlAdditionParameters[col * 48 + row];
                    }
                    else
                    {
                        nv = "2700K";
                    }
                    // Each cell's background is the colour that CCT2RGBCaculator gives for its
                    // text.
                    Color cv = mivanor.jalrevo.configurator.util.CCT2RGBCaculator.convertString2Color(nv);

                    // col + 1 skips the time column, so month m fills grid column m + 1.
                    rt.Cells[col + 1].Value = nv;
                    rt.Cells[col + 1].Style.BackColor = cv;
                }
            }
            this.hourList.Enabled = true;
            this.hourList.EndEdit();
            this.hourList.ResumeLayout();

            // Handlers are re-enabled only after every control is loaded.
            this.ResumeLayout();
            this.stopHandleEvents = false;
        }

        private void button12_Click(object sender, EventArgs e)
        {
        }

        private void hourList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var cv = this.hourList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
        }

        /// <summary>
        /// Runs after a grid cell value changes and stores the cleaned value in the month-major
        /// list. Changes made while stopHandleEvents is set, such as the reloads in updateDALIText,
        /// are ignored.
        /// </summary>
        private void hourList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.stopHandleEvents)
            {
                return;
            }
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            if (this.selCtrl == null)
            {
                return;
            }

            // Maps a grid cell to its slot in the month-major list. Column 0 holds the time, so
            // the month is column - 1, and each month owns 48 half-hour slots. Example: row 13
            // (6:30) in column 3 (Mar) gives 13 + 2 * 48 = 109, the same slot updateDALIText reads
            // as col * 48 + row.
            int valinx = e.RowIndex + ((e.ColumnIndex - 1) * 24 * 2);

            // Pads the list with 2700K so the slot exists before it is indexed. Example: an empty
            // list and slot 109 ends up with 110 entries.
            for (int slot = this.selCtrl.ControlAdditionParameters.Count; slot <= valinx; slot++)
            {
                this.selCtrl.ControlAdditionParameters.Add("2700K");
            }

            // Accepts a number with an optional K or M suffix, in any case. With a suffix the
            // number is reparsed, so "03000k" becomes "3000K". Text that does not parse reverts to
            // the value already stored for the slot.
            string valstr = (this.hourList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).ToString().ToUpper();
            if (valstr.EndsWith("K") || valstr.EndsWith("M"))
            {
                // modstr keeps the upper-cased suffix letter, which is appended again after the
                // number.
                string modstr = valstr.Substring(valstr.Length - 1);
                valstr = valstr.Substring(0, valstr.Length - 1);
                int valval;
                if (!int.TryParse(valstr, out valval))
                {
                    // Example: "30x0K" fails to parse once the suffix is cut, so the value already
                    // stored for the slot is kept and written back to the cell.
                    valstr = this.selCtrl.ControlAdditionParameters[valinx];
                }
                else
                {
                    valstr = valval.ToString() + modstr;
                }
            }
            else
            {
                // Without a suffix a valid number is stored as typed, only upper-cased. Example:
                // "3000" stays "3000", with no K added.
                int valval;
                if (!int.TryParse(valstr, out valval))
                {
                    valstr = this.selCtrl.ControlAdditionParameters[valinx];
                }
            }

            // The slot exists at this point because of the padding loop above.
            this.selCtrl.ControlAdditionParameters[valinx] = valstr;

            // Writing the normalised text back into the cell raises CellValueChanged again. The
            // flag stops that nested call from parsing it a second time.
            this.stopHandleEvents = true;
            try
            {
                this.hourList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = valstr;
            }
            finally
            {
                this.stopHandleEvents = false;
            }
        }

        /// <summary>
        /// Reads the modifier keys at the moment of the wheel event. Ctrl is checked before Alt, so
        /// holding both takes the Ctrl branch.
        /// </summary>
        private void onHourMouseWheel(object sender, MouseEventArgs e)
        {
            Keys mdf = ModifierKeys;
            bool mdfc = mdf.HasFlag(Keys.Control);
            bool mdfs = mdf.HasFlag(Keys.Alt);
            // Ctrl+wheel moves sunrise and sunset together by 15 minutes: earlier on wheel up,
            // later on wheel down. Alt+wheel changes the span between them instead. Without either
            // key the grid scrolls as usual.
            if (mdfc)
            {
                // HitTest gives -1 outside cells and 0 for the time column, and both are ignored;
                // column c maps to month c - 1.
                DataGridView.HitTestInfo ht = this.hourList.HitTest(e.X, e.Y);
                int mth = ht.ColumnIndex;
                if (mth <= 0)
                {
                    return;
                }
                mth -= 1;

                // 36 entries is 12 months times three values. Shorter lists, such as before any
                // city has been read, ignore the wheel.
                if (this.selCtrl.SunriseSunsetTime.Count < 6 * 6)
                {
                    return;
                }

                // Guards months beyond the stored list. With exactly 36 entries, every month 0..11
                // passes.
                if (mth >= this.selCtrl.SunriseSunsetTime.Count / 3)
                {
                    return;
                }

                // Times are stored as HHMM integers, three entries per month: sunrise at mth * 3
                // and sunset at mth * 3 + 1. The third entry is not touched here.
                int ssrt = this.selCtrl.SunriseSunsetTime[mth * 3 + 0];
                int sset = this.selCtrl.SunriseSunsetTime[mth * 3 + 1];
                if (e.Delta > 0)
                {
                    // The shift is applied only while both times stay above 0 after subtracting
                    // 15; the minute correction below runs in either case.
                    if ((ssrt - 15 > 0) && (sset - 15 > 0))
                    {
                        ssrt -= 15;
                        sset -= 15;
                    }
                    // A 15-minute step can push the minute part outside 0..59, so subtracting 40
                    // borrows from the hour. Example: 710 - 15 = 695 has minutes 95, and 695 - 40
                    // = 655 (06:55).
                    if ((ssrt % 100) >= 60) ssrt -= 40;
                    if ((sset % 100) >= 60) sset -= 40;
                }
                else
                {
                    // Example: sunset 2350 + 15 = 2365 fails this check, so neither time moves.
                    if ((ssrt + 15 <= 2360) && (sset + 15 < 2360))
                    {
                        ssrt += 15;
                        sset += 15;
                    }
                    // Carries into the next hour. Example: 750 + 15 = 765 has minutes 65, and 765
                    // + 40 = 805 (08:05).
                    if ((ssrt % 100) >= 60) ssrt += 40;
                    if ((sset % 100) >= 60) sset += 40;
                }
                this.selCtrl.SunriseSunsetTime[mth * 3 + 0] = ssrt;
                this.selCtrl.SunriseSunsetTime[mth * 3 + 1] = sset;
                // The whole 12 x 48 table is rebuilt from the shifted times, so any cell edited by
                // hand is replaced by the computed value.
                var cctts = DaylightCCTTable.getCityDaylightCCT(this.selCtrl.SunriseSunsetTime.ToArray());
                this.selCtrl.ControlAdditionParameters.Clear();

                for (int xmth = 0; xmth < 12; xmth++)
                {
                    for (int hr = 0; hr < 48; hr++)
                    {
                        this.selCtrl.ControlAdditionParameters.Add(cctts[xmth, hr].ToString() + "K");
                    }
                }
                // Reloads every control, which repaints the grid from the rebuilt list.
                updateDALIText();

                // Marks the wheel event handled so the grid does not also scroll for it.
                if (e is HandledMouseEventArgs)
                {
                    ((HandledMouseEventArgs)e).Handled = true;
                }
            }
            else if (mdfs)
            {
                // The same hit-test and list-length checks as in the Ctrl branch.
                DataGridView.HitTestInfo ht = this.hourList.HitTest(e.X, e.Y);
                int mth = ht.ColumnIndex;
                if (mth <= 0)
                {
                    return;
                }
                mth -= 1;

                if (this.selCtrl.SunriseSunsetTime.Count < 6 * 6)
                {
                    return;
                }

                if (mth >= this.selCtrl.SunriseSunsetTime.Count / 3)
                {
                    return;
                }

                int esun = this.selCtrl.SunriseSunsetTime[mth * 3 + 0];
                int eset = this.selCtrl.SunriseSunsetTime[mth * 3 + 1];
                // Wheel up moves sunrise earlier and sunset later. Wheel down moves both inward,
                // but only while sunrise + 15 stays below sunset - 15, compared as HHMM values.
                if (e.Delta > 0)
                {
                    // Widening happens only while sunrise stays above 0 and sunset below 2360
                    // after the step.
                    if ((esun - 15 > 0) && (eset + 15 < 2360))
                    {
                        esun -= 15;
                        eset += 15;
                    }
                    // Sunrise borrows and sunset carries. Example: sunset 1850 + 15 = 1865 has
                    // minutes 65, and 1865 + 40 = 1905 (19:05).
                    if ((esun % 100) >= 60) esun -= 40;
                    if ((eset % 100) >= 60) eset += 40;
                }
                else
                {
                    // Example: sunrise 700 and sunset 730 give 715 < 715, which fails, so the span
                    // stays as it is.
                    if ((esun + 15 < eset - 15))
                    {
                        esun += 15;
                        eset -= 15;
                    }
                    // Example: sunrise 650 + 15 = 665 becomes 705, and sunset 800 - 15 = 785
                    // becomes 745 (07:45).
                    if ((esun % 100) >= 60) esun += 40;
                    if ((eset % 100) >= 60) eset -= 40;
                }
                this.selCtrl.SunriseSunsetTime[mth * 3 + 0] = esun;
                this.selCtrl.SunriseSunsetTime[mth * 3 + 1] = eset;
                // As in the Ctrl branch, the whole table is rebuilt and any hand edits are
                // replaced.
                var cctts = DaylightCCTTable.getCityDaylightCCT(this.selCtrl.SunriseSunsetTime.ToArray());
                this.selCtrl.ControlAdditionParameters.Clear();

                for (int xmth = 0; xmth < 12; xmth++)
                {
                    for (int hr = 0; hr < 48; hr++)
                    {
                        this.selCtrl.ControlAdditionParameters.Add(cctts[xmth, hr].ToString() + "K");
                    }
                }
                updateDALIText();

                if (e is HandledMouseEventArgs)
                {
                    ((HandledMouseEventArgs)e).Handled = true;
                }
            }
        }

        /// <summary>
        /// Change the language of text inside of the GUI Object
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            // Every lookup uses the "UIV4AdvCircadian" section; the constructor calls this method
            // before the city list is filled.
            mivanor.jalrevo.configurator.util.ToolDisplayLanguage.roundDisplayTextByName(this, "UIV4AdvCircadian");
            string disp;

            disp = ToolDisplayLanguage.getDisplayText("UIV4AdvCircadian", "lbALLTXT", "All");
            // Only the root node's text is translated; the region children keep their region
            // names.
            if (this.regList.Nodes.Count > 0)
            {
                this.regList.Nodes[0].Text = disp;
            }

            // The text is a semicolon list: the first entry heads the time column and the rest
            // head the 12 month columns.
            disp = ToolDisplayLanguage.getDisplayText("UIV4AdvCircadian", "txtMnts", "Hour;Jan;Feb;Mar;Apr;May;Jun;Jul;Aug;Sep;Oct;Nov;Dec");
            var lst = disp.Split(';');
            // Headers are assigned by position, so a shorter translated list leaves the remaining
            // headers unchanged.
            for (int idx = 0; (idx < lst.Length) && (idx < this.hourList.Columns.Count); idx++)
            {
                this.hourList.Columns[idx].HeaderText = lst[idx];
            }

            disp = ToolDisplayLanguage.getDisplayText("UIV4AdvCircadian", "txtCitys", null);
            // When the lookup gives null, the city names stay as they are.
            if (disp != null)
            {
                lst = disp.Split(';');
                for (int idx = 0; (idx < lst.Length) && (idx < DaylightCCTTable.OPTION_LIST.Length); idx++)
                {
                    // OPTION_LIST is a static array, so the translated names replace it for every
                    // user of the table, not only this panel. Names beyond its length are ignored.
                    DaylightCCTTable.OPTION_LIST[idx] = lst[idx];
                }
            }
        }

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, which is the case
            // on an explicit Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼
        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvanceFeature_CircadianCCT));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Reg1");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Reg2");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Reg3");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("All", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbp2_4 = new System.Windows.Forms.GroupBox();
            this.inpInsts2 = new mivanor.jalrevo.configurator.util.AGTreeView();
            this.lbCTLBH = new System.Windows.Forms.Label();
            this.tbRelease = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.tbDown = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.tbClick = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.agCheckBox1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.xF3_lbInNote = new System.Windows.Forms.TextBox();
            this.gbp2_3 = new System.Windows.Forms.GroupBox();
            this.regList = new mivanor.jalrevo.configurator.util.AGTreeView();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lbDSML = new System.Windows.Forms.Label();
            this.hourList = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRead = new System.Windows.Forms.Button();
            this.smpRgns = new System.Windows.Forms.ComboBox();
            this.lbCTLC = new System.Windows.Forms.Label();
            this.gbp2_5 = new System.Windows.Forms.GroupBox();
            this.FBIAblue3 = new System.Windows.Forms.Label();
            this.FBIAblue2 = new System.Windows.Forms.Label();
            this.FBIAblue1 = new System.Windows.Forms.Label();
            this.FBIAblue0 = new System.Windows.Forms.Label();
            this.FBIAgreen3 = new System.Windows.Forms.Label();
            this.FBIAgreen2 = new System.Windows.Forms.Label();
            this.FBIAgreen1 = new System.Windows.Forms.Label();
            this.FBIAgreen0 = new System.Windows.Forms.Label();
            this.FBIAred3 = new System.Windows.Forms.Label();
            this.FBIAred2 = new System.Windows.Forms.Label();
            this.FBIAred1 = new System.Windows.Forms.Label();
            this.FBIAred0 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbBLE2 = new System.Windows.Forms.Label();
            this.lbGRN2 = new System.Windows.Forms.Label();
            this.fbInALv = new System.Windows.Forms.ComboBox();
            this.lbRED2 = new System.Windows.Forms.Label();
            this.lbBRT2 = new System.Windows.Forms.Label();
            this.FBACblue3 = new System.Windows.Forms.Label();
            this.fbOnLv = new System.Windows.Forms.ComboBox();
            this.FBACblue2 = new System.Windows.Forms.Label();
            this.FBACblue1 = new System.Windows.Forms.Label();
            this.FBACblue0 = new System.Windows.Forms.Label();
            this.lbFKACT = new System.Windows.Forms.Label();
            this.lbBLE1 = new System.Windows.Forms.Label();
            this.lbFDINAC = new System.Windows.Forms.Label();
            this.FBACgreen3 = new System.Windows.Forms.Label();
            this.lbBRT1 = new System.Windows.Forms.Label();
            this.FBACgreen2 = new System.Windows.Forms.Label();
            this.FBACgreen1 = new System.Windows.Forms.Label();
            this.FBACred0 = new System.Windows.Forms.Label();
            this.FBACred1 = new System.Windows.Forms.Label();
            this.FBACgreen0 = new System.Windows.Forms.Label();
            this.FBACred2 = new System.Windows.Forms.Label();
            this.lbGRN1 = new System.Windows.Forms.Label();
            this.FBACred3 = new System.Windows.Forms.Label();
            this.lbRED1 = new System.Windows.Forms.Label();
            this.gbp2_4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbp2_1.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hourList)).BeginInit();
            this.gbp2_5.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbp2_4
            // 
            this.gbp2_4.Controls.Add(this.inpInsts2);
            this.gbp2_4.Controls.Add(this.lbCTLBH);
            this.gbp2_4.Controls.Add(this.tbRelease);
            this.gbp2_4.Controls.Add(this.tbDown);
            this.gbp2_4.Controls.Add(this.tbClick);
            this.gbp2_4.Location = new System.Drawing.Point(703, 221);
            this.gbp2_4.Name = "gbp2_4";
            this.gbp2_4.Size = new System.Drawing.Size(484, 260);
            this.gbp2_4.TabIndex = 400;
            this.gbp2_4.TabStop = false;
            this.gbp2_4.Text = "Wall Switch Selection";
            this.gbp2_4.Visible = false;
            // 
            // inpInsts2
            // 
            this.inpInsts2.BackColor = System.Drawing.Color.LightCyan;
            this.inpInsts2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.inpInsts2.CheckBoxList = new bool[] {
        true};
            this.inpInsts2.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.inpInsts2.FullRowSelect = true;
            this.inpInsts2.HideSelection = false;
            this.inpInsts2.Indent = 5;
            this.inpInsts2.ItemHeight = 24;
            this.inpInsts2.Location = new System.Drawing.Point(6, 28);
            this.inpInsts2.Name = "inpInsts2";
            this.inpInsts2.ReadOnly = false;
            this.inpInsts2.RingColor = System.Drawing.Color.Red;
            this.inpInsts2.Size = new System.Drawing.Size(471, 163);
            this.inpInsts2.TabIndex = 401;
            this.inpInsts2.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.inpInsts2_AfterCheck);
            // 
            // lbCTLBH
            // 
            this.lbCTLBH.Location = new System.Drawing.Point(6, 198);
            this.lbCTLBH.Name = "lbCTLBH";
            this.lbCTLBH.Size = new System.Drawing.Size(155, 20);
            this.lbCTLBH.TabIndex = 52;
            this.lbCTLBH.Text = "Control Behaviour:";
            this.lbCTLBH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbRelease
            // 
            this.tbRelease.EditableColor = System.Drawing.Color.LightCyan;
            this.tbRelease.Location = new System.Drawing.Point(166, 225);
            this.tbRelease.Name = "tbRelease";
            this.tbRelease.ReadOnly = false;
            this.tbRelease.Size = new System.Drawing.Size(140, 20);
            this.tbRelease.TabIndex = 403;
            this.tbRelease.TabStop = true;
            this.tbRelease.Tag = "Release";
            this.tbRelease.Text = "Press Release";
            this.tbRelease.UseVisualStyleBackColor = true;
            this.tbRelease.CheckedChanged += new System.EventHandler(this.tbDown_CheckedChanged);
            // 
            // tbDown
            // 
            this.tbDown.EditableColor = System.Drawing.Color.LightCyan;
            this.tbDown.Location = new System.Drawing.Point(12, 225);
            this.tbDown.Name = "tbDown";
            this.tbDown.ReadOnly = false;
            this.tbDown.Size = new System.Drawing.Size(140, 20);
            this.tbDown.TabIndex = 402;
            this.tbDown.TabStop = true;
            this.tbDown.Tag = "Down";
            this.tbDown.Text = "Press Down";
            this.tbDown.UseVisualStyleBackColor = true;
            this.tbDown.CheckedChanged += new System.EventHandler(this.tbDown_CheckedChanged);
            // 
            // tbClick
            // 
            this.tbClick.EditableColor = System.Drawing.Color.LightCyan;
            this.tbClick.Location = new System.Drawing.Point(320, 225);
            this.tbClick.Name = "tbClick";
            this.tbClick.ReadOnly = false;
            this.tbClick.Size = new System.Drawing.Size(140, 20);
            this.tbClick.TabIndex = 404;
            this.tbClick.TabStop = true;
            this.tbClick.Tag = "Click";
            this.tbClick.Text = "Short Click";
            this.tbClick.UseVisualStyleBackColor = true;
            this.tbClick.CheckedChanged += new System.EventHandler(this.tbDown_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMargin = new System.Drawing.Size(6, 6);
            this.panel1.Controls.Add(this.agCheckBox1);
            this.panel1.Controls.Add(this.gbp2_1);
            this.panel1.Controls.Add(this.gbp2_3);
            this.panel1.Controls.Add(this.gbp2_2);
            this.panel1.Controls.Add(this.gbp2_5);
            this.panel1.Controls.Add(this.gbp2_4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1035, 793);
            this.panel1.TabIndex = 50;
            // 
            // agCheckBox1
            // 
            this.agCheckBox1.EditableColor = System.Drawing.SystemColors.Info;
            this.agCheckBox1.LeftAlight = true;
            this.agCheckBox1.Location = new System.Drawing.Point(16, 658);
            this.agCheckBox1.Name = "agCheckBox1";
            this.agCheckBox1.ReadOnly = false;
            this.agCheckBox1.Size = new System.Drawing.Size(104, 24);
            this.agCheckBox1.TabIndex = 99;
            this.agCheckBox1.Text = "agCheckBox1";
            this.agCheckBox1.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox1.UseVisualStyleBackColor = true;
            this.agCheckBox1.Visible = false;
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.xF3_lbInNote);
            this.gbp2_1.Location = new System.Drawing.Point(10, 14);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(678, 191);
            this.gbp2_1.TabIndex = 100;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Information";
            // 
            // xF3_lbInNote
            // 
            this.xF3_lbInNote.BackColor = System.Drawing.SystemColors.Window;
            this.xF3_lbInNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.xF3_lbInNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xF3_lbInNote.Font = new System.Drawing.Font("Consolas", 12F);
            this.xF3_lbInNote.Location = new System.Drawing.Point(3, 19);
            this.xF3_lbInNote.Multiline = true;
            this.xF3_lbInNote.Name = "xF3_lbInNote";
            this.xF3_lbInNote.ReadOnly = true;
            this.xF3_lbInNote.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.xF3_lbInNote.Size = new System.Drawing.Size(672, 169);
            this.xF3_lbInNote.TabIndex = 99;
            this.xF3_lbInNote.Text = resources.GetString("xF3_lbInNote.Text");
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.regList);
            this.gbp2_3.Location = new System.Drawing.Point(703, 14);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new System.Drawing.Size(484, 201);
            this.gbp2_3.TabIndex = 300;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Regions";
            // 
            // regList
            // 
            this.regList.BackColor = System.Drawing.Color.LightCyan;
            this.regList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.regList.CheckBoxList = new bool[] {
        true,
        true};
            this.regList.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.regList.FullRowSelect = true;
            this.regList.HideSelection = false;
            this.regList.Indent = 24;
            this.regList.ItemHeight = 24;
            this.regList.Location = new System.Drawing.Point(6, 28);
            this.regList.Name = "regList";
            treeNode1.Name = "Node1";
            treeNode1.Text = "Reg1";
            treeNode2.Name = "Node2";
            treeNode2.Text = "Reg2";
            treeNode3.Name = "Node3";
            treeNode3.Text = "Reg3";
            treeNode4.Name = "Node0";
            treeNode4.Text = "All";
            this.regList.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4});
            this.regList.ReadOnly = false;
            this.regList.RingColor = System.Drawing.Color.Red;
            this.regList.Size = new System.Drawing.Size(471, 163);
            this.regList.TabIndex = 301;
            this.regList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.regList_AfterCheck);
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.comboBox1);
            this.gbp2_2.Controls.Add(this.lbDSML);
            this.gbp2_2.Controls.Add(this.hourList);
            this.gbp2_2.Controls.Add(this.btnRead);
            this.gbp2_2.Controls.Add(this.smpRgns);
            this.gbp2_2.Controls.Add(this.lbCTLC);
            this.gbp2_2.Location = new System.Drawing.Point(10, 239);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new System.Drawing.Size(678, 467);
            this.gbp2_2.TabIndex = 200;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Circadian Lighting Table";
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.Color.LightCyan;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Grid cell",
            "Graphic chart"});
            this.comboBox1.Location = new System.Drawing.Point(148, 434);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(424, 24);
            this.comboBox1.TabIndex = 204;
            this.comboBox1.Visible = false;
            // 
            // lbDSML
            // 
            this.lbDSML.Location = new System.Drawing.Point(6, 435);
            this.lbDSML.Name = "lbDSML";
            this.lbDSML.Size = new System.Drawing.Size(136, 20);
            this.lbDSML.TabIndex = 103;
            this.lbDSML.Text = "Display Model:";
            this.lbDSML.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDSML.Visible = false;
            // 
            // hourList
            // 
            this.hourList.AllowUserToAddRows = false;
            this.hourList.AllowUserToDeleteRows = false;
            this.hourList.AllowUserToResizeRows = false;
            this.hourList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.hourList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.hourList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.hourList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.hourList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13});
            this.hourList.Location = new System.Drawing.Point(7, 28);
            this.hourList.MultiSelect = false;
            this.hourList.Name = "hourList";
            this.hourList.RowHeadersVisible = false;
            this.hourList.RowHeadersWidth = 36;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Cyan;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.hourList.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.hourList.RowTemplate.Height = 26;
            this.hourList.ShowCellErrors = false;
            this.hourList.ShowCellToolTips = false;
            this.hourList.ShowRowErrors = false;
            this.hourList.Size = new System.Drawing.Size(666, 367);
            this.hourList.TabIndex = 201;
            this.hourList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.hourList_CellEndEdit);
            this.hourList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.hourList_CellValueChanged);
            // 
            // Column1
            // 
            this.Column1.FillWeight = 50F;
            this.Column1.Frozen = true;
            this.Column1.HeaderText = "Hour";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 48;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Jan";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 48;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Feb";
            this.Column3.Name = "Column3";
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 48;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Mar";
            this.Column4.Name = "Column4";
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 48;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Apr";
            this.Column5.Name = "Column5";
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 48;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "May";
            this.Column6.Name = "Column6";
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column6.Width = 48;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Jun";
            this.Column7.Name = "Column7";
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column7.Width = 48;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Jul";
            this.Column8.Name = "Column8";
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column8.Width = 48;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Aug";
            this.Column9.Name = "Column9";
            this.Column9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column9.Width = 48;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Sep";
            this.Column10.Name = "Column10";
            this.Column10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column10.Width = 48;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Oct";
            this.Column11.Name = "Column11";
            this.Column11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column11.Width = 48;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Nov";
            this.Column12.Name = "Column12";
            this.Column12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column12.Width = 48;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Dec";
            this.Column13.Name = "Column13";
            this.Column13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column13.Width = 48;
            // 
            // btnRead
            // 
            this.btnRead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRead.Location = new System.Drawing.Point(580, 401);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(93, 26);
            this.btnRead.TabIndex = 203;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.button9_Click);
            // 
            // smpRgns
            // 
            this.smpRgns.BackColor = System.Drawing.Color.LightCyan;
            this.smpRgns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.smpRgns.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.smpRgns.FormattingEnabled = true;
            this.smpRgns.Location = new System.Drawing.Point(148, 402);
            this.smpRgns.Name = "smpRgns";
            this.smpRgns.Size = new System.Drawing.Size(424, 24);
            this.smpRgns.TabIndex = 202;
            // 
            // lbCTLC
            // 
            this.lbCTLC.Location = new System.Drawing.Point(6, 403);
            this.lbCTLC.Name = "lbCTLC";
            this.lbCTLC.Size = new System.Drawing.Size(136, 20);
            this.lbCTLC.TabIndex = 99;
            this.lbCTLC.Text = "City/Location:";
            this.lbCTLC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbp2_5
            // 
            this.gbp2_5.Controls.Add(this.FBIAblue3);
            this.gbp2_5.Controls.Add(this.FBIAblue2);
            this.gbp2_5.Controls.Add(this.FBIAblue1);
            this.gbp2_5.Controls.Add(this.FBIAblue0);
            this.gbp2_5.Controls.Add(this.FBIAgreen3);
            this.gbp2_5.Controls.Add(this.FBIAgreen2);
            this.gbp2_5.Controls.Add(this.FBIAgreen1);
            this.gbp2_5.Controls.Add(this.FBIAgreen0);
            this.gbp2_5.Controls.Add(this.FBIAred3);
            this.gbp2_5.Controls.Add(this.FBIAred2);
            this.gbp2_5.Controls.Add(this.FBIAred1);
            this.gbp2_5.Controls.Add(this.FBIAred0);
            this.gbp2_5.Controls.Add(this.label4);
            this.gbp2_5.Controls.Add(this.label3);
            this.gbp2_5.Controls.Add(this.lbBLE2);
            this.gbp2_5.Controls.Add(this.lbGRN2);
            this.gbp2_5.Controls.Add(this.fbInALv);
            this.gbp2_5.Controls.Add(this.lbRED2);
            this.gbp2_5.Controls.Add(this.lbBRT2);
            this.gbp2_5.Controls.Add(this.FBACblue3);
            this.gbp2_5.Controls.Add(this.fbOnLv);
            this.gbp2_5.Controls.Add(this.FBACblue2);
            this.gbp2_5.Controls.Add(this.FBACblue1);
            this.gbp2_5.Controls.Add(this.FBACblue0);
            this.gbp2_5.Controls.Add(this.lbFKACT);
            this.gbp2_5.Controls.Add(this.lbBLE1);
            this.gbp2_5.Controls.Add(this.lbFDINAC);
            this.gbp2_5.Controls.Add(this.FBACgreen3);
            this.gbp2_5.Controls.Add(this.lbBRT1);
            this.gbp2_5.Controls.Add(this.FBACgreen2);
            this.gbp2_5.Controls.Add(this.FBACgreen1);
            this.gbp2_5.Controls.Add(this.FBACred0);
            this.gbp2_5.Controls.Add(this.FBACred1);
            this.gbp2_5.Controls.Add(this.FBACgreen0);
            this.gbp2_5.Controls.Add(this.FBACred2);
            this.gbp2_5.Controls.Add(this.lbGRN1);
            this.gbp2_5.Controls.Add(this.FBACred3);
            this.gbp2_5.Controls.Add(this.lbRED1);
            this.gbp2_5.Location = new System.Drawing.Point(703, 487);
            this.gbp2_5.Name = "gbp2_5";
            this.gbp2_5.Size = new System.Drawing.Size(484, 202);
            this.gbp2_5.TabIndex = 500;
            this.gbp2_5.TabStop = false;
            this.gbp2_5.Text = "Feedback - Indicators";
            this.gbp2_5.Visible = false;
            // 
            // FBIAblue3
            // 
            this.FBIAblue3.BackColor = System.Drawing.Color.Blue;
            this.FBIAblue3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAblue3.ForeColor = System.Drawing.Color.White;
            this.FBIAblue3.Location = new System.Drawing.Point(453, 165);
            this.FBIAblue3.Name = "FBIAblue3";
            this.FBIAblue3.Size = new System.Drawing.Size(20, 22);
            this.FBIAblue3.TabIndex = 184;
            this.FBIAblue3.Tag = "33";
            this.FBIAblue3.Text = "3";
            this.FBIAblue3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAblue3.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAblue2
            // 
            this.FBIAblue2.BackColor = System.Drawing.Color.Blue;
            this.FBIAblue2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAblue2.ForeColor = System.Drawing.Color.White;
            this.FBIAblue2.Location = new System.Drawing.Point(427, 165);
            this.FBIAblue2.Name = "FBIAblue2";
            this.FBIAblue2.Size = new System.Drawing.Size(20, 22);
            this.FBIAblue2.TabIndex = 183;
            this.FBIAblue2.Tag = "32";
            this.FBIAblue2.Text = "2";
            this.FBIAblue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAblue2.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAblue1
            // 
            this.FBIAblue1.BackColor = System.Drawing.Color.Blue;
            this.FBIAblue1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAblue1.ForeColor = System.Drawing.Color.White;
            this.FBIAblue1.Location = new System.Drawing.Point(401, 165);
            this.FBIAblue1.Name = "FBIAblue1";
            this.FBIAblue1.Size = new System.Drawing.Size(20, 22);
            this.FBIAblue1.TabIndex = 182;
            this.FBIAblue1.Tag = "31";
            this.FBIAblue1.Text = "1";
            this.FBIAblue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAblue1.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAblue0
            // 
            this.FBIAblue0.BackColor = System.Drawing.Color.Blue;
            this.FBIAblue0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAblue0.ForeColor = System.Drawing.Color.White;
            this.FBIAblue0.Location = new System.Drawing.Point(375, 165);
            this.FBIAblue0.Name = "FBIAblue0";
            this.FBIAblue0.Size = new System.Drawing.Size(20, 22);
            this.FBIAblue0.TabIndex = 181;
            this.FBIAblue0.Tag = "30";
            this.FBIAblue0.Text = "0";
            this.FBIAblue0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAblue0.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAgreen3
            // 
            this.FBIAgreen3.BackColor = System.Drawing.Color.Green;
            this.FBIAgreen3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAgreen3.ForeColor = System.Drawing.Color.White;
            this.FBIAgreen3.Location = new System.Drawing.Point(341, 165);
            this.FBIAgreen3.Name = "FBIAgreen3";
            this.FBIAgreen3.Size = new System.Drawing.Size(20, 22);
            this.FBIAgreen3.TabIndex = 180;
            this.FBIAgreen3.Tag = "23";
            this.FBIAgreen3.Text = "3";
            this.FBIAgreen3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAgreen3.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAgreen2
            // 
            this.FBIAgreen2.BackColor = System.Drawing.Color.Green;
            this.FBIAgreen2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAgreen2.ForeColor = System.Drawing.Color.White;
            this.FBIAgreen2.Location = new System.Drawing.Point(315, 165);
            this.FBIAgreen2.Name = "FBIAgreen2";
            this.FBIAgreen2.Size = new System.Drawing.Size(20, 22);
            this.FBIAgreen2.TabIndex = 179;
            this.FBIAgreen2.Tag = "22";
            this.FBIAgreen2.Text = "2";
            this.FBIAgreen2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAgreen2.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAgreen1
            // 
            this.FBIAgreen1.BackColor = System.Drawing.Color.Green;
            this.FBIAgreen1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAgreen1.ForeColor = System.Drawing.Color.White;
            this.FBIAgreen1.Location = new System.Drawing.Point(289, 165);
            this.FBIAgreen1.Name = "FBIAgreen1";
            this.FBIAgreen1.Size = new System.Drawing.Size(20, 22);
            this.FBIAgreen1.TabIndex = 178;
            this.FBIAgreen1.Tag = "21";
            this.FBIAgreen1.Text = "1";
            this.FBIAgreen1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAgreen1.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAgreen0
            // 
            this.FBIAgreen0.BackColor = System.Drawing.Color.Green;
            this.FBIAgreen0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAgreen0.ForeColor = System.Drawing.Color.White;
            this.FBIAgreen0.Location = new System.Drawing.Point(263, 165);
            this.FBIAgreen0.Name = "FBIAgreen0";
            this.FBIAgreen0.Size = new System.Drawing.Size(20, 22);
            this.FBIAgreen0.TabIndex = 177;
            this.FBIAgreen0.Tag = "20";
            this.FBIAgreen0.Text = "0";
            this.FBIAgreen0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAgreen0.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAred3
            // 
            this.FBIAred3.BackColor = System.Drawing.Color.Red;
            this.FBIAred3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAred3.ForeColor = System.Drawing.Color.White;
            this.FBIAred3.Location = new System.Drawing.Point(229, 165);
            this.FBIAred3.Name = "FBIAred3";
            this.FBIAred3.Size = new System.Drawing.Size(20, 22);
            this.FBIAred3.TabIndex = 176;
            this.FBIAred3.Tag = "13";
            this.FBIAred3.Text = "3";
            this.FBIAred3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAred3.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAred2
            // 
            this.FBIAred2.BackColor = System.Drawing.Color.Red;
            this.FBIAred2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAred2.ForeColor = System.Drawing.Color.White;
            this.FBIAred2.Location = new System.Drawing.Point(203, 165);
            this.FBIAred2.Name = "FBIAred2";
            this.FBIAred2.Size = new System.Drawing.Size(20, 22);
            this.FBIAred2.TabIndex = 175;
            this.FBIAred2.Tag = "12";
            this.FBIAred2.Text = "2";
            this.FBIAred2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAred2.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAred1
            // 
            this.FBIAred1.BackColor = System.Drawing.Color.Red;
            this.FBIAred1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAred1.ForeColor = System.Drawing.Color.White;
            this.FBIAred1.Location = new System.Drawing.Point(177, 165);
            this.FBIAred1.Name = "FBIAred1";
            this.FBIAred1.Size = new System.Drawing.Size(20, 22);
            this.FBIAred1.TabIndex = 174;
            this.FBIAred1.Tag = "11";
            this.FBIAred1.Text = "1";
            this.FBIAred1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAred1.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBIAred0
            // 
            this.FBIAred0.BackColor = System.Drawing.Color.Red;
            this.FBIAred0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBIAred0.ForeColor = System.Drawing.Color.White;
            this.FBIAred0.Location = new System.Drawing.Point(151, 165);
            this.FBIAred0.Name = "FBIAred0";
            this.FBIAred0.Size = new System.Drawing.Size(20, 22);
            this.FBIAred0.TabIndex = 173;
            this.FBIAred0.Tag = "10";
            this.FBIAred0.Text = "0";
            this.FBIAred0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBIAred0.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(400, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 22);
            this.label4.TabIndex = 172;
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(400, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 22);
            this.label3.TabIndex = 171;
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbBLE2
            // 
            this.lbBLE2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBLE2.Location = new System.Drawing.Point(371, 143);
            this.lbBLE2.Name = "lbBLE2";
            this.lbBLE2.Size = new System.Drawing.Size(106, 49);
            this.lbBLE2.TabIndex = 166;
            this.lbBLE2.Text = "Blue";
            this.lbBLE2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbGRN2
            // 
            this.lbGRN2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbGRN2.Location = new System.Drawing.Point(259, 143);
            this.lbGRN2.Name = "lbGRN2";
            this.lbGRN2.Size = new System.Drawing.Size(106, 49);
            this.lbGRN2.TabIndex = 161;
            this.lbGRN2.Text = "Green";
            this.lbGRN2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // fbInALv
            // 
            this.fbInALv.BackColor = System.Drawing.Color.LightCyan;
            this.fbInALv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fbInALv.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.fbInALv.FormattingEnabled = true;
            this.fbInALv.Location = new System.Drawing.Point(17, 164);
            this.fbInALv.Name = "fbInALv";
            this.fbInALv.Size = new System.Drawing.Size(121, 24);
            this.fbInALv.TabIndex = 520;
            this.fbInALv.SelectedIndexChanged += new System.EventHandler(this.fbOnLv_SelectedIndexChanged);
            // 
            // lbRED2
            // 
            this.lbRED2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbRED2.Location = new System.Drawing.Point(147, 143);
            this.lbRED2.Name = "lbRED2";
            this.lbRED2.Size = new System.Drawing.Size(106, 49);
            this.lbRED2.TabIndex = 155;
            this.lbRED2.Text = "Red";
            this.lbRED2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbBRT2
            // 
            this.lbBRT2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBRT2.Location = new System.Drawing.Point(12, 143);
            this.lbBRT2.Name = "lbBRT2";
            this.lbBRT2.Size = new System.Drawing.Size(129, 49);
            this.lbBRT2.TabIndex = 160;
            this.lbBRT2.Text = "Brightness";
            this.lbBRT2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FBACblue3
            // 
            this.FBACblue3.BackColor = System.Drawing.Color.Blue;
            this.FBACblue3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACblue3.ForeColor = System.Drawing.Color.White;
            this.FBACblue3.Location = new System.Drawing.Point(453, 77);
            this.FBACblue3.Name = "FBACblue3";
            this.FBACblue3.Size = new System.Drawing.Size(20, 22);
            this.FBACblue3.TabIndex = 154;
            this.FBACblue3.Tag = "133";
            this.FBACblue3.Text = "3";
            this.FBACblue3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACblue3.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // fbOnLv
            // 
            this.fbOnLv.BackColor = System.Drawing.Color.LightCyan;
            this.fbOnLv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fbOnLv.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.fbOnLv.FormattingEnabled = true;
            this.fbOnLv.Location = new System.Drawing.Point(17, 76);
            this.fbOnLv.Name = "fbOnLv";
            this.fbOnLv.Size = new System.Drawing.Size(121, 24);
            this.fbOnLv.TabIndex = 510;
            this.fbOnLv.SelectedIndexChanged += new System.EventHandler(this.fbOnLv_SelectedIndexChanged);
            // 
            // FBACblue2
            // 
            this.FBACblue2.BackColor = System.Drawing.Color.Blue;
            this.FBACblue2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACblue2.ForeColor = System.Drawing.Color.White;
            this.FBACblue2.Location = new System.Drawing.Point(427, 77);
            this.FBACblue2.Name = "FBACblue2";
            this.FBACblue2.Size = new System.Drawing.Size(20, 22);
            this.FBACblue2.TabIndex = 153;
            this.FBACblue2.Tag = "132";
            this.FBACblue2.Text = "2";
            this.FBACblue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACblue2.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBACblue1
            // 
            this.FBACblue1.BackColor = System.Drawing.Color.Blue;
            this.FBACblue1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACblue1.ForeColor = System.Drawing.Color.White;
            this.FBACblue1.Location = new System.Drawing.Point(401, 77);
            this.FBACblue1.Name = "FBACblue1";
            this.FBACblue1.Size = new System.Drawing.Size(20, 22);
            this.FBACblue1.TabIndex = 152;
            this.FBACblue1.Tag = "131";
            this.FBACblue1.Text = "1";
            this.FBACblue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACblue1.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBACblue0
            // 
            this.FBACblue0.BackColor = System.Drawing.Color.Blue;
            this.FBACblue0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACblue0.ForeColor = System.Drawing.Color.White;
            this.FBACblue0.Location = new System.Drawing.Point(375, 77);
            this.FBACblue0.Name = "FBACblue0";
            this.FBACblue0.Size = new System.Drawing.Size(20, 22);
            this.FBACblue0.TabIndex = 151;
            this.FBACblue0.Tag = "130";
            this.FBACblue0.Text = "0";
            this.FBACblue0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACblue0.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // lbFKACT
            // 
            this.lbFKACT.AutoSize = true;
            this.lbFKACT.Location = new System.Drawing.Point(7, 29);
            this.lbFKACT.Name = "lbFKACT";
            this.lbFKACT.Size = new System.Drawing.Size(135, 16);
            this.lbFKACT.TabIndex = 1;
            this.lbFKACT.Text = "Feedback at Activated:";
            this.lbFKACT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBLE1
            // 
            this.lbBLE1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBLE1.Location = new System.Drawing.Point(371, 55);
            this.lbBLE1.Name = "lbBLE1";
            this.lbBLE1.Size = new System.Drawing.Size(106, 49);
            this.lbBLE1.TabIndex = 150;
            this.lbBLE1.Text = "Blue";
            this.lbBLE1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbFDINAC
            // 
            this.lbFDINAC.AutoSize = true;
            this.lbFDINAC.Location = new System.Drawing.Point(7, 117);
            this.lbFDINAC.Name = "lbFDINAC";
            this.lbFDINAC.Size = new System.Drawing.Size(144, 16);
            this.lbFDINAC.TabIndex = 2;
            this.lbFDINAC.Text = "Feedback at Inactivated:";
            this.lbFDINAC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FBACgreen3
            // 
            this.FBACgreen3.BackColor = System.Drawing.Color.Green;
            this.FBACgreen3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACgreen3.ForeColor = System.Drawing.Color.White;
            this.FBACgreen3.Location = new System.Drawing.Point(341, 77);
            this.FBACgreen3.Name = "FBACgreen3";
            this.FBACgreen3.Size = new System.Drawing.Size(20, 22);
            this.FBACgreen3.TabIndex = 149;
            this.FBACgreen3.Tag = "123";
            this.FBACgreen3.Text = "3";
            this.FBACgreen3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACgreen3.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // lbBRT1
            // 
            this.lbBRT1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBRT1.Location = new System.Drawing.Point(12, 55);
            this.lbBRT1.Name = "lbBRT1";
            this.lbBRT1.Size = new System.Drawing.Size(129, 49);
            this.lbBRT1.TabIndex = 144;
            this.lbBRT1.Text = "Brightness";
            this.lbBRT1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FBACgreen2
            // 
            this.FBACgreen2.BackColor = System.Drawing.Color.Green;
            this.FBACgreen2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACgreen2.ForeColor = System.Drawing.Color.White;
            this.FBACgreen2.Location = new System.Drawing.Point(315, 77);
            this.FBACgreen2.Name = "FBACgreen2";
            this.FBACgreen2.Size = new System.Drawing.Size(20, 22);
            this.FBACgreen2.TabIndex = 148;
            this.FBACgreen2.Tag = "122";
            this.FBACgreen2.Text = "2";
            this.FBACgreen2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACgreen2.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBACgreen1
            // 
            this.FBACgreen1.BackColor = System.Drawing.Color.Green;
            this.FBACgreen1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACgreen1.ForeColor = System.Drawing.Color.White;
            this.FBACgreen1.Location = new System.Drawing.Point(289, 77);
            this.FBACgreen1.Name = "FBACgreen1";
            this.FBACgreen1.Size = new System.Drawing.Size(20, 22);
            this.FBACgreen1.TabIndex = 147;
            this.FBACgreen1.Tag = "121";
            this.FBACgreen1.Text = "1";
            this.FBACgreen1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACgreen1.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBACred0
            // 
            this.FBACred0.BackColor = System.Drawing.Color.Red;
            this.FBACred0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACred0.ForeColor = System.Drawing.Color.White;
            this.FBACred0.Location = new System.Drawing.Point(151, 77);
            this.FBACred0.Name = "FBACred0";
            this.FBACred0.Size = new System.Drawing.Size(20, 22);
            this.FBACred0.TabIndex = 140;
            this.FBACred0.Tag = "110";
            this.FBACred0.Text = "0";
            this.FBACred0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACred0.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBACred1
            // 
            this.FBACred1.BackColor = System.Drawing.Color.Red;
            this.FBACred1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACred1.ForeColor = System.Drawing.Color.White;
            this.FBACred1.Location = new System.Drawing.Point(177, 77);
            this.FBACred1.Name = "FBACred1";
            this.FBACred1.Size = new System.Drawing.Size(20, 22);
            this.FBACred1.TabIndex = 141;
            this.FBACred1.Tag = "111";
            this.FBACred1.Text = "1";
            this.FBACred1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACred1.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBACgreen0
            // 
            this.FBACgreen0.BackColor = System.Drawing.Color.Green;
            this.FBACgreen0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACgreen0.ForeColor = System.Drawing.Color.White;
            this.FBACgreen0.Location = new System.Drawing.Point(263, 77);
            this.FBACgreen0.Name = "FBACgreen0";
            this.FBACgreen0.Size = new System.Drawing.Size(20, 22);
            this.FBACgreen0.TabIndex = 146;
            this.FBACgreen0.Tag = "120";
            this.FBACgreen0.Text = "0";
            this.FBACgreen0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACgreen0.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // FBACred2
            // 
            this.FBACred2.BackColor = System.Drawing.Color.Red;
            this.FBACred2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACred2.ForeColor = System.Drawing.Color.White;
            this.FBACred2.Location = new System.Drawing.Point(203, 77);
            this.FBACred2.Name = "FBACred2";
            this.FBACred2.Size = new System.Drawing.Size(20, 22);
            this.FBACred2.TabIndex = 142;
            this.FBACred2.Tag = "112";
            this.FBACred2.Text = "2";
            this.FBACred2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACred2.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // lbGRN1
            // 
            this.lbGRN1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbGRN1.Location = new System.Drawing.Point(259, 55);
            this.lbGRN1.Name = "lbGRN1";
            this.lbGRN1.Size = new System.Drawing.Size(106, 49);
            this.lbGRN1.TabIndex = 145;
            this.lbGRN1.Text = "Green";
            this.lbGRN1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FBACred3
            // 
            this.FBACred3.BackColor = System.Drawing.Color.Red;
            this.FBACred3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FBACred3.ForeColor = System.Drawing.Color.White;
            this.FBACred3.Location = new System.Drawing.Point(229, 77);
            this.FBACred3.Name = "FBACred3";
            this.FBACred3.Size = new System.Drawing.Size(20, 22);
            this.FBACred3.TabIndex = 143;
            this.FBACred3.Tag = "113";
            this.FBACred3.Text = "3";
            this.FBACred3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FBACred3.Click += new System.EventHandler(this.FBACred0_Click);
            // 
            // lbRED1
            // 
            this.lbRED1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbRED1.Location = new System.Drawing.Point(147, 55);
            this.lbRED1.Name = "lbRED1";
            this.lbRED1.Size = new System.Drawing.Size(106, 49);
            this.lbRED1.TabIndex = 139;
            this.lbRED1.Text = "Red";
            this.lbRED1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AdvanceFeature_CircadianCCT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "AdvanceFeature_CircadianCCT";
            this.Size = new System.Drawing.Size(1035, 793);
            this.gbp2_4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_1.PerformLayout();
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hourList)).EndInit();
            this.gbp2_5.ResumeLayout(false);
            this.gbp2_5.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Container passed to gboxReoder in the constructor and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the pushbutton tree and the behaviour buttons; hidden by its designer settings.
        /// </summary>
        private System.Windows.Forms.GroupBox gbp2_4;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Holds the feedback level and colour pickers; also hidden by its designer settings.
        /// </summary>
        private System.Windows.Forms.GroupBox gbp2_5;
        /// <summary>
        /// Inactivated feedback level; its SelectedIndex is the level written to Feedbacks[0].
        /// </summary>
        private System.Windows.Forms.ComboBox fbInALv;
        /// <summary>
        /// Activated feedback level; its SelectedIndex is written to Feedbacks[1].
        /// </summary>
        private System.Windows.Forms.ComboBox fbOnLv;
        private System.Windows.Forms.Label lbFDINAC;
        private System.Windows.Forms.Label lbFKACT;
        /// <summary>
        /// The three behaviour buttons carry the Tags "Click", "Release" and "Down", which
        /// tbDown_CheckedChanged maps to behaviours.
        /// </summary>
        private mivanor.jalrevo.configurator.util.AGRadioButton tbClick;
        private mivanor.jalrevo.configurator.util.AGRadioButton tbRelease;
        private mivanor.jalrevo.configurator.util.AGRadioButton tbDown;
        private System.Windows.Forms.Label lbCTLBH;
        private System.Windows.Forms.Label lbBLE2;
        private System.Windows.Forms.Label lbGRN2;
        private System.Windows.Forms.Label lbRED2;
        private System.Windows.Forms.Label lbBRT2;
        /// <summary>
        /// Activated step labels carry three-digit Tags that start with 1, for example "133" for
        /// blue step 3.
        /// </summary>
        private System.Windows.Forms.Label FBACblue3;
        private System.Windows.Forms.Label FBACblue2;
        private System.Windows.Forms.Label FBACblue1;
        private System.Windows.Forms.Label FBACblue0;
        private System.Windows.Forms.Label lbBLE1;
        private System.Windows.Forms.Label FBACgreen3;
        private System.Windows.Forms.Label lbBRT1;
        private System.Windows.Forms.Label FBACgreen2;
        private System.Windows.Forms.Label FBACgreen1;
        private System.Windows.Forms.Label FBACred0;
        private System.Windows.Forms.Label FBACred1;
        private System.Windows.Forms.Label FBACgreen0;
        private System.Windows.Forms.Label FBACred2;
        private System.Windows.Forms.Label lbGRN1;
        private System.Windows.Forms.Label FBACred3;
        private System.Windows.Forms.Label lbRED1;
        /// <summary>
        /// Inactivated colour swatch, ColorLabel[0].
        /// </summary>
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Activated colour swatch, ColorLabel[1].
        /// </summary>
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Inactivated step labels carry two-digit Tags, for example "33" for blue step 3, so their
        /// hundreds digit is 0.
        /// </summary>
        private System.Windows.Forms.Label FBIAblue3;
        private System.Windows.Forms.Label FBIAblue2;
        private System.Windows.Forms.Label FBIAblue1;
        private System.Windows.Forms.Label FBIAblue0;
        private System.Windows.Forms.Label FBIAgreen3;
        private System.Windows.Forms.Label FBIAgreen2;
        private System.Windows.Forms.Label FBIAgreen1;
        private System.Windows.Forms.Label FBIAgreen0;
        private System.Windows.Forms.Label FBIAred3;
        private System.Windows.Forms.Label FBIAred2;
        private System.Windows.Forms.Label FBIAred1;
        private System.Windows.Forms.Label FBIAred0;
        /// <summary>
        /// Lists the working channel's pushbutton instances, each node holding its
        /// DALI103InputInstance in Tag.
        /// </summary>
        private mivanor.jalrevo.configurator.util.AGTreeView inpInsts2;
        private System.Windows.Forms.GroupBox gbp2_2;
        /// <summary>
        /// City list whose SelectedIndex the btnRead handler passes to DaylightCCTTable.
        /// </summary>
        private System.Windows.Forms.ComboBox smpRgns;
        private System.Windows.Forms.Label lbCTLC;
        private System.Windows.Forms.GroupBox gbp2_3;
        /// <summary>
        /// A root node "All" with one child per gateway region; the children are rebuilt by
        /// updateDALIText.
        /// </summary>
        private mivanor.jalrevo.configurator.util.AGTreeView regList;
        /// <summary>
        /// Its Click is handled by button9_Click.
        /// </summary>
        private System.Windows.Forms.Button btnRead;
        /// <summary>
        /// 48 half-hour rows by 13 columns: the time, then one column per month from January to
        /// December.
        /// </summary>
        private System.Windows.Forms.DataGridView hourList;
        /// <summary>
        /// Hidden by its designer settings, as is lbDSML.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label lbDSML;
        private System.Windows.Forms.GroupBox gbp2_1;
        private mivanor.jalrevo.configurator.util.AGCheckBox agCheckBox1;
        /// <summary>
        /// Frozen, read-only time column; the month values start at Column2.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        /// <summary>
        /// Read-only information text loaded from the resources.
        /// </summary>
        private System.Windows.Forms.TextBox xF3_lbInNote;
    }
}
