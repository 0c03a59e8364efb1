namespace mivanor.jalrevo.configurator.engines.advfeat
{
    partial class AdvanceFeature_MiddayRestCCT
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Reg1");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Reg2");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Reg3");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("All", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvanceFeature_MiddayRestCCT));
            this.panel1 = new System.Windows.Forms.Panel();
            this.agCheckBox1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.regList = new mivanor.jalrevo.configurator.util.AGTreeView();
            this.gbp2_3 = new System.Windows.Forms.GroupBox();
            this.spFdTime = new System.Windows.Forms.ComboBox();
            this.lbRTRFD = new System.Windows.Forms.Label();
            this.stFdTime = new System.Windows.Forms.ComboBox();
            this.lbSTFdg = new System.Windows.Forms.Label();
            this.rtrSce = new System.Windows.Forms.TextBox();
            this.lbRTRSCE = new System.Windows.Forms.Label();
            this.dmDnStp = new System.Windows.Forms.TextBox();
            this.rstCCT = new System.Windows.Forms.TextBox();
            this.lbDMDW = new System.Windows.Forms.Label();
            this.lbRstCCT = new System.Windows.Forms.Label();
            this.stpTime = new System.Windows.Forms.TextBox();
            this.sttTime = new System.Windows.Forms.TextBox();
            this.lbRTRTME = new System.Windows.Forms.Label();
            this.lbRDTme = new System.Windows.Forms.Label();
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
            this.panel1.Size = new System.Drawing.Size(693, 602);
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
            this.gbp2_1.Size = new System.Drawing.Size(484, 165);
            this.gbp2_1.TabIndex = 100;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Information";
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.regList);
            this.gbp2_2.Location = new System.Drawing.Point(10, 196);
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
            this.gbp2_3.Controls.Add(this.spFdTime);
            this.gbp2_3.Controls.Add(this.lbRTRFD);
            this.gbp2_3.Controls.Add(this.stFdTime);
            this.gbp2_3.Controls.Add(this.lbSTFdg);
            this.gbp2_3.Controls.Add(this.rtrSce);
            this.gbp2_3.Controls.Add(this.lbRTRSCE);
            this.gbp2_3.Controls.Add(this.dmDnStp);
            this.gbp2_3.Controls.Add(this.rstCCT);
            this.gbp2_3.Controls.Add(this.lbDMDW);
            this.gbp2_3.Controls.Add(this.lbRstCCT);
            this.gbp2_3.Controls.Add(this.stpTime);
            this.gbp2_3.Controls.Add(this.sttTime);
            this.gbp2_3.Controls.Add(this.lbRTRTME);
            this.gbp2_3.Controls.Add(this.lbRDTme);
            this.gbp2_3.Location = new System.Drawing.Point(10, 403);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new System.Drawing.Size(484, 154);
            this.gbp2_3.TabIndex = 300;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Parameters";
            this.gbp2_3.Visible = false;
            // 
            // spFdTime
            // 
            this.spFdTime.BackColor = System.Drawing.Color.LightCyan;
            this.spFdTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.spFdTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.spFdTime.FormattingEnabled = true;
            this.spFdTime.Items.AddRange(new object[] {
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
            this.spFdTime.Location = new System.Drawing.Point(376, 92);
            this.spFdTime.Name = "spFdTime";
            this.spFdTime.Size = new System.Drawing.Size(102, 24);
            this.spFdTime.TabIndex = 306;
            this.spFdTime.SelectedIndexChanged += new System.EventHandler(this.spFdTime_SelectedIndexChanged);
            // 
            // lbRTRFD
            // 
            this.lbRTRFD.Location = new System.Drawing.Point(235, 93);
            this.lbRTRFD.Name = "lbRTRFD";
            this.lbRTRFD.Size = new System.Drawing.Size(135, 20);
            this.lbRTRFD.TabIndex = 132;
            this.lbRTRFD.Text = "Restore Fading:";
            this.lbRTRFD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stFdTime
            // 
            this.stFdTime.BackColor = System.Drawing.Color.LightCyan;
            this.stFdTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stFdTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.stFdTime.FormattingEnabled = true;
            this.stFdTime.Items.AddRange(new object[] {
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
            this.stFdTime.Location = new System.Drawing.Point(376, 27);
            this.stFdTime.Name = "stFdTime";
            this.stFdTime.Size = new System.Drawing.Size(102, 24);
            this.stFdTime.TabIndex = 302;
            this.stFdTime.SelectedIndexChanged += new System.EventHandler(this.stFdTime_SelectedIndexChanged);
            // 
            // lbSTFdg
            // 
            this.lbSTFdg.Location = new System.Drawing.Point(235, 28);
            this.lbSTFdg.Name = "lbSTFdg";
            this.lbSTFdg.Size = new System.Drawing.Size(135, 20);
            this.lbSTFdg.TabIndex = 16;
            this.lbSTFdg.Text = "Start Fading:";
            this.lbSTFdg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rtrSce
            // 
            this.rtrSce.BackColor = System.Drawing.Color.LightCyan;
            this.rtrSce.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtrSce.Location = new System.Drawing.Point(149, 122);
            this.rtrSce.Name = "rtrSce";
            this.rtrSce.Size = new System.Drawing.Size(80, 23);
            this.rtrSce.TabIndex = 307;
            this.rtrSce.TextChanged += new System.EventHandler(this.rtrSce_TextChanged);
            // 
            // lbRTRSCE
            // 
            this.lbRTRSCE.Location = new System.Drawing.Point(8, 123);
            this.lbRTRSCE.Name = "lbRTRSCE";
            this.lbRTRSCE.Size = new System.Drawing.Size(135, 20);
            this.lbRTRSCE.TabIndex = 14;
            this.lbRTRSCE.Text = "Restore Scene:";
            this.lbRTRSCE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dmDnStp
            // 
            this.dmDnStp.BackColor = System.Drawing.Color.LightCyan;
            this.dmDnStp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dmDnStp.Location = new System.Drawing.Point(376, 57);
            this.dmDnStp.Name = "dmDnStp";
            this.dmDnStp.Size = new System.Drawing.Size(80, 23);
            this.dmDnStp.TabIndex = 304;
            this.dmDnStp.TextChanged += new System.EventHandler(this.dmDnStp_TextChanged);
            // 
            // rstCCT
            // 
            this.rstCCT.BackColor = System.Drawing.Color.LightCyan;
            this.rstCCT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rstCCT.Location = new System.Drawing.Point(149, 57);
            this.rstCCT.Name = "rstCCT";
            this.rstCCT.Size = new System.Drawing.Size(80, 23);
            this.rstCCT.TabIndex = 303;
            this.rstCCT.TextChanged += new System.EventHandler(this.rstCCT_TextChanged);
            // 
            // lbDMDW
            // 
            this.lbDMDW.Location = new System.Drawing.Point(235, 58);
            this.lbDMDW.Name = "lbDMDW";
            this.lbDMDW.Size = new System.Drawing.Size(135, 20);
            this.lbDMDW.TabIndex = 11;
            this.lbDMDW.Text = "Dim Down Steps:";
            this.lbDMDW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRstCCT
            // 
            this.lbRstCCT.Location = new System.Drawing.Point(8, 58);
            this.lbRstCCT.Name = "lbRstCCT";
            this.lbRstCCT.Size = new System.Drawing.Size(135, 20);
            this.lbRstCCT.TabIndex = 10;
            this.lbRstCCT.Text = "Rest CCT Lv:";
            this.lbRstCCT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stpTime
            // 
            this.stpTime.BackColor = System.Drawing.Color.LightCyan;
            this.stpTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stpTime.Location = new System.Drawing.Point(149, 92);
            this.stpTime.Name = "stpTime";
            this.stpTime.Size = new System.Drawing.Size(80, 23);
            this.stpTime.TabIndex = 305;
            this.stpTime.TextChanged += new System.EventHandler(this.stpTime_TextChanged);
            // 
            // sttTime
            // 
            this.sttTime.BackColor = System.Drawing.Color.LightCyan;
            this.sttTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sttTime.Location = new System.Drawing.Point(149, 27);
            this.sttTime.Name = "sttTime";
            this.sttTime.Size = new System.Drawing.Size(80, 23);
            this.sttTime.TabIndex = 301;
            this.sttTime.TextChanged += new System.EventHandler(this.sttTime_TextChanged);
            // 
            // lbRTRTME
            // 
            this.lbRTRTME.Location = new System.Drawing.Point(8, 93);
            this.lbRTRTME.Name = "lbRTRTME";
            this.lbRTRTME.Size = new System.Drawing.Size(135, 20);
            this.lbRTRTME.TabIndex = 7;
            this.lbRTRTME.Text = "Restore Time:";
            this.lbRTRTME.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRDTme
            // 
            this.lbRDTme.Location = new System.Drawing.Point(8, 28);
            this.lbRDTme.Name = "lbRDTme";
            this.lbRDTme.Size = new System.Drawing.Size(135, 20);
            this.lbRDTme.TabIndex = 6;
            this.lbRDTme.Text = "Rest Time:";
            this.lbRDTme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.xF3_lbNoteTxt.Size = new System.Drawing.Size(478, 143);
            this.xF3_lbNoteTxt.TabIndex = 101;
            this.xF3_lbNoteTxt.Text = resources.GetString("xF3_lbNoteTxt.Text");
            // 
            // AdvanceFeature_MiddayRestCCT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "AdvanceFeature_MiddayRestCCT";
            this.Size = new System.Drawing.Size(693, 602);
            this.panel1.ResumeLayout(false);
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_1.PerformLayout();
            this.gbp2_2.ResumeLayout(false);
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbp2_2;
        private mivanor.jalrevo.configurator.util.AGTreeView regList;
        private System.Windows.Forms.GroupBox gbp2_1;
        private mivanor.jalrevo.configurator.util.AGCheckBox agCheckBox1;
        private System.Windows.Forms.GroupBox gbp2_3;
        private System.Windows.Forms.TextBox stpTime;
        private System.Windows.Forms.TextBox sttTime;
        private System.Windows.Forms.Label lbRTRTME;
        private System.Windows.Forms.Label lbRDTme;
        private System.Windows.Forms.TextBox dmDnStp;
        private System.Windows.Forms.TextBox rstCCT;
        private System.Windows.Forms.Label lbDMDW;
        private System.Windows.Forms.Label lbRstCCT;
        private System.Windows.Forms.TextBox rtrSce;
        private System.Windows.Forms.Label lbRTRSCE;
        private System.Windows.Forms.Label lbSTFdg;
        private System.Windows.Forms.ComboBox stFdTime;
        private System.Windows.Forms.ComboBox spFdTime;
        private System.Windows.Forms.Label lbRTRFD;
        private System.Windows.Forms.TextBox xF3_lbNoteTxt;
    }
}
