namespace mivanor.jalrevo.configurator.gateways
{
    partial class DALIGateway_DeviceAddressing
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSTART = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbp1_1 = new System.Windows.Forms.GroupBox();
            this.chnlList = new System.Windows.Forms.CheckedListBox();
            this.gbp1_2 = new System.Windows.Forms.GroupBox();
            this.ckGDO = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.lbGTG = new System.Windows.Forms.Label();
            this.cbGTarget = new System.Windows.Forms.ComboBox();
            this.lbGNO = new System.Windows.Forms.Label();
            this.nmGNum = new System.Windows.Forms.NumericUpDown();
            this.lbGST = new System.Windows.Forms.Label();
            this.nmGStart = new System.Windows.Forms.NumericUpDown();
            this.ckGRT = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.ckGRA = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.ckGRM = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.ckGRK = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.gbp1_3 = new System.Windows.Forms.GroupBox();
            this.ckIDO = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.lbITG = new System.Windows.Forms.Label();
            this.cbITarget = new System.Windows.Forms.ComboBox();
            this.lbINO = new System.Windows.Forms.Label();
            this.nmINum = new System.Windows.Forms.NumericUpDown();
            this.lbIST = new System.Windows.Forms.Label();
            this.nmIStart = new System.Windows.Forms.NumericUpDown();
            this.ckIRT = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.ckIRA = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.ckIRM = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSTART);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1000, 42);
            // 
            // btnSTART
            // 
            this.btnSTART.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSTART.Location = new System.Drawing.Point(10, 6);
            this.btnSTART.Name = "btnSTART";
            this.btnSTART.Size = new System.Drawing.Size(180, 32);
            this.btnSTART.TabIndex = 1;
            this.btnSTART.Text = "Start Addressing";
            this.btnSTART.Click += new System.EventHandler(this.btnSTART_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.gbp1_3);
            this.panel1.Controls.Add(this.gbp1_2);
            this.panel1.Controls.Add(this.gbp1_1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 499);
            // 
            // gbp1_1
            // 
            this.gbp1_1.Controls.Add(this.chnlList);
            this.gbp1_1.Location = new System.Drawing.Point(10, 10);
            this.gbp1_1.Name = "gbp1_1";
            this.gbp1_1.Size = new System.Drawing.Size(480, 120);
            this.gbp1_1.TabStop = false;
            this.gbp1_1.Text = "Channels";
            // 
            // chnlList
            // 
            this.chnlList.CheckOnClick = true;
            this.chnlList.Location = new System.Drawing.Point(12, 26);
            this.chnlList.Name = "chnlList";
            this.chnlList.Size = new System.Drawing.Size(200, 80);
            this.chnlList.TabIndex = 2;
            // 
            // gbp1_2
            // 
            this.gbp1_2.Controls.Add(this.ckGDO);
            this.gbp1_2.Controls.Add(this.lbGTG);
            this.gbp1_2.Controls.Add(this.cbGTarget);
            this.gbp1_2.Controls.Add(this.lbGNO);
            this.gbp1_2.Controls.Add(this.nmGNum);
            this.gbp1_2.Controls.Add(this.lbGST);
            this.gbp1_2.Controls.Add(this.nmGStart);
            this.gbp1_2.Controls.Add(this.ckGRT);
            this.gbp1_2.Controls.Add(this.ckGRA);
            this.gbp1_2.Controls.Add(this.ckGRM);
            this.gbp1_2.Controls.Add(this.ckGRK);
            this.gbp1_2.Location = new System.Drawing.Point(10, 140);
            this.gbp1_2.Name = "gbp1_2";
            this.gbp1_2.Size = new System.Drawing.Size(480, 250);
            this.gbp1_2.TabStop = false;
            this.gbp1_2.Text = "Luminaires";
            // 
            // ckGDO
            // 
            this.ckGDO.Checked = true;
            this.ckGDO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckGDO.Location = new System.Drawing.Point(12, 26);
            this.ckGDO.Name = "ckGDO";
            this.ckGDO.Size = new System.Drawing.Size(440, 20);
            this.ckGDO.TabIndex = 10;
            this.ckGDO.Text = "Address luminaires";
            // 
            // lbGTG
            // 
            this.lbGTG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbGTG.Location = new System.Drawing.Point(8, 52);
            this.lbGTG.Name = "lbGTG";
            this.lbGTG.Size = new System.Drawing.Size(150, 24);
            this.lbGTG.TabIndex = 11;
            this.lbGTG.Text = "Devices:";
            // 
            // cbGTarget
            // 
            this.cbGTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGTarget.Location = new System.Drawing.Point(164, 52);
            this.cbGTarget.Name = "cbGTarget";
            this.cbGTarget.Size = new System.Drawing.Size(220, 24);
            this.cbGTarget.TabIndex = 12;
            this.cbGTarget.Items.AddRange(new object[] {
            "Unaddressed only",
            "All devices"});
            // 
            // lbGNO
            // 
            this.lbGNO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbGNO.Location = new System.Drawing.Point(8, 82);
            this.lbGNO.Name = "lbGNO";
            this.lbGNO.Size = new System.Drawing.Size(150, 24);
            this.lbGNO.TabIndex = 13;
            this.lbGNO.Text = "Expected number:";
            // 
            // nmGNum
            // 
            this.nmGNum.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.nmGNum.Location = new System.Drawing.Point(164, 82);
            this.nmGNum.Name = "nmGNum";
            this.nmGNum.Size = new System.Drawing.Size(80, 24);
            this.nmGNum.TabIndex = 14;
            // 
            // lbGST
            // 
            this.lbGST.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbGST.Location = new System.Drawing.Point(8, 112);
            this.lbGST.Name = "lbGST";
            this.lbGST.Size = new System.Drawing.Size(150, 24);
            this.lbGST.TabIndex = 15;
            this.lbGST.Text = "First short address:";
            // 
            // nmGStart
            // 
            this.nmGStart.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.nmGStart.Location = new System.Drawing.Point(164, 112);
            this.nmGStart.Name = "nmGStart";
            this.nmGStart.Size = new System.Drawing.Size(80, 24);
            this.nmGStart.TabIndex = 16;
            // 
            // ckGRT
            // 
            this.ckGRT.Location = new System.Drawing.Point(12, 144);
            this.ckGRT.Name = "ckGRT";
            this.ckGRT.Size = new System.Drawing.Size(440, 20);
            this.ckGRT.TabIndex = 17;
            this.ckGRT.Text = "Address again once when the number differs";
            // 
            // ckGRA
            // 
            this.ckGRA.Location = new System.Drawing.Point(12, 168);
            this.ckGRA.Name = "ckGRA";
            this.ckGRA.Size = new System.Drawing.Size(440, 20);
            this.ckGRA.TabIndex = 18;
            this.ckGRA.Text = "Read attributes";
            // 
            // ckGRM
            // 
            this.ckGRM.Location = new System.Drawing.Point(12, 192);
            this.ckGRM.Name = "ckGRM";
            this.ckGRM.Size = new System.Drawing.Size(440, 20);
            this.ckGRM.TabIndex = 19;
            this.ckGRM.Text = "Read memory banks";
            // 
            // ckGRK
            // 
            this.ckGRK.Location = new System.Drawing.Point(12, 216);
            this.ckGRK.Name = "ckGRK";
            this.ckGRK.Size = new System.Drawing.Size(440, 20);
            this.ckGRK.TabIndex = 20;
            this.ckGRK.Text = "Known memory banks only";
            // 
            // gbp1_3
            // 
            this.gbp1_3.Controls.Add(this.ckIDO);
            this.gbp1_3.Controls.Add(this.lbITG);
            this.gbp1_3.Controls.Add(this.cbITarget);
            this.gbp1_3.Controls.Add(this.lbINO);
            this.gbp1_3.Controls.Add(this.nmINum);
            this.gbp1_3.Controls.Add(this.lbIST);
            this.gbp1_3.Controls.Add(this.nmIStart);
            this.gbp1_3.Controls.Add(this.ckIRT);
            this.gbp1_3.Controls.Add(this.ckIRA);
            this.gbp1_3.Controls.Add(this.ckIRM);
            this.gbp1_3.Location = new System.Drawing.Point(10, 400);
            this.gbp1_3.Name = "gbp1_3";
            this.gbp1_3.Size = new System.Drawing.Size(480, 226);
            this.gbp1_3.TabStop = false;
            this.gbp1_3.Text = "Input Devices";
            // 
            // ckIDO
            // 
            this.ckIDO.Checked = true;
            this.ckIDO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckIDO.Location = new System.Drawing.Point(12, 26);
            this.ckIDO.Name = "ckIDO";
            this.ckIDO.Size = new System.Drawing.Size(440, 20);
            this.ckIDO.TabIndex = 30;
            this.ckIDO.Text = "Address input devices";
            // 
            // lbITG
            // 
            this.lbITG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbITG.Location = new System.Drawing.Point(8, 52);
            this.lbITG.Name = "lbITG";
            this.lbITG.Size = new System.Drawing.Size(150, 24);
            this.lbITG.TabIndex = 31;
            this.lbITG.Text = "Devices:";
            // 
            // cbITarget
            // 
            this.cbITarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbITarget.Location = new System.Drawing.Point(164, 52);
            this.cbITarget.Name = "cbITarget";
            this.cbITarget.Size = new System.Drawing.Size(220, 24);
            this.cbITarget.TabIndex = 32;
            this.cbITarget.Items.AddRange(new object[] {
            "Unaddressed only",
            "All devices"});
            // 
            // lbINO
            // 
            this.lbINO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbINO.Location = new System.Drawing.Point(8, 82);
            this.lbINO.Name = "lbINO";
            this.lbINO.Size = new System.Drawing.Size(150, 24);
            this.lbINO.TabIndex = 33;
            this.lbINO.Text = "Expected number:";
            // 
            // nmINum
            // 
            this.nmINum.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.nmINum.Location = new System.Drawing.Point(164, 82);
            this.nmINum.Name = "nmINum";
            this.nmINum.Size = new System.Drawing.Size(80, 24);
            this.nmINum.TabIndex = 34;
            // 
            // lbIST
            // 
            this.lbIST.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbIST.Location = new System.Drawing.Point(8, 112);
            this.lbIST.Name = "lbIST";
            this.lbIST.Size = new System.Drawing.Size(150, 24);
            this.lbIST.TabIndex = 35;
            this.lbIST.Text = "First short address:";
            // 
            // nmIStart
            // 
            this.nmIStart.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.nmIStart.Location = new System.Drawing.Point(164, 112);
            this.nmIStart.Name = "nmIStart";
            this.nmIStart.Size = new System.Drawing.Size(80, 24);
            this.nmIStart.TabIndex = 36;
            // 
            // ckIRT
            // 
            this.ckIRT.Location = new System.Drawing.Point(12, 144);
            this.ckIRT.Name = "ckIRT";
            this.ckIRT.Size = new System.Drawing.Size(440, 20);
            this.ckIRT.TabIndex = 37;
            this.ckIRT.Text = "Address again once when the number differs";
            // 
            // ckIRA
            // 
            this.ckIRA.Location = new System.Drawing.Point(12, 168);
            this.ckIRA.Name = "ckIRA";
            this.ckIRA.Size = new System.Drawing.Size(440, 20);
            this.ckIRA.TabIndex = 38;
            this.ckIRA.Text = "Read attributes";
            // 
            // ckIRM
            // 
            this.ckIRM.Location = new System.Drawing.Point(12, 192);
            this.ckIRM.Name = "ckIRM";
            this.ckIRM.Size = new System.Drawing.Size(440, 20);
            this.ckIRM.TabIndex = 39;
            this.ckIRM.Text = "Read memory banks";
            // 
            // DALIGateway_DeviceAddressing
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "DALIGateway_DeviceAddressing";
            this.Size = new System.Drawing.Size(1000, 541);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSTART;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbp1_1;
        private System.Windows.Forms.CheckedListBox chnlList;
        private System.Windows.Forms.GroupBox gbp1_2;
        private mivanor.jalrevo.configurator.util.AGCheckBox ckGDO;
        private System.Windows.Forms.Label lbGTG;
        private System.Windows.Forms.ComboBox cbGTarget;
        private System.Windows.Forms.Label lbGNO;
        private System.Windows.Forms.NumericUpDown nmGNum;
        private System.Windows.Forms.Label lbGST;
        private System.Windows.Forms.NumericUpDown nmGStart;
        private mivanor.jalrevo.configurator.util.AGCheckBox ckGRT;
        private mivanor.jalrevo.configurator.util.AGCheckBox ckGRA;
        private mivanor.jalrevo.configurator.util.AGCheckBox ckGRM;
        private mivanor.jalrevo.configurator.util.AGCheckBox ckGRK;
        private System.Windows.Forms.GroupBox gbp1_3;
        private mivanor.jalrevo.configurator.util.AGCheckBox ckIDO;
        private System.Windows.Forms.Label lbITG;
        private System.Windows.Forms.ComboBox cbITarget;
        private System.Windows.Forms.Label lbINO;
        private System.Windows.Forms.NumericUpDown nmINum;
        private System.Windows.Forms.Label lbIST;
        private System.Windows.Forms.NumericUpDown nmIStart;
        private mivanor.jalrevo.configurator.util.AGCheckBox ckIRT;
        private mivanor.jalrevo.configurator.util.AGCheckBox ckIRA;
        private mivanor.jalrevo.configurator.util.AGCheckBox ckIRM;
    }
}
