namespace mivanor.jalrevo.configurator.daliforms.gear102
{
    partial class DALI209RGB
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbp2_6 = new System.Windows.Forms.GroupBox();
            this.lbLORT = new System.Windows.Forms.Label();
            this.lgtOut = new System.Windows.Forms.TextBox();
            this.lbDEFAC = new System.Windows.Forms.Label();
            this.lbPWR = new System.Windows.Forms.Label();
            this.derFactor = new System.Windows.Forms.TextBox();
            this.pwrRatio = new System.Windows.Forms.TextBox();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.ignoreColorPicker = new mivanor.jalrevo.configurator.daliforms.gear102.subform.DALIFullColorPicker();
            this.gbp2_3 = new System.Windows.Forms.GroupBox();
            this.csAutopass = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.csAutoon = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.csCTerror = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.csXYerror = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.csRGBWAFon = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.csPCon = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.csCTon = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.csXYon = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.enColor5 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.enColor3 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.enColor4 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.enColor2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.enColor0 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.enColor1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.gbp2_4 = new System.Windows.Forms.GroupBox();
            this.tfCTava = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.tfXYava = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.lbCNNO = new System.Windows.Forms.Label();
            this.lbPRNo = new System.Windows.Forms.Label();
            this.tfRGBWAF = new System.Windows.Forms.TextBox();
            this.tfPRNO = new System.Windows.Forms.TextBox();
            this.gbp2_5 = new System.Windows.Forms.GroupBox();
            this.gfPCTread = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.gfAutoRec = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.gfAutoCal = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.gfAutoAct = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.btnSTCAL = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDWN = new System.Windows.Forms.Button();
            this.btnACCHN = new System.Windows.Forms.Button();
            this.btnUPL = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.gbp2_6.SuspendLayout();
            this.gbp2_1.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            this.gbp2_4.SuspendLayout();
            this.gbp2_5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMargin = new System.Drawing.Size(6, 6);
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.gbp2_6);
            this.panel1.Controls.Add(this.gbp2_1);
            this.panel1.Controls.Add(this.gbp2_3);
            this.panel1.Controls.Add(this.gbp2_2);
            this.panel1.Controls.Add(this.gbp2_4);
            this.panel1.Controls.Add(this.gbp2_5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 566);
            this.panel1.TabIndex = 7;
            // 
            // gbp2_6
            // 
            this.gbp2_6.Controls.Add(this.lbLORT);
            this.gbp2_6.Controls.Add(this.lgtOut);
            this.gbp2_6.Controls.Add(this.lbDEFAC);
            this.gbp2_6.Controls.Add(this.lbPWR);
            this.gbp2_6.Controls.Add(this.derFactor);
            this.gbp2_6.Controls.Add(this.pwrRatio);
            this.gbp2_6.Location = new System.Drawing.Point(493, 101);
            this.gbp2_6.Name = "gbp2_6";
            this.gbp2_6.Size = new System.Drawing.Size(484, 96);
            this.gbp2_6.TabIndex = 3;
            this.gbp2_6.TabStop = false;
            this.gbp2_6.Text = "RGBWAF Information";
            // 
            // lbLORT
            // 
            this.lbLORT.Location = new System.Drawing.Point(9, 58);
            this.lbLORT.Name = "lbLORT";
            this.lbLORT.Size = new System.Drawing.Size(120, 16);
            this.lbLORT.TabIndex = 7;
            this.lbLORT.Text = "Light Output Ratio:";
            this.lbLORT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lgtOut
            // 
            this.lgtOut.BackColor = System.Drawing.SystemColors.Window;
            this.lgtOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lgtOut.Location = new System.Drawing.Point(133, 55);
            this.lgtOut.Name = "lgtOut";
            this.lgtOut.ReadOnly = true;
            this.lgtOut.Size = new System.Drawing.Size(330, 23);
            this.lgtOut.TabIndex = 6;
            // 
            // lbDEFAC
            // 
            this.lbDEFAC.Location = new System.Drawing.Point(259, 28);
            this.lbDEFAC.Name = "lbDEFAC";
            this.lbDEFAC.Size = new System.Drawing.Size(120, 16);
            this.lbDEFAC.TabIndex = 5;
            this.lbDEFAC.Text = "Derating Factor:";
            this.lbDEFAC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPWR
            // 
            this.lbPWR.Location = new System.Drawing.Point(9, 28);
            this.lbPWR.Name = "lbPWR";
            this.lbPWR.Size = new System.Drawing.Size(120, 16);
            this.lbPWR.TabIndex = 4;
            this.lbPWR.Text = "Power Ratio:";
            this.lbPWR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // derFactor
            // 
            this.derFactor.BackColor = System.Drawing.SystemColors.Window;
            this.derFactor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.derFactor.Location = new System.Drawing.Point(383, 25);
            this.derFactor.Name = "derFactor";
            this.derFactor.ReadOnly = true;
            this.derFactor.Size = new System.Drawing.Size(79, 23);
            this.derFactor.TabIndex = 3;
            // 
            // pwrRatio
            // 
            this.pwrRatio.BackColor = System.Drawing.SystemColors.Window;
            this.pwrRatio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pwrRatio.Location = new System.Drawing.Point(133, 25);
            this.pwrRatio.Name = "pwrRatio";
            this.pwrRatio.ReadOnly = true;
            this.pwrRatio.Size = new System.Drawing.Size(79, 23);
            this.pwrRatio.TabIndex = 2;
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.ignoreColorPicker);
            this.gbp2_1.Location = new System.Drawing.Point(3, 3);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 540);
            this.gbp2_1.TabIndex = 1;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Color Editor";
            // 
            // ignoreColorPicker
            // 
            this.ignoreColorPicker.BackColor = System.Drawing.SystemColors.Window;
            this.ignoreColorPicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoreColorPicker.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.ignoreColorPicker.Location = new System.Drawing.Point(3, 19);
            this.ignoreColorPicker.Name = "ignoreColorPicker";
            this.ignoreColorPicker.Size = new System.Drawing.Size(478, 518);
            this.ignoreColorPicker.TabIndex = 35;
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.csAutopass);
            this.gbp2_3.Controls.Add(this.csAutoon);
            this.gbp2_3.Controls.Add(this.csCTerror);
            this.gbp2_3.Controls.Add(this.csXYerror);
            this.gbp2_3.Controls.Add(this.csRGBWAFon);
            this.gbp2_3.Controls.Add(this.csPCon);
            this.gbp2_3.Controls.Add(this.csCTon);
            this.gbp2_3.Controls.Add(this.csXYon);
            this.gbp2_3.Location = new System.Drawing.Point(493, 205);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new System.Drawing.Size(484, 156);
            this.gbp2_3.TabIndex = 4;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Color Status";
            // 
            // csAutopass
            // 
            this.csAutopass.EditableColor = System.Drawing.Color.LightCyan;
            this.csAutopass.LeftAlight = true;
            this.csAutopass.Location = new System.Drawing.Point(243, 118);
            this.csAutopass.Name = "csAutopass";
            this.csAutopass.ReadOnly = true;
            this.csAutopass.Size = new System.Drawing.Size(220, 20);
            this.csAutopass.TabIndex = 7;
            this.csAutopass.Text = "Auto Calibration Passed";
            this.csAutopass.TickColor = System.Drawing.SystemColors.ControlText;
            this.csAutopass.UseVisualStyleBackColor = true;
            // 
            // csAutoon
            // 
            this.csAutoon.EditableColor = System.Drawing.Color.LightCyan;
            this.csAutoon.LeftAlight = true;
            this.csAutoon.Location = new System.Drawing.Point(12, 118);
            this.csAutoon.Name = "csAutoon";
            this.csAutoon.ReadOnly = true;
            this.csAutoon.Size = new System.Drawing.Size(220, 20);
            this.csAutoon.TabIndex = 6;
            this.csAutoon.Text = "Auto Calibration On";
            this.csAutoon.TickColor = System.Drawing.SystemColors.ControlText;
            this.csAutoon.UseVisualStyleBackColor = true;
            // 
            // csCTerror
            // 
            this.csCTerror.EditableColor = System.Drawing.Color.LightCyan;
            this.csCTerror.LeftAlight = true;
            this.csCTerror.Location = new System.Drawing.Point(243, 88);
            this.csCTerror.Name = "csCTerror";
            this.csCTerror.ReadOnly = true;
            this.csCTerror.Size = new System.Drawing.Size(220, 20);
            this.csCTerror.TabIndex = 5;
            this.csCTerror.Text = "Colour Temp. Limit Error";
            this.csCTerror.TickColor = System.Drawing.SystemColors.ControlText;
            this.csCTerror.UseVisualStyleBackColor = true;
            // 
            // csXYerror
            // 
            this.csXYerror.EditableColor = System.Drawing.Color.LightCyan;
            this.csXYerror.LeftAlight = true;
            this.csXYerror.Location = new System.Drawing.Point(12, 88);
            this.csXYerror.Name = "csXYerror";
            this.csXYerror.ReadOnly = true;
            this.csXYerror.Size = new System.Drawing.Size(220, 20);
            this.csXYerror.TabIndex = 4;
            this.csXYerror.Text = "X-Y Color Range Error";
            this.csXYerror.TickColor = System.Drawing.SystemColors.ControlText;
            this.csXYerror.UseVisualStyleBackColor = true;
            // 
            // csRGBWAFon
            // 
            this.csRGBWAFon.EditableColor = System.Drawing.Color.LightCyan;
            this.csRGBWAFon.LeftAlight = true;
            this.csRGBWAFon.Location = new System.Drawing.Point(243, 58);
            this.csRGBWAFon.Name = "csRGBWAFon";
            this.csRGBWAFon.ReadOnly = true;
            this.csRGBWAFon.Size = new System.Drawing.Size(220, 20);
            this.csRGBWAFon.TabIndex = 3;
            this.csRGBWAFon.Text = "RGBWAF On";
            this.csRGBWAFon.TickColor = System.Drawing.SystemColors.ControlText;
            this.csRGBWAFon.UseVisualStyleBackColor = true;
            // 
            // csPCon
            // 
            this.csPCon.EditableColor = System.Drawing.Color.LightCyan;
            this.csPCon.LeftAlight = true;
            this.csPCon.Location = new System.Drawing.Point(12, 58);
            this.csPCon.Name = "csPCon";
            this.csPCon.ReadOnly = true;
            this.csPCon.Size = new System.Drawing.Size(220, 20);
            this.csPCon.TabIndex = 2;
            this.csPCon.Text = "Primary Color On";
            this.csPCon.TickColor = System.Drawing.SystemColors.ControlText;
            this.csPCon.UseVisualStyleBackColor = true;
            // 
            // csCTon
            // 
            this.csCTon.EditableColor = System.Drawing.Color.LightCyan;
            this.csCTon.LeftAlight = true;
            this.csCTon.Location = new System.Drawing.Point(243, 28);
            this.csCTon.Name = "csCTon";
            this.csCTon.ReadOnly = true;
            this.csCTon.Size = new System.Drawing.Size(220, 20);
            this.csCTon.TabIndex = 1;
            this.csCTon.Text = "Color Temp. On";
            this.csCTon.TickColor = System.Drawing.SystemColors.ControlText;
            this.csCTon.UseVisualStyleBackColor = true;
            // 
            // csXYon
            // 
            this.csXYon.EditableColor = System.Drawing.Color.LightCyan;
            this.csXYon.LeftAlight = true;
            this.csXYon.Location = new System.Drawing.Point(12, 28);
            this.csXYon.Name = "csXYon";
            this.csXYon.ReadOnly = true;
            this.csXYon.Size = new System.Drawing.Size(220, 20);
            this.csXYon.TabIndex = 0;
            this.csXYon.Text = "X-Y Color On";
            this.csXYon.TickColor = System.Drawing.SystemColors.ControlText;
            this.csXYon.UseVisualStyleBackColor = true;
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.enColor5);
            this.gbp2_2.Controls.Add(this.enColor3);
            this.gbp2_2.Controls.Add(this.enColor4);
            this.gbp2_2.Controls.Add(this.enColor2);
            this.gbp2_2.Controls.Add(this.enColor0);
            this.gbp2_2.Controls.Add(this.enColor1);
            this.gbp2_2.Location = new System.Drawing.Point(493, 3);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new System.Drawing.Size(484, 92);
            this.gbp2_2.TabIndex = 2;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Active/Enabled Channels";
            // 
            // enColor5
            // 
            this.enColor5.EditableColor = System.Drawing.Color.LightCyan;
            this.enColor5.LeftAlight = true;
            this.enColor5.Location = new System.Drawing.Point(312, 58);
            this.enColor5.Name = "enColor5";
            this.enColor5.ReadOnly = false;
            this.enColor5.Size = new System.Drawing.Size(99, 20);
            this.enColor5.TabIndex = 6;
            this.enColor5.Tag = "5";
            this.enColor5.Text = "Free";
            this.enColor5.TickColor = System.Drawing.SystemColors.ControlText;
            this.enColor5.UseVisualStyleBackColor = true;
            this.enColor5.CheckedChanged += new System.EventHandler(this.enColor0_CheckedChanged);
            // 
            // enColor3
            // 
            this.enColor3.EditableColor = System.Drawing.Color.LightCyan;
            this.enColor3.LeftAlight = true;
            this.enColor3.Location = new System.Drawing.Point(12, 58);
            this.enColor3.Name = "enColor3";
            this.enColor3.ReadOnly = false;
            this.enColor3.Size = new System.Drawing.Size(99, 20);
            this.enColor3.TabIndex = 4;
            this.enColor3.Tag = "3";
            this.enColor3.Text = "White";
            this.enColor3.TickColor = System.Drawing.SystemColors.ControlText;
            this.enColor3.UseVisualStyleBackColor = true;
            this.enColor3.CheckedChanged += new System.EventHandler(this.enColor0_CheckedChanged);
            // 
            // enColor4
            // 
            this.enColor4.EditableColor = System.Drawing.Color.LightCyan;
            this.enColor4.LeftAlight = true;
            this.enColor4.Location = new System.Drawing.Point(162, 58);
            this.enColor4.Name = "enColor4";
            this.enColor4.ReadOnly = false;
            this.enColor4.Size = new System.Drawing.Size(99, 20);
            this.enColor4.TabIndex = 5;
            this.enColor4.Tag = "4";
            this.enColor4.Text = "Amber";
            this.enColor4.TickColor = System.Drawing.SystemColors.ControlText;
            this.enColor4.UseVisualStyleBackColor = true;
            this.enColor4.CheckedChanged += new System.EventHandler(this.enColor0_CheckedChanged);
            // 
            // enColor2
            // 
            this.enColor2.EditableColor = System.Drawing.Color.LightCyan;
            this.enColor2.LeftAlight = true;
            this.enColor2.Location = new System.Drawing.Point(312, 28);
            this.enColor2.Name = "enColor2";
            this.enColor2.ReadOnly = false;
            this.enColor2.Size = new System.Drawing.Size(99, 20);
            this.enColor2.TabIndex = 3;
            this.enColor2.Tag = "2";
            this.enColor2.Text = "Blue";
            this.enColor2.TickColor = System.Drawing.SystemColors.ControlText;
            this.enColor2.UseVisualStyleBackColor = true;
            this.enColor2.CheckedChanged += new System.EventHandler(this.enColor0_CheckedChanged);
            // 
            // enColor0
            // 
            this.enColor0.EditableColor = System.Drawing.Color.LightCyan;
            this.enColor0.LeftAlight = true;
            this.enColor0.Location = new System.Drawing.Point(12, 28);
            this.enColor0.Name = "enColor0";
            this.enColor0.ReadOnly = false;
            this.enColor0.Size = new System.Drawing.Size(99, 20);
            this.enColor0.TabIndex = 1;
            this.enColor0.Tag = "0";
            this.enColor0.Text = "Red";
            this.enColor0.TickColor = System.Drawing.SystemColors.ControlText;
            this.enColor0.UseVisualStyleBackColor = true;
            this.enColor0.CheckedChanged += new System.EventHandler(this.enColor0_CheckedChanged);
            // 
            // enColor1
            // 
            this.enColor1.EditableColor = System.Drawing.Color.LightCyan;
            this.enColor1.LeftAlight = true;
            this.enColor1.Location = new System.Drawing.Point(162, 28);
            this.enColor1.Name = "enColor1";
            this.enColor1.ReadOnly = false;
            this.enColor1.Size = new System.Drawing.Size(99, 20);
            this.enColor1.TabIndex = 2;
            this.enColor1.Tag = "1";
            this.enColor1.Text = "Green";
            this.enColor1.TickColor = System.Drawing.SystemColors.ControlText;
            this.enColor1.UseVisualStyleBackColor = true;
            this.enColor1.CheckedChanged += new System.EventHandler(this.enColor0_CheckedChanged);
            // 
            // gbp2_4
            // 
            this.gbp2_4.Controls.Add(this.tfCTava);
            this.gbp2_4.Controls.Add(this.tfXYava);
            this.gbp2_4.Controls.Add(this.lbCNNO);
            this.gbp2_4.Controls.Add(this.lbPRNo);
            this.gbp2_4.Controls.Add(this.tfRGBWAF);
            this.gbp2_4.Controls.Add(this.tfPRNO);
            this.gbp2_4.Location = new System.Drawing.Point(493, 367);
            this.gbp2_4.Name = "gbp2_4";
            this.gbp2_4.Size = new System.Drawing.Size(484, 96);
            this.gbp2_4.TabIndex = 5;
            this.gbp2_4.TabStop = false;
            this.gbp2_4.Text = "Type Features";
            // 
            // tfCTava
            // 
            this.tfCTava.EditableColor = System.Drawing.Color.LightCyan;
            this.tfCTava.LeftAlight = true;
            this.tfCTava.Location = new System.Drawing.Point(243, 28);
            this.tfCTava.Name = "tfCTava";
            this.tfCTava.ReadOnly = true;
            this.tfCTava.Size = new System.Drawing.Size(220, 20);
            this.tfCTava.TabIndex = 7;
            this.tfCTava.Text = "Color Temperature Available";
            this.tfCTava.TickColor = System.Drawing.SystemColors.ControlText;
            this.tfCTava.UseVisualStyleBackColor = true;
            // 
            // tfXYava
            // 
            this.tfXYava.EditableColor = System.Drawing.Color.LightCyan;
            this.tfXYava.LeftAlight = true;
            this.tfXYava.Location = new System.Drawing.Point(12, 28);
            this.tfXYava.Name = "tfXYava";
            this.tfXYava.ReadOnly = true;
            this.tfXYava.Size = new System.Drawing.Size(220, 20);
            this.tfXYava.TabIndex = 6;
            this.tfXYava.Text = "X-Y Color Available";
            this.tfXYava.TickColor = System.Drawing.SystemColors.ControlText;
            this.tfXYava.UseVisualStyleBackColor = true;
            // 
            // lbCNNO
            // 
            this.lbCNNO.Location = new System.Drawing.Point(213, 58);
            this.lbCNNO.Name = "lbCNNO";
            this.lbCNNO.Size = new System.Drawing.Size(100, 16);
            this.lbCNNO.TabIndex = 5;
            this.lbCNNO.Text = "Channel No:";
            this.lbCNNO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPRNo
            // 
            this.lbPRNo.Location = new System.Drawing.Point(9, 58);
            this.lbPRNo.Name = "lbPRNo";
            this.lbPRNo.Size = new System.Drawing.Size(100, 16);
            this.lbPRNo.TabIndex = 4;
            this.lbPRNo.Text = "Primary No:";
            this.lbPRNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tfRGBWAF
            // 
            this.tfRGBWAF.BackColor = System.Drawing.SystemColors.Window;
            this.tfRGBWAF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tfRGBWAF.Location = new System.Drawing.Point(317, 56);
            this.tfRGBWAF.Name = "tfRGBWAF";
            this.tfRGBWAF.ReadOnly = true;
            this.tfRGBWAF.Size = new System.Drawing.Size(79, 23);
            this.tfRGBWAF.TabIndex = 3;
            // 
            // tfPRNO
            // 
            this.tfPRNO.BackColor = System.Drawing.SystemColors.Window;
            this.tfPRNO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tfPRNO.Location = new System.Drawing.Point(113, 56);
            this.tfPRNO.Name = "tfPRNO";
            this.tfPRNO.ReadOnly = true;
            this.tfPRNO.Size = new System.Drawing.Size(79, 23);
            this.tfPRNO.TabIndex = 2;
            // 
            // gbp2_5
            // 
            this.gbp2_5.Controls.Add(this.gfPCTread);
            this.gbp2_5.Controls.Add(this.gfAutoRec);
            this.gbp2_5.Controls.Add(this.gfAutoCal);
            this.gbp2_5.Controls.Add(this.gfAutoAct);
            this.gbp2_5.Controls.Add(this.btnSTCAL);
            this.gbp2_5.Location = new System.Drawing.Point(493, 469);
            this.gbp2_5.Name = "gbp2_5";
            this.gbp2_5.Size = new System.Drawing.Size(484, 144);
            this.gbp2_5.TabIndex = 6;
            this.gbp2_5.TabStop = false;
            this.gbp2_5.Text = "Gear Features";
            // 
            // gfPCTread
            // 
            this.gfPCTread.EditableColor = System.Drawing.Color.LightCyan;
            this.gfPCTread.LeftAlight = true;
            this.gfPCTread.Location = new System.Drawing.Point(243, 28);
            this.gfPCTread.Name = "gfPCTread";
            this.gfPCTread.ReadOnly = true;
            this.gfPCTread.Size = new System.Drawing.Size(220, 20);
            this.gfPCTread.TabIndex = 38;
            this.gfPCTread.TabStop = false;
            this.gfPCTread.Text = "Physical CT Read Only";
            this.gfPCTread.TickColor = System.Drawing.SystemColors.ControlText;
            this.gfPCTread.UseVisualStyleBackColor = true;
            // 
            // gfAutoRec
            // 
            this.gfAutoRec.EditableColor = System.Drawing.Color.LightCyan;
            this.gfAutoRec.LeftAlight = true;
            this.gfAutoRec.Location = new System.Drawing.Point(243, 58);
            this.gfAutoRec.Name = "gfAutoRec";
            this.gfAutoRec.ReadOnly = true;
            this.gfAutoRec.Size = new System.Drawing.Size(220, 20);
            this.gfAutoRec.TabIndex = 40;
            this.gfAutoRec.TabStop = false;
            this.gfAutoRec.Text = "Auto Calibration Recovery";
            this.gfAutoRec.TickColor = System.Drawing.SystemColors.ControlText;
            this.gfAutoRec.UseVisualStyleBackColor = true;
            // 
            // gfAutoCal
            // 
            this.gfAutoCal.EditableColor = System.Drawing.Color.LightCyan;
            this.gfAutoCal.LeftAlight = true;
            this.gfAutoCal.Location = new System.Drawing.Point(12, 58);
            this.gfAutoCal.Name = "gfAutoCal";
            this.gfAutoCal.ReadOnly = true;
            this.gfAutoCal.Size = new System.Drawing.Size(220, 20);
            this.gfAutoCal.TabIndex = 39;
            this.gfAutoCal.TabStop = false;
            this.gfAutoCal.Text = "Auto Calibration";
            this.gfAutoCal.TickColor = System.Drawing.SystemColors.ControlText;
            this.gfAutoCal.UseVisualStyleBackColor = true;
            // 
            // gfAutoAct
            // 
            this.gfAutoAct.EditableColor = System.Drawing.Color.LightCyan;
            this.gfAutoAct.LeftAlight = true;
            this.gfAutoAct.Location = new System.Drawing.Point(12, 28);
            this.gfAutoAct.Name = "gfAutoAct";
            this.gfAutoAct.ReadOnly = false;
            this.gfAutoAct.Size = new System.Drawing.Size(220, 20);
            this.gfAutoAct.TabIndex = 37;
            this.gfAutoAct.Text = "Auto Activation";
            this.gfAutoAct.TickColor = System.Drawing.SystemColors.ControlText;
            this.gfAutoAct.UseVisualStyleBackColor = true;
            this.gfAutoAct.CheckedChanged += new System.EventHandler(this.gfAutoAct_CheckedChanged);
            // 
            // btnSTCAL
            // 
            this.btnSTCAL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSTCAL.Location = new System.Drawing.Point(243, 99);
            this.btnSTCAL.Name = "btnSTCAL";
            this.btnSTCAL.Size = new System.Drawing.Size(168, 32);
            this.btnSTCAL.TabIndex = 37;
            this.btnSTCAL.Text = "Start Calibration";
            this.btnSTCAL.UseVisualStyleBackColor = true;
            this.btnSTCAL.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDWN);
            this.panel2.Controls.Add(this.btnACCHN);
            this.panel2.Controls.Add(this.btnUPL);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 566);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1000, 42);
            this.panel2.TabIndex = 9;
            // 
            // btnDWN
            // 
            this.btnDWN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDWN.Location = new System.Drawing.Point(10, 6);
            this.btnDWN.Name = "btnDWN";
            this.btnDWN.Size = new System.Drawing.Size(110, 32);
            this.btnDWN.TabIndex = 10;
            this.btnDWN.Text = "Download";
            this.btnDWN.UseVisualStyleBackColor = true;
            this.btnDWN.Click += new System.EventHandler(this.bGetBankCount_Click);
            // 
            // btnACCHN
            // 
            this.btnACCHN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnACCHN.Location = new System.Drawing.Point(242, 6);
            this.btnACCHN.Name = "btnACCHN";
            this.btnACCHN.Size = new System.Drawing.Size(150, 32);
            this.btnACCHN.TabIndex = 12;
            this.btnACCHN.Text = "Activate Changes";
            this.btnACCHN.UseVisualStyleBackColor = true;
            this.btnACCHN.Click += new System.EventHandler(this.bDownloadAll_Click);
            // 
            // btnUPL
            // 
            this.btnUPL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPL.Location = new System.Drawing.Point(126, 6);
            this.btnUPL.Name = "btnUPL";
            this.btnUPL.Size = new System.Drawing.Size(110, 32);
            this.btnUPL.TabIndex = 11;
            this.btnUPL.Text = "Upload";
            this.btnUPL.UseVisualStyleBackColor = true;
            this.btnUPL.Click += new System.EventHandler(this.bDownloadOne_Click);
            // 
            // DALI209RGB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "DALI209RGB";
            this.Size = new System.Drawing.Size(1000, 608);
            this.ParentChanged += new System.EventHandler(this.DALI209RGB_ParentChanged);
            this.panel1.ResumeLayout(false);
            this.gbp2_6.ResumeLayout(false);
            this.gbp2_6.PerformLayout();
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_2.ResumeLayout(false);
            this.gbp2_4.ResumeLayout(false);
            this.gbp2_4.PerformLayout();
            this.gbp2_5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnDWN;
        private System.Windows.Forms.Button btnACCHN;
        private System.Windows.Forms.Button btnUPL;
        private System.Windows.Forms.GroupBox gbp2_2;
        private System.Windows.Forms.GroupBox gbp2_3;
        private System.Windows.Forms.GroupBox gbp2_4;
        private System.Windows.Forms.Label lbCNNO;
        private System.Windows.Forms.Label lbPRNo;
        private System.Windows.Forms.TextBox tfRGBWAF;
        private System.Windows.Forms.TextBox tfPRNO;
        private System.Windows.Forms.GroupBox gbp2_5;
        private System.Windows.Forms.Button btnSTCAL;
        private System.Windows.Forms.GroupBox gbp2_1;
        private mivanor.jalrevo.configurator.daliforms.gear102.subform.DALIFullColorPicker ignoreColorPicker;
        private mivanor.jalrevo.configurator.util.AGCheckBox csXYon;
        private mivanor.jalrevo.configurator.util.AGCheckBox csCTon;
        private mivanor.jalrevo.configurator.util.AGCheckBox csAutopass;
        private mivanor.jalrevo.configurator.util.AGCheckBox csAutoon;
        private mivanor.jalrevo.configurator.util.AGCheckBox csCTerror;
        private mivanor.jalrevo.configurator.util.AGCheckBox csXYerror;
        private mivanor.jalrevo.configurator.util.AGCheckBox csRGBWAFon;
        private mivanor.jalrevo.configurator.util.AGCheckBox csPCon;
        private mivanor.jalrevo.configurator.util.AGCheckBox tfCTava;
        private mivanor.jalrevo.configurator.util.AGCheckBox tfXYava;
        private mivanor.jalrevo.configurator.util.AGCheckBox gfAutoRec;
        private mivanor.jalrevo.configurator.util.AGCheckBox gfAutoCal;
        private mivanor.jalrevo.configurator.util.AGCheckBox gfAutoAct;
        private mivanor.jalrevo.configurator.util.AGCheckBox gfPCTread;
        private mivanor.jalrevo.configurator.util.AGCheckBox enColor2;
        private mivanor.jalrevo.configurator.util.AGCheckBox enColor1;
        private mivanor.jalrevo.configurator.util.AGCheckBox enColor0;
        private mivanor.jalrevo.configurator.util.AGCheckBox enColor5;
        private mivanor.jalrevo.configurator.util.AGCheckBox enColor3;
        private mivanor.jalrevo.configurator.util.AGCheckBox enColor4;
        private System.Windows.Forms.GroupBox gbp2_6;
        private System.Windows.Forms.Label lbDEFAC;
        private System.Windows.Forms.Label lbPWR;
        private System.Windows.Forms.TextBox derFactor;
        private System.Windows.Forms.TextBox pwrRatio;
        private System.Windows.Forms.Label lbLORT;
        private System.Windows.Forms.TextBox lgtOut;
    }
}
