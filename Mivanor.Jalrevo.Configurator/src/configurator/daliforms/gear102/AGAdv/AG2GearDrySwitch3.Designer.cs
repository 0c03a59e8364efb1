namespace mivanor.jalrevo.configurator.daliforms.gear102.AGAdv
{
    partial class AG2GearDrySwitch3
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

        private void InitializeComponent()
        {
            this.lbUPLD = new System.Windows.Forms.Button();
            this.lbDWN = new System.Windows.Forms.Button();
            this.agDS1Action = new System.Windows.Forms.ComboBox();
            this.lbSW1M = new System.Windows.Forms.Label();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.lbACMDE = new System.Windows.Forms.Label();
            this.lbDMAct = new System.Windows.Forms.Label();
            this.agDS3Mode = new System.Windows.Forms.ComboBox();
            this.agDS2Mode = new System.Windows.Forms.ComboBox();
            this.agDS1Mode = new System.Windows.Forms.ComboBox();
            this.agDS3Action = new System.Windows.Forms.ComboBox();
            this.lbSW3M = new System.Windows.Forms.Label();
            this.agDS2Action = new System.Windows.Forms.ComboBox();
            this.lbSW2M = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.agontime = new System.Windows.Forms.TextBox();
            this.lbPSST = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbp2_1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbUPLD
            // 
            this.lbUPLD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbUPLD.Location = new System.Drawing.Point(126, 6);
            this.lbUPLD.Name = "lbUPLD";
            this.lbUPLD.Size = new System.Drawing.Size(110, 32);
            this.lbUPLD.TabIndex = 109;
            this.lbUPLD.Text = "Upload";
            this.lbUPLD.UseVisualStyleBackColor = true;
            this.lbUPLD.Click += new System.EventHandler(this.button50_Click);
            // 
            // lbDWN
            // 
            this.lbDWN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbDWN.Location = new System.Drawing.Point(10, 6);
            this.lbDWN.Name = "lbDWN";
            this.lbDWN.Size = new System.Drawing.Size(110, 32);
            this.lbDWN.TabIndex = 108;
            this.lbDWN.Text = "Download";
            this.lbDWN.UseVisualStyleBackColor = true;
            this.lbDWN.Click += new System.EventHandler(this.button52_Click);
            // 
            // agDS1Action
            // 
            this.agDS1Action.BackColor = System.Drawing.Color.LightCyan;
            this.agDS1Action.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.agDS1Action.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.agDS1Action.FormattingEnabled = true;
            this.agDS1Action.Items.AddRange(new object[] {
            "Light Off",
            "Light On",
            "Pause"});
            this.agDS1Action.Location = new System.Drawing.Point(141, 44);
            this.agDS1Action.Name = "agDS1Action";
            this.agDS1Action.Size = new System.Drawing.Size(147, 24);
            this.agDS1Action.TabIndex = 1;
            this.agDS1Action.SelectedIndexChanged += new System.EventHandler(this.agDSMode_SelectedIndexChanged);
            // 
            // lbSW1M
            // 
            this.lbSW1M.Location = new System.Drawing.Point(6, 44);
            this.lbSW1M.Name = "lbSW1M";
            this.lbSW1M.Size = new System.Drawing.Size(130, 22);
            this.lbSW1M.TabIndex = 98;
            this.lbSW1M.Text = "Switch 1 Mode:";
            this.lbSW1M.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.lbACMDE);
            this.gbp2_1.Controls.Add(this.lbDMAct);
            this.gbp2_1.Controls.Add(this.agDS3Mode);
            this.gbp2_1.Controls.Add(this.agDS2Mode);
            this.gbp2_1.Controls.Add(this.agDS1Mode);
            this.gbp2_1.Controls.Add(this.agDS3Action);
            this.gbp2_1.Controls.Add(this.lbSW3M);
            this.gbp2_1.Controls.Add(this.agDS2Action);
            this.gbp2_1.Controls.Add(this.lbSW2M);
            this.gbp2_1.Controls.Add(this.label3);
            this.gbp2_1.Controls.Add(this.agontime);
            this.gbp2_1.Controls.Add(this.lbPSST);
            this.gbp2_1.Controls.Add(this.agDS1Action);
            this.gbp2_1.Controls.Add(this.lbSW1M);
            this.gbp2_1.Location = new System.Drawing.Point(10, 13);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 179);
            this.gbp2_1.TabIndex = 113;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Output Channels";
            // 
            // lbACMDE
            // 
            this.lbACMDE.Location = new System.Drawing.Point(291, 19);
            this.lbACMDE.Name = "lbACMDE";
            this.lbACMDE.Size = new System.Drawing.Size(150, 22);
            this.lbACMDE.TabIndex = 122;
            this.lbACMDE.Text = "Action Mode";
            this.lbACMDE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDMAct
            // 
            this.lbDMAct.Location = new System.Drawing.Point(138, 19);
            this.lbDMAct.Name = "lbDMAct";
            this.lbDMAct.Size = new System.Drawing.Size(150, 22);
            this.lbDMAct.TabIndex = 121;
            this.lbDMAct.Text = "Dimming Action";
            this.lbDMAct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // agDS3Mode
            // 
            this.agDS3Mode.BackColor = System.Drawing.Color.LightCyan;
            this.agDS3Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.agDS3Mode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.agDS3Mode.FormattingEnabled = true;
            this.agDS3Mode.Items.AddRange(new object[] {
            "Stay On",
            "Stay Off",
            "Short On",
            "Short Off"});
            this.agDS3Mode.Location = new System.Drawing.Point(294, 104);
            this.agDS3Mode.Name = "agDS3Mode";
            this.agDS3Mode.Size = new System.Drawing.Size(147, 24);
            this.agDS3Mode.TabIndex = 6;
            this.agDS3Mode.SelectedIndexChanged += new System.EventHandler(this.agDS3Mode_SelectedIndexChanged);
            // 
            // agDS2Mode
            // 
            this.agDS2Mode.BackColor = System.Drawing.Color.LightCyan;
            this.agDS2Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.agDS2Mode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.agDS2Mode.FormattingEnabled = true;
            this.agDS2Mode.Items.AddRange(new object[] {
            "Stay On",
            "Stay Off",
            "Short On",
            "Short Off"});
            this.agDS2Mode.Location = new System.Drawing.Point(294, 74);
            this.agDS2Mode.Name = "agDS2Mode";
            this.agDS2Mode.Size = new System.Drawing.Size(147, 24);
            this.agDS2Mode.TabIndex = 4;
            this.agDS2Mode.SelectedIndexChanged += new System.EventHandler(this.agDS2Mode_SelectedIndexChanged);
            // 
            // agDS1Mode
            // 
            this.agDS1Mode.BackColor = System.Drawing.Color.LightCyan;
            this.agDS1Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.agDS1Mode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.agDS1Mode.FormattingEnabled = true;
            this.agDS1Mode.Items.AddRange(new object[] {
            "Stay On",
            "Stay Off",
            "Short On",
            "Short Off"});
            this.agDS1Mode.Location = new System.Drawing.Point(294, 44);
            this.agDS1Mode.Name = "agDS1Mode";
            this.agDS1Mode.Size = new System.Drawing.Size(147, 24);
            this.agDS1Mode.TabIndex = 2;
            this.agDS1Mode.SelectedIndexChanged += new System.EventHandler(this.agDSMode_SelectedIndexChanged);
            // 
            // agDS3Action
            // 
            this.agDS3Action.BackColor = System.Drawing.Color.LightCyan;
            this.agDS3Action.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.agDS3Action.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.agDS3Action.FormattingEnabled = true;
            this.agDS3Action.Items.AddRange(new object[] {
            "Light Off",
            "Light On",
            "Pause"});
            this.agDS3Action.Location = new System.Drawing.Point(141, 104);
            this.agDS3Action.Name = "agDS3Action";
            this.agDS3Action.Size = new System.Drawing.Size(147, 24);
            this.agDS3Action.TabIndex = 5;
            this.agDS3Action.SelectedIndexChanged += new System.EventHandler(this.agDS3Mode_SelectedIndexChanged);
            // 
            // lbSW3M
            // 
            this.lbSW3M.Location = new System.Drawing.Point(6, 104);
            this.lbSW3M.Name = "lbSW3M";
            this.lbSW3M.Size = new System.Drawing.Size(130, 22);
            this.lbSW3M.TabIndex = 116;
            this.lbSW3M.Text = "Switch 3 Mode:";
            this.lbSW3M.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // agDS2Action
            // 
            this.agDS2Action.BackColor = System.Drawing.Color.LightCyan;
            this.agDS2Action.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.agDS2Action.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.agDS2Action.FormattingEnabled = true;
            this.agDS2Action.Items.AddRange(new object[] {
            "Light Off",
            "Light On",
            "Pause"});
            this.agDS2Action.Location = new System.Drawing.Point(141, 74);
            this.agDS2Action.Name = "agDS2Action";
            this.agDS2Action.Size = new System.Drawing.Size(147, 24);
            this.agDS2Action.TabIndex = 3;
            this.agDS2Action.SelectedIndexChanged += new System.EventHandler(this.agDS2Mode_SelectedIndexChanged);
            // 
            // lbSW2M
            // 
            this.lbSW2M.Location = new System.Drawing.Point(6, 74);
            this.lbSW2M.Name = "lbSW2M";
            this.lbSW2M.Size = new System.Drawing.Size(130, 22);
            this.lbSW2M.TabIndex = 114;
            this.lbSW2M.Text = "Switch 2 Mode:";
            this.lbSW2M.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(248, 136);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 23);
            this.label3.TabIndex = 113;
            this.label3.Text = "ms";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // agontime
            // 
            this.agontime.BackColor = System.Drawing.Color.LightCyan;
            this.agontime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.agontime.Location = new System.Drawing.Point(141, 136);
            this.agontime.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.agontime.Name = "agontime";
            this.agontime.Size = new System.Drawing.Size(103, 23);
            this.agontime.TabIndex = 100;
            this.agontime.TextChanged += new System.EventHandler(this.agontime_TextChanged);
            this.agontime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.agontime.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbPSST
            // 
            this.lbPSST.Location = new System.Drawing.Point(9, 136);
            this.lbPSST.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbPSST.Name = "lbPSST";
            this.lbPSST.Size = new System.Drawing.Size(128, 23);
            this.lbPSST.TabIndex = 111;
            this.lbPSST.Text = "Short Period Time:";
            this.lbPSST.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbDWN);
            this.panel1.Controls.Add(this.lbUPLD);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 260);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(497, 42);
            this.panel1.TabIndex = 114;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gbp2_1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(497, 260);
            this.panel2.TabIndex = 115;
            // 
            // AG2GearDrySwitch3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AG2GearDrySwitch3";
            this.Size = new System.Drawing.Size(497, 302);
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button lbUPLD;
        private System.Windows.Forms.Button lbDWN;
        private System.Windows.Forms.ComboBox agDS1Action;
        private System.Windows.Forms.Label lbSW1M;
        private System.Windows.Forms.GroupBox gbp2_1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox agontime;
        private System.Windows.Forms.Label lbPSST;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox agDS3Action;
        private System.Windows.Forms.Label lbSW3M;
        private System.Windows.Forms.ComboBox agDS2Action;
        private System.Windows.Forms.Label lbSW2M;
        private System.Windows.Forms.Label lbACMDE;
        private System.Windows.Forms.Label lbDMAct;
        private System.Windows.Forms.ComboBox agDS3Mode;
        private System.Windows.Forms.ComboBox agDS2Mode;
        private System.Windows.Forms.ComboBox agDS1Mode;
    }
}
