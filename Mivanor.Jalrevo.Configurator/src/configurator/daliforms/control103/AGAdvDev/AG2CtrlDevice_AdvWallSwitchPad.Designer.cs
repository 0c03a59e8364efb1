namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvDev {
    partial class AG2CtrlDevice_AdvWallSwitchPad {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該公開 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            this.smpTarget = new System.Windows.Forms.ComboBox();
            this.lbDMTG = new System.Windows.Forms.Label();
            this.btnUPL = new System.Windows.Forms.Button();
            this.btnDWN = new System.Windows.Forms.Button();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rsdTime = new System.Windows.Forms.TextBox();
            this.lbRPPD = new System.Windows.Forms.Label();
            this.lbCCTUNIT = new System.Windows.Forms.Label();
            this.tgrMinLv = new System.Windows.Forms.TextBox();
            this.lbMinLv = new System.Windows.Forms.Label();
            this.smpAsso = new System.Windows.Forms.ComboBox();
            this.lbASTG = new System.Windows.Forms.Label();
            this.tgrCCTMin = new System.Windows.Forms.TextBox();
            this.lbCCTRng = new System.Windows.Forms.Label();
            this.tgrCCTMax = new System.Windows.Forms.TextBox();
            this.lbdotdot = new System.Windows.Forms.Label();
            this.tgrIRHoldTm = new System.Windows.Forms.ComboBox();
            this.lbIRHM = new System.Windows.Forms.Label();
            this.tgrIdlLv = new System.Windows.Forms.TextBox();
            this.lbIRSSN = new System.Windows.Forms.Label();
            this.lbIDOLV = new System.Windows.Forms.Label();
            this.gbp2_3 = new System.Windows.Forms.GroupBox();
            this.lbSc3 = new System.Windows.Forms.Label();
            this.lbSc2 = new System.Windows.Forms.Label();
            this.sce3CCT = new System.Windows.Forms.TextBox();
            this.sce3Lv = new System.Windows.Forms.TextBox();
            this.lbCCTLv = new System.Windows.Forms.Label();
            this.sce2Lv = new System.Windows.Forms.TextBox();
            this.lbDMLv = new System.Windows.Forms.Label();
            this.sce2CCT = new System.Windows.Forms.TextBox();
            this.sce1Lv = new System.Windows.Forms.TextBox();
            this.lbSc1 = new System.Windows.Forms.Label();
            this.sce1CCT = new System.Windows.Forms.TextBox();
            this.lbMDPBTN = new System.Windows.Forms.Panel();
            this.gbp2_4 = new System.Windows.Forms.GroupBox();
            this.tgrIRSen = new System.Windows.Forms.ComboBox();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rsdCounts = new System.Windows.Forms.TextBox();
            this.lbRPCNTs = new System.Windows.Forms.Label();
            this.agMde128 = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.agMde0 = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.gbp2_2.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.lbMDPBTN.SuspendLayout();
            this.gbp2_4.SuspendLayout();
            this.gbp2_1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // smpTarget
            // 
            this.smpTarget.BackColor = System.Drawing.Color.LightCyan;
            this.smpTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.smpTarget.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.smpTarget.FormattingEnabled = true;
            this.smpTarget.Items.AddRange(new object[] {
            "All",
            "Unaddressed",
            "Group 0",
            "Group 1",
            "...",
            "Device 0",
            "Device 1",
            "..."});
            this.smpTarget.Location = new System.Drawing.Point(146, 25);
            this.smpTarget.Name = "smpTarget";
            this.smpTarget.Size = new System.Drawing.Size(312, 24);
            this.smpTarget.TabIndex = 201;
            this.smpTarget.SelectedIndexChanged += new System.EventHandler(this.smpTarget_SelectedIndexChanged);
            // 
            // lbDMTG
            // 
            this.lbDMTG.Location = new System.Drawing.Point(10, 28);
            this.lbDMTG.Name = "lbDMTG";
            this.lbDMTG.Size = new System.Drawing.Size(130, 16);
            this.lbDMTG.TabIndex = 9;
            this.lbDMTG.Text = "Dimming target:";
            this.lbDMTG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnUPL
            // 
            this.btnUPL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPL.Location = new System.Drawing.Point(126, 6);
            this.btnUPL.Name = "btnUPL";
            this.btnUPL.Size = new System.Drawing.Size(110, 32);
            this.btnUPL.TabIndex = 48;
            this.btnUPL.Text = "Upload";
            this.btnUPL.UseVisualStyleBackColor = true;
            this.btnUPL.Click += new System.EventHandler(this.button5_Click);
            // 
            // btnDWN
            // 
            this.btnDWN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDWN.Location = new System.Drawing.Point(10, 6);
            this.btnDWN.Name = "btnDWN";
            this.btnDWN.Size = new System.Drawing.Size(110, 32);
            this.btnDWN.TabIndex = 47;
            this.btnDWN.Text = "Download";
            this.btnDWN.UseVisualStyleBackColor = true;
            this.btnDWN.Click += new System.EventHandler(this.button8_Click);
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.lbRPCNTs);
            this.gbp2_2.Controls.Add(this.rsdCounts);
            this.gbp2_2.Controls.Add(this.label2);
            this.gbp2_2.Controls.Add(this.rsdTime);
            this.gbp2_2.Controls.Add(this.lbRPPD);
            this.gbp2_2.Controls.Add(this.lbCCTUNIT);
            this.gbp2_2.Controls.Add(this.tgrMinLv);
            this.gbp2_2.Controls.Add(this.lbMinLv);
            this.gbp2_2.Controls.Add(this.smpAsso);
            this.gbp2_2.Controls.Add(this.lbASTG);
            this.gbp2_2.Controls.Add(this.tgrCCTMin);
            this.gbp2_2.Controls.Add(this.lbCCTRng);
            this.gbp2_2.Controls.Add(this.smpTarget);
            this.gbp2_2.Controls.Add(this.tgrCCTMax);
            this.gbp2_2.Controls.Add(this.lbDMTG);
            this.gbp2_2.Controls.Add(this.lbdotdot);
            this.gbp2_2.Location = new System.Drawing.Point(10, 88);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new System.Drawing.Size(484, 179);
            this.gbp2_2.TabIndex = 200;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Control Target";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(232, 148);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 16);
            this.label2.TabIndex = 334;
            this.label2.Text = "s,";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rsdTime
            // 
            this.rsdTime.BackColor = System.Drawing.Color.LightCyan;
            this.rsdTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rsdTime.Location = new System.Drawing.Point(146, 145);
            this.rsdTime.Name = "rsdTime";
            this.rsdTime.Size = new System.Drawing.Size(80, 23);
            this.rsdTime.TabIndex = 210;
            this.rsdTime.TextChanged += new System.EventHandler(this.rsdTime_TextChanged);
            this.rsdTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.rsdTime.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbRPPD
            // 
            this.lbRPPD.Location = new System.Drawing.Point(10, 148);
            this.lbRPPD.Name = "lbRPPD";
            this.lbRPPD.Size = new System.Drawing.Size(130, 16);
            this.lbRPPD.TabIndex = 333;
            this.lbRPPD.Text = "Repeat period:";
            this.lbRPPD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCCTUNIT
            // 
            this.lbCCTUNIT.Location = new System.Drawing.Point(354, 118);
            this.lbCCTUNIT.Name = "lbCCTUNIT";
            this.lbCCTUNIT.Size = new System.Drawing.Size(80, 16);
            this.lbCCTUNIT.TabIndex = 331;
            this.lbCCTUNIT.Text = "Kelvin";
            this.lbCCTUNIT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tgrMinLv
            // 
            this.tgrMinLv.BackColor = System.Drawing.Color.LightCyan;
            this.tgrMinLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tgrMinLv.Location = new System.Drawing.Point(146, 85);
            this.tgrMinLv.Name = "tgrMinLv";
            this.tgrMinLv.Size = new System.Drawing.Size(79, 23);
            this.tgrMinLv.TabIndex = 203;
            this.tgrMinLv.TextChanged += new System.EventHandler(this.tgrMinLv_TextChanged_1);
            this.tgrMinLv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.tgrMinLv.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbMinLv
            // 
            this.lbMinLv.Location = new System.Drawing.Point(10, 88);
            this.lbMinLv.Name = "lbMinLv";
            this.lbMinLv.Size = new System.Drawing.Size(130, 16);
            this.lbMinLv.TabIndex = 320;
            this.lbMinLv.Text = "Min Level:";
            this.lbMinLv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // smpAsso
            // 
            this.smpAsso.BackColor = System.Drawing.Color.LightCyan;
            this.smpAsso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.smpAsso.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.smpAsso.FormattingEnabled = true;
            this.smpAsso.Items.AddRange(new object[] {
            "All",
            "Unaddressed",
            "Group 0",
            "Group 1",
            "...",
            "Device 0",
            "Device 1",
            "..."});
            this.smpAsso.Location = new System.Drawing.Point(146, 55);
            this.smpAsso.Name = "smpAsso";
            this.smpAsso.Size = new System.Drawing.Size(312, 24);
            this.smpAsso.TabIndex = 202;
            this.smpAsso.SelectedIndexChanged += new System.EventHandler(this.smpAsso_SelectedIndexChanged);
            // 
            // lbASTG
            // 
            this.lbASTG.Location = new System.Drawing.Point(11, 58);
            this.lbASTG.Name = "lbASTG";
            this.lbASTG.Size = new System.Drawing.Size(130, 16);
            this.lbASTG.TabIndex = 318;
            this.lbASTG.Text = "Associated target:";
            this.lbASTG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tgrCCTMin
            // 
            this.tgrCCTMin.BackColor = System.Drawing.Color.LightCyan;
            this.tgrCCTMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tgrCCTMin.Location = new System.Drawing.Point(146, 115);
            this.tgrCCTMin.Name = "tgrCCTMin";
            this.tgrCCTMin.Size = new System.Drawing.Size(80, 23);
            this.tgrCCTMin.TabIndex = 205;
            this.tgrCCTMin.TextChanged += new System.EventHandler(this.tgrCCTMin_TextChanged);
            this.tgrCCTMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.tgrCCTMin.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbCCTRng
            // 
            this.lbCCTRng.Location = new System.Drawing.Point(10, 118);
            this.lbCCTRng.Name = "lbCCTRng";
            this.lbCCTRng.Size = new System.Drawing.Size(130, 16);
            this.lbCCTRng.TabIndex = 302;
            this.lbCCTRng.Text = "CCT Range:";
            this.lbCCTRng.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tgrCCTMax
            // 
            this.tgrCCTMax.BackColor = System.Drawing.Color.LightCyan;
            this.tgrCCTMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tgrCCTMax.Location = new System.Drawing.Point(268, 115);
            this.tgrCCTMax.Name = "tgrCCTMax";
            this.tgrCCTMax.Size = new System.Drawing.Size(80, 23);
            this.tgrCCTMax.TabIndex = 206;
            this.tgrCCTMax.TextChanged += new System.EventHandler(this.tgrCCTMax_TextChanged);
            this.tgrCCTMax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.tgrCCTMax.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbdotdot
            // 
            this.lbdotdot.Location = new System.Drawing.Point(232, 118);
            this.lbdotdot.Name = "lbdotdot";
            this.lbdotdot.Size = new System.Drawing.Size(30, 16);
            this.lbdotdot.TabIndex = 308;
            this.lbdotdot.Text = "...";
            this.lbdotdot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tgrIRHoldTm
            // 
            this.tgrIRHoldTm.BackColor = System.Drawing.Color.LightCyan;
            this.tgrIRHoldTm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tgrIRHoldTm.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.tgrIRHoldTm.FormattingEnabled = true;
            this.tgrIRHoldTm.Items.AddRange(new object[] {
            "1 - 10 seconds",
            "2 - 20 seconds",
            "3 - 30 seconds",
            "4 - 40 seconds",
            "5 - 60 seconds",
            "6 - 90 seconds",
            "7 - 2 minutes",
            "8 - 4 minutes",
            "9 - 6 minutes",
            "10 - 10 minutes",
            "11 - 14 minutes",
            "12 - 20 minutes",
            "13 - 26 minutes",
            "14 - 32 minutes",
            "15 - 38 minutes",
            "16 - 42.5 minutes"});
            this.tgrIRHoldTm.Location = new System.Drawing.Point(146, 25);
            this.tgrIRHoldTm.Name = "tgrIRHoldTm";
            this.tgrIRHoldTm.Size = new System.Drawing.Size(312, 24);
            this.tgrIRHoldTm.TabIndex = 401;
            this.tgrIRHoldTm.SelectedIndexChanged += new System.EventHandler(this.tgrIRHoldTm_SelectedIndexChanged);
            // 
            // lbIRHM
            // 
            this.lbIRHM.Location = new System.Drawing.Point(11, 28);
            this.lbIRHM.Name = "lbIRHM";
            this.lbIRHM.Size = new System.Drawing.Size(130, 16);
            this.lbIRHM.TabIndex = 304;
            this.lbIRHM.Text = "PIR Hold Time:";
            this.lbIRHM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tgrIdlLv
            // 
            this.tgrIdlLv.BackColor = System.Drawing.Color.LightCyan;
            this.tgrIdlLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tgrIdlLv.Location = new System.Drawing.Point(147, 85);
            this.tgrIdlLv.Name = "tgrIdlLv";
            this.tgrIdlLv.Size = new System.Drawing.Size(80, 23);
            this.tgrIdlLv.TabIndex = 403;
            this.tgrIdlLv.TextChanged += new System.EventHandler(this.tgrIdlLv_TextChanged);
            this.tgrIdlLv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.tgrIdlLv.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbIRSSN
            // 
            this.lbIRSSN.Location = new System.Drawing.Point(11, 58);
            this.lbIRSSN.Name = "lbIRSSN";
            this.lbIRSSN.Size = new System.Drawing.Size(130, 16);
            this.lbIRSSN.TabIndex = 11;
            this.lbIRSSN.Text = "PIR Sensitivity:";
            this.lbIRSSN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbIDOLV
            // 
            this.lbIDOLV.Location = new System.Drawing.Point(11, 88);
            this.lbIDOLV.Name = "lbIDOLV";
            this.lbIDOLV.Size = new System.Drawing.Size(130, 16);
            this.lbIDOLV.TabIndex = 310;
            this.lbIDOLV.Text = "Idle/Off Level:";
            this.lbIDOLV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.lbSc3);
            this.gbp2_3.Controls.Add(this.lbSc2);
            this.gbp2_3.Controls.Add(this.sce3CCT);
            this.gbp2_3.Controls.Add(this.sce3Lv);
            this.gbp2_3.Controls.Add(this.lbCCTLv);
            this.gbp2_3.Controls.Add(this.sce2Lv);
            this.gbp2_3.Controls.Add(this.lbDMLv);
            this.gbp2_3.Controls.Add(this.sce2CCT);
            this.gbp2_3.Controls.Add(this.sce1Lv);
            this.gbp2_3.Controls.Add(this.lbSc1);
            this.gbp2_3.Controls.Add(this.sce1CCT);
            this.gbp2_3.Location = new System.Drawing.Point(10, 280);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbp2_3.Size = new System.Drawing.Size(484, 118);
            this.gbp2_3.TabIndex = 300;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Dimmber Scene Parameters";
            // 
            // lbSc3
            // 
            this.lbSc3.Location = new System.Drawing.Point(318, 28);
            this.lbSc3.Name = "lbSc3";
            this.lbSc3.Size = new System.Drawing.Size(80, 16);
            this.lbSc3.TabIndex = 340;
            this.lbSc3.Text = "Scene 3";
            this.lbSc3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSc2
            // 
            this.lbSc2.Location = new System.Drawing.Point(232, 28);
            this.lbSc2.Name = "lbSc2";
            this.lbSc2.Size = new System.Drawing.Size(80, 16);
            this.lbSc2.TabIndex = 339;
            this.lbSc2.Text = "Scene 2";
            this.lbSc2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sce3CCT
            // 
            this.sce3CCT.BackColor = System.Drawing.Color.LightCyan;
            this.sce3CCT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sce3CCT.Location = new System.Drawing.Point(318, 80);
            this.sce3CCT.Name = "sce3CCT";
            this.sce3CCT.Size = new System.Drawing.Size(80, 23);
            this.sce3CCT.TabIndex = 323;
            this.sce3CCT.TextChanged += new System.EventHandler(this.sce3CCT_TextChanged);
            this.sce3CCT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.sce3CCT.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // sce3Lv
            // 
            this.sce3Lv.BackColor = System.Drawing.Color.LightCyan;
            this.sce3Lv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sce3Lv.Location = new System.Drawing.Point(318, 51);
            this.sce3Lv.Name = "sce3Lv";
            this.sce3Lv.Size = new System.Drawing.Size(80, 23);
            this.sce3Lv.TabIndex = 303;
            this.sce3Lv.TextChanged += new System.EventHandler(this.sce3Lv_TextChanged);
            this.sce3Lv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.sce3Lv.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbCCTLv
            // 
            this.lbCCTLv.Location = new System.Drawing.Point(9, 87);
            this.lbCCTLv.Name = "lbCCTLv";
            this.lbCCTLv.Size = new System.Drawing.Size(130, 16);
            this.lbCCTLv.TabIndex = 338;
            this.lbCCTLv.Text = "CCT Level:";
            this.lbCCTLv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sce2Lv
            // 
            this.sce2Lv.BackColor = System.Drawing.Color.LightCyan;
            this.sce2Lv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sce2Lv.Location = new System.Drawing.Point(232, 51);
            this.sce2Lv.Name = "sce2Lv";
            this.sce2Lv.Size = new System.Drawing.Size(80, 23);
            this.sce2Lv.TabIndex = 302;
            this.sce2Lv.TextChanged += new System.EventHandler(this.sce2Lv_TextChanged);
            this.sce2Lv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.sce2Lv.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbDMLv
            // 
            this.lbDMLv.Location = new System.Drawing.Point(9, 58);
            this.lbDMLv.Name = "lbDMLv";
            this.lbDMLv.Size = new System.Drawing.Size(130, 16);
            this.lbDMLv.TabIndex = 334;
            this.lbDMLv.Text = "Dim Level:";
            this.lbDMLv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sce2CCT
            // 
            this.sce2CCT.BackColor = System.Drawing.Color.LightCyan;
            this.sce2CCT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sce2CCT.Location = new System.Drawing.Point(232, 80);
            this.sce2CCT.Name = "sce2CCT";
            this.sce2CCT.Size = new System.Drawing.Size(80, 23);
            this.sce2CCT.TabIndex = 322;
            this.sce2CCT.TextChanged += new System.EventHandler(this.sce2CCT_TextChanged);
            this.sce2CCT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.sce2CCT.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // sce1Lv
            // 
            this.sce1Lv.BackColor = System.Drawing.Color.LightCyan;
            this.sce1Lv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sce1Lv.Location = new System.Drawing.Point(146, 51);
            this.sce1Lv.Name = "sce1Lv";
            this.sce1Lv.Size = new System.Drawing.Size(80, 23);
            this.sce1Lv.TabIndex = 301;
            this.sce1Lv.TextChanged += new System.EventHandler(this.sce1Lv_TextChanged);
            this.sce1Lv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.sce1Lv.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbSc1
            // 
            this.lbSc1.Location = new System.Drawing.Point(146, 28);
            this.lbSc1.Name = "lbSc1";
            this.lbSc1.Size = new System.Drawing.Size(80, 16);
            this.lbSc1.TabIndex = 330;
            this.lbSc1.Text = "Scene 1";
            this.lbSc1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sce1CCT
            // 
            this.sce1CCT.BackColor = System.Drawing.Color.LightCyan;
            this.sce1CCT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sce1CCT.Location = new System.Drawing.Point(146, 80);
            this.sce1CCT.Name = "sce1CCT";
            this.sce1CCT.Size = new System.Drawing.Size(80, 23);
            this.sce1CCT.TabIndex = 321;
            this.sce1CCT.TextChanged += new System.EventHandler(this.sce1CCT_TextChanged);
            this.sce1CCT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.sce1CCT.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbMDPBTN
            // 
            this.lbMDPBTN.AutoScroll = true;
            this.lbMDPBTN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lbMDPBTN.Controls.Add(this.gbp2_4);
            this.lbMDPBTN.Controls.Add(this.gbp2_1);
            this.lbMDPBTN.Controls.Add(this.gbp2_3);
            this.lbMDPBTN.Controls.Add(this.gbp2_2);
            this.lbMDPBTN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMDPBTN.Location = new System.Drawing.Point(0, 0);
            this.lbMDPBTN.Name = "lbMDPBTN";
            this.lbMDPBTN.Size = new System.Drawing.Size(549, 540);
            this.lbMDPBTN.TabIndex = 77;
            // 
            // gbp2_4
            // 
            this.gbp2_4.Controls.Add(this.tgrIRSen);
            this.gbp2_4.Controls.Add(this.tgrIRHoldTm);
            this.gbp2_4.Controls.Add(this.lbIRSSN);
            this.gbp2_4.Controls.Add(this.lbIRHM);
            this.gbp2_4.Controls.Add(this.lbIDOLV);
            this.gbp2_4.Controls.Add(this.tgrIdlLv);
            this.gbp2_4.Location = new System.Drawing.Point(10, 404);
            this.gbp2_4.Name = "gbp2_4";
            this.gbp2_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbp2_4.Size = new System.Drawing.Size(484, 123);
            this.gbp2_4.TabIndex = 400;
            this.gbp2_4.TabStop = false;
            this.gbp2_4.Text = "Sensor Remote Parameters";
            // 
            // tgrIRSen
            // 
            this.tgrIRSen.BackColor = System.Drawing.Color.LightCyan;
            this.tgrIRSen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tgrIRSen.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.tgrIRSen.FormattingEnabled = true;
            this.tgrIRSen.Items.AddRange(new object[] {
            "0 - 0 %",
            "1 - 6 %",
            "2 - 13 %",
            "3 - 20 %",
            "4 - 26 %",
            "5 - 33 %",
            "6 - 40 %",
            "7 - 46 %",
            "8 - 53 %",
            "9 - 60 %",
            "10 - 66 %",
            "11 - 73 % ",
            "12 - 80 %",
            "13 - 86 %",
            "14 - 93 %",
            "15 - 100 %"});
            this.tgrIRSen.Location = new System.Drawing.Point(146, 55);
            this.tgrIRSen.Name = "tgrIRSen";
            this.tgrIRSen.Size = new System.Drawing.Size(312, 24);
            this.tgrIRSen.TabIndex = 402;
            this.tgrIRSen.SelectedIndexChanged += new System.EventHandler(this.tgrIRSen_SelectedIndexChanged);
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.agMde128);
            this.gbp2_1.Controls.Add(this.agMde0);
            this.gbp2_1.Location = new System.Drawing.Point(10, 14);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 68);
            this.gbp2_1.TabIndex = 100;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Switch Pad Mode";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnDWN);
            this.panel7.Controls.Add(this.btnUPL);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 540);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(549, 42);
            this.panel7.TabIndex = 78;
            // 
            // rsdCounts
            // 
            this.rsdCounts.BackColor = System.Drawing.Color.LightCyan;
            this.rsdCounts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rsdCounts.Location = new System.Drawing.Point(378, 145);
            this.rsdCounts.Name = "rsdCounts";
            this.rsdCounts.Size = new System.Drawing.Size(80, 23);
            this.rsdCounts.TabIndex = 211;
            this.rsdCounts.TextChanged += new System.EventHandler(this.rsdCounts_TextChanged);
            this.rsdCounts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.rsdCounts.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbRPCNTs
            // 
            this.lbRPCNTs.Location = new System.Drawing.Point(287, 148);
            this.lbRPCNTs.Name = "lbRPCNTs";
            this.lbRPCNTs.Size = new System.Drawing.Size(85, 16);
            this.lbRPCNTs.TabIndex = 336;
            this.lbRPCNTs.Text = "count:";
            this.lbRPCNTs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // agMde128
            // 
            this.agMde128.EditableColor = System.Drawing.Color.LightCyan;
            this.agMde128.FocusedColor = System.Drawing.Color.Transparent;
            this.agMde128.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.agMde128.Location = new System.Drawing.Point(246, 28);
            this.agMde128.Name = "agMde128";
            this.agMde128.ReadOnly = false;
            this.agMde128.Size = new System.Drawing.Size(212, 24);
            this.agMde128.TabIndex = 102;
            this.agMde128.TabStop = true;
            this.agMde128.Text = "Sensor Remote Pad";
            this.agMde128.UseVisualStyleBackColor = true;
            this.agMde128.CheckedChanged += new System.EventHandler(this.agMde128_CheckedChanged);
            // 
            // agMde0
            // 
            this.agMde0.EditableColor = System.Drawing.Color.LightCyan;
            this.agMde0.FocusedColor = System.Drawing.Color.Transparent;
            this.agMde0.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.agMde0.Location = new System.Drawing.Point(10, 28);
            this.agMde0.Name = "agMde0";
            this.agMde0.ReadOnly = false;
            this.agMde0.Size = new System.Drawing.Size(212, 24);
            this.agMde0.TabIndex = 101;
            this.agMde0.TabStop = true;
            this.agMde0.Text = "Dimmber Scene Pad";
            this.agMde0.UseVisualStyleBackColor = true;
            this.agMde0.CheckedChanged += new System.EventHandler(this.agMde128_CheckedChanged);
            // 
            // AG2CtrlDevice_AdvWallSwitchPad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.lbMDPBTN);
            this.Controls.Add(this.panel7);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "AG2CtrlDevice_AdvWallSwitchPad";
            this.Size = new System.Drawing.Size(549, 582);
            this.ParentChanged += new System.EventHandler(this.AG2CtrlDevice_AdvDimmer_MD1_ParentChanged);
            this.gbp2_2.ResumeLayout(false);
            this.gbp2_2.PerformLayout();
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_3.PerformLayout();
            this.lbMDPBTN.ResumeLayout(false);
            this.gbp2_4.ResumeLayout(false);
            this.gbp2_4.PerformLayout();
            this.gbp2_1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox smpTarget;
        private System.Windows.Forms.Label lbDMTG;
        private System.Windows.Forms.Button btnUPL;
        private System.Windows.Forms.Button btnDWN;
        private System.Windows.Forms.GroupBox gbp2_2;
        private System.Windows.Forms.GroupBox gbp2_3;
        private System.Windows.Forms.Panel lbMDPBTN;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.GroupBox gbp2_1;
        private System.Windows.Forms.Label lbIRSSN;
        private System.Windows.Forms.ComboBox tgrIRHoldTm;
        private System.Windows.Forms.Label lbIRHM;
        private System.Windows.Forms.Label lbCCTRng;
        private mivanor.jalrevo.configurator.util.AGRadioButton agMde128;
        private mivanor.jalrevo.configurator.util.AGRadioButton agMde0;
        private System.Windows.Forms.Label lbIDOLV;
        private System.Windows.Forms.Label lbdotdot;
        private System.Windows.Forms.TextBox tgrCCTMin;
        private System.Windows.Forms.TextBox tgrCCTMax;
        private System.Windows.Forms.TextBox tgrIdlLv;
        private System.Windows.Forms.ComboBox smpAsso;
        private System.Windows.Forms.Label lbASTG;
        private System.Windows.Forms.GroupBox gbp2_4;
        private System.Windows.Forms.ComboBox tgrIRSen;
        private System.Windows.Forms.TextBox sce3CCT;
        private System.Windows.Forms.TextBox sce3Lv;
        private System.Windows.Forms.Label lbCCTLv;
        private System.Windows.Forms.TextBox sce2CCT;
        private System.Windows.Forms.TextBox sce2Lv;
        private System.Windows.Forms.Label lbDMLv;
        private System.Windows.Forms.TextBox sce1CCT;
        private System.Windows.Forms.TextBox sce1Lv;
        private System.Windows.Forms.Label lbSc1;
        private System.Windows.Forms.TextBox tgrMinLv;
        private System.Windows.Forms.Label lbMinLv;
        private System.Windows.Forms.Label lbSc3;
        private System.Windows.Forms.Label lbSc2;
        private System.Windows.Forms.Label lbCCTUNIT;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox rsdTime;
        private System.Windows.Forms.Label lbRPPD;
        private System.Windows.Forms.Label lbRPCNTs;
        private System.Windows.Forms.TextBox rsdCounts;
    }
}
