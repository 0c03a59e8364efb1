/*
 * Lays out the touch-sense page: a scrolling group box with four check boxes and five drop-down
 * lists, plus a bottom panel with Download, Upload and Re-calibrate buttons. Each control is wired
 * to a handler in the main file. Item order in each list matters, because the handlers store
 * SelectedIndex directly as the bit field value.
 */
namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvDev
{
    partial class AG2Ctrl_TouchPadSense
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Container components are released only on an explicit Dispose, not on the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器來修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbTSC = new System.Windows.Forms.GroupBox();
            this.lbPRDW = new System.Windows.Forms.Label();
            this.lbRFNS = new System.Windows.Forms.Label();
            this.lbAnaNs = new System.Windows.Forms.Label();
            this.lbDGNS = new System.Windows.Forms.Label();
            this.disRFFilter = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.devTSTouchSCycles = new System.Windows.Forms.ComboBox();
            this.lbSPCYC = new System.Windows.Forms.Label();
            this.devTSTouchSTimes = new System.Windows.Forms.ComboBox();
            this.lbSMTM = new System.Windows.Forms.Label();
            this.devTSTouchSAvg = new System.Windows.Forms.ComboBox();
            this.lbSMAVG = new System.Windows.Forms.Label();
            this.disDigFilter = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.disAnaFilter = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.devTSTouchInfi = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.devTSTouchBase = new System.Windows.Forms.ComboBox();
            this.devTSTouchDuration = new System.Windows.Forms.ComboBox();
            this.lbSHFT = new System.Windows.Forms.Label();
            this.lbMXDR = new System.Windows.Forms.Label();
            this.devTSTouchSens = new System.Windows.Forms.ComboBox();
            this.lbSSTV = new System.Windows.Forms.Label();
            this.btDWN = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRECAL = new System.Windows.Forms.Button();
            this.btnUPLD = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbTSC.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbTSC
            // 
            this.gbTSC.Controls.Add(this.lbPRDW);
            this.gbTSC.Controls.Add(this.lbRFNS);
            this.gbTSC.Controls.Add(this.lbAnaNs);
            this.gbTSC.Controls.Add(this.lbDGNS);
            this.gbTSC.Controls.Add(this.disRFFilter);
            this.gbTSC.Controls.Add(this.devTSTouchSCycles);
            this.gbTSC.Controls.Add(this.lbSPCYC);
            this.gbTSC.Controls.Add(this.devTSTouchSTimes);
            this.gbTSC.Controls.Add(this.lbSMTM);
            this.gbTSC.Controls.Add(this.devTSTouchSAvg);
            this.gbTSC.Controls.Add(this.lbSMAVG);
            this.gbTSC.Controls.Add(this.disDigFilter);
            this.gbTSC.Controls.Add(this.disAnaFilter);
            this.gbTSC.Controls.Add(this.devTSTouchInfi);
            this.gbTSC.Controls.Add(this.devTSTouchBase);
            this.gbTSC.Controls.Add(this.devTSTouchDuration);
            this.gbTSC.Controls.Add(this.lbSHFT);
            this.gbTSC.Controls.Add(this.lbMXDR);
            this.gbTSC.Controls.Add(this.devTSTouchSens);
            this.gbTSC.Controls.Add(this.lbSSTV);
            this.gbTSC.Location = new System.Drawing.Point(8, 10);
            this.gbTSC.Name = "gbTSC";
            this.gbTSC.Size = new System.Drawing.Size(484, 212);
            this.gbTSC.TabIndex = 2;
            this.gbTSC.TabStop = false;
            this.gbTSC.Text = "Touch Sense Control";
            // 
            // lbPRDW
            // 
            this.lbPRDW.Location = new System.Drawing.Point(10, 88);
            this.lbPRDW.Name = "lbPRDW";
            this.lbPRDW.Size = new System.Drawing.Size(104, 16);
            this.lbPRDW.TabIndex = 29;
            this.lbPRDW.Text = "Press Down:";
            this.lbPRDW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRFNS
            // 
            this.lbRFNS.Location = new System.Drawing.Point(10, 58);
            this.lbRFNS.Name = "lbRFNS";
            this.lbRFNS.Size = new System.Drawing.Size(104, 16);
            this.lbRFNS.TabIndex = 28;
            this.lbRFNS.Text = "RF Noise:";
            this.lbRFNS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbAnaNs
            // 
            this.lbAnaNs.Location = new System.Drawing.Point(10, 28);
            this.lbAnaNs.Name = "lbAnaNs";
            this.lbAnaNs.Size = new System.Drawing.Size(104, 16);
            this.lbAnaNs.TabIndex = 27;
            this.lbAnaNs.Text = "Analog Noise:";
            this.lbAnaNs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDGNS
            // 
            this.lbDGNS.Location = new System.Drawing.Point(256, 28);
            this.lbDGNS.Name = "lbDGNS";
            this.lbDGNS.Size = new System.Drawing.Size(104, 16);
            this.lbDGNS.TabIndex = 26;
            this.lbDGNS.Text = "Digital Noise:";
            this.lbDGNS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // disRFFilter
            // 
            this.disRFFilter.EditableColor = System.Drawing.Color.LightCyan;
            this.disRFFilter.LeftAlight = true;
            this.disRFFilter.Location = new System.Drawing.Point(119, 56);
            this.disRFFilter.Name = "disRFFilter";
            this.disRFFilter.ReadOnly = false;
            this.disRFFilter.Size = new System.Drawing.Size(130, 20);
            this.disRFFilter.TabIndex = 13;
            this.disRFFilter.Text = "Disable Filter";
            this.disRFFilter.TickColor = System.Drawing.SystemColors.ControlText;
            this.disRFFilter.UseVisualStyleBackColor = true;
            this.disRFFilter.CheckedChanged += new System.EventHandler(this.disRFFilter_CheckedChanged);
            // 
            // devTSTouchSCycles
            // 
            this.devTSTouchSCycles.BackColor = System.Drawing.Color.LightCyan;
            this.devTSTouchSCycles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.devTSTouchSCycles.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.devTSTouchSCycles.FormattingEnabled = true;
            this.devTSTouchSCycles.Items.AddRange(new object[] {
            "35 ms",
            "70 ms",
            "105 ms",
            "140 ms"});
            this.devTSTouchSCycles.Location = new System.Drawing.Point(119, 175);
            this.devTSTouchSCycles.Name = "devTSTouchSCycles";
            this.devTSTouchSCycles.Size = new System.Drawing.Size(93, 24);
            this.devTSTouchSCycles.TabIndex = 20;
            this.devTSTouchSCycles.SelectedIndexChanged += new System.EventHandler(this.devTSTouchSCycles_SelectedIndexChanged);
            // 
            // lbSPCYC
            // 
            this.lbSPCYC.Location = new System.Drawing.Point(10, 178);
            this.lbSPCYC.Name = "lbSPCYC";
            this.lbSPCYC.Size = new System.Drawing.Size(104, 16);
            this.lbSPCYC.TabIndex = 23;
            this.lbSPCYC.Text = "Sample Cycle:";
            this.lbSPCYC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // devTSTouchSTimes
            // 
            this.devTSTouchSTimes.BackColor = System.Drawing.Color.LightCyan;
            this.devTSTouchSTimes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.devTSTouchSTimes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.devTSTouchSTimes.FormattingEnabled = true;
            this.devTSTouchSTimes.Items.AddRange(new object[] {
            "320 us",
            "640 us",
            "1.28 ms",
            "2.56 ms"});
            this.devTSTouchSTimes.Location = new System.Drawing.Point(365, 145);
            this.devTSTouchSTimes.Name = "devTSTouchSTimes";
            this.devTSTouchSTimes.Size = new System.Drawing.Size(93, 24);
            this.devTSTouchSTimes.TabIndex = 19;
            this.devTSTouchSTimes.SelectedIndexChanged += new System.EventHandler(this.devTSTouchSTimes_SelectedIndexChanged);
            // 
            // lbSMTM
            // 
            this.lbSMTM.Location = new System.Drawing.Point(256, 148);
            this.lbSMTM.Name = "lbSMTM";
            this.lbSMTM.Size = new System.Drawing.Size(104, 16);
            this.lbSMTM.TabIndex = 21;
            this.lbSMTM.Text = "Sample Times:";
            this.lbSMTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // devTSTouchSAvg
            // 
            this.devTSTouchSAvg.BackColor = System.Drawing.Color.LightCyan;
            this.devTSTouchSAvg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.devTSTouchSAvg.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.devTSTouchSAvg.FormattingEnabled = true;
            this.devTSTouchSAvg.Items.AddRange(new object[] {
            "1 sample",
            "2 samples",
            "4 samples",
            "8 samples",
            "16 samples",
            "32 samples",
            "64 samples",
            "128 samples"});
            this.devTSTouchSAvg.Location = new System.Drawing.Point(119, 145);
            this.devTSTouchSAvg.Name = "devTSTouchSAvg";
            this.devTSTouchSAvg.Size = new System.Drawing.Size(93, 24);
            this.devTSTouchSAvg.TabIndex = 18;
            this.devTSTouchSAvg.SelectedIndexChanged += new System.EventHandler(this.devTSTouchSAvg_SelectedIndexChanged);
            // 
            // lbSMAVG
            // 
            this.lbSMAVG.Location = new System.Drawing.Point(10, 148);
            this.lbSMAVG.Name = "lbSMAVG";
            this.lbSMAVG.Size = new System.Drawing.Size(104, 16);
            this.lbSMAVG.TabIndex = 19;
            this.lbSMAVG.Text = "Sample Avg.:";
            this.lbSMAVG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // disDigFilter
            // 
            this.disDigFilter.EditableColor = System.Drawing.Color.LightCyan;
            this.disDigFilter.LeftAlight = true;
            this.disDigFilter.Location = new System.Drawing.Point(364, 26);
            this.disDigFilter.Name = "disDigFilter";
            this.disDigFilter.ReadOnly = false;
            this.disDigFilter.Size = new System.Drawing.Size(114, 20);
            this.disDigFilter.TabIndex = 12;
            this.disDigFilter.Text = "Disable Filter";
            this.disDigFilter.TickColor = System.Drawing.SystemColors.ControlText;
            this.disDigFilter.UseVisualStyleBackColor = true;
            this.disDigFilter.CheckedChanged += new System.EventHandler(this.devTSTouchDigi_CheckedChanged);
            // 
            // disAnaFilter
            // 
            this.disAnaFilter.EditableColor = System.Drawing.Color.LightCyan;
            this.disAnaFilter.LeftAlight = true;
            this.disAnaFilter.Location = new System.Drawing.Point(119, 26);
            this.disAnaFilter.Name = "disAnaFilter";
            this.disAnaFilter.ReadOnly = false;
            this.disAnaFilter.Size = new System.Drawing.Size(130, 20);
            this.disAnaFilter.TabIndex = 11;
            this.disAnaFilter.Text = "Disable Filter";
            this.disAnaFilter.TickColor = System.Drawing.SystemColors.ControlText;
            this.disAnaFilter.UseVisualStyleBackColor = true;
            this.disAnaFilter.CheckedChanged += new System.EventHandler(this.devTSTouchAna_CheckedChanged);
            // 
            // devTSTouchInfi
            // 
            this.devTSTouchInfi.EditableColor = System.Drawing.Color.LightCyan;
            this.devTSTouchInfi.LeftAlight = true;
            this.devTSTouchInfi.Location = new System.Drawing.Point(119, 86);
            this.devTSTouchInfi.Name = "devTSTouchInfi";
            this.devTSTouchInfi.ReadOnly = false;
            this.devTSTouchInfi.Size = new System.Drawing.Size(130, 20);
            this.devTSTouchInfi.TabIndex = 14;
            this.devTSTouchInfi.Text = "Duration Limited";
            this.devTSTouchInfi.TickColor = System.Drawing.SystemColors.ControlText;
            this.devTSTouchInfi.UseVisualStyleBackColor = true;
            this.devTSTouchInfi.CheckedChanged += new System.EventHandler(this.devTSTouchInfi_CheckedChanged);
            // 
            // devTSTouchBase
            // 
            this.devTSTouchBase.BackColor = System.Drawing.Color.LightCyan;
            this.devTSTouchBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.devTSTouchBase.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.devTSTouchBase.FormattingEnabled = true;
            this.devTSTouchBase.Location = new System.Drawing.Point(365, 115);
            this.devTSTouchBase.Name = "devTSTouchBase";
            this.devTSTouchBase.Size = new System.Drawing.Size(93, 24);
            this.devTSTouchBase.TabIndex = 17;
            this.devTSTouchBase.SelectedIndexChanged += new System.EventHandler(this.devTSTouchBase_SelectedIndexChanged);
            // 
            // devTSTouchDuration
            // 
            this.devTSTouchDuration.BackColor = System.Drawing.Color.LightCyan;
            this.devTSTouchDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.devTSTouchDuration.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.devTSTouchDuration.FormattingEnabled = true;
            this.devTSTouchDuration.Items.AddRange(new object[] {
            "00    0.56 S",
            "01    0.84 S",
            "02    1.12 S",
            "03    1.40 S",
            "04    1.68 S",
            "05    2.24 S",
            "06    2.80 S",
            "07    3.36 S",
            "08    3.92 S",
            "09    4.48 S",
            "10    5.60 S",
            "11    6.72 S",
            "12    7.84 S",
            "13    8.90 S",
            "14   10.08 S",
            "15   11.20 S"});
            this.devTSTouchDuration.Location = new System.Drawing.Point(365, 85);
            this.devTSTouchDuration.Name = "devTSTouchDuration";
            this.devTSTouchDuration.Size = new System.Drawing.Size(93, 24);
            this.devTSTouchDuration.TabIndex = 15;
            this.devTSTouchDuration.SelectedIndexChanged += new System.EventHandler(this.devTSTouchDuration_SelectedIndexChanged);
            // 
            // lbSHFT
            // 
            this.lbSHFT.Location = new System.Drawing.Point(256, 118);
            this.lbSHFT.Name = "lbSHFT";
            this.lbSHFT.Size = new System.Drawing.Size(104, 16);
            this.lbSHFT.TabIndex = 13;
            this.lbSHFT.Text = "Shift:";
            this.lbSHFT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMXDR
            // 
            this.lbMXDR.Location = new System.Drawing.Point(256, 88);
            this.lbMXDR.Name = "lbMXDR";
            this.lbMXDR.Size = new System.Drawing.Size(104, 16);
            this.lbMXDR.TabIndex = 12;
            this.lbMXDR.Text = "Max Duration:";
            this.lbMXDR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // devTSTouchSens
            // 
            this.devTSTouchSens.BackColor = System.Drawing.Color.LightCyan;
            this.devTSTouchSens.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.devTSTouchSens.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.devTSTouchSens.FormattingEnabled = true;
            this.devTSTouchSens.Items.AddRange(new object[] {
            "0 - 128x",
            "1 - 64x",
            "2 - 32x",
            "3 - 16x",
            "4 - 8x",
            "5 - 4x",
            "6 - 2x",
            "7 - 1x"});
            this.devTSTouchSens.Location = new System.Drawing.Point(119, 115);
            this.devTSTouchSens.Name = "devTSTouchSens";
            this.devTSTouchSens.Size = new System.Drawing.Size(93, 24);
            this.devTSTouchSens.TabIndex = 16;
            this.devTSTouchSens.SelectedIndexChanged += new System.EventHandler(this.devTSTouchSens_SelectedIndexChanged);
            // 
            // lbSSTV
            // 
            this.lbSSTV.Location = new System.Drawing.Point(10, 118);
            this.lbSSTV.Name = "lbSSTV";
            this.lbSSTV.Size = new System.Drawing.Size(104, 16);
            this.lbSSTV.TabIndex = 8;
            this.lbSSTV.Text = "Sensitivity:";
            this.lbSSTV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btDWN
            // 
            this.btDWN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDWN.Location = new System.Drawing.Point(10, 6);
            this.btDWN.Name = "btDWN";
            this.btDWN.Size = new System.Drawing.Size(110, 32);
            this.btDWN.TabIndex = 8;
            this.btDWN.Text = "Download";
            this.btDWN.UseVisualStyleBackColor = true;
            this.btDWN.Click += new System.EventHandler(this.button13_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRECAL);
            this.panel1.Controls.Add(this.btnUPLD);
            this.panel1.Controls.Add(this.btDWN);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 291);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(555, 42);
            this.panel1.TabIndex = 3;
            // 
            // btnRECAL
            // 
            this.btnRECAL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRECAL.Location = new System.Drawing.Point(242, 6);
            this.btnRECAL.Name = "btnRECAL";
            this.btnRECAL.Size = new System.Drawing.Size(110, 32);
            this.btnRECAL.TabIndex = 10;
            this.btnRECAL.Text = "Re-calibrate";
            this.btnRECAL.UseVisualStyleBackColor = true;
            this.btnRECAL.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnUPLD
            // 
            this.btnUPLD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPLD.Location = new System.Drawing.Point(126, 6);
            this.btnUPLD.Name = "btnUPLD";
            this.btnUPLD.Size = new System.Drawing.Size(110, 32);
            this.btnUPLD.TabIndex = 9;
            this.btnUPLD.Text = "Upload";
            this.btnUPLD.UseVisualStyleBackColor = true;
            this.btnUPLD.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.gbTSC);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(555, 291);
            this.panel2.TabIndex = 1;
            // 
            // AG2Ctrl_TouchPadSense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "AG2Ctrl_TouchPadSense";
            this.Size = new System.Drawing.Size(555, 333);
            this.gbTSC.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        private System.Windows.Forms.GroupBox gbTSC;
        private System.Windows.Forms.ComboBox devTSTouchSCycles;
        private System.Windows.Forms.Label lbSPCYC;
        private System.Windows.Forms.ComboBox devTSTouchSTimes;
        private System.Windows.Forms.Label lbSMTM;
        private System.Windows.Forms.ComboBox devTSTouchSAvg;
        private System.Windows.Forms.Label lbSMAVG;
        private mivanor.jalrevo.configurator.util.AGCheckBox disDigFilter;
        private mivanor.jalrevo.configurator.util.AGCheckBox disAnaFilter;
        private System.Windows.Forms.Button btDWN;
        /// <summary>
        /// Its checked state maps to bit 0x08 of byte 8.
        /// </summary>
        private mivanor.jalrevo.configurator.util.AGCheckBox devTSTouchInfi;
        /// <summary>
        /// Has no items here; the constructor adds sixteen before any device is shown.
        /// </summary>
        private System.Windows.Forms.ComboBox devTSTouchBase;
        /// <summary>
        /// Its sixteen entries line up with the 4-bit field in the high nibble of byte 5.
        /// </summary>
        private System.Windows.Forms.ComboBox devTSTouchDuration;
        private System.Windows.Forms.Label lbSHFT;
        private System.Windows.Forms.Label lbMXDR;
        private System.Windows.Forms.ComboBox devTSTouchSens;
        private System.Windows.Forms.Label lbSSTV;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnUPLD;
        private System.Windows.Forms.Button btnRECAL;
        private mivanor.jalrevo.configurator.util.AGCheckBox disRFFilter;
        private System.Windows.Forms.Label lbRFNS;
        private System.Windows.Forms.Label lbAnaNs;
        private System.Windows.Forms.Label lbDGNS;
        private System.Windows.Forms.Label lbPRDW;

    }
}
