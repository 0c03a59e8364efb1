/*
 * Edits an energy-management configuration in a WinForms panel: a checkable tree picks which
 * gateway regions it covers, and two combo boxes and a text box set its read period, read speed
 * and CO2 figure. changeWorkingObject stores the gateway and configuration, then updateDALIText
 * fills the controls from them while the shared stopHandleEvents flag is set. The tree and combo
 * handlers check that flag and write user changes straight into the configuration object. The CO2
 * text handler does not check the flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using SortOrder = System.Windows.Forms.SortOrder;
using TreeView = mivanor.jalrevo.configurator.util.AGTreeView;

namespace mivanor.jalrevo.configurator.engines.advfeat
{
    public class AdvanceFeature_EMSManager : UserControl, LanguagChangable
    {
        /// <summary>
        /// The three group boxes in top-to-bottom order, handed to gboxReoder in the constructor.
        /// </summary>
        private GroupBox[] groupBoxs;
        private GroupBoxReorder gboxReoder;
        /// <summary>
        /// True while code fills or rearranges controls. The tree and combo handlers return early
        /// while it is set.
        /// </summary>
        private bool stopHandleEvents;
        /// <summary>
        /// Supplies the full region list that the tree shows and that the root toggle selects.
        /// </summary>
        private MivanorGateway gateway;
        /// <summary>
        /// The configuration being edited. It stays null until changeWorkingObject runs, and
        /// updateDALIText does nothing until then.
        /// </summary>
        private UICnfAdvCtrl_EnergyManagement selCtrl;
        private int workingChannel;

        private IContainer components;
        private Panel panel1;
        private GroupBox gbp2_2;
        private AGTreeView regList;
        private GroupBox gbp2_1;
        private AGCheckBox agCheckBox1;
        private GroupBox gbp2_3;
        private Label lbRDPRD;
        private TextBox CO2eKW;
        private Label lbCO2EMS;
        private Label lbRDSPD;
        private ComboBox rdPrd;
        private ComboBox rdSpeed;
        private Label lbTOCO2;
        private TextBox xF3_lbNoteTxt;

        public AdvanceFeature_EMSManager()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it renames the designer-built root node of
            // regList.
            changeLanguageTextAtPost();

            stopHandleEvents = true;
            groupBoxs = new[] { gbp2_1, gbp2_2, gbp2_3 };
            // The reorder helper starts with an empty box list and receives the three boxes
            // through changeGroupBox on the next line.
            gboxReoder = new GroupBoxReorder(new GroupBox[] { }, panel1, components, xF3_lbNoteTxt, 1);
            gboxReoder.changeGroupBox(groupBoxs);
            stopHandleEvents = false;
        }

        #region ==========  Gateway DALI UI interface  ==========

        private void regList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only user clicks pass this guard. Check changes made in code, here or in
            // updateDALIText, report Unknown and are ignored.
            if (e.Action == TreeViewAction.Unknown) { return; }
            if (stopHandleEvents) { return; }
            regList.BeginUpdate();
            // Held for the rest of the method so the Checked changes made below cannot re-enter
            // this handler.
            stopHandleEvents = true;

            // Only nodes filled by updateDALIText carry a region Tag. The root, and the designer
            // placeholder children before the first fill, take the else branch.
            if (e.Node.Tag is UICnfRegion)
            {
                UICnfRegion rg = (UICnfRegion)e.Node.Tag;
                if (e.Node.Checked)
                {
                    // The Contains check keeps a region from being added twice.
                    if (!selCtrl.ControlRegions.Contains(rg)) { selCtrl.ControlRegions.Add(rg); }
                }
                else
                {
                    selCtrl.ControlRegions.Remove(rg);
                }
                // Setting Checked in code raises AfterCheck with Action Unknown, which the first
                // guard drops. Flipping the root therefore never changes the region list; its
                // checked state simply alternates on each region click.
                regList.Nodes[0].Checked = !regList.Nodes[0].Checked;
            }
            else
            {
                // The root "All" node acts as a toggle. If no region is selected, every gateway
                // region is selected; otherwise the selection is emptied. The children are then
                // re-ticked to match.
                if (selCtrl.ControlRegions.Count == 0)
                {
                    selCtrl.ControlRegions.Clear();
                    // Copies the gateway's own region objects, the same ones stored in node Tags,
                    // so the Contains checks in updateDALIText and above match by reference.
                    selCtrl.ControlRegions.AddRange(gateway.UIConfig.Regions);
                }
                else
                {
                    selCtrl.ControlRegions.Clear();
                }
                foreach (TreeNode n in regList.Nodes[0].Nodes)
                {
                    // Example with three regions: the first root click selects all three and ticks
                    // every child. The next root click empties the list and unticks them all.
                    n.Checked = selCtrl.ControlRegions.Count != 0;
                }
            }

            stopHandleEvents = false;
            regList.EndUpdate();
        }
        #endregion

        public void changeWorkingObject(MivanorGateway daligateway, UICnfAdvCtrl_EnergyManagement ctrl)
        {
            gateway = daligateway;
            selCtrl = ctrl;

            // The try/finally clears the flag even if updateDALIText throws, so later user edits
            // are not silently dropped.
            try
            {
                // Suppresses handlers so that filling the controls does not write back to the
                // configuration.
                stopHandleEvents = true;
                updateDALIText();
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        /// <summary>
        /// When called directly instead of through changeWorkingObject, handlers are not
        /// suppressed. A combo selection that changes here then writes its mapped value back, so a
        /// stored period of 20 becomes 15.
        /// </summary>
        public void updateDALIText()
        {
            // Nothing is shown until changeWorkingObject has supplied a configuration.
            if (selCtrl == null) { return; }
            this.SuspendLayout();

            regList.BeginUpdate();
            // The designer-built "All" root must stay at Nodes[0]; its sample children are
            // replaced here.
            TreeNodeCollection nodeC = regList.Nodes[0].Nodes;
            nodeC.Clear();
            for (int round = 0; round < gateway.UIConfig.Regions.Count; round++)
            {
                TreeNode n = nodeC.Add(gateway.UIConfig.Regions[round].Name);
                // The Tag links each node to its region object for regList_AfterCheck.
                n.Tag = gateway.UIConfig.Regions[round];
                // Setting Checked in code raises AfterCheck with Action Unknown, which the handler
                // ignores.
                n.Checked = selCtrl.ControlRegions.Contains(gateway.UIConfig.Regions[round]);
            }
            regList.EndUpdate();

            CO2eKW.Text = selCtrl.CO2eKW;
            // Snaps the stored period down to the nearest listed option for display. For example,
            // 20 shows "15 Minutes", but ReadPeriod stays 20 until the user picks again. Values
            // below 2, including 0 or negatives, are reset to 15 and written back.
            if (selCtrl.ReadPeriod >= 60) { rdPrd.SelectedIndex = 5; }
            else if (selCtrl.ReadPeriod >= 30) { rdPrd.SelectedIndex = 4; }
            else if (selCtrl.ReadPeriod >= 15) { rdPrd.SelectedIndex = 3; }
            else if (selCtrl.ReadPeriod >= 10) { rdPrd.SelectedIndex = 2; }
            else if (selCtrl.ReadPeriod >= 5) { rdPrd.SelectedIndex = 1; }
            else if (selCtrl.ReadPeriod >= 2) { rdPrd.SelectedIndex = 0; }
            else { rdPrd.SelectedIndex = 3; selCtrl.ReadPeriod = 15; }
            // ReadSpeed is an index into Low/Mid/High. Out-of-range values show a blank box and
            // are left unchanged.
            if (selCtrl.ReadSpeed >= 0 && selCtrl.ReadSpeed < rdSpeed.Items.Count)
            { rdSpeed.SelectedIndex = selCtrl.ReadSpeed; }
            else { rdSpeed.SelectedIndex = -1; }
            this.ResumeLayout();
        }

        private void button12_Click(object sender, EventArgs e)
        {
        }

        private void rdPrd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }

            // Case order must match the rdPrd items and the thresholds in updateDALIText.
            switch (rdPrd.SelectedIndex)
            {
                case 0: { selCtrl.ReadPeriod = 2; } break;
                case 1: { selCtrl.ReadPeriod = 5; } break;
                case 2: { selCtrl.ReadPeriod = 10; } break;
                case 3: { selCtrl.ReadPeriod = 15; } break;
                case 4: { selCtrl.ReadPeriod = 30; } break;
                case 5: { selCtrl.ReadPeriod = 60; } break;
                default: { selCtrl.ReadPeriod = 15; } break;
            }
        }

        private void rdSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }

            // This stores the list position (0 Low, 1 Mid, 2 High), which updateDALIText reads
            // back as an index.
            selCtrl.ReadSpeed = rdSpeed.SelectedIndex;
        }

        /// <summary>
        /// This runs even while stopHandleEvents is set, so loading writes the same text back. Text
        /// that fails to parse in the current culture, such as empty or "abc", keeps the last valid
        /// value.
        /// </summary>
        private void CO2eKW_TextChanged(object sender, EventArgs e)
        {
            double cvth;
            // The parsed number is discarded. The typed text is stored as written, so "0.50" keeps
            // its trailing zero.
            if (!double.TryParse(CO2eKW.Text, out cvth)) { return; }
            selCtrl.CO2eKW = CO2eKW.Text;
        }

        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "UIV4AdvEMS");
            string all = ToolDisplayLanguage.getDisplayText("UIV4AdvEMS", "lbALLTXT", "All", null);
            // Nodes[0] is the root that updateDALIText keeps. The Count check tolerates a tree
            // with no nodes.
            if (regList.Nodes.Count > 0)
            {
                regList.Nodes[0].Text = all;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The tree starts with an "All" root and three placeholder
        /// children that updateDALIText replaces. gbp2_3 and agCheckBox1 start hidden. The item
        /// order in rdPrd and rdSpeed is what the index mappings in this class rely on.
        /// </summary>
        private void InitializeComponent()
        {
            TreeNode treeNode1 = new TreeNode("Reg1");
            TreeNode treeNode2 = new TreeNode("Reg2");
            TreeNode treeNode3 = new TreeNode("Reg3");
            TreeNode treeNode4 = new TreeNode("All", new TreeNode[] { treeNode1, treeNode2, treeNode3 });
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AdvanceFeature_EMSManager));
            this.panel1 = new Panel();
            this.agCheckBox1 = new AGCheckBox();
            this.gbp2_1 = new GroupBox();
            this.gbp2_2 = new GroupBox();
            this.regList = new AGTreeView();
            this.gbp2_3 = new GroupBox();
            this.lbTOCO2 = new Label();
            this.rdSpeed = new ComboBox();
            this.rdPrd = new ComboBox();
            this.lbRDSPD = new Label();
            this.CO2eKW = new TextBox();
            this.lbCO2EMS = new Label();
            this.lbRDPRD = new Label();
            this.xF3_lbNoteTxt = new TextBox();
            this.panel1.SuspendLayout();
            this.gbp2_1.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMargin = new Size(6, 6);
            this.panel1.Controls.Add(this.agCheckBox1);
            this.panel1.Controls.Add(this.gbp2_1);
            this.panel1.Controls.Add(this.gbp2_2);
            this.panel1.Controls.Add(this.gbp2_3);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(693, 579);
            this.panel1.TabIndex = 50;
            // 
            // agCheckBox1
            // 
            this.agCheckBox1.EditableColor = SystemColors.Info;
            this.agCheckBox1.LeftAlight = true;
            this.agCheckBox1.Location = new Point(500, 14);
            this.agCheckBox1.Name = "agCheckBox1";
            this.agCheckBox1.ReadOnly = false;
            this.agCheckBox1.Size = new Size(104, 24);
            this.agCheckBox1.TabIndex = 99;
            this.agCheckBox1.Text = "agCheckBox1";
            this.agCheckBox1.TickColor = SystemColors.ControlText;
            this.agCheckBox1.UseVisualStyleBackColor = true;
            this.agCheckBox1.Visible = false;
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.xF3_lbNoteTxt);
            this.gbp2_1.Location = new Point(10, 14);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new Size(484, 146);
            this.gbp2_1.TabIndex = 100;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Information";
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.regList);
            this.gbp2_2.Location = new Point(10, 179);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new Size(484, 201);
            this.gbp2_2.TabIndex = 200;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Regions";
            // 
            // regList
            // 
            this.regList.BackColor = Color.LightCyan;
            this.regList.BorderStyle = BorderStyle.FixedSingle;
            this.regList.CheckBoxList = new bool[] { true, true };
            this.regList.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            this.regList.FullRowSelect = true;
            this.regList.HideSelection = false;
            this.regList.Indent = 24;
            this.regList.ItemHeight = 24;
            this.regList.Location = new Point(6, 28);
            this.regList.Name = "regList";
            treeNode1.Name = "Node1";
            treeNode1.Text = "Reg1";
            treeNode2.Name = "Node2";
            treeNode2.Text = "Reg2";
            treeNode3.Name = "Node3";
            treeNode3.Text = "Reg3";
            treeNode4.Name = "Node0";
            treeNode4.Text = "All";
            this.regList.Nodes.AddRange(new TreeNode[] { treeNode4 });
            this.regList.ReadOnly = false;
            this.regList.RingColor = Color.Red;
            this.regList.Size = new Size(471, 163);
            this.regList.TabIndex = 201;
            this.regList.AfterCheck += new TreeViewEventHandler(this.regList_AfterCheck);
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.lbTOCO2);
            this.gbp2_3.Controls.Add(this.rdSpeed);
            this.gbp2_3.Controls.Add(this.rdPrd);
            this.gbp2_3.Controls.Add(this.lbRDSPD);
            this.gbp2_3.Controls.Add(this.CO2eKW);
            this.gbp2_3.Controls.Add(this.lbCO2EMS);
            this.gbp2_3.Controls.Add(this.lbRDPRD);
            this.gbp2_3.Location = new Point(10, 386);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new Size(484, 91);
            this.gbp2_3.TabIndex = 300;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Parameters";
            this.gbp2_3.Visible = false;
            // 
            // lbTOCO2
            // 
            this.lbTOCO2.Location = new Point(235, 57);
            this.lbTOCO2.Name = "lbTOCO2";
            this.lbTOCO2.Size = new Size(242, 20);
            this.lbTOCO2.TabIndex = 134;
            this.lbTOCO2.Text = "Ton of CO2 per KW/H";
            this.lbTOCO2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // rdSpeed
            // 
            this.rdSpeed.BackColor = Color.LightCyan;
            this.rdSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
            this.rdSpeed.FlatStyle = FlatStyle.System;
            this.rdSpeed.FormattingEnabled = true;
            this.rdSpeed.Items.AddRange(new object[] { "Low", "Mid", "High" });
            this.rdSpeed.Location = new Point(376, 26);
            this.rdSpeed.Name = "rdSpeed";
            this.rdSpeed.Size = new Size(102, 24);
            this.rdSpeed.TabIndex = 302;
            this.rdSpeed.SelectedIndexChanged += new EventHandler(this.rdSpeed_SelectedIndexChanged);
            // 
            // rdPrd
            // 
            this.rdPrd.BackColor = Color.LightCyan;
            this.rdPrd.DropDownStyle = ComboBoxStyle.DropDownList;
            this.rdPrd.FlatStyle = FlatStyle.System;
            this.rdPrd.FormattingEnabled = true;
            this.rdPrd.Items.AddRange(new object[] { "2 Minutes", "5 Minutes", "10 Minutes", "15 Minutes", "30 Minutes", "60 Minutes" });
            this.rdPrd.Location = new Point(149, 26);
            this.rdPrd.Name = "rdPrd";
            this.rdPrd.Size = new Size(102, 24);
            this.rdPrd.TabIndex = 301;
            this.rdPrd.SelectedIndexChanged += new EventHandler(this.rdPrd_SelectedIndexChanged);
            // 
            // lbRDSPD
            // 
            this.lbRDSPD.Location = new Point(257, 28);
            this.lbRDSPD.Name = "lbRDSPD";
            this.lbRDSPD.Size = new Size(113, 20);
            this.lbRDSPD.TabIndex = 16;
            this.lbRDSPD.Text = "Read Speed:";
            this.lbRDSPD.TextAlign = ContentAlignment.MiddleRight;
            // 
            // CO2eKW
            // 
            this.CO2eKW.BackColor = Color.LightCyan;
            this.CO2eKW.BorderStyle = BorderStyle.FixedSingle;
            this.CO2eKW.Location = new Point(149, 56);
            this.CO2eKW.Name = "CO2eKW";
            this.CO2eKW.Size = new Size(80, 23);
            this.CO2eKW.TabIndex = 303;
            this.CO2eKW.TextChanged += new EventHandler(this.CO2eKW_TextChanged);
            // 
            // lbCO2EMS
            // 
            this.lbCO2EMS.Location = new Point(8, 57);
            this.lbCO2EMS.Name = "lbCO2EMS";
            this.lbCO2EMS.Size = new Size(135, 20);
            this.lbCO2EMS.TabIndex = 10;
            this.lbCO2EMS.Text = "CO2 Emission:";
            this.lbCO2EMS.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbRDPRD
            // 
            this.lbRDPRD.Location = new Point(8, 28);
            this.lbRDPRD.Name = "lbRDPRD";
            this.lbRDPRD.Size = new Size(135, 20);
            this.lbRDPRD.TabIndex = 6;
            this.lbRDPRD.Text = "Read Period:";
            this.lbRDPRD.TextAlign = ContentAlignment.MiddleRight;
            // 
            // xF3_lbNoteTxt
            // 
            this.xF3_lbNoteTxt.BackColor = SystemColors.Window;
            this.xF3_lbNoteTxt.BorderStyle = BorderStyle.None;
            this.xF3_lbNoteTxt.Dock = DockStyle.Fill;
            this.xF3_lbNoteTxt.Font = new Font("Consolas", 12F);
            this.xF3_lbNoteTxt.Location = new Point(3, 19);
            this.xF3_lbNoteTxt.Multiline = true;
            this.xF3_lbNoteTxt.Name = "xF3_lbNoteTxt";
            this.xF3_lbNoteTxt.ReadOnly = true;
            this.xF3_lbNoteTxt.ScrollBars = ScrollBars.Both;
            this.xF3_lbNoteTxt.Size = new Size(478, 124);
            this.xF3_lbNoteTxt.TabIndex = 100;
            this.xF3_lbNoteTxt.Text = resources.GetString("xF3_lbNoteTxt.Text");
            // 
            // AdvanceFeature_EMSManager
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Font = new Font("Microsoft JhengHei", 9F);
            this.Name = "AdvanceFeature_EMSManager";
            this.Size = new Size(693, 579);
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
