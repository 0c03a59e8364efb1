/*
 * A WinForms user control that edits one office-off control object for a gateway. A checkbox tree
 * picks which gateway regions the object controls, and text boxes and a fade list set its turn-off
 * time, end time, repeat minutes, fade speed and CCT level. changeWorkingObject binds the gateway
 * and object, then fills the controls through updateDALIText while stopHandleEvents is raised.
 * After that, each change handler writes the user's edit straight into selCtrl, and the text
 * handlers skip input that does not parse. The shared stopHandleEvents flag separates refreshes
 * made by code from edits made by the user.
 */
using mivanor.jalrevo.configurator.util;
using System;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.engines.advfeat
{
    public class AdvanceFeature_OfficeOffManager : UserControl, LanguagChangable
    {
        /// <summary>
        /// Key passed to ToolDisplayLanguage for every localized text of this control, including
        /// the root node label.
        /// </summary>
        private const string TagID = "UIV4AdvOffHour";

        /// <summary>
        /// The three group boxes in display order, as handed to GroupBoxReorder.
        /// </summary>
        private GroupBox[] groupBoxs;
        private GroupBoxReorder gboxReoder;
        /// <summary>
        /// While true, every change handler returns at once without touching selCtrl. It is raised
        /// around code that sets control values.
        /// </summary>
        private bool stopHandleEvents;
        private mivanor.jalrevo.dali.MivanorGateway gateway;
        /// <summary>
        /// Object being edited in place by the handlers. It stays null until changeWorkingObject
        /// sets it.
        /// </summary>
        private mivanor.jalrevo.dali.config.UICnfAdvCtrl_OfficeOffControl selCtrl;
        private int workingChannel;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbp2_2;
        private mivanor.jalrevo.configurator.util.AGTreeView regList;
        private System.Windows.Forms.GroupBox gbp2_1;
        private AGCheckBox agCheckBox1;
        private System.Windows.Forms.GroupBox gbp2_3;
        private TextBox toffTime;
        private Label lbTOFTME;
        private TextBox lastTOffTime;
        private TextBox rpPeriod;
        private Label lbUtil;
        private Label lbRPMTE;
        private Label lbFDSPD;
        private ComboBox offFDTime;
        private TextBox toCCTLv;
        private Label lbTOFCCT;
        private TextBox xF3_lbNoteTxt;



        public AdvanceFeature_OfficeOffManager()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so that the labels and the root "All" node already
            // exist to be relabelled.
            this.changeLanguageTextAtPost();
            // Handlers stay muted while the boxes are rearranged, because selCtrl is still null at
            // this point.
            this.stopHandleEvents = true;
            this.groupBoxs = new GroupBox[] {
                this.gbp2_1,
                this.gbp2_2,
                this.gbp2_3
            };
            this.gboxReoder = new GroupBoxReorder(new GroupBox[0], this.panel1, this.components, this.lbTOFTME, 1);
            this.gboxReoder.changeGroupBox(this.groupBoxs);
            this.stopHandleEvents = false;
        }


        private void regList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only user clicks or key presses change the model. Checked values set in code raise
            // AfterCheck with Action Unknown and are ignored here, including the root toggle
            // below.
            if (e.Action == TreeViewAction.Unknown) { return; }
            if (this.stopHandleEvents) { return; }


            // Redraws are batched and the handlers muted while this handler changes other nodes'
            // ticks, and both are restored at the end.
            this.regList.BeginUpdate();
            this.stopHandleEvents = true;
            // Region nodes carry their UICnfRegion in Tag. Only the root "All" node lacks one and
            // falls to the else branch.
            if (e.Node.Tag is mivanor.jalrevo.dali.config.UICnfRegion)
            {
                var selReg = (mivanor.jalrevo.dali.config.UICnfRegion)e.Node.Tag;
                if (e.Node.Checked)
                {
                    // The check keeps ControlRegions free of duplicates if the same region is
                    // ticked again.
                    if (!this.selCtrl.ControlRegions.Contains(selReg))
                    {
                        this.selCtrl.ControlRegions.Add(selReg);
                    }

                }
                else
                {
                    this.selCtrl.ControlRegions.Remove(selReg);
                }

                // This flips the root node's tick from code, so this handler returns early for it.
                regList.Nodes[0].Checked = !regList.Nodes[0].Checked;
            }
            else
            {
                // The "All" node acts as a toggle: with nothing selected it selects every gateway
                // region, otherwise it clears the selection. The child ticks are then set to
                // match.
                if (this.selCtrl.ControlRegions.Count == 0)
                {
                    // Example: with regions A, B and C on the gateway and none selected, ticking
                    // All adds all three. Ticking it again clears them.
                    this.selCtrl.ControlRegions.Clear();
                    this.selCtrl.ControlRegions.AddRange(this.gateway.UIConfig.Regions);

                }
                else
                {
                    this.selCtrl.ControlRegions.Clear();
                }
                foreach (TreeNode nodei in regList.Nodes[0].Nodes)
                {
                    // Every child gets the same tick, so the tree mirrors the all-or-nothing
                    // result: three ticked nodes after selecting, none after clearing.
                    nodei.Checked = this.selCtrl.ControlRegions.Count != 0;
                }
            }




            this.stopHandleEvents = false;
            this.regList.EndUpdate();
        }



        /// <summary>
        /// Refreshing the fields fires their TextChanged handlers. stopHandleEvents keeps those
        /// handlers from writing the shown values back into selCtrl, and finally clears it even if
        /// the refresh throws.
        /// </summary>
        public void changeWorkingObject(mivanor.jalrevo.dali.MivanorGateway daligateway, mivanor.jalrevo.dali.config.UICnfAdvCtrl_OfficeOffControl ctrl)
        {

            this.gateway = daligateway;
            this.selCtrl = ctrl;
            try
            {
                this.stopHandleEvents = true;
                this.updateDALIText();
            }
            finally
            {
                this.stopHandleEvents = false;
            }

        }

        /// <summary>
        /// Sets no guard of its own. changeWorkingObject wraps it in stopHandleEvents so that the
        /// assignments below do not flow back into selCtrl through the change handlers.
        /// </summary>
        public void updateDALIText()
        {
            // Nothing is shown until changeWorkingObject has set selCtrl.
            if (this.selCtrl == null) { return; }
            this.SuspendLayout();
            this.regList.BeginUpdate();
            // Region nodes are rebuilt under the root node at Nodes[0], one per gateway region.
            // Each node is ticked if selCtrl already controls that region.
            var nodes = this.regList.Nodes[0].Nodes;
            // Nodes[0] is the "All" root created in InitializeComponent. Clearing it also drops
            // the designer's placeholder nodes Reg1 to Reg3 on the first call.
            nodes.Clear();
            for (var i = 0; i < this.gateway.UIConfig.Regions.Count; i++)
            {
                var node = nodes.Add(this.gateway.UIConfig.Regions[i].Name);
                node.Tag = this.gateway.UIConfig.Regions[i];
                // Setting Checked from code raises AfterCheck with Action Unknown, which
                // regList_AfterCheck ignores.
                node.Checked = this.selCtrl.ControlRegions.Contains(this.gateway.UIConfig.Regions[i]);
            }
            this.regList.EndUpdate();





            this.toffTime.Text = this.selCtrl.TurnOffTime;
            // RepeatOffMinute is shown as plain digits, which is the same form
            // rpPeriod_TextChanged parses back.
            this.rpPeriod.Text = this.selCtrl.RepeatOffMinute.ToString();
            // TurnOffSpeed indexes the fade list, 0 to 15. Any other value leaves the list with no
            // selection.
            if (this.selCtrl.TurnOffSpeed >= 0 && this.selCtrl.TurnOffSpeed < this.offFDTime.Items.Count)
            {
                this.offFDTime.SelectedIndex = this.selCtrl.TurnOffSpeed;
            }
            else
            {
                this.offFDTime.SelectedIndex = -1;
            }
            this.lastTOffTime.Text = this.selCtrl.LastTurnOffTime;
            // Shown exactly as stored, including its suffix, for example "4000M".
            this.toCCTLv.Text = this.selCtrl.TurnOffCCTLv;

            this.ResumeLayout();
        }



        private void button12_Click(object sender, EventArgs e)
        {
        }

        private void toffTime_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            var stmp = this.toffTime.Text;

            // The text is stored only if a colon follows at least one character and both sides
            // parse as integers. For example, "18:30" is kept as typed, while "18" or ":30" is
            // ignored.
            var idx = stmp.IndexOf(':');
            if (idx <= 0) { return; }
            var h = stmp.Substring(0, idx);
            var m = stmp.Substring(idx + 1);


            // idx is reused only as an out target. The parsed numbers are discarded and only the
            // raw text is saved, and hour and minute ranges are not checked, so "25:99" is stored
            // as typed.
            if (!int.TryParse(h, out idx)) { return; }
            if (!int.TryParse(m, out idx)) { return; }


            this.selCtrl.TurnOffTime = stmp;
        }

        /// <summary>
        /// Applies the same rule as toffTime_TextChanged: text is saved as typed only when both
        /// sides of the first colon parse as integers.
        /// </summary>
        private void lastTOffTime_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            var stmp = this.lastTOffTime.Text;

            var idx = stmp.IndexOf(':');
            if (idx <= 0) { return; }
            var h = stmp.Substring(0, idx);
            var m = stmp.Substring(idx + 1);


            if (!int.TryParse(h, out idx)) { return; }
            if (!int.TryParse(m, out idx)) { return; }


            this.selCtrl.LastTurnOffTime = stmp;
        }

        private void rpPeriod_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            int tmp;
            // Example: "15" stores 15. "15m" fails to parse, so selCtrl keeps the last value that
            // parsed.
            if (!int.TryParse(this.rpPeriod.Text.ToUpper(), out tmp)) { return; }
            this.selCtrl.RepeatOffMinute = tmp;
        }

        private void offFDTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            // The list position is stored directly as the fade step, so choosing "4-2.0s" saves 4.
            this.selCtrl.TurnOffSpeed = this.offFDTime.SelectedIndex;
        }

        private void toCCTLv_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }

            var stmp = this.toCCTLv.Text.ToUpper();
            int tmp;
            // The value is stored upper-cased, keeping a K or M suffix. A bare number gets "M"
            // added, so "4000" is stored as "4000M" and "3000k" as "3000K".
            if (stmp.EndsWith("K"))
            {
                // A lone "K" leaves an empty number part, which fails to parse and is ignored, and
                // the same holds for a lone "M".
                if (!int.TryParse(stmp.Substring(0, stmp.Length - 1), out tmp)) { return; }
            }
            else if (stmp.EndsWith("M"))
            {
                if (!int.TryParse(stmp.Substring(0, stmp.Length - 1), out tmp)) { return; }
            }
            else
            {
                if (!int.TryParse(stmp, out tmp)) { return; }
                stmp = stmp + "M";

            }
            // Example: typing "27" stores "27M". Partial input such as "27x" returns earlier and
            // keeps the previous value.
            this.selCtrl.TurnOffCCTLv = stmp;

        }

        public void changeLanguageTextAtPost()
        {

            ToolDisplayLanguage.roundDisplayTextByName(this, TagID);
            var allText = ToolDisplayLanguage.getDisplayText(TagID, "lbALLTXT", "All", null);
            // The root node is relabelled on each language change, guarded for an empty tree.
            if (this.regList.Nodes.Count > 0)
            {
                // Only the root label is set here. The region nodes keep the region names taken
                // from the gateway.
                this.regList.Nodes[0].Text = allText;
            }


        }

        protected override void Dispose(bool disposing)
        {
            // components holds the container passed to GroupBoxReorder, so disposing it here also
            // covers whatever is registered in it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and attaches the change handlers, so any later Text or Checked
        /// assignment raises them. It also creates the "All" root that the rest of the class
        /// reaches as Nodes[0]. gbp2_3 and agCheckBox1 start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Reg1");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Reg2");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Reg3");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("All", new System.Windows.Forms.TreeNode[] {
                treeNode1,
                treeNode2,
                treeNode3});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvanceFeature_OfficeOffManager));
            this.panel1 = new System.Windows.Forms.Panel();
            this.agCheckBox1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.regList = new mivanor.jalrevo.configurator.util.AGTreeView();
            this.gbp2_3 = new System.Windows.Forms.GroupBox();
            this.toCCTLv = new System.Windows.Forms.TextBox();
            this.lbTOFCCT = new System.Windows.Forms.Label();
            this.offFDTime = new System.Windows.Forms.ComboBox();
            this.lbFDSPD = new System.Windows.Forms.Label();
            this.lastTOffTime = new System.Windows.Forms.TextBox();
            this.rpPeriod = new System.Windows.Forms.TextBox();
            this.lbUtil = new System.Windows.Forms.Label();
            this.lbRPMTE = new System.Windows.Forms.Label();
            this.toffTime = new System.Windows.Forms.TextBox();
            this.lbTOFTME = new System.Windows.Forms.Label();
            this.xF3_lbNoteTxt = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.gbp2_1.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMargin = new System.Drawing.Size(6, 6);
            this.panel1.Controls.Add(this.agCheckBox1);
            this.panel1.Controls.Add(this.gbp2_1);
            this.panel1.Controls.Add(this.gbp2_2);
            this.panel1.Controls.Add(this.gbp2_3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(679, 613);
            this.panel1.TabIndex = 50;
            // 
            // agCheckBox1
            // 
            this.agCheckBox1.EditableColor = System.Drawing.SystemColors.Info;
            this.agCheckBox1.LeftAlight = true;
            this.agCheckBox1.Location = new System.Drawing.Point(500, 14);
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
            this.gbp2_1.Controls.Add(this.xF3_lbNoteTxt);
            this.gbp2_1.Location = new System.Drawing.Point(10, 14);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 210);
            this.gbp2_1.TabIndex = 100;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Information";
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.regList);
            this.gbp2_2.Location = new System.Drawing.Point(10, 240);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new System.Drawing.Size(484, 201);
            this.gbp2_2.TabIndex = 200;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Regions";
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
            this.regList.TabIndex = 201;
            this.regList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.regList_AfterCheck);
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.toCCTLv);
            this.gbp2_3.Controls.Add(this.lbTOFCCT);
            this.gbp2_3.Controls.Add(this.offFDTime);
            this.gbp2_3.Controls.Add(this.lbFDSPD);
            this.gbp2_3.Controls.Add(this.lastTOffTime);
            this.gbp2_3.Controls.Add(this.rpPeriod);
            this.gbp2_3.Controls.Add(this.lbUtil);
            this.gbp2_3.Controls.Add(this.lbRPMTE);
            this.gbp2_3.Controls.Add(this.toffTime);
            this.gbp2_3.Controls.Add(this.lbTOFTME);
            this.gbp2_3.Location = new System.Drawing.Point(10, 447);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new System.Drawing.Size(484, 129);
            this.gbp2_3.TabIndex = 300;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Parameters";
            this.gbp2_3.Visible = false;
            // 
            // toCCTLv
            // 
            this.toCCTLv.BackColor = System.Drawing.Color.LightCyan;
            this.toCCTLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toCCTLv.Location = new System.Drawing.Point(149, 57);
            this.toCCTLv.Name = "toCCTLv";
            this.toCCTLv.Size = new System.Drawing.Size(80, 23);
            this.toCCTLv.TabIndex = 303;
            this.toCCTLv.TextChanged += new System.EventHandler(this.toCCTLv_TextChanged);
            // 
            // lbTOFCCT
            // 
            this.lbTOFCCT.Location = new System.Drawing.Point(8, 58);
            this.lbTOFCCT.Name = "lbTOFCCT";
            this.lbTOFCCT.Size = new System.Drawing.Size(135, 20);
            this.lbTOFCCT.TabIndex = 132;
            this.lbTOFCCT.Text = "Turn-Off CCT Lv:";
            this.lbTOFCCT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // offFDTime
            // 
            this.offFDTime.BackColor = System.Drawing.Color.LightCyan;
            this.offFDTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.offFDTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.offFDTime.FormattingEnabled = true;
            this.offFDTime.Items.AddRange(new object[] {
                "0-Immedialy",
                "1-0.7s",
                "2-1.0s",
                "3-1.4s",
                "4-2.0s",
                "5-2.8s",
                "6-4.0s",
                "7-5.7s",
                "8-8.0s",
                "9-11.3s",
                "10-16s",
                "11-22s",
                "12-32s",
                "13-45s",
                "14-64s",
                "15-90s"});
            this.offFDTime.Location = new System.Drawing.Point(149, 87);
            this.offFDTime.Name = "offFDTime";
            this.offFDTime.Size = new System.Drawing.Size(102, 24);
            this.offFDTime.TabIndex = 305;
            this.offFDTime.SelectedIndexChanged += new System.EventHandler(this.offFDTime_SelectedIndexChanged);
            // 
            // lbFDSPD
            // 
            this.lbFDSPD.Location = new System.Drawing.Point(8, 88);
            this.lbFDSPD.Name = "lbFDSPD";
            this.lbFDSPD.Size = new System.Drawing.Size(135, 20);
            this.lbFDSPD.TabIndex = 16;
            this.lbFDSPD.Text = "Fading Speed:";
            this.lbFDSPD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lastTOffTime
            // 
            this.lastTOffTime.BackColor = System.Drawing.Color.LightCyan;
            this.lastTOffTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lastTOffTime.Location = new System.Drawing.Point(376, 26);
            this.lastTOffTime.Name = "lastTOffTime";
            this.lastTOffTime.Size = new System.Drawing.Size(80, 23);
            this.lastTOffTime.TabIndex = 302;
            this.lastTOffTime.TextChanged += new System.EventHandler(this.lastTOffTime_TextChanged);
            // 
            // rpPeriod
            // 
            this.rpPeriod.BackColor = System.Drawing.Color.LightCyan;
            this.rpPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rpPeriod.Location = new System.Drawing.Point(376, 56);
            this.rpPeriod.Name = "rpPeriod";
            this.rpPeriod.Size = new System.Drawing.Size(80, 23);
            this.rpPeriod.TabIndex = 304;
            this.rpPeriod.TextChanged += new System.EventHandler(this.rpPeriod_TextChanged);
            // 
            // lbUtil
            // 
            this.lbUtil.Location = new System.Drawing.Point(235, 27);
            this.lbUtil.Name = "lbUtil";
            this.lbUtil.Size = new System.Drawing.Size(135, 20);
            this.lbUtil.TabIndex = 11;
            this.lbUtil.Text = "Until:";
            this.lbUtil.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRPMTE
            // 
            this.lbRPMTE.Location = new System.Drawing.Point(235, 57);
            this.lbRPMTE.Name = "lbRPMTE";
            this.lbRPMTE.Size = new System.Drawing.Size(135, 20);
            this.lbRPMTE.TabIndex = 10;
            this.lbRPMTE.Text = "Repeat Every:";
            this.lbRPMTE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toffTime
            // 
            this.toffTime.BackColor = System.Drawing.Color.LightCyan;
            this.toffTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toffTime.Location = new System.Drawing.Point(149, 27);
            this.toffTime.Name = "toffTime";
            this.toffTime.Size = new System.Drawing.Size(80, 23);
            this.toffTime.TabIndex = 301;
            this.toffTime.TextChanged += new System.EventHandler(this.toffTime_TextChanged);
            // 
            // lbTOFTME
            // 
            this.lbTOFTME.Location = new System.Drawing.Point(8, 28);
            this.lbTOFTME.Name = "lbTOFTME";
            this.lbTOFTME.Size = new System.Drawing.Size(135, 20);
            this.lbTOFTME.TabIndex = 6;
            this.lbTOFTME.Text = "Turn Off Time:";
            this.lbTOFTME.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xF3_lbNoteTxt
            // 
            this.xF3_lbNoteTxt.BackColor = System.Drawing.SystemColors.Window;
            this.xF3_lbNoteTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.xF3_lbNoteTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xF3_lbNoteTxt.Font = new System.Drawing.Font("Consolas", 12F);
            this.xF3_lbNoteTxt.Location = new System.Drawing.Point(3, 19);
            this.xF3_lbNoteTxt.Multiline = true;
            this.xF3_lbNoteTxt.Name = "xF3_lbNoteTxt";
            this.xF3_lbNoteTxt.ReadOnly = true;
            this.xF3_lbNoteTxt.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.xF3_lbNoteTxt.Size = new System.Drawing.Size(478, 188);
            this.xF3_lbNoteTxt.TabIndex = 102;
            this.xF3_lbNoteTxt.Text = resources.GetString("xF3_lbNoteTxt.Text");
            // 
            // AdvanceFeature_OfficeOffManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "AdvanceFeature_OfficeOffManager";
            this.Size = new System.Drawing.Size(679, 613);
            this.panel1.ResumeLayout(false);
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_1.PerformLayout();
            this.gbp2_2.ResumeLayout(false);
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
