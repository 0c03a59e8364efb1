using System;
using System.Drawing;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;

namespace mivanor.jalrevo.configurator.daliforms.others
{
    partial class DALIFirmwareUpdateForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gbSELDevs = new GroupBox();
            this.doInputDevices = new AGRadioButton();
            this.doLuminaires = new AGRadioButton();
            this.btnSCSUP = createFlatButton("btnSCSUP", 387, 63, 221, 30, 5, "Scan supported devices", button3_Click);
            this.addrUNADDR = createAddressLabel("addrUNADDR", 83, 63, 144, 77, "Unaddressed");
            this.addrALL = createAddressLabel("addrALL", 7, 63, 68, 76, "All");
            this.addr0 = createAddressLabel(0);
            this.addr1 = createAddressLabel(1);
            this.addr2 = createAddressLabel(2);
            this.addr3 = createAddressLabel(3);
            this.addr4 = createAddressLabel(4);
            this.addr5 = createAddressLabel(5);
            this.addr6 = createAddressLabel(6);
            this.addr7 = createAddressLabel(7);
            this.addr8 = createAddressLabel(8);
            this.addr9 = createAddressLabel(9);
            this.addr10 = createAddressLabel(10);
            this.addr11 = createAddressLabel(11);
            this.addr12 = createAddressLabel(12);
            this.addr13 = createAddressLabel(13);
            this.addr14 = createAddressLabel(14);
            this.addr15 = createAddressLabel(15);
            this.addr16 = createAddressLabel(16);
            this.addr17 = createAddressLabel(17);
            this.addr18 = createAddressLabel(18);
            this.addr19 = createAddressLabel(19);
            this.addr20 = createAddressLabel(20);
            this.addr21 = createAddressLabel(21);
            this.addr22 = createAddressLabel(22);
            this.addr23 = createAddressLabel(23);
            this.addr24 = createAddressLabel(24);
            this.addr25 = createAddressLabel(25);
            this.addr26 = createAddressLabel(26);
            this.addr27 = createAddressLabel(27);
            this.addr28 = createAddressLabel(28);
            this.addr29 = createAddressLabel(29);
            this.addr30 = createAddressLabel(30);
            this.addr31 = createAddressLabel(31);
            this.addr32 = createAddressLabel(32);
            this.addr33 = createAddressLabel(33);
            this.addr34 = createAddressLabel(34);
            this.addr35 = createAddressLabel(35);
            this.addr36 = createAddressLabel(36);
            this.addr37 = createAddressLabel(37);
            this.addr38 = createAddressLabel(38);
            this.addr39 = createAddressLabel(39);
            this.addr40 = createAddressLabel(40);
            this.addr41 = createAddressLabel(41);
            this.addr42 = createAddressLabel(42);
            this.addr43 = createAddressLabel(43);
            this.addr44 = createAddressLabel(44);
            this.addr45 = createAddressLabel(45);
            this.addr46 = createAddressLabel(46);
            this.addr47 = createAddressLabel(47);
            this.addr48 = createAddressLabel(48);
            this.addr49 = createAddressLabel(49);
            this.addr50 = createAddressLabel(50);
            this.addr51 = createAddressLabel(51);
            this.addr52 = createAddressLabel(52);
            this.addr53 = createAddressLabel(53);
            this.addr54 = createAddressLabel(54);
            this.addr55 = createAddressLabel(55);
            this.addr56 = createAddressLabel(56);
            this.addr57 = createAddressLabel(57);
            this.addr58 = createAddressLabel(58);
            this.addr59 = createAddressLabel(59);
            this.addr60 = createAddressLabel(60);
            this.addr61 = createAddressLabel(61);
            this.addr62 = createAddressLabel(62);
            this.addr63 = createAddressLabel(63);
            this.gbFMUpd = new GroupBox();
            this.btnCancel = createFlatButton("btnCancel", 261, 29, 150, 36, 11, "Cancel", btnCancel_Click);
            this.btnClose = createFlatButton("btnClose", 457, 29, 150, 36, 10, "Close", button4_Click);
            this.btnUpgrade = createFlatButton("btnUpgrade", 65, 29, 150, 36, 4, "Upgrade", button2_Click);
            this.gpFMFLDVS = new GroupBox();
            this.fmSNT = new TextBox();
            this.btnOpenFile = createFlatButton("btnOpenFile", 502, 16, 161, 36, 3, "Open File", button1_Click_1);
            this.tabControl1 = new TabControl();
            this.pgDesc = new TabPage();
            this.ignoreDescr = new TextBox();
            this.pgFMPara = new TabPage();
            this.lbEDBKnT = createParameterLabel("lbEDBKnT", 267, 223, 183, 33, "End BLKn Time:");
            this.txEDBnTime = createTimeTextBox("txEDBnTime", 456, 220, 32, "100", txEDBnTime_TextChanged);
            this.txBGBnTime = createTimeTextBox("txBGBnTime", 162, 220, 31, "300", txBGBnTime_TextChanged);
            this.lbBGBKnT = createParameterLabel("lbBGBKnT", 6, 223, 150, 30, "Begin BLKn Time:");
            this.lbEDBLK0T = createParameterLabel("lbEDBLK0T", 267, 193, 183, 29, "End BLK0 Time:");
            this.txEDB0Time = createTimeTextBox("txEDB0Time", 456, 190, 28, "300", txEDB0Time_TextChanged);
            this.txBGB0Time = createTimeTextBox("txBGB0Time", 162, 190, 27, "100", txBGB0Time_TextChanged);
            this.lbBGBLK0T = createParameterLabel("lbBGBLK0T", 6, 193, 150, 26, "Begin BLK0 Time:");
            this.txEndTime = createTimeTextBox("txEndTime", 456, 161, 22, "500", txEndTime_TextChanged);
            this.txStartTime = createTimeTextBox("txStartTime", 162, 161, 21, "500", txStartTime_TextChanged);
            this.lbSTFWTm = createParameterLabel("lbSTFWTm", 6, 164, 150, 19, "Start FW Time:");
            this.lbEDFWT = createParameterLabel("lbEDFWT", 267, 164, 183, 20, "End FW Time:");
            this.bk0TotalBLK = createInfoTextBox("bk0TotalBLK", 496, 15, 138, 12);
            this.bk0Session = createInfoTextBox("bk0Session", 162, 131, 472, 20);
            this.bk0IDMax = createInfoTextBox("bk0IDMax", 412, 102, 222, 19);
            this.bk0IDmin = createInfoTextBox("bk0IDmin", 162, 102, 222, 18);
            this.bk0HWMax = createInfoTextBox("bk0HWMax", 564, 73, 70, 17);
            this.bk0HWMin = createInfoTextBox("bk0HWMin", 488, 73, 70, 16);
            this.bk0FWMax = createInfoTextBox("bk0FWMax", 238, 73, 70, 15);
            this.bk0FWMin = createInfoTextBox("bk0FWMin", 162, 73, 70, 14);
            this.bk0DeviceKey = createInfoTextBox("bk0DeviceKey", 162, 44, 472, 13);
            this.bk0GTIN = createInfoTextBox("bk0GTIN", 162, 15, 222, 11);
            this.ldSESSK = createParameterLabel("ldSESSK", 6, 134, 150, 7, "Session Key:");
            this.lbTTBLKS = createParameterLabel("lbTTBLKS", 390, 18, 100, 8, "Total Blocks:");
            this.lbGTIN = createParameterLabel("lbGTIN", 6, 18, 150, 2, "GTIN:");
            this.lbDEVKey = createParameterLabel("lbDEVKey", 6, 47, 150, 3, "Device Key:");
            this.lbUUID = createParameterLabel("lbUUID", 6, 105, 150, 6, "Unique ID Limit:");
            this.lbFMLimit = createParameterLabel("lbFMLimit", 6, 76, 150, 4, "Firmware Limit:");
            this.lbHWLimit = createParameterLabel("lbHWLimit", 317, 76, 165, 5, "Hardware Limit:");
            this.ckKeepSession = new AGCheckBox();
            this.ckStopBlock0 = new AGCheckBox();
            this.pbFMBLK = new TabPage();
            this.ignoreBlocks = new TextBox();
            this.pbTgrDevs = new TabPage();
            this.gbCHNLS = new GroupBox();
            this.sChnlA = createChannelCheckBox(0);
            this.sChnlB = createChannelCheckBox(1);
            this.sChnlC = createChannelCheckBox(2);
            this.sChnlD = createChannelCheckBox(3);
            this.sChnlE = createChannelCheckBox(4);
            this.sChnlF = createChannelCheckBox(5);
            this.sChnlG = createChannelCheckBox(6);
            this.sChnlH = createChannelCheckBox(7);
            this.tabPage1 = new TabPage();
            this.button2 = createFlatButton("button2", 18, 99, 441, 50, 6, "Restart Firmware (Target Devices)", button2_Click_1);
            this.button1 = createFlatButton("button1", 18, 18, 441, 50, 5, "Cancel Firmware Update (Target Devices)", button1_Click);
            this.defFile = new TextBox();
            this.gbSELDevs.SuspendLayout();
            this.gbFMUpd.SuspendLayout();
            this.gpFMFLDVS.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.pgDesc.SuspendLayout();
            this.pgFMPara.SuspendLayout();
            this.pbFMBLK.SuspendLayout();
            this.pbTgrDevs.SuspendLayout();
            this.gbCHNLS.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSELDevs
            // 
            this.gbSELDevs.Controls.AddRange(new Control[] {
                this.doInputDevices, this.doLuminaires, this.btnSCSUP, this.addrUNADDR, this.addrALL,
                this.addr63, this.addr62, this.addr61, this.addr60, this.addr59, this.addr58, this.addr57, this.addr56,
                this.addr55, this.addr54, this.addr53, this.addr52, this.addr51, this.addr50, this.addr49, this.addr48,
                this.addr47, this.addr46, this.addr45, this.addr44, this.addr43, this.addr42, this.addr41, this.addr40,
                this.addr39, this.addr38, this.addr37, this.addr36, this.addr35, this.addr34, this.addr33, this.addr32,
                this.addr31, this.addr30, this.addr29, this.addr28, this.addr27, this.addr26, this.addr25, this.addr24,
                this.addr23, this.addr22, this.addr21, this.addr20, this.addr19, this.addr18, this.addr17, this.addr16,
                this.addr15, this.addr14, this.addr13, this.addr12, this.addr11, this.addr10, this.addr9, this.addr8,
                this.addr7, this.addr6, this.addr5, this.addr4, this.addr3, this.addr2, this.addr1, this.addr0 });
            this.gbSELDevs.Location = new Point(6, 105);
            this.gbSELDevs.Name = "gbSELDevs";
            this.gbSELDevs.Size = new Size(615, 260);
            this.gbSELDevs.TabIndex = 0;
            this.gbSELDevs.TabStop = false;
            this.gbSELDevs.Text = "Select devices to upgrade firmware";
            // 
            // doInputDevices
            // 
            this.doInputDevices.EditableColor = Color.LightCyan;
            this.doInputDevices.Location = new Point(317, 28);
            this.doInputDevices.Name = "doInputDevices";
            this.doInputDevices.ReadOnly = false;
            this.doInputDevices.Size = new Size(281, 20);
            this.doInputDevices.TabIndex = 79;
            this.doInputDevices.Text = "Control Devices/Input/Sensors";
            this.doInputDevices.UseVisualStyleBackColor = true;
            this.doInputDevices.CheckedChanged += new EventHandler(this.doInputDevices_CheckedChanged);
            // 
            // doLuminaires
            // 
            this.doLuminaires.Checked = true;
            this.doLuminaires.EditableColor = Color.LightCyan;
            this.doLuminaires.Location = new Point(10, 28);
            this.doLuminaires.Name = "doLuminaires";
            this.doLuminaires.ReadOnly = false;
            this.doLuminaires.Size = new Size(281, 20);
            this.doLuminaires.TabIndex = 78;
            this.doLuminaires.TabStop = true;
            this.doLuminaires.Text = "Control Gear/Luminaires";
            this.doLuminaires.UseVisualStyleBackColor = true;
            this.doLuminaires.CheckedChanged += new EventHandler(this.doLuminaires_CheckedChanged);
            // 
            // btnSCSUP
            // 
            this.btnSCSUP.Visible = false;
            // 
            // addrALL
            // 
            this.addrALL.Click += new EventHandler(this.addrALL_Click);
            // 
            // gbFMUpd
            // 
            this.gbFMUpd.Controls.Add(this.btnCancel);
            this.gbFMUpd.Controls.Add(this.btnClose);
            this.gbFMUpd.Controls.Add(this.btnUpgrade);
            this.gbFMUpd.Location = new Point(12, 486);
            this.gbFMUpd.Name = "gbFMUpd";
            this.gbFMUpd.Size = new Size(678, 81);
            this.gbFMUpd.TabIndex = 80;
            this.gbFMUpd.TabStop = false;
            this.gbFMUpd.Text = "Firmware Update";
            // 
            // btnCancel
            // 
            this.btnCancel.Tag = "0";
            this.btnCancel.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Tag = "0";
            // 
            // gpFMFLDVS
            // 
            this.gpFMFLDVS.Controls.Add(this.fmSNT);
            this.gpFMFLDVS.Controls.Add(this.btnOpenFile);
            this.gpFMFLDVS.Controls.Add(this.tabControl1);
            this.gpFMFLDVS.Controls.Add(this.defFile);
            this.gpFMFLDVS.Location = new Point(12, 12);
            this.gpFMFLDVS.Name = "gpFMFLDVS";
            this.gpFMFLDVS.Size = new Size(678, 466);
            this.gpFMFLDVS.TabIndex = 1;
            this.gpFMFLDVS.TabStop = false;
            this.gpFMFLDVS.Text = "Firmware File and Devices";
            // 
            // fmSNT
            // 
            this.fmSNT.BorderStyle = BorderStyle.FixedSingle;
            this.fmSNT.Location = new Point(6, 374);
            this.fmSNT.Multiline = true;
            this.fmSNT.Name = "fmSNT";
            this.fmSNT.ScrollBars = ScrollBars.Both;
            this.fmSNT.Size = new Size(653, 86);
            this.fmSNT.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.pgDesc);
            this.tabControl1.Controls.Add(this.pgFMPara);
            this.tabControl1.Controls.Add(this.pbFMBLK);
            this.tabControl1.Controls.Add(this.pbTgrDevs);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new Point(6, 58);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(657, 310);
            this.tabControl1.TabIndex = 2;
            // 
            // pgDesc
            // 
            setupTabPage(this.pgDesc, "pgDesc", 0, "Description");
            this.pgDesc.Controls.Add(this.ignoreDescr);
            // 
            // ignoreDescr
            // 
            setupFileView(this.ignoreDescr, "ignoreDescr", 1);
            // 
            // pgFMPara
            // 
            setupTabPage(this.pgFMPara, "pgFMPara", 1, "Firmware Parameters");
            this.pgFMPara.Controls.Add(this.lbEDBKnT);
            this.pgFMPara.Controls.Add(this.txEDBnTime);
            this.pgFMPara.Controls.Add(this.txBGBnTime);
            this.pgFMPara.Controls.Add(this.lbBGBKnT);
            this.pgFMPara.Controls.Add(this.lbEDBLK0T);
            this.pgFMPara.Controls.Add(this.txEDB0Time);
            this.pgFMPara.Controls.Add(this.txBGB0Time);
            this.pgFMPara.Controls.Add(this.lbBGBLK0T);
            this.pgFMPara.Controls.Add(this.txEndTime);
            this.pgFMPara.Controls.Add(this.txStartTime);
            this.pgFMPara.Controls.Add(this.lbSTFWTm);
            this.pgFMPara.Controls.Add(this.lbEDFWT);
            this.pgFMPara.Controls.Add(this.bk0TotalBLK);
            this.pgFMPara.Controls.Add(this.bk0Session);
            this.pgFMPara.Controls.Add(this.bk0IDMax);
            this.pgFMPara.Controls.Add(this.bk0IDmin);
            this.pgFMPara.Controls.Add(this.bk0HWMax);
            this.pgFMPara.Controls.Add(this.bk0HWMin);
            this.pgFMPara.Controls.Add(this.bk0FWMax);
            this.pgFMPara.Controls.Add(this.bk0FWMin);
            this.pgFMPara.Controls.Add(this.bk0DeviceKey);
            this.pgFMPara.Controls.Add(this.bk0GTIN);
            this.pgFMPara.Controls.Add(this.ldSESSK);
            this.pgFMPara.Controls.Add(this.lbTTBLKS);
            this.pgFMPara.Controls.Add(this.lbGTIN);
            this.pgFMPara.Controls.Add(this.lbDEVKey);
            this.pgFMPara.Controls.Add(this.lbUUID);
            this.pgFMPara.Controls.Add(this.lbFMLimit);
            this.pgFMPara.Controls.Add(this.lbHWLimit);
            this.pgFMPara.Controls.Add(this.ckKeepSession);
            this.pgFMPara.Controls.Add(this.ckStopBlock0);
            // 
            // ckKeepSession
            // 
            this.ckKeepSession.EditableColor = Color.LightCyan;
            this.ckKeepSession.LeftAlight = true;
            this.ckKeepSession.Location = new Point(162, 282);
            this.ckKeepSession.Name = "ckKeepSession";
            this.ckKeepSession.ReadOnly = false;
            this.ckKeepSession.Size = new Size(281, 20);
            this.ckKeepSession.TabIndex = 25;
            this.ckKeepSession.Text = "Keep the firmware file's session key";
            this.ckKeepSession.TickColor = SystemColors.ControlText;
            this.ckKeepSession.UseVisualStyleBackColor = true;
            // 
            // ckStopBlock0
            // 
            this.ckStopBlock0.EditableColor = Color.LightCyan;
            this.ckStopBlock0.LeftAlight = true;
            this.ckStopBlock0.Location = new Point(162, 252);
            this.ckStopBlock0.Name = "ckStopBlock0";
            this.ckStopBlock0.ReadOnly = false;
            this.ckStopBlock0.Size = new Size(281, 20);
            this.ckStopBlock0.TabIndex = 24;
            this.ckStopBlock0.Text = "Stop when block 0 is failed.";
            this.ckStopBlock0.TickColor = SystemColors.ControlText;
            this.ckStopBlock0.UseVisualStyleBackColor = true;
            // 
            // pbFMBLK
            // 
            setupTabPage(this.pbFMBLK, "pbFMBLK", 2, "Firmware Blocks");
            this.pbFMBLK.Controls.Add(this.ignoreBlocks);
            // 
            // ignoreBlocks
            // 
            setupFileView(this.ignoreBlocks, "ignoreBlocks", 0);
            // 
            // pbTgrDevs
            // 
            setupTabPage(this.pbTgrDevs, "pbTgrDevs", 3, "Target Devices");
            this.pbTgrDevs.Controls.Add(this.gbCHNLS);
            this.pbTgrDevs.Controls.Add(this.gbSELDevs);
            // 
            // gbCHNLS
            // 
            this.gbCHNLS.Controls.Add(this.sChnlH);
            this.gbCHNLS.Controls.Add(this.sChnlG);
            this.gbCHNLS.Controls.Add(this.sChnlF);
            this.gbCHNLS.Controls.Add(this.sChnlE);
            this.gbCHNLS.Controls.Add(this.sChnlD);
            this.gbCHNLS.Controls.Add(this.sChnlC);
            this.gbCHNLS.Controls.Add(this.sChnlB);
            this.gbCHNLS.Controls.Add(this.sChnlA);
            this.gbCHNLS.Location = new Point(6, 6);
            this.gbCHNLS.Name = "gbCHNLS";
            this.gbCHNLS.Size = new Size(615, 93);
            this.gbCHNLS.TabIndex = 81;
            this.gbCHNLS.TabStop = false;
            this.gbCHNLS.Text = "Channels";
            // 
            // tabPage1
            // 
            setupTabPage(this.tabPage1, "tabPage1", 4, "Commands");
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.button1);
            // 
            // defFile
            // 
            this.defFile.BorderStyle = BorderStyle.FixedSingle;
            this.defFile.Location = new Point(6, 24);
            this.defFile.Name = "defFile";
            this.defFile.Size = new Size(490, 23);
            this.defFile.TabIndex = 0;
            // 
            // DALIFirmwareUpdateForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(703, 581);
            this.ControlBox = false;
            this.Controls.Add(this.gpFMFLDVS);
            this.Controls.Add(this.gbFMUpd);
            this.Font = new Font("Microsoft JhengHei", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DALIFirmwareUpdateForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Firmware Update Tool";
            this.FormClosing += new FormClosingEventHandler(this.FullAutoAddressForm_FormClosing);
            this.gbSELDevs.ResumeLayout(false);
            this.gbFMUpd.ResumeLayout(false);
            this.gpFMFLDVS.ResumeLayout(false);
            this.gpFMFLDVS.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.pgDesc.ResumeLayout(false);
            this.pgDesc.PerformLayout();
            this.pgFMPara.ResumeLayout(false);
            this.pgFMPara.PerformLayout();
            this.pbFMBLK.ResumeLayout(false);
            this.pbFMBLK.PerformLayout();
            this.pbTgrDevs.ResumeLayout(false);
            this.gbCHNLS.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Label createAddressLabel(int address)
        {
            return createAddressLabel("addr" + address, 7 + 38 * (address % 16), 98 + 38 * (address / 16), 30, 12 + address, "0");
        }

        private Label createAddressLabel(string name, int x, int y, int width, int tabIndex, string text)
        {
            Label lbl = new Label();
            lbl.AllowDrop = true;
            lbl.BorderStyle = BorderStyle.FixedSingle;
            lbl.Location = new Point(x, y);
            lbl.Margin = new Padding(4);
            lbl.Name = name;
            lbl.Size = new Size(width, 30);
            lbl.TabIndex = tabIndex;
            lbl.Text = text;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            return lbl;
        }

        private Label createParameterLabel(string name, int x, int y, int width, int tabIndex, string text)
        {
            Label lbl = new Label();
            lbl.Location = new Point(x, y);
            lbl.Name = name;
            lbl.Size = new Size(width, 16);
            lbl.TabIndex = tabIndex;
            lbl.Text = text;
            lbl.TextAlign = ContentAlignment.MiddleRight;
            return lbl;
        }

        private TextBox createTimeTextBox(string name, int x, int y, int tabIndex, string text, EventHandler onTextChanged)
        {
            TextBox tb = new TextBox();
            tb.BackColor = Color.LightCyan;
            tb.BorderStyle = BorderStyle.FixedSingle;
            tb.Location = new Point(x, y);
            tb.Name = name;
            tb.ReadOnly = true;
            tb.Size = new Size(74, 23);
            tb.TabIndex = tabIndex;
            tb.Text = text;
            tb.TextChanged += onTextChanged;
            return tb;
        }

        private TextBox createInfoTextBox(string name, int x, int y, int width, int tabIndex)
        {
            TextBox tb = new TextBox();
            tb.BackColor = SystemColors.Window;
            tb.BorderStyle = BorderStyle.FixedSingle;
            tb.Location = new Point(x, y);
            tb.Name = name;
            tb.ReadOnly = true;
            tb.Size = new Size(width, 23);
            tb.TabIndex = tabIndex;
            return tb;
        }

        private Button createFlatButton(string name, int x, int y, int width, int height, int tabIndex, string text, EventHandler onClick)
        {
            Button btn = new Button();
            btn.FlatStyle = FlatStyle.Flat;
            btn.Location = new Point(x, y);
            btn.Name = name;
            btn.Size = new Size(width, height);
            btn.TabIndex = tabIndex;
            btn.Text = text;
            btn.UseVisualStyleBackColor = true;
            btn.Click += onClick;
            return btn;
        }

        private AGCheckBox createChannelCheckBox(int index)
        {
            AGCheckBox ck = new AGCheckBox();
            char letter = (char)('A' + index);
            ck.EditableColor = Color.LightCyan;
            ck.LeftAlight = true;
            ck.Location = new Point(11 + 146 * (index % 4), 28 + 28 * (index / 4));
            ck.Name = "sChnl" + letter;
            ck.ReadOnly = false;
            ck.Size = new Size(140, 20);
            ck.TabIndex = 8 + index;
            ck.Tag = index.ToString();
            ck.Text = "Channel " + letter;
            ck.TickColor = SystemColors.ControlText;
            ck.UseVisualStyleBackColor = true;
            ck.CheckedChanged += new EventHandler(this.sChnlA_CheckedChanged);
            return ck;
        }

        private void setupTabPage(TabPage page, string name, int tabIndex, string text)
        {
            page.BackColor = SystemColors.Window;
            page.Location = new Point(4, 25);
            page.Name = name;
            page.Padding = new Padding(3);
            page.Size = new Size(649, 281);
            page.TabIndex = tabIndex;
            page.Text = text;
        }

        private void setupFileView(TextBox tb, string name, int tabIndex)
        {
            tb.BackColor = SystemColors.Window;
            tb.BorderStyle = BorderStyle.None;
            tb.Dock = DockStyle.Fill;
            tb.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tb.Location = new Point(3, 3);
            tb.Multiline = true;
            tb.Name = name;
            tb.ReadOnly = true;
            tb.ScrollBars = ScrollBars.Both;
            tb.Size = new Size(643, 275);
            tb.TabIndex = tabIndex;
            tb.WordWrap = false;
        }

        #endregion

        private GroupBox gbSELDevs;
        private Label addrUNADDR;
        private Label addrALL;
        private Label addr63;
        private Label addr62;
        private Label addr61;
        private Label addr60;
        private Label addr59;
        private Label addr58;
        private Label addr57;
        private Label addr56;
        private Label addr55;
        private Label addr54;
        private Label addr53;
        private Label addr52;
        private Label addr51;
        private Label addr50;
        private Label addr49;
        private Label addr48;
        private Label addr47;
        private Label addr46;
        private Label addr45;
        private Label addr44;
        private Label addr43;
        private Label addr42;
        private Label addr41;
        private Label addr40;
        private Label addr39;
        private Label addr38;
        private Label addr37;
        private Label addr36;
        private Label addr35;
        private Label addr34;
        private Label addr33;
        private Label addr32;
        private Label addr31;
        private Label addr30;
        private Label addr29;
        private Label addr28;
        private Label addr27;
        private Label addr26;
        private Label addr25;
        private Label addr24;
        private Label addr23;
        private Label addr22;
        private Label addr21;
        private Label addr20;
        private Label addr19;
        private Label addr18;
        private Label addr17;
        private Label addr16;
        private Label addr15;
        private Label addr14;
        private Label addr13;
        private Label addr12;
        private Label addr11;
        private Label addr10;
        private Label addr9;
        private Label addr8;
        private Label addr7;
        private Label addr6;
        private Label addr5;
        private Label addr4;
        private Label addr3;
        private Label addr2;
        private Label addr1;
        private Label addr0;
        private GroupBox gbFMUpd;
        private Button btnSCSUP;
        private Button btnUpgrade;
        private GroupBox gpFMFLDVS;
        private Button btnOpenFile;
        private TabControl tabControl1;
        private TabPage pgDesc;
        private TextBox ignoreDescr;
        private TabPage pgFMPara;
        private TextBox bk0TotalBLK;
        private TextBox bk0Session;
        private TextBox bk0IDMax;
        private TextBox bk0IDmin;
        private TextBox bk0HWMax;
        private TextBox bk0HWMin;
        private TextBox bk0FWMax;
        private TextBox bk0FWMin;
        private TextBox bk0DeviceKey;
        private TextBox bk0GTIN;
        private Label ldSESSK;
        private Label lbTTBLKS;
        private Label lbGTIN;
        private Label lbDEVKey;
        private Label lbUUID;
        private Label lbFMLimit;
        private Label lbHWLimit;
        private TabPage pbFMBLK;
        private TextBox ignoreBlocks;
        private TextBox defFile;
        private AGRadioButton doInputDevices;
        private AGRadioButton doLuminaires;
        private AGCheckBox ckKeepSession;
        private AGCheckBox ckStopBlock0;
        private Button btnClose;
        private GroupBox gbCHNLS;
        private AGCheckBox sChnlH;
        private AGCheckBox sChnlG;
        private AGCheckBox sChnlF;
        private AGCheckBox sChnlE;
        private AGCheckBox sChnlD;
        private AGCheckBox sChnlC;
        private AGCheckBox sChnlB;
        private AGCheckBox sChnlA;
        private TabPage pbTgrDevs;
        private TextBox fmSNT;
        private Button btnCancel;
        private TextBox txEndTime;
        private TextBox txStartTime;
        private Label lbSTFWTm;
        private Label lbEDFWT;
        private Label lbEDBLK0T;
        private TextBox txEDB0Time;
        private TextBox txBGB0Time;
        private Label lbBGBLK0T;
        private Label lbEDBKnT;
        private TextBox txEDBnTime;
        private TextBox txBGBnTime;
        private Label lbBGBKnT;
        private TabPage tabPage1;
        private Button button2;
        private Button button1;
    }
}
