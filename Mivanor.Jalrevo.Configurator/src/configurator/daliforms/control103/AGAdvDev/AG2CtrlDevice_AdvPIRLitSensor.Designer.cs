namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvDev
{
    partial class AG2CtrlDevice_AdvPIRLitSensor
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
            this.smpTarget = new System.Windows.Forms.ComboBox();
            this.lbDMTG = new System.Windows.Forms.Label();
            this.btnUPL = new System.Windows.Forms.Button();
            this.btnDWN = new System.Windows.Forms.Button();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tgrIdleRepeatTime = new System.Windows.Forms.TextBox();
            this.lbIDRPTime = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tgrResendTime = new System.Windows.Forms.TextBox();
            this.lbRsnTime = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tgrDimOffTime = new System.Windows.Forms.TextBox();
            this.lbDMOFTM = new System.Windows.Forms.Label();
            this.smpAsso = new System.Windows.Forms.ComboBox();
            this.lbASTG = new System.Windows.Forms.Label();
            this.tgrHoldTime = new System.Windows.Forms.TextBox();
            this.lbHLOTM = new System.Windows.Forms.Label();
            this.tgrAmbient = new System.Windows.Forms.ComboBox();
            this.lbMINLV = new System.Windows.Forms.Label();
            this.lbTGAM = new System.Windows.Forms.Label();
            this.tgrMinLv = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tgrIdlLv = new System.Windows.Forms.TextBox();
            this.ssnPIRSen = new System.Windows.Forms.TrackBar();
            this.lbIRSSN = new System.Windows.Forms.Label();
            this.lbIDOLV = new System.Windows.Forms.Label();
            this.gbp2_3 = new System.Windows.Forms.GroupBox();
            this.rbRes10 = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.rbRes16 = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.lbLTRNG = new System.Windows.Forms.Label();
            this.lbLTAMP = new System.Windows.Forms.Label();
            this.ssnLTSAmp = new System.Windows.Forms.TextBox();
            this.ssnLTSen = new System.Windows.Forms.ComboBox();
            this.ssnLTSMin = new System.Windows.Forms.TextBox();
            this.lbLTICSSO = new System.Windows.Forms.Label();
            this.ssnLTSMx = new System.Windows.Forms.TextBox();
            this.pirSenMd = new System.Windows.Forms.TextBox();
            this.pirWnMx = new System.Windows.Forms.TextBox();
            this.pirWnMin = new System.Windows.Forms.TextBox();
            this.lbIRSSMD = new System.Windows.Forms.Label();
            this.lbMDPBTN = new System.Windows.Forms.Panel();
            this.gbp2_3b = new System.Windows.Forms.GroupBox();
            this.thmlCps1 = new System.Windows.Forms.TextBox();
            this.thmlCps2 = new System.Windows.Forms.TextBox();
            this.thmlCps3 = new System.Windows.Forms.TextBox();
            this.thmlVL4 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.thmlVL1 = new System.Windows.Forms.TextBox();
            this.thmlVL2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.thmlVL3 = new System.Windows.Forms.TextBox();
            this.gbp2_4 = new System.Windows.Forms.GroupBox();
            this.lbIRTGLGS = new System.Windows.Forms.Label();
            this.tbx02 = new System.Windows.Forms.TextBox();
            this.btnGTLGS = new System.Windows.Forms.Button();
            this.ignoretbx01 = new System.Windows.Forms.TextBox();
            this.lbIRTHSD = new System.Windows.Forms.Label();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.agMde0 = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.btnTgrSemi = new System.Windows.Forms.Button();
            this.agMde130 = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.agMde129 = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.agMde128 = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.thmlCurr = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.gbp2_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ssnPIRSen)).BeginInit();
            this.gbp2_3.SuspendLayout();
            this.lbMDPBTN.SuspendLayout();
            this.gbp2_3b.SuspendLayout();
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
            this.gbp2_2.Controls.Add(this.label3);
            this.gbp2_2.Controls.Add(this.tgrIdleRepeatTime);
            this.gbp2_2.Controls.Add(this.lbIDRPTime);
            this.gbp2_2.Controls.Add(this.label1);
            this.gbp2_2.Controls.Add(this.tgrResendTime);
            this.gbp2_2.Controls.Add(this.lbRsnTime);
            this.gbp2_2.Controls.Add(this.label15);
            this.gbp2_2.Controls.Add(this.label14);
            this.gbp2_2.Controls.Add(this.tgrDimOffTime);
            this.gbp2_2.Controls.Add(this.lbDMOFTM);
            this.gbp2_2.Controls.Add(this.smpAsso);
            this.gbp2_2.Controls.Add(this.lbASTG);
            this.gbp2_2.Controls.Add(this.tgrHoldTime);
            this.gbp2_2.Controls.Add(this.lbHLOTM);
            this.gbp2_2.Controls.Add(this.tgrAmbient);
            this.gbp2_2.Controls.Add(this.lbMINLV);
            this.gbp2_2.Controls.Add(this.lbTGAM);
            this.gbp2_2.Controls.Add(this.tgrMinLv);
            this.gbp2_2.Controls.Add(this.label5);
            this.gbp2_2.Controls.Add(this.tgrIdlLv);
            this.gbp2_2.Controls.Add(this.ssnPIRSen);
            this.gbp2_2.Controls.Add(this.lbIRSSN);
            this.gbp2_2.Controls.Add(this.lbIDOLV);
            this.gbp2_2.Controls.Add(this.smpTarget);
            this.gbp2_2.Controls.Add(this.lbDMTG);
            this.gbp2_2.Location = new System.Drawing.Point(10, 157);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new System.Drawing.Size(484, 240);
            this.gbp2_2.TabIndex = 200;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Control Target";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(448, 208);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 16);
            this.label3.TabIndex = 333;
            this.label3.Text = "S";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tgrIdleRepeatTime
            // 
            this.tgrIdleRepeatTime.BackColor = System.Drawing.Color.LightCyan;
            this.tgrIdleRepeatTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tgrIdleRepeatTime.Location = new System.Drawing.Point(379, 205);
            this.tgrIdleRepeatTime.Name = "tgrIdleRepeatTime";
            this.tgrIdleRepeatTime.Size = new System.Drawing.Size(63, 23);
            this.tgrIdleRepeatTime.TabIndex = 210;
            this.tgrIdleRepeatTime.TextChanged += new System.EventHandler(this.tgrIdleRepeatTime_TextChanged);
            this.tgrIdleRepeatTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.tgrIdleRepeatTime.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbIDRPTime
            // 
            this.lbIDRPTime.Location = new System.Drawing.Point(243, 208);
            this.lbIDRPTime.Name = "lbIDRPTime";
            this.lbIDRPTime.Size = new System.Drawing.Size(130, 16);
            this.lbIDRPTime.TabIndex = 332;
            this.lbIDRPTime.Text = "Idle Repeat Time:";
            this.lbIDRPTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(215, 208);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 16);
            this.label1.TabIndex = 330;
            this.label1.Text = "S";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tgrResendTime
            // 
            this.tgrResendTime.BackColor = System.Drawing.Color.LightCyan;
            this.tgrResendTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tgrResendTime.Location = new System.Drawing.Point(146, 205);
            this.tgrResendTime.Name = "tgrResendTime";
            this.tgrResendTime.Size = new System.Drawing.Size(63, 23);
            this.tgrResendTime.TabIndex = 209;
            this.tgrResendTime.TextChanged += new System.EventHandler(this.tgrResendTime_TextChanged);
            this.tgrResendTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.tgrResendTime.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbRsnTime
            // 
            this.lbRsnTime.Location = new System.Drawing.Point(10, 208);
            this.lbRsnTime.Name = "lbRsnTime";
            this.lbRsnTime.Size = new System.Drawing.Size(130, 16);
            this.lbRsnTime.TabIndex = 329;
            this.lbRsnTime.Text = "Resend Time:";
            this.lbRsnTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(215, 178);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(22, 16);
            this.label15.TabIndex = 327;
            this.label15.Text = "S";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(215, 148);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(22, 16);
            this.label14.TabIndex = 326;
            this.label14.Text = "S";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tgrDimOffTime
            // 
            this.tgrDimOffTime.BackColor = System.Drawing.Color.LightCyan;
            this.tgrDimOffTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tgrDimOffTime.Location = new System.Drawing.Point(146, 175);
            this.tgrDimOffTime.Name = "tgrDimOffTime";
            this.tgrDimOffTime.Size = new System.Drawing.Size(63, 23);
            this.tgrDimOffTime.TabIndex = 207;
            this.tgrDimOffTime.TextChanged += new System.EventHandler(this.tgrDimOffTime_TextChanged);
            this.tgrDimOffTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.tgrDimOffTime.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbDMOFTM
            // 
            this.lbDMOFTM.Location = new System.Drawing.Point(10, 178);
            this.lbDMOFTM.Name = "lbDMOFTM";
            this.lbDMOFTM.Size = new System.Drawing.Size(130, 16);
            this.lbDMOFTM.TabIndex = 320;
            this.lbDMOFTM.Text = "Dim to Off Time:";
            this.lbDMOFTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // tgrHoldTime
            // 
            this.tgrHoldTime.BackColor = System.Drawing.Color.LightCyan;
            this.tgrHoldTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tgrHoldTime.Location = new System.Drawing.Point(146, 145);
            this.tgrHoldTime.Name = "tgrHoldTime";
            this.tgrHoldTime.Size = new System.Drawing.Size(63, 23);
            this.tgrHoldTime.TabIndex = 205;
            this.tgrHoldTime.TextChanged += new System.EventHandler(this.tgrHoldTime_TextChanged);
            this.tgrHoldTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.tgrHoldTime.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbHLOTM
            // 
            this.lbHLOTM.Location = new System.Drawing.Point(10, 148);
            this.lbHLOTM.Name = "lbHLOTM";
            this.lbHLOTM.Size = new System.Drawing.Size(130, 16);
            this.lbHLOTM.TabIndex = 302;
            this.lbHLOTM.Text = "Hold On Time:";
            this.lbHLOTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tgrAmbient
            // 
            this.tgrAmbient.BackColor = System.Drawing.Color.LightCyan;
            this.tgrAmbient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tgrAmbient.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.tgrAmbient.FormattingEnabled = true;
            this.tgrAmbient.Items.AddRange(new object[] {
            "1/21",
            "2/21"});
            this.tgrAmbient.Location = new System.Drawing.Point(146, 85);
            this.tgrAmbient.Name = "tgrAmbient";
            this.tgrAmbient.Size = new System.Drawing.Size(137, 24);
            this.tgrAmbient.TabIndex = 203;
            this.tgrAmbient.SelectedIndexChanged += new System.EventHandler(this.tgrAmbient_SelectedIndexChanged);
            // 
            // lbMINLV
            // 
            this.lbMINLV.Location = new System.Drawing.Point(243, 148);
            this.lbMINLV.Name = "lbMINLV";
            this.lbMINLV.Size = new System.Drawing.Size(130, 16);
            this.lbMINLV.TabIndex = 308;
            this.lbMINLV.Text = "Minimun Level:";
            this.lbMINLV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTGAM
            // 
            this.lbTGAM.Location = new System.Drawing.Point(11, 88);
            this.lbTGAM.Name = "lbTGAM";
            this.lbTGAM.Size = new System.Drawing.Size(130, 16);
            this.lbTGAM.TabIndex = 304;
            this.lbTGAM.Text = "Target Ambient:";
            this.lbTGAM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tgrMinLv
            // 
            this.tgrMinLv.BackColor = System.Drawing.Color.LightCyan;
            this.tgrMinLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tgrMinLv.Location = new System.Drawing.Point(379, 145);
            this.tgrMinLv.Name = "tgrMinLv";
            this.tgrMinLv.Size = new System.Drawing.Size(80, 23);
            this.tgrMinLv.TabIndex = 206;
            this.tgrMinLv.TextChanged += new System.EventHandler(this.tgrMinLv_TextChanged);
            this.tgrMinLv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.tgrMinLv.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(412, 116);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 16);
            this.label5.TabIndex = 317;
            this.label5.Text = "%";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tgrIdlLv
            // 
            this.tgrIdlLv.BackColor = System.Drawing.Color.LightCyan;
            this.tgrIdlLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tgrIdlLv.Location = new System.Drawing.Point(379, 175);
            this.tgrIdlLv.Name = "tgrIdlLv";
            this.tgrIdlLv.Size = new System.Drawing.Size(80, 23);
            this.tgrIdlLv.TabIndex = 208;
            this.tgrIdlLv.TextChanged += new System.EventHandler(this.tgrIdlLv_TextChanged);
            this.tgrIdlLv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.tgrIdlLv.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // ssnPIRSen
            // 
            this.ssnPIRSen.AutoSize = false;
            this.ssnPIRSen.LargeChange = 10;
            this.ssnPIRSen.Location = new System.Drawing.Point(147, 116);
            this.ssnPIRSen.Maximum = 100;
            this.ssnPIRSen.Name = "ssnPIRSen";
            this.ssnPIRSen.Size = new System.Drawing.Size(259, 24);
            this.ssnPIRSen.TabIndex = 204;
            this.ssnPIRSen.TickStyle = System.Windows.Forms.TickStyle.None;
            this.ssnPIRSen.Scroll += new System.EventHandler(this.ssnPIRSen_Scroll);
            // 
            // lbIRSSN
            // 
            this.lbIRSSN.Location = new System.Drawing.Point(11, 118);
            this.lbIRSSN.Name = "lbIRSSN";
            this.lbIRSSN.Size = new System.Drawing.Size(130, 16);
            this.lbIRSSN.TabIndex = 11;
            this.lbIRSSN.Text = "PIR Sensitivity:";
            this.lbIRSSN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbIDOLV
            // 
            this.lbIDOLV.Location = new System.Drawing.Point(243, 178);
            this.lbIDOLV.Name = "lbIDOLV";
            this.lbIDOLV.Size = new System.Drawing.Size(130, 16);
            this.lbIDOLV.TabIndex = 310;
            this.lbIDOLV.Text = "Idle/Off Level:";
            this.lbIDOLV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.rbRes10);
            this.gbp2_3.Controls.Add(this.rbRes16);
            this.gbp2_3.Controls.Add(this.label2);
            this.gbp2_3.Controls.Add(this.lbLTRNG);
            this.gbp2_3.Controls.Add(this.lbLTAMP);
            this.gbp2_3.Controls.Add(this.ssnLTSAmp);
            this.gbp2_3.Controls.Add(this.ssnLTSen);
            this.gbp2_3.Controls.Add(this.ssnLTSMin);
            this.gbp2_3.Controls.Add(this.lbLTICSSO);
            this.gbp2_3.Controls.Add(this.ssnLTSMx);
            this.gbp2_3.Location = new System.Drawing.Point(10, 418);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbp2_3.Size = new System.Drawing.Size(484, 117);
            this.gbp2_3.TabIndex = 300;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Light Sensor IC Parameters";
            // 
            // rbRes10
            // 
            this.rbRes10.EditableColor = System.Drawing.Color.LightCyan;
            this.rbRes10.FocusedColor = System.Drawing.Color.Transparent;
            this.rbRes10.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.rbRes10.Location = new System.Drawing.Point(321, 85);
            this.rbRes10.Name = "rbRes10";
            this.rbRes10.ReadOnly = false;
            this.rbRes10.Size = new System.Drawing.Size(137, 24);
            this.rbRes10.TabIndex = 321;
            this.rbRes10.TabStop = true;
            this.rbRes10.Text = "10 Bits/1022";
            this.rbRes10.UseVisualStyleBackColor = true;
            this.rbRes10.CheckedChanged += new System.EventHandler(this.rbRes16_CheckedChanged);
            // 
            // rbRes16
            // 
            this.rbRes16.EditableColor = System.Drawing.Color.LightCyan;
            this.rbRes16.FocusedColor = System.Drawing.Color.Transparent;
            this.rbRes16.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.rbRes16.Location = new System.Drawing.Point(146, 85);
            this.rbRes16.Name = "rbRes16";
            this.rbRes16.ReadOnly = false;
            this.rbRes16.Size = new System.Drawing.Size(137, 24);
            this.rbRes16.TabIndex = 320;
            this.rbRes16.TabStop = true;
            this.rbRes16.Text = "16 Bits/65534";
            this.rbRes16.UseVisualStyleBackColor = true;
            this.rbRes16.CheckedChanged += new System.EventHandler(this.rbRes16_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(11, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 16);
            this.label2.TabIndex = 319;
            this.label2.Text = "Resolution:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbLTRNG
            // 
            this.lbLTRNG.Location = new System.Drawing.Point(224, 58);
            this.lbLTRNG.Name = "lbLTRNG";
            this.lbLTRNG.Size = new System.Drawing.Size(97, 16);
            this.lbLTRNG.TabIndex = 318;
            this.lbLTRNG.Text = "Range:";
            this.lbLTRNG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbLTAMP
            // 
            this.lbLTAMP.Location = new System.Drawing.Point(11, 58);
            this.lbLTAMP.Name = "lbLTAMP";
            this.lbLTAMP.Size = new System.Drawing.Size(130, 16);
            this.lbLTAMP.TabIndex = 317;
            this.lbLTAMP.Text = "Amplify:";
            this.lbLTAMP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ssnLTSAmp
            // 
            this.ssnLTSAmp.BackColor = System.Drawing.Color.LightCyan;
            this.ssnLTSAmp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ssnLTSAmp.Location = new System.Drawing.Point(146, 56);
            this.ssnLTSAmp.Name = "ssnLTSAmp";
            this.ssnLTSAmp.Size = new System.Drawing.Size(63, 23);
            this.ssnLTSAmp.TabIndex = 302;
            this.ssnLTSAmp.TextChanged += new System.EventHandler(this.ssnLTSAmp_TextChanged);
            this.ssnLTSAmp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.ssnLTSAmp.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // ssnLTSen
            // 
            this.ssnLTSen.BackColor = System.Drawing.Color.LightCyan;
            this.ssnLTSen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ssnLTSen.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ssnLTSen.FormattingEnabled = true;
            this.ssnLTSen.Items.AddRange(new object[] {
            "0: 0~2728.0 (ICx8)",
            "1: 0~1364.0 (ICx8)",
            "2: 0~654.72 (ICx48)",
            "3: 0~327.36 (ICx48)",
            "4: 0~163.68 (ICx96)",
            "5: 0~81.840 (ICx96)",
            "6: 0~40.960 (ICx96)",
            "7: 0~10.230 (ICx96)",
            "Other"});
            this.ssnLTSen.Location = new System.Drawing.Point(147, 26);
            this.ssnLTSen.Name = "ssnLTSen";
            this.ssnLTSen.Size = new System.Drawing.Size(311, 24);
            this.ssnLTSen.TabIndex = 301;
            this.ssnLTSen.SelectedIndexChanged += new System.EventHandler(this.ssnLTSen_SelectedIndexChanged);
            // 
            // ssnLTSMin
            // 
            this.ssnLTSMin.BackColor = System.Drawing.Color.LightCyan;
            this.ssnLTSMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ssnLTSMin.Location = new System.Drawing.Point(327, 56);
            this.ssnLTSMin.Name = "ssnLTSMin";
            this.ssnLTSMin.Size = new System.Drawing.Size(63, 23);
            this.ssnLTSMin.TabIndex = 303;
            this.ssnLTSMin.TextChanged += new System.EventHandler(this.ssnLTSMin_TextChanged);
            this.ssnLTSMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.ssnLTSMin.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbLTICSSO
            // 
            this.lbLTICSSO.Location = new System.Drawing.Point(10, 28);
            this.lbLTICSSO.Name = "lbLTICSSO";
            this.lbLTICSSO.Size = new System.Drawing.Size(130, 16);
            this.lbLTICSSO.TabIndex = 306;
            this.lbLTICSSO.Text = "Sensing Option:";
            this.lbLTICSSO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ssnLTSMx
            // 
            this.ssnLTSMx.BackColor = System.Drawing.Color.LightCyan;
            this.ssnLTSMx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ssnLTSMx.Location = new System.Drawing.Point(396, 56);
            this.ssnLTSMx.Name = "ssnLTSMx";
            this.ssnLTSMx.Size = new System.Drawing.Size(63, 23);
            this.ssnLTSMx.TabIndex = 304;
            this.ssnLTSMx.TextChanged += new System.EventHandler(this.ssnLTSMx_TextChanged);
            this.ssnLTSMx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.ssnLTSMx.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // pirSenMd
            // 
            this.pirSenMd.BackColor = System.Drawing.Color.LightCyan;
            this.pirSenMd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pirSenMd.Location = new System.Drawing.Point(427, 6);
            this.pirSenMd.Name = "pirSenMd";
            this.pirSenMd.Size = new System.Drawing.Size(63, 23);
            this.pirSenMd.TabIndex = 401;
            this.pirSenMd.Visible = false;
            this.pirSenMd.TextChanged += new System.EventHandler(this.pirSenMd_TextChanged);
            // 
            // pirWnMx
            // 
            this.pirWnMx.BackColor = System.Drawing.Color.LightCyan;
            this.pirWnMx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pirWnMx.Location = new System.Drawing.Point(272, 25);
            this.pirWnMx.Name = "pirWnMx";
            this.pirWnMx.Size = new System.Drawing.Size(120, 23);
            this.pirWnMx.TabIndex = 403;
            this.pirWnMx.TextChanged += new System.EventHandler(this.pirWnMx_TextChanged);
            this.pirWnMx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.pirWnMx.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // pirWnMin
            // 
            this.pirWnMin.BackColor = System.Drawing.Color.LightCyan;
            this.pirWnMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pirWnMin.Location = new System.Drawing.Point(146, 25);
            this.pirWnMin.Name = "pirWnMin";
            this.pirWnMin.Size = new System.Drawing.Size(120, 23);
            this.pirWnMin.TabIndex = 402;
            this.pirWnMin.TextChanged += new System.EventHandler(this.pirWnMin_TextChanged);
            this.pirWnMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.pirWnMin.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbIRSSMD
            // 
            this.lbIRSSMD.Location = new System.Drawing.Point(291, 8);
            this.lbIRSSMD.Name = "lbIRSSMD";
            this.lbIRSSMD.Size = new System.Drawing.Size(130, 16);
            this.lbIRSSMD.TabIndex = 318;
            this.lbIRSSMD.Text = "PIR Sensing Mode:";
            this.lbIRSSMD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbIRSSMD.Visible = false;
            // 
            // lbMDPBTN
            // 
            this.lbMDPBTN.AutoScroll = true;
            this.lbMDPBTN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lbMDPBTN.Controls.Add(this.gbp2_3b);
            this.lbMDPBTN.Controls.Add(this.gbp2_4);
            this.lbMDPBTN.Controls.Add(this.gbp2_1);
            this.lbMDPBTN.Controls.Add(this.gbp2_3);
            this.lbMDPBTN.Controls.Add(this.gbp2_2);
            this.lbMDPBTN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMDPBTN.Location = new System.Drawing.Point(0, 0);
            this.lbMDPBTN.Name = "lbMDPBTN";
            this.lbMDPBTN.Size = new System.Drawing.Size(894, 660);
            this.lbMDPBTN.TabIndex = 77;
            // 
            // gbp2_3b
            // 
            this.gbp2_3b.Controls.Add(this.thmlCurr);
            this.gbp2_3b.Controls.Add(this.label7);
            this.gbp2_3b.Controls.Add(this.thmlCps1);
            this.gbp2_3b.Controls.Add(this.thmlCps2);
            this.gbp2_3b.Controls.Add(this.thmlCps3);
            this.gbp2_3b.Controls.Add(this.thmlVL4);
            this.gbp2_3b.Controls.Add(this.label4);
            this.gbp2_3b.Controls.Add(this.thmlVL1);
            this.gbp2_3b.Controls.Add(this.thmlVL2);
            this.gbp2_3b.Controls.Add(this.label6);
            this.gbp2_3b.Controls.Add(this.thmlVL3);
            this.gbp2_3b.Location = new System.Drawing.Point(500, 12);
            this.gbp2_3b.Name = "gbp2_3b";
            this.gbp2_3b.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbp2_3b.Size = new System.Drawing.Size(484, 116);
            this.gbp2_3b.TabIndex = 401;
            this.gbp2_3b.TabStop = false;
            this.gbp2_3b.Text = "Thermal Compensation";
            // 
            // thmlCps1
            // 
            this.thmlCps1.BackColor = System.Drawing.Color.LightCyan;
            this.thmlCps1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thmlCps1.Location = new System.Drawing.Point(146, 55);
            this.thmlCps1.Name = "thmlCps1";
            this.thmlCps1.Size = new System.Drawing.Size(63, 23);
            this.thmlCps1.TabIndex = 319;
            this.thmlCps1.Tag = "0";
            this.thmlCps1.TextChanged += new System.EventHandler(this.thmlCps1_TextChanged);
            this.thmlCps1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.thmlCps1.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // thmlCps2
            // 
            this.thmlCps2.BackColor = System.Drawing.Color.LightCyan;
            this.thmlCps2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thmlCps2.Location = new System.Drawing.Point(248, 55);
            this.thmlCps2.Name = "thmlCps2";
            this.thmlCps2.Size = new System.Drawing.Size(63, 23);
            this.thmlCps2.TabIndex = 320;
            this.thmlCps2.Tag = "1";
            this.thmlCps2.TextChanged += new System.EventHandler(this.thmlCps1_TextChanged);
            this.thmlCps2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.thmlCps2.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // thmlCps3
            // 
            this.thmlCps3.BackColor = System.Drawing.Color.LightCyan;
            this.thmlCps3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thmlCps3.Location = new System.Drawing.Point(353, 55);
            this.thmlCps3.Name = "thmlCps3";
            this.thmlCps3.Size = new System.Drawing.Size(63, 23);
            this.thmlCps3.TabIndex = 321;
            this.thmlCps3.Tag = "2";
            this.thmlCps3.TextChanged += new System.EventHandler(this.thmlCps1_TextChanged);
            this.thmlCps3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.thmlCps3.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // thmlVL4
            // 
            this.thmlVL4.BackColor = System.Drawing.Color.LightCyan;
            this.thmlVL4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thmlVL4.Location = new System.Drawing.Point(353, 25);
            this.thmlVL4.Name = "thmlVL4";
            this.thmlVL4.Size = new System.Drawing.Size(63, 23);
            this.thmlVL4.TabIndex = 318;
            this.thmlVL4.Tag = "3";
            this.thmlVL4.TextChanged += new System.EventHandler(this.thmlVL1_TextChanged);
            this.thmlVL4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.thmlVL4.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(11, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 16);
            this.label4.TabIndex = 317;
            this.label4.Text = "Compensation:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // thmlVL1
            // 
            this.thmlVL1.BackColor = System.Drawing.Color.LightCyan;
            this.thmlVL1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thmlVL1.Location = new System.Drawing.Point(146, 25);
            this.thmlVL1.Name = "thmlVL1";
            this.thmlVL1.Size = new System.Drawing.Size(63, 23);
            this.thmlVL1.TabIndex = 302;
            this.thmlVL1.Tag = "0";
            this.thmlVL1.TextChanged += new System.EventHandler(this.thmlVL1_TextChanged);
            this.thmlVL1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.thmlVL1.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // thmlVL2
            // 
            this.thmlVL2.BackColor = System.Drawing.Color.LightCyan;
            this.thmlVL2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thmlVL2.Location = new System.Drawing.Point(215, 25);
            this.thmlVL2.Name = "thmlVL2";
            this.thmlVL2.Size = new System.Drawing.Size(63, 23);
            this.thmlVL2.TabIndex = 303;
            this.thmlVL2.Tag = "1";
            this.thmlVL2.TextChanged += new System.EventHandler(this.thmlVL1_TextChanged);
            this.thmlVL2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.thmlVL2.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 16);
            this.label6.TabIndex = 306;
            this.label6.Text = "Temperature:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // thmlVL3
            // 
            this.thmlVL3.BackColor = System.Drawing.Color.LightCyan;
            this.thmlVL3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thmlVL3.Location = new System.Drawing.Point(284, 25);
            this.thmlVL3.Name = "thmlVL3";
            this.thmlVL3.Size = new System.Drawing.Size(63, 23);
            this.thmlVL3.TabIndex = 304;
            this.thmlVL3.Tag = "2";
            this.thmlVL3.TextChanged += new System.EventHandler(this.thmlVL1_TextChanged);
            this.thmlVL3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.thmlVL3.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // gbp2_4
            // 
            this.gbp2_4.Controls.Add(this.lbIRTGLGS);
            this.gbp2_4.Controls.Add(this.tbx02);
            this.gbp2_4.Controls.Add(this.btnGTLGS);
            this.gbp2_4.Controls.Add(this.ignoretbx01);
            this.gbp2_4.Controls.Add(this.lbIRTHSD);
            this.gbp2_4.Controls.Add(this.pirWnMx);
            this.gbp2_4.Controls.Add(this.pirWnMin);
            this.gbp2_4.Location = new System.Drawing.Point(500, 134);
            this.gbp2_4.Name = "gbp2_4";
            this.gbp2_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbp2_4.Size = new System.Drawing.Size(484, 155);
            this.gbp2_4.TabIndex = 400;
            this.gbp2_4.TabStop = false;
            this.gbp2_4.Text = "Infrared Sensor IC Parameters";
            // 
            // lbIRTGLGS
            // 
            this.lbIRTGLGS.Location = new System.Drawing.Point(11, 58);
            this.lbIRTGLGS.Name = "lbIRTGLGS";
            this.lbIRTGLGS.Size = new System.Drawing.Size(379, 16);
            this.lbIRTGLGS.TabIndex = 325;
            this.lbIRTGLGS.Text = "PIR Tracing Logs";
            this.lbIRTGLGS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbx02
            // 
            this.tbx02.BackColor = System.Drawing.SystemColors.Window;
            this.tbx02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbx02.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx02.Location = new System.Drawing.Point(5, 116);
            this.tbx02.Name = "tbx02";
            this.tbx02.ReadOnly = true;
            this.tbx02.Size = new System.Drawing.Size(260, 26);
            this.tbx02.TabIndex = 405;
            this.tbx02.TabStop = false;
            this.tbx02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnGTLGS
            // 
            this.btnGTLGS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGTLGS.Location = new System.Drawing.Point(273, 113);
            this.btnGTLGS.Name = "btnGTLGS";
            this.btnGTLGS.Size = new System.Drawing.Size(206, 32);
            this.btnGTLGS.TabIndex = 406;
            this.btnGTLGS.Text = "Get Trigger Logs";
            this.btnGTLGS.UseVisualStyleBackColor = true;
            this.btnGTLGS.Click += new System.EventHandler(this.button2_Click);
            // 
            // ignoretbx01
            // 
            this.ignoretbx01.BackColor = System.Drawing.SystemColors.Window;
            this.ignoretbx01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ignoretbx01.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ignoretbx01.Location = new System.Drawing.Point(5, 81);
            this.ignoretbx01.Name = "ignoretbx01";
            this.ignoretbx01.ReadOnly = true;
            this.ignoretbx01.Size = new System.Drawing.Size(474, 26);
            this.ignoretbx01.TabIndex = 404;
            this.ignoretbx01.TabStop = false;
            this.ignoretbx01.Text = "_II_____IIIII";
            this.ignoretbx01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbIRTHSD
            // 
            this.lbIRTHSD.Location = new System.Drawing.Point(10, 28);
            this.lbIRTHSD.Name = "lbIRTHSD";
            this.lbIRTHSD.Size = new System.Drawing.Size(130, 16);
            this.lbIRTHSD.TabIndex = 319;
            this.lbIRTHSD.Text = "Threshold:";
            this.lbIRTHSD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.agMde0);
            this.gbp2_1.Controls.Add(this.btnTgrSemi);
            this.gbp2_1.Controls.Add(this.agMde130);
            this.gbp2_1.Controls.Add(this.agMde129);
            this.gbp2_1.Controls.Add(this.agMde128);
            this.gbp2_1.Location = new System.Drawing.Point(10, 12);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 134);
            this.gbp2_1.TabIndex = 100;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Sensor Mode";
            // 
            // agMde0
            // 
            this.agMde0.EditableColor = System.Drawing.Color.LightCyan;
            this.agMde0.FocusedColor = System.Drawing.Color.Transparent;
            this.agMde0.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.agMde0.Location = new System.Drawing.Point(246, 58);
            this.agMde0.Name = "agMde0";
            this.agMde0.ReadOnly = false;
            this.agMde0.Size = new System.Drawing.Size(212, 24);
            this.agMde0.TabIndex = 104;
            this.agMde0.TabStop = true;
            this.agMde0.Text = "Idle";
            this.agMde0.UseVisualStyleBackColor = true;
            this.agMde0.CheckedChanged += new System.EventHandler(this.agMde128_CheckedChanged);
            // 
            // btnTgrSemi
            // 
            this.btnTgrSemi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTgrSemi.Location = new System.Drawing.Point(10, 90);
            this.btnTgrSemi.Name = "btnTgrSemi";
            this.btnTgrSemi.Size = new System.Drawing.Size(224, 32);
            this.btnTgrSemi.TabIndex = 105;
            this.btnTgrSemi.Text = "Trigger Semi Motion";
            this.btnTgrSemi.UseVisualStyleBackColor = true;
            this.btnTgrSemi.Click += new System.EventHandler(this.button1_Click);
            // 
            // agMde130
            // 
            this.agMde130.EditableColor = System.Drawing.Color.LightCyan;
            this.agMde130.FocusedColor = System.Drawing.Color.Transparent;
            this.agMde130.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.agMde130.Location = new System.Drawing.Point(10, 58);
            this.agMde130.Name = "agMde130";
            this.agMde130.ReadOnly = false;
            this.agMde130.Size = new System.Drawing.Size(212, 24);
            this.agMde130.TabIndex = 103;
            this.agMde130.TabStop = true;
            this.agMde130.Text = "Semi Motion Sensor";
            this.agMde130.UseVisualStyleBackColor = true;
            this.agMde130.CheckedChanged += new System.EventHandler(this.agMde128_CheckedChanged);
            // 
            // agMde129
            // 
            this.agMde129.EditableColor = System.Drawing.Color.LightCyan;
            this.agMde129.FocusedColor = System.Drawing.Color.Transparent;
            this.agMde129.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.agMde129.Location = new System.Drawing.Point(246, 28);
            this.agMde129.Name = "agMde129";
            this.agMde129.ReadOnly = false;
            this.agMde129.Size = new System.Drawing.Size(212, 24);
            this.agMde129.TabIndex = 102;
            this.agMde129.TabStop = true;
            this.agMde129.Text = "Smart Motion Light Sensor";
            this.agMde129.UseVisualStyleBackColor = true;
            this.agMde129.CheckedChanged += new System.EventHandler(this.agMde128_CheckedChanged);
            // 
            // agMde128
            // 
            this.agMde128.EditableColor = System.Drawing.Color.LightCyan;
            this.agMde128.FocusedColor = System.Drawing.Color.Transparent;
            this.agMde128.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.agMde128.Location = new System.Drawing.Point(10, 28);
            this.agMde128.Name = "agMde128";
            this.agMde128.ReadOnly = false;
            this.agMde128.Size = new System.Drawing.Size(212, 24);
            this.agMde128.TabIndex = 101;
            this.agMde128.TabStop = true;
            this.agMde128.Text = "Smart Light Adjustor";
            this.agMde128.UseVisualStyleBackColor = true;
            this.agMde128.CheckedChanged += new System.EventHandler(this.agMde128_CheckedChanged);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnDWN);
            this.panel7.Controls.Add(this.btnUPL);
            this.panel7.Controls.Add(this.pirSenMd);
            this.panel7.Controls.Add(this.lbIRSSMD);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 660);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(894, 42);
            this.panel7.TabIndex = 78;
            // 
            // thmlCurr
            // 
            this.thmlCurr.BackColor = System.Drawing.SystemColors.Window;
            this.thmlCurr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thmlCurr.Location = new System.Drawing.Point(146, 85);
            this.thmlCurr.Name = "thmlCurr";
            this.thmlCurr.ReadOnly = true;
            this.thmlCurr.Size = new System.Drawing.Size(63, 23);
            this.thmlCurr.TabIndex = 322;
            this.thmlCurr.Tag = "0";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 88);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 16);
            this.label7.TabIndex = 323;
            this.label7.Text = "Current Temp.:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AG2CtrlDevice_AdvPIRLitSensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.lbMDPBTN);
            this.Controls.Add(this.panel7);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "AG2CtrlDevice_AdvPIRLitSensor";
            this.Size = new System.Drawing.Size(894, 702);
            this.ParentChanged += new System.EventHandler(this.AG2CtrlDevice_AdvDimmer_MD1_ParentChanged);
            this.gbp2_2.ResumeLayout(false);
            this.gbp2_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ssnPIRSen)).EndInit();
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_3.PerformLayout();
            this.lbMDPBTN.ResumeLayout(false);
            this.gbp2_3b.ResumeLayout(false);
            this.gbp2_3b.PerformLayout();
            this.gbp2_4.ResumeLayout(false);
            this.gbp2_4.PerformLayout();
            this.gbp2_1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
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
        private System.Windows.Forms.ComboBox tgrAmbient;
        private System.Windows.Forms.Label lbTGAM;
        private System.Windows.Forms.Label lbHLOTM;
        private mivanor.jalrevo.configurator.util.AGRadioButton agMde130;
        private mivanor.jalrevo.configurator.util.AGRadioButton agMde129;
        private mivanor.jalrevo.configurator.util.AGRadioButton agMde128;
        private System.Windows.Forms.Button btnTgrSemi;
        private System.Windows.Forms.ComboBox ssnLTSen;
        private System.Windows.Forms.Label lbLTICSSO;
        private mivanor.jalrevo.configurator.util.AGRadioButton agMde0;
        private System.Windows.Forms.Label lbIDOLV;
        private System.Windows.Forms.Label lbMINLV;
        private System.Windows.Forms.TrackBar ssnPIRSen;
        private System.Windows.Forms.TextBox tgrHoldTime;
        private System.Windows.Forms.TextBox ssnLTSMin;
        private System.Windows.Forms.TextBox ssnLTSMx;
        private System.Windows.Forms.TextBox tgrMinLv;
        private System.Windows.Forms.TextBox tgrIdlLv;
        private System.Windows.Forms.TextBox ssnLTSAmp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox pirWnMx;
        private System.Windows.Forms.TextBox pirWnMin;
        private System.Windows.Forms.Label lbIRSSMD;
        private System.Windows.Forms.ComboBox smpAsso;
        private System.Windows.Forms.Label lbASTG;
        private System.Windows.Forms.TextBox pirSenMd;
        private System.Windows.Forms.Label lbLTRNG;
        private System.Windows.Forms.Label lbLTAMP;
        private System.Windows.Forms.GroupBox gbp2_4;
        private System.Windows.Forms.Label lbIRTHSD;
        private System.Windows.Forms.TextBox tgrDimOffTime;
        private System.Windows.Forms.Label lbDMOFTM;
        private System.Windows.Forms.Label lbIRTGLGS;
        private System.Windows.Forms.TextBox tbx02;
        private System.Windows.Forms.Button btnGTLGS;
        private System.Windows.Forms.TextBox ignoretbx01;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tgrIdleRepeatTime;
        private System.Windows.Forms.Label lbIDRPTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tgrResendTime;
        private System.Windows.Forms.Label lbRsnTime;
        private System.Windows.Forms.GroupBox gbp2_3b;
        private System.Windows.Forms.TextBox thmlCps1;
        private System.Windows.Forms.TextBox thmlCps2;
        private System.Windows.Forms.TextBox thmlCps3;
        private System.Windows.Forms.TextBox thmlVL4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox thmlVL1;
        private System.Windows.Forms.TextBox thmlVL2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox thmlVL3;
        private mivanor.jalrevo.configurator.util.AGRadioButton rbRes10;
        private mivanor.jalrevo.configurator.util.AGRadioButton rbRes16;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox thmlCurr;
        private System.Windows.Forms.Label label7;
    }
}
