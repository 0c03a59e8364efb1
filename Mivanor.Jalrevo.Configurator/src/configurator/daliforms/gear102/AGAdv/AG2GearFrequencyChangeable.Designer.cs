namespace mivanor.jalrevo.configurator.daliforms.gear102.AGAdv {
    partial class AG2GearFrequencyChangeable {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lbUPLD = new System.Windows.Forms.Button();
            this.lbDWN = new System.Windows.Forms.Button();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dmFGTxt = new System.Windows.Forms.TextBox();
            this.lbTGFEQ = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbp2_3 = new System.Windows.Forms.GroupBox();
            this.lbMAMX = new System.Windows.Forms.Label();
            this.phyMinLv = new System.Windows.Forms.TextBox();
            this.lbPHMin = new System.Windows.Forms.Label();
            this.lbCNTs = new System.Windows.Forms.Label();
            this.lbMAOF = new System.Windows.Forms.Label();
            this.otMxOffI = new System.Windows.Forms.TextBox();
            this.opnWLoop = new System.Windows.Forms.TextBox();
            this.lbOpChk = new System.Windows.Forms.Label();
            this.otMxI = new System.Windows.Forms.TextBox();
            this.lbMSCK = new System.Windows.Forms.Label();
            this.opnChkPeriod = new System.Windows.Forms.TextBox();
            this.lbMxCrt = new System.Windows.Forms.Label();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.spLimit = new System.Windows.Forms.TextBox();
            this.lbTGLMT = new System.Windows.Forms.Label();
            this.dmRange2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dmRange1 = new System.Windows.Forms.TextBox();
            this.lbGMRNG = new System.Windows.Forms.Label();
            this.gbp2_1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbUPLD
            // 
            this.lbUPLD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbUPLD.Location = new System.Drawing.Point(126, 6);
            this.lbUPLD.Name = "lbUPLD";
            this.lbUPLD.Size = new System.Drawing.Size(110, 32);
            this.lbUPLD.TabIndex = 62;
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
            this.lbDWN.TabIndex = 61;
            this.lbDWN.Text = "Download";
            this.lbDWN.UseVisualStyleBackColor = true;
            this.lbDWN.Click += new System.EventHandler(this.button52_Click);
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.label1);
            this.gbp2_1.Controls.Add(this.label3);
            this.gbp2_1.Controls.Add(this.dmFGTxt);
            this.gbp2_1.Controls.Add(this.lbTGFEQ);
            this.gbp2_1.Location = new System.Drawing.Point(10, 13);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 130);
            this.gbp2_1.TabIndex = 100;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Dimming Control";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(148, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(330, 65);
            this.label1.TabIndex = 114;
            this.label1.Text = "Base Frequency: 16Mzh \r\nPWM Resolution: 60000\r\nDivide Base: 1";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(255, 26);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 23);
            this.label3.TabIndex = 113;
            this.label3.Text = "Hz";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dmFGTxt
            // 
            this.dmFGTxt.BackColor = System.Drawing.Color.LightCyan;
            this.dmFGTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dmFGTxt.Location = new System.Drawing.Point(148, 26);
            this.dmFGTxt.Name = "dmFGTxt";
            this.dmFGTxt.Size = new System.Drawing.Size(103, 23);
            this.dmFGTxt.TabIndex = 101;
            this.dmFGTxt.TextChanged += new System.EventHandler(this.agontime_TextChanged);
            this.dmFGTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dmFGTxt.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbTGFEQ
            // 
            this.lbTGFEQ.Location = new System.Drawing.Point(6, 29);
            this.lbTGFEQ.Name = "lbTGFEQ";
            this.lbTGFEQ.Size = new System.Drawing.Size(137, 16);
            this.lbTGFEQ.TabIndex = 111;
            this.lbTGFEQ.Text = "Target Frequency:";
            this.lbTGFEQ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.lbDWN);
            this.panel1.Controls.Add(this.lbUPLD);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 434);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(624, 42);
            this.panel1.TabIndex = 60;
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(244, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(35, 32);
            this.button1.TabIndex = 63;
            this.button1.Text = "M";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.gbp2_3);
            this.panel2.Controls.Add(this.gbp2_2);
            this.panel2.Controls.Add(this.gbp2_1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(624, 434);
            this.panel2.TabIndex = 50;
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.lbMAMX);
            this.gbp2_3.Controls.Add(this.phyMinLv);
            this.gbp2_3.Controls.Add(this.lbPHMin);
            this.gbp2_3.Controls.Add(this.lbCNTs);
            this.gbp2_3.Controls.Add(this.lbMAOF);
            this.gbp2_3.Controls.Add(this.otMxOffI);
            this.gbp2_3.Controls.Add(this.opnWLoop);
            this.gbp2_3.Controls.Add(this.lbOpChk);
            this.gbp2_3.Controls.Add(this.otMxI);
            this.gbp2_3.Controls.Add(this.lbMSCK);
            this.gbp2_3.Controls.Add(this.opnChkPeriod);
            this.gbp2_3.Controls.Add(this.lbMxCrt);
            this.gbp2_3.Location = new System.Drawing.Point(10, 257);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new System.Drawing.Size(484, 126);
            this.gbp2_3.TabIndex = 201;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Protection && Limitation";
            // 
            // lbMAMX
            // 
            this.lbMAMX.Location = new System.Drawing.Point(231, 55);
            this.lbMAMX.Name = "lbMAMX";
            this.lbMAMX.Size = new System.Drawing.Size(80, 23);
            this.lbMAMX.TabIndex = 209;
            this.lbMAMX.Text = "mA/Max";
            this.lbMAMX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // phyMinLv
            // 
            this.phyMinLv.BackColor = System.Drawing.Color.LightCyan;
            this.phyMinLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.phyMinLv.Location = new System.Drawing.Point(148, 86);
            this.phyMinLv.Name = "phyMinLv";
            this.phyMinLv.Size = new System.Drawing.Size(78, 23);
            this.phyMinLv.TabIndex = 208;
            this.phyMinLv.TextChanged += new System.EventHandler(this.phyMinLv_TextChanged);
            this.phyMinLv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.phyMinLv.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbPHMin
            // 
            this.lbPHMin.Location = new System.Drawing.Point(6, 89);
            this.lbPHMin.Name = "lbPHMin";
            this.lbPHMin.Size = new System.Drawing.Size(137, 16);
            this.lbPHMin.TabIndex = 207;
            this.lbPHMin.Text = "Physical Min:";
            this.lbPHMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCNTs
            // 
            this.lbCNTs.Location = new System.Drawing.Point(231, 25);
            this.lbCNTs.Name = "lbCNTs";
            this.lbCNTs.Size = new System.Drawing.Size(80, 23);
            this.lbCNTs.TabIndex = 206;
            this.lbCNTs.Text = "counts";
            this.lbCNTs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMAOF
            // 
            this.lbMAOF.Location = new System.Drawing.Point(398, 56);
            this.lbMAOF.Name = "lbMAOF";
            this.lbMAOF.Size = new System.Drawing.Size(80, 23);
            this.lbMAOF.TabIndex = 205;
            this.lbMAOF.Text = "mA/Off";
            this.lbMAOF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otMxOffI
            // 
            this.otMxOffI.BackColor = System.Drawing.Color.LightCyan;
            this.otMxOffI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.otMxOffI.Location = new System.Drawing.Point(315, 56);
            this.otMxOffI.Name = "otMxOffI";
            this.otMxOffI.Size = new System.Drawing.Size(78, 23);
            this.otMxOffI.TabIndex = 204;
            this.otMxOffI.TextChanged += new System.EventHandler(this.otMxOffI_TextChanged);
            this.otMxOffI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.otMxOffI.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // opnWLoop
            // 
            this.opnWLoop.BackColor = System.Drawing.Color.LightCyan;
            this.opnWLoop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.opnWLoop.Location = new System.Drawing.Point(148, 26);
            this.opnWLoop.Name = "opnWLoop";
            this.opnWLoop.Size = new System.Drawing.Size(78, 23);
            this.opnWLoop.TabIndex = 201;
            this.opnWLoop.TextChanged += new System.EventHandler(this.opnWLoop_TextChanged);
            this.opnWLoop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.opnWLoop.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbOpChk
            // 
            this.lbOpChk.Location = new System.Drawing.Point(6, 29);
            this.lbOpChk.Name = "lbOpChk";
            this.lbOpChk.Size = new System.Drawing.Size(137, 16);
            this.lbOpChk.TabIndex = 117;
            this.lbOpChk.Text = "Open Check:";
            this.lbOpChk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // otMxI
            // 
            this.otMxI.BackColor = System.Drawing.Color.LightCyan;
            this.otMxI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.otMxI.Location = new System.Drawing.Point(148, 56);
            this.otMxI.Name = "otMxI";
            this.otMxI.Size = new System.Drawing.Size(78, 23);
            this.otMxI.TabIndex = 203;
            this.otMxI.TextChanged += new System.EventHandler(this.otMxI_TextChanged);
            this.otMxI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.otMxI.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbMSCK
            // 
            this.lbMSCK.Location = new System.Drawing.Point(398, 26);
            this.lbMSCK.Name = "lbMSCK";
            this.lbMSCK.Size = new System.Drawing.Size(80, 23);
            this.lbMSCK.TabIndex = 113;
            this.lbMSCK.Text = "mS";
            this.lbMSCK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opnChkPeriod
            // 
            this.opnChkPeriod.BackColor = System.Drawing.Color.LightCyan;
            this.opnChkPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.opnChkPeriod.Location = new System.Drawing.Point(315, 26);
            this.opnChkPeriod.Name = "opnChkPeriod";
            this.opnChkPeriod.Size = new System.Drawing.Size(78, 23);
            this.opnChkPeriod.TabIndex = 202;
            this.opnChkPeriod.TextChanged += new System.EventHandler(this.opnChkPeriod_TextChanged);
            this.opnChkPeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.opnChkPeriod.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbMxCrt
            // 
            this.lbMxCrt.Location = new System.Drawing.Point(6, 59);
            this.lbMxCrt.Name = "lbMxCrt";
            this.lbMxCrt.Size = new System.Drawing.Size(137, 16);
            this.lbMxCrt.TabIndex = 111;
            this.lbMxCrt.Text = "Max Current:";
            this.lbMxCrt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.spLimit);
            this.gbp2_2.Controls.Add(this.lbTGLMT);
            this.gbp2_2.Controls.Add(this.dmRange2);
            this.gbp2_2.Controls.Add(this.label4);
            this.gbp2_2.Controls.Add(this.dmRange1);
            this.gbp2_2.Controls.Add(this.lbGMRNG);
            this.gbp2_2.Location = new System.Drawing.Point(10, 156);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new System.Drawing.Size(484, 95);
            this.gbp2_2.TabIndex = 200;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Special Lamp Dimmer (At Operate Mode: 128)";
            // 
            // spLimit
            // 
            this.spLimit.BackColor = System.Drawing.Color.LightCyan;
            this.spLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spLimit.Location = new System.Drawing.Point(148, 26);
            this.spLimit.Name = "spLimit";
            this.spLimit.Size = new System.Drawing.Size(103, 23);
            this.spLimit.TabIndex = 201;
            this.spLimit.TextChanged += new System.EventHandler(this.spLimit_TextChanged);
            this.spLimit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.spLimit.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbTGLMT
            // 
            this.lbTGLMT.Location = new System.Drawing.Point(6, 29);
            this.lbTGLMT.Name = "lbTGLMT";
            this.lbTGLMT.Size = new System.Drawing.Size(137, 16);
            this.lbTGLMT.TabIndex = 117;
            this.lbTGLMT.Text = "Speed Limit:";
            this.lbTGLMT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dmRange2
            // 
            this.dmRange2.BackColor = System.Drawing.Color.LightCyan;
            this.dmRange2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dmRange2.Location = new System.Drawing.Point(258, 56);
            this.dmRange2.Name = "dmRange2";
            this.dmRange2.Size = new System.Drawing.Size(103, 23);
            this.dmRange2.TabIndex = 203;
            this.dmRange2.TextChanged += new System.EventHandler(this.dmRange2_TextChanged);
            this.dmRange2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dmRange2.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(365, 55);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 23);
            this.label4.TabIndex = 113;
            this.label4.Text = " / 60000";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dmRange1
            // 
            this.dmRange1.BackColor = System.Drawing.Color.LightCyan;
            this.dmRange1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dmRange1.Location = new System.Drawing.Point(148, 56);
            this.dmRange1.Name = "dmRange1";
            this.dmRange1.Size = new System.Drawing.Size(103, 23);
            this.dmRange1.TabIndex = 202;
            this.dmRange1.TextChanged += new System.EventHandler(this.dmRange1_TextChanged);
            this.dmRange1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dmRange1.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbGMRNG
            // 
            this.lbGMRNG.Location = new System.Drawing.Point(6, 59);
            this.lbGMRNG.Name = "lbGMRNG";
            this.lbGMRNG.Size = new System.Drawing.Size(137, 16);
            this.lbGMRNG.TabIndex = 111;
            this.lbGMRNG.Text = "Dimming Range:";
            this.lbGMRNG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AG2GearFrequencyChangeable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AG2GearFrequencyChangeable";
            this.Size = new System.Drawing.Size(624, 476);
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_3.PerformLayout();
            this.gbp2_2.ResumeLayout(false);
            this.gbp2_2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button lbUPLD;
        private System.Windows.Forms.Button lbDWN;
        private System.Windows.Forms.GroupBox gbp2_1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox dmFGTxt;
        private System.Windows.Forms.Label lbTGFEQ;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbp2_2;
        private System.Windows.Forms.TextBox spLimit;
        private System.Windows.Forms.Label lbTGLMT;
        private System.Windows.Forms.TextBox dmRange2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox dmRange1;
        private System.Windows.Forms.Label lbGMRNG;
        private System.Windows.Forms.GroupBox gbp2_3;
        private System.Windows.Forms.TextBox opnWLoop;
        private System.Windows.Forms.Label lbOpChk;
        private System.Windows.Forms.TextBox otMxI;
        private System.Windows.Forms.Label lbMSCK;
        private System.Windows.Forms.TextBox opnChkPeriod;
        private System.Windows.Forms.Label lbMxCrt;
        private System.Windows.Forms.Label lbMAOF;
        private System.Windows.Forms.TextBox otMxOffI;
        private System.Windows.Forms.Label lbCNTs;
        private System.Windows.Forms.TextBox phyMinLv;
        private System.Windows.Forms.Label lbPHMin;
        private System.Windows.Forms.Label lbMAMX;
        private System.Windows.Forms.Button button1;
    }
}
