#define DALI103Enable
#define MivanorDeBug

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.configurator.daliforms.control103.subform;

#if DALI103Enable
namespace mivanor.jalrevo.configurator.daliforms.control103
{
    /// <summary>
    /// DALI Type 103 Instance Control Form
    /// User control for configuring a DALI 103 instance.
    /// </summary>
    public partial class DALI103InstanceBasic : UserControl, LanguagChangable
    {
        #region Initialization

        private void InitializeComponent()
        {
            gbp2_2 = new GroupBox();
            btnUPLADV = new Button();
            btnCANOHT = new Button();
            btnDSB = new Button();
            btnENB = new Button();
            InstEnable = new AGCheckBox();
            InstError = new AGCheckBox();
            gbp2_3 = new GroupBox();
            disValue = new Label();
            btnLDVL = new Button();
            lbEVTSC = new Label();
            lbTYPE = new Label();
            InstScheme = new ComboBox();
            btnUPL = new Button();
            lbRES = new Label();
            btnDWN = new Button();
            lbGRPS = new Label();
            InstValue = new TextBox();
            lbVALS = new Label();
            InstRest = new TextBox();
            lbName = new Label();
            InstGroup2 = new ComboBox();
            InstName = new TextBox();
            InstGroup1 = new ComboBox();
            InstType = new TextBox();
            InstGroup0 = new ComboBox();
            TPVer = new TextBox();
            gbp2_1 = new GroupBox();
            instFea = new ListView();
            columnHeader3 = new ColumnHeader();
            columnHeader4 = new ColumnHeader();
            lbFTLST = new Label();
            panel1 = new Panel();
            gbp2_GenSenB = new GroupBox();
            gbp2_GenB4 = new GroupBox();
            GSArmTypL3 = new AGRadioButton();
            GSArmTypH3 = new AGRadioButton();
            lbGSAHY4 = new Label();
            GSArmHys3 = new TextBox();
            lbGSABL4 = new Label();
            GSArmVale3 = new TextBox();
            lbGSATP4 = new Label();
            GSArmAct3 = new AGCheckBox();
            lbGSAACT4 = new Label();
            gbp2_GenB3 = new GroupBox();
            GSArmTypL2 = new AGRadioButton();
            GSArmTypH2 = new AGRadioButton();
            lbGSAHY3 = new Label();
            GSArmHys2 = new TextBox();
            lbGSABL3 = new Label();
            GSArmVale2 = new TextBox();
            lbGSATP3 = new Label();
            GSArmAct2 = new AGCheckBox();
            lbGSAACT3 = new Label();
            gbp2_GenB2 = new GroupBox();
            GSArmTypL1 = new AGRadioButton();
            GSArmTypH1 = new AGRadioButton();
            lbGSAHY2 = new Label();
            GSArmHys1 = new TextBox();
            lbGSABL2 = new Label();
            GSArmVale1 = new TextBox();
            lbGSATP2 = new Label();
            GSArmAct1 = new AGCheckBox();
            lbGSAACT2 = new Label();
            gbp2_GenB1 = new GroupBox();
            GSArmTypL0 = new AGRadioButton();
            GSArmTypH0 = new AGRadioButton();
            lbGSAHY1 = new Label();
            GSArmHys0 = new TextBox();
            lbGSABL1 = new Label();
            GSArmVale0 = new TextBox();
            lbGSATP1 = new Label();
            GSArmAct0 = new AGCheckBox();
            lbGSAACT1 = new Label();
            gbp2_GenSenA = new GroupBox();
            gbp2_GenA1 = new GroupBox();
            lbGSP10oX = new Label();
            GSValSigned = new AGCheckBox();
            lbGSVAL1 = new Label();
            GSMeaUnitExt = new TextBox();
            GSMeaNameExt = new TextBox();
            GSMeaMin = new TextBox();
            GSMeaMax = new TextBox();
            lbGSMMXI = new Label();
            GSMagMin = new TextBox();
            GSMagMax = new TextBox();
            GSMagVal = new TextBox();
            lbGSMAGN = new Label();
            GSMeaUnit = new TextBox();
            lbGSName = new Label();
            GSMeaName = new TextBox();
            lbGSUNIT = new Label();
            gbp2_GenA3 = new GroupBox();
            lbGSALRPTIME = new Label();
            GSAlarmReport = new TextBox();
            label56 = new Label();
            lbGSDDTime = new Label();
            lbGSHYSMIN = new Label();
            GSDeadTime = new TextBox();
            GSHysMin = new TextBox();
            label38 = new Label();
            label39 = new Label();
            lbGSHYS = new Label();
            lbGSRPTime = new Label();
            GSHysteresis = new TextBox();
            GSReportTime = new TextBox();
            label44 = new Label();
            gbp2_GenA2 = new GroupBox();
            GSBit8 = new AGCheckBox();
            GSBit7 = new AGCheckBox();
            gbp2_GenAlarm3 = new Label();
            GSBit6 = new AGCheckBox();
            GSBit5 = new AGCheckBox();
            gbp2_GenAlarm2 = new Label();
            GSBit4 = new AGCheckBox();
            GSBit3 = new AGCheckBox();
            gbp2_GenAlarm1 = new Label();
            GSBit2 = new AGCheckBox();
            GSBit1 = new AGCheckBox();
            gbp2_GenAlarm0 = new Label();
            GSBit0 = new AGCheckBox();
            gbp2_Cols = new GroupBox();
            gbp2_Cols4 = new GroupBox();
            textBox20 = new TextBox();
            label26 = new Label();
            textBox21 = new TextBox();
            textBox22 = new TextBox();
            label28 = new Label();
            gbp2_Cols3 = new GroupBox();
            label15 = new Label();
            label14 = new Label();
            textBox11 = new TextBox();
            textBox12 = new TextBox();
            textBox13 = new TextBox();
            label13 = new Label();
            textBox6 = new TextBox();
            textBox7 = new TextBox();
            textBox10 = new TextBox();
            textBox9 = new TextBox();
            label11 = new Label();
            textBox5 = new TextBox();
            label17 = new Label();
            textBox8 = new TextBox();
            label21 = new Label();
            gbp2_Cols2 = new GroupBox();
            label1 = new Label();
            label2 = new Label();
            textBox3 = new TextBox();
            textBox4 = new TextBox();
            label4 = new Label();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            textBox14 = new TextBox();
            textBox15 = new TextBox();
            label10 = new Label();
            gbp2_Cols1 = new GroupBox();
            agCheckBox1 = new AGCheckBox();
            gbp3_Feedbacka = new GroupBox();
            ignoreFeedbackCtrla = new FeedbackActionControls();
            gbp3_Feedbackb = new GroupBox();
            ignoreFeedbackCtrlb = new FeedbackCapabilityControls();
            gbp2_Button2 = new GroupBox();
            lbPMDDCTM = new Label();
            textBox1 = new TextBox();
            lbPMLSTM = new Label();
            textBox2 = new TextBox();
            label46 = new Label();
            label45 = new Label();
            label47 = new Label();
            label49 = new Label();
            label50 = new Label();
            lbPPDSTM = new Label();
            pbtnStuck = new ComboBox();
            label52 = new Label();
            lbPPDCTM = new Label();
            pbtnDoubClick = new ComboBox();
            lbPPDW3 = new Label();
            lbPRUP2 = new Label();
            lbPPDW2 = new Label();
            label75 = new Label();
            label76 = new Label();
            label77 = new Label();
            label78 = new Label();
            label81 = new Label();
            label82 = new Label();
            label83 = new Label();
            lbPRUP = new Label();
            label85 = new Label();
            label86 = new Label();
            label87 = new Label();
            label88 = new Label();
            label59 = new Label();
            lbPLPRTM = new Label();
            lbPSHCTM = new Label();
            label92 = new Label();
            lnPCPD = new Label();
            label94 = new Label();
            label95 = new Label();
            pbtnShortClick = new ComboBox();
            lbPPDW = new Label();
            pbtnLongRepeat = new ComboBox();
            gbp2_Gen = new GroupBox();
            genFilter = new TextBox();
            lbEVFL = new Label();
            gbp2_Occ = new GroupBox();
            OCPcatching = new AGCheckBox();
            gbp2_Occ_2 = new GroupBox();
            OCPsupportSensitive = new AGCheckBox();
            OCPsupportRange = new AGCheckBox();
            gbp2_Occ_3 = new GroupBox();
            OCPdetSensitive = new TextBox();
            lbSENS = new Label();
            OCPdetRange = new TextBox();
            lbDETG = new Label();
            lbHLDTM = new Label();
            label30 = new Label();
            OCPdeadTimer = new TextBox();
            lbRPTME = new Label();
            lbDEDTM = new Label();
            OCPholdTimer = new TextBox();
            OCPreportTimer = new TextBox();
            label33 = new Label();
            label34 = new Label();
            gbp2_Occ_1 = new GroupBox();
            OCPnoMove = new AGCheckBox();
            OCPmovement = new AGCheckBox();
            OCPrepeat = new AGCheckBox();
            OCPvacant = new AGCheckBox();
            OCPoccupied = new AGCheckBox();
            gbp2_Button = new GroupBox();
            gbp2_Button_2 = new GroupBox();
            label41 = new Label();
            lbDBMIN = new Label();
            BTNdoubleTimerMin = new TextBox();
            lbSTMIN = new Label();
            BTNshortTimerMin = new TextBox();
            label40 = new Label();
            lbSHRTM = new Label();
            label3 = new Label();
            label9 = new Label();
            BTNrepeatTimer = new TextBox();
            BTNdoubleTimer = new TextBox();
            lbDBLTM = new Label();
            lbSTKTM = new Label();
            lbRPTM = new Label();
            BTNshortTimer = new TextBox();
            BTNstuckTimer = new TextBox();
            label5 = new Label();
            label12 = new Label();
            gbp2_Button_1 = new GroupBox();
            BTNstuck = new AGCheckBox();
            BTNstop = new AGCheckBox();
            BTNrepeat = new AGCheckBox();
            BTNstart = new AGCheckBox();
            BTNdouble = new AGCheckBox();
            BTNshort = new AGCheckBox();
            BTNpressed = new AGCheckBox();
            BTNreleased = new AGCheckBox();
            gbp2_Light = new GroupBox();
            gbp2_Light_2 = new GroupBox();
            lbLDDTM = new Label();
            lbLHYSMIN = new Label();
            LTHdeadtimer = new TextBox();
            LTHhytmin = new TextBox();
            label24 = new Label();
            label23 = new Label();
            lbLHYSTM = new Label();
            lbLRPTM = new Label();
            LTHhyteresis = new TextBox();
            LTHreporttimer = new TextBox();
            label20 = new Label();
            gbp2_Light_1 = new GroupBox();
            LTHillu = new AGCheckBox();
            gbp2_Abs = new GroupBox();
            gbp2_Abs_2 = new GroupBox();
            ABSswitch = new AGCheckBox();
            ABSdeadTimer = new TextBox();
            ABSreportTimer = new TextBox();
            label18 = new Label();
            lbARPTM = new Label();
            label16 = new Label();
            lbADDTM = new Label();
            gbp2_Abs_1 = new GroupBox();
            ABSposition = new AGCheckBox();
            panel2 = new Panel();

            this.gbp2_2.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.gbp2_1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbp2_GenSenB.SuspendLayout();
            this.gbp2_GenB4.SuspendLayout();
            this.gbp2_GenB3.SuspendLayout();
            this.gbp2_GenB2.SuspendLayout();
            this.gbp2_GenB1.SuspendLayout();
            this.gbp2_GenSenA.SuspendLayout();
            this.gbp2_GenA1.SuspendLayout();
            this.gbp2_GenA3.SuspendLayout();
            this.gbp2_GenA2.SuspendLayout();
            this.gbp2_Cols.SuspendLayout();
            this.gbp2_Cols4.SuspendLayout();
            this.gbp2_Cols3.SuspendLayout();
            this.gbp2_Cols2.SuspendLayout();
            this.gbp2_Cols1.SuspendLayout();
            this.gbp3_Feedbacka.SuspendLayout();
            this.gbp3_Feedbackb.SuspendLayout();
            this.gbp2_Button2.SuspendLayout();
            this.gbp2_Gen.SuspendLayout();
            this.gbp2_Occ.SuspendLayout();
            this.gbp2_Occ_2.SuspendLayout();
            this.gbp2_Occ_3.SuspendLayout();
            this.gbp2_Occ_1.SuspendLayout();
            this.gbp2_Button.SuspendLayout();
            this.gbp2_Button_2.SuspendLayout();
            this.gbp2_Button_1.SuspendLayout();
            this.gbp2_Light.SuspendLayout();
            this.gbp2_Light_2.SuspendLayout();
            this.gbp2_Light_1.SuspendLayout();
            this.gbp2_Abs.SuspendLayout();
            this.gbp2_Abs_2.SuspendLayout();
            this.gbp2_Abs_1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();

            #region Initialize

            this.btnLDVL.FlatStyle = FlatStyle.Flat;
            this.btnLDVL.Location = new System.Drawing.Point(365, 115);
            this.btnLDVL.Name = "btnLDVL";
            this.btnLDVL.Size = new System.Drawing.Size(110, 32);
            this.btnLDVL.TabIndex = 20;
            this.btnLDVL.Text = "Load Value";
            this.btnLDVL.UseVisualStyleBackColor = true;
            this.btnLDVL.Click += new System.EventHandler(this.button20_Click);

            this.lbEVTSC.Location = new System.Drawing.Point(10, 58);
            this.lbEVTSC.Name = "lbEVTSC";
            this.lbEVTSC.Size = new System.Drawing.Size(104, 16);
            this.lbEVTSC.TabIndex = 32;
            this.lbEVTSC.Text = "Event Scheme:";
            this.lbEVTSC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.lbTYPE.Location = new System.Drawing.Point(10, 58);
            this.lbTYPE.Name = "lbTYPE";
            this.lbTYPE.Size = new System.Drawing.Size(104, 16);
            this.lbTYPE.TabIndex = 34;
            this.lbTYPE.Text = "Type:";
            this.lbTYPE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.InstScheme.BackColor = System.Drawing.Color.LightCyan;
            this.InstScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InstScheme.FlatStyle = FlatStyle.Popup;
            this.InstScheme.FormattingEnabled = true;
            this.InstScheme.Items.AddRange(new object[] {
"0-Type&Inst.",
"1-Addr&Type",
"2-Addr&Inst",
"3-Device Group&Type",
"4-1st Group&Type"});
            this.InstScheme.Location = new System.Drawing.Point(120, 55);
            this.InstScheme.Name = "InstScheme";
            this.InstScheme.Size = new System.Drawing.Size(355, 24);
            this.InstScheme.TabIndex = 4;
            this.InstScheme.SelectedIndexChanged += new System.EventHandler(this.InstScheme_SelectedIndexChanged);

            this.btnUPL.FlatStyle = FlatStyle.Flat;
            this.btnUPL.Location = new System.Drawing.Point(126, 6);
            this.btnUPL.Name = "btnUPL";
            this.btnUPL.Size = new System.Drawing.Size(110, 32);
            this.btnUPL.TabIndex = 48;
            this.btnUPL.Text = "Upload";
            this.btnUPL.UseVisualStyleBackColor = true;
            this.btnUPL.Click += new System.EventHandler(this.button4_Click);

            this.lbRES.Location = new System.Drawing.Point(314, 88);
            this.lbRES.Name = "lbRES";
            this.lbRES.Size = new System.Drawing.Size(104, 16);
            this.lbRES.TabIndex = 35;
            this.lbRES.Text = "Resolution:";
            this.lbRES.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.btnDWN.FlatStyle = FlatStyle.Flat;
            this.btnDWN.Location = new System.Drawing.Point(10, 6);
            this.btnDWN.Name = "btnDWN";
            this.btnDWN.Size = new System.Drawing.Size(110, 32);
            this.btnDWN.TabIndex = 47;
            this.btnDWN.Text = "Download";
            this.btnDWN.UseVisualStyleBackColor = true;
            this.btnDWN.Click += new System.EventHandler(this.button3_Click);

            this.lbGRPS.Location = new System.Drawing.Point(10, 28);
            this.lbGRPS.Name = "lbGRPS";
            this.lbGRPS.Size = new System.Drawing.Size(104, 16);
            this.lbGRPS.TabIndex = 31;
            this.lbGRPS.Text = "Groups:";
            this.lbGRPS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.InstValue.BackColor = System.Drawing.SystemColors.Window;
            this.InstValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InstValue.Location = new System.Drawing.Point(120, 86);
            this.InstValue.Name = "InstValue";
            this.InstValue.ReadOnly = true;
            this.InstValue.Size = new System.Drawing.Size(188, 23);
            this.InstValue.TabIndex = 5;

            this.lbVALS.Location = new System.Drawing.Point(10, 88);
            this.lbVALS.Name = "lbVALS";
            this.lbVALS.Size = new System.Drawing.Size(104, 16);
            this.lbVALS.TabIndex = 36;
            this.lbVALS.Text = "Value:";
            this.lbVALS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.InstRest.BackColor = System.Drawing.SystemColors.Window;
            this.InstRest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InstRest.Location = new System.Drawing.Point(424, 86);
            this.InstRest.Name = "InstRest";
            this.InstRest.ReadOnly = true;
            this.InstRest.Size = new System.Drawing.Size(51, 23);
            this.InstRest.TabIndex = 6;

            this.lbName.Location = new System.Drawing.Point(10, 28);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(104, 16);
            this.lbName.TabIndex = 29;
            this.lbName.Text = "Name:";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.InstGroup2.BackColor = System.Drawing.Color.LightCyan;
            this.InstGroup2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InstGroup2.FlatStyle = FlatStyle.Popup;
            this.InstGroup2.FormattingEnabled = true;
            this.InstGroup2.Location = new System.Drawing.Point(385, 25);
            this.InstGroup2.Name = "InstGroup2";
            this.InstGroup2.Size = new System.Drawing.Size(90, 24);
            this.InstGroup2.TabIndex = 3;
            this.InstGroup2.SelectedIndexChanged += new System.EventHandler(this.InstGroup2_SelectedIndexChanged);

            this.InstName.BackColor = System.Drawing.Color.LightCyan;
            this.InstName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InstName.Location = new System.Drawing.Point(120, 26);
            this.InstName.Name = "InstName";
            this.InstName.Size = new System.Drawing.Size(314, 23);
            this.InstName.TabIndex = 1;
            this.InstName.TextChanged += new System.EventHandler(this.InstName_TextChanged);

            this.InstGroup1.BackColor = System.Drawing.Color.LightCyan;
            this.InstGroup1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InstGroup1.FlatStyle = FlatStyle.Popup;
            this.InstGroup1.FormattingEnabled = true;
            this.InstGroup1.Location = new System.Drawing.Point(250, 25);
            this.InstGroup1.Name = "InstGroup1";
            this.InstGroup1.Size = new System.Drawing.Size(90, 24);
            this.InstGroup1.TabIndex = 2;
            this.InstGroup1.SelectedIndexChanged += new System.EventHandler(this.InstGroup1_SelectedIndexChanged);

            this.InstType.BackColor = System.Drawing.SystemColors.Window;
            this.InstType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InstType.Location = new System.Drawing.Point(120, 56);
            this.InstType.Name = "InstType";
            this.InstType.ReadOnly = true;
            this.InstType.Size = new System.Drawing.Size(250, 23);
            this.InstType.TabIndex = 2;

            this.InstGroup0.BackColor = System.Drawing.Color.LightCyan;
            this.InstGroup0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InstGroup0.FlatStyle = FlatStyle.Popup;
            this.InstGroup0.FormattingEnabled = true;
            this.InstGroup0.Location = new System.Drawing.Point(120, 25);
            this.InstGroup0.Name = "InstGroup0";
            this.InstGroup0.Size = new System.Drawing.Size(90, 24);
            this.InstGroup0.TabIndex = 1;
            this.InstGroup0.SelectedIndexChanged += new System.EventHandler(this.InstGroup0_SelectedIndexChanged);

            this.TPVer.BackColor = System.Drawing.SystemColors.Window;
            this.TPVer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TPVer.Location = new System.Drawing.Point(374, 56);
            this.TPVer.Name = "TPVer";
            this.TPVer.ReadOnly = true;
            this.TPVer.Size = new System.Drawing.Size(60, 23);
            this.TPVer.TabIndex = 3;

            // gbp2_2 - Status group
            this.gbp2_2.Controls.Add(this.btnDSB);
            this.gbp2_2.Controls.Add(this.btnENB);
            this.gbp2_2.Controls.Add(this.InstEnable);
            this.gbp2_2.Controls.Add(this.InstError);
            this.gbp2_2.Location = new System.Drawing.Point(10, 193);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new System.Drawing.Size(484, 98);
            this.gbp2_2.TabIndex = 2;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Status";

            this.btnDSB.FlatStyle = FlatStyle.Flat;
            this.btnDSB.Location = new System.Drawing.Point(116, 57);
            this.btnDSB.Name = "btnDSB";
            this.btnDSB.Size = new System.Drawing.Size(100, 32);
            this.btnDSB.TabIndex = 4;
            this.btnDSB.Text = "Disable";
            this.btnDSB.UseVisualStyleBackColor = true;
            this.btnDSB.Click += new System.EventHandler(this.button2_Click);

            this.btnENB.FlatStyle = FlatStyle.Flat;
            this.btnENB.Location = new System.Drawing.Point(10, 57);
            this.btnENB.Name = "btnENB";
            this.btnENB.Size = new System.Drawing.Size(100, 32);
            this.btnENB.TabIndex = 3;
            this.btnENB.Text = "Enable";
            this.btnENB.UseVisualStyleBackColor = true;
            this.btnENB.Click += new System.EventHandler(this.button1_Click);

            this.InstEnable.EditableColor = System.Drawing.Color.LightCyan;
            this.InstEnable.FocusedColor = System.Drawing.Color.Transparent;
            this.InstEnable.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.InstEnable.LeftAlight = true;
            this.InstEnable.Location = new System.Drawing.Point(10, 28);
            this.InstEnable.Name = "InstEnable";
            this.InstEnable.ReadOnly = false;
            this.InstEnable.Size = new System.Drawing.Size(210, 19);
            this.InstEnable.TabIndex = 1;
            this.InstEnable.Text = "Enabled";
            this.InstEnable.TickColor = System.Drawing.SystemColors.ControlText;
            this.InstEnable.UseVisualStyleBackColor = true;
            this.InstEnable.CheckedChanged += new System.EventHandler(this.InstEnable_CheckedChanged);

            this.InstError.EditableColor = System.Drawing.SystemColors.Info;
            this.InstError.FocusedColor = System.Drawing.Color.Transparent;
            this.InstError.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.InstError.LeftAlight = true;
            this.InstError.Location = new System.Drawing.Point(239, 28);
            this.InstError.Name = "InstError";
            this.InstError.ReadOnly = true;
            this.InstError.Size = new System.Drawing.Size(210, 19);
            this.InstError.TabIndex = 2;
            this.InstError.Text = "Instance Error";
            this.InstError.TickColor = System.Drawing.SystemColors.ControlText;
            this.InstError.UseVisualStyleBackColor = true;

            // gbp2_3 - Parameters group
            this.gbp2_3.Controls.Add(this.disValue);
            this.gbp2_3.Controls.Add(this.lbGRPS);
            this.gbp2_3.Controls.Add(this.InstGroup0);
            this.gbp2_3.Controls.Add(this.InstGroup1);
            this.gbp2_3.Controls.Add(this.InstGroup2);
            this.gbp2_3.Controls.Add(this.InstRest);
            this.gbp2_3.Controls.Add(this.lbRES);
            this.gbp2_3.Controls.Add(this.btnLDVL);
            this.gbp2_3.Controls.Add(this.lbVALS);
            this.gbp2_3.Controls.Add(this.InstValue);
            this.gbp2_3.Controls.Add(this.lbEVTSC);
            this.gbp2_3.Controls.Add(this.InstScheme);
            this.gbp2_3.Location = new System.Drawing.Point(10, 297);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new System.Drawing.Size(484, 160);
            this.gbp2_3.TabIndex = 3;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Parameters";

            this.disValue.Location = new System.Drawing.Point(120, 113);
            this.disValue.Name = "disValue";
            this.disValue.Size = new System.Drawing.Size(239, 40);
            this.disValue.TabIndex = 51;
            this.disValue.Text = "0/256";

            this.btnCANOHT.FlatStyle = FlatStyle.Flat;
            this.btnCANOHT.Location = new System.Drawing.Point(231, 382);
            this.btnCANOHT.Name = "btnCANOHT";
            this.btnCANOHT.Size = new System.Drawing.Size(226, 32);
            this.btnCANOHT.TabIndex = 41;
            this.btnCANOHT.Text = "Cancel Occupation/Hold Timer\r\n";
            this.btnCANOHT.UseVisualStyleBackColor = true;
            this.btnCANOHT.Click += new System.EventHandler(this.button5_Click);

            // gbp2_1 - Information group
            this.gbp2_1.Controls.Add(this.instFea);
            this.gbp2_1.Controls.Add(this.lbFTLST);
            this.gbp2_1.Controls.Add(this.lbName);
            this.gbp2_1.Controls.Add(this.InstType);
            this.gbp2_1.Controls.Add(this.InstName);
            this.gbp2_1.Controls.Add(this.TPVer);
            this.gbp2_1.Controls.Add(this.lbTYPE);
            this.gbp2_1.Location = new System.Drawing.Point(10, 14);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 173);
            this.gbp2_1.TabIndex = 1;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Information";

            this.instFea.Columns.AddRange(new ColumnHeader[] {
this.columnHeader3,
this.columnHeader4});
            this.instFea.FullRowSelect = true;
            this.instFea.HeaderStyle = ColumnHeaderStyle.None;
            this.instFea.HideSelection = false;
            this.instFea.Location = new System.Drawing.Point(120, 86);
            this.instFea.Name = "instFea";
            this.instFea.Size = new System.Drawing.Size(355, 72);
            this.instFea.TabIndex = 4;
            this.instFea.UseCompatibleStateImageBehavior = false;
            instFea.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Type";
            this.columnHeader3.Width = 291;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "";
            this.columnHeader4.Width = 58;


            this.lbFTLST.Location = new System.Drawing.Point(10, 88);
            this.lbFTLST.Name = "lbFTLST";
            this.lbFTLST.Size = new System.Drawing.Size(104, 16);
            this.lbFTLST.TabIndex = 93;
            this.lbFTLST.Text = "Features:";
            this.lbFTLST.TextAlign = System.Drawing.ContentAlignment.MiddleRight;


            #endregion Initialize

            #region Panel and Groups

            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.gbp2_GenSenB);
            this.panel1.Controls.Add(this.gbp2_GenSenA);
            this.panel1.Controls.Add(this.gbp2_Cols);
            this.panel1.Controls.Add(this.gbp3_Feedbacka);
            this.panel1.Controls.Add(this.gbp3_Feedbackb);
            this.panel1.Controls.Add(this.gbp2_Button2);
            this.panel1.Controls.Add(this.gbp2_Gen);
            this.panel1.Controls.Add(this.gbp2_Occ);
            this.panel1.Controls.Add(this.gbp2_Button);
            this.panel1.Controls.Add(this.gbp2_Light);
            this.panel1.Controls.Add(this.gbp2_Abs);
            this.panel1.Controls.Add(this.gbp2_1);
            this.panel1.Controls.Add(this.gbp2_2);
            this.panel1.Controls.Add(this.gbp2_3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1194, 717);
            this.panel1.TabIndex = 96;

            #endregion Panel and Groups

            #region gbp2_GenSenB

            this.gbp2_GenSenB.Controls.Add(this.gbp2_GenB4);
            this.gbp2_GenSenB.Controls.Add(this.gbp2_GenB3);
            this.gbp2_GenSenB.Controls.Add(this.gbp2_GenB2);
            this.gbp2_GenSenB.Controls.Add(this.gbp2_GenB1);
            this.gbp2_GenSenB.Location = new System.Drawing.Point(994, 952);
            this.gbp2_GenSenB.Name = "gbp2_GenSenB";
            this.gbp2_GenSenB.Size = new System.Drawing.Size(484, 520);
            this.gbp2_GenSenB.TabIndex = 107;
            this.gbp2_GenSenB.TabStop = false;
            this.gbp2_GenSenB.Text = "General Sensor - Alarms";
            this.gbp2_GenSenB.Visible = false;

            #region gbp2_GenB4

            this.gbp2_GenB4.Controls.Add(this.GSArmTypL3);
            this.gbp2_GenB4.Controls.Add(this.GSArmTypH3);
            this.gbp2_GenB4.Controls.Add(this.lbGSAHY4);
            this.gbp2_GenB4.Controls.Add(this.GSArmHys3);
            this.gbp2_GenB4.Controls.Add(this.lbGSABL4);
            this.gbp2_GenB4.Controls.Add(this.GSArmVale3);
            this.gbp2_GenB4.Controls.Add(this.lbGSATP4);
            this.gbp2_GenB4.Controls.Add(this.GSArmAct3);
            this.gbp2_GenB4.Controls.Add(this.lbGSAACT4);
            this.gbp2_GenB4.Location = new System.Drawing.Point(4, 396);
            this.gbp2_GenB4.Name = "gbp2_GenB4";
            this.gbp2_GenB4.Size = new System.Drawing.Size(476, 118);
            this.gbp2_GenB4.TabIndex = 110;
            this.gbp2_GenB4.TabStop = false;
            this.gbp2_GenB4.Text = "Alarm 3";

            this.GSArmTypL3.EditableColor = System.Drawing.Color.LightCyan;
            this.GSArmTypL3.FocusedColor = System.Drawing.Color.Transparent;
            this.GSArmTypL3.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSArmTypL3.Location = new System.Drawing.Point(296, 85);
            this.GSArmTypL3.Name = "GSArmTypL3";
            this.GSArmTypL3.ReadOnly = false;
            this.GSArmTypL3.Size = new System.Drawing.Size(170, 24);
            this.GSArmTypL3.TabIndex = 111;
            this.GSArmTypL3.TabStop = true;
            this.GSArmTypL3.Tag = "-3";
            this.GSArmTypL3.Text = "Below Lower Limit";
            this.GSArmTypL3.UseVisualStyleBackColor = true;
            this.GSArmTypL3.CheckedChanged += new System.EventHandler(this.GSArmTypH0_CheckedChanged);
            // 
            // GSArmTypH3
            // 
            this.GSArmTypH3.EditableColor = System.Drawing.Color.LightCyan;
            this.GSArmTypH3.FocusedColor = System.Drawing.Color.Transparent;
            this.GSArmTypH3.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSArmTypH3.Location = new System.Drawing.Point(120, 84);
            this.GSArmTypH3.Name = "GSArmTypH3";
            this.GSArmTypH3.ReadOnly = false;
            this.GSArmTypH3.Size = new System.Drawing.Size(170, 24);
            this.GSArmTypH3.TabIndex = 110;
            this.GSArmTypH3.TabStop = true;
            this.GSArmTypH3.Tag = "3";
            this.GSArmTypH3.Text = "Over Higher Limit";
            this.GSArmTypH3.UseVisualStyleBackColor = true;
            this.GSArmTypH3.CheckedChanged += new System.EventHandler(this.GSArmTypH0_CheckedChanged);
            this.lbGSAHY4.Location = new System.Drawing.Point(242, 28);
            this.lbGSAHY4.Name = "lbGSAHY4";
            this.lbGSAHY4.Size = new System.Drawing.Size(104, 16);
            this.lbGSAHY4.TabIndex = 107;
            this.lbGSAHY4.Text = "Hyteresis:";
            this.lbGSAHY4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSArmHys3
            // 
            this.GSArmHys3.BackColor = System.Drawing.Color.LightCyan;
            this.GSArmHys3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSArmHys3.Location = new System.Drawing.Point(352, 26);
            this.GSArmHys3.Name = "GSArmHys3";
            this.GSArmHys3.Size = new System.Drawing.Size(95, 23);
            this.GSArmHys3.TabIndex = 104;
            this.GSArmHys3.Tag = "3";
            this.GSArmHys3.TextChanged += new System.EventHandler(this.GSArmHys0_TextChanged);
            // 
            // lbGSABL4
            // 
            this.lbGSABL4.Location = new System.Drawing.Point(10, 28);
            this.lbGSABL4.Name = "lbGSABL4";
            this.lbGSABL4.Size = new System.Drawing.Size(104, 16);
            this.lbGSABL4.TabIndex = 105;
            this.lbGSABL4.Text = "Value:";
            this.lbGSABL4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSArmVale3
            // 
            this.GSArmVale3.BackColor = System.Drawing.Color.LightCyan;
            this.GSArmVale3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSArmVale3.Location = new System.Drawing.Point(120, 26);
            this.GSArmVale3.Name = "GSArmVale3";
            this.GSArmVale3.Size = new System.Drawing.Size(95, 23);
            this.GSArmVale3.TabIndex = 103;
            this.GSArmVale3.Tag = "3";
            this.GSArmVale3.TextChanged += new System.EventHandler(this.GSArmVale0_TextChanged);
            // 
            // lbGSATP4
            // 
            this.lbGSATP4.Location = new System.Drawing.Point(9, 88);
            this.lbGSATP4.Name = "lbGSATP4";
            this.lbGSATP4.Size = new System.Drawing.Size(104, 16);
            this.lbGSATP4.TabIndex = 100;
            this.lbGSATP4.Text = "Alarm Type:";
            this.lbGSATP4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSArmAct3
            // 
            this.GSArmAct3.EditableColor = System.Drawing.Color.LightCyan;
            this.GSArmAct3.FocusedColor = System.Drawing.Color.Transparent;
            this.GSArmAct3.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSArmAct3.LeftAlight = true;
            this.GSArmAct3.Location = new System.Drawing.Point(120, 56);
            this.GSArmAct3.Name = "GSArmAct3";
            this.GSArmAct3.ReadOnly = true;
            this.GSArmAct3.Size = new System.Drawing.Size(147, 20);
            this.GSArmAct3.TabIndex = 99;
            this.GSArmAct3.Tag = "1000";
            this.GSArmAct3.Text = "Yes";
            this.GSArmAct3.TickColor = System.Drawing.SystemColors.ControlText;
            this.GSArmAct3.UseVisualStyleBackColor = true;
            // 
            // lbGSAACT4
            // 
            this.lbGSAACT4.Location = new System.Drawing.Point(9, 58);
            this.lbGSAACT4.Name = "lbGSAACT4";
            this.lbGSAACT4.Size = new System.Drawing.Size(104, 16);
            this.lbGSAACT4.TabIndex = 98;
            this.lbGSAACT4.Text = "Activated:";
            this.lbGSAACT4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            #endregion gbp2_GenB4

            #region gbp2_GenB3

            // 
            // gbp2_GenB3
            // 
            this.gbp2_GenB3.Controls.Add(this.GSArmTypL2);
            this.gbp2_GenB3.Controls.Add(this.GSArmTypH2);
            this.gbp2_GenB3.Controls.Add(this.lbGSAHY3);
            this.gbp2_GenB3.Controls.Add(this.GSArmHys2);
            this.gbp2_GenB3.Controls.Add(this.lbGSABL3);
            this.gbp2_GenB3.Controls.Add(this.GSArmVale2);
            this.gbp2_GenB3.Controls.Add(this.lbGSATP3);
            this.gbp2_GenB3.Controls.Add(this.GSArmAct2);
            this.gbp2_GenB3.Controls.Add(this.lbGSAACT3);
            this.gbp2_GenB3.Location = new System.Drawing.Point(4, 272);
            this.gbp2_GenB3.Name = "gbp2_GenB3";
            this.gbp2_GenB3.Size = new System.Drawing.Size(476, 118);
            this.gbp2_GenB3.TabIndex = 109;
            this.gbp2_GenB3.TabStop = false;
            this.gbp2_GenB3.Text = "Alarm 2";
            // 
            // GSArmTypL2
            // 
            this.GSArmTypL2.EditableColor = System.Drawing.Color.LightCyan;
            this.GSArmTypL2.FocusedColor = System.Drawing.Color.Transparent;
            this.GSArmTypL2.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSArmTypL2.Location = new System.Drawing.Point(296, 83);
            this.GSArmTypL2.Name = "GSArmTypL2";
            this.GSArmTypL2.ReadOnly = false;
            this.GSArmTypL2.Size = new System.Drawing.Size(170, 24);
            this.GSArmTypL2.TabIndex = 111;
            this.GSArmTypL2.TabStop = true;
            this.GSArmTypL2.Tag = "-2";
            this.GSArmTypL2.Text = "Below Lower Limit";
            this.GSArmTypL2.UseVisualStyleBackColor = true;
            this.GSArmTypL2.CheckedChanged += new System.EventHandler(this.GSArmTypH0_CheckedChanged);
            // 
            // GSArmTypH2
            // 
            this.GSArmTypH2.EditableColor = System.Drawing.Color.LightCyan;
            this.GSArmTypH2.FocusedColor = System.Drawing.Color.Transparent;
            this.GSArmTypH2.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSArmTypH2.Location = new System.Drawing.Point(120, 82);
            this.GSArmTypH2.Name = "GSArmTypH2";
            this.GSArmTypH2.ReadOnly = false;
            this.GSArmTypH2.Size = new System.Drawing.Size(170, 24);
            this.GSArmTypH2.TabIndex = 110;
            this.GSArmTypH2.TabStop = true;
            this.GSArmTypH2.Tag = "2";
            this.GSArmTypH2.Text = "Over Higher Limit";
            this.GSArmTypH2.UseVisualStyleBackColor = true;
            this.GSArmTypH2.CheckedChanged += new System.EventHandler(this.GSArmTypH0_CheckedChanged);
            // 
            // lbGSAHY3
            // 
            this.lbGSAHY3.Location = new System.Drawing.Point(242, 28);
            this.lbGSAHY3.Name = "lbGSAHY3";
            this.lbGSAHY3.Size = new System.Drawing.Size(104, 16);
            this.lbGSAHY3.TabIndex = 107;
            this.lbGSAHY3.Text = "Hyteresis:";
            this.lbGSAHY3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSArmHys2
            // 
            this.GSArmHys2.BackColor = System.Drawing.Color.LightCyan;
            this.GSArmHys2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSArmHys2.Location = new System.Drawing.Point(352, 26);
            this.GSArmHys2.Name = "GSArmHys2";
            this.GSArmHys2.Size = new System.Drawing.Size(95, 23);
            this.GSArmHys2.TabIndex = 104;
            this.GSArmHys2.Tag = "2";
            this.GSArmHys2.TextChanged += new System.EventHandler(this.GSArmHys0_TextChanged);
            // 
            // lbGSABL3
            // 
            this.lbGSABL3.Location = new System.Drawing.Point(10, 28);
            this.lbGSABL3.Name = "lbGSABL3";
            this.lbGSABL3.Size = new System.Drawing.Size(104, 16);
            this.lbGSABL3.TabIndex = 105;
            this.lbGSABL3.Text = "Value:";
            this.lbGSABL3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSArmVale2
            // 
            this.GSArmVale2.BackColor = System.Drawing.Color.LightCyan;
            this.GSArmVale2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSArmVale2.Location = new System.Drawing.Point(120, 26);
            this.GSArmVale2.Name = "GSArmVale2";
            this.GSArmVale2.Size = new System.Drawing.Size(95, 23);
            this.GSArmVale2.TabIndex = 103;
            this.GSArmVale2.Tag = "2";
            this.GSArmVale2.TextChanged += new System.EventHandler(this.GSArmVale0_TextChanged);
            // 
            // lbGSATP3
            // 
            this.lbGSATP3.Location = new System.Drawing.Point(9, 88);
            this.lbGSATP3.Name = "lbGSATP3";
            this.lbGSATP3.Size = new System.Drawing.Size(104, 16);
            this.lbGSATP3.TabIndex = 100;
            this.lbGSATP3.Text = "Alarm Type:";
            this.lbGSATP3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSArmAct2
            // 
            this.GSArmAct2.EditableColor = System.Drawing.Color.LightCyan;
            this.GSArmAct2.FocusedColor = System.Drawing.Color.Transparent;
            this.GSArmAct2.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSArmAct2.LeftAlight = true;
            this.GSArmAct2.Location = new System.Drawing.Point(120, 56);
            this.GSArmAct2.Name = "GSArmAct2";
            this.GSArmAct2.ReadOnly = true;
            this.GSArmAct2.Size = new System.Drawing.Size(147, 20);
            this.GSArmAct2.TabIndex = 99;
            this.GSArmAct2.Tag = "1000";
            this.GSArmAct2.Text = "Yes";
            this.GSArmAct2.TickColor = System.Drawing.SystemColors.ControlText;
            this.GSArmAct2.UseVisualStyleBackColor = true;
            // 
            // lbGSAACT3
            // 
            this.lbGSAACT3.Location = new System.Drawing.Point(9, 58);
            this.lbGSAACT3.Name = "lbGSAACT3";
            this.lbGSAACT3.Size = new System.Drawing.Size(104, 16);
            this.lbGSAACT3.TabIndex = 98;
            this.lbGSAACT3.Text = "Activated:";
            this.lbGSAACT3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            #endregion gbp2_GenB3

            #region gbp2_GenB2
            // 
            // gbp2_GenB2
            // 
            this.gbp2_GenB2.Controls.Add(this.GSArmTypL1);
            this.gbp2_GenB2.Controls.Add(this.GSArmTypH1);
            this.gbp2_GenB2.Controls.Add(this.lbGSAHY2);
            this.gbp2_GenB2.Controls.Add(this.GSArmHys1);
            this.gbp2_GenB2.Controls.Add(this.lbGSABL2);
            this.gbp2_GenB2.Controls.Add(this.GSArmVale1);
            this.gbp2_GenB2.Controls.Add(this.lbGSATP2);
            this.gbp2_GenB2.Controls.Add(this.GSArmAct1);
            this.gbp2_GenB2.Controls.Add(this.lbGSAACT2);
            this.gbp2_GenB2.Location = new System.Drawing.Point(4, 148);
            this.gbp2_GenB2.Name = "gbp2_GenB2";
            this.gbp2_GenB2.Size = new System.Drawing.Size(476, 118);
            this.gbp2_GenB2.TabIndex = 108;
            this.gbp2_GenB2.TabStop = false;
            this.gbp2_GenB2.Text = "Alarm 1";
            // 
            // GSArmTypL1
            // 
            this.GSArmTypL1.EditableColor = System.Drawing.Color.LightCyan;
            this.GSArmTypL1.FocusedColor = System.Drawing.Color.Transparent;
            this.GSArmTypL1.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSArmTypL1.Location = new System.Drawing.Point(296, 83);
            this.GSArmTypL1.Name = "GSArmTypL1";
            this.GSArmTypL1.ReadOnly = false;
            this.GSArmTypL1.Size = new System.Drawing.Size(170, 24);
            this.GSArmTypL1.TabIndex = 111;
            this.GSArmTypL1.TabStop = true;
            this.GSArmTypL1.Tag = "-1";
            this.GSArmTypL1.Text = "Below Lower Limit";
            this.GSArmTypL1.UseVisualStyleBackColor = true;
            this.GSArmTypL1.CheckedChanged += new System.EventHandler(this.GSArmTypH0_CheckedChanged);
            // 
            // GSArmTypH1
            // 
            this.GSArmTypH1.EditableColor = System.Drawing.Color.LightCyan;
            this.GSArmTypH1.FocusedColor = System.Drawing.Color.Transparent;
            this.GSArmTypH1.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSArmTypH1.Location = new System.Drawing.Point(120, 82);
            this.GSArmTypH1.Name = "GSArmTypH1";
            this.GSArmTypH1.ReadOnly = false;
            this.GSArmTypH1.Size = new System.Drawing.Size(170, 24);
            this.GSArmTypH1.TabIndex = 110;
            this.GSArmTypH1.TabStop = true;
            this.GSArmTypH1.Tag = "1";
            this.GSArmTypH1.Text = "Over Higher Limit";
            this.GSArmTypH1.UseVisualStyleBackColor = true;
            this.GSArmTypH1.CheckedChanged += new System.EventHandler(this.GSArmTypH0_CheckedChanged);
            // 
            // lbGSAHY2
            // 
            this.lbGSAHY2.Location = new System.Drawing.Point(242, 28);
            this.lbGSAHY2.Name = "lbGSAHY2";
            this.lbGSAHY2.Size = new System.Drawing.Size(104, 16);
            this.lbGSAHY2.TabIndex = 107;
            this.lbGSAHY2.Text = "Hyteresis:";
            this.lbGSAHY2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSArmHys1
            // 
            this.GSArmHys1.BackColor = System.Drawing.Color.LightCyan;
            this.GSArmHys1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSArmHys1.Location = new System.Drawing.Point(352, 26);
            this.GSArmHys1.Name = "GSArmHys1";
            this.GSArmHys1.Size = new System.Drawing.Size(95, 23);
            this.GSArmHys1.TabIndex = 104;
            this.GSArmHys1.Tag = "1";
            this.GSArmHys1.TextChanged += new System.EventHandler(this.GSArmHys0_TextChanged);
            // 
            // lbGSABL2
            // 
            this.lbGSABL2.Location = new System.Drawing.Point(10, 28);
            this.lbGSABL2.Name = "lbGSABL2";
            this.lbGSABL2.Size = new System.Drawing.Size(104, 16);
            this.lbGSABL2.TabIndex = 105;
            this.lbGSABL2.Text = "Value:";
            this.lbGSABL2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSArmVale1
            // 
            this.GSArmVale1.BackColor = System.Drawing.Color.LightCyan;
            this.GSArmVale1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSArmVale1.Location = new System.Drawing.Point(120, 26);
            this.GSArmVale1.Name = "GSArmVale1";
            this.GSArmVale1.Size = new System.Drawing.Size(95, 23);
            this.GSArmVale1.TabIndex = 103;
            this.GSArmVale1.Tag = "1";
            this.GSArmVale1.TextChanged += new System.EventHandler(this.GSArmVale0_TextChanged);
            // 
            // lbGSATP2
            // 
            this.lbGSATP2.Location = new System.Drawing.Point(9, 88);
            this.lbGSATP2.Name = "lbGSATP2";
            this.lbGSATP2.Size = new System.Drawing.Size(104, 16);
            this.lbGSATP2.TabIndex = 100;
            this.lbGSATP2.Text = "Alarm Type:";
            this.lbGSATP2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSArmAct1
            // 
            this.GSArmAct1.EditableColor = System.Drawing.Color.LightCyan;
            this.GSArmAct1.FocusedColor = System.Drawing.Color.Transparent;
            this.GSArmAct1.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSArmAct1.LeftAlight = true;
            this.GSArmAct1.Location = new System.Drawing.Point(120, 56);
            this.GSArmAct1.Name = "GSArmAct1";
            this.GSArmAct1.ReadOnly = true;
            this.GSArmAct1.Size = new System.Drawing.Size(147, 20);
            this.GSArmAct1.TabIndex = 99;
            this.GSArmAct1.Tag = "1000";
            this.GSArmAct1.Text = "Yes";
            this.GSArmAct1.TickColor = System.Drawing.SystemColors.ControlText;
            this.GSArmAct1.UseVisualStyleBackColor = true;
            // 
            // lbGSAACT2
            // 
            this.lbGSAACT2.Location = new System.Drawing.Point(9, 58);
            this.lbGSAACT2.Name = "lbGSAACT2";
            this.lbGSAACT2.Size = new System.Drawing.Size(104, 16);
            this.lbGSAACT2.TabIndex = 98;
            this.lbGSAACT2.Text = "Activated:";
            this.lbGSAACT2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            #endregion gbp2_GenB2

            #region gbp2_GenB1

            // 
            // gbp2_GenB1
            // 
            this.gbp2_GenB1.Controls.Add(this.GSArmTypL0);
            this.gbp2_GenB1.Controls.Add(this.GSArmTypH0);
            this.gbp2_GenB1.Controls.Add(this.lbGSAHY1);
            this.gbp2_GenB1.Controls.Add(this.GSArmHys0);
            this.gbp2_GenB1.Controls.Add(this.lbGSABL1);
            this.gbp2_GenB1.Controls.Add(this.GSArmVale0);
            this.gbp2_GenB1.Controls.Add(this.lbGSATP1);
            this.gbp2_GenB1.Controls.Add(this.GSArmAct0);
            this.gbp2_GenB1.Controls.Add(this.lbGSAACT1);
            this.gbp2_GenB1.Location = new System.Drawing.Point(4, 24);
            this.gbp2_GenB1.Name = "gbp2_GenB1";
            this.gbp2_GenB1.Size = new System.Drawing.Size(476, 118);
            this.gbp2_GenB1.TabIndex = 1;
            this.gbp2_GenB1.TabStop = false;
            this.gbp2_GenB1.Text = "Alarm 0";
            // 
            // GSArmTypL0
            // 
            this.GSArmTypL0.EditableColor = System.Drawing.Color.LightCyan;
            this.GSArmTypL0.FocusedColor = System.Drawing.Color.Transparent;
            this.GSArmTypL0.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSArmTypL0.Location = new System.Drawing.Point(296, 84);
            this.GSArmTypL0.Name = "GSArmTypL0";
            this.GSArmTypL0.ReadOnly = false;
            this.GSArmTypL0.Size = new System.Drawing.Size(170, 24);
            this.GSArmTypL0.TabIndex = 109;
            this.GSArmTypL0.TabStop = true;
            this.GSArmTypL0.Tag = "-0";
            this.GSArmTypL0.Text = "Below Lower Limit";
            this.GSArmTypL0.UseVisualStyleBackColor = true;
            this.GSArmTypL0.CheckedChanged += new System.EventHandler(this.GSArmTypH0_CheckedChanged);
            // 
            // GSArmTypH0
            // 
            this.GSArmTypH0.EditableColor = System.Drawing.Color.LightCyan;
            this.GSArmTypH0.FocusedColor = System.Drawing.Color.Transparent;
            this.GSArmTypH0.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSArmTypH0.Location = new System.Drawing.Point(120, 83);
            this.GSArmTypH0.Name = "GSArmTypH0";
            this.GSArmTypH0.ReadOnly = false;
            this.GSArmTypH0.Size = new System.Drawing.Size(170, 24);
            this.GSArmTypH0.TabIndex = 108;
            this.GSArmTypH0.TabStop = true;
            this.GSArmTypH0.Tag = "0";
            this.GSArmTypH0.Text = "Over Higher Limit";
            this.GSArmTypH0.UseVisualStyleBackColor = true;
            this.GSArmTypH0.CheckedChanged += new System.EventHandler(this.GSArmTypH0_CheckedChanged);
            // 
            // lbGSAHY1
            // 
            this.lbGSAHY1.Location = new System.Drawing.Point(242, 28);
            this.lbGSAHY1.Name = "lbGSAHY1";
            this.lbGSAHY1.Size = new System.Drawing.Size(104, 16);
            this.lbGSAHY1.TabIndex = 107;
            this.lbGSAHY1.Text = "Hyteresis:";
            this.lbGSAHY1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSArmHys0
            // 
            this.GSArmHys0.BackColor = System.Drawing.Color.LightCyan;
            this.GSArmHys0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSArmHys0.Location = new System.Drawing.Point(352, 26);
            this.GSArmHys0.Name = "GSArmHys0";
            this.GSArmHys0.Size = new System.Drawing.Size(95, 23);
            this.GSArmHys0.TabIndex = 104;
            this.GSArmHys0.Tag = "0";
            this.GSArmHys0.TextChanged += new System.EventHandler(this.GSArmHys0_TextChanged);
            // 
            // lbGSABL1
            // 
            this.lbGSABL1.Location = new System.Drawing.Point(10, 28);
            this.lbGSABL1.Name = "lbGSABL1";
            this.lbGSABL1.Size = new System.Drawing.Size(104, 16);
            this.lbGSABL1.TabIndex = 105;
            this.lbGSABL1.Text = "Value:";
            this.lbGSABL1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSArmVale0
            // 
            this.GSArmVale0.BackColor = System.Drawing.Color.LightCyan;
            this.GSArmVale0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSArmVale0.Location = new System.Drawing.Point(120, 26);
            this.GSArmVale0.Name = "GSArmVale0";
            this.GSArmVale0.Size = new System.Drawing.Size(95, 23);
            this.GSArmVale0.TabIndex = 103;
            this.GSArmVale0.Tag = "0";
            this.GSArmVale0.TextChanged += new System.EventHandler(this.GSArmVale0_TextChanged);
            // 
            // lbGSATP1
            // 
            this.lbGSATP1.Location = new System.Drawing.Point(9, 88);
            this.lbGSATP1.Name = "lbGSATP1";
            this.lbGSATP1.Size = new System.Drawing.Size(104, 16);
            this.lbGSATP1.TabIndex = 100;
            this.lbGSATP1.Text = "Alarm Type:";
            this.lbGSATP1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSArmAct0
            // 
            this.GSArmAct0.EditableColor = System.Drawing.Color.LightCyan;
            this.GSArmAct0.FocusedColor = System.Drawing.Color.Transparent;
            this.GSArmAct0.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSArmAct0.LeftAlight = true;
            this.GSArmAct0.Location = new System.Drawing.Point(120, 56);
            this.GSArmAct0.Name = "GSArmAct0";
            this.GSArmAct0.ReadOnly = true;
            this.GSArmAct0.Size = new System.Drawing.Size(147, 20);
            this.GSArmAct0.TabIndex = 99;
            this.GSArmAct0.Tag = "1000";
            this.GSArmAct0.Text = "Yes";
            this.GSArmAct0.TickColor = System.Drawing.SystemColors.ControlText;
            this.GSArmAct0.UseVisualStyleBackColor = true;
            // 
            // lbGSAACT1
            // 
            this.lbGSAACT1.Location = new System.Drawing.Point(9, 58);
            this.lbGSAACT1.Name = "lbGSAACT1";
            this.lbGSAACT1.Size = new System.Drawing.Size(104, 16);
            this.lbGSAACT1.TabIndex = 98;
            this.lbGSAACT1.Text = "Activated:";
            this.lbGSAACT1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            #endregion gbp2_GenB1

            #endregion gbp2_GenSenB

            #region gbp2_GenSenA

            this.gbp2_GenSenA.Controls.Add(this.gbp2_GenA1);
            this.gbp2_GenSenA.Controls.Add(this.gbp2_GenA3);
            this.gbp2_GenSenA.Controls.Add(this.gbp2_GenA2);
            this.gbp2_GenSenA.Location = new System.Drawing.Point(504, 952);
            this.gbp2_GenSenA.Name = "gbp2_GenSenA";
            this.gbp2_GenSenA.Size = new System.Drawing.Size(484, 520);
            this.gbp2_GenSenA.TabIndex = 106;
            this.gbp2_GenSenA.TabStop = false;
            this.gbp2_GenSenA.Text = "General Sensor";
            this.gbp2_GenSenA.Visible = false;

            #region gbp2_GenA1

            // 
            // gbp2_GenA1
            // 
            this.gbp2_GenA1.Controls.Add(this.lbGSP10oX);
            this.gbp2_GenA1.Controls.Add(this.GSValSigned);
            this.gbp2_GenA1.Controls.Add(this.lbGSVAL1);
            this.gbp2_GenA1.Controls.Add(this.GSMeaUnitExt);
            this.gbp2_GenA1.Controls.Add(this.GSMeaNameExt);
            this.gbp2_GenA1.Controls.Add(this.GSMeaMin);
            this.gbp2_GenA1.Controls.Add(this.GSMeaMax);
            this.gbp2_GenA1.Controls.Add(this.lbGSMMXI);
            this.gbp2_GenA1.Controls.Add(this.GSMagMin);
            this.gbp2_GenA1.Controls.Add(this.GSMagMax);
            this.gbp2_GenA1.Controls.Add(this.GSMagVal);
            this.gbp2_GenA1.Controls.Add(this.lbGSMAGN);
            this.gbp2_GenA1.Controls.Add(this.GSMeaUnit);
            this.gbp2_GenA1.Controls.Add(this.lbGSName);
            this.gbp2_GenA1.Controls.Add(this.GSMeaName);
            this.gbp2_GenA1.Controls.Add(this.lbGSUNIT);
            this.gbp2_GenA1.Location = new System.Drawing.Point(4, 24);
            this.gbp2_GenA1.Name = "gbp2_GenA1";
            this.gbp2_GenA1.Size = new System.Drawing.Size(476, 181);
            this.gbp2_GenA1.TabIndex = 93;
            this.gbp2_GenA1.TabStop = false;
            this.gbp2_GenA1.Text = "Measurement Information";
            // 
            // lbGSP10oX
            // 
            this.lbGSP10oX.Location = new System.Drawing.Point(318, 91);
            this.lbGSP10oX.Name = "lbGSP10oX";
            this.lbGSP10oX.Size = new System.Drawing.Size(152, 16);
            this.lbGSP10oX.TabIndex = 108;
            this.lbGSP10oX.Text = "(Power 10 of x)";
            this.lbGSP10oX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GSValSigned
            // 
            this.GSValSigned.EditableColor = System.Drawing.Color.LightCyan;
            this.GSValSigned.FocusedColor = System.Drawing.Color.Transparent;
            this.GSValSigned.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSValSigned.LeftAlight = true;
            this.GSValSigned.Location = new System.Drawing.Point(120, 147);
            this.GSValSigned.Name = "GSValSigned";
            this.GSValSigned.ReadOnly = true;
            this.GSValSigned.Size = new System.Drawing.Size(147, 20);
            this.GSValSigned.TabIndex = 107;
            this.GSValSigned.Tag = "1000";
            this.GSValSigned.Text = "Signed values";
            this.GSValSigned.TickColor = System.Drawing.SystemColors.ControlText;
            this.GSValSigned.UseVisualStyleBackColor = true;
            // 
            // lbGSVAL1
            // 
            this.lbGSVAL1.Location = new System.Drawing.Point(9, 149);
            this.lbGSVAL1.Name = "lbGSVAL1";
            this.lbGSVAL1.Size = new System.Drawing.Size(104, 16);
            this.lbGSVAL1.TabIndex = 106;
            this.lbGSVAL1.Text = "Value:";
            this.lbGSVAL1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSMeaUnitExt
            // 
            this.GSMeaUnitExt.BackColor = System.Drawing.SystemColors.Window;
            this.GSMeaUnitExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSMeaUnitExt.Location = new System.Drawing.Point(378, 56);
            this.GSMeaUnitExt.Name = "GSMeaUnitExt";
            this.GSMeaUnitExt.ReadOnly = true;
            this.GSMeaUnitExt.Size = new System.Drawing.Size(92, 23);
            this.GSMeaUnitExt.TabIndex = 105;
            // 
            // GSMeaNameExt
            // 
            this.GSMeaNameExt.BackColor = System.Drawing.SystemColors.Window;
            this.GSMeaNameExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSMeaNameExt.Location = new System.Drawing.Point(378, 26);
            this.GSMeaNameExt.Name = "GSMeaNameExt";
            this.GSMeaNameExt.ReadOnly = true;
            this.GSMeaNameExt.Size = new System.Drawing.Size(92, 23);
            this.GSMeaNameExt.TabIndex = 104;
            // 
            // GSMeaMin
            // 
            this.GSMeaMin.BackColor = System.Drawing.SystemColors.Window;
            this.GSMeaMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSMeaMin.Location = new System.Drawing.Point(252, 116);
            this.GSMeaMin.Name = "GSMeaMin";
            this.GSMeaMin.ReadOnly = true;
            this.GSMeaMin.Size = new System.Drawing.Size(120, 23);
            this.GSMeaMin.TabIndex = 103;
            // 
            // GSMeaMax
            // 
            this.GSMeaMax.BackColor = System.Drawing.SystemColors.Window;
            this.GSMeaMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSMeaMax.Location = new System.Drawing.Point(120, 116);
            this.GSMeaMax.Name = "GSMeaMax";
            this.GSMeaMax.ReadOnly = true;
            this.GSMeaMax.Size = new System.Drawing.Size(120, 23);
            this.GSMeaMax.TabIndex = 101;
            // 
            // lbGSMMXI
            // 
            this.lbGSMMXI.Location = new System.Drawing.Point(10, 118);
            this.lbGSMMXI.Name = "lbGSMMXI";
            this.lbGSMMXI.Size = new System.Drawing.Size(104, 16);
            this.lbGSMMXI.TabIndex = 100;
            this.lbGSMMXI.Text = "Max/Min:";
            this.lbGSMMXI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSMagMin
            // 
            this.GSMagMin.BackColor = System.Drawing.SystemColors.Window;
            this.GSMagMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSMagMin.Location = new System.Drawing.Point(252, 86);
            this.GSMagMin.Name = "GSMagMin";
            this.GSMagMin.ReadOnly = true;
            this.GSMagMin.Size = new System.Drawing.Size(60, 23);
            this.GSMagMin.TabIndex = 99;
            // 
            // GSMagMax
            // 
            this.GSMagMax.BackColor = System.Drawing.SystemColors.Window;
            this.GSMagMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSMagMax.Location = new System.Drawing.Point(120, 86);
            this.GSMagMax.Name = "GSMagMax";
            this.GSMagMax.ReadOnly = true;
            this.GSMagMax.Size = new System.Drawing.Size(60, 23);
            this.GSMagMax.TabIndex = 97;
            // 
            // GSMagVal
            // 
            this.GSMagVal.BackColor = System.Drawing.Color.LightCyan;
            this.GSMagVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSMagVal.Location = new System.Drawing.Point(186, 86);
            this.GSMagVal.Name = "GSMagVal";
            this.GSMagVal.Size = new System.Drawing.Size(60, 23);
            this.GSMagVal.TabIndex = 98;
            this.GSMagVal.TextChanged += new System.EventHandler(this.GSMagVal_TextChanged);
            // 
            // lbGSMAGN
            // 
            this.lbGSMAGN.Location = new System.Drawing.Point(10, 88);
            this.lbGSMAGN.Name = "lbGSMAGN";
            this.lbGSMAGN.Size = new System.Drawing.Size(104, 16);
            this.lbGSMAGN.TabIndex = 96;
            this.lbGSMAGN.Text = "Magnitude:";
            this.lbGSMAGN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSMeaUnit
            // 
            this.GSMeaUnit.BackColor = System.Drawing.SystemColors.Window;
            this.GSMeaUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSMeaUnit.Location = new System.Drawing.Point(120, 57);
            this.GSMeaUnit.Name = "GSMeaUnit";
            this.GSMeaUnit.ReadOnly = true;
            this.GSMeaUnit.Size = new System.Drawing.Size(252, 23);
            this.GSMeaUnit.TabIndex = 93;
            // 
            // lbGSName
            // 
            this.lbGSName.Location = new System.Drawing.Point(10, 28);
            this.lbGSName.Name = "lbGSName";
            this.lbGSName.Size = new System.Drawing.Size(104, 16);
            this.lbGSName.TabIndex = 82;
            this.lbGSName.Text = "Name:";
            this.lbGSName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSMeaName
            // 
            this.GSMeaName.BackColor = System.Drawing.SystemColors.Window;
            this.GSMeaName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSMeaName.Location = new System.Drawing.Point(120, 26);
            this.GSMeaName.Name = "GSMeaName";
            this.GSMeaName.ReadOnly = true;
            this.GSMeaName.Size = new System.Drawing.Size(252, 23);
            this.GSMeaName.TabIndex = 1;
            // 
            // lbGSUNIT
            // 
            this.lbGSUNIT.Location = new System.Drawing.Point(10, 58);
            this.lbGSUNIT.Name = "lbGSUNIT";
            this.lbGSUNIT.Size = new System.Drawing.Size(104, 16);
            this.lbGSUNIT.TabIndex = 88;
            this.lbGSUNIT.Text = "Unit:";
            this.lbGSUNIT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            #endregion gbp2_GenA1

            #region gbp2_GenA3

            // 
            // gbp2_GenA3
            // 
            this.gbp2_GenA3.Controls.Add(this.lbGSALRPTIME);
            this.gbp2_GenA3.Controls.Add(this.GSAlarmReport);
            this.gbp2_GenA3.Controls.Add(this.label56);
            this.gbp2_GenA3.Controls.Add(this.lbGSDDTime);
            this.gbp2_GenA3.Controls.Add(this.lbGSHYSMIN);
            this.gbp2_GenA3.Controls.Add(this.GSDeadTime);
            this.gbp2_GenA3.Controls.Add(this.GSHysMin);
            this.gbp2_GenA3.Controls.Add(this.label38);
            this.gbp2_GenA3.Controls.Add(this.label39);
            this.gbp2_GenA3.Controls.Add(this.lbGSHYS);
            this.gbp2_GenA3.Controls.Add(this.lbGSRPTime);
            this.gbp2_GenA3.Controls.Add(this.GSHysteresis);
            this.gbp2_GenA3.Controls.Add(this.GSReportTime);
            this.gbp2_GenA3.Controls.Add(this.label44);
            this.gbp2_GenA3.Location = new System.Drawing.Point(4, 395);
            this.gbp2_GenA3.Name = "gbp2_GenA3";
            this.gbp2_GenA3.Size = new System.Drawing.Size(476, 119);
            this.gbp2_GenA3.TabIndex = 2;
            this.gbp2_GenA3.TabStop = false;
            this.gbp2_GenA3.Text = "Timing";

            this.lbGSALRPTIME.Location = new System.Drawing.Point(143, 88);
            this.lbGSALRPTIME.Name = "lbGSALRPTIME";
            this.lbGSALRPTIME.Size = new System.Drawing.Size(203, 16);
            this.lbGSALRPTIME.TabIndex = 93;
            this.lbGSALRPTIME.Text = "Alarm Report Timer:";
            this.lbGSALRPTIME.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSAlarmReport
            // 
            this.GSAlarmReport.BackColor = System.Drawing.Color.LightCyan;
            this.GSAlarmReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSAlarmReport.Location = new System.Drawing.Point(352, 86);
            this.GSAlarmReport.Name = "GSAlarmReport";
            this.GSAlarmReport.Size = new System.Drawing.Size(63, 23);
            this.GSAlarmReport.TabIndex = 92;
            this.GSAlarmReport.TextChanged += new System.EventHandler(this.GSAlarmReport_TextChanged);
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(421, 89);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(28, 16);
            this.label56.TabIndex = 94;
            this.label56.Text = "S";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbGSDDTime
            // 
            this.lbGSDDTime.Location = new System.Drawing.Point(10, 28);
            this.lbGSDDTime.Name = "lbGSDDTime";
            this.lbGSDDTime.Size = new System.Drawing.Size(104, 16);
            this.lbGSDDTime.TabIndex = 82;
            this.lbGSDDTime.Text = "Dead Timer:";
            this.lbGSDDTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbGSHYSMIN
            // 
            this.lbGSHYSMIN.Location = new System.Drawing.Point(242, 58);
            this.lbGSHYSMIN.Name = "lbGSHYSMIN";
            this.lbGSHYSMIN.Size = new System.Drawing.Size(104, 16);
            this.lbGSHYSMIN.TabIndex = 91;
            this.lbGSHYSMIN.Text = "Hyteresis Min:";
            this.lbGSHYSMIN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSDeadTime
            // 
            this.GSDeadTime.BackColor = System.Drawing.Color.LightCyan;
            this.GSDeadTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSDeadTime.Location = new System.Drawing.Point(120, 26);
            this.GSDeadTime.Name = "GSDeadTime";
            this.GSDeadTime.Size = new System.Drawing.Size(63, 23);
            this.GSDeadTime.TabIndex = 1;
            this.GSDeadTime.TextChanged += new System.EventHandler(this.GSDeadTime_TextChanged);
            // 
            // GSHysMin
            // 
            this.GSHysMin.BackColor = System.Drawing.Color.LightCyan;
            this.GSHysMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSHysMin.Location = new System.Drawing.Point(352, 56);
            this.GSHysMin.Name = "GSHysMin";
            this.GSHysMin.Size = new System.Drawing.Size(95, 23);
            this.GSHysMin.TabIndex = 4;
            this.GSHysMin.TextChanged += new System.EventHandler(this.GSHysMin_TextChanged);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(192, 58);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(25, 16);
            this.label38.TabIndex = 90;
            this.label38.Text = "%";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(189, 28);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(28, 16);
            this.label39.TabIndex = 84;
            this.label39.Text = "mS";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbGSHYS
            // 
            this.lbGSHYS.Location = new System.Drawing.Point(10, 58);
            this.lbGSHYS.Name = "lbGSHYS";
            this.lbGSHYS.Size = new System.Drawing.Size(104, 16);
            this.lbGSHYS.TabIndex = 88;
            this.lbGSHYS.Text = "Hysteresis:";
            this.lbGSHYS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbGSRPTime
            // 
            this.lbGSRPTime.Location = new System.Drawing.Point(242, 28);
            this.lbGSRPTime.Name = "lbGSRPTime";
            this.lbGSRPTime.Size = new System.Drawing.Size(104, 16);
            this.lbGSRPTime.TabIndex = 85;
            this.lbGSRPTime.Text = "Report Timer:";
            this.lbGSRPTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSHysteresis
            // 
            this.GSHysteresis.BackColor = System.Drawing.Color.LightCyan;
            this.GSHysteresis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSHysteresis.Location = new System.Drawing.Point(120, 56);
            this.GSHysteresis.Name = "GSHysteresis";
            this.GSHysteresis.Size = new System.Drawing.Size(63, 23);
            this.GSHysteresis.TabIndex = 3;
            this.GSHysteresis.TextChanged += new System.EventHandler(this.GSHysteresis_TextChanged);
            // 
            // GSReportTime
            // 
            this.GSReportTime.BackColor = System.Drawing.Color.LightCyan;
            this.GSReportTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GSReportTime.Location = new System.Drawing.Point(352, 26);
            this.GSReportTime.Name = "GSReportTime";
            this.GSReportTime.Size = new System.Drawing.Size(63, 23);
            this.GSReportTime.TabIndex = 2;
            this.GSReportTime.TextChanged += new System.EventHandler(this.GSReportTime_TextChanged);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(421, 28);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(28, 16);
            this.label44.TabIndex = 87;
            this.label44.Text = "S";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            #endregion gbp2_GenA3

            #region gbp2_GenA2

            // 
            // gbp2_GenA2
            // 
            this.gbp2_GenA2.Controls.Add(this.GSBit8);
            this.gbp2_GenA2.Controls.Add(this.GSBit7);
            this.gbp2_GenA2.Controls.Add(this.gbp2_GenAlarm3);
            this.gbp2_GenA2.Controls.Add(this.GSBit6);
            this.gbp2_GenA2.Controls.Add(this.GSBit5);
            this.gbp2_GenA2.Controls.Add(this.gbp2_GenAlarm2);
            this.gbp2_GenA2.Controls.Add(this.GSBit4);
            this.gbp2_GenA2.Controls.Add(this.GSBit3);
            this.gbp2_GenA2.Controls.Add(this.gbp2_GenAlarm1);
            this.gbp2_GenA2.Controls.Add(this.GSBit2);
            this.gbp2_GenA2.Controls.Add(this.GSBit1);
            this.gbp2_GenA2.Controls.Add(this.gbp2_GenAlarm0);
            this.gbp2_GenA2.Controls.Add(this.GSBit0);
            this.gbp2_GenA2.Location = new System.Drawing.Point(4, 211);
            this.gbp2_GenA2.Name = "gbp2_GenA2";
            this.gbp2_GenA2.Size = new System.Drawing.Size(476, 178);
            this.gbp2_GenA2.TabIndex = 1;
            this.gbp2_GenA2.TabStop = false;
            this.gbp2_GenA2.Text = "Events";
            // 
            // GSBit8
            // 
            this.GSBit8.EditableColor = System.Drawing.Color.LightCyan;
            this.GSBit8.FocusedColor = System.Drawing.Color.Transparent;
            this.GSBit8.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSBit8.LeftAlight = true;
            this.GSBit8.Location = new System.Drawing.Point(271, 148);
            this.GSBit8.Name = "GSBit8";
            this.GSBit8.ReadOnly = false;
            this.GSBit8.Size = new System.Drawing.Size(147, 20);
            this.GSBit8.TabIndex = 94;
            this.GSBit8.Tag = "8";
            this.GSBit8.Text = "On deactivated";
            this.GSBit8.TickColor = System.Drawing.SystemColors.ControlText;
            this.GSBit8.UseVisualStyleBackColor = true;
            this.GSBit8.CheckedChanged += new System.EventHandler(this.GSBit0_CheckedChanged);
            // 
            // GSBit7
            // 
            this.GSBit7.EditableColor = System.Drawing.Color.LightCyan;
            this.GSBit7.FocusedColor = System.Drawing.Color.Transparent;
            this.GSBit7.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSBit7.LeftAlight = true;
            this.GSBit7.Location = new System.Drawing.Point(118, 148);
            this.GSBit7.Name = "GSBit7";
            this.GSBit7.ReadOnly = false;
            this.GSBit7.Size = new System.Drawing.Size(147, 20);
            this.GSBit7.TabIndex = 93;
            this.GSBit7.Tag = "7";
            this.GSBit7.Text = "On activated";
            this.GSBit7.TickColor = System.Drawing.SystemColors.ControlText;
            this.GSBit7.UseVisualStyleBackColor = true;
            this.GSBit7.CheckedChanged += new System.EventHandler(this.GSBit0_CheckedChanged);
            // 
            // gbp2_GenAlarm3
            // 
            this.gbp2_GenAlarm3.Location = new System.Drawing.Point(7, 150);
            this.gbp2_GenAlarm3.Name = "gbp2_GenAlarm3";
            this.gbp2_GenAlarm3.Size = new System.Drawing.Size(104, 16);
            this.gbp2_GenAlarm3.TabIndex = 92;
            this.gbp2_GenAlarm3.Text = "Alarm 3:";
            this.gbp2_GenAlarm3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSBit6
            // 
            this.GSBit6.EditableColor = System.Drawing.Color.LightCyan;
            this.GSBit6.FocusedColor = System.Drawing.Color.Transparent;
            this.GSBit6.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSBit6.LeftAlight = true;
            this.GSBit6.Location = new System.Drawing.Point(271, 118);
            this.GSBit6.Name = "GSBit6";
            this.GSBit6.ReadOnly = false;
            this.GSBit6.Size = new System.Drawing.Size(147, 20);
            this.GSBit6.TabIndex = 91;
            this.GSBit6.Tag = "6";
            this.GSBit6.Text = "On deactivated";
            this.GSBit6.TickColor = System.Drawing.SystemColors.ControlText;
            this.GSBit6.UseVisualStyleBackColor = true;
            this.GSBit6.CheckedChanged += new System.EventHandler(this.GSBit0_CheckedChanged);
            // 
            // GSBit5
            // 
            this.GSBit5.EditableColor = System.Drawing.Color.LightCyan;
            this.GSBit5.FocusedColor = System.Drawing.Color.Transparent;
            this.GSBit5.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSBit5.LeftAlight = true;
            this.GSBit5.Location = new System.Drawing.Point(118, 118);
            this.GSBit5.Name = "GSBit5";
            this.GSBit5.ReadOnly = false;
            this.GSBit5.Size = new System.Drawing.Size(147, 20);
            this.GSBit5.TabIndex = 90;
            this.GSBit5.Tag = "5";
            this.GSBit5.Text = "On activated";
            this.GSBit5.TickColor = System.Drawing.SystemColors.ControlText;
            this.GSBit5.UseVisualStyleBackColor = true;
            this.GSBit5.CheckedChanged += new System.EventHandler(this.GSBit0_CheckedChanged);
            // 
            // gbp2_GenAlarm2
            // 
            this.gbp2_GenAlarm2.Location = new System.Drawing.Point(7, 120);
            this.gbp2_GenAlarm2.Name = "gbp2_GenAlarm2";
            this.gbp2_GenAlarm2.Size = new System.Drawing.Size(104, 16);
            this.gbp2_GenAlarm2.TabIndex = 89;
            this.gbp2_GenAlarm2.Text = "Alarm 2:";
            this.gbp2_GenAlarm2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSBit4
            // 
            this.GSBit4.EditableColor = System.Drawing.Color.LightCyan;
            this.GSBit4.FocusedColor = System.Drawing.Color.Transparent;
            this.GSBit4.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSBit4.LeftAlight = true;
            this.GSBit4.Location = new System.Drawing.Point(271, 88);
            this.GSBit4.Name = "GSBit4";
            this.GSBit4.ReadOnly = false;
            this.GSBit4.Size = new System.Drawing.Size(147, 20);
            this.GSBit4.TabIndex = 88;
            this.GSBit4.Tag = "4";
            this.GSBit4.Text = "On deactivated";
            this.GSBit4.TickColor = System.Drawing.SystemColors.ControlText;
            this.GSBit4.UseVisualStyleBackColor = true;
            this.GSBit4.CheckedChanged += new System.EventHandler(this.GSBit0_CheckedChanged);
            // 
            // GSBit3
            // 
            this.GSBit3.EditableColor = System.Drawing.Color.LightCyan;
            this.GSBit3.FocusedColor = System.Drawing.Color.Transparent;
            this.GSBit3.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSBit3.LeftAlight = true;
            this.GSBit3.Location = new System.Drawing.Point(118, 88);
            this.GSBit3.Name = "GSBit3";
            this.GSBit3.ReadOnly = false;
            this.GSBit3.Size = new System.Drawing.Size(147, 20);
            this.GSBit3.TabIndex = 87;
            this.GSBit3.Tag = "3";
            this.GSBit3.Text = "On activated";
            this.GSBit3.TickColor = System.Drawing.SystemColors.ControlText;
            this.GSBit3.UseVisualStyleBackColor = true;
            this.GSBit3.CheckedChanged += new System.EventHandler(this.GSBit0_CheckedChanged);
            // 
            // gbp2_GenAlarm1
            // 
            this.gbp2_GenAlarm1.Location = new System.Drawing.Point(7, 90);
            this.gbp2_GenAlarm1.Name = "gbp2_GenAlarm1";
            this.gbp2_GenAlarm1.Size = new System.Drawing.Size(104, 16);
            this.gbp2_GenAlarm1.TabIndex = 86;
            this.gbp2_GenAlarm1.Text = "Alarm 1:";
            this.gbp2_GenAlarm1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSBit2
            // 
            this.GSBit2.EditableColor = System.Drawing.Color.LightCyan;
            this.GSBit2.FocusedColor = System.Drawing.Color.Transparent;
            this.GSBit2.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSBit2.LeftAlight = true;
            this.GSBit2.Location = new System.Drawing.Point(271, 58);
            this.GSBit2.Name = "GSBit2";
            this.GSBit2.ReadOnly = false;
            this.GSBit2.Size = new System.Drawing.Size(147, 20);
            this.GSBit2.TabIndex = 85;
            this.GSBit2.Tag = "2";
            this.GSBit2.Text = "On deactivated";
            this.GSBit2.TickColor = System.Drawing.SystemColors.ControlText;
            this.GSBit2.UseVisualStyleBackColor = true;
            this.GSBit2.CheckedChanged += new System.EventHandler(this.GSBit0_CheckedChanged);
            // 
            // GSBit1
            // 
            this.GSBit1.EditableColor = System.Drawing.Color.LightCyan;
            this.GSBit1.FocusedColor = System.Drawing.Color.Transparent;
            this.GSBit1.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSBit1.LeftAlight = true;
            this.GSBit1.Location = new System.Drawing.Point(118, 58);
            this.GSBit1.Name = "GSBit1";
            this.GSBit1.ReadOnly = false;
            this.GSBit1.Size = new System.Drawing.Size(147, 20);
            this.GSBit1.TabIndex = 84;
            this.GSBit1.Tag = "1";
            this.GSBit1.Text = "On activated";
            this.GSBit1.TickColor = System.Drawing.SystemColors.ControlText;
            this.GSBit1.UseVisualStyleBackColor = true;
            this.GSBit1.CheckedChanged += new System.EventHandler(this.GSBit0_CheckedChanged);
            // 
            // gbp2_GenAlarm0
            // 
            this.gbp2_GenAlarm0.Location = new System.Drawing.Point(7, 60);
            this.gbp2_GenAlarm0.Name = "gbp2_GenAlarm0";
            this.gbp2_GenAlarm0.Size = new System.Drawing.Size(104, 16);
            this.gbp2_GenAlarm0.TabIndex = 83;
            this.gbp2_GenAlarm0.Text = "Alarm 0:";
            this.gbp2_GenAlarm0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GSBit0
            // 
            this.GSBit0.EditableColor = System.Drawing.Color.LightCyan;
            this.GSBit0.FocusedColor = System.Drawing.Color.Transparent;
            this.GSBit0.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.GSBit0.LeftAlight = true;
            this.GSBit0.Location = new System.Drawing.Point(10, 28);
            this.GSBit0.Name = "GSBit0";
            this.GSBit0.ReadOnly = false;
            this.GSBit0.Size = new System.Drawing.Size(336, 20);
            this.GSBit0.TabIndex = 32;
            this.GSBit0.Tag = "0";
            this.GSBit0.Text = "Report measured values.";
            this.GSBit0.TickColor = System.Drawing.SystemColors.ControlText;
            this.GSBit0.UseVisualStyleBackColor = true;
            this.GSBit0.CheckedChanged += new System.EventHandler(this.GSBit0_CheckedChanged);

            #endregion gbp2_GenA2

            #endregion gbp2_GenSenA

            #region gbp2_Cols

            // 
            // gbp2_Cols
            // 
            this.gbp2_Cols.Controls.Add(this.gbp2_Cols4);
            this.gbp2_Cols.Controls.Add(this.gbp2_Cols3);
            this.gbp2_Cols.Controls.Add(this.gbp2_Cols2);
            this.gbp2_Cols.Controls.Add(this.gbp2_Cols1);
            this.gbp2_Cols.Location = new System.Drawing.Point(10, 910);
            this.gbp2_Cols.Name = "gbp2_Cols";
            this.gbp2_Cols.Size = new System.Drawing.Size(484, 392);
            this.gbp2_Cols.TabIndex = 105;
            this.gbp2_Cols.TabStop = false;
            this.gbp2_Cols.Text = "Color Sensor";
            this.gbp2_Cols.Visible = false;
            // 
            // gbp2_Cols4
            // 
            this.gbp2_Cols4.Controls.Add(this.textBox20);
            this.gbp2_Cols4.Controls.Add(this.label26);
            this.gbp2_Cols4.Controls.Add(this.textBox21);
            this.gbp2_Cols4.Controls.Add(this.textBox22);
            this.gbp2_Cols4.Controls.Add(this.label28);
            this.gbp2_Cols4.Location = new System.Drawing.Point(6, 316);
            this.gbp2_Cols4.Name = "gbp2_Cols4";
            this.gbp2_Cols4.Size = new System.Drawing.Size(476, 66);
            this.gbp2_Cols4.TabIndex = 102;
            this.gbp2_Cols4.TabStop = false;
            this.gbp2_Cols4.Text = "Colors Irradiance";

            this.textBox20.BackColor = System.Drawing.Color.LightCyan;
            this.textBox20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox20.Location = new System.Drawing.Point(292, 26);
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new System.Drawing.Size(80, 23);
            this.textBox20.TabIndex = 92;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(10, 28);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(104, 16);
            this.label26.TabIndex = 82;
            this.label26.Text = "R,G,B:";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox21
            // 
            this.textBox21.BackColor = System.Drawing.Color.LightCyan;
            this.textBox21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox21.Location = new System.Drawing.Point(120, 26);
            this.textBox21.Name = "textBox21";
            this.textBox21.Size = new System.Drawing.Size(80, 23);
            this.textBox21.TabIndex = 1;
            // 
            // textBox22
            // 
            this.textBox22.BackColor = System.Drawing.Color.LightCyan;
            this.textBox22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox22.Location = new System.Drawing.Point(206, 26);
            this.textBox22.Name = "textBox22";
            this.textBox22.Size = new System.Drawing.Size(80, 23);
            this.textBox22.TabIndex = 2;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(378, 27);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(79, 18);
            this.label28.TabIndex = 87;
            this.label28.Text = "um/cm2";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbp2_Cols3
            // 
            this.gbp2_Cols3.Controls.Add(this.label15);
            this.gbp2_Cols3.Controls.Add(this.label14);
            this.gbp2_Cols3.Controls.Add(this.textBox11);
            this.gbp2_Cols3.Controls.Add(this.textBox12);
            this.gbp2_Cols3.Controls.Add(this.textBox13);
            this.gbp2_Cols3.Controls.Add(this.label13);
            this.gbp2_Cols3.Controls.Add(this.textBox6);
            this.gbp2_Cols3.Controls.Add(this.textBox7);
            this.gbp2_Cols3.Controls.Add(this.textBox10);
            this.gbp2_Cols3.Controls.Add(this.textBox9);
            this.gbp2_Cols3.Controls.Add(this.label11);
            this.gbp2_Cols3.Controls.Add(this.textBox5);
            this.gbp2_Cols3.Controls.Add(this.label17);
            this.gbp2_Cols3.Controls.Add(this.textBox8);
            this.gbp2_Cols3.Controls.Add(this.label21);
            this.gbp2_Cols3.Location = new System.Drawing.Point(6, 190);
            this.gbp2_Cols3.Name = "gbp2_Cols3";
            this.gbp2_Cols3.Size = new System.Drawing.Size(476, 120);
            this.gbp2_Cols3.TabIndex = 92;
            this.gbp2_Cols3.TabStop = false;
            this.gbp2_Cols3.Text = "Colors Sensing Wavelength";

            this.label15.Location = new System.Drawing.Point(378, 87);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(28, 18);
            this.label15.TabIndex = 101;
            this.label15.Text = "nm";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(378, 57);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(28, 18);
            this.label14.TabIndex = 100;
            this.label14.Text = "nm";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox11
            // 
            this.textBox11.BackColor = System.Drawing.Color.LightCyan;
            this.textBox11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox11.Location = new System.Drawing.Point(292, 86);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(80, 23);
            this.textBox11.TabIndex = 99;
            // 
            // textBox12
            // 
            this.textBox12.BackColor = System.Drawing.Color.LightCyan;
            this.textBox12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox12.Location = new System.Drawing.Point(120, 86);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(80, 23);
            this.textBox12.TabIndex = 97;
            // 
            // textBox13
            // 
            this.textBox13.BackColor = System.Drawing.Color.LightCyan;
            this.textBox13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox13.Location = new System.Drawing.Point(206, 86);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(80, 23);
            this.textBox13.TabIndex = 98;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 88);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 16);
            this.label13.TabIndex = 96;
            this.label13.Text = "Green:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox6
            // 
            this.textBox6.BackColor = System.Drawing.Color.LightCyan;
            this.textBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox6.Location = new System.Drawing.Point(292, 56);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(80, 23);
            this.textBox6.TabIndex = 95;
            // 
            // textBox7
            // 
            this.textBox7.BackColor = System.Drawing.Color.LightCyan;
            this.textBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox7.Location = new System.Drawing.Point(120, 56);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(80, 23);
            this.textBox7.TabIndex = 93;
            // 
            // textBox10
            // 
            this.textBox10.BackColor = System.Drawing.Color.LightCyan;
            this.textBox10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox10.Location = new System.Drawing.Point(206, 56);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(80, 23);
            this.textBox10.TabIndex = 94;
            // 
            // textBox9
            // 
            this.textBox9.BackColor = System.Drawing.Color.LightCyan;
            this.textBox9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox9.Location = new System.Drawing.Point(292, 26);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(80, 23);
            this.textBox9.TabIndex = 92;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(104, 16);
            this.label11.TabIndex = 82;
            this.label11.Text = "Red:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox5
            // 
            this.textBox5.BackColor = System.Drawing.Color.LightCyan;
            this.textBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox5.Location = new System.Drawing.Point(120, 26);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(80, 23);
            this.textBox5.TabIndex = 1;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 58);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(104, 16);
            this.label17.TabIndex = 88;
            this.label17.Text = "Green:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox8
            // 
            this.textBox8.BackColor = System.Drawing.Color.LightCyan;
            this.textBox8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox8.Location = new System.Drawing.Point(206, 26);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(80, 23);
            this.textBox8.TabIndex = 2;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(378, 27);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(28, 18);
            this.label21.TabIndex = 87;
            this.label21.Text = "nm";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbp2_Cols2
            // 
            this.gbp2_Cols2.Controls.Add(this.label1);
            this.gbp2_Cols2.Controls.Add(this.label2);
            this.gbp2_Cols2.Controls.Add(this.textBox3);
            this.gbp2_Cols2.Controls.Add(this.textBox4);
            this.gbp2_Cols2.Controls.Add(this.label4);
            this.gbp2_Cols2.Controls.Add(this.label6);
            this.gbp2_Cols2.Controls.Add(this.label7);
            this.gbp2_Cols2.Controls.Add(this.label8);
            this.gbp2_Cols2.Controls.Add(this.textBox14);
            this.gbp2_Cols2.Controls.Add(this.textBox15);
            this.gbp2_Cols2.Controls.Add(this.label10);
            this.gbp2_Cols2.Location = new System.Drawing.Point(4, 90);
            this.gbp2_Cols2.Name = "gbp2_Cols2";
            this.gbp2_Cols2.Size = new System.Drawing.Size(476, 94);
            this.gbp2_Cols2.TabIndex = 2;
            this.gbp2_Cols2.TabStop = false;
            this.gbp2_Cols2.Text = "Timing";

            this.label1.Location = new System.Drawing.Point(10, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 16);
            this.label1.TabIndex = 82;
            this.label1.Text = "Dead Timer:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(242, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 16);
            this.label2.TabIndex = 91;
            this.label2.Text = "Hyteresis Min:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.Color.LightCyan;
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox3.Location = new System.Drawing.Point(120, 26);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(63, 23);
            this.textBox3.TabIndex = 1;
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.Color.LightCyan;
            this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox4.Location = new System.Drawing.Point(352, 56);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(95, 23);
            this.textBox4.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(192, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 16);
            this.label4.TabIndex = 90;
            this.label4.Text = "%";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(189, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 16);
            this.label6.TabIndex = 84;
            this.label6.Text = "mS";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(104, 16);
            this.label7.TabIndex = 88;
            this.label7.Text = "Hysteresis:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(242, 28);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 16);
            this.label8.TabIndex = 85;
            this.label8.Text = "Report Timer:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox14
            // 
            this.textBox14.BackColor = System.Drawing.Color.LightCyan;
            this.textBox14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox14.Location = new System.Drawing.Point(120, 56);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(63, 23);
            this.textBox14.TabIndex = 3;
            // 
            // textBox15
            // 
            this.textBox15.BackColor = System.Drawing.Color.LightCyan;
            this.textBox15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox15.Location = new System.Drawing.Point(352, 26);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(63, 23);
            this.textBox15.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(421, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(28, 16);
            this.label10.TabIndex = 87;
            this.label10.Text = "S";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbp2_Cols1
            // 
            this.gbp2_Cols1.Controls.Add(this.agCheckBox1);
            this.gbp2_Cols1.Location = new System.Drawing.Point(4, 24);
            this.gbp2_Cols1.Name = "gbp2_Cols1";
            this.gbp2_Cols1.Size = new System.Drawing.Size(476, 60);
            this.gbp2_Cols1.TabIndex = 1;
            this.gbp2_Cols1.TabStop = false;
            this.gbp2_Cols1.Text = "Events - Only works with All or Color Sensors";
            // 
            // agCheckBox1
            // 
            this.agCheckBox1.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox1.FocusedColor = System.Drawing.Color.Transparent;
            this.agCheckBox1.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.agCheckBox1.LeftAlight = true;
            this.agCheckBox1.Location = new System.Drawing.Point(10, 28);
            this.agCheckBox1.Name = "agCheckBox1";
            this.agCheckBox1.ReadOnly = false;
            this.agCheckBox1.Size = new System.Drawing.Size(336, 20);
            this.agCheckBox1.TabIndex = 32;
            this.agCheckBox1.Tag = "1000";
            this.agCheckBox1.Text = "Output Illumination Event";
            this.agCheckBox1.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox1.UseVisualStyleBackColor = true;

            #endregion gbp2_Cols

            #region gbp3_Feedbacka

            // 
            // gbp3_Feedbacka
            // 
            this.gbp3_Feedbacka.Controls.Add(this.ignoreFeedbackCtrla);
            this.gbp3_Feedbacka.Location = new System.Drawing.Point(500, 559);
            this.gbp3_Feedbacka.Name = "gbp3_Feedbacka";
            this.gbp3_Feedbacka.Size = new System.Drawing.Size(484, 353);
            this.gbp3_Feedbacka.TabIndex = 101;
            this.gbp3_Feedbacka.TabStop = false;
            this.gbp3_Feedbacka.Text = "Feedback Control";
            this.gbp3_Feedbacka.Visible = false;
            // 
            // ignoreFeedbackCtrla
            // 
            this.ignoreFeedbackCtrla.BackColor = System.Drawing.SystemColors.Window;
            this.ignoreFeedbackCtrla.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoreFeedbackCtrla.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ignoreFeedbackCtrla.Location = new System.Drawing.Point(3, 19);
            this.ignoreFeedbackCtrla.Name = "ignoreFeedbackCtrla";
            this.ignoreFeedbackCtrla.Size = new System.Drawing.Size(478, 331);
            this.ignoreFeedbackCtrla.TabIndex = 0;

            #endregion gbp3_Feedbacka

            #region gbp3_Feedbackb

            // 
            // gbp3_Feedbackb
            // 
            this.gbp3_Feedbackb.Controls.Add(this.ignoreFeedbackCtrlb);
            this.gbp3_Feedbackb.Location = new System.Drawing.Point(500, 328);
            this.gbp3_Feedbackb.Name = "gbp3_Feedbackb";
            this.gbp3_Feedbackb.Size = new System.Drawing.Size(484, 220);
            this.gbp3_Feedbackb.TabIndex = 100;
            this.gbp3_Feedbackb.TabStop = false;
            this.gbp3_Feedbackb.Text = "Feedback Capabilities";
            this.gbp3_Feedbackb.Visible = false;
            // 
            // ignoreFeedbackCtrlb
            // 
            this.ignoreFeedbackCtrlb.BackColor = System.Drawing.SystemColors.Window;
            this.ignoreFeedbackCtrlb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoreFeedbackCtrlb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ignoreFeedbackCtrlb.Location = new System.Drawing.Point(3, 19);
            this.ignoreFeedbackCtrlb.Name = "ignoreFeedbackCtrlb";
            this.ignoreFeedbackCtrlb.Size = new System.Drawing.Size(478, 198);
            this.ignoreFeedbackCtrlb.TabIndex = 0;

            #endregion gbp3_Feedbackb

            #region

            // 
            // gbp2_Button2
            // 
            this.gbp2_Button2.Controls.Add(this.lbPMDDCTM);
            this.gbp2_Button2.Controls.Add(this.textBox1);
            this.gbp2_Button2.Controls.Add(this.lbPMLSTM);
            this.gbp2_Button2.Controls.Add(this.textBox2);
            this.gbp2_Button2.Controls.Add(this.label46);
            this.gbp2_Button2.Controls.Add(this.label45);
            this.gbp2_Button2.Controls.Add(this.label47);
            this.gbp2_Button2.Controls.Add(this.label49);
            this.gbp2_Button2.Controls.Add(this.label50);
            this.gbp2_Button2.Controls.Add(this.lbPPDSTM);
            this.gbp2_Button2.Controls.Add(this.pbtnStuck);
            this.gbp2_Button2.Controls.Add(this.label52);
            this.gbp2_Button2.Controls.Add(this.lbPPDCTM);
            this.gbp2_Button2.Controls.Add(this.pbtnDoubClick);
            this.gbp2_Button2.Controls.Add(this.lbPPDW3);
            this.gbp2_Button2.Controls.Add(this.lbPRUP2);
            this.gbp2_Button2.Controls.Add(this.lbPPDW2);
            this.gbp2_Button2.Controls.Add(this.label75);
            this.gbp2_Button2.Controls.Add(this.label76);
            this.gbp2_Button2.Controls.Add(this.label77);
            this.gbp2_Button2.Controls.Add(this.label78);
            this.gbp2_Button2.Controls.Add(this.label81);
            this.gbp2_Button2.Controls.Add(this.label82);
            this.gbp2_Button2.Controls.Add(this.label83);
            this.gbp2_Button2.Controls.Add(this.lbPRUP);
            this.gbp2_Button2.Controls.Add(this.label85);
            this.gbp2_Button2.Controls.Add(this.label86);
            this.gbp2_Button2.Controls.Add(this.label87);
            this.gbp2_Button2.Controls.Add(this.label88);
            this.gbp2_Button2.Controls.Add(this.label59);
            this.gbp2_Button2.Controls.Add(this.lbPLPRTM);
            this.gbp2_Button2.Controls.Add(this.lbPSHCTM);
            this.gbp2_Button2.Controls.Add(this.label92);
            this.gbp2_Button2.Controls.Add(this.lnPCPD);
            this.gbp2_Button2.Controls.Add(this.label94);
            this.gbp2_Button2.Controls.Add(this.label95);
            this.gbp2_Button2.Controls.Add(this.pbtnShortClick);
            this.gbp2_Button2.Controls.Add(this.lbPPDW);
            this.gbp2_Button2.Controls.Add(this.pbtnLongRepeat);
            this.gbp2_Button2.Location = new System.Drawing.Point(990, 486);
            this.gbp2_Button2.Name = "gbp2_Button2";
            this.gbp2_Button2.Size = new System.Drawing.Size(484, 331);
            this.gbp2_Button2.TabIndex = 9;
            this.gbp2_Button2.TabStop = false;
            this.gbp2_Button2.Text = "Push Button Timming";
            this.gbp2_Button2.UseCompatibleTextRendering = true;

            #region 

            // 
            // lbPMDDCTM
            // 
            this.lbPMDDCTM.Location = new System.Drawing.Point(14, 300);
            this.lbPMDDCTM.Name = "lbPMDDCTM";
            this.lbPMDDCTM.Size = new System.Drawing.Size(172, 16);
            this.lbPMDDCTM.TabIndex = 136;
            this.lbPMDDCTM.Text = "Min Double Click Time:";
            this.lbPMDDCTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Location = new System.Drawing.Point(192, 298);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(92, 23);
            this.textBox1.TabIndex = 16;
            this.textBox1.TabStop = false;
            // 
            // lbPMLSTM
            // 
            this.lbPMLSTM.Location = new System.Drawing.Point(14, 270);
            this.lbPMLSTM.Name = "lbPMLSTM";
            this.lbPMLSTM.Size = new System.Drawing.Size(172, 16);
            this.lbPMLSTM.TabIndex = 133;
            this.lbPMLSTM.Text = "Min Long Start Time:";
            this.lbPMLSTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.Window;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.Location = new System.Drawing.Point(192, 268);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(92, 23);
            this.textBox2.TabIndex = 15;
            this.textBox2.TabStop = false;
            // 
            // label46
            // 
            this.label46.BackColor = System.Drawing.Color.DodgerBlue;
            this.label46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label46.Location = new System.Drawing.Point(273, 201);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(4, 33);
            this.label46.TabIndex = 132;
            // 
            // label45
            // 
            this.label45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label45.Location = new System.Drawing.Point(324, 206);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(2, 20);
            this.label45.TabIndex = 131;
            // 
            // label47
            // 
            this.label47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label47.Location = new System.Drawing.Point(298, 206);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(2, 20);
            this.label47.TabIndex = 130;
            // 
            // label49
            // 
            this.label49.BackColor = System.Drawing.Color.Red;
            this.label49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label49.Location = new System.Drawing.Point(440, 201);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(4, 33);
            this.label49.TabIndex = 129;
            // 
            // label50
            // 
            this.label50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label50.Location = new System.Drawing.Point(324, 216);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(140, 2);
            this.label50.TabIndex = 128;
            // 
            // lbPPDSTM
            // 
            this.lbPPDSTM.Location = new System.Drawing.Point(310, 160);
            this.lbPPDSTM.Name = "lbPPDSTM";
            this.lbPPDSTM.Size = new System.Drawing.Size(163, 20);
            this.lbPPDSTM.TabIndex = 127;
            this.lbPPDSTM.Text = "Press Down Stuck Time";
            this.lbPPDSTM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbtnStuck
            // 
            this.pbtnStuck.BackColor = System.Drawing.Color.LightCyan;
            this.pbtnStuck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pbtnStuck.FlatStyle = FlatStyle.Popup;
            this.pbtnStuck.FormattingEnabled = true;
            this.pbtnStuck.Location = new System.Drawing.Point(334, 184);
            this.pbtnStuck.Name = "pbtnStuck";
            this.pbtnStuck.Size = new System.Drawing.Size(99, 24);
            this.pbtnStuck.TabIndex = 14;
            // 
            // label52
            // 
            this.label52.BackColor = System.Drawing.Color.DodgerBlue;
            this.label52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label52.Location = new System.Drawing.Point(147, 186);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(107, 5);
            this.label52.TabIndex = 125;
            // 
            // lbPPDCTM
            // 
            this.lbPPDCTM.Location = new System.Drawing.Point(120, 230);
            this.lbPPDCTM.Name = "lbPPDCTM";
            this.lbPPDCTM.Size = new System.Drawing.Size(155, 20);
            this.lbPPDCTM.TabIndex = 124;
            this.lbPPDCTM.Text = "Double Click Time";
            this.lbPPDCTM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbtnDoubClick
            // 
            this.pbtnDoubClick.BackColor = System.Drawing.Color.LightCyan;
            this.pbtnDoubClick.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pbtnDoubClick.FlatStyle = FlatStyle.Popup;
            this.pbtnDoubClick.FormattingEnabled = true;
            this.pbtnDoubClick.Location = new System.Drawing.Point(151, 198);
            this.pbtnDoubClick.Name = "pbtnDoubClick";
            this.pbtnDoubClick.Size = new System.Drawing.Size(99, 24);
            this.pbtnDoubClick.TabIndex = 13;
            // 
            // lbPPDW3
            // 
            this.lbPPDW3.Location = new System.Drawing.Point(216, 151);
            this.lbPPDW3.Name = "lbPPDW3";
            this.lbPPDW3.Size = new System.Drawing.Size(89, 20);
            this.lbPPDW3.TabIndex = 122;
            this.lbPPDW3.Text = "Press Down";
            this.lbPPDW3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbPRUP2
            // 
            this.lbPRUP2.Location = new System.Drawing.Point(103, 151);
            this.lbPRUP2.Name = "lbPRUP2";
            this.lbPRUP2.Size = new System.Drawing.Size(83, 20);
            this.lbPRUP2.TabIndex = 121;
            this.lbPRUP2.Text = "Release Up";
            this.lbPRUP2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbPPDW2
            // 
            this.lbPPDW2.Location = new System.Drawing.Point(15, 151);
            this.lbPPDW2.Name = "lbPPDW2";
            this.lbPPDW2.Size = new System.Drawing.Size(83, 20);
            this.lbPPDW2.TabIndex = 120;
            this.lbPPDW2.Text = "Press Down";
            this.lbPPDW2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label75
            // 
            this.label75.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label75.Location = new System.Drawing.Point(256, 216);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(42, 2);
            this.label75.TabIndex = 119;
            // 
            // label76
            // 
            this.label76.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label76.Location = new System.Drawing.Point(256, 176);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(2, 40);
            this.label76.TabIndex = 118;
            // 
            // label77
            // 
            this.label77.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label77.Location = new System.Drawing.Point(143, 176);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(114, 2);
            this.label77.TabIndex = 117;
            // 
            // label78
            // 
            this.label78.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label78.Location = new System.Drawing.Point(143, 176);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(2, 40);
            this.label78.TabIndex = 116;
            // 
            // label81
            // 
            this.label81.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label81.Location = new System.Drawing.Point(8, 176);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(56, 2);
            this.label81.TabIndex = 113;
            // 
            // label82
            // 
            this.label82.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label82.Location = new System.Drawing.Point(62, 176);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(2, 40);
            this.label82.TabIndex = 112;
            // 
            // label83
            // 
            this.label83.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label83.Location = new System.Drawing.Point(62, 216);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(83, 2);
            this.label83.TabIndex = 111;
            // 
            // lbPRUP
            // 
            this.lbPRUP.Location = new System.Drawing.Point(375, 102);
            this.lbPRUP.Name = "lbPRUP";
            this.lbPRUP.Size = new System.Drawing.Size(90, 20);
            this.lbPRUP.TabIndex = 110;
            this.lbPRUP.Text = "Release Up";
            this.lbPRUP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label85
            // 
            this.label85.BackColor = System.Drawing.Color.Lime;
            this.label85.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label85.Location = new System.Drawing.Point(354, 78);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(4, 33);
            this.label85.TabIndex = 109;
            // 
            // label86
            // 
            this.label86.BackColor = System.Drawing.Color.Lime;
            this.label86.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label86.Location = new System.Drawing.Point(254, 78);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(4, 33);
            this.label86.TabIndex = 108;
            // 
            // label87
            // 
            this.label87.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label87.Location = new System.Drawing.Point(421, 40);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(56, 2);
            this.label87.TabIndex = 107;
            // 
            // label88
            // 
            this.label88.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label88.Location = new System.Drawing.Point(420, 40);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(2, 54);
            this.label88.TabIndex = 106;
            // 
            // label59
            // 
            this.label59.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label59.Location = new System.Drawing.Point(8, 40);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(56, 2);
            this.label59.TabIndex = 105;
            // 
            // lbPLPRTM
            // 
            this.lbPLPRTM.Location = new System.Drawing.Point(244, 26);
            this.lbPLPRTM.Name = "lbPLPRTM";
            this.lbPLPRTM.Size = new System.Drawing.Size(170, 20);
            this.lbPLPRTM.TabIndex = 104;
            this.lbPLPRTM.Text = "Long Press Repeat Time";
            this.lbPLPRTM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbPSHCTM
            // 
            this.lbPSHCTM.Location = new System.Drawing.Point(80, 26);
            this.lbPSHCTM.Name = "lbPSHCTM";
            this.lbPSHCTM.Size = new System.Drawing.Size(158, 20);
            this.lbPSHCTM.TabIndex = 103;
            this.lbPSHCTM.Text = "Short Click Check Time";
            this.lbPSHCTM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label92
            // 
            this.label92.BackColor = System.Drawing.Color.Orange;
            this.label92.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label92.Location = new System.Drawing.Point(154, 78);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(4, 33);
            this.label92.TabIndex = 101;
            // 
            // lnPCPD
            // 
            this.lnPCPD.Location = new System.Drawing.Point(118, 113);
            this.lnPCPD.Name = "lnPCPD";
            this.lnPCPD.Size = new System.Drawing.Size(255, 20);
            this.lnPCPD.TabIndex = 94;
            this.lnPCPD.Text = "Continue pressing down";
            this.lnPCPD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label94
            // 
            this.label94.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label94.Location = new System.Drawing.Point(62, 40);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(2, 55);
            this.label94.TabIndex = 100;
            // 
            // label95
            // 
            this.label95.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label95.Location = new System.Drawing.Point(63, 93);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(359, 2);
            this.label95.TabIndex = 99;
            // 
            // pbtnShortClick
            // 
            this.pbtnShortClick.BackColor = System.Drawing.Color.LightCyan;
            this.pbtnShortClick.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pbtnShortClick.FlatStyle = FlatStyle.Popup;
            this.pbtnShortClick.FormattingEnabled = true;
            this.pbtnShortClick.Location = new System.Drawing.Point(107, 51);
            this.pbtnShortClick.Name = "pbtnShortClick";
            this.pbtnShortClick.Size = new System.Drawing.Size(99, 24);
            this.pbtnShortClick.TabIndex = 11;
            // 
            // lbPPDW
            // 
            this.lbPPDW.Location = new System.Drawing.Point(17, 102);
            this.lbPPDW.Name = "lbPPDW";
            this.lbPPDW.Size = new System.Drawing.Size(89, 20);
            this.lbPPDW.TabIndex = 92;
            this.lbPPDW.Text = "Press Down";
            this.lbPPDW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbtnLongRepeat
            // 
            this.pbtnLongRepeat.BackColor = System.Drawing.Color.LightCyan;
            this.pbtnLongRepeat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pbtnLongRepeat.FlatStyle = FlatStyle.Popup;
            this.pbtnLongRepeat.FormattingEnabled = true;
            this.pbtnLongRepeat.Location = new System.Drawing.Point(277, 51);
            this.pbtnLongRepeat.Name = "pbtnLongRepeat";
            this.pbtnLongRepeat.Size = new System.Drawing.Size(99, 24);
            this.pbtnLongRepeat.TabIndex = 12;

            #endregion 

            #endregion gbp2_Button2

            #region gbp2_Gen

            // 
            // gbp2_Gen
            // 
            this.gbp2_Gen.Controls.Add(this.genFilter);
            this.gbp2_Gen.Controls.Add(this.lbEVFL);
            this.gbp2_Gen.Location = new System.Drawing.Point(990, 406);
            this.gbp2_Gen.Name = "gbp2_Gen";
            this.gbp2_Gen.Size = new System.Drawing.Size(484, 64);
            this.gbp2_Gen.TabIndex = 8;
            this.gbp2_Gen.TabStop = false;
            this.gbp2_Gen.Text = "Generic";
            this.gbp2_Gen.Visible = false;

            #region 
            // 
            // genFilter
            // 
            this.genFilter.BackColor = System.Drawing.Color.LightCyan;
            this.genFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.genFilter.Location = new System.Drawing.Point(124, 26);
            this.genFilter.Name = "genFilter";
            this.genFilter.Size = new System.Drawing.Size(160, 23);
            this.genFilter.TabIndex = 10;
            this.genFilter.TextChanged += new System.EventHandler(this.genFilter_TextChanged);
            genFilter.KeyDown += txtBox_KeyDown;
            genFilter.Leave += txtBox_Leave;
            // 
            // lbEVFL
            // 
            this.lbEVFL.Location = new System.Drawing.Point(14, 28);
            this.lbEVFL.Name = "lbEVFL";
            this.lbEVFL.Size = new System.Drawing.Size(104, 16);
            this.lbEVFL.TabIndex = 82;
            this.lbEVFL.Text = "Event Filter:";
            this.lbEVFL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            #endregion 

            #endregion gbp2_Gen

            #region gbp2_Occ

            // 
            // gbp2_Occ
            // 
            this.gbp2_Occ.Controls.Add(this.OCPcatching);
            this.gbp2_Occ.Controls.Add(this.gbp2_Occ_2);
            this.gbp2_Occ.Controls.Add(this.gbp2_Occ_3);
            this.gbp2_Occ.Controls.Add(this.btnCANOHT);
            this.gbp2_Occ.Controls.Add(this.gbp2_Occ_1);
            this.gbp2_Occ.Location = new System.Drawing.Point(10, 461);
            this.gbp2_Occ.Name = "gbp2_Occ";
            this.gbp2_Occ.Size = new System.Drawing.Size(484, 424);
            this.gbp2_Occ.TabIndex = 4;
            this.gbp2_Occ.TabStop = false;
            this.gbp2_Occ.Text = "Occupancy Sensor";
            this.gbp2_Occ.Visible = false;
            // 
            // OCPcatching
            // 
            this.OCPcatching.EditableColor = System.Drawing.SystemColors.Info;
            this.OCPcatching.FocusedColor = System.Drawing.Color.Transparent;
            this.OCPcatching.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.OCPcatching.LeftAlight = true;
            this.OCPcatching.Location = new System.Drawing.Point(14, 350);
            this.OCPcatching.Name = "OCPcatching";
            this.OCPcatching.ReadOnly = true;
            this.OCPcatching.Size = new System.Drawing.Size(336, 20);
            this.OCPcatching.TabIndex = 40;
            this.OCPcatching.Text = "Catching movement";
            this.OCPcatching.TickColor = System.Drawing.SystemColors.ControlText;
            this.OCPcatching.UseVisualStyleBackColor = true;
            // 
            // gbp2_Occ_2
            // 
            this.gbp2_Occ_2.Controls.Add(this.OCPsupportSensitive);
            this.gbp2_Occ_2.Controls.Add(this.OCPsupportRange);
            this.gbp2_Occ_2.Location = new System.Drawing.Point(4, 155);
            this.gbp2_Occ_2.Name = "gbp2_Occ_2";
            this.gbp2_Occ_2.Size = new System.Drawing.Size(476, 59);
            this.gbp2_Occ_2.TabIndex = 20;
            this.gbp2_Occ_2.TabStop = false;
            this.gbp2_Occ_2.Text = "Capabilities";
            // 
            // OCPsupportSensitive
            // 
            this.OCPsupportSensitive.EditableColor = System.Drawing.SystemColors.Info;
            this.OCPsupportSensitive.FocusedColor = System.Drawing.Color.Transparent;
            this.OCPsupportSensitive.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.OCPsupportSensitive.LeftAlight = true;
            this.OCPsupportSensitive.Location = new System.Drawing.Point(257, 28);
            this.OCPsupportSensitive.Name = "OCPsupportSensitive";
            this.OCPsupportSensitive.ReadOnly = true;
            this.OCPsupportSensitive.Size = new System.Drawing.Size(210, 20);
            this.OCPsupportSensitive.TabIndex = 22;
            this.OCPsupportSensitive.Text = "Support Sensitivity";
            this.OCPsupportSensitive.TickColor = System.Drawing.SystemColors.ControlText;
            this.OCPsupportSensitive.UseVisualStyleBackColor = true;
            // 
            // OCPsupportRange
            // 
            this.OCPsupportRange.EditableColor = System.Drawing.SystemColors.Info;
            this.OCPsupportRange.FocusedColor = System.Drawing.Color.Transparent;
            this.OCPsupportRange.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.OCPsupportRange.LeftAlight = true;
            this.OCPsupportRange.Location = new System.Drawing.Point(10, 28);
            this.OCPsupportRange.Name = "OCPsupportRange";
            this.OCPsupportRange.ReadOnly = true;
            this.OCPsupportRange.Size = new System.Drawing.Size(210, 20);
            this.OCPsupportRange.TabIndex = 21;
            this.OCPsupportRange.Text = "Support Detection Range";
            this.OCPsupportRange.TickColor = System.Drawing.SystemColors.ControlText;
            this.OCPsupportRange.UseVisualStyleBackColor = true;
            // 
            // gbp2_Occ_3
            // 
            this.gbp2_Occ_3.Controls.Add(this.OCPdetSensitive);
            this.gbp2_Occ_3.Controls.Add(this.lbSENS);
            this.gbp2_Occ_3.Controls.Add(this.OCPdetRange);
            this.gbp2_Occ_3.Controls.Add(this.lbDETG);
            this.gbp2_Occ_3.Controls.Add(this.lbHLDTM);
            this.gbp2_Occ_3.Controls.Add(this.label30);
            this.gbp2_Occ_3.Controls.Add(this.OCPdeadTimer);
            this.gbp2_Occ_3.Controls.Add(this.lbRPTME);
            this.gbp2_Occ_3.Controls.Add(this.lbDEDTM);
            this.gbp2_Occ_3.Controls.Add(this.OCPholdTimer);
            this.gbp2_Occ_3.Controls.Add(this.OCPreportTimer);
            this.gbp2_Occ_3.Controls.Add(this.label33);
            this.gbp2_Occ_3.Controls.Add(this.label34);
            this.gbp2_Occ_3.Location = new System.Drawing.Point(4, 220);
            this.gbp2_Occ_3.Name = "gbp2_Occ_3";
            this.gbp2_Occ_3.Size = new System.Drawing.Size(476, 120);
            this.gbp2_Occ_3.TabIndex = 30;
            this.gbp2_Occ_3.TabStop = false;
            this.gbp2_Occ_3.Text = "Timing";

            // 
            // OCPdetSensitive
            // 
            this.OCPdetSensitive.BackColor = System.Drawing.Color.LightCyan;
            this.OCPdetSensitive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OCPdetSensitive.Location = new System.Drawing.Point(352, 86);
            this.OCPdetSensitive.Name = "OCPdetSensitive";
            this.OCPdetSensitive.Size = new System.Drawing.Size(63, 23);
            this.OCPdetSensitive.TabIndex = 35;
            this.OCPdetSensitive.TextChanged += new System.EventHandler(this.OCPdetSensitive_TextChanged);
            OCPdetSensitive.KeyDown += txtBox_KeyDown;
            OCPdetSensitive.Leave += txtBox_Leave;
            // 
            // lbSENS
            // 
            this.lbSENS.Location = new System.Drawing.Point(242, 88);
            this.lbSENS.Name = "lbSENS";
            this.lbSENS.Size = new System.Drawing.Size(104, 16);
            this.lbSENS.TabIndex = 79;
            this.lbSENS.Text = "Sensitivity:";
            this.lbSENS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OCPdetRange
            // 
            this.OCPdetRange.BackColor = System.Drawing.Color.LightCyan;
            this.OCPdetRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OCPdetRange.Location = new System.Drawing.Point(120, 86);
            this.OCPdetRange.Name = "OCPdetRange";
            this.OCPdetRange.Size = new System.Drawing.Size(63, 23);
            this.OCPdetRange.TabIndex = 34;
            this.OCPdetRange.TextChanged += new System.EventHandler(this.OCPdetRange_TextChanged);
            OCPdetRange.KeyDown += txtBox_KeyDown;
            OCPdetRange.Leave += txtBox_Leave;
            // 
            // lbDETG
            // 
            this.lbDETG.Location = new System.Drawing.Point(10, 88);
            this.lbDETG.Name = "lbDETG";
            this.lbDETG.Size = new System.Drawing.Size(104, 16);
            this.lbDETG.TabIndex = 77;
            this.lbDETG.Text = "Det.Range:";
            this.lbDETG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbHLDTM
            // 
            this.lbHLDTM.Location = new System.Drawing.Point(10, 58);
            this.lbHLDTM.Name = "lbHLDTM";
            this.lbHLDTM.Size = new System.Drawing.Size(104, 16);
            this.lbHLDTM.TabIndex = 68;
            this.lbHLDTM.Text = "Hold Timer:";
            this.lbHLDTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(421, 28);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(28, 16);
            this.label30.TabIndex = 73;
            this.label30.Text = "S";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OCPdeadTimer
            // 
            this.OCPdeadTimer.BackColor = System.Drawing.Color.LightCyan;
            this.OCPdeadTimer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OCPdeadTimer.Location = new System.Drawing.Point(120, 26);
            this.OCPdeadTimer.Name = "OCPdeadTimer";
            this.OCPdeadTimer.Size = new System.Drawing.Size(63, 23);
            this.OCPdeadTimer.TabIndex = 31;
            this.OCPdeadTimer.TextChanged += new System.EventHandler(this.OCPdeadTimer_TextChanged);
            OCPdeadTimer.KeyDown += txtBox_KeyDown;
            OCPdeadTimer.Leave += txtBox_Leave;
            // 
            // lbRPTME
            // 
            this.lbRPTME.Location = new System.Drawing.Point(242, 28);
            this.lbRPTME.Name = "lbRPTME";
            this.lbRPTME.Size = new System.Drawing.Size(104, 16);
            this.lbRPTME.TabIndex = 71;
            this.lbRPTME.Text = "Report Timer:";
            this.lbRPTME.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDEDTM
            // 
            this.lbDEDTM.Location = new System.Drawing.Point(10, 28);
            this.lbDEDTM.Name = "lbDEDTM";
            this.lbDEDTM.Size = new System.Drawing.Size(104, 16);
            this.lbDEDTM.TabIndex = 74;
            this.lbDEDTM.Text = "Dead Timer:";
            this.lbDEDTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OCPholdTimer
            // 
            this.OCPholdTimer.BackColor = System.Drawing.Color.LightCyan;
            this.OCPholdTimer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OCPholdTimer.Location = new System.Drawing.Point(120, 56);
            this.OCPholdTimer.Name = "OCPholdTimer";
            this.OCPholdTimer.Size = new System.Drawing.Size(63, 23);
            this.OCPholdTimer.TabIndex = 33;
            this.OCPholdTimer.TextChanged += new System.EventHandler(this.OCPholdTimer_TextChanged);
            OCPholdTimer.KeyDown += txtBox_KeyDown;
            OCPholdTimer.Leave += txtBox_Leave;
            // 
            // OCPreportTimer
            // 
            this.OCPreportTimer.BackColor = System.Drawing.Color.LightCyan;
            this.OCPreportTimer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OCPreportTimer.Location = new System.Drawing.Point(352, 26);
            this.OCPreportTimer.Name = "OCPreportTimer";
            this.OCPreportTimer.Size = new System.Drawing.Size(63, 23);
            this.OCPreportTimer.TabIndex = 32;
            this.OCPreportTimer.TextChanged += new System.EventHandler(this.OCPreportTimer_TextChanged);
            OCPreportTimer.KeyDown += txtBox_KeyDown;
            OCPreportTimer.Leave += txtBox_Leave;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(189, 28);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(28, 16);
            this.label33.TabIndex = 76;
            this.label33.Text = "mS";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(189, 58);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(28, 16);
            this.label34.TabIndex = 70;
            this.label34.Text = "S";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbp2_Occ_1
            // 
            this.gbp2_Occ_1.Controls.Add(this.OCPnoMove);
            this.gbp2_Occ_1.Controls.Add(this.OCPmovement);
            this.gbp2_Occ_1.Controls.Add(this.OCPrepeat);
            this.gbp2_Occ_1.Controls.Add(this.OCPvacant);
            this.gbp2_Occ_1.Controls.Add(this.OCPoccupied);
            this.gbp2_Occ_1.Location = new System.Drawing.Point(4, 24);
            this.gbp2_Occ_1.Name = "gbp2_Occ_1";
            this.gbp2_Occ_1.Size = new System.Drawing.Size(476, 125);
            this.gbp2_Occ_1.TabIndex = 10;
            this.gbp2_Occ_1.TabStop = false;
            this.gbp2_Occ_1.Text = "Events";
            // 
            // OCPnoMove
            // 
            this.OCPnoMove.EditableColor = System.Drawing.Color.LightCyan;
            this.OCPnoMove.FocusedColor = System.Drawing.Color.Transparent;
            this.OCPnoMove.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.OCPnoMove.LeftAlight = true;
            this.OCPnoMove.Location = new System.Drawing.Point(10, 88);
            this.OCPnoMove.Name = "OCPnoMove";
            this.OCPnoMove.ReadOnly = false;
            this.OCPnoMove.Size = new System.Drawing.Size(210, 20);
            this.OCPnoMove.TabIndex = 15;
            this.OCPnoMove.Tag = "5004";
            this.OCPnoMove.Text = "No Movement Event";
            this.OCPnoMove.TickColor = System.Drawing.SystemColors.ControlText;
            this.OCPnoMove.UseVisualStyleBackColor = true;
            this.OCPnoMove.CheckedChanged += new System.EventHandler(this.filterOptionChanged_CheckedChanged);
            // 
            // OCPmovement
            // 
            this.OCPmovement.EditableColor = System.Drawing.Color.LightCyan;
            this.OCPmovement.FocusedColor = System.Drawing.Color.Transparent;
            this.OCPmovement.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.OCPmovement.LeftAlight = true;
            this.OCPmovement.Location = new System.Drawing.Point(257, 58);
            this.OCPmovement.Name = "OCPmovement";
            this.OCPmovement.ReadOnly = false;
            this.OCPmovement.Size = new System.Drawing.Size(210, 20);
            this.OCPmovement.TabIndex = 14;
            this.OCPmovement.Tag = "5003";
            this.OCPmovement.Text = "Movement Event";
            this.OCPmovement.TickColor = System.Drawing.SystemColors.ControlText;
            this.OCPmovement.UseVisualStyleBackColor = true;
            this.OCPmovement.CheckedChanged += new System.EventHandler(this.filterOptionChanged_CheckedChanged);
            // 
            // OCPrepeat
            // 
            this.OCPrepeat.EditableColor = System.Drawing.Color.LightCyan;
            this.OCPrepeat.FocusedColor = System.Drawing.Color.Transparent;
            this.OCPrepeat.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.OCPrepeat.LeftAlight = true;
            this.OCPrepeat.Location = new System.Drawing.Point(10, 58);
            this.OCPrepeat.Name = "OCPrepeat";
            this.OCPrepeat.ReadOnly = false;
            this.OCPrepeat.Size = new System.Drawing.Size(210, 20);
            this.OCPrepeat.TabIndex = 13;
            this.OCPrepeat.Tag = "5002";
            this.OCPrepeat.Text = "Repeat Event";
            this.OCPrepeat.TickColor = System.Drawing.SystemColors.ControlText;
            this.OCPrepeat.UseVisualStyleBackColor = true;
            this.OCPrepeat.CheckedChanged += new System.EventHandler(this.filterOptionChanged_CheckedChanged);
            // 
            // OCPvacant
            // 
            this.OCPvacant.EditableColor = System.Drawing.Color.LightCyan;
            this.OCPvacant.FocusedColor = System.Drawing.Color.Transparent;
            this.OCPvacant.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.OCPvacant.LeftAlight = true;
            this.OCPvacant.Location = new System.Drawing.Point(257, 28);
            this.OCPvacant.Name = "OCPvacant";
            this.OCPvacant.ReadOnly = false;
            this.OCPvacant.Size = new System.Drawing.Size(210, 20);
            this.OCPvacant.TabIndex = 12;
            this.OCPvacant.Tag = "5001";
            this.OCPvacant.Text = "Vacant Event";
            this.OCPvacant.TickColor = System.Drawing.SystemColors.ControlText;
            this.OCPvacant.UseVisualStyleBackColor = true;
            this.OCPvacant.CheckedChanged += new System.EventHandler(this.filterOptionChanged_CheckedChanged);
            // 
            // OCPoccupied
            // 
            this.OCPoccupied.EditableColor = System.Drawing.Color.LightCyan;
            this.OCPoccupied.FocusedColor = System.Drawing.Color.Transparent;
            this.OCPoccupied.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.OCPoccupied.LeftAlight = true;
            this.OCPoccupied.Location = new System.Drawing.Point(10, 28);
            this.OCPoccupied.Name = "OCPoccupied";
            this.OCPoccupied.ReadOnly = false;
            this.OCPoccupied.Size = new System.Drawing.Size(210, 20);
            this.OCPoccupied.TabIndex = 11;
            this.OCPoccupied.Tag = "5000";
            this.OCPoccupied.Text = "Occupied Event";
            this.OCPoccupied.TickColor = System.Drawing.SystemColors.ControlText;
            this.OCPoccupied.UseVisualStyleBackColor = true;
            this.OCPoccupied.CheckedChanged += new System.EventHandler(this.filterOptionChanged_CheckedChanged);

            #endregion gbp2_Occ

            #region gbp2_Button

            // 
            // gbp2_Button
            // 
            this.gbp2_Button.Controls.Add(this.gbp2_Button_2);
            this.gbp2_Button.Controls.Add(this.gbp2_Button_1);
            this.gbp2_Button.Location = new System.Drawing.Point(500, 14);
            this.gbp2_Button.Name = "gbp2_Button";
            this.gbp2_Button.Size = new System.Drawing.Size(484, 308);
            this.gbp2_Button.TabIndex = 5;
            this.gbp2_Button.TabStop = false;
            this.gbp2_Button.Text = "Push Button Features";
            this.gbp2_Button.Visible = false;

            #region gbp2_Button_2
            // 
            // gbp2_Button_2
            // 
            this.gbp2_Button_2.Controls.Add(this.label41);
            this.gbp2_Button_2.Controls.Add(this.lbDBMIN);
            this.gbp2_Button_2.Controls.Add(this.BTNdoubleTimerMin);
            this.gbp2_Button_2.Controls.Add(this.lbSTMIN);
            this.gbp2_Button_2.Controls.Add(this.BTNshortTimerMin);
            this.gbp2_Button_2.Controls.Add(this.label40);
            this.gbp2_Button_2.Controls.Add(this.lbSHRTM);
            this.gbp2_Button_2.Controls.Add(this.label3);
            this.gbp2_Button_2.Controls.Add(this.label9);
            this.gbp2_Button_2.Controls.Add(this.BTNrepeatTimer);
            this.gbp2_Button_2.Controls.Add(this.BTNdoubleTimer);
            this.gbp2_Button_2.Controls.Add(this.lbDBLTM);
            this.gbp2_Button_2.Controls.Add(this.lbSTKTM);
            this.gbp2_Button_2.Controls.Add(this.lbRPTM);
            this.gbp2_Button_2.Controls.Add(this.BTNshortTimer);
            this.gbp2_Button_2.Controls.Add(this.BTNstuckTimer);
            this.gbp2_Button_2.Controls.Add(this.label5);
            this.gbp2_Button_2.Controls.Add(this.label12);
            this.gbp2_Button_2.Location = new System.Drawing.Point(4, 180);
            this.gbp2_Button_2.Name = "gbp2_Button_2";
            this.gbp2_Button_2.Size = new System.Drawing.Size(476, 122);
            this.gbp2_Button_2.TabIndex = 20;
            this.gbp2_Button_2.TabStop = false;
            this.gbp2_Button_2.Text = "Timing";

            #region 

            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(421, 58);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(28, 16);
            this.label41.TabIndex = 85;
            this.label41.Text = "mS";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDBMIN
            // 
            this.lbDBMIN.Location = new System.Drawing.Point(242, 58);
            this.lbDBMIN.Name = "lbDBMIN";
            this.lbDBMIN.Size = new System.Drawing.Size(104, 16);
            this.lbDBMIN.TabIndex = 83;
            this.lbDBMIN.Text = "Min:";
            this.lbDBMIN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BTNdoubleTimerMin
            // 
            this.BTNdoubleTimerMin.BackColor = System.Drawing.SystemColors.Window;
            this.BTNdoubleTimerMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BTNdoubleTimerMin.Location = new System.Drawing.Point(352, 56);
            this.BTNdoubleTimerMin.Name = "BTNdoubleTimerMin";
            this.BTNdoubleTimerMin.ReadOnly = true;
            this.BTNdoubleTimerMin.Size = new System.Drawing.Size(63, 23);
            this.BTNdoubleTimerMin.TabIndex = 24;
            this.BTNdoubleTimerMin.TabStop = false;
            // 
            // lbSTMIN
            // 
            this.lbSTMIN.Location = new System.Drawing.Point(242, 28);
            this.lbSTMIN.Name = "lbSTMIN";
            this.lbSTMIN.Size = new System.Drawing.Size(104, 16);
            this.lbSTMIN.TabIndex = 80;
            this.lbSTMIN.Text = "Min:";
            this.lbSTMIN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BTNshortTimerMin
            // 
            this.BTNshortTimerMin.BackColor = System.Drawing.SystemColors.Window;
            this.BTNshortTimerMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BTNshortTimerMin.Location = new System.Drawing.Point(352, 26);
            this.BTNshortTimerMin.Name = "BTNshortTimerMin";
            this.BTNshortTimerMin.ReadOnly = true;
            this.BTNshortTimerMin.Size = new System.Drawing.Size(63, 23);
            this.BTNshortTimerMin.TabIndex = 22;
            this.BTNshortTimerMin.TabStop = false;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(421, 28);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(28, 16);
            this.label40.TabIndex = 82;
            this.label40.Text = "mS";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSHRTM
            // 
            this.lbSHRTM.Location = new System.Drawing.Point(10, 28);
            this.lbSHRTM.Name = "lbSHRTM";
            this.lbSHRTM.Size = new System.Drawing.Size(104, 16);
            this.lbSHRTM.TabIndex = 68;
            this.lbSHRTM.Text = "Short Timer:";
            this.lbSHRTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(189, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 16);
            this.label3.TabIndex = 73;
            this.label3.Text = "mS";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(421, 88);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 16);
            this.label9.TabIndex = 79;
            this.label9.Text = "S";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BTNrepeatTimer
            // 
            this.BTNrepeatTimer.BackColor = System.Drawing.Color.LightCyan;
            this.BTNrepeatTimer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BTNrepeatTimer.Location = new System.Drawing.Point(120, 86);
            this.BTNrepeatTimer.Name = "BTNrepeatTimer";
            this.BTNrepeatTimer.Size = new System.Drawing.Size(63, 23);
            this.BTNrepeatTimer.TabIndex = 25;
            this.BTNrepeatTimer.TextChanged += new System.EventHandler(this.BTNrepeatTimer_TextChanged);
            BTNrepeatTimer.KeyDown += new KeyEventHandler(txtBox_KeyDown);
            BTNrepeatTimer.Leave += new EventHandler(txtBox_Leave);
            // 
            // BTNdoubleTimer
            // 
            this.BTNdoubleTimer.BackColor = System.Drawing.Color.LightCyan;
            this.BTNdoubleTimer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BTNdoubleTimer.Location = new System.Drawing.Point(120, 56);
            this.BTNdoubleTimer.Name = "BTNdoubleTimer";
            this.BTNdoubleTimer.Size = new System.Drawing.Size(63, 23);
            this.BTNdoubleTimer.TabIndex = 23;
            this.BTNdoubleTimer.TextChanged += new System.EventHandler(this.BTNdoubleTimer_TextChanged);
            BTNdoubleTimer.KeyDown += new KeyEventHandler(txtBox_KeyDown);
            BTNdoubleTimer.Leave += new EventHandler(txtBox_Leave);
            // 
            // lbDBLTM
            // 
            this.lbDBLTM.Location = new System.Drawing.Point(10, 58);
            this.lbDBLTM.Name = "lbDBLTM";
            this.lbDBLTM.Size = new System.Drawing.Size(104, 16);
            this.lbDBLTM.TabIndex = 71;
            this.lbDBLTM.Text = "Double Timer:";
            this.lbDBLTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSTKTM
            // 
            this.lbSTKTM.Location = new System.Drawing.Point(242, 88);
            this.lbSTKTM.Name = "lbSTKTM";
            this.lbSTKTM.Size = new System.Drawing.Size(104, 16);
            this.lbSTKTM.TabIndex = 77;
            this.lbSTKTM.Text = "Stuck Timer:";
            this.lbSTKTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRPTM
            // 
            this.lbRPTM.Location = new System.Drawing.Point(10, 88);
            this.lbRPTM.Name = "lbRPTM";
            this.lbRPTM.Size = new System.Drawing.Size(104, 16);
            this.lbRPTM.TabIndex = 74;
            this.lbRPTM.Text = "Repeat Timer:";
            this.lbRPTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BTNshortTimer
            // 
            this.BTNshortTimer.BackColor = System.Drawing.Color.LightCyan;
            this.BTNshortTimer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BTNshortTimer.Location = new System.Drawing.Point(120, 26);
            this.BTNshortTimer.Name = "BTNshortTimer";
            this.BTNshortTimer.Size = new System.Drawing.Size(63, 23);
            this.BTNshortTimer.TabIndex = 21;
            this.BTNshortTimer.TextChanged += new System.EventHandler(this.BTNshortTimer_TextChanged);
            BTNshortTimer.KeyDown += new KeyEventHandler(txtBox_KeyDown);
            BTNshortTimer.Leave += new EventHandler(txtBox_Leave);
            // 
            // BTNstuckTimer
            // 
            this.BTNstuckTimer.BackColor = System.Drawing.Color.LightCyan;
            this.BTNstuckTimer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BTNstuckTimer.Location = new System.Drawing.Point(352, 86);
            this.BTNstuckTimer.Name = "BTNstuckTimer";
            this.BTNstuckTimer.Size = new System.Drawing.Size(63, 23);
            this.BTNstuckTimer.TabIndex = 26;
            this.BTNstuckTimer.TextChanged += new System.EventHandler(this.BTNstuckTimer_TextChanged);
            BTNstuckTimer.KeyDown += new KeyEventHandler(txtBox_KeyDown);
            BTNstuckTimer.Leave += new EventHandler(txtBox_Leave);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(189, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 16);
            this.label5.TabIndex = 76;
            this.label5.Text = "mS";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(189, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(28, 16);
            this.label12.TabIndex = 70;
            this.label12.Text = "mS";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            #endregion 

            #endregion gbp2_Button_2

            #region gbp2_Button_1

            // 
            // gbp2_Button_1
            // 
            this.gbp2_Button_1.Controls.Add(this.BTNstuck);
            this.gbp2_Button_1.Controls.Add(this.BTNstop);
            this.gbp2_Button_1.Controls.Add(this.BTNrepeat);
            this.gbp2_Button_1.Controls.Add(this.BTNstart);
            this.gbp2_Button_1.Controls.Add(this.BTNdouble);
            this.gbp2_Button_1.Controls.Add(this.BTNshort);
            this.gbp2_Button_1.Controls.Add(this.BTNpressed);
            this.gbp2_Button_1.Controls.Add(this.BTNreleased);
            this.gbp2_Button_1.Location = new System.Drawing.Point(4, 24);
            this.gbp2_Button_1.Name = "gbp2_Button_1";
            this.gbp2_Button_1.Size = new System.Drawing.Size(476, 150);
            this.gbp2_Button_1.TabIndex = 10;
            this.gbp2_Button_1.TabStop = false;
            this.gbp2_Button_1.Text = "Events";
            // 
            // BTNstuck
            // 
            this.BTNstuck.EditableColor = System.Drawing.Color.LightCyan;
            this.BTNstuck.FocusedColor = System.Drawing.Color.Transparent;
            this.BTNstuck.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.BTNstuck.LeftAlight = true;
            this.BTNstuck.Location = new System.Drawing.Point(257, 118);
            this.BTNstuck.Name = "BTNstuck";
            this.BTNstuck.ReadOnly = false;
            this.BTNstuck.Size = new System.Drawing.Size(210, 20);
            this.BTNstuck.TabIndex = 18;
            this.BTNstuck.Tag = "8007";
            this.BTNstuck.Text = "Button Stuck/Free";
            this.BTNstuck.TickColor = System.Drawing.SystemColors.ControlText;
            this.BTNstuck.UseVisualStyleBackColor = true;
            this.BTNstuck.CheckedChanged += new System.EventHandler(this.filterOptionChanged_CheckedChanged);
            // 
            // BTNstop
            // 
            this.BTNstop.EditableColor = System.Drawing.Color.LightCyan;
            this.BTNstop.FocusedColor = System.Drawing.Color.Transparent;
            this.BTNstop.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.BTNstop.LeftAlight = true;
            this.BTNstop.Location = new System.Drawing.Point(10, 118);
            this.BTNstop.Name = "BTNstop";
            this.BTNstop.ReadOnly = false;
            this.BTNstop.Size = new System.Drawing.Size(210, 20);
            this.BTNstop.TabIndex = 17;
            this.BTNstop.Tag = "8006";
            this.BTNstop.Text = "Long Press Stop";
            this.BTNstop.TickColor = System.Drawing.SystemColors.ControlText;
            this.BTNstop.UseVisualStyleBackColor = true;
            this.BTNstop.CheckedChanged += new System.EventHandler(this.filterOptionChanged_CheckedChanged);
            // 
            // BTNrepeat
            // 
            this.BTNrepeat.EditableColor = System.Drawing.Color.LightCyan;
            this.BTNrepeat.FocusedColor = System.Drawing.Color.Transparent;
            this.BTNrepeat.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.BTNrepeat.LeftAlight = true;
            this.BTNrepeat.Location = new System.Drawing.Point(257, 88);
            this.BTNrepeat.Name = "BTNrepeat";
            this.BTNrepeat.ReadOnly = false;
            this.BTNrepeat.Size = new System.Drawing.Size(210, 20);
            this.BTNrepeat.TabIndex = 16;
            this.BTNrepeat.Tag = "8005";
            this.BTNrepeat.Text = "Long Press Repeat";
            this.BTNrepeat.TickColor = System.Drawing.SystemColors.ControlText;
            this.BTNrepeat.UseVisualStyleBackColor = true;
            this.BTNrepeat.CheckedChanged += new System.EventHandler(this.filterOptionChanged_CheckedChanged);
            // 
            // BTNstart
            // 
            this.BTNstart.EditableColor = System.Drawing.Color.LightCyan;
            this.BTNstart.FocusedColor = System.Drawing.Color.Transparent;
            this.BTNstart.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.BTNstart.LeftAlight = true;
            this.BTNstart.Location = new System.Drawing.Point(10, 88);
            this.BTNstart.Name = "BTNstart";
            this.BTNstart.ReadOnly = false;
            this.BTNstart.Size = new System.Drawing.Size(210, 20);
            this.BTNstart.TabIndex = 15;
            this.BTNstart.Tag = "8004";
            this.BTNstart.Text = "Long Press Start";
            this.BTNstart.TickColor = System.Drawing.SystemColors.ControlText;
            this.BTNstart.UseVisualStyleBackColor = true;
            this.BTNstart.CheckedChanged += new System.EventHandler(this.filterOptionChanged_CheckedChanged);
            // 
            // BTNdouble
            // 
            this.BTNdouble.EditableColor = System.Drawing.Color.LightCyan;
            this.BTNdouble.FocusedColor = System.Drawing.Color.Transparent;
            this.BTNdouble.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.BTNdouble.LeftAlight = true;
            this.BTNdouble.Location = new System.Drawing.Point(257, 58);
            this.BTNdouble.Name = "BTNdouble";
            this.BTNdouble.ReadOnly = false;
            this.BTNdouble.Size = new System.Drawing.Size(210, 20);
            this.BTNdouble.TabIndex = 14;
            this.BTNdouble.Tag = "8003";
            this.BTNdouble.Text = "Double Pressed";
            this.BTNdouble.TickColor = System.Drawing.SystemColors.ControlText;
            this.BTNdouble.UseVisualStyleBackColor = true;
            this.BTNdouble.CheckedChanged += new System.EventHandler(this.filterOptionChanged_CheckedChanged);
            // 
            // BTNshort
            // 
            this.BTNshort.EditableColor = System.Drawing.Color.LightCyan;
            this.BTNshort.FocusedColor = System.Drawing.Color.Transparent;
            this.BTNshort.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.BTNshort.LeftAlight = true;
            this.BTNshort.Location = new System.Drawing.Point(10, 58);
            this.BTNshort.Name = "BTNshort";
            this.BTNshort.ReadOnly = false;
            this.BTNshort.Size = new System.Drawing.Size(210, 20);
            this.BTNshort.TabIndex = 13;
            this.BTNshort.Tag = "8002";
            this.BTNshort.Text = "Short Pressed";
            this.BTNshort.TickColor = System.Drawing.SystemColors.ControlText;
            this.BTNshort.UseVisualStyleBackColor = true;
            this.BTNshort.CheckedChanged += new System.EventHandler(this.filterOptionChanged_CheckedChanged);
            // 
            // BTNpressed
            // 
            this.BTNpressed.EditableColor = System.Drawing.Color.LightCyan;
            this.BTNpressed.FocusedColor = System.Drawing.Color.Transparent;
            this.BTNpressed.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.BTNpressed.LeftAlight = true;
            this.BTNpressed.Location = new System.Drawing.Point(257, 28);
            this.BTNpressed.Name = "BTNpressed";
            this.BTNpressed.ReadOnly = false;
            this.BTNpressed.Size = new System.Drawing.Size(210, 20);
            this.BTNpressed.TabIndex = 12;
            this.BTNpressed.Tag = "8001";
            this.BTNpressed.Text = "Button Pressed";
            this.BTNpressed.TickColor = System.Drawing.SystemColors.ControlText;
            this.BTNpressed.UseVisualStyleBackColor = true;
            this.BTNpressed.CheckedChanged += new System.EventHandler(this.filterOptionChanged_CheckedChanged);
            // 
            // BTNreleased
            // 
            this.BTNreleased.EditableColor = System.Drawing.Color.LightCyan;
            this.BTNreleased.FocusedColor = System.Drawing.Color.Transparent;
            this.BTNreleased.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.BTNreleased.LeftAlight = true;
            this.BTNreleased.Location = new System.Drawing.Point(10, 28);
            this.BTNreleased.Name = "BTNreleased";
            this.BTNreleased.ReadOnly = false;
            this.BTNreleased.Size = new System.Drawing.Size(210, 20);
            this.BTNreleased.TabIndex = 11;
            this.BTNreleased.Tag = "8000";
            this.BTNreleased.Text = "Button Released";
            this.BTNreleased.TickColor = System.Drawing.SystemColors.ControlText;
            this.BTNreleased.UseVisualStyleBackColor = true;
            this.BTNreleased.CheckedChanged += new System.EventHandler(this.filterOptionChanged_CheckedChanged);

            #endregion gbp2_Button_1

            #endregion gbp2_Button

            #region gbp2_Light

            // 
            // gbp2_Light
            // 
            this.gbp2_Light.Controls.Add(this.gbp2_Light_2);
            this.gbp2_Light.Controls.Add(this.gbp2_Light_1);
            this.gbp2_Light.Location = new System.Drawing.Point(990, 14);
            this.gbp2_Light.Name = "gbp2_Light";
            this.gbp2_Light.Size = new System.Drawing.Size(484, 190);
            this.gbp2_Light.TabIndex = 6;
            this.gbp2_Light.TabStop = false;
            this.gbp2_Light.Text = "Light Sensor";
            this.gbp2_Light.Visible = false;
            #region gbp2_Light_2
            #region 
            // 
            // gbp2_Light_2
            // 
            this.gbp2_Light_2.Controls.Add(this.lbLDDTM);
            this.gbp2_Light_2.Controls.Add(this.lbLHYSMIN);
            this.gbp2_Light_2.Controls.Add(this.LTHdeadtimer);
            this.gbp2_Light_2.Controls.Add(this.LTHhytmin);
            this.gbp2_Light_2.Controls.Add(this.label24);
            this.gbp2_Light_2.Controls.Add(this.label23);
            this.gbp2_Light_2.Controls.Add(this.lbLHYSTM);
            this.gbp2_Light_2.Controls.Add(this.lbLRPTM);
            this.gbp2_Light_2.Controls.Add(this.LTHhyteresis);
            this.gbp2_Light_2.Controls.Add(this.LTHreporttimer);
            this.gbp2_Light_2.Controls.Add(this.label20);
            this.gbp2_Light_2.Location = new System.Drawing.Point(4, 90);
            this.gbp2_Light_2.Name = "gbp2_Light_2";
            this.gbp2_Light_2.Size = new System.Drawing.Size(476, 94);
            this.gbp2_Light_2.TabIndex = 20;
            this.gbp2_Light_2.TabStop = false;
            this.gbp2_Light_2.Text = "Timing";
            // 
            // lbLDDTM
            // 
            this.lbLDDTM.Location = new System.Drawing.Point(10, 28);
            this.lbLDDTM.Name = "lbLDDTM";
            this.lbLDDTM.Size = new System.Drawing.Size(104, 16);
            this.lbLDDTM.TabIndex = 82;
            this.lbLDDTM.Text = "Dead Timer:";
            this.lbLDDTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbLHYSMIN
            // 
            this.lbLHYSMIN.Location = new System.Drawing.Point(242, 58);
            this.lbLHYSMIN.Name = "lbLHYSMIN";
            this.lbLHYSMIN.Size = new System.Drawing.Size(104, 16);
            this.lbLHYSMIN.TabIndex = 91;
            this.lbLHYSMIN.Text = "Hyteresis Min:";
            this.lbLHYSMIN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LTHdeadtimer
            // 
            this.LTHdeadtimer.BackColor = System.Drawing.Color.LightCyan;
            this.LTHdeadtimer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LTHdeadtimer.Location = new System.Drawing.Point(120, 26);
            this.LTHdeadtimer.Name = "LTHdeadtimer";
            this.LTHdeadtimer.Size = new System.Drawing.Size(63, 23);
            this.LTHdeadtimer.TabIndex = 21;
            this.LTHdeadtimer.TextChanged += new System.EventHandler(this.LTHdeadtimer_TextChanged);
            LTHdeadtimer.KeyDown += new KeyEventHandler(txtBox_KeyDown);
            LTHdeadtimer.Leave += new EventHandler(txtBox_Leave);
            // 
            // LTHhytmin
            // 
            this.LTHhytmin.BackColor = System.Drawing.Color.LightCyan;
            this.LTHhytmin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LTHhytmin.Location = new System.Drawing.Point(352, 56);
            this.LTHhytmin.Name = "LTHhytmin";
            this.LTHhytmin.Size = new System.Drawing.Size(95, 23);
            this.LTHhytmin.TabIndex = 24;
            this.LTHhytmin.TextChanged += new System.EventHandler(this.LTHhytmin_TextChanged);
            LTHhytmin.KeyDown += new KeyEventHandler(txtBox_KeyDown);
            LTHhytmin.Leave += new EventHandler(txtBox_Leave);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(192, 58);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(25, 16);
            this.label24.TabIndex = 90;
            this.label24.Text = "%";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(189, 28);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(28, 16);
            this.label23.TabIndex = 84;
            this.label23.Text = "mS";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLHYSTM
            // 
            this.lbLHYSTM.Location = new System.Drawing.Point(10, 58);
            this.lbLHYSTM.Name = "lbLHYSTM";
            this.lbLHYSTM.Size = new System.Drawing.Size(104, 16);
            this.lbLHYSTM.TabIndex = 88;
            this.lbLHYSTM.Text = "Hysteresis:";
            this.lbLHYSTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbLRPTM
            // 
            this.lbLRPTM.Location = new System.Drawing.Point(242, 28);
            this.lbLRPTM.Name = "lbLRPTM";
            this.lbLRPTM.Size = new System.Drawing.Size(104, 16);
            this.lbLRPTM.TabIndex = 85;
            this.lbLRPTM.Text = "Report Timer:";
            this.lbLRPTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LTHhyteresis
            // 
            this.LTHhyteresis.BackColor = System.Drawing.Color.LightCyan;
            this.LTHhyteresis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LTHhyteresis.Location = new System.Drawing.Point(120, 56);
            this.LTHhyteresis.Name = "LTHhyteresis";
            this.LTHhyteresis.Size = new System.Drawing.Size(63, 23);
            this.LTHhyteresis.TabIndex = 23;
            this.LTHhyteresis.TextChanged += new System.EventHandler(this.LTHhyteresis_TextChanged);
            LTHhyteresis.KeyDown += new KeyEventHandler(txtBox_KeyDown);
            LTHhyteresis.Leave += new EventHandler(txtBox_Leave);
            // 
            // LTHreporttimer
            // 
            this.LTHreporttimer.BackColor = System.Drawing.Color.LightCyan;
            this.LTHreporttimer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LTHreporttimer.Location = new System.Drawing.Point(352, 26);
            this.LTHreporttimer.Name = "LTHreporttimer";
            this.LTHreporttimer.Size = new System.Drawing.Size(63, 23);
            this.LTHreporttimer.TabIndex = 22;
            this.LTHreporttimer.TextChanged += new System.EventHandler(this.LTHreporttimer_TextChanged);
            LTHreporttimer.KeyDown += new KeyEventHandler(txtBox_KeyDown);
            LTHreporttimer.Leave += new EventHandler(txtBox_Leave);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(421, 28);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(28, 16);
            this.label20.TabIndex = 87;
            this.label20.Text = "S";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            #endregion 

            #endregion gbp2_Light_2
            #region gbp2_Light_1

            // 
            // gbp2_Light_1
            // 
            this.gbp2_Light_1.Controls.Add(this.LTHillu);
            this.gbp2_Light_1.Location = new System.Drawing.Point(4, 24);
            this.gbp2_Light_1.Name = "gbp2_Light_1";
            this.gbp2_Light_1.Size = new System.Drawing.Size(476, 60);
            this.gbp2_Light_1.TabIndex = 10;
            this.gbp2_Light_1.TabStop = false;
            this.gbp2_Light_1.Text = "Events";
            // 
            // LTHillu
            // 
            this.LTHillu.EditableColor = System.Drawing.Color.LightCyan;
            this.LTHillu.FocusedColor = System.Drawing.Color.Transparent;
            this.LTHillu.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.LTHillu.LeftAlight = true;
            this.LTHillu.Location = new System.Drawing.Point(10, 28);
            this.LTHillu.Name = "LTHillu";
            this.LTHillu.ReadOnly = false;
            this.LTHillu.Size = new System.Drawing.Size(336, 20);
            this.LTHillu.TabIndex = 11;
            this.LTHillu.Tag = "1000";
            this.LTHillu.Text = "Output Illumination Event";
            this.LTHillu.TickColor = System.Drawing.SystemColors.ControlText;
            this.LTHillu.UseVisualStyleBackColor = true;
            this.LTHillu.CheckedChanged += new System.EventHandler(this.filterOptionChanged_CheckedChanged);

            #endregion gbp2_Light_1

            #endregion gbp2_Light

            #region gbp2_Abs

            // 
            // gbp2_Abs
            // 
            this.gbp2_Abs.Controls.Add(this.gbp2_Abs_2);
            this.gbp2_Abs.Controls.Add(this.gbp2_Abs_1);
            this.gbp2_Abs.Location = new System.Drawing.Point(990, 210);
            this.gbp2_Abs.Name = "gbp2_Abs";
            this.gbp2_Abs.Size = new System.Drawing.Size(484, 190);
            this.gbp2_Abs.TabIndex = 7;
            this.gbp2_Abs.TabStop = false;
            this.gbp2_Abs.Text = "Absolute Positioner";
            this.gbp2_Abs.Visible = false;
            #region gbp2_Abs_2
            #region 
            // 
            // gbp2_Abs_2
            // 
            this.gbp2_Abs_2.Controls.Add(this.ABSswitch);
            this.gbp2_Abs_2.Controls.Add(this.ABSdeadTimer);
            this.gbp2_Abs_2.Controls.Add(this.ABSreportTimer);
            this.gbp2_Abs_2.Controls.Add(this.label18);
            this.gbp2_Abs_2.Controls.Add(this.lbARPTM);
            this.gbp2_Abs_2.Controls.Add(this.label16);
            this.gbp2_Abs_2.Controls.Add(this.lbADDTM);
            this.gbp2_Abs_2.Location = new System.Drawing.Point(4, 90);
            this.gbp2_Abs_2.Name = "gbp2_Abs_2";
            this.gbp2_Abs_2.Size = new System.Drawing.Size(476, 94);
            this.gbp2_Abs_2.TabIndex = 20;
            this.gbp2_Abs_2.TabStop = false;
            this.gbp2_Abs_2.Text = "Parameters";
            // 
            // ABSswitch
            // 
            this.ABSswitch.EditableColor = System.Drawing.SystemColors.Info;
            this.ABSswitch.FocusedColor = System.Drawing.Color.Transparent;
            this.ABSswitch.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.ABSswitch.LeftAlight = true;
            this.ABSswitch.Location = new System.Drawing.Point(10, 58);
            this.ABSswitch.Name = "ABSswitch";
            this.ABSswitch.ReadOnly = true;
            this.ABSswitch.Size = new System.Drawing.Size(336, 20);
            this.ABSswitch.TabIndex = 23;
            this.ABSswitch.Text = "Is Switch Presence";
            this.ABSswitch.TickColor = System.Drawing.SystemColors.ControlText;
            this.ABSswitch.UseVisualStyleBackColor = true;
            // 
            // ABSdeadTimer
            // 
            this.ABSdeadTimer.BackColor = System.Drawing.Color.LightCyan;
            this.ABSdeadTimer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ABSdeadTimer.Location = new System.Drawing.Point(120, 26);
            this.ABSdeadTimer.Name = "ABSdeadTimer";
            this.ABSdeadTimer.Size = new System.Drawing.Size(63, 23);
            this.ABSdeadTimer.TabIndex = 21;
            this.ABSdeadTimer.TextChanged += new System.EventHandler(this.ABSdeadTimer_TextChanged);
            ABSdeadTimer.KeyDown += new KeyEventHandler(txtBox_KeyDown);
            ABSdeadTimer.Leave += new EventHandler(txtBox_Leave);
            // 
            // ABSreportTimer
            // 
            this.ABSreportTimer.BackColor = System.Drawing.Color.LightCyan;
            this.ABSreportTimer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ABSreportTimer.Location = new System.Drawing.Point(352, 26);
            this.ABSreportTimer.Name = "ABSreportTimer";
            this.ABSreportTimer.Size = new System.Drawing.Size(63, 23);
            this.ABSreportTimer.TabIndex = 22;
            this.ABSreportTimer.TextChanged += new System.EventHandler(this.ABSreportTimer_TextChanged);
            ABSreportTimer.KeyDown += new KeyEventHandler(txtBox_KeyDown);
            ABSreportTimer.Leave += new EventHandler(txtBox_Leave);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(189, 28);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(28, 16);
            this.label18.TabIndex = 84;
            this.label18.Text = "mS";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbARPTM
            // 
            this.lbARPTM.Location = new System.Drawing.Point(242, 28);
            this.lbARPTM.Name = "lbARPTM";
            this.lbARPTM.Size = new System.Drawing.Size(104, 16);
            this.lbARPTM.TabIndex = 85;
            this.lbARPTM.Text = "Report Timer:";
            this.lbARPTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(421, 27);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(28, 16);
            this.label16.TabIndex = 87;
            this.label16.Text = "S";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbADDTM
            // 
            this.lbADDTM.Location = new System.Drawing.Point(10, 28);
            this.lbADDTM.Name = "lbADDTM";
            this.lbADDTM.Size = new System.Drawing.Size(104, 16);
            this.lbADDTM.TabIndex = 82;
            this.lbADDTM.Text = "Dead Timer:";
            this.lbADDTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            #endregion 

            #endregion gbp2_Abs_2
            #region gbp2_Abs_1

            // 
            // gbp2_Abs_1
            // 
            this.gbp2_Abs_1.Controls.Add(this.ABSposition);
            this.gbp2_Abs_1.Location = new System.Drawing.Point(4, 24);
            this.gbp2_Abs_1.Name = "gbp2_Abs_1";
            this.gbp2_Abs_1.Size = new System.Drawing.Size(476, 60);
            this.gbp2_Abs_1.TabIndex = 10;
            this.gbp2_Abs_1.TabStop = false;
            this.gbp2_Abs_1.Text = "Events";
            // 
            // ABSposition
            // 
            this.ABSposition.EditableColor = System.Drawing.Color.LightCyan;
            this.ABSposition.FocusedColor = System.Drawing.Color.Transparent;
            this.ABSposition.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.ABSposition.LeftAlight = true;
            this.ABSposition.Location = new System.Drawing.Point(10, 28);
            this.ABSposition.Name = "ABSposition";
            this.ABSposition.ReadOnly = false;
            this.ABSposition.Size = new System.Drawing.Size(336, 20);
            this.ABSposition.TabIndex = 11;
            this.ABSposition.Tag = "1000";
            this.ABSposition.Text = "Output Position Change";
            this.ABSposition.TickColor = System.Drawing.SystemColors.ControlText;
            this.ABSposition.UseVisualStyleBackColor = true;
            this.ABSposition.CheckedChanged += new System.EventHandler(this.filterOptionChanged_CheckedChanged);

            #endregion gbp2_Abs_1

            #endregion gbp2_Abs
            #region 
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnUPLADV);
            this.panel2.Controls.Add(this.btnDWN);
            this.panel2.Controls.Add(this.btnUPL);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 717);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1194, 42);
            this.panel2.TabIndex = 97;
            // 
            // btnUPLADV
            // 
            this.btnUPLADV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPLADV.Location = new System.Drawing.Point(242, 6);
            this.btnUPLADV.Name = "btnUPLADV";
            this.btnUPLADV.Size = new System.Drawing.Size(150, 32);
            this.btnUPLADV.TabIndex = 49;
            this.btnUPLADV.Text = "Upload+Advance";
            this.btnUPLADV.UseVisualStyleBackColor = true;
            this.btnUPLADV.Click += new System.EventHandler(this.button8_Click);

            #endregion

            // 
            // DALI103InstanceBasic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "DALI103InstanceBasic";
            this.Size = new System.Drawing.Size(1194, 759);
            this.Leave += new EventHandler(this.DALI103InstanceBasic_Leave);
            this.ParentChanged += new EventHandler(this.DALI103InstanceBasic_ParentChanged);

            this.gbp2_2.ResumeLayout(false);
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_3.PerformLayout();
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.gbp2_GenSenB.ResumeLayout(false);
            this.gbp2_GenB4.ResumeLayout(false);
            this.gbp2_GenB4.PerformLayout();
            this.gbp2_GenB3.ResumeLayout(false);
            this.gbp2_GenB3.PerformLayout();
            this.gbp2_GenB2.ResumeLayout(false);
            this.gbp2_GenB2.PerformLayout();
            this.gbp2_GenB1.ResumeLayout(false);
            this.gbp2_GenB1.PerformLayout();
            this.gbp2_GenSenA.ResumeLayout(false);
            this.gbp2_GenA1.ResumeLayout(false);
            this.gbp2_GenA1.PerformLayout();
            this.gbp2_GenA3.ResumeLayout(false);
            this.gbp2_GenA3.PerformLayout();
            this.gbp2_GenA2.ResumeLayout(false);
            this.gbp2_Cols.ResumeLayout(false);
            this.gbp2_Cols4.ResumeLayout(false);
            this.gbp2_Cols4.PerformLayout();
            this.gbp2_Cols3.ResumeLayout(false);
            this.gbp2_Cols3.PerformLayout();
            this.gbp2_Cols2.ResumeLayout(false);
            this.gbp2_Cols2.PerformLayout();
            this.gbp2_Cols1.ResumeLayout(false);
            this.gbp3_Feedbacka.ResumeLayout(false);
            this.gbp3_Feedbackb.ResumeLayout(false);
            this.gbp2_Button2.ResumeLayout(false);
            this.gbp2_Button2.PerformLayout();
            this.gbp2_Gen.ResumeLayout(false);
            this.gbp2_Gen.PerformLayout();
            this.gbp2_Occ.ResumeLayout(false);
            this.gbp2_Occ_2.ResumeLayout(false);
            this.gbp2_Occ_3.ResumeLayout(false);
            this.gbp2_Occ_3.PerformLayout();
            this.gbp2_Occ_1.ResumeLayout(false);
            this.gbp2_Button.ResumeLayout(false);
            this.gbp2_Button_2.ResumeLayout(false);
            this.gbp2_Button_2.PerformLayout();
            this.gbp2_Button_1.ResumeLayout(false);
            this.gbp2_Light.ResumeLayout(false);
            this.gbp2_Light_2.ResumeLayout(false);
            this.gbp2_Light_2.PerformLayout();
            this.gbp2_Light_1.ResumeLayout(false);
            this.gbp2_Abs.ResumeLayout(false);
            this.gbp2_Abs_2.ResumeLayout(false);
            this.gbp2_Abs_2.PerformLayout();
            this.gbp2_Abs_1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Initialization
    }
}
#endif
