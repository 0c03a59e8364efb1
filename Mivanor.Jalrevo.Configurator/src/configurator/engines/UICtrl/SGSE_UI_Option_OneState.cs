/*
 * Edits one push-button input control of a UI region: which input instances it listens to, the
 * command sent for each instance, the press behaviour, the two LED feedback states and the button
 * timing. setAccessDevice stores the gateway and region, finds or creates the control object, and
 * fills every widget while events are suppressed. After that, each widget handler writes straight
 * into selCtrl. Feedbacks entries are "level.r.g.b" strings, ControlCommand entries are "Dn" or
 * "Sn" and line up by index with InputInstance, and InputTiming is "BTN:short,double,long,stuck".
 * The handlers share selCtrl, selectedInst, ActColor, InactColor and the stopHandleEvents flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.config.codegen;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.configurator.engines.UICtrl
{
    /// <summary>
    /// Editor for one BUTTON user-input control of a region. Every handler returns early while
    /// stopHandleEvents is set or selCtrl is null, so nothing reaches the model until
    /// setAccessDevice has run.
    /// </summary>
    public class SGSE_UI_Option_OneState : UserControl, LanguagChangable
    {
        /// <summary>
        /// The three group boxes, in the order they are handed to gboxReoder through
        /// changeGroupBox.
        /// </summary>
        private GroupBox[] groupBoxs;

        /// <summary>
        /// Built in the constructor with an empty box list and panel1, then given groupBoxs.
        /// </summary>
        private GroupBoxReorder gboxReoder;

        /// <summary>
        /// The constructor replaces this array with label4 and label3, so index 0 is the inactive
        /// preview and index 1 is the active preview, the same order as Feedbacks.
        /// </summary>
        private readonly Label[] ColorLabel = new Label[2];  // 0: Inactive, 1: Active

        /// <summary>
        /// Holds caDimLvs. The commit handler clears the selection of every entry other than the
        /// sender.
        /// </summary>
        private readonly ComboBox[] action1 = new ComboBox[1];
        private readonly ComboBox[] FeedbackLv = new ComboBox[2];   //0: Inact, 1: Act

        /// <summary>
        /// FBAC arrays are the active row and FBIA arrays the inactive row. Each holds the level
        /// labels 0..3 of one colour channel in level order, so an array index equals the level
        /// that setLabelHighLight highlights.
        /// </summary>
        private readonly Label[] FBACReds = new Label[4];
        private readonly Label[] FBACGreens = new Label[4];
        private readonly Label[] FBACBlues = new Label[4];
        private readonly Label[] FBIAReds = new Label[4];
        private readonly Label[] FBIAGreens = new Label[4];
        private readonly Label[] FBIABlues = new Label[4];

        /// <summary>
        /// Indexed [state][channel][level]: state 0 is inactive and 1 is active, and channel 0..2
        /// is red, green, blue.
        /// </summary>
        private readonly Label[][][] FeedbaclCL = new Label[2][][];
        /// <summary>
        /// Red, green and blue levels of the active feedback. They are written after the brightness
        /// into Feedbacks[1].
        /// </summary>
        private readonly int[] ActColor = new int[3];
        /// <summary>
        /// Red, green and blue levels of the inactive feedback, written into Feedbacks[0].
        /// </summary>
        private readonly int[] InactColor = new int[3];


        /// <summary>
        /// True while code itself fills widgets, so the change events it raises do not write back
        /// into selCtrl.
        /// </summary>
        private bool stopHandleEvents = false;

        /// <summary>
        /// Provides Channels for the instance list and the working channel, and UIConfig for the
        /// used-by-others check.
        /// </summary>
        private MivanorGateway gateway = null;

        /// <summary>
        /// The region whose UserInputControls list is searched, and extended when it has no
        /// matching control.
        /// </summary>
        private UICnfRegion region = null;
        /// <summary>
        /// The control object every handler edits. It stays null until setAccessDevice, which keeps
        /// the handlers inert.
        /// </summary>
        private UICnfRegionUserInputControl selCtrl = null;
        /// <summary>
        /// The instance that caDimLvs edits. Its position in selCtrl.InputInstance is also the
        /// index of its entry in ControlCommand.
        /// </summary>
        private DALI103InputInstance selectedInst = null;
        /// <summary>
        /// Channel chosen in findInputControlObject from the gateway's channel count and the
        /// region's first member.
        /// </summary>
        private int workingChannel = 0;

        /// <summary>
        /// Owns designer components. Dispose releases it, and it is also passed to GroupBoxReorder.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbp2_1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Its integer text becomes the only entry of ControlAdditionParameters.
        /// </summary>
        private System.Windows.Forms.TextBox tbLongTime;
        /// <summary>
        /// Command picker. Its item index encodes the command, as described in
        /// caDimLvs_SelectedIndexChanged.
        /// </summary>
        private System.Windows.Forms.ComboBox caDimLvs;
        private System.Windows.Forms.GroupBox gbp2_2;
        /// <summary>
        /// Inactive brightness, 0..255. The item index is the level itself.
        /// </summary>
        private System.Windows.Forms.ComboBox fbInALv;
        /// <summary>
        /// Active brightness, 0..255. The item index is the level itself.
        /// </summary>
        private System.Windows.Forms.ComboBox fbOnLv;
        private System.Windows.Forms.Label lbFDATINAC;
        private System.Windows.Forms.Label lbFDAACT;
        /// <summary>
        /// The five behaviour radio buttons are told apart only by their Tag strings.
        /// </summary>
        private mivanor.jalrevo.configurator.util.AGRadioButton tbLong;
        private mivanor.jalrevo.configurator.util.AGRadioButton tbDouble;
        private mivanor.jalrevo.configurator.util.AGRadioButton tbClick;
        private mivanor.jalrevo.configurator.util.AGRadioButton tbRelease;
        private mivanor.jalrevo.configurator.util.AGRadioButton tbDown;
        private System.Windows.Forms.Label lbCMACT;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Colour picker panel that label6 opens under caDimLvs.
        /// </summary>
        private mivanor.jalrevo.configurator.daliforms.gear102.subform.DALIColorPicker IgnoreColoscenes;
        private System.Windows.Forms.Label lbCTLBH;
        private mivanor.jalrevo.configurator.util.AGCheckBox appCtrl;
        private System.Windows.Forms.Label lbBLE2;
        private System.Windows.Forms.Label lbGRN2;
        private System.Windows.Forms.Label lbRED2;
        private System.Windows.Forms.Label lbBRT2;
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
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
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
        /// Checkable list of candidate button instances. Checking a node adds or removes the
        /// instance, and selecting a node picks what caDimLvs edits.
        /// </summary>
        private mivanor.jalrevo.configurator.util.AGTreeView inpInsts2;
        /// <summary>
        /// Designer-disabled text box that is only made visible for caDimLvs indices of 271 and
        /// above.
        /// </summary>
        private System.Windows.Forms.TextBox caCode;
        private System.Windows.Forms.GroupBox gbp2_3;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label lbPDSTM;
        /// <summary>
        /// Stuck time box. A bare number typed here counts as seconds.
        /// </summary>
        private System.Windows.Forms.ComboBox pbtnStuck;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label lbDCTM;
        private System.Windows.Forms.ComboBox pbtnDoubClick;
        private System.Windows.Forms.Label lbPDWN3;
        private System.Windows.Forms.Label lbRLUP2;
        private System.Windows.Forms.Label lbPDWN2;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label lbRLUP1;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label lbLPRTM;
        private System.Windows.Forms.Label lbSCCTM;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label lbCPD;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label95;
        /// <summary>
        /// Short click box. A bare number typed here counts as milliseconds.
        /// </summary>
        private System.Windows.Forms.ComboBox pbtnShortClick;
        private System.Windows.Forms.Label lbPDWN1;
        private System.Windows.Forms.ComboBox pbtnLongRepeat;

        public SGSE_UI_Option_OneState()
        {
            InitializeComponent();
            // Applies the display-language texts right after the designer layout, before the item
            // lists are filled.
            changeLanguageTextAtPost();
            // Set after InitializeComponent so that filling the combo boxes below does not run
            // handlers against a null selCtrl.
            stopHandleEvents = true;

            // Registers caDimLvs as the single command combo that the commit handler walks.
            action1[0] = this.caDimLvs;

            // Order matters: label4 previews Feedbacks[0] (inactive) and label3 previews
            // Feedbacks[1] (active).
            this.ColorLabel = new Label[] { this.label4, this.label3, };
            // Each array is in level order, so FBACReds[2] is the label for red level 2.
            FBACReds = new Label[] { this.FBACred0, this.FBACred1, this.FBACred2, this.FBACred3 };
            FBACGreens = new Label[] { this.FBACgreen0, this.FBACgreen1, this.FBACgreen2, this.FBACgreen3 };
            FBACBlues = new Label[] { this.FBACblue0, this.FBACblue1, this.FBACblue2, this.FBACblue3 };
            FBIAReds = new Label[] { this.FBIAred0, this.FBIAred1, this.FBIAred2, this.FBIAred3 };
            FBIAGreens = new Label[] { this.FBIAgreen0, this.FBIAgreen1, this.FBIAgreen2, this.FBIAgreen3 };
            FBIABlues = new Label[] { this.FBIAblue0, this.FBIAblue1, this.FBIAblue2, this.FBIAblue3 };
            // Same index order as Feedbacks: fbInALv for 0 (inactive), fbOnLv for 1 (active).
            FeedbackLv = new ComboBox[] { this.fbInALv, this.fbOnLv};
            // Groups the inactive red, green and blue arrays under state 0 and the active ones
            // under state 1.
            FeedbaclCL[0] = new Label[][] { FBIAReds, FBIAGreens, FBIABlues };
            FeedbaclCL[1] = new Label[][] { FBACReds, FBACGreens, FBACBlues };


            // The index arithmetic in caDimLvs_SelectionChangeCommitted and
            // updateInputInstanceCommand depends on the item order this helper creates.
            GenericFunctions.setupDimmingLevelsAndScenes(this.caDimLvs);

            // Item index equals brightness 0..255, so SelectedIndex is the level written into the
            // feedback string.
            string[] text = new string[256];
            for (int i = 0; i < 256; i++)
            {
                text[i] = i.ToString();
            }
            // Both brightness boxes get the same 256 items.
            fbInALv.Items.AddRange(text);
            fbOnLv.Items.AddRange(text);

            // The item text carries the "mS"/"S" suffix so that parseTimeString reads picked items
            // directly. Short click covers 0..5100 ms, double click and long press cover 0..2000
            // ms, and stuck time covers 0..255 s.
            List<string> LVTS = new List<string>();
            for (int i = 0; i < 256; i++)
            {
                LVTS.Add((i * 20).ToString() + "mS");
            }
            pbtnShortClick.Items.AddRange(LVTS.ToArray());
            LVTS.Clear();
            for (int i = 0; i < 101; i++)
            {
                LVTS.Add((i * 20).ToString() + "mS");
            }
            pbtnDoubClick.Items.AddRange(LVTS.ToArray());
            // Double click and long press share the same 101 items, from 0mS to 2000mS.
            pbtnLongRepeat.Items.AddRange(LVTS.ToArray());

            LVTS.Clear();
            for (int i = 0; i < 256; i++)
            {
                LVTS.Add(i.ToString() + "S");
            }
            // Stuck time items run from 0S to 255S, while updateButtonOptions shows stored values
            // in whole seconds.
            pbtnStuck.Items.AddRange(LVTS.ToArray());


            // The three boxes are listed in the same order that they are reordered in.
            this.groupBoxs = new GroupBox[] { this.gbp2_1, this.gbp2_2, this.gbp2_3 };
            this.gboxReoder = new GroupBoxReorder(new GroupBox[] { }, this.panel1, this.components, this.caDimLvs, 1);
            this.gboxReoder.changeGroupBox(this.groupBoxs);

            // Events are live again, but the handlers still do nothing until setAccessDevice sets
            // selCtrl.
            stopHandleEvents = false;
        }

        /// <summary>
        /// Decides the check state of each node in renewInputInstanceList. It needs a non-null
        /// selCtrl.
        /// </summary>
        private bool isInputInstanceUsed(DALI103InputInstance inst)
        {
            return selCtrl.InputInstance.Contains(inst);
        }

        /// <summary>
        /// An out-of-range index clears the selection instead of throwing.
        /// </summary>
        private void setComboboxIndex(ComboBox cb, int inx)
        {
            if ((inx >= 0) && (inx < cb.Items.Count))
            {
                cb.SelectedIndex = inx;
            }
            else
            {
                cb.SelectedIndex = -1;
            }
        }

        private Color createColor(int r, int g, int b)
        {
            // Negative levels are clamped to 0 before scaling, so FromArgb never gets a negative
            // value.
            if (r < 0) r = 0;
            if (g < 0) g = 0;
            if (b < 0) b = 0;
            // m is the largest of the three channels, used as the divisor that stretches the
            // colour to full scale.
            int m = r > g ? r : g;
            m = m > b ? m : b;
            if (m == 0)
            {
                m = 1;
                r = 1;
            }
            // Scales so the largest channel becomes 255. For example, (1,3,0) becomes (85,255,0).
            // When all three are 0, m and r are forced to 1, so the preview shows (255,0,0).
            return Color.FromArgb(r * 255 / m, g * 255 / m, b * 255 / m);
        }

        public static void initInputControlObject(UICnfRegionUserInputControl ctlObj)
        {
            // Feedbacks needs two entries, "level.r.g.b", at index 0 (inactive) and index 1
            // (active). With fewer than two, both are replaced. Here the inactive entry gets level
            // 254 with red 3, and the active entry gets level 254 with blue 3.
            if (ctlObj.Feedbacks.Count < 2)
            {
                // The list is cleared rather than topped up, so a single leftover entry cannot end
                // up at the wrong index. Handlers write Feedbacks[0] and Feedbacks[1] directly and
                // depend on both existing.
                ctlObj.Feedbacks.Clear();
                ctlObj.Feedbacks.Add("254.3.0.0");
                ctlObj.Feedbacks.Add("254.0.0.3");
            }
        }

        /// <summary>
        /// Uses ctrl if given, otherwise the first BUTTON control of the region. If there is none,
        /// it creates one and adds it to the region.
        /// </summary>
        private void findInputControlObject(UICnfRegionUserInputControl ctrl=null)
        {
            int controlCount = region.UserInputControls.Count;

            // A caller-supplied control wins. A null ctrl falls through to the search below.
            this.selCtrl = ctrl;

            if (this.selCtrl == null)
            {
                // Takes the first control of type OneState in list order. Later matches are
                // ignored.
                for (int i = 0; i < region.UserInputControls.Count; i++)
                {
                    if (region.UserInputControls[i].ControlType == UICnfUserInputControls.ControlTypes.OneState)
                    {
                        this.selCtrl = region.UserInputControls[i];
                        break;
                    }
                }
            }

            if (this.selCtrl == null)
            {
                // A new control is linked in both directions: its ControlRegion points to this
                // region, and the region's list holds it.
                UICnfRegionUserInputControl ctrlObj = new UICnfRegionUserInputControl(UICnfUserInputControls.ControlTypes.OneState);
                ctrlObj.ControlRegion = this.region;
                this.selCtrl = ctrlObj;
                this.region.UserInputControls.Add(this.selCtrl);
            }
            else if (this.selCtrl.ControlRegion == null)
            {
                // A control found without a region is given this one, so the working-channel
                // lookup below can read ControlRegion.
                this.selCtrl.ControlRegion = this.region;
            }
            // Runs for found and new controls alike, so Feedbacks holds two entries before
            // updateDALIText reads it.
            initInputControlObject(this.selCtrl);
            // A single-channel gateway always works on channel 0. Otherwise it uses the channel of
            // the region's first member gear, or 0 when the region has no members.
            if (this.gateway.Channels.Length == 1)
            {
                this.workingChannel = 0;
            }
            else if (this.selCtrl.ControlRegion.MemberUIs.Count > 0)
            {
                // For example, if the first member gear belongs to the channel with ChannelID 1,
                // workingChannel becomes 1.
                this.workingChannel = this.selCtrl.ControlRegion.MemberUIs[0].MemberGear.OwnerChannel.ChannelID;
            }
            else
            {
                this.workingChannel = 0;
            }
        }

        /// <summary>
        /// Shared by all five behaviour radio buttons. The sender's Tag, not its text, picks the
        /// InputBehaviours value.
        /// </summary>
        private void tbDown_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (selCtrl == null) return;

            // Tag must be one of the five strings set in InitializeComponent. Any other tag leaves
            // InputBehaviour unchanged.
            string tag = ((Control)sender).Tag.ToString();

            // Down
            if (tag == "Down") selCtrl.InputBehaviour = UICnfUserInputControls.InputBehaviours.PressDown;
            //Release
            if (tag == "Release") selCtrl.InputBehaviour = UICnfUserInputControls.InputBehaviours.PressRelease;
            // Click
            if (tag == "Click") selCtrl.InputBehaviour = UICnfUserInputControls.InputBehaviours.ShortClick;
            // Double
            if (tag == "Double") selCtrl.InputBehaviour = UICnfUserInputControls.InputBehaviours.DoubleClick;
            // Long
            if (tag == "Long") selCtrl.InputBehaviour = UICnfUserInputControls.InputBehaviours.LongPress;

        }

        /// <summary>
        /// Runs for code-made selections as well as the user's, but only while events are not
        /// suppressed. A cleared selection (-1) falls into the first branch and shows label6.
        /// Selections made during setAccessDevice leave the visibility as it was.
        /// </summary>
        private void caDimLvs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;

            ComboBox cb = (ComboBox)sender;

            // Index ranges of caDimLvs: 0..254 are direct levels, 255..270 are scenes 0..15, and
            // 271 and above only show caCode and write no command here.
            if (cb.SelectedIndex < 255)
            {
                this.label6.Visible = true;
                this.caCode.Visible = false;
            }
            else if (cb.SelectedIndex < 271)
            {
                this.label6.Visible = false;
                this.caCode.Visible = false;
            }
            else
            {
                this.label6.Visible = false;
                this.caCode.Visible = true;
            }

        }

        // Only the user's pick raises SelectionChangeCommitted, for handle unselect issue: the
        // selections code sets, as -1 below, write no command.
        private void caDimLvs_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (selCtrl == null) return;

            int idx = ((ComboBox)sender).SelectedIndex;
            // -1 when no instance is selected, or when the selected instance is not checked in the
            // list. In both cases no command is written.
            int inx = selCtrl.InputInstance.IndexOf(selectedInst);
            if (inx < 0) return;

            while (selCtrl.ControlCommand.Count <= inx) selCtrl.ControlCommand.Add("D254");
            // For example, index 128 writes "D128" and index 260 writes "S5".
            if (idx < 255)
            {
                // Direct Arc Level is 0~254.
                selCtrl.ControlCommand[inx] = "D" + idx.ToString();
            }
            else if (idx < 271)
            {
                // Scene is 0~15.
                selCtrl.ControlCommand[inx] = "S" + (idx - 255).ToString();
            }

            // With only caDimLvs registered, the sender is skipped and no selection is cleared.
            for (int i = 0; i < action1.Length; i++)
            {
                if (action1[i] != sender)
                {
                    action1[i].SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Shared by both brightness boxes. It rewrites both entries from the current boxes and
        /// colour arrays, so Feedbacks must already hold two entries.
        /// </summary>
        private void fbOnLv_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (selCtrl == null) return;

            selCtrl.Feedbacks[1] = fbOnLv.SelectedIndex.ToString() + "." + ActColor[0].ToString() + "." + ActColor[1].ToString() + "." + ActColor[2].ToString();
            selCtrl.Feedbacks[0] = fbInALv.SelectedIndex.ToString() + "." + InactColor[0].ToString() + "." + InactColor[1].ToString() + "." + InactColor[2].ToString();
        }

        /// <summary>
        /// The selected option gets its channel colour with white text, and the rest take the panel
        /// colours. A selinx outside 0..3 highlights none, and a type outside 0..2 uses red.
        /// </summary>
        private void setLabelHighLight(Label[] opts, int selinx, int type)
        {
            Color cm = Color.Red;
            if (type == 0) cm = Color.Red;
            if (type == 1) cm = Color.Green;
            if (type == 2) cm = Color.Blue;

            // Callers pass levels masked with & 3, so selinx falls in 0..3 and exactly one of the
            // four labels is highlighted.
            for (int i = 0; i < opts.Length; i++)
            {
                if (i == selinx)
                {
                    opts[i].BackColor = cm;
                    opts[i].ForeColor = Color.White;
                }
                else
                {
                    opts[i].BackColor = this.BackColor;
                    opts[i].ForeColor = this.ForeColor;
                }
            }
        }

        /// <summary>
        /// Shared by all 24 colour level labels. Only the clicked label's Tag tells them apart.
        /// </summary>
        private void FBACred0_Click(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (selCtrl == null) return;

            string bh = ((Control)sender).Tag.ToString();

            int bhint = 0;
            // A Tag that is not an integer is ignored. A state digit other than 0 or 1 also
            // changes nothing.
            if (!int.TryParse(bh, out bhint)) return;

            // Tag digits are [state][channel][level]. For example, Tag "132" gives ac=1 (active),
            // ty=3 (blue), v=2, and Tag "21" gives ac=0 (inactive), ty=2 (green), v=1.
            int v = bhint % 10;
            int ty = (bhint / 10) % 10;
            // ac matches the Feedbacks index: 0 is inactive (label4 preview), 1 is active (label3
            // preview).
            int ac = bhint / 100;

            // Levels are masked to 0..3, matching the four option labels per channel.
            if (ac == 1)
            {
                if (ty == 1) ActColor[0] = v & 0x03;
                if (ty == 2) ActColor[1] = v & 0x03;
                if (ty == 3) ActColor[2] = v & 0x03;

                // All three channels are re-highlighted, so the previously highlighted label in
                // the changed channel returns to the panel colours.
                this.setLabelHighLight(FBACReds, ActColor[0] & 0x3, 0);
                this.setLabelHighLight(FBACGreens, ActColor[1] & 0x3, 1);
                this.setLabelHighLight(FBACBlues, ActColor[2] & 0x3, 2);

                // The brightness comes from fbOnLv's current index, so a colour click also records
                // whatever brightness is shown.
                selCtrl.Feedbacks[ac] = fbOnLv.SelectedIndex.ToString() + "." + ActColor[0].ToString() + "." + ActColor[1].ToString() + "." + ActColor[2].ToString();


                // For example, ActColor {0,2,1} gives m = 2 and a preview of (0,255,127).
                Color cm = createColor(ActColor[0], ActColor[1], ActColor[2]);
                this.label3.BackColor = cm;
            }

            if (ac == 0)
            {
                if (ty == 1) InactColor[0] = v & 0x03;
                if (ty == 2) InactColor[1] = v & 0x03;
                if (ty == 3) InactColor[2] = v & 0x03;

                this.setLabelHighLight(FBIAReds, InactColor[0] & 0x3, 0);
                this.setLabelHighLight(FBIAGreens, InactColor[1] & 0x3, 1);
                this.setLabelHighLight(FBIABlues, InactColor[2] & 0x3, 2);
                // The brightness is taken from fbInALv, so the whole inactive entry is rebuilt
                // from the current widgets.
                selCtrl.Feedbacks[ac] = fbInALv.SelectedIndex.ToString() + "." + InactColor[0].ToString() + "." + InactColor[1].ToString() + "." + InactColor[2].ToString();

                Color cm = createColor(InactColor[0], InactColor[1], InactColor[2]);
                this.label4.BackColor = cm;
            }

        }

        /// <summary>
        /// Selecting a node picks which instance caDimLvs edits. The instance need not be checked;
        /// if it is not in InputInstance, the combo is disabled.
        /// </summary>
        private void inpInsts2_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Nodes whose Tag is not an input instance are ignored, and selectedInst keeps its old
            // value.
            if (stopHandleEvents) return;

            object tag = e.Node.Tag;
            if (!(tag is DALI103InputInstance)) return;
            DALI103InputInstance inst = (DALI103InputInstance)tag;
            this.selectedInst = inst;

            // Refreshes caDimLvs: it is enabled and shows the instance's command only if the
            // instance is in InputInstance.
            updateInputInstanceCommand();
        }

        /// <summary>
        /// Checking changes only membership. caDimLvs is not refreshed here but on the next
        /// AfterSelect or updateDALIText.
        /// </summary>
        private void inpInsts2_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (stopHandleEvents) return;

            object tag = e.Node.Tag;
            if (!(tag is DALI103InputInstance)) return;
            DALI103InputInstance inst = (DALI103InputInstance)tag;

            if (e.Node.Checked)
            {
                // Adds the instance to selCtrl. Whether ControlCommand grows with it is left to
                // addInputInstance.
                this.selCtrl.addInputInstance(inst, true);
            }
            else
            {
                this.selCtrl.removeInputInstance(inst, true);
            }
        }

        /// <summary>
        /// Returns milliseconds. "MS" is tested before "S" because "400MS" also ends in S. For
        /// example, "400mS" gives 400, "30s" gives 30000, and bare "5" with defunit 1000 gives
        /// 5000. Unparsable text returns defVal.
        /// </summary>
        private int parseTimeString(string ss, int defunit, int defVal = -1)
        {
            // Upper-casing lets "ms", "mS" and "MS" all match the same suffix test.
            ss = ss.ToUpper();

            if (ss.EndsWith("MS"))
            {
                ss = ss.Substring(0, ss.Length - 2);
                int vms;
                // A zero or negative number is returned as parsed. The callers treat values of 0
                // or below as missing.
                if (int.TryParse(ss, out vms)) return vms;
                return defVal;
            }

            if (ss.EndsWith("S"))
            {
                ss = ss.Substring(0, ss.Length - 1);
                int vs;
                if (int.TryParse(ss, out vs)) return (vs * 1000);
                return defVal;
            }

            int v;
            if (int.TryParse(ss, out v)) return (v * defunit);
            return defVal;
        }

        /// <summary>
        /// Wired to TextChanged of all four timing boxes. Each change rebuilds the whole timing
        /// string from all four boxes.
        /// </summary>
        private void pbtnShortClick_TextUpdate(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (selCtrl == null) return;


            // Bare numbers typed by the user count as ms for the first three fields and as seconds
            // for the stuck time.
            int shortClick = parseTimeString(pbtnShortClick.Text, 1, -1);
            // For example, with "250" typed for the short click, an empty double click box and a
            // stored "BTN:400mS,600mS,1000mS,20S", the result is "BTN:250mS,600mS,1000mS,20S".
            int doubleClick = parseTimeString(pbtnDoubClick.Text, 1, -1);
            int longPress = parseTimeString(pbtnLongRepeat.Text, 1, -1);
            // The stuck box is read with defunit 1000, so a bare "20" means 20000 ms.
            int unstuckTime = parseTimeString(pbtnStuck.Text, 1000, -1);

            // Only the first ';' segment is read, and only when it starts with "BTN:". Unparsable
            // fields take the stored value, then the fixed defaults.
            string[] ss = selCtrl.InputTiming.Split(new char[] { ';' });
            if (ss[0].StartsWith("BTN:"))
            {
                ss = ss[0].Substring(4).Split(new char[] { ',' });
                if ((shortClick <= 0) && (ss.Length >= 1)) shortClick = parseTimeString(ss[0], 1, -1);
                if ((doubleClick <= 0) && (ss.Length >= 2)) doubleClick = parseTimeString(ss[1], 1, -1);
                if ((longPress <= 0) && (ss.Length >= 3)) longPress = parseTimeString(ss[2], 1, -1);
                if ((unstuckTime <= 0) && (ss.Length >= 4)) unstuckTime = parseTimeString(ss[3], 1, -1);
            }

            if (shortClick <= 0) shortClick = 400;
            if (doubleClick <= 0) doubleClick = 400;
            if (longPress <= 0) longPress = 1000;
            if (unstuckTime <= 0) unstuckTime = 30000;

            // For example, the defaults produce "BTN:400mS,400mS,1000mS,30S". The stuck time is
            // written in whole seconds, so 1500 ms becomes "1S".
            string newtiming = "BTN:" + shortClick.ToString() + "mS" + "," +
                                        doubleClick.ToString() + "mS" + "," +
                                        longPress.ToString() + "mS" + "," +
                                        (unstuckTime / 1000).ToString() + "S";

            // Only the BTN segment is written, so any segments after a ';' in the old string are
            // not kept.
            selCtrl.InputTiming = newtiming;
        }
        /// <summary>
        /// Rewrites the four boxes in canonical form on leaving. Events are suppressed so the
        /// rewrite does not run TextUpdate again; the finally block restores them even if the
        /// update throws.
        /// </summary>
        private void pbtnShortClick_Leave(object sender, EventArgs e)
        {
            // Unlike the other handlers, it does not check stopHandleEvents on entry.
            if (selCtrl == null) return;
            this.stopHandleEvents = true;
            try
            {
                // The boxes are rewritten as "<n>mS" and "<n>S", so text like "250" becomes
                // "250mS".
                this.updateButtonOptions();
            }
            finally
            {
                this.stopHandleEvents = false;
            }
        }

        /// <summary>
        /// Replaces all additional parameters with the one typed value. Non-integer text is ignored
        /// and leaves the previous value in place.
        /// </summary>
        private void tbLongTime_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;

            if (selCtrl == null) return;
            int vms;
            // An empty or partial entry such as "" or "-" fails the parse, and the last stored
            // value remains.
            if (!int.TryParse(tbLongTime.Text, out vms)) return;

            // The list is cleared before the add, so it holds exactly one entry afterwards.
            selCtrl.ControlAdditionParameters.Clear();
            selCtrl.ControlAdditionParameters.Add(vms.ToString());
        }


        /// <summary>
        /// Must be called before the panel edits anything. Events stay suppressed while the control
        /// is located and the UI is filled, so loading never writes back into the model.
        /// </summary>
        public void setAccessDevice(MivanorGateway daligateway, UICnfRegion acdev, UICnfRegionUserInputControl ctrl=null)
        {
            // The gateway and region are stored before the try block because
            // findInputControlObject reads both.
            this.gateway = daligateway;
            this.region = acdev;

            try
            {
                // Suppression starts inside the try, so the finally block always turns events back
                // on.
                this.stopHandleEvents = true;
                this.findInputControlObject(ctrl);
                // Fills every widget from the control just located, while writes back to the model
                // stay blocked.
                this.updateDALIText();
            }
            finally
            {
                this.stopHandleEvents = false;
            }
        }

        /// <summary>
        /// Shows the stored timing in canonical form. Setting Text raises TextChanged, so callers
        /// keep events suppressed around it.
        /// </summary>
        private void updateButtonOptions()
        {
            if (selCtrl == null) return;
            string[] ss = selCtrl.InputTiming.Split(new char[] { ';' });

            // These defaults are shown when InputTiming has no "BTN:" prefix.
            int shortClick = 400;
            int doubleClick = 400;
            int longPress = 1000;
            int unstuckTime = 30000;

            if (ss[0].StartsWith("BTN:"))
            {
                ss = ss[0].Substring(4).Split(new char[] { ',' });
                // An unparsable field keeps its default because that default is passed as defVal.
                // A stored "0mS" is shown as 0, whereas TextUpdate would write 400.
                if (ss.Length >= 1) shortClick = parseTimeString(ss[0], 1, shortClick);
                if (ss.Length >= 2) doubleClick = parseTimeString(ss[1], 1, doubleClick);
                if (ss.Length >= 3) longPress = parseTimeString(ss[2], 1, longPress);
                if (ss.Length >= 4) unstuckTime = parseTimeString(ss[3], 1, unstuckTime);
            }

            pbtnShortClick.Text = shortClick.ToString() + "mS";
            pbtnDoubClick.Text = doubleClick.ToString() + "mS";
            pbtnLongRepeat.Text = longPress.ToString() + "mS";
            // 30000 ms is shown as "30S". Any part below one second is dropped.
            pbtnStuck.Text = (unstuckTime / 1000).ToString() + "S";
        }

        private void appCtrl_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (selCtrl == null) return;
            // The list is renewed only on a real change, since the list depends on this flag.
            if (selCtrl.UseApplicationController != appCtrl.Checked)
            {
                // Stored first, because renewInputInstanceList filters devices by selCtrl's flag
                // rather than by the check box.
                selCtrl.UseApplicationController = appCtrl.Checked;
                this.renewInputInstanceList();
            }
        }

        /// <summary>
        /// Returns false for null. The device needs at least Instances + INP_CTRL_BANK banks, and
        /// the GTIN of bank 0 must be in one of the two advanced lists.
        /// </summary>
        public bool isSupportedApplicationController(DALI103Inputs dev)
        {
            if (dev == null) return false;
            // A device with, say, 4 instances must have at least 4 + INP_CTRL_BANK banks, or it is
            // rejected before its GTIN is read.
            if (dev.Banks.Count < dev.Instances.Count + CodeGenProductGTINList.INP_CTRL_BANK) return false;
            // The GTIN is read from bank 0 only.
            ulong ag = dev.Banks[0].getASGTIN();

            if (CodeGenProductGTINList.AdvanceTouchSwitchGTINS.Contains<ulong>(ag)) return true;
            if (CodeGenProductGTINList.AdvanceButtonGTINS.Contains<ulong>(ag)) return true;
            return false;
        }

        /// <summary>
        /// Reuses existing nodes by position and removes the surplus, so selection and scroll are
        /// kept where possible. It lists only instances of type 1 that no other input control uses.
        /// The first checked node becomes selectedInst.
        /// </summary>
        private void renewInputInstanceList()
        {
            // inx counts listed instances across all channels. It is both the next node position
            // and, at the end, the number of nodes to keep.
            int inx = 0;
            bool foundSelected = false;
            this.inpInsts2.BeginUpdate();
            for (int j = 0; j < gateway.Channels.Length; j++)
            {
                DALI103Inputs[] injdevs = gateway.Channels[j].Cache.Inputs;
                for (int k = 0; k < injdevs.Length; k++)
                {
                    DALI103Inputs injdev = injdevs[k];
                    // In application-controller mode, every instance of an unsupported device is
                    // skipped.
                    if (selCtrl.UseApplicationController && (!isSupportedApplicationController(injdev))) continue;

                    List<DALI103InputInstance> insts = injdev.Instances;
                    for (int i = 0; i < insts.Count; i++)
                    {
                        DALI103InputInstance inst = insts[i];
                        if (inst.Type != (int)DALI103Types.TYPE_PUSHBUTTON) continue;//button only
                        // Instances owned by another input control are hidden, so the same button
                        // cannot be listed for two controls.
                        if (gateway.UIConfig.isInstanceUsedByOtherInputControl(selCtrl, inst)) continue;//it has been added by others.

                        // The channel letter is 'A'+j, then device k and instance i. For example,
                        // channel 1, device 3, instance 0 gives "B3.0 - [...]".
                        string nname = ((char)((int)'A' + j)).ToString() + k.ToString() + "." + i.ToString() + " - [" + injdev.DisplayName + "].[" + inst.DisplayName + "]";

                        TreeNode nd = null;
                        if (inx >= this.inpInsts2.Nodes.Count)
                        {
                            nd = this.inpInsts2.Nodes.Add(nname);
                        }
                        else
                        {
                            nd = this.inpInsts2.Nodes[inx];
                        }

                        // A reused node gets a new Tag and Text, so after a filter change it may
                        // stand for a different instance than before.
                        nd.Tag = inst;
                        nd.Text = nname;
                        // Assigning Checked and SelectedNode raises AfterCheck and AfterSelect,
                        // which only take effect when events are not suppressed.
                        nd.Checked = isInputInstanceUsed(inst);
                        // Only the first checked node is selected. If no node is checked,
                        // selectedInst keeps its previous value.
                        if ((!foundSelected) && (nd.Checked))
                        {
                            this.inpInsts2.SelectedNode = nd;
                            this.selectedInst = inst;
                            foundSelected = true;
                        }
                        inx++;
                    }
                }
            }
            // Removes nodes left over from a longer earlier list, such as when
            // application-controller mode hides devices.
            while (this.inpInsts2.Nodes.Count > inx)
            {
                this.inpInsts2.Nodes.RemoveAt(inx);
            }
            this.inpInsts2.EndUpdate();
        }

        /// <summary>
        /// Fills the UI from selCtrl. The instance list is rebuilt before
        /// updateInputInstanceCommand because that call depends on selectedInst.
        /// </summary>
        public void updateDALIText()
        {
            if (selCtrl == null) return;
            this.SuspendLayout();
            // Input Instances...

            appCtrl.Checked = selCtrl.UseApplicationController;
            this.renewInputInstanceList();

            // Runs after the list rebuild, because the rebuild may have changed selectedInst.
            this.updateInputInstanceCommand();

            // A behaviour outside these five leaves every radio button as it was.
            if (selCtrl.InputBehaviour == UICnfUserInputControls.InputBehaviours.PressDown) tbDown.Checked = true;
            if (selCtrl.InputBehaviour == UICnfUserInputControls.InputBehaviours.PressRelease) tbRelease.Checked = true;
            if (selCtrl.InputBehaviour == UICnfUserInputControls.InputBehaviours.ShortClick) tbClick.Checked = true;
            if (selCtrl.InputBehaviour == UICnfUserInputControls.InputBehaviours.DoubleClick) tbDouble.Checked = true;
            if (selCtrl.InputBehaviour == UICnfUserInputControls.InputBehaviours.LongPress) tbLong.Checked = true;

            // When no parameter is stored, "4" is shown but not written until the text is edited.
            string[] adps = selCtrl.ControlAdditionParameters.ToArray();
            // Only the first additional parameter is shown.
            if (adps.Length != 0)
                this.tbLongTime.Text = adps[0];
            else
                this.tbLongTime.Text = "4";

            int inact = 0;
            int bc_r = 0;
            int bc_g = 0;
            int bc_b = 0;

            // An entry with fewer than four dot-separated parts falls back to level 0 and colour
            // 0,0,0.
            if (selCtrl.Feedbacks.Count >= 1)
            {
                string[] ss = selCtrl.Feedbacks[0].Split(new char[] { '.' });
                if (ss.Length >= 4)
                {
                    int.TryParse(ss[0], out inact);
                    int.TryParse(ss[1], out bc_r);
                    int.TryParse(ss[2], out bc_g);
                    int.TryParse(ss[3], out bc_b);
                }
            }
            this.InactColor[0] = bc_r;
            this.InactColor[1] = bc_g;
            this.InactColor[2] = bc_b;

            // A level outside 0..255 leaves fbInALv with no selection.
            this.setComboboxIndex(fbInALv, inact);

            // Only the highlight is masked. A stored level 5 highlights label 1 (5 & 3), while
            // InactColor keeps 5 and the preview is built from 5.
            this.setLabelHighLight(FBIAReds, InactColor[0] & 0x3, 0);
            this.setLabelHighLight(FBIAGreens, InactColor[1] & 0x3, 1);
            this.setLabelHighLight(FBIABlues, InactColor[2] & 0x3, 2);

            inact = 0;
            bc_r = 0;
            bc_g = 0;
            bc_b = 0;
            if (selCtrl.Feedbacks.Count >= 2)
            {
                string[] ss = selCtrl.Feedbacks[1].Split(new char[] { '.' });
                if (ss.Length >= 4)
                {
                    int.TryParse(ss[0], out inact);
                    int.TryParse(ss[1], out bc_r);
                    int.TryParse(ss[2], out bc_g);
                    int.TryParse(ss[3], out bc_b);
                }
            }
            this.ActColor[0] = bc_r;
            this.ActColor[1] = bc_g;
            this.ActColor[2] = bc_b;
            // Applies the same rules to the active entry as to the inactive one above.
            this.setComboboxIndex(fbOnLv, inact);

            this.setLabelHighLight(FBACReds, ActColor[0] & 0x3, 0);
            this.setLabelHighLight(FBACGreens, ActColor[1] & 0x3, 1);
            this.setLabelHighLight(FBACBlues, ActColor[2] & 0x3, 2);

            // Both previews are built from the unmasked stored levels, through createColor's
            // full-scale stretch.
            Color cm = createColor(ActColor[0], ActColor[1], ActColor[2]);
            this.label3.BackColor = cm;
            Color tm = createColor(InactColor[0], InactColor[1], InactColor[2]);
            this.label4.BackColor = tm;

            // The timing boxes are filled last. Their TextChanged events write nothing while
            // suppression is on.
            this.updateButtonOptions();
            this.ResumeLayout();
        }

        /// <summary>
        /// Maps the command of selectedInst back to a combo index: "Dn" gives n, and "Sn" gives
        /// 255+n (so "S3" gives 258). An index past the list gives 0, and other prefixes clear the
        /// selection.
        /// </summary>
        public void updateInputInstanceCommand()
        {
            if (selCtrl == null) return;

            int inx = selCtrl.InputInstance.IndexOf(selectedInst);
            // A null selectedInst also gives -1, so caDimLvs stays disabled until a used instance
            // is selected.
            if (inx < 0)
            {
                this.caDimLvs.SelectedIndex = -1;
                this.caDimLvs.Enabled = false;
                return;
            }

            this.caDimLvs.Enabled = true;

            // The instance is used but has no command yet. The combo is enabled with nothing
            // selected, and a command is created on the first user pick.
            if (inx >= selCtrl.ControlCommand.Count)
            {
                this.caDimLvs.SelectedIndex = -1;
                return;
            }

            if (selCtrl.ControlCommand[inx].StartsWith("D"))
            {
                int val = 0;
                // A failed parse leaves val 0, so a bare "D" or a "Dxyz" selects index 0.
                int.TryParse(selCtrl.ControlCommand[inx].Substring(1), out val);
                if (val < caDimLvs.Items.Count)
                {
                    // Setting SelectedIndex from code raises SelectedIndexChanged but not
                    // SelectionChangeCommitted, so the stored command is not rewritten.
                    caDimLvs.SelectedIndex = val;
                }
                else
                {
                    caDimLvs.SelectedIndex = 0;
                }
                return;
            }

            if (selCtrl.ControlCommand[inx].StartsWith("S"))
            {
                int val = 0;
                int.TryParse(selCtrl.ControlCommand[inx].Substring(1), out val);
                // For example, "S20" gives 275. If the list has fewer items than that, the
                // selection falls back to index 0.
                if ((255 + val) < caDimLvs.Items.Count)
                {
                    caDimLvs.SelectedIndex = 255 + val;
                }
                else
                {
                    caDimLvs.SelectedIndex = 0;
                }
                return;
            }

            // Any other prefix leaves the combo enabled with nothing selected.
            caDimLvs.SelectedIndex = -1;
        }


        /// <summary>
        /// label6 is visible only while a direct level (index below 255) is chosen. The picker is
        /// placed directly under caDimLvs inside gbp2_1.
        /// </summary>
        private void label6_Click(object sender, EventArgs e)
        {
            // Returns without opening the picker unless the selected instance is one of the
            // control's used instances.
            if (selCtrl == null) return;
            int inx = selCtrl.InputInstance.IndexOf(selectedInst);
            if (inx < 0) return;
            // The picker sits in panel1 while caDimLvs sits in gbp2_1, so gbp2_1's offset is added
            // to place it below the combo.
            IgnoreColoscenes.Left = gbp2_1.Left + caDimLvs.Left;
            IgnoreColoscenes.Top = gbp2_1.Top + caDimLvs.Top + caDimLvs.Height + caDimLvs.Margin.Bottom;
            IgnoreColoscenes.Visible = true;
            // Passes 2000 plus the instance's position, so the third used instance (inx 2) passes
            // 2002.
            IgnoreColoscenes.changeWorkingObject(this.gateway, this.selCtrl, 2000 + inx, true);
            IgnoreColoscenes.BringToFront();
        }

        private void button12_Click(object sender, EventArgs e)
        {
        }

        public void changeLanguageTextAtPost()
        {
            // Applies the display texts registered under "SGSEUIOOneStates" to this control.
            ToolDisplayLanguage.roundDisplayTextByName(this, "SGSEUIOOneStates");
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose(), not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. The radio button Tags must match the strings in
        /// tbDown_CheckedChanged, and the level label Tags must follow the digit scheme in
        /// FBACred0_Click. All five radio buttons and all 24 level labels share one handler each.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.appCtrl = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.caCode = new System.Windows.Forms.TextBox();
            this.inpInsts2 = new mivanor.jalrevo.configurator.util.AGTreeView();
            this.tbLong = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.lbCTLBH = new System.Windows.Forms.Label();
            this.lbCMACT = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbDouble = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.caDimLvs = new System.Windows.Forms.ComboBox();
            this.tbRelease = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.tbDown = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.tbClick = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.tbLongTime = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbp2_3 = new System.Windows.Forms.GroupBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lbPDSTM = new System.Windows.Forms.Label();
            this.pbtnStuck = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.lbDCTM = new System.Windows.Forms.Label();
            this.pbtnDoubClick = new System.Windows.Forms.ComboBox();
            this.lbPDWN3 = new System.Windows.Forms.Label();
            this.lbRLUP2 = new System.Windows.Forms.Label();
            this.lbPDWN2 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.lbRLUP1 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.lbLPRTM = new System.Windows.Forms.Label();
            this.lbSCCTM = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.lbCPD = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.pbtnShortClick = new System.Windows.Forms.ComboBox();
            this.lbPDWN1 = new System.Windows.Forms.Label();
            this.pbtnLongRepeat = new System.Windows.Forms.ComboBox();
            this.IgnoreColoscenes = new mivanor.jalrevo.configurator.daliforms.gear102.subform.DALIColorPicker();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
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
            this.lbFDAACT = new System.Windows.Forms.Label();
            this.lbBLE1 = new System.Windows.Forms.Label();
            this.lbFDATINAC = new System.Windows.Forms.Label();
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.button12 = new System.Windows.Forms.Button();
            this.gbp2_1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.appCtrl);
            this.gbp2_1.Controls.Add(this.caCode);
            this.gbp2_1.Controls.Add(this.inpInsts2);
            this.gbp2_1.Controls.Add(this.tbLong);
            this.gbp2_1.Controls.Add(this.lbCTLBH);
            this.gbp2_1.Controls.Add(this.lbCMACT);
            this.gbp2_1.Controls.Add(this.label10);
            this.gbp2_1.Controls.Add(this.tbDouble);
            this.gbp2_1.Controls.Add(this.label6);
            this.gbp2_1.Controls.Add(this.caDimLvs);
            this.gbp2_1.Controls.Add(this.tbRelease);
            this.gbp2_1.Controls.Add(this.tbDown);
            this.gbp2_1.Controls.Add(this.tbClick);
            this.gbp2_1.Controls.Add(this.tbLongTime);
            this.gbp2_1.Location = new System.Drawing.Point(10, 13);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 385);
            this.gbp2_1.TabIndex = 1;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Control Input";
            // 
            // appCtrl
            // 
            this.appCtrl.EditableColor = System.Drawing.Color.LightCyan;
            this.appCtrl.LeftAlight = true;
            this.appCtrl.Location = new System.Drawing.Point(12, 354);
            this.appCtrl.Name = "appCtrl";
            this.appCtrl.ReadOnly = false;
            this.appCtrl.Size = new System.Drawing.Size(461, 20);
            this.appCtrl.TabIndex = 10;
            this.appCtrl.Text = "Use Internal Application Controller";
            this.appCtrl.TickColor = System.Drawing.SystemColors.ControlText;
            this.appCtrl.UseVisualStyleBackColor = true;
            this.appCtrl.CheckedChanged += new System.EventHandler(this.appCtrl_CheckedChanged);
            // 
            // caCode
            // 
            this.caCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.caCode.Enabled = false;
            this.caCode.Location = new System.Drawing.Point(255, 205);
            this.caCode.Multiline = true;
            this.caCode.Name = "caCode";
            this.caCode.Size = new System.Drawing.Size(218, 47);
            this.caCode.TabIndex = 3;
            // 
            // inpInsts2
            // 
            this.inpInsts2.BackColor = System.Drawing.Color.LightCyan;
            this.inpInsts2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.inpInsts2.CheckBoxList = new bool[] { true };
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
            this.inpInsts2.TabIndex = 1;
            this.inpInsts2.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.inpInsts2_AfterCheck);
            this.inpInsts2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.inpInsts2_AfterSelect);
            // 
            // tbLong
            // 
            this.tbLong.EditableColor = System.Drawing.Color.LightCyan;
            this.tbLong.Location = new System.Drawing.Point(166, 318);
            this.tbLong.Name = "tbLong";
            this.tbLong.ReadOnly = false;
            this.tbLong.Size = new System.Drawing.Size(140, 20);
            this.tbLong.TabIndex = 8;
            this.tbLong.TabStop = true;
            this.tbLong.Tag = "Long";
            this.tbLong.Text = "Long Press";
            this.tbLong.UseVisualStyleBackColor = true;
            this.tbLong.CheckedChanged += new System.EventHandler(this.tbDown_CheckedChanged);
            // 
            // lbCTLBH
            // 
            this.lbCTLBH.Location = new System.Drawing.Point(6, 263);
            this.lbCTLBH.Name = "lbCTLBH";
            this.lbCTLBH.Size = new System.Drawing.Size(155, 16);
            this.lbCTLBH.TabIndex = 52;
            this.lbCTLBH.Text = "Control Behaviour:";
            this.lbCTLBH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCMACT
            // 
            this.lbCMACT.Location = new System.Drawing.Point(6, 207);
            this.lbCMACT.Name = "lbCMACT";
            this.lbCMACT.Size = new System.Drawing.Size(155, 16);
            this.lbCMACT.TabIndex = 47;
            this.lbCMACT.Text = "Dimming Action:";
            this.lbCMACT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(387, 321);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 16);
            this.label10.TabIndex = 47;
            this.label10.Text = "S";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDouble
            // 
            this.tbDouble.EditableColor = System.Drawing.Color.LightCyan;
            this.tbDouble.Location = new System.Drawing.Point(12, 318);
            this.tbDouble.Name = "tbDouble";
            this.tbDouble.ReadOnly = false;
            this.tbDouble.Size = new System.Drawing.Size(140, 20);
            this.tbDouble.TabIndex = 7;
            this.tbDouble.TabStop = true;
            this.tbDouble.Tag = "Double";
            this.tbDouble.Text = "Double Click";
            this.tbDouble.UseVisualStyleBackColor = true;
            this.tbDouble.CheckedChanged += new System.EventHandler(this.tbDown_CheckedChanged);
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(228, 229);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 21);
            this.label6.TabIndex = 51;
            this.label6.Text = "C";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label6.Click += new System.EventHandler(this.label6_Click);
            // 
            // caDimLvs
            // 
            this.caDimLvs.BackColor = System.Drawing.Color.LightCyan;
            this.caDimLvs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.caDimLvs.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.caDimLvs.FormattingEnabled = true;
            this.caDimLvs.Location = new System.Drawing.Point(12, 228);
            this.caDimLvs.Name = "caDimLvs";
            this.caDimLvs.Size = new System.Drawing.Size(211, 24);
            this.caDimLvs.TabIndex = 2;
            this.caDimLvs.SelectedIndexChanged += new System.EventHandler(this.caDimLvs_SelectedIndexChanged);
            this.caDimLvs.SelectionChangeCommitted += new System.EventHandler(this.caDimLvs_SelectionChangeCommitted);
            // 
            // tbRelease
            // 
            this.tbRelease.EditableColor = System.Drawing.Color.LightCyan;
            this.tbRelease.Location = new System.Drawing.Point(166, 288);
            this.tbRelease.Name = "tbRelease";
            this.tbRelease.ReadOnly = false;
            this.tbRelease.Size = new System.Drawing.Size(140, 20);
            this.tbRelease.TabIndex = 5;
            this.tbRelease.TabStop = true;
            this.tbRelease.Tag = "Release";
            this.tbRelease.Text = "Press Release";
            this.tbRelease.UseVisualStyleBackColor = true;
            this.tbRelease.CheckedChanged += new System.EventHandler(this.tbDown_CheckedChanged);
            // 
            // tbDown
            // 
            this.tbDown.EditableColor = System.Drawing.Color.LightCyan;
            this.tbDown.Location = new System.Drawing.Point(12, 288);
            this.tbDown.Name = "tbDown";
            this.tbDown.ReadOnly = false;
            this.tbDown.Size = new System.Drawing.Size(140, 20);
            this.tbDown.TabIndex = 4;
            this.tbDown.TabStop = true;
            this.tbDown.Tag = "Down";
            this.tbDown.Text = "Press Down";
            this.tbDown.UseVisualStyleBackColor = true;
            this.tbDown.CheckedChanged += new System.EventHandler(this.tbDown_CheckedChanged);
            // 
            // tbClick
            // 
            this.tbClick.EditableColor = System.Drawing.Color.LightCyan;
            this.tbClick.Location = new System.Drawing.Point(320, 288);
            this.tbClick.Name = "tbClick";
            this.tbClick.ReadOnly = false;
            this.tbClick.Size = new System.Drawing.Size(140, 20);
            this.tbClick.TabIndex = 6;
            this.tbClick.TabStop = true;
            this.tbClick.Tag = "Click";
            this.tbClick.Text = "Short Click";
            this.tbClick.UseVisualStyleBackColor = true;
            this.tbClick.CheckedChanged += new System.EventHandler(this.tbDown_CheckedChanged);
            // 
            // tbLongTime
            // 
            this.tbLongTime.BackColor = System.Drawing.Color.LightCyan;
            this.tbLongTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbLongTime.Location = new System.Drawing.Point(320, 319);
            this.tbLongTime.Name = "tbLongTime";
            this.tbLongTime.Size = new System.Drawing.Size(61, 23);
            this.tbLongTime.TabIndex = 9;
            this.tbLongTime.TextChanged += new System.EventHandler(this.tbLongTime_TextChanged);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMargin = new System.Drawing.Size(6, 6);
            this.panel1.Controls.Add(this.gbp2_3);
            this.panel1.Controls.Add(this.IgnoreColoscenes);
            this.panel1.Controls.Add(this.gbp2_2);
            this.panel1.Controls.Add(this.gbp2_1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1035, 751);
            this.panel1.TabIndex = 50;
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.label46);
            this.gbp2_3.Controls.Add(this.label45);
            this.gbp2_3.Controls.Add(this.label44);
            this.gbp2_3.Controls.Add(this.label43);
            this.gbp2_3.Controls.Add(this.label32);
            this.gbp2_3.Controls.Add(this.lbPDSTM);
            this.gbp2_3.Controls.Add(this.pbtnStuck);
            this.gbp2_3.Controls.Add(this.label36);
            this.gbp2_3.Controls.Add(this.lbDCTM);
            this.gbp2_3.Controls.Add(this.pbtnDoubClick);
            this.gbp2_3.Controls.Add(this.lbPDWN3);
            this.gbp2_3.Controls.Add(this.lbRLUP2);
            this.gbp2_3.Controls.Add(this.lbPDWN2);
            this.gbp2_3.Controls.Add(this.label75);
            this.gbp2_3.Controls.Add(this.label76);
            this.gbp2_3.Controls.Add(this.label77);
            this.gbp2_3.Controls.Add(this.label78);
            this.gbp2_3.Controls.Add(this.label81);
            this.gbp2_3.Controls.Add(this.label82);
            this.gbp2_3.Controls.Add(this.label83);
            this.gbp2_3.Controls.Add(this.lbRLUP1);
            this.gbp2_3.Controls.Add(this.label85);
            this.gbp2_3.Controls.Add(this.label86);
            this.gbp2_3.Controls.Add(this.label87);
            this.gbp2_3.Controls.Add(this.label88);
            this.gbp2_3.Controls.Add(this.label89);
            this.gbp2_3.Controls.Add(this.lbLPRTM);
            this.gbp2_3.Controls.Add(this.lbSCCTM);
            this.gbp2_3.Controls.Add(this.label92);
            this.gbp2_3.Controls.Add(this.lbCPD);
            this.gbp2_3.Controls.Add(this.label94);
            this.gbp2_3.Controls.Add(this.label95);
            this.gbp2_3.Controls.Add(this.pbtnShortClick);
            this.gbp2_3.Controls.Add(this.lbPDWN1);
            this.gbp2_3.Controls.Add(this.pbtnLongRepeat);
            this.gbp2_3.Location = new System.Drawing.Point(500, 13);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new System.Drawing.Size(484, 260);
            this.gbp2_3.TabIndex = 3;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Push Button Timming";
            this.gbp2_3.UseCompatibleTextRendering = true;
            // 
            // label46
            // 
            this.label46.BackColor = System.Drawing.Color.DodgerBlue;
            this.label46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label46.Location = new System.Drawing.Point(273, 201);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(4, 33);
            this.label46.TabIndex = 132;
            // 
            // label45
            // 
            this.label45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label45.Location = new System.Drawing.Point(324, 206);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(2, 20);
            this.label45.TabIndex = 131;
            // 
            // label44
            // 
            this.label44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label44.Location = new System.Drawing.Point(298, 206);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(2, 20);
            this.label44.TabIndex = 130;
            // 
            // label43
            // 
            this.label43.BackColor = System.Drawing.Color.Red;
            this.label43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label43.Location = new System.Drawing.Point(440, 201);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(4, 33);
            this.label43.TabIndex = 129;
            // 
            // label32
            // 
            this.label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label32.Location = new System.Drawing.Point(324, 216);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(140, 2);
            this.label32.TabIndex = 128;
            // 
            // lbPDSTM
            // 
            this.lbPDSTM.Location = new System.Drawing.Point(310, 160);
            this.lbPDSTM.Name = "lbPDSTM";
            this.lbPDSTM.Size = new System.Drawing.Size(163, 20);
            this.lbPDSTM.TabIndex = 127;
            this.lbPDSTM.Text = "Press Down Stuck Time";
            this.lbPDSTM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbtnStuck
            // 
            this.pbtnStuck.BackColor = System.Drawing.Color.LightCyan;
            this.pbtnStuck.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.pbtnStuck.FormattingEnabled = true;
            this.pbtnStuck.Location = new System.Drawing.Point(334, 184);
            this.pbtnStuck.Name = "pbtnStuck";
            this.pbtnStuck.Size = new System.Drawing.Size(99, 24);
            this.pbtnStuck.TabIndex = 4;
            this.pbtnStuck.TextChanged += new System.EventHandler(this.pbtnShortClick_TextUpdate);
            this.pbtnStuck.Leave += new System.EventHandler(this.pbtnShortClick_Leave);
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.DodgerBlue;
            this.label36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label36.Location = new System.Drawing.Point(147, 186);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(107, 5);
            this.label36.TabIndex = 125;
            // 
            // lbDCTM
            // 
            this.lbDCTM.Location = new System.Drawing.Point(120, 230);
            this.lbDCTM.Name = "lbDCTM";
            this.lbDCTM.Size = new System.Drawing.Size(155, 20);
            this.lbDCTM.TabIndex = 124;
            this.lbDCTM.Text = "Double Click Time";
            this.lbDCTM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbtnDoubClick
            // 
            this.pbtnDoubClick.BackColor = System.Drawing.Color.LightCyan;
            this.pbtnDoubClick.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.pbtnDoubClick.FormattingEnabled = true;
            this.pbtnDoubClick.Location = new System.Drawing.Point(151, 198);
            this.pbtnDoubClick.Name = "pbtnDoubClick";
            this.pbtnDoubClick.Size = new System.Drawing.Size(99, 24);
            this.pbtnDoubClick.TabIndex = 3;
            this.pbtnDoubClick.TextChanged += new System.EventHandler(this.pbtnShortClick_TextUpdate);
            this.pbtnDoubClick.Leave += new System.EventHandler(this.pbtnShortClick_Leave);
            // 
            // lbPDWN3
            // 
            this.lbPDWN3.Location = new System.Drawing.Point(216, 151);
            this.lbPDWN3.Name = "lbPDWN3";
            this.lbPDWN3.Size = new System.Drawing.Size(89, 20);
            this.lbPDWN3.TabIndex = 122;
            this.lbPDWN3.Text = "Press Down";
            this.lbPDWN3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbRLUP2
            // 
            this.lbRLUP2.Location = new System.Drawing.Point(103, 151);
            this.lbRLUP2.Name = "lbRLUP2";
            this.lbRLUP2.Size = new System.Drawing.Size(83, 20);
            this.lbRLUP2.TabIndex = 121;
            this.lbRLUP2.Text = "Release Up";
            this.lbRLUP2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbPDWN2
            // 
            this.lbPDWN2.Location = new System.Drawing.Point(15, 151);
            this.lbPDWN2.Name = "lbPDWN2";
            this.lbPDWN2.Size = new System.Drawing.Size(83, 20);
            this.lbPDWN2.TabIndex = 120;
            this.lbPDWN2.Text = "Press Down";
            this.lbPDWN2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label75
            // 
            this.label75.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label75.Location = new System.Drawing.Point(256, 216);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(42, 2);
            this.label75.TabIndex = 119;
            // 
            // label76
            // 
            this.label76.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label76.Location = new System.Drawing.Point(256, 176);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(2, 40);
            this.label76.TabIndex = 118;
            // 
            // label77
            // 
            this.label77.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label77.Location = new System.Drawing.Point(143, 176);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(114, 2);
            this.label77.TabIndex = 117;
            // 
            // label78
            // 
            this.label78.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label78.Location = new System.Drawing.Point(143, 176);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(2, 40);
            this.label78.TabIndex = 116;
            // 
            // label81
            // 
            this.label81.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label81.Location = new System.Drawing.Point(8, 176);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(56, 2);
            this.label81.TabIndex = 113;
            // 
            // label82
            // 
            this.label82.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label82.Location = new System.Drawing.Point(62, 176);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(2, 40);
            this.label82.TabIndex = 112;
            // 
            // label83
            // 
            this.label83.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label83.Location = new System.Drawing.Point(62, 216);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(83, 2);
            this.label83.TabIndex = 111;
            // 
            // lbRLUP1
            // 
            this.lbRLUP1.Location = new System.Drawing.Point(375, 102);
            this.lbRLUP1.Name = "lbRLUP1";
            this.lbRLUP1.Size = new System.Drawing.Size(90, 20);
            this.lbRLUP1.TabIndex = 110;
            this.lbRLUP1.Text = "Release Up";
            this.lbRLUP1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label85
            // 
            this.label85.BackColor = System.Drawing.Color.Lime;
            this.label85.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label85.Location = new System.Drawing.Point(354, 78);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(4, 33);
            this.label85.TabIndex = 109;
            // 
            // label86
            // 
            this.label86.BackColor = System.Drawing.Color.Lime;
            this.label86.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label86.Location = new System.Drawing.Point(254, 78);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(4, 33);
            this.label86.TabIndex = 108;
            // 
            // label87
            // 
            this.label87.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label87.Location = new System.Drawing.Point(421, 40);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(56, 2);
            this.label87.TabIndex = 107;
            // 
            // label88
            // 
            this.label88.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label88.Location = new System.Drawing.Point(420, 40);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(2, 54);
            this.label88.TabIndex = 106;
            // 
            // label89
            // 
            this.label89.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label89.Location = new System.Drawing.Point(8, 40);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(56, 2);
            this.label89.TabIndex = 105;
            // 
            // lbLPRTM
            // 
            this.lbLPRTM.Location = new System.Drawing.Point(244, 26);
            this.lbLPRTM.Name = "lbLPRTM";
            this.lbLPRTM.Size = new System.Drawing.Size(170, 20);
            this.lbLPRTM.TabIndex = 104;
            this.lbLPRTM.Text = "Long Press Repeat Time";
            this.lbLPRTM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSCCTM
            // 
            this.lbSCCTM.Location = new System.Drawing.Point(80, 26);
            this.lbSCCTM.Name = "lbSCCTM";
            this.lbSCCTM.Size = new System.Drawing.Size(158, 20);
            this.lbSCCTM.TabIndex = 103;
            this.lbSCCTM.Text = "Short Click Check Time";
            this.lbSCCTM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label92
            // 
            this.label92.BackColor = System.Drawing.Color.Orange;
            this.label92.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label92.Location = new System.Drawing.Point(154, 78);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(4, 33);
            this.label92.TabIndex = 101;
            // 
            // lbCPD
            // 
            this.lbCPD.Location = new System.Drawing.Point(118, 113);
            this.lbCPD.Name = "lbCPD";
            this.lbCPD.Size = new System.Drawing.Size(255, 20);
            this.lbCPD.TabIndex = 94;
            this.lbCPD.Text = "Continue pressing down";
            this.lbCPD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label94
            // 
            this.label94.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label94.Location = new System.Drawing.Point(62, 40);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(2, 55);
            this.label94.TabIndex = 100;
            // 
            // label95
            // 
            this.label95.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label95.Location = new System.Drawing.Point(63, 93);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(359, 2);
            this.label95.TabIndex = 99;
            // 
            // pbtnShortClick
            // 
            this.pbtnShortClick.BackColor = System.Drawing.Color.LightCyan;
            this.pbtnShortClick.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.pbtnShortClick.FormattingEnabled = true;
            this.pbtnShortClick.Location = new System.Drawing.Point(107, 51);
            this.pbtnShortClick.Name = "pbtnShortClick";
            this.pbtnShortClick.Size = new System.Drawing.Size(99, 24);
            this.pbtnShortClick.TabIndex = 1;
            this.pbtnShortClick.TextChanged += new System.EventHandler(this.pbtnShortClick_TextUpdate);
            this.pbtnShortClick.Leave += new System.EventHandler(this.pbtnShortClick_Leave);
            // 
            // lbPDWN1
            // 
            this.lbPDWN1.Location = new System.Drawing.Point(17, 102);
            this.lbPDWN1.Name = "lbPDWN1";
            this.lbPDWN1.Size = new System.Drawing.Size(89, 20);
            this.lbPDWN1.TabIndex = 92;
            this.lbPDWN1.Text = "Press Down";
            this.lbPDWN1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbtnLongRepeat
            // 
            this.pbtnLongRepeat.BackColor = System.Drawing.Color.LightCyan;
            this.pbtnLongRepeat.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.pbtnLongRepeat.FormattingEnabled = true;
            this.pbtnLongRepeat.Location = new System.Drawing.Point(277, 51);
            this.pbtnLongRepeat.Name = "pbtnLongRepeat";
            this.pbtnLongRepeat.Size = new System.Drawing.Size(99, 24);
            this.pbtnLongRepeat.TabIndex = 2;
            this.pbtnLongRepeat.TextChanged += new System.EventHandler(this.pbtnShortClick_TextUpdate);
            this.pbtnLongRepeat.Leave += new System.EventHandler(this.pbtnShortClick_Leave);
            // 
            // IgnoreColoscenes
            // 
            this.IgnoreColoscenes.BackColor = System.Drawing.SystemColors.Window;
            this.IgnoreColoscenes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IgnoreColoscenes.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.IgnoreColoscenes.Location = new System.Drawing.Point(500, 338);
            this.IgnoreColoscenes.Name = "IgnoreColoscenes";
            this.IgnoreColoscenes.Size = new System.Drawing.Size(409, 118);
            this.IgnoreColoscenes.TabIndex = 87;
            this.IgnoreColoscenes.Visible = false;
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.FBIAblue3);
            this.gbp2_2.Controls.Add(this.FBIAblue2);
            this.gbp2_2.Controls.Add(this.FBIAblue1);
            this.gbp2_2.Controls.Add(this.FBIAblue0);
            this.gbp2_2.Controls.Add(this.FBIAgreen3);
            this.gbp2_2.Controls.Add(this.FBIAgreen2);
            this.gbp2_2.Controls.Add(this.FBIAgreen1);
            this.gbp2_2.Controls.Add(this.FBIAgreen0);
            this.gbp2_2.Controls.Add(this.FBIAred3);
            this.gbp2_2.Controls.Add(this.FBIAred2);
            this.gbp2_2.Controls.Add(this.FBIAred1);
            this.gbp2_2.Controls.Add(this.FBIAred0);
            this.gbp2_2.Controls.Add(this.label4);
            this.gbp2_2.Controls.Add(this.label3);
            this.gbp2_2.Controls.Add(this.lbBLE2);
            this.gbp2_2.Controls.Add(this.lbGRN2);
            this.gbp2_2.Controls.Add(this.fbInALv);
            this.gbp2_2.Controls.Add(this.lbRED2);
            this.gbp2_2.Controls.Add(this.lbBRT2);
            this.gbp2_2.Controls.Add(this.FBACblue3);
            this.gbp2_2.Controls.Add(this.fbOnLv);
            this.gbp2_2.Controls.Add(this.FBACblue2);
            this.gbp2_2.Controls.Add(this.FBACblue1);
            this.gbp2_2.Controls.Add(this.FBACblue0);
            this.gbp2_2.Controls.Add(this.lbFDAACT);
            this.gbp2_2.Controls.Add(this.lbBLE1);
            this.gbp2_2.Controls.Add(this.lbFDATINAC);
            this.gbp2_2.Controls.Add(this.FBACgreen3);
            this.gbp2_2.Controls.Add(this.lbBRT1);
            this.gbp2_2.Controls.Add(this.FBACgreen2);
            this.gbp2_2.Controls.Add(this.FBACgreen1);
            this.gbp2_2.Controls.Add(this.FBACred0);
            this.gbp2_2.Controls.Add(this.FBACred1);
            this.gbp2_2.Controls.Add(this.FBACgreen0);
            this.gbp2_2.Controls.Add(this.FBACred2);
            this.gbp2_2.Controls.Add(this.lbGRN1);
            this.gbp2_2.Controls.Add(this.FBACred3);
            this.gbp2_2.Controls.Add(this.lbRED1);
            this.gbp2_2.Location = new System.Drawing.Point(10, 404);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new System.Drawing.Size(484, 202);
            this.gbp2_2.TabIndex = 2;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Feedback - Indicators";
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
            this.fbInALv.TabIndex = 200;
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
            this.fbOnLv.TabIndex = 100;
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
            // lbFDAACT
            // 
            this.lbFDAACT.AutoSize = true;
            this.lbFDAACT.Location = new System.Drawing.Point(7, 29);
            this.lbFDAACT.Name = "lbFDAACT";
            this.lbFDAACT.Size = new System.Drawing.Size(135, 16);
            this.lbFDAACT.TabIndex = 1;
            this.lbFDAACT.Text = "Feedback at Activated:";
            this.lbFDAACT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // lbFDATINAC
            // 
            this.lbFDATINAC.AutoSize = true;
            this.lbFDATINAC.Location = new System.Drawing.Point(7, 117);
            this.lbFDATINAC.Name = "lbFDATINAC";
            this.lbFDATINAC.Size = new System.Drawing.Size(144, 16);
            this.lbFDATINAC.TabIndex = 2;
            this.lbFDATINAC.Text = "Feedback at Inactivated:";
            this.lbFDATINAC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // panel2
            // 
            this.panel2.Controls.Add(this.button12);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 751);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1035, 42);
            this.panel2.TabIndex = 51;
            this.panel2.Visible = false;
            // 
            // button12
            // 
            this.button12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button12.Location = new System.Drawing.Point(10, 6);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(110, 32);
            this.button12.TabIndex = 46;
            this.button12.Text = "Delete";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // SGSE_UI_Option_OneState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "SGSE_UI_Option_OneState";
            this.Size = new System.Drawing.Size(1035, 793);
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_2.ResumeLayout(false);
            this.gbp2_2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
