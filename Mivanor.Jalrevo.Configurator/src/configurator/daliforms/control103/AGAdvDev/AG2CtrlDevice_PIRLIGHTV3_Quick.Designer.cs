namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvDev
{
    partial class AG2CtrlDevice_PIRLIGHTV3_Quick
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
            this.gbp2_0 = new System.Windows.Forms.GroupBox();
            this.opNone = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.opLight = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.smpTarget = new System.Windows.Forms.ComboBox();
            this.lbDMTG = new System.Windows.Forms.Label();
            this.opMotion = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.opSmart = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.btnUPL = new System.Windows.Forms.Button();
            this.btnAply = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbp2_3 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ssnPIRSen = new System.Windows.Forms.TrackBar();
            this.lbIRSSN = new System.Windows.Forms.Label();
            this.lbIRTGLGS = new System.Windows.Forms.Label();
            this.tbx02 = new System.Windows.Forms.TextBox();
            this.btnGTLGS = new System.Windows.Forms.Button();
            this.ignoretbx01 = new System.Windows.Forms.TextBox();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.btnGCRLX = new System.Windows.Forms.Button();
            this.lgOnLv = new System.Windows.Forms.TextBox();
            this.lbOnArcLv = new System.Windows.Forms.Label();
            this.lbACBLUX = new System.Windows.Forms.Label();
            this.lmPower = new System.Windows.Forms.TextBox();
            this.lbHDTMER = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.holdtimer = new System.Windows.Forms.TextBox();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.adjTurnOnLv = new System.Windows.Forms.TextBox();
            this.lbTONA = new System.Windows.Forms.Label();
            this.InstDimOffBy103 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.adjMinLv = new System.Windows.Forms.TextBox();
            this.lbMINA = new System.Windows.Forms.Label();
            this.btnGLMLX = new System.Windows.Forms.Button();
            this.lmLuxnss = new System.Windows.Forms.TextBox();
            this.lbLMLUX = new System.Windows.Forms.Label();
            this.adjTargetLevel = new System.Windows.Forms.TextBox();
            this.InstAdjOnUp = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.lbTTOFF = new System.Windows.Forms.Label();
            this.ajSTP3 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.ajRate3 = new System.Windows.Forms.TextBox();
            this.toofftime = new System.Windows.Forms.TextBox();
            this.ajSTP2 = new System.Windows.Forms.TextBox();
            this.InstOnOffByDim = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.ajRate2 = new System.Windows.Forms.TextBox();
            this.lbTGLV = new System.Windows.Forms.Label();
            this.ajSTP1 = new System.Windows.Forms.TextBox();
            this.ajRate1 = new System.Windows.Forms.TextBox();
            this.lbADRT = new System.Windows.Forms.Label();
            this.lbADSTP = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDWN = new System.Windows.Forms.Button();
            this.xF3_lbQkNote = new System.Windows.Forms.Label();
            this.gbp2_0.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ssnPIRSen)).BeginInit();
            this.gbp2_1.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbp2_0
            // 
            this.gbp2_0.Controls.Add(this.opNone);
            this.gbp2_0.Controls.Add(this.opLight);
            this.gbp2_0.Controls.Add(this.smpTarget);
            this.gbp2_0.Controls.Add(this.lbDMTG);
            this.gbp2_0.Controls.Add(this.opMotion);
            this.gbp2_0.Controls.Add(this.opSmart);
            this.gbp2_0.Location = new System.Drawing.Point(10, 3);
            this.gbp2_0.Name = "gbp2_0";
            this.gbp2_0.Size = new System.Drawing.Size(484, 118);
            this.gbp2_0.TabIndex = 100;
            this.gbp2_0.TabStop = false;
            this.gbp2_0.Text = "Action Type";
            // 
            // opNone
            // 
            this.opNone.EditableColor = System.Drawing.Color.LightCyan;
            this.opNone.FocusedColor = System.Drawing.Color.Transparent;
            this.opNone.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.opNone.Location = new System.Drawing.Point(249, 50);
            this.opNone.Name = "opNone";
            this.opNone.ReadOnly = false;
            this.opNone.Size = new System.Drawing.Size(230, 20);
            this.opNone.TabIndex = 104;
            this.opNone.Text = "None";
            this.opNone.UseVisualStyleBackColor = true;
            this.opNone.CheckedChanged += new System.EventHandler(this.opSmart_CheckedChanged);
            // 
            // opLight
            // 
            this.opLight.EditableColor = System.Drawing.Color.LightCyan;
            this.opLight.FocusedColor = System.Drawing.Color.Transparent;
            this.opLight.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.opLight.Location = new System.Drawing.Point(9, 50);
            this.opLight.Name = "opLight";
            this.opLight.ReadOnly = false;
            this.opLight.Size = new System.Drawing.Size(230, 20);
            this.opLight.TabIndex = 103;
            this.opLight.Text = "Light Sensor";
            this.opLight.UseVisualStyleBackColor = true;
            this.opLight.CheckedChanged += new System.EventHandler(this.opSmart_CheckedChanged);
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
            this.smpTarget.Location = new System.Drawing.Point(126, 79);
            this.smpTarget.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.smpTarget.Name = "smpTarget";
            this.smpTarget.Size = new System.Drawing.Size(344, 24);
            this.smpTarget.TabIndex = 105;
            this.smpTarget.SelectedIndexChanged += new System.EventHandler(this.smpTarget_SelectedIndexChanged);
            // 
            // lbDMTG
            // 
            this.lbDMTG.Location = new System.Drawing.Point(7, 81);
            this.lbDMTG.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbDMTG.Name = "lbDMTG";
            this.lbDMTG.Size = new System.Drawing.Size(117, 16);
            this.lbDMTG.TabIndex = 11;
            this.lbDMTG.Text = "Dimming target:";
            this.lbDMTG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // opMotion
            // 
            this.opMotion.EditableColor = System.Drawing.Color.LightCyan;
            this.opMotion.FocusedColor = System.Drawing.Color.Transparent;
            this.opMotion.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.opMotion.Location = new System.Drawing.Point(249, 22);
            this.opMotion.Name = "opMotion";
            this.opMotion.ReadOnly = false;
            this.opMotion.Size = new System.Drawing.Size(230, 20);
            this.opMotion.TabIndex = 102;
            this.opMotion.Text = "Motion Sensor ";
            this.opMotion.UseVisualStyleBackColor = true;
            this.opMotion.CheckedChanged += new System.EventHandler(this.opSmart_CheckedChanged);
            // 
            // opSmart
            // 
            this.opSmart.Checked = true;
            this.opSmart.EditableColor = System.Drawing.Color.LightCyan;
            this.opSmart.FocusedColor = System.Drawing.Color.Transparent;
            this.opSmart.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.opSmart.Location = new System.Drawing.Point(9, 22);
            this.opSmart.Name = "opSmart";
            this.opSmart.ReadOnly = false;
            this.opSmart.Size = new System.Drawing.Size(230, 20);
            this.opSmart.TabIndex = 101;
            this.opSmart.TabStop = true;
            this.opSmart.Text = "Smart Motion Light";
            this.opSmart.UseVisualStyleBackColor = true;
            this.opSmart.CheckedChanged += new System.EventHandler(this.opSmart_CheckedChanged);
            // 
            // btnUPL
            // 
            this.btnUPL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPL.Location = new System.Drawing.Point(282, 6);
            this.btnUPL.Name = "btnUPL";
            this.btnUPL.Size = new System.Drawing.Size(110, 32);
            this.btnUPL.TabIndex = 502;
            this.btnUPL.Text = "Upload";
            this.btnUPL.UseVisualStyleBackColor = true;
            this.btnUPL.Click += new System.EventHandler(this.button5_Click);
            // 
            // btnAply
            // 
            this.btnAply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAply.Location = new System.Drawing.Point(126, 6);
            this.btnAply.Name = "btnAply";
            this.btnAply.Size = new System.Drawing.Size(150, 32);
            this.btnAply.TabIndex = 501;
            this.btnAply.Text = "Apply Changes";
            this.btnAply.UseVisualStyleBackColor = true;
            this.btnAply.Click += new System.EventHandler(this.button8_Click);
            this.btnAply.Leave += new System.EventHandler(this.button8_Leave);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.gbp2_3);
            this.panel1.Controls.Add(this.gbp2_1);
            this.panel1.Controls.Add(this.gbp2_2);
            this.panel1.Controls.Add(this.gbp2_0);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1031, 503);
            this.panel1.TabIndex = 83;
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.label5);
            this.gbp2_3.Controls.Add(this.ssnPIRSen);
            this.gbp2_3.Controls.Add(this.lbIRSSN);
            this.gbp2_3.Controls.Add(this.lbIRTGLGS);
            this.gbp2_3.Controls.Add(this.tbx02);
            this.gbp2_3.Controls.Add(this.btnGTLGS);
            this.gbp2_3.Controls.Add(this.ignoretbx01);
            this.gbp2_3.Location = new System.Drawing.Point(500, 3);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbp2_3.Size = new System.Drawing.Size(484, 155);
            this.gbp2_3.TabIndex = 402;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Motion Sensor Sensing Information";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(406, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 16);
            this.label5.TabIndex = 409;
            this.label5.Text = "%";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ssnPIRSen
            // 
            this.ssnPIRSen.AutoSize = false;
            this.ssnPIRSen.LargeChange = 10;
            this.ssnPIRSen.Location = new System.Drawing.Point(141, 26);
            this.ssnPIRSen.Maximum = 100;
            this.ssnPIRSen.Name = "ssnPIRSen";
            this.ssnPIRSen.Size = new System.Drawing.Size(259, 24);
            this.ssnPIRSen.TabIndex = 408;
            this.ssnPIRSen.TickStyle = System.Windows.Forms.TickStyle.None;
            this.ssnPIRSen.Scroll += new System.EventHandler(this.ssnPIRSen_Scroll);
            // 
            // lbIRSSN
            // 
            this.lbIRSSN.Location = new System.Drawing.Point(5, 28);
            this.lbIRSSN.Name = "lbIRSSN";
            this.lbIRSSN.Size = new System.Drawing.Size(130, 16);
            this.lbIRSSN.TabIndex = 407;
            this.lbIRSSN.Text = "PIR Sensitivity:";
            this.lbIRSSN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.tbx02.Text = "???? > ????  = ??";
            this.tbx02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnGTLGS
            // 
            this.btnGTLGS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGTLGS.Location = new System.Drawing.Point(273, 113);
            this.btnGTLGS.Name = "btnGTLGS";
            this.btnGTLGS.Size = new System.Drawing.Size(206, 32);
            this.btnGTLGS.TabIndex = 406;
            this.btnGTLGS.Text = "Get Motion Logs";
            this.btnGTLGS.UseVisualStyleBackColor = true;
            this.btnGTLGS.Click += new System.EventHandler(this.btnGTLGS_Click);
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
            this.ignoretbx01.Text = "________________________________";
            this.ignoretbx01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.btnGCRLX);
            this.gbp2_1.Controls.Add(this.lgOnLv);
            this.gbp2_1.Controls.Add(this.lbOnArcLv);
            this.gbp2_1.Controls.Add(this.lbACBLUX);
            this.gbp2_1.Controls.Add(this.lmPower);
            this.gbp2_1.Controls.Add(this.lbHDTMER);
            this.gbp2_1.Controls.Add(this.label2);
            this.gbp2_1.Controls.Add(this.holdtimer);
            this.gbp2_1.Location = new System.Drawing.Point(10, 127);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 98);
            this.gbp2_1.TabIndex = 200;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Sensor Controls";
            // 
            // btnGCRLX
            // 
            this.btnGCRLX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGCRLX.Location = new System.Drawing.Point(311, 55);
            this.btnGCRLX.Name = "btnGCRLX";
            this.btnGCRLX.Size = new System.Drawing.Size(159, 33);
            this.btnGCRLX.TabIndex = 204;
            this.btnGCRLX.Text = "Get Current Lux";
            this.btnGCRLX.UseVisualStyleBackColor = true;
            this.btnGCRLX.Click += new System.EventHandler(this.button2_Click);
            // 
            // lgOnLv
            // 
            this.lgOnLv.BackColor = System.Drawing.Color.LightCyan;
            this.lgOnLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lgOnLv.Location = new System.Drawing.Point(126, 55);
            this.lgOnLv.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lgOnLv.Name = "lgOnLv";
            this.lgOnLv.Size = new System.Drawing.Size(63, 23);
            this.lgOnLv.TabIndex = 203;
            this.lgOnLv.Text = "254";
            this.lgOnLv.TextChanged += new System.EventHandler(this.lgOnLv_TextChanged);
            this.lgOnLv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.lgOnLv.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbOnArcLv
            // 
            this.lbOnArcLv.Location = new System.Drawing.Point(5, 57);
            this.lbOnArcLv.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbOnArcLv.Name = "lbOnArcLv";
            this.lbOnArcLv.Size = new System.Drawing.Size(117, 16);
            this.lbOnArcLv.TabIndex = 156;
            this.lbOnArcLv.Text = "Turn On Arc:";
            this.lbOnArcLv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbACBLUX
            // 
            this.lbACBLUX.Location = new System.Drawing.Point(252, 30);
            this.lbACBLUX.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbACBLUX.Name = "lbACBLUX";
            this.lbACBLUX.Size = new System.Drawing.Size(117, 16);
            this.lbACBLUX.TabIndex = 99;
            this.lbACBLUX.Text = "Active below Lux:";
            this.lbACBLUX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lmPower
            // 
            this.lmPower.BackColor = System.Drawing.Color.LightCyan;
            this.lmPower.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lmPower.Location = new System.Drawing.Point(374, 26);
            this.lmPower.Name = "lmPower";
            this.lmPower.Size = new System.Drawing.Size(96, 23);
            this.lmPower.TabIndex = 202;
            this.lmPower.Text = "100";
            this.lmPower.TextChanged += new System.EventHandler(this.lmPower_TextChanged);
            this.lmPower.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.lmPower.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbHDTMER
            // 
            this.lbHDTMER.Location = new System.Drawing.Point(4, 26);
            this.lbHDTMER.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbHDTMER.Name = "lbHDTMER";
            this.lbHDTMER.Size = new System.Drawing.Size(117, 23);
            this.lbHDTMER.TabIndex = 88;
            this.lbHDTMER.Text = "Turn On Time:";
            this.lbHDTMER.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(192, 24);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 24);
            this.label2.TabIndex = 90;
            this.label2.Text = "S";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // holdtimer
            // 
            this.holdtimer.BackColor = System.Drawing.Color.LightCyan;
            this.holdtimer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.holdtimer.Location = new System.Drawing.Point(126, 26);
            this.holdtimer.Name = "holdtimer";
            this.holdtimer.Size = new System.Drawing.Size(63, 23);
            this.holdtimer.TabIndex = 201;
            this.holdtimer.Text = "90";
            this.holdtimer.TextChanged += new System.EventHandler(this.holdtimer_TextChanged);
            this.holdtimer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.holdtimer.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.adjTurnOnLv);
            this.gbp2_2.Controls.Add(this.lbTONA);
            this.gbp2_2.Controls.Add(this.InstDimOffBy103);
            this.gbp2_2.Controls.Add(this.adjMinLv);
            this.gbp2_2.Controls.Add(this.lbMINA);
            this.gbp2_2.Controls.Add(this.btnGLMLX);
            this.gbp2_2.Controls.Add(this.lmLuxnss);
            this.gbp2_2.Controls.Add(this.lbLMLUX);
            this.gbp2_2.Controls.Add(this.adjTargetLevel);
            this.gbp2_2.Controls.Add(this.InstAdjOnUp);
            this.gbp2_2.Controls.Add(this.label34);
            this.gbp2_2.Controls.Add(this.lbTTOFF);
            this.gbp2_2.Controls.Add(this.ajSTP3);
            this.gbp2_2.Controls.Add(this.label21);
            this.gbp2_2.Controls.Add(this.ajRate3);
            this.gbp2_2.Controls.Add(this.toofftime);
            this.gbp2_2.Controls.Add(this.ajSTP2);
            this.gbp2_2.Controls.Add(this.InstOnOffByDim);
            this.gbp2_2.Controls.Add(this.ajRate2);
            this.gbp2_2.Controls.Add(this.lbTGLV);
            this.gbp2_2.Controls.Add(this.ajSTP1);
            this.gbp2_2.Controls.Add(this.ajRate1);
            this.gbp2_2.Controls.Add(this.lbADRT);
            this.gbp2_2.Controls.Add(this.lbADSTP);
            this.gbp2_2.Location = new System.Drawing.Point(10, 228);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new System.Drawing.Size(484, 222);
            this.gbp2_2.TabIndex = 300;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Light Level Adjustor Parameters";
            // 
            // adjTurnOnLv
            // 
            this.adjTurnOnLv.BackColor = System.Drawing.Color.LightCyan;
            this.adjTurnOnLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.adjTurnOnLv.Location = new System.Drawing.Point(374, 28);
            this.adjTurnOnLv.Name = "adjTurnOnLv";
            this.adjTurnOnLv.Size = new System.Drawing.Size(96, 23);
            this.adjTurnOnLv.TabIndex = 308;
            this.adjTurnOnLv.Text = "0";
            this.adjTurnOnLv.TextChanged += new System.EventHandler(this.adjTurnOnLv_TextChanged);
            this.adjTurnOnLv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.adjTurnOnLv.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbTONA
            // 
            this.lbTONA.Location = new System.Drawing.Point(253, 29);
            this.lbTONA.Name = "lbTONA";
            this.lbTONA.Size = new System.Drawing.Size(117, 16);
            this.lbTONA.TabIndex = 515;
            this.lbTONA.Text = "Turn On Arc:";
            this.lbTONA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // InstDimOffBy103
            // 
            this.InstDimOffBy103.EditableColor = System.Drawing.Color.LightCyan;
            this.InstDimOffBy103.FocusedColor = System.Drawing.Color.Transparent;
            this.InstDimOffBy103.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.InstDimOffBy103.LeftAlight = true;
            this.InstDimOffBy103.Location = new System.Drawing.Point(6, 160);
            this.InstDimOffBy103.Name = "InstDimOffBy103";
            this.InstDimOffBy103.ReadOnly = false;
            this.InstDimOffBy103.Size = new System.Drawing.Size(236, 20);
            this.InstDimOffBy103.TabIndex = 313;
            this.InstDimOffBy103.Text = "Dim to off when disabled by 103";
            this.InstDimOffBy103.TickColor = System.Drawing.SystemColors.ControlText;
            this.InstDimOffBy103.UseVisualStyleBackColor = true;
            this.InstDimOffBy103.CheckedChanged += new System.EventHandler(this.InstDimOffBy103_CheckedChanged);
            // 
            // adjMinLv
            // 
            this.adjMinLv.BackColor = System.Drawing.Color.LightCyan;
            this.adjMinLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.adjMinLv.Location = new System.Drawing.Point(374, 57);
            this.adjMinLv.Name = "adjMinLv";
            this.adjMinLv.Size = new System.Drawing.Size(96, 23);
            this.adjMinLv.TabIndex = 309;
            this.adjMinLv.Text = "100";
            this.adjMinLv.TextChanged += new System.EventHandler(this.adjMinLv_TextChanged);
            this.adjMinLv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.adjMinLv.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbMINA
            // 
            this.lbMINA.Location = new System.Drawing.Point(253, 59);
            this.lbMINA.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbMINA.Name = "lbMINA";
            this.lbMINA.Size = new System.Drawing.Size(117, 16);
            this.lbMINA.TabIndex = 158;
            this.lbMINA.Text = "Minimum Arc:";
            this.lbMINA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnGLMLX
            // 
            this.btnGLMLX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGLMLX.Location = new System.Drawing.Point(312, 115);
            this.btnGLMLX.Name = "btnGLMLX";
            this.btnGLMLX.Size = new System.Drawing.Size(159, 33);
            this.btnGLMLX.TabIndex = 311;
            this.btnGLMLX.Text = "Get Luminaire Lux";
            this.btnGLMLX.UseVisualStyleBackColor = true;
            this.btnGLMLX.Click += new System.EventHandler(this.button1_Click);
            // 
            // lmLuxnss
            // 
            this.lmLuxnss.BackColor = System.Drawing.Color.LightCyan;
            this.lmLuxnss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lmLuxnss.Location = new System.Drawing.Point(374, 86);
            this.lmLuxnss.Name = "lmLuxnss";
            this.lmLuxnss.Size = new System.Drawing.Size(96, 23);
            this.lmLuxnss.TabIndex = 310;
            this.lmLuxnss.Text = "600";
            this.lmLuxnss.TextChanged += new System.EventHandler(this.lmLuxnss_TextChanged);
            this.lmLuxnss.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.lmLuxnss.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbLMLUX
            // 
            this.lbLMLUX.Location = new System.Drawing.Point(253, 88);
            this.lbLMLUX.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbLMLUX.Name = "lbLMLUX";
            this.lbLMLUX.Size = new System.Drawing.Size(117, 16);
            this.lbLMLUX.TabIndex = 151;
            this.lbLMLUX.Text = "Luminaire Lux:";
            this.lbLMLUX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // adjTargetLevel
            // 
            this.adjTargetLevel.BackColor = System.Drawing.Color.LightCyan;
            this.adjTargetLevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.adjTargetLevel.Location = new System.Drawing.Point(126, 28);
            this.adjTargetLevel.Name = "adjTargetLevel";
            this.adjTargetLevel.Size = new System.Drawing.Size(96, 23);
            this.adjTargetLevel.TabIndex = 301;
            this.adjTargetLevel.Text = "200";
            this.adjTargetLevel.TextChanged += new System.EventHandler(this.adjTargetLevel_TextChanged);
            this.adjTargetLevel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.adjTargetLevel.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // InstAdjOnUp
            // 
            this.InstAdjOnUp.Checked = true;
            this.InstAdjOnUp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.InstAdjOnUp.EditableColor = System.Drawing.Color.LightCyan;
            this.InstAdjOnUp.FocusedColor = System.Drawing.Color.Transparent;
            this.InstAdjOnUp.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.InstAdjOnUp.LeftAlight = true;
            this.InstAdjOnUp.Location = new System.Drawing.Point(7, 131);
            this.InstAdjOnUp.Name = "InstAdjOnUp";
            this.InstAdjOnUp.ReadOnly = false;
            this.InstAdjOnUp.Size = new System.Drawing.Size(236, 20);
            this.InstAdjOnUp.TabIndex = 312;
            this.InstAdjOnUp.Text = "Quick Adjust on Dim-Up only";
            this.InstAdjOnUp.TickColor = System.Drawing.SystemColors.ControlText;
            this.InstAdjOnUp.UseVisualStyleBackColor = true;
            this.InstAdjOnUp.CheckedChanged += new System.EventHandler(this.InstAdjOnUp_CheckedChanged);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(215, 58);
            this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(25, 24);
            this.label34.TabIndex = 150;
            this.label34.Text = "%";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTTOFF
            // 
            this.lbTTOFF.Location = new System.Drawing.Point(252, 159);
            this.lbTTOFF.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbTTOFF.Name = "lbTTOFF";
            this.lbTTOFF.Size = new System.Drawing.Size(117, 23);
            this.lbTTOFF.TabIndex = 146;
            this.lbTTOFF.Text = "Time to off:";
            this.lbTTOFF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ajSTP3
            // 
            this.ajSTP3.BackColor = System.Drawing.Color.LightCyan;
            this.ajSTP3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ajSTP3.Location = new System.Drawing.Point(186, 87);
            this.ajSTP3.Name = "ajSTP3";
            this.ajSTP3.Size = new System.Drawing.Size(24, 23);
            this.ajSTP3.TabIndex = 307;
            this.ajSTP3.Tag = "2";
            this.ajSTP3.Text = "5";
            this.ajSTP3.TextChanged += new System.EventHandler(this.ajSTP3_TextChanged);
            this.ajSTP3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.ajSTP3.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(440, 160);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(28, 24);
            this.label21.TabIndex = 148;
            this.label21.Text = "S";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ajRate3
            // 
            this.ajRate3.BackColor = System.Drawing.Color.LightCyan;
            this.ajRate3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ajRate3.Location = new System.Drawing.Point(186, 58);
            this.ajRate3.Name = "ajRate3";
            this.ajRate3.Size = new System.Drawing.Size(24, 23);
            this.ajRate3.TabIndex = 306;
            this.ajRate3.Tag = "2";
            this.ajRate3.Text = "25";
            this.ajRate3.TextChanged += new System.EventHandler(this.ajRate3_TextChanged);
            this.ajRate3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.ajRate3.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // toofftime
            // 
            this.toofftime.BackColor = System.Drawing.Color.LightCyan;
            this.toofftime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toofftime.Location = new System.Drawing.Point(374, 159);
            this.toofftime.Name = "toofftime";
            this.toofftime.Size = new System.Drawing.Size(63, 23);
            this.toofftime.TabIndex = 314;
            this.toofftime.Text = "10";
            this.toofftime.TextChanged += new System.EventHandler(this.toofftime_TextChanged);
            this.toofftime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.toofftime.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // ajSTP2
            // 
            this.ajSTP2.BackColor = System.Drawing.Color.LightCyan;
            this.ajSTP2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ajSTP2.Location = new System.Drawing.Point(156, 87);
            this.ajSTP2.Name = "ajSTP2";
            this.ajSTP2.Size = new System.Drawing.Size(24, 23);
            this.ajSTP2.TabIndex = 305;
            this.ajSTP2.Tag = "1";
            this.ajSTP2.Text = "1";
            this.ajSTP2.TextChanged += new System.EventHandler(this.ajSTP2_TextChanged);
            this.ajSTP2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.ajSTP2.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // InstOnOffByDim
            // 
            this.InstOnOffByDim.EditableColor = System.Drawing.Color.LightCyan;
            this.InstOnOffByDim.FocusedColor = System.Drawing.Color.Transparent;
            this.InstOnOffByDim.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.InstOnOffByDim.LeftAlight = true;
            this.InstOnOffByDim.Location = new System.Drawing.Point(6, 189);
            this.InstOnOffByDim.Name = "InstOnOffByDim";
            this.InstOnOffByDim.ReadOnly = false;
            this.InstOnOffByDim.Size = new System.Drawing.Size(470, 20);
            this.InstOnOffByDim.TabIndex = 315;
            this.InstOnOffByDim.Text = "Start/Stop by external dimming commands. (lv 0 = stop, lv 254 = start)";
            this.InstOnOffByDim.TickColor = System.Drawing.SystemColors.ControlText;
            this.InstOnOffByDim.UseVisualStyleBackColor = true;
            this.InstOnOffByDim.CheckedChanged += new System.EventHandler(this.InstOnOffByDim_CheckedChanged);
            // 
            // ajRate2
            // 
            this.ajRate2.BackColor = System.Drawing.Color.LightCyan;
            this.ajRate2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ajRate2.Location = new System.Drawing.Point(156, 58);
            this.ajRate2.Name = "ajRate2";
            this.ajRate2.Size = new System.Drawing.Size(24, 23);
            this.ajRate2.TabIndex = 304;
            this.ajRate2.Tag = "1";
            this.ajRate2.Text = "10";
            this.ajRate2.TextChanged += new System.EventHandler(this.ajRate2_TextChanged);
            this.ajRate2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.ajRate2.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbTGLV
            // 
            this.lbTGLV.Location = new System.Drawing.Point(5, 32);
            this.lbTGLV.Name = "lbTGLV";
            this.lbTGLV.Size = new System.Drawing.Size(117, 16);
            this.lbTGLV.TabIndex = 137;
            this.lbTGLV.Text = "Target Lux Level:";
            this.lbTGLV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ajSTP1
            // 
            this.ajSTP1.BackColor = System.Drawing.Color.LightCyan;
            this.ajSTP1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ajSTP1.Location = new System.Drawing.Point(126, 87);
            this.ajSTP1.Name = "ajSTP1";
            this.ajSTP1.Size = new System.Drawing.Size(24, 23);
            this.ajSTP1.TabIndex = 303;
            this.ajSTP1.Tag = "0";
            this.ajSTP1.Text = "0";
            this.ajSTP1.TextChanged += new System.EventHandler(this.ajSTP1_TextChanged);
            this.ajSTP1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.ajSTP1.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // ajRate1
            // 
            this.ajRate1.BackColor = System.Drawing.Color.LightCyan;
            this.ajRate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ajRate1.Location = new System.Drawing.Point(126, 58);
            this.ajRate1.Name = "ajRate1";
            this.ajRate1.Size = new System.Drawing.Size(24, 23);
            this.ajRate1.TabIndex = 302;
            this.ajRate1.Tag = "0";
            this.ajRate1.Text = "3";
            this.ajRate1.TextChanged += new System.EventHandler(this.ajRate1_TextChanged);
            this.ajRate1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.ajRate1.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbADRT
            // 
            this.lbADRT.Location = new System.Drawing.Point(5, 60);
            this.lbADRT.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbADRT.Name = "lbADRT";
            this.lbADRT.Size = new System.Drawing.Size(117, 16);
            this.lbADRT.TabIndex = 140;
            this.lbADRT.Text = "Adjust at Rate:";
            this.lbADRT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbADSTP
            // 
            this.lbADSTP.Location = new System.Drawing.Point(5, 89);
            this.lbADSTP.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbADSTP.Name = "lbADSTP";
            this.lbADSTP.Size = new System.Drawing.Size(117, 16);
            this.lbADSTP.TabIndex = 141;
            this.lbADSTP.Text = "Adjust Steps:";
            this.lbADSTP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDWN);
            this.panel2.Controls.Add(this.btnAply);
            this.panel2.Controls.Add(this.btnUPL);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 563);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1031, 42);
            this.panel2.TabIndex = 84;
            // 
            // btnDWN
            // 
            this.btnDWN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDWN.Location = new System.Drawing.Point(10, 6);
            this.btnDWN.Name = "btnDWN";
            this.btnDWN.Size = new System.Drawing.Size(110, 32);
            this.btnDWN.TabIndex = 503;
            this.btnDWN.Text = "Download";
            this.btnDWN.UseVisualStyleBackColor = true;
            this.btnDWN.Click += new System.EventHandler(this.button3_Click);
            // 
            // xF3_lbQkNote
            // 
            this.xF3_lbQkNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xF3_lbQkNote.Dock = System.Windows.Forms.DockStyle.Top;
            this.xF3_lbQkNote.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.xF3_lbQkNote.Location = new System.Drawing.Point(0, 0);
            this.xF3_lbQkNote.Name = "xF3_lbQkNote";
            this.xF3_lbQkNote.Size = new System.Drawing.Size(1031, 60);
            this.xF3_lbQkNote.TabIndex = 85;
            this.xF3_lbQkNote.Text = "This is a quick tool, and it will update necessary parameters only. For more advanced feature, please select each individual instance.";
            // 
            // AG2CtrlDevice_PIRLIGHTV3_Quick
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.xF3_lbQkNote);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AG2CtrlDevice_PIRLIGHTV3_Quick";
            this.Size = new System.Drawing.Size(1031, 605);
            this.ParentChanged += new System.EventHandler(this.AG2CtrlDevice_PIRLIGHTV3_Quick_ParentChanged);
            this.gbp2_0.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ssnPIRSen)).EndInit();
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_1.PerformLayout();
            this.gbp2_2.ResumeLayout(false);
            this.gbp2_2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbp2_0;
        private System.Windows.Forms.ComboBox smpTarget;
        private System.Windows.Forms.Label lbDMTG;
        private mivanor.jalrevo.configurator.util.AGRadioButton opMotion;
        private mivanor.jalrevo.configurator.util.AGRadioButton opSmart;
        private System.Windows.Forms.Button btnUPL;
        private System.Windows.Forms.Button btnAply;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private mivanor.jalrevo.configurator.util.AGRadioButton opLight;
        private System.Windows.Forms.GroupBox gbp2_2;
        private System.Windows.Forms.Button btnGLMLX;
        private System.Windows.Forms.TextBox lmLuxnss;
        private System.Windows.Forms.Label lbLMLUX;
        private System.Windows.Forms.TextBox adjTargetLevel;
        private mivanor.jalrevo.configurator.util.AGCheckBox InstAdjOnUp;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label lbTTOFF;
        private System.Windows.Forms.TextBox ajSTP3;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox ajRate3;
        private System.Windows.Forms.TextBox toofftime;
        private System.Windows.Forms.TextBox ajSTP2;
        private mivanor.jalrevo.configurator.util.AGCheckBox InstOnOffByDim;
        private System.Windows.Forms.TextBox ajRate2;
        private System.Windows.Forms.Label lbTGLV;
        private System.Windows.Forms.TextBox ajSTP1;
        private System.Windows.Forms.TextBox ajRate1;
        private System.Windows.Forms.Label lbADRT;
        private System.Windows.Forms.Label lbADSTP;
        private System.Windows.Forms.GroupBox gbp2_1;
        private System.Windows.Forms.Label lbACBLUX;
        private System.Windows.Forms.TextBox lmPower;
        private System.Windows.Forms.Label lbHDTMER;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox holdtimer;
        private System.Windows.Forms.TextBox lgOnLv;
        private System.Windows.Forms.Label lbOnArcLv;
        private System.Windows.Forms.TextBox adjMinLv;
        private System.Windows.Forms.Label lbMINA;
        private System.Windows.Forms.Button btnGCRLX;
        private System.Windows.Forms.Label xF3_lbQkNote;
        private mivanor.jalrevo.configurator.util.AGCheckBox InstDimOffBy103;
        private System.Windows.Forms.TextBox adjTurnOnLv;
        private System.Windows.Forms.Label lbTONA;
        private System.Windows.Forms.Button btnDWN;
        private mivanor.jalrevo.configurator.util.AGRadioButton opNone;
        private System.Windows.Forms.GroupBox gbp2_3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TrackBar ssnPIRSen;
        private System.Windows.Forms.Label lbIRSSN;
        private System.Windows.Forms.Label lbIRTGLGS;
        private System.Windows.Forms.TextBox tbx02;
        private System.Windows.Forms.Button btnGTLGS;
        private System.Windows.Forms.TextBox ignoretbx01;
    }
}
