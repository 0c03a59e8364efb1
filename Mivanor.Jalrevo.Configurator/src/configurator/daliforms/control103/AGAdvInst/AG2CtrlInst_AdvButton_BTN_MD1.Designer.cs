namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
    partial class AG2CtrlInst_AdvButton_BTN_MD1
    {
        private void InitializeComponent() {
            gbp2_7 = new System.Windows.Forms.GroupBox();
            indBlk8 = new System.Windows.Forms.Label();
            evtLED8 = new System.Windows.Forms.ComboBox();
            indBlk7 = new System.Windows.Forms.Label();
            evtLED7 = new System.Windows.Forms.ComboBox();
            indBlk6 = new System.Windows.Forms.Label();
            evtLED6 = new System.Windows.Forms.ComboBox();
            indBlk5 = new System.Windows.Forms.Label();
            evtLED5 = new System.Windows.Forms.ComboBox();
            indBlk4 = new System.Windows.Forms.Label();
            evtLED4 = new System.Windows.Forms.ComboBox();
            indBlk3 = new System.Windows.Forms.Label();
            evtLED3 = new System.Windows.Forms.ComboBox();
            indBlk2 = new System.Windows.Forms.Label();
            evtLED2 = new System.Windows.Forms.ComboBox();
            indBlk1 = new System.Windows.Forms.Label();
            evtLED1 = new System.Windows.Forms.ComboBox();
            lbINDL = new System.Windows.Forms.Label();
            lbPODEF = new System.Windows.Forms.Label();
            evPODef = new System.Windows.Forms.ComboBox();
            label14 = new System.Windows.Forms.Label();
            tptimer = new System.Windows.Forms.ComboBox();
            lbRSTMER = new System.Windows.Forms.Label();
            indRP8 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            indRP7 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            indRP6 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            lbMXACT = new System.Windows.Forms.Label();
            indRP5 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            maxRotate = new System.Windows.Forms.ComboBox();
            indRP4 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            indRP3 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            indRP2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            indRP1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            lbRSNL = new System.Windows.Forms.Label();
            doDisable8 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            doEnable8 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            doDisable7 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            doEnable7 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            doDisable6 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            doEnable6 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            doDisable5 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            doEnable5 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            doDisable4 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            doEnable4 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            doDisable3 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            doEnable3 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            doDisable2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            doEnable2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            doDisable1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            doEnable1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            InstAG2byte1 = new System.Windows.Forms.ComboBox();
            laACTN8 = new System.Windows.Forms.Label();
            InstAG2byte2 = new System.Windows.Forms.ComboBox();
            laACTN2 = new System.Windows.Forms.Label();
            laACTN7 = new System.Windows.Forms.Label();
            laACTN1 = new System.Windows.Forms.Label();
            InstAG2byte8 = new System.Windows.Forms.ComboBox();
            InstAG2byte7 = new System.Windows.Forms.ComboBox();
            laACTN6 = new System.Windows.Forms.Label();
            InstAG2byte3 = new System.Windows.Forms.ComboBox();
            InstAG2byte4 = new System.Windows.Forms.ComboBox();
            laACTN5 = new System.Windows.Forms.Label();
            InstAG2byte5 = new System.Windows.Forms.ComboBox();
            InstAG2byte6 = new System.Windows.Forms.ComboBox();
            laACTN4 = new System.Windows.Forms.Label();
            laACTN3 = new System.Windows.Forms.Label();
            lbDAIIA = new System.Windows.Forms.Label();
            InstAG2ByteTarget = new System.Windows.Forms.ComboBox();
            lbDMTG = new System.Windows.Forms.Label();
            gbp2_8 = new System.Windows.Forms.GroupBox();
            gbp2_8a = new System.Windows.Forms.GroupBox();
            trackResendDisable = new mivanor.jalrevo.configurator.util.AGCheckBox();
            lbINSTN = new System.Windows.Forms.Label();
            trackResendEnable = new mivanor.jalrevo.configurator.util.AGCheckBox();
            lbEVTID = new System.Windows.Forms.Label();
            track3BDisable = new mivanor.jalrevo.configurator.util.AGCheckBox();
            MADevice = new System.Windows.Forms.ComboBox();
            trackSendEvent = new mivanor.jalrevo.configurator.util.AGCheckBox();
            MAInst = new System.Windows.Forms.ComboBox();
            track3BEnable = new mivanor.jalrevo.configurator.util.AGCheckBox();
            gbp2_8b = new System.Windows.Forms.GroupBox();
            InstAGDefault = new System.Windows.Forms.ComboBox();
            lbUMDEFS = new System.Windows.Forms.Label();
            track2BForce = new mivanor.jalrevo.configurator.util.AGCheckBox();
            track2BDim = new mivanor.jalrevo.configurator.util.AGCheckBox();
            InstAGEffUNADDR = new mivanor.jalrevo.configurator.util.AGCheckBox();
            track2BAddr = new mivanor.jalrevo.configurator.util.AGCheckBox();
            InstAGEffALL = new mivanor.jalrevo.configurator.util.AGCheckBox();
            gbp2_8d = new System.Windows.Forms.GroupBox();
            gbp2_8c = new System.Windows.Forms.GroupBox();
            btnUPL = new System.Windows.Forms.Button();
            btnDWN = new System.Windows.Forms.Button();
            gbp2_1 = new System.Windows.Forms.GroupBox();
            rbAdvSetup = new mivanor.jalrevo.configurator.util.AGRadioButton();
            rbQEZSetup = new mivanor.jalrevo.configurator.util.AGRadioButton();
            gbp2_5 = new System.Windows.Forms.GroupBox();
            lbIIUCTRL = new System.Windows.Forms.Label();
            IUDeviceNo = new System.Windows.Forms.ComboBox();
            IUInst = new System.Windows.Forms.ComboBox();
            gbp2_6 = new System.Windows.Forms.GroupBox();
            actionLongStop = new System.Windows.Forms.ComboBox();
            actionLongStart = new System.Windows.Forms.ComboBox();
            lbLSACT = new System.Windows.Forms.Label();
            lbLPACT = new System.Windows.Forms.Label();
            actOverEv1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            actionLong = new System.Windows.Forms.ComboBox();
            actionDouble = new System.Windows.Forms.ComboBox();
            actionClick = new System.Windows.Forms.ComboBox();
            actionRelease = new System.Windows.Forms.ComboBox();
            actionPress = new System.Windows.Forms.ComboBox();
            lbDCACT = new System.Windows.Forms.Label();
            lbLRACT = new System.Windows.Forms.Label();
            lbCKACT = new System.Windows.Forms.Label();
            lbRACT = new System.Windows.Forms.Label();
            lbPACT = new System.Windows.Forms.Label();
            gbp2_3 = new System.Windows.Forms.GroupBox();
            lbpLevl = new System.Windows.Forms.Label();
            btnIRSync = new System.Windows.Forms.Button();
            btnIRRead = new System.Windows.Forms.Button();
            btnSThs = new System.Windows.Forms.TextBox();
            txtIRCodeC = new System.Windows.Forms.TextBox();
            txtIRCodeS = new System.Windows.Forms.TextBox();
            lbRIRC = new System.Windows.Forms.Label();
            adjBlueLv = new System.Windows.Forms.ComboBox();
            adjGreenLv = new System.Windows.Forms.ComboBox();
            adjRedLv = new System.Windows.Forms.ComboBox();
            lbINDRGB = new System.Windows.Forms.Label();
            InstAGIndicator = new System.Windows.Forms.ComboBox();
            lbINDMD = new System.Windows.Forms.Label();
            InstAGSmartEngine = new mivanor.jalrevo.configurator.util.AGCheckBox();
            InstStop3bEvent = new mivanor.jalrevo.configurator.util.AGCheckBox();
            gbp2_4 = new System.Windows.Forms.GroupBox();
            lbSHTMER = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            shortT = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            label59 = new System.Windows.Forms.Label();
            repeatT = new System.Windows.Forms.TextBox();
            label58 = new System.Windows.Forms.Label();
            lbDBTMER = new System.Windows.Forms.Label();
            stuckT = new System.Windows.Forms.TextBox();
            lbSTTMER = new System.Windows.Forms.Label();
            doubleT = new System.Windows.Forms.TextBox();
            lbRPTMER = new System.Windows.Forms.Label();
            gbp2_5c = new System.Windows.Forms.GroupBox();
            gbp2_5d = new System.Windows.Forms.GroupBox();
            lbALV2 = new System.Windows.Forms.Label();
            lbTOFF2 = new System.Windows.Forms.Label();
            lbTON2 = new System.Windows.Forms.Label();
            sceOffLv = new System.Windows.Forms.TextBox();
            sceOnLv = new System.Windows.Forms.TextBox();
            lbMINO2 = new System.Windows.Forms.Label();
            sceStartLv = new System.Windows.Forms.TextBox();
            sceStartCT = new System.Windows.Forms.TextBox();
            lbCLTMP = new System.Windows.Forms.Label();
            sceOnCT = new System.Windows.Forms.TextBox();
            sceOffCT = new System.Windows.Forms.TextBox();
            btnUPDSC = new System.Windows.Forms.Button();
            label87 = new System.Windows.Forms.Label();
            label86 = new System.Windows.Forms.Label();
            label85 = new System.Windows.Forms.Label();
            qkIdc28 = new System.Windows.Forms.Label();
            qkIdc27 = new System.Windows.Forms.Label();
            qkIdc26 = new System.Windows.Forms.Label();
            qkIdc25 = new System.Windows.Forms.Label();
            qkIdc24 = new System.Windows.Forms.Label();
            qkIdc23 = new System.Windows.Forms.Label();
            qkIdc22 = new System.Windows.Forms.Label();
            qkIdc21 = new System.Windows.Forms.Label();
            label73 = new System.Windows.Forms.Label();
            label74 = new System.Windows.Forms.Label();
            label75 = new System.Windows.Forms.Label();
            label76 = new System.Windows.Forms.Label();
            label72 = new System.Windows.Forms.Label();
            label66 = new System.Windows.Forms.Label();
            label63 = new System.Windows.Forms.Label();
            label62 = new System.Windows.Forms.Label();
            sceInd3 = new System.Windows.Forms.ComboBox();
            sceInd8 = new System.Windows.Forms.ComboBox();
            sceInd7 = new System.Windows.Forms.ComboBox();
            sceInd6 = new System.Windows.Forms.ComboBox();
            sceInd5 = new System.Windows.Forms.ComboBox();
            sceInd4 = new System.Windows.Forms.ComboBox();
            lb6IDLV = new System.Windows.Forms.Label();
            sceInd2 = new System.Windows.Forms.ComboBox();
            sceInd1 = new System.Windows.Forms.ComboBox();
            lbFDLSC = new System.Windows.Forms.Label();
            sceFirst = new System.Windows.Forms.ComboBox();
            lbNOSC = new System.Windows.Forms.Label();
            sceNoSce = new System.Windows.Forms.ComboBox();
            gbp2_4c = new System.Windows.Forms.GroupBox();
            qkIdc2 = new System.Windows.Forms.Label();
            qkIdc1 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            lbIDLV = new System.Windows.Forms.Label();
            smpOnInd = new System.Windows.Forms.ComboBox();
            smpOffInd = new System.Windows.Forms.ComboBox();
            gbp2_4cS1 = new System.Windows.Forms.Panel();
            qkIdc8 = new System.Windows.Forms.Label();
            qkIdc7 = new System.Windows.Forms.Label();
            qkIdc6 = new System.Windows.Forms.Label();
            qkIdc5 = new System.Windows.Forms.Label();
            qkIdc4 = new System.Windows.Forms.Label();
            qkIdc3 = new System.Windows.Forms.Label();
            label82 = new System.Windows.Forms.Label();
            label83 = new System.Windows.Forms.Label();
            label84 = new System.Windows.Forms.Label();
            label79 = new System.Windows.Forms.Label();
            label80 = new System.Windows.Forms.Label();
            label81 = new System.Windows.Forms.Label();
            smpSTPInd2 = new System.Windows.Forms.ComboBox();
            lbIDMSTP = new System.Windows.Forms.Label();
            smpSTPInd3 = new System.Windows.Forms.ComboBox();
            smpSTPInd4 = new System.Windows.Forms.ComboBox();
            smpSTPInd5 = new System.Windows.Forms.ComboBox();
            smpSTPInd6 = new System.Windows.Forms.ComboBox();
            smpSTPInd7 = new System.Windows.Forms.ComboBox();
            lbDMSTP = new System.Windows.Forms.Label();
            smpLvSteps = new System.Windows.Forms.ComboBox();
            smpOnMinLv = new System.Windows.Forms.TextBox();
            lnMinOn = new System.Windows.Forms.Label();
            lbARLV = new System.Windows.Forms.Label();
            smpOnLv = new System.Windows.Forms.TextBox();
            smpOffLv = new System.Windows.Forms.TextBox();
            lbTON = new System.Windows.Forms.Label();
            lbTOFF = new System.Windows.Forms.Label();
            gbp2_4cS2 = new System.Windows.Forms.Panel();
            lbDYTM = new System.Windows.Forms.Label();
            smpDelay = new System.Windows.Forms.TextBox();
            lbMsMX = new System.Windows.Forms.Label();
            gbp2_3c = new System.Windows.Forms.GroupBox();
            smpPaddle = new mivanor.jalrevo.configurator.util.AGCheckBox();
            smpTarget = new System.Windows.Forms.ComboBox();
            lb5DMTG = new System.Windows.Forms.Label();
            smpOneSwitch = new mivanor.jalrevo.configurator.util.AGRadioButton();
            smpUnknown = new mivanor.jalrevo.configurator.util.AGRadioButton();
            smpUseTwoWay = new mivanor.jalrevo.configurator.util.AGCheckBox();
            smpDelayOnOff = new mivanor.jalrevo.configurator.util.AGRadioButton();
            smpLongDimmer = new mivanor.jalrevo.configurator.util.AGRadioButton();
            smpLongScenes = new mivanor.jalrevo.configurator.util.AGRadioButton();
            smpOnOff = new mivanor.jalrevo.configurator.util.AGRadioButton();
            btnCLN = new System.Windows.Forms.Button();
            lbMDPBTN = new System.Windows.Forms.Panel();
            panel7 = new System.Windows.Forms.Panel();
            btnUPALL = new System.Windows.Forms.Button();
            btnRST = new System.Windows.Forms.Button();
            gbp2_7.SuspendLayout();
            gbp2_8.SuspendLayout();
            gbp2_8a.SuspendLayout();
            gbp2_8b.SuspendLayout();
            gbp2_1.SuspendLayout();
            gbp2_5.SuspendLayout();
            gbp2_6.SuspendLayout();
            gbp2_3.SuspendLayout();
            gbp2_4.SuspendLayout();
            gbp2_5c.SuspendLayout();
            gbp2_5d.SuspendLayout();
            gbp2_4c.SuspendLayout();
            gbp2_4cS1.SuspendLayout();
            gbp2_4cS2.SuspendLayout();
            gbp2_3c.SuspendLayout();
            lbMDPBTN.SuspendLayout();
            panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbp2_7
            // 
            gbp2_7.Controls.Add(indBlk8);
            gbp2_7.Controls.Add(evtLED8);
            gbp2_7.Controls.Add(indBlk7);
            gbp2_7.Controls.Add(evtLED7);
            gbp2_7.Controls.Add(indBlk6);
            gbp2_7.Controls.Add(evtLED6);
            gbp2_7.Controls.Add(indBlk5);
            gbp2_7.Controls.Add(evtLED5);
            gbp2_7.Controls.Add(indBlk4);
            gbp2_7.Controls.Add(evtLED4);
            gbp2_7.Controls.Add(indBlk3);
            gbp2_7.Controls.Add(evtLED3);
            gbp2_7.Controls.Add(indBlk2);
            gbp2_7.Controls.Add(evtLED2);
            gbp2_7.Controls.Add(indBlk1);
            gbp2_7.Controls.Add(evtLED1);
            gbp2_7.Controls.Add(lbINDL);
            gbp2_7.Controls.Add(lbPODEF);
            gbp2_7.Controls.Add(evPODef);
            gbp2_7.Controls.Add(label14);
            gbp2_7.Controls.Add(tptimer);
            gbp2_7.Controls.Add(lbRSTMER);
            gbp2_7.Controls.Add(indRP8);
            gbp2_7.Controls.Add(indRP7);
            gbp2_7.Controls.Add(indRP6);
            gbp2_7.Controls.Add(lbMXACT);
            gbp2_7.Controls.Add(indRP5);
            gbp2_7.Controls.Add(maxRotate);
            gbp2_7.Controls.Add(indRP4);
            gbp2_7.Controls.Add(indRP3);
            gbp2_7.Controls.Add(indRP2);
            gbp2_7.Controls.Add(indRP1);
            gbp2_7.Controls.Add(lbRSNL);
            gbp2_7.Controls.Add(doDisable8);
            gbp2_7.Controls.Add(doEnable8);
            gbp2_7.Controls.Add(doDisable7);
            gbp2_7.Controls.Add(doEnable7);
            gbp2_7.Controls.Add(doDisable6);
            gbp2_7.Controls.Add(doEnable6);
            gbp2_7.Controls.Add(doDisable5);
            gbp2_7.Controls.Add(doEnable5);
            gbp2_7.Controls.Add(doDisable4);
            gbp2_7.Controls.Add(doEnable4);
            gbp2_7.Controls.Add(doDisable3);
            gbp2_7.Controls.Add(doEnable3);
            gbp2_7.Controls.Add(doDisable2);
            gbp2_7.Controls.Add(doEnable2);
            gbp2_7.Controls.Add(doDisable1);
            gbp2_7.Controls.Add(doEnable1);
            gbp2_7.Controls.Add(InstAG2byte1);
            gbp2_7.Controls.Add(laACTN8);
            gbp2_7.Controls.Add(InstAG2byte2);
            gbp2_7.Controls.Add(laACTN2);
            gbp2_7.Controls.Add(laACTN7);
            gbp2_7.Controls.Add(laACTN1);
            gbp2_7.Controls.Add(InstAG2byte8);
            gbp2_7.Controls.Add(InstAG2byte7);
            gbp2_7.Controls.Add(laACTN6);
            gbp2_7.Controls.Add(InstAG2byte3);
            gbp2_7.Controls.Add(InstAG2byte4);
            gbp2_7.Controls.Add(laACTN5);
            gbp2_7.Controls.Add(InstAG2byte5);
            gbp2_7.Controls.Add(InstAG2byte6);
            gbp2_7.Controls.Add(laACTN4);
            gbp2_7.Controls.Add(laACTN3);
            gbp2_7.Controls.Add(lbDAIIA);
            gbp2_7.Location = new System.Drawing.Point(12, 694);
            gbp2_7.Name = "gbp2_7";
            gbp2_7.Size = new System.Drawing.Size(484, 574);
            gbp2_7.TabIndex = 600;
            gbp2_7.TabStop = false;
            gbp2_7.Text = "Control Action Pool";
            // 
            // indBlk8
            // 
            indBlk8.BackColor = System.Drawing.SystemColors.Info;
            indBlk8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            indBlk8.Location = new System.Drawing.Point(374, 501);
            indBlk8.Name = "indBlk8";
            indBlk8.Size = new System.Drawing.Size(27, 22);
            indBlk8.TabIndex = 124;
            indBlk8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // evtLED8
            // 
            evtLED8.BackColor = System.Drawing.Color.LightCyan;
            evtLED8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            evtLED8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            evtLED8.FormattingEnabled = true;
            evtLED8.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            evtLED8.Location = new System.Drawing.Point(293, 501);
            evtLED8.Name = "evtLED8";
            evtLED8.Size = new System.Drawing.Size(78, 24);
            evtLED8.TabIndex = 640;
            evtLED8.Tag = "7";
            evtLED8.Visible = false;
            evtLED8.SelectedIndexChanged += evtLED1_SelectedIndexChanged;
            // 
            // indBlk7
            // 
            indBlk7.BackColor = System.Drawing.SystemColors.Info;
            indBlk7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            indBlk7.Location = new System.Drawing.Point(376, 448);
            indBlk7.Name = "indBlk7";
            indBlk7.Size = new System.Drawing.Size(27, 22);
            indBlk7.TabIndex = 123;
            indBlk7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // evtLED7
            // 
            evtLED7.BackColor = System.Drawing.Color.LightCyan;
            evtLED7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            evtLED7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            evtLED7.FormattingEnabled = true;
            evtLED7.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            evtLED7.Location = new System.Drawing.Point(295, 448);
            evtLED7.Name = "evtLED7";
            evtLED7.Size = new System.Drawing.Size(78, 24);
            evtLED7.TabIndex = 635;
            evtLED7.Tag = "6";
            evtLED7.Visible = false;
            evtLED7.SelectedIndexChanged += evtLED1_SelectedIndexChanged;
            // 
            // indBlk6
            // 
            indBlk6.BackColor = System.Drawing.SystemColors.Info;
            indBlk6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            indBlk6.Location = new System.Drawing.Point(376, 395);
            indBlk6.Name = "indBlk6";
            indBlk6.Size = new System.Drawing.Size(27, 22);
            indBlk6.TabIndex = 122;
            indBlk6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // evtLED6
            // 
            evtLED6.BackColor = System.Drawing.Color.LightCyan;
            evtLED6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            evtLED6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            evtLED6.FormattingEnabled = true;
            evtLED6.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            evtLED6.Location = new System.Drawing.Point(295, 395);
            evtLED6.Name = "evtLED6";
            evtLED6.Size = new System.Drawing.Size(78, 24);
            evtLED6.TabIndex = 630;
            evtLED6.Tag = "5";
            evtLED6.Visible = false;
            evtLED6.SelectedIndexChanged += evtLED1_SelectedIndexChanged;
            // 
            // indBlk5
            // 
            indBlk5.BackColor = System.Drawing.SystemColors.Info;
            indBlk5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            indBlk5.Location = new System.Drawing.Point(376, 342);
            indBlk5.Name = "indBlk5";
            indBlk5.Size = new System.Drawing.Size(27, 22);
            indBlk5.TabIndex = 121;
            indBlk5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // evtLED5
            // 
            evtLED5.BackColor = System.Drawing.Color.LightCyan;
            evtLED5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            evtLED5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            evtLED5.FormattingEnabled = true;
            evtLED5.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            evtLED5.Location = new System.Drawing.Point(295, 342);
            evtLED5.Name = "evtLED5";
            evtLED5.Size = new System.Drawing.Size(78, 24);
            evtLED5.TabIndex = 625;
            evtLED5.Tag = "4";
            evtLED5.Visible = false;
            evtLED5.SelectedIndexChanged += evtLED1_SelectedIndexChanged;
            // 
            // indBlk4
            // 
            indBlk4.BackColor = System.Drawing.SystemColors.Info;
            indBlk4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            indBlk4.Location = new System.Drawing.Point(376, 290);
            indBlk4.Name = "indBlk4";
            indBlk4.Size = new System.Drawing.Size(27, 22);
            indBlk4.TabIndex = 120;
            indBlk4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // evtLED4
            // 
            evtLED4.BackColor = System.Drawing.Color.LightCyan;
            evtLED4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            evtLED4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            evtLED4.FormattingEnabled = true;
            evtLED4.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            evtLED4.Location = new System.Drawing.Point(295, 290);
            evtLED4.Name = "evtLED4";
            evtLED4.Size = new System.Drawing.Size(78, 24);
            evtLED4.TabIndex = 620;
            evtLED4.Tag = "3";
            evtLED4.Visible = false;
            evtLED4.SelectedIndexChanged += evtLED1_SelectedIndexChanged;
            // 
            // indBlk3
            // 
            indBlk3.BackColor = System.Drawing.SystemColors.Info;
            indBlk3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            indBlk3.Location = new System.Drawing.Point(376, 237);
            indBlk3.Name = "indBlk3";
            indBlk3.Size = new System.Drawing.Size(27, 22);
            indBlk3.TabIndex = 119;
            indBlk3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // evtLED3
            // 
            evtLED3.BackColor = System.Drawing.Color.LightCyan;
            evtLED3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            evtLED3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            evtLED3.FormattingEnabled = true;
            evtLED3.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            evtLED3.Location = new System.Drawing.Point(295, 237);
            evtLED3.Name = "evtLED3";
            evtLED3.Size = new System.Drawing.Size(78, 24);
            evtLED3.TabIndex = 615;
            evtLED3.Tag = "2";
            evtLED3.Visible = false;
            evtLED3.SelectedIndexChanged += evtLED1_SelectedIndexChanged;
            // 
            // indBlk2
            // 
            indBlk2.BackColor = System.Drawing.SystemColors.Info;
            indBlk2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            indBlk2.Location = new System.Drawing.Point(376, 184);
            indBlk2.Name = "indBlk2";
            indBlk2.Size = new System.Drawing.Size(27, 22);
            indBlk2.TabIndex = 118;
            indBlk2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // evtLED2
            // 
            evtLED2.BackColor = System.Drawing.Color.LightCyan;
            evtLED2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            evtLED2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            evtLED2.FormattingEnabled = true;
            evtLED2.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            evtLED2.Location = new System.Drawing.Point(295, 184);
            evtLED2.Name = "evtLED2";
            evtLED2.Size = new System.Drawing.Size(78, 24);
            evtLED2.TabIndex = 610;
            evtLED2.Tag = "1";
            evtLED2.Visible = false;
            evtLED2.SelectedIndexChanged += evtLED1_SelectedIndexChanged;
            // 
            // indBlk1
            // 
            indBlk1.BackColor = System.Drawing.SystemColors.Info;
            indBlk1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            indBlk1.Location = new System.Drawing.Point(376, 130);
            indBlk1.Name = "indBlk1";
            indBlk1.Size = new System.Drawing.Size(27, 22);
            indBlk1.TabIndex = 117;
            indBlk1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // evtLED1
            // 
            evtLED1.BackColor = System.Drawing.Color.LightCyan;
            evtLED1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            evtLED1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            evtLED1.FormattingEnabled = true;
            evtLED1.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            evtLED1.Location = new System.Drawing.Point(295, 130);
            evtLED1.Name = "evtLED1";
            evtLED1.Size = new System.Drawing.Size(78, 24);
            evtLED1.TabIndex = 605;
            evtLED1.Tag = "0";
            evtLED1.Visible = false;
            evtLED1.SelectedIndexChanged += evtLED1_SelectedIndexChanged;
            // 
            // lbINDL
            // 
            lbINDL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lbINDL.Location = new System.Drawing.Point(290, 88);
            lbINDL.Name = "lbINDL";
            lbINDL.Size = new System.Drawing.Size(123, 476);
            lbINDL.TabIndex = 526;
            lbINDL.Text = "Indicator";
            lbINDL.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lbINDL.Visible = false;
            // 
            // lbPODEF
            // 
            lbPODEF.Location = new System.Drawing.Point(10, 58);
            lbPODEF.Name = "lbPODEF";
            lbPODEF.Size = new System.Drawing.Size(120, 16);
            lbPODEF.TabIndex = 82;
            lbPODEF.Text = "Power-On Default:";
            lbPODEF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // evPODef
            // 
            evPODef.BackColor = System.Drawing.Color.LightCyan;
            evPODef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            evPODef.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            evPODef.FormattingEnabled = true;
            evPODef.Items.AddRange(new object[] { "Action 1", "Action 2", "Action 3", "Action 4", "Action 5", "Action 6", "Action 7", "Action 8", "Last Action" });
            evPODef.Location = new System.Drawing.Point(134, 55);
            evPODef.Name = "evPODef";
            evPODef.Size = new System.Drawing.Size(89, 24);
            evPODef.TabIndex = 603;
            evPODef.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            // 
            // label14
            // 
            label14.Location = new System.Drawing.Point(450, 28);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(30, 16);
            label14.TabIndex = 100;
            label14.Text = "ms";
            label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tptimer
            // 
            tptimer.BackColor = System.Drawing.Color.LightCyan;
            tptimer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            tptimer.FormattingEnabled = true;
            tptimer.Items.AddRange(new object[] { "Off", "200", "400", "600", "800", "1000", "2000" });
            tptimer.Location = new System.Drawing.Point(366, 25);
            tptimer.Name = "tptimer";
            tptimer.Size = new System.Drawing.Size(81, 24);
            tptimer.TabIndex = 602;
            tptimer.SelectedIndexChanged += tptimer_SelectedIndexChanged;
            tptimer.TextUpdate += tptimer_TextUpdate;
            // 
            // lbRSTMER
            // 
            lbRSTMER.Location = new System.Drawing.Point(250, 28);
            lbRSTMER.Name = "lbRSTMER";
            lbRSTMER.Size = new System.Drawing.Size(110, 16);
            lbRSTMER.TabIndex = 98;
            lbRSTMER.Text = "Resend Timer:";
            lbRSTMER.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // indRP8
            // 
            indRP8.EditableColor = System.Drawing.Color.LightCyan;
            indRP8.FocusedColor = System.Drawing.Color.Transparent;
            indRP8.FocusedRingColor = System.Drawing.Color.DarkOrange;
            indRP8.LeftAlight = true;
            indRP8.Location = new System.Drawing.Point(416, 501);
            indRP8.Name = "indRP8";
            indRP8.ReadOnly = false;
            indRP8.Size = new System.Drawing.Size(59, 20);
            indRP8.TabIndex = 641;
            indRP8.Text = "On";
            indRP8.TickColor = System.Drawing.SystemColors.ControlText;
            indRP8.UseVisualStyleBackColor = true;
            indRP8.CheckedChanged += indRP1_CheckedChanged;
            // 
            // indRP7
            // 
            indRP7.EditableColor = System.Drawing.Color.LightCyan;
            indRP7.FocusedColor = System.Drawing.Color.Transparent;
            indRP7.FocusedRingColor = System.Drawing.Color.DarkOrange;
            indRP7.LeftAlight = true;
            indRP7.Location = new System.Drawing.Point(416, 448);
            indRP7.Name = "indRP7";
            indRP7.ReadOnly = false;
            indRP7.Size = new System.Drawing.Size(59, 20);
            indRP7.TabIndex = 636;
            indRP7.Text = "On";
            indRP7.TickColor = System.Drawing.SystemColors.ControlText;
            indRP7.UseVisualStyleBackColor = true;
            indRP7.CheckedChanged += indRP1_CheckedChanged;
            // 
            // indRP6
            // 
            indRP6.EditableColor = System.Drawing.Color.LightCyan;
            indRP6.FocusedColor = System.Drawing.Color.Transparent;
            indRP6.FocusedRingColor = System.Drawing.Color.DarkOrange;
            indRP6.LeftAlight = true;
            indRP6.Location = new System.Drawing.Point(416, 395);
            indRP6.Name = "indRP6";
            indRP6.ReadOnly = false;
            indRP6.Size = new System.Drawing.Size(59, 20);
            indRP6.TabIndex = 631;
            indRP6.Text = "On";
            indRP6.TickColor = System.Drawing.SystemColors.ControlText;
            indRP6.UseVisualStyleBackColor = true;
            indRP6.CheckedChanged += indRP1_CheckedChanged;
            // 
            // lbMXACT
            // 
            lbMXACT.Location = new System.Drawing.Point(10, 28);
            lbMXACT.Name = "lbMXACT";
            lbMXACT.Size = new System.Drawing.Size(120, 16);
            lbMXACT.TabIndex = 49;
            lbMXACT.Text = "Max Action Size:";
            lbMXACT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // indRP5
            // 
            indRP5.EditableColor = System.Drawing.Color.LightCyan;
            indRP5.FocusedColor = System.Drawing.Color.Transparent;
            indRP5.FocusedRingColor = System.Drawing.Color.DarkOrange;
            indRP5.LeftAlight = true;
            indRP5.Location = new System.Drawing.Point(416, 342);
            indRP5.Name = "indRP5";
            indRP5.ReadOnly = false;
            indRP5.Size = new System.Drawing.Size(59, 20);
            indRP5.TabIndex = 626;
            indRP5.Text = "On";
            indRP5.TickColor = System.Drawing.SystemColors.ControlText;
            indRP5.UseVisualStyleBackColor = true;
            indRP5.CheckedChanged += indRP1_CheckedChanged;
            // 
            // maxRotate
            // 
            maxRotate.BackColor = System.Drawing.Color.LightCyan;
            maxRotate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            maxRotate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            maxRotate.FormattingEnabled = true;
            maxRotate.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8" });
            maxRotate.Location = new System.Drawing.Point(136, 25);
            maxRotate.Name = "maxRotate";
            maxRotate.Size = new System.Drawing.Size(89, 24);
            maxRotate.TabIndex = 601;
            maxRotate.SelectedIndexChanged += InstWorkMode_SelectedIndexChanged;
            // 
            // indRP4
            // 
            indRP4.EditableColor = System.Drawing.Color.LightCyan;
            indRP4.FocusedColor = System.Drawing.Color.Transparent;
            indRP4.FocusedRingColor = System.Drawing.Color.DarkOrange;
            indRP4.LeftAlight = true;
            indRP4.Location = new System.Drawing.Point(416, 290);
            indRP4.Name = "indRP4";
            indRP4.ReadOnly = false;
            indRP4.Size = new System.Drawing.Size(59, 20);
            indRP4.TabIndex = 621;
            indRP4.Text = "On";
            indRP4.TickColor = System.Drawing.SystemColors.ControlText;
            indRP4.UseVisualStyleBackColor = true;
            indRP4.CheckedChanged += indRP1_CheckedChanged;
            // 
            // indRP3
            // 
            indRP3.EditableColor = System.Drawing.Color.LightCyan;
            indRP3.FocusedColor = System.Drawing.Color.Transparent;
            indRP3.FocusedRingColor = System.Drawing.Color.DarkOrange;
            indRP3.LeftAlight = true;
            indRP3.Location = new System.Drawing.Point(416, 237);
            indRP3.Name = "indRP3";
            indRP3.ReadOnly = false;
            indRP3.Size = new System.Drawing.Size(59, 20);
            indRP3.TabIndex = 616;
            indRP3.Text = "On";
            indRP3.TickColor = System.Drawing.SystemColors.ControlText;
            indRP3.UseVisualStyleBackColor = true;
            indRP3.CheckedChanged += indRP1_CheckedChanged;
            // 
            // indRP2
            // 
            indRP2.EditableColor = System.Drawing.Color.LightCyan;
            indRP2.FocusedColor = System.Drawing.Color.Transparent;
            indRP2.FocusedRingColor = System.Drawing.Color.DarkOrange;
            indRP2.LeftAlight = true;
            indRP2.Location = new System.Drawing.Point(416, 184);
            indRP2.Name = "indRP2";
            indRP2.ReadOnly = false;
            indRP2.Size = new System.Drawing.Size(59, 20);
            indRP2.TabIndex = 611;
            indRP2.Text = "On";
            indRP2.TickColor = System.Drawing.SystemColors.ControlText;
            indRP2.UseVisualStyleBackColor = true;
            indRP2.CheckedChanged += indRP1_CheckedChanged;
            // 
            // indRP1
            // 
            indRP1.EditableColor = System.Drawing.Color.LightCyan;
            indRP1.FocusedColor = System.Drawing.Color.Transparent;
            indRP1.FocusedRingColor = System.Drawing.Color.DarkOrange;
            indRP1.LeftAlight = true;
            indRP1.Location = new System.Drawing.Point(416, 130);
            indRP1.Name = "indRP1";
            indRP1.ReadOnly = false;
            indRP1.Size = new System.Drawing.Size(59, 20);
            indRP1.TabIndex = 606;
            indRP1.Text = "On";
            indRP1.TickColor = System.Drawing.SystemColors.ControlText;
            indRP1.UseVisualStyleBackColor = true;
            indRP1.CheckedChanged += indRP1_CheckedChanged;
            // 
            // lbRSNL
            // 
            lbRSNL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lbRSNL.Location = new System.Drawing.Point(414, 88);
            lbRSNL.Name = "lbRSNL";
            lbRSNL.Size = new System.Drawing.Size(66, 476);
            lbRSNL.TabIndex = 89;
            lbRSNL.Text = "Resend";
            lbRSNL.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // doDisable8
            // 
            doDisable8.EditableColor = System.Drawing.Color.LightCyan;
            doDisable8.FocusedColor = System.Drawing.Color.Transparent;
            doDisable8.FocusedRingColor = System.Drawing.Color.DarkOrange;
            doDisable8.LeftAlight = true;
            doDisable8.Location = new System.Drawing.Point(190, 530);
            doDisable8.Name = "doDisable8";
            doDisable8.ReadOnly = false;
            doDisable8.Size = new System.Drawing.Size(95, 20);
            doDisable8.TabIndex = 643;
            doDisable8.Text = "Do Disable";
            doDisable8.TickColor = System.Drawing.SystemColors.ControlText;
            doDisable8.UseVisualStyleBackColor = true;
            doDisable8.CheckedChanged += doDisable1_CheckedChanged;
            // 
            // doEnable8
            // 
            doEnable8.EditableColor = System.Drawing.Color.LightCyan;
            doEnable8.FocusedColor = System.Drawing.Color.Transparent;
            doEnable8.FocusedRingColor = System.Drawing.Color.DarkOrange;
            doEnable8.LeftAlight = true;
            doEnable8.Location = new System.Drawing.Point(90, 530);
            doEnable8.Name = "doEnable8";
            doEnable8.ReadOnly = false;
            doEnable8.Size = new System.Drawing.Size(95, 20);
            doEnable8.TabIndex = 642;
            doEnable8.Text = "Do Enable";
            doEnable8.TickColor = System.Drawing.SystemColors.ControlText;
            doEnable8.UseVisualStyleBackColor = true;
            doEnable8.CheckedChanged += doEnable1_CheckedChanged;
            // 
            // doDisable7
            // 
            doDisable7.EditableColor = System.Drawing.Color.LightCyan;
            doDisable7.FocusedColor = System.Drawing.Color.Transparent;
            doDisable7.FocusedRingColor = System.Drawing.Color.DarkOrange;
            doDisable7.LeftAlight = true;
            doDisable7.Location = new System.Drawing.Point(190, 477);
            doDisable7.Name = "doDisable7";
            doDisable7.ReadOnly = false;
            doDisable7.Size = new System.Drawing.Size(95, 20);
            doDisable7.TabIndex = 638;
            doDisable7.Text = "Do Disable";
            doDisable7.TickColor = System.Drawing.SystemColors.ControlText;
            doDisable7.UseVisualStyleBackColor = true;
            doDisable7.CheckedChanged += doDisable1_CheckedChanged;
            // 
            // doEnable7
            // 
            doEnable7.EditableColor = System.Drawing.Color.LightCyan;
            doEnable7.FocusedColor = System.Drawing.Color.Transparent;
            doEnable7.FocusedRingColor = System.Drawing.Color.DarkOrange;
            doEnable7.LeftAlight = true;
            doEnable7.Location = new System.Drawing.Point(90, 477);
            doEnable7.Name = "doEnable7";
            doEnable7.ReadOnly = false;
            doEnable7.Size = new System.Drawing.Size(95, 20);
            doEnable7.TabIndex = 637;
            doEnable7.Text = "Do Enable";
            doEnable7.TickColor = System.Drawing.SystemColors.ControlText;
            doEnable7.UseVisualStyleBackColor = true;
            doEnable7.CheckedChanged += doEnable1_CheckedChanged;
            // 
            // doDisable6
            // 
            doDisable6.EditableColor = System.Drawing.Color.LightCyan;
            doDisable6.FocusedColor = System.Drawing.Color.Transparent;
            doDisable6.FocusedRingColor = System.Drawing.Color.DarkOrange;
            doDisable6.LeftAlight = true;
            doDisable6.Location = new System.Drawing.Point(190, 424);
            doDisable6.Name = "doDisable6";
            doDisable6.ReadOnly = false;
            doDisable6.Size = new System.Drawing.Size(95, 20);
            doDisable6.TabIndex = 633;
            doDisable6.Text = "Do Disable";
            doDisable6.TickColor = System.Drawing.SystemColors.ControlText;
            doDisable6.UseVisualStyleBackColor = true;
            doDisable6.CheckedChanged += doDisable1_CheckedChanged;
            // 
            // doEnable6
            // 
            doEnable6.EditableColor = System.Drawing.Color.LightCyan;
            doEnable6.FocusedColor = System.Drawing.Color.Transparent;
            doEnable6.FocusedRingColor = System.Drawing.Color.DarkOrange;
            doEnable6.LeftAlight = true;
            doEnable6.Location = new System.Drawing.Point(90, 424);
            doEnable6.Name = "doEnable6";
            doEnable6.ReadOnly = false;
            doEnable6.Size = new System.Drawing.Size(95, 20);
            doEnable6.TabIndex = 632;
            doEnable6.Text = "Do Enable";
            doEnable6.TickColor = System.Drawing.SystemColors.ControlText;
            doEnable6.UseVisualStyleBackColor = true;
            doEnable6.CheckedChanged += doEnable1_CheckedChanged;
            // 
            // doDisable5
            // 
            doDisable5.EditableColor = System.Drawing.Color.LightCyan;
            doDisable5.FocusedColor = System.Drawing.Color.Transparent;
            doDisable5.FocusedRingColor = System.Drawing.Color.DarkOrange;
            doDisable5.LeftAlight = true;
            doDisable5.Location = new System.Drawing.Point(190, 371);
            doDisable5.Name = "doDisable5";
            doDisable5.ReadOnly = false;
            doDisable5.Size = new System.Drawing.Size(95, 20);
            doDisable5.TabIndex = 628;
            doDisable5.Text = "Do Disable";
            doDisable5.TickColor = System.Drawing.SystemColors.ControlText;
            doDisable5.UseVisualStyleBackColor = true;
            doDisable5.CheckedChanged += doDisable1_CheckedChanged;
            // 
            // doEnable5
            // 
            doEnable5.EditableColor = System.Drawing.Color.LightCyan;
            doEnable5.FocusedColor = System.Drawing.Color.Transparent;
            doEnable5.FocusedRingColor = System.Drawing.Color.DarkOrange;
            doEnable5.LeftAlight = true;
            doEnable5.Location = new System.Drawing.Point(90, 371);
            doEnable5.Name = "doEnable5";
            doEnable5.ReadOnly = false;
            doEnable5.Size = new System.Drawing.Size(95, 20);
            doEnable5.TabIndex = 627;
            doEnable5.Text = "Do Enable";
            doEnable5.TickColor = System.Drawing.SystemColors.ControlText;
            doEnable5.UseVisualStyleBackColor = true;
            doEnable5.CheckedChanged += doEnable1_CheckedChanged;
            // 
            // doDisable4
            // 
            doDisable4.EditableColor = System.Drawing.Color.LightCyan;
            doDisable4.FocusedColor = System.Drawing.Color.Transparent;
            doDisable4.FocusedRingColor = System.Drawing.Color.DarkOrange;
            doDisable4.LeftAlight = true;
            doDisable4.Location = new System.Drawing.Point(190, 318);
            doDisable4.Name = "doDisable4";
            doDisable4.ReadOnly = false;
            doDisable4.Size = new System.Drawing.Size(95, 20);
            doDisable4.TabIndex = 623;
            doDisable4.Text = "Do Disable";
            doDisable4.TickColor = System.Drawing.SystemColors.ControlText;
            doDisable4.UseVisualStyleBackColor = true;
            doDisable4.CheckedChanged += doDisable1_CheckedChanged;
            // 
            // doEnable4
            // 
            doEnable4.EditableColor = System.Drawing.Color.LightCyan;
            doEnable4.FocusedColor = System.Drawing.Color.Transparent;
            doEnable4.FocusedRingColor = System.Drawing.Color.DarkOrange;
            doEnable4.LeftAlight = true;
            doEnable4.Location = new System.Drawing.Point(90, 318);
            doEnable4.Name = "doEnable4";
            doEnable4.ReadOnly = false;
            doEnable4.Size = new System.Drawing.Size(95, 20);
            doEnable4.TabIndex = 622;
            doEnable4.Text = "Do Enable";
            doEnable4.TickColor = System.Drawing.SystemColors.ControlText;
            doEnable4.UseVisualStyleBackColor = true;
            doEnable4.CheckedChanged += doEnable1_CheckedChanged;
            // 
            // doDisable3
            // 
            doDisable3.EditableColor = System.Drawing.Color.LightCyan;
            doDisable3.FocusedColor = System.Drawing.Color.Transparent;
            doDisable3.FocusedRingColor = System.Drawing.Color.DarkOrange;
            doDisable3.LeftAlight = true;
            doDisable3.Location = new System.Drawing.Point(190, 266);
            doDisable3.Name = "doDisable3";
            doDisable3.ReadOnly = false;
            doDisable3.Size = new System.Drawing.Size(95, 20);
            doDisable3.TabIndex = 618;
            doDisable3.Text = "Do Disable";
            doDisable3.TickColor = System.Drawing.SystemColors.ControlText;
            doDisable3.UseVisualStyleBackColor = true;
            doDisable3.CheckedChanged += doDisable1_CheckedChanged;
            // 
            // doEnable3
            // 
            doEnable3.EditableColor = System.Drawing.Color.LightCyan;
            doEnable3.FocusedColor = System.Drawing.Color.Transparent;
            doEnable3.FocusedRingColor = System.Drawing.Color.DarkOrange;
            doEnable3.LeftAlight = true;
            doEnable3.Location = new System.Drawing.Point(90, 266);
            doEnable3.Name = "doEnable3";
            doEnable3.ReadOnly = false;
            doEnable3.Size = new System.Drawing.Size(95, 20);
            doEnable3.TabIndex = 617;
            doEnable3.Text = "Do Enable";
            doEnable3.TickColor = System.Drawing.SystemColors.ControlText;
            doEnable3.UseVisualStyleBackColor = true;
            doEnable3.CheckedChanged += doEnable1_CheckedChanged;
            // 
            // doDisable2
            // 
            doDisable2.EditableColor = System.Drawing.Color.LightCyan;
            doDisable2.FocusedColor = System.Drawing.Color.Transparent;
            doDisable2.FocusedRingColor = System.Drawing.Color.DarkOrange;
            doDisable2.LeftAlight = true;
            doDisable2.Location = new System.Drawing.Point(190, 213);
            doDisable2.Name = "doDisable2";
            doDisable2.ReadOnly = false;
            doDisable2.Size = new System.Drawing.Size(95, 20);
            doDisable2.TabIndex = 613;
            doDisable2.Text = "Do Disable";
            doDisable2.TickColor = System.Drawing.SystemColors.ControlText;
            doDisable2.UseVisualStyleBackColor = true;
            doDisable2.CheckedChanged += doDisable1_CheckedChanged;
            // 
            // doEnable2
            // 
            doEnable2.EditableColor = System.Drawing.Color.LightCyan;
            doEnable2.FocusedColor = System.Drawing.Color.Transparent;
            doEnable2.FocusedRingColor = System.Drawing.Color.DarkOrange;
            doEnable2.LeftAlight = true;
            doEnable2.Location = new System.Drawing.Point(90, 213);
            doEnable2.Name = "doEnable2";
            doEnable2.ReadOnly = false;
            doEnable2.Size = new System.Drawing.Size(95, 20);
            doEnable2.TabIndex = 612;
            doEnable2.Text = "Do Enable";
            doEnable2.TickColor = System.Drawing.SystemColors.ControlText;
            doEnable2.UseVisualStyleBackColor = true;
            doEnable2.CheckedChanged += doEnable1_CheckedChanged;
            // 
            // doDisable1
            // 
            doDisable1.EditableColor = System.Drawing.Color.LightCyan;
            doDisable1.FocusedColor = System.Drawing.Color.Transparent;
            doDisable1.FocusedRingColor = System.Drawing.Color.DarkOrange;
            doDisable1.LeftAlight = true;
            doDisable1.Location = new System.Drawing.Point(190, 158);
            doDisable1.Name = "doDisable1";
            doDisable1.ReadOnly = false;
            doDisable1.Size = new System.Drawing.Size(95, 20);
            doDisable1.TabIndex = 608;
            doDisable1.Text = "Do Disable";
            doDisable1.TickColor = System.Drawing.SystemColors.ControlText;
            doDisable1.UseVisualStyleBackColor = true;
            doDisable1.CheckedChanged += doDisable1_CheckedChanged;
            // 
            // doEnable1
            // 
            doEnable1.EditableColor = System.Drawing.Color.LightCyan;
            doEnable1.FocusedColor = System.Drawing.Color.Transparent;
            doEnable1.FocusedRingColor = System.Drawing.Color.DarkOrange;
            doEnable1.LeftAlight = true;
            doEnable1.Location = new System.Drawing.Point(90, 158);
            doEnable1.Name = "doEnable1";
            doEnable1.ReadOnly = false;
            doEnable1.Size = new System.Drawing.Size(95, 20);
            doEnable1.TabIndex = 607;
            doEnable1.Text = "Do Enable";
            doEnable1.TickColor = System.Drawing.SystemColors.ControlText;
            doEnable1.UseVisualStyleBackColor = true;
            doEnable1.CheckedChanged += doEnable1_CheckedChanged;
            // 
            // InstAG2byte1
            // 
            InstAG2byte1.BackColor = System.Drawing.Color.LightCyan;
            InstAG2byte1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            InstAG2byte1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            InstAG2byte1.FormattingEnabled = true;
            InstAG2byte1.Items.AddRange(new object[] { "Turn On", "Turn Off", "Dim Up", "Dim Down", "Step Up", "Step Down", "Power&Step Up", "Power&Step Down", "Recall Max", "Recall Min", "Goto Scene 0", "...", "Direct Dim 0/254", "...", "Direct Dim Now (255)" });
            InstAG2byte1.Location = new System.Drawing.Point(90, 130);
            InstAG2byte1.Name = "InstAG2byte1";
            InstAG2byte1.Size = new System.Drawing.Size(196, 24);
            InstAG2byte1.TabIndex = 604;
            InstAG2byte1.Tag = "1";
            InstAG2byte1.SelectedIndexChanged += InstAG2byte1_SelectedIndexChanged;
            // 
            // laACTN8
            // 
            laACTN8.Location = new System.Drawing.Point(9, 504);
            laACTN8.Name = "laACTN8";
            laACTN8.Size = new System.Drawing.Size(70, 16);
            laACTN8.TabIndex = 39;
            laACTN8.Text = "Action 8:";
            laACTN8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // InstAG2byte2
            // 
            InstAG2byte2.BackColor = System.Drawing.Color.LightCyan;
            InstAG2byte2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            InstAG2byte2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            InstAG2byte2.FormattingEnabled = true;
            InstAG2byte2.Items.AddRange(new object[] { "Turn On", "Turn Off", "Dim Up", "Dim Down", "Step Up", "Step Down", "Power&Step Up", "Power&Step Down", "Recall Max", "Recall Min", "Goto Scene 0", "...", "Direct Dim 0/254", "...", "Direct Dim Now (255)" });
            InstAG2byte2.Location = new System.Drawing.Point(90, 184);
            InstAG2byte2.Name = "InstAG2byte2";
            InstAG2byte2.Size = new System.Drawing.Size(196, 24);
            InstAG2byte2.TabIndex = 609;
            InstAG2byte2.Tag = "2";
            InstAG2byte2.SelectedIndexChanged += InstAG2byte1_SelectedIndexChanged;
            // 
            // laACTN2
            // 
            laACTN2.Location = new System.Drawing.Point(9, 187);
            laACTN2.Name = "laACTN2";
            laACTN2.Size = new System.Drawing.Size(70, 16);
            laACTN2.TabIndex = 12;
            laACTN2.Text = "Action 2:";
            laACTN2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // laACTN7
            // 
            laACTN7.Location = new System.Drawing.Point(9, 451);
            laACTN7.Name = "laACTN7";
            laACTN7.Size = new System.Drawing.Size(70, 16);
            laACTN7.TabIndex = 38;
            laACTN7.Text = "Action 7:";
            laACTN7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // laACTN1
            // 
            laACTN1.Location = new System.Drawing.Point(9, 133);
            laACTN1.Name = "laACTN1";
            laACTN1.Size = new System.Drawing.Size(70, 16);
            laACTN1.TabIndex = 11;
            laACTN1.Text = "Action 1:";
            laACTN1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // InstAG2byte8
            // 
            InstAG2byte8.BackColor = System.Drawing.Color.LightCyan;
            InstAG2byte8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            InstAG2byte8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            InstAG2byte8.FormattingEnabled = true;
            InstAG2byte8.Items.AddRange(new object[] { "Turn On", "Turn Off", "Dim Up", "Dim Down", "Step Up", "Step Down", "Power&Step Up", "Power&Step Down", "Recall Max", "Recall Min", "Goto Scene 0", "...", "Direct Dim 0/254", "...", "Direct Dim Now (255)" });
            InstAG2byte8.Location = new System.Drawing.Point(90, 501);
            InstAG2byte8.Name = "InstAG2byte8";
            InstAG2byte8.Size = new System.Drawing.Size(196, 24);
            InstAG2byte8.TabIndex = 639;
            InstAG2byte8.Tag = "8";
            InstAG2byte8.SelectedIndexChanged += InstAG2byte1_SelectedIndexChanged;
            // 
            // InstAG2byte7
            // 
            InstAG2byte7.BackColor = System.Drawing.Color.LightCyan;
            InstAG2byte7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            InstAG2byte7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            InstAG2byte7.FormattingEnabled = true;
            InstAG2byte7.Items.AddRange(new object[] { "Turn On", "Turn Off", "Dim Up", "Dim Down", "Step Up", "Step Down", "Power&Step Up", "Power&Step Down", "Recall Max", "Recall Min", "Goto Scene 0", "...", "Direct Dim 0/254", "...", "Direct Dim Now (255)" });
            InstAG2byte7.Location = new System.Drawing.Point(90, 448);
            InstAG2byte7.Name = "InstAG2byte7";
            InstAG2byte7.Size = new System.Drawing.Size(196, 24);
            InstAG2byte7.TabIndex = 634;
            InstAG2byte7.Tag = "7";
            InstAG2byte7.SelectedIndexChanged += InstAG2byte1_SelectedIndexChanged;
            // 
            // laACTN6
            // 
            laACTN6.Location = new System.Drawing.Point(9, 398);
            laACTN6.Name = "laACTN6";
            laACTN6.Size = new System.Drawing.Size(70, 16);
            laACTN6.TabIndex = 35;
            laACTN6.Text = "Action 6:";
            laACTN6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // InstAG2byte3
            // 
            InstAG2byte3.BackColor = System.Drawing.Color.LightCyan;
            InstAG2byte3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            InstAG2byte3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            InstAG2byte3.FormattingEnabled = true;
            InstAG2byte3.Items.AddRange(new object[] { "Turn On", "Turn Off", "Dim Up", "Dim Down", "Step Up", "Step Down", "Power&Step Up", "Power&Step Down", "Recall Max", "Recall Min", "Goto Scene 0", "...", "Direct Dim 0/254", "...", "Direct Dim Now (255)" });
            InstAG2byte3.Location = new System.Drawing.Point(90, 237);
            InstAG2byte3.Name = "InstAG2byte3";
            InstAG2byte3.Size = new System.Drawing.Size(196, 24);
            InstAG2byte3.TabIndex = 614;
            InstAG2byte3.Tag = "3";
            InstAG2byte3.SelectedIndexChanged += InstAG2byte1_SelectedIndexChanged;
            // 
            // InstAG2byte4
            // 
            InstAG2byte4.BackColor = System.Drawing.Color.LightCyan;
            InstAG2byte4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            InstAG2byte4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            InstAG2byte4.FormattingEnabled = true;
            InstAG2byte4.Items.AddRange(new object[] { "Turn On", "Turn Off", "Dim Up", "Dim Down", "Step Up", "Step Down", "Power&Step Up", "Power&Step Down", "Recall Max", "Recall Min", "Goto Scene 0", "...", "Direct Dim 0/254", "...", "Direct Dim Now (255)" });
            InstAG2byte4.Location = new System.Drawing.Point(90, 290);
            InstAG2byte4.Name = "InstAG2byte4";
            InstAG2byte4.Size = new System.Drawing.Size(196, 24);
            InstAG2byte4.TabIndex = 619;
            InstAG2byte4.Tag = "4";
            InstAG2byte4.SelectedIndexChanged += InstAG2byte1_SelectedIndexChanged;
            // 
            // laACTN5
            // 
            laACTN5.Location = new System.Drawing.Point(9, 345);
            laACTN5.Name = "laACTN5";
            laACTN5.Size = new System.Drawing.Size(70, 16);
            laACTN5.TabIndex = 34;
            laACTN5.Text = "Action 5:";
            laACTN5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // InstAG2byte5
            // 
            InstAG2byte5.BackColor = System.Drawing.Color.LightCyan;
            InstAG2byte5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            InstAG2byte5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            InstAG2byte5.FormattingEnabled = true;
            InstAG2byte5.Items.AddRange(new object[] { "Turn On", "Turn Off", "Dim Up", "Dim Down", "Step Up", "Step Down", "Power&Step Up", "Power&Step Down", "Recall Max", "Recall Min", "Goto Scene 0", "...", "Direct Dim 0/254", "...", "Direct Dim Now (255)" });
            InstAG2byte5.Location = new System.Drawing.Point(90, 342);
            InstAG2byte5.Name = "InstAG2byte5";
            InstAG2byte5.Size = new System.Drawing.Size(196, 24);
            InstAG2byte5.TabIndex = 624;
            InstAG2byte5.Tag = "5";
            InstAG2byte5.SelectedIndexChanged += InstAG2byte1_SelectedIndexChanged;
            // 
            // InstAG2byte6
            // 
            InstAG2byte6.BackColor = System.Drawing.Color.LightCyan;
            InstAG2byte6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            InstAG2byte6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            InstAG2byte6.FormattingEnabled = true;
            InstAG2byte6.Items.AddRange(new object[] { "Turn On", "Turn Off", "Dim Up", "Dim Down", "Step Up", "Step Down", "Power&Step Up", "Power&Step Down", "Recall Max", "Recall Min", "Goto Scene 0", "...", "Direct Dim 0/254", "...", "Direct Dim Now (255)" });
            InstAG2byte6.Location = new System.Drawing.Point(90, 395);
            InstAG2byte6.Name = "InstAG2byte6";
            InstAG2byte6.Size = new System.Drawing.Size(196, 24);
            InstAG2byte6.TabIndex = 629;
            InstAG2byte6.Tag = "6";
            InstAG2byte6.SelectedIndexChanged += InstAG2byte1_SelectedIndexChanged;
            // 
            // laACTN4
            // 
            laACTN4.Location = new System.Drawing.Point(9, 293);
            laACTN4.Name = "laACTN4";
            laACTN4.Size = new System.Drawing.Size(70, 16);
            laACTN4.TabIndex = 33;
            laACTN4.Text = "Action 4:";
            laACTN4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // laACTN3
            // 
            laACTN3.Location = new System.Drawing.Point(9, 240);
            laACTN3.Name = "laACTN3";
            laACTN3.Size = new System.Drawing.Size(70, 16);
            laACTN3.TabIndex = 32;
            laACTN3.Text = "Action 3:";
            laACTN3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDAIIA
            // 
            lbDAIIA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lbDAIIA.Location = new System.Drawing.Point(87, 88);
            lbDAIIA.Name = "lbDAIIA";
            lbDAIIA.Size = new System.Drawing.Size(202, 476);
            lbDAIIA.TabIndex = 88;
            lbDAIIA.Text = "Dimming Action,\r\nInter-Input Action";
            lbDAIIA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // InstAG2ByteTarget
            // 
            InstAG2ByteTarget.BackColor = System.Drawing.Color.LightCyan;
            InstAG2ByteTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            InstAG2ByteTarget.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            InstAG2ByteTarget.FormattingEnabled = true;
            InstAG2ByteTarget.Items.AddRange(new object[] { "All", "Unaddressed", "Group 0", "Group 1", "...", "Device 0", "Device 1", "..." });
            InstAG2ByteTarget.Location = new System.Drawing.Point(146, 25);
            InstAG2ByteTarget.Name = "InstAG2ByteTarget";
            InstAG2ByteTarget.Size = new System.Drawing.Size(259, 24);
            InstAG2ByteTarget.TabIndex = 401;
            InstAG2ByteTarget.SelectedIndexChanged += InstAG2ByteTarget_SelectedIndexChanged;
            // 
            // lbDMTG
            // 
            lbDMTG.Location = new System.Drawing.Point(10, 28);
            lbDMTG.Name = "lbDMTG";
            lbDMTG.Size = new System.Drawing.Size(130, 16);
            lbDMTG.TabIndex = 9;
            lbDMTG.Text = "Dimming target:";
            lbDMTG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbp2_8
            // 
            gbp2_8.Controls.Add(gbp2_8a);
            gbp2_8.Controls.Add(gbp2_8b);
            gbp2_8.Controls.Add(gbp2_8d);
            gbp2_8.Controls.Add(gbp2_8c);
            gbp2_8.Location = new System.Drawing.Point(12, 1274);
            gbp2_8.Name = "gbp2_8";
            gbp2_8.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            gbp2_8.Size = new System.Drawing.Size(484, 754);
            gbp2_8.TabIndex = 700;
            gbp2_8.TabStop = false;
            gbp2_8.Text = "Interactive Switch (Tracking Mode)";
            // 
            // gbp2_8a
            // 
            gbp2_8a.Controls.Add(trackResendDisable);
            gbp2_8a.Controls.Add(lbINSTN);
            gbp2_8a.Controls.Add(trackResendEnable);
            gbp2_8a.Controls.Add(lbEVTID);
            gbp2_8a.Controls.Add(track3BDisable);
            gbp2_8a.Controls.Add(MADevice);
            gbp2_8a.Controls.Add(trackSendEvent);
            gbp2_8a.Controls.Add(MAInst);
            gbp2_8a.Controls.Add(track3BEnable);
            gbp2_8a.Location = new System.Drawing.Point(4, 20);
            gbp2_8a.Name = "gbp2_8a";
            gbp2_8a.Size = new System.Drawing.Size(477, 149);
            gbp2_8a.TabIndex = 701;
            gbp2_8a.TabStop = false;
            gbp2_8a.Text = "3-Byte Tracking";
            // 
            // trackResendDisable
            // 
            trackResendDisable.EditableColor = System.Drawing.Color.LightCyan;
            trackResendDisable.FocusedColor = System.Drawing.Color.Transparent;
            trackResendDisable.FocusedRingColor = System.Drawing.Color.DarkOrange;
            trackResendDisable.LeftAlight = true;
            trackResendDisable.Location = new System.Drawing.Point(246, 118);
            trackResendDisable.Name = "trackResendDisable";
            trackResendDisable.ReadOnly = false;
            trackResendDisable.Size = new System.Drawing.Size(228, 20);
            trackResendDisable.TabIndex = 708;
            trackResendDisable.Text = "Resend Disable on Tracks";
            trackResendDisable.TickColor = System.Drawing.SystemColors.ControlText;
            trackResendDisable.UseVisualStyleBackColor = true;
            trackResendDisable.CheckedChanged += agCheckBox11_CheckedChanged;
            // 
            // lbINSTN
            // 
            lbINSTN.Location = new System.Drawing.Point(243, 28);
            lbINSTN.Name = "lbINSTN";
            lbINSTN.Size = new System.Drawing.Size(96, 16);
            lbINSTN.TabIndex = 110;
            lbINSTN.Text = "Instance:";
            lbINSTN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // trackResendEnable
            // 
            trackResendEnable.EditableColor = System.Drawing.Color.LightCyan;
            trackResendEnable.FocusedColor = System.Drawing.Color.Transparent;
            trackResendEnable.FocusedRingColor = System.Drawing.Color.DarkOrange;
            trackResendEnable.LeftAlight = true;
            trackResendEnable.Location = new System.Drawing.Point(10, 118);
            trackResendEnable.Name = "trackResendEnable";
            trackResendEnable.ReadOnly = false;
            trackResendEnable.Size = new System.Drawing.Size(234, 20);
            trackResendEnable.TabIndex = 707;
            trackResendEnable.Text = "Resend Enable on Tracks";
            trackResendEnable.TickColor = System.Drawing.SystemColors.ControlText;
            trackResendEnable.UseVisualStyleBackColor = true;
            trackResendEnable.CheckedChanged += agCheckBox13_CheckedChanged;
            // 
            // lbEVTID
            // 
            lbEVTID.Location = new System.Drawing.Point(10, 28);
            lbEVTID.Name = "lbEVTID";
            lbEVTID.Size = new System.Drawing.Size(96, 16);
            lbEVTID.TabIndex = 109;
            lbEVTID.Text = "Event ID:";
            lbEVTID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // track3BDisable
            // 
            track3BDisable.EditableColor = System.Drawing.Color.LightCyan;
            track3BDisable.FocusedColor = System.Drawing.Color.Transparent;
            track3BDisable.FocusedRingColor = System.Drawing.Color.DarkOrange;
            track3BDisable.LeftAlight = true;
            track3BDisable.Location = new System.Drawing.Point(246, 88);
            track3BDisable.Name = "track3BDisable";
            track3BDisable.ReadOnly = false;
            track3BDisable.Size = new System.Drawing.Size(228, 20);
            track3BDisable.TabIndex = 706;
            track3BDisable.Text = "Track 3-byte Disabling Commands";
            track3BDisable.TickColor = System.Drawing.SystemColors.ControlText;
            track3BDisable.UseVisualStyleBackColor = true;
            track3BDisable.CheckedChanged += agCheckBox14_CheckedChanged;
            // 
            // MADevice
            // 
            MADevice.BackColor = System.Drawing.Color.LightCyan;
            MADevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            MADevice.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            MADevice.FormattingEnabled = true;
            MADevice.Items.AddRange(new object[] { "Do Nothing", "All", "Group 0", "...", "Group 31", "Device 0", "... ", "Device 63" });
            MADevice.Location = new System.Drawing.Point(110, 26);
            MADevice.Name = "MADevice";
            MADevice.Size = new System.Drawing.Size(130, 24);
            MADevice.TabIndex = 702;
            MADevice.Tag = "1";
            MADevice.SelectedIndexChanged += MADevice_SelectedIndexChanged;
            // 
            // trackSendEvent
            // 
            trackSendEvent.EditableColor = System.Drawing.Color.LightCyan;
            trackSendEvent.FocusedColor = System.Drawing.Color.Transparent;
            trackSendEvent.FocusedRingColor = System.Drawing.Color.DarkOrange;
            trackSendEvent.LeftAlight = true;
            trackSendEvent.Location = new System.Drawing.Point(10, 58);
            trackSendEvent.Name = "trackSendEvent";
            trackSendEvent.ReadOnly = false;
            trackSendEvent.Size = new System.Drawing.Size(433, 20);
            trackSendEvent.TabIndex = 704;
            trackSendEvent.Text = "Track and Send Tracking Event Above:";
            trackSendEvent.TickColor = System.Drawing.SystemColors.ControlText;
            trackSendEvent.UseVisualStyleBackColor = true;
            trackSendEvent.CheckedChanged += agCheckBox10_CheckedChanged;
            // 
            // MAInst
            // 
            MAInst.BackColor = System.Drawing.Color.LightCyan;
            MAInst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            MAInst.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            MAInst.FormattingEnabled = true;
            MAInst.Items.AddRange(new object[] { "Instance Group 0", "...", "Instance Group 31", "Instance 0", "...", "Instance 31" });
            MAInst.Location = new System.Drawing.Point(343, 26);
            MAInst.Name = "MAInst";
            MAInst.Size = new System.Drawing.Size(130, 24);
            MAInst.TabIndex = 703;
            MAInst.Tag = "2";
            MAInst.SelectedIndexChanged += MAInst_SelectedIndexChanged;
            // 
            // track3BEnable
            // 
            track3BEnable.EditableColor = System.Drawing.Color.LightCyan;
            track3BEnable.FocusedColor = System.Drawing.Color.Transparent;
            track3BEnable.FocusedRingColor = System.Drawing.Color.DarkOrange;
            track3BEnable.LeftAlight = true;
            track3BEnable.Location = new System.Drawing.Point(10, 88);
            track3BEnable.Name = "track3BEnable";
            track3BEnable.ReadOnly = false;
            track3BEnable.Size = new System.Drawing.Size(234, 20);
            track3BEnable.TabIndex = 705;
            track3BEnable.Text = "Track 3-byte Enabling Commands";
            track3BEnable.TickColor = System.Drawing.SystemColors.ControlText;
            track3BEnable.UseVisualStyleBackColor = true;
            track3BEnable.CheckedChanged += agCheckBox12_CheckedChanged;
            // 
            // gbp2_8b
            // 
            gbp2_8b.Controls.Add(InstAGDefault);
            gbp2_8b.Controls.Add(lbUMDEFS);
            gbp2_8b.Controls.Add(track2BForce);
            gbp2_8b.Controls.Add(track2BDim);
            gbp2_8b.Controls.Add(InstAGEffUNADDR);
            gbp2_8b.Controls.Add(track2BAddr);
            gbp2_8b.Controls.Add(InstAGEffALL);
            gbp2_8b.Location = new System.Drawing.Point(4, 175);
            gbp2_8b.Name = "gbp2_8b";
            gbp2_8b.Size = new System.Drawing.Size(477, 189);
            gbp2_8b.TabIndex = 709;
            gbp2_8b.TabStop = false;
            gbp2_8b.Text = "2-Byte Tracking ";
            // 
            // InstAGDefault
            // 
            InstAGDefault.BackColor = System.Drawing.Color.LightCyan;
            InstAGDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            InstAGDefault.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            InstAGDefault.FormattingEnabled = true;
            InstAGDefault.Items.AddRange(new object[] { "Event 1", "Event 2", "Event 3", "Event 4", "Event 5", "Event 6", "Event 7", "Event 8", "Unchanged" });
            InstAGDefault.Location = new System.Drawing.Point(211, 148);
            InstAGDefault.Name = "InstAGDefault";
            InstAGDefault.Size = new System.Drawing.Size(248, 24);
            InstAGDefault.TabIndex = 715;
            InstAGDefault.SelectedIndexChanged += InstAGDefault_SelectedIndexChanged;
            // 
            // lbUMDEFS
            // 
            lbUMDEFS.Location = new System.Drawing.Point(13, 148);
            lbUMDEFS.Name = "lbUMDEFS";
            lbUMDEFS.Size = new System.Drawing.Size(194, 22);
            lbUMDEFS.TabIndex = 36;
            lbUMDEFS.Text = "Unmatch Default State:";
            lbUMDEFS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // track2BForce
            // 
            track2BForce.EditableColor = System.Drawing.Color.LightCyan;
            track2BForce.FocusedColor = System.Drawing.Color.Transparent;
            track2BForce.FocusedRingColor = System.Drawing.Color.DarkOrange;
            track2BForce.LeftAlight = true;
            track2BForce.Location = new System.Drawing.Point(67, 118);
            track2BForce.Name = "track2BForce";
            track2BForce.ReadOnly = false;
            track2BForce.Size = new System.Drawing.Size(392, 20);
            track2BForce.TabIndex = 714;
            track2BForce.Text = "Force to Default State on subgroup or members";
            track2BForce.TickColor = System.Drawing.SystemColors.ControlText;
            track2BForce.UseVisualStyleBackColor = true;
            track2BForce.CheckedChanged += InstAGEffForce_CheckedChanged;
            // 
            // track2BDim
            // 
            track2BDim.EditableColor = System.Drawing.Color.LightCyan;
            track2BDim.FocusedColor = System.Drawing.Color.Transparent;
            track2BDim.FocusedRingColor = System.Drawing.Color.DarkOrange;
            track2BDim.LeftAlight = true;
            track2BDim.Location = new System.Drawing.Point(10, 28);
            track2BDim.Name = "track2BDim";
            track2BDim.ReadOnly = false;
            track2BDim.Size = new System.Drawing.Size(454, 20);
            track2BDim.TabIndex = 710;
            track2BDim.Text = "Enable 2-Byte Dimming Tracking";
            track2BDim.TickColor = System.Drawing.SystemColors.ControlText;
            track2BDim.UseVisualStyleBackColor = true;
            track2BDim.CheckedChanged += InstAGTrack_CheckedChanged;
            // 
            // InstAGEffUNADDR
            // 
            InstAGEffUNADDR.EditableColor = System.Drawing.Color.LightCyan;
            InstAGEffUNADDR.FocusedColor = System.Drawing.Color.Transparent;
            InstAGEffUNADDR.FocusedRingColor = System.Drawing.Color.DarkOrange;
            InstAGEffUNADDR.LeftAlight = true;
            InstAGEffUNADDR.Location = new System.Drawing.Point(269, 88);
            InstAGEffUNADDR.Name = "InstAGEffUNADDR";
            InstAGEffUNADDR.ReadOnly = false;
            InstAGEffUNADDR.Size = new System.Drawing.Size(190, 20);
            InstAGEffUNADDR.TabIndex = 713;
            InstAGEffUNADDR.Text = "Include Unaddressed";
            InstAGEffUNADDR.TickColor = System.Drawing.SystemColors.ControlText;
            InstAGEffUNADDR.UseVisualStyleBackColor = true;
            InstAGEffUNADDR.CheckedChanged += InstAGEffUNADDR_CheckedChanged;
            // 
            // track2BAddr
            // 
            track2BAddr.EditableColor = System.Drawing.Color.LightCyan;
            track2BAddr.FocusedColor = System.Drawing.Color.Transparent;
            track2BAddr.FocusedRingColor = System.Drawing.Color.DarkOrange;
            track2BAddr.LeftAlight = true;
            track2BAddr.Location = new System.Drawing.Point(42, 58);
            track2BAddr.Name = "track2BAddr";
            track2BAddr.ReadOnly = false;
            track2BAddr.Size = new System.Drawing.Size(421, 20);
            track2BAddr.TabIndex = 711;
            track2BAddr.Text = "Enable Sub-Group/Device Tracking";
            track2BAddr.TickColor = System.Drawing.SystemColors.ControlText;
            track2BAddr.UseVisualStyleBackColor = true;
            track2BAddr.CheckedChanged += InstAGTrackEff_CheckedChanged;
            // 
            // InstAGEffALL
            // 
            InstAGEffALL.EditableColor = System.Drawing.Color.LightCyan;
            InstAGEffALL.FocusedColor = System.Drawing.Color.Transparent;
            InstAGEffALL.FocusedRingColor = System.Drawing.Color.DarkOrange;
            InstAGEffALL.LeftAlight = true;
            InstAGEffALL.Location = new System.Drawing.Point(67, 88);
            InstAGEffALL.Name = "InstAGEffALL";
            InstAGEffALL.ReadOnly = false;
            InstAGEffALL.Size = new System.Drawing.Size(190, 20);
            InstAGEffALL.TabIndex = 712;
            InstAGEffALL.Text = "Include ALL";
            InstAGEffALL.TickColor = System.Drawing.SystemColors.ControlText;
            InstAGEffALL.UseVisualStyleBackColor = true;
            InstAGEffALL.CheckedChanged += InstAGEffALL_CheckedChanged;
            // 
            // gbp2_8d
            // 
            gbp2_8d.Location = new System.Drawing.Point(3, 471);
            gbp2_8d.Name = "gbp2_8d";
            gbp2_8d.Size = new System.Drawing.Size(477, 278);
            gbp2_8d.TabIndex = 750;
            gbp2_8d.TabStop = false;
            gbp2_8d.Text = "2-Byte Target's Sub-Units";
            // 
            // gbp2_8c
            // 
            gbp2_8c.Location = new System.Drawing.Point(4, 368);
            gbp2_8c.Name = "gbp2_8c";
            gbp2_8c.Size = new System.Drawing.Size(477, 96);
            gbp2_8c.TabIndex = 720;
            gbp2_8c.TabStop = false;
            gbp2_8c.Text = "2-Byte Target's Sub-Groups";
            // 
            // btnUPL
            // 
            btnUPL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnUPL.Location = new System.Drawing.Point(126, 6);
            btnUPL.Name = "btnUPL";
            btnUPL.Size = new System.Drawing.Size(110, 32);
            btnUPL.TabIndex = 1002;
            btnUPL.Text = "Upload";
            btnUPL.UseVisualStyleBackColor = true;
            btnUPL.Click += button5_Click;
            // 
            // btnDWN
            // 
            btnDWN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDWN.Location = new System.Drawing.Point(10, 6);
            btnDWN.Name = "btnDWN";
            btnDWN.Size = new System.Drawing.Size(110, 32);
            btnDWN.TabIndex = 1001;
            btnDWN.Text = "Download";
            btnDWN.UseVisualStyleBackColor = true;
            btnDWN.Click += button8_Click;
            // 
            // gbp2_1
            // 
            gbp2_1.Controls.Add(rbAdvSetup);
            gbp2_1.Controls.Add(rbQEZSetup);
            gbp2_1.Location = new System.Drawing.Point(10, 12);
            gbp2_1.Name = "gbp2_1";
            gbp2_1.Size = new System.Drawing.Size(484, 62);
            gbp2_1.TabIndex = 100;
            gbp2_1.TabStop = false;
            gbp2_1.Text = "Configuration Option";
            // 
            // rbAdvSetup
            // 
            rbAdvSetup.Checked = true;
            rbAdvSetup.EditableColor = System.Drawing.Color.LightCyan;
            rbAdvSetup.FocusedColor = System.Drawing.Color.Transparent;
            rbAdvSetup.FocusedRingColor = System.Drawing.Color.DarkOrange;
            rbAdvSetup.Location = new System.Drawing.Point(10, 28);
            rbAdvSetup.Name = "rbAdvSetup";
            rbAdvSetup.ReadOnly = false;
            rbAdvSetup.Size = new System.Drawing.Size(200, 20);
            rbAdvSetup.TabIndex = 101;
            rbAdvSetup.TabStop = true;
            rbAdvSetup.Text = "Advance Setup";
            rbAdvSetup.UseVisualStyleBackColor = true;
            rbAdvSetup.CheckedChanged += agUseAdv_CheckedChanged;
            // 
            // rbQEZSetup
            // 
            rbQEZSetup.EditableColor = System.Drawing.Color.LightCyan;
            rbQEZSetup.FocusedColor = System.Drawing.Color.Transparent;
            rbQEZSetup.FocusedRingColor = System.Drawing.Color.DarkOrange;
            rbQEZSetup.Location = new System.Drawing.Point(247, 28);
            rbQEZSetup.Name = "rbQEZSetup";
            rbQEZSetup.ReadOnly = false;
            rbQEZSetup.Size = new System.Drawing.Size(200, 20);
            rbQEZSetup.TabIndex = 102;
            rbQEZSetup.Text = "Quick&Easy Setup";
            rbQEZSetup.UseVisualStyleBackColor = true;
            rbQEZSetup.CheckedChanged += agUseAdv_CheckedChanged;
            // 
            // gbp2_5
            // 
            gbp2_5.Controls.Add(lbIIUCTRL);
            gbp2_5.Controls.Add(IUDeviceNo);
            gbp2_5.Controls.Add(IUInst);
            gbp2_5.Controls.Add(InstAG2ByteTarget);
            gbp2_5.Controls.Add(lbDMTG);
            gbp2_5.Location = new System.Drawing.Point(10, 404);
            gbp2_5.Name = "gbp2_5";
            gbp2_5.Size = new System.Drawing.Size(484, 118);
            gbp2_5.TabIndex = 400;
            gbp2_5.TabStop = false;
            gbp2_5.Text = "Control Target";
            // 
            // lbIIUCTRL
            // 
            lbIIUCTRL.Location = new System.Drawing.Point(7, 59);
            lbIIUCTRL.Name = "lbIIUCTRL";
            lbIIUCTRL.Size = new System.Drawing.Size(465, 16);
            lbIIUCTRL.TabIndex = 96;
            lbIIUCTRL.Text = "Inter Input Unit Control (The target to send Instance Enable/Disable)";
            lbIIUCTRL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IUDeviceNo
            // 
            IUDeviceNo.BackColor = System.Drawing.Color.LightCyan;
            IUDeviceNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            IUDeviceNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            IUDeviceNo.FormattingEnabled = true;
            IUDeviceNo.Items.AddRange(new object[] { "Do Nothing", "All", "Group 0", "...", "Group 31", "Device 0", "... ", "Device 63" });
            IUDeviceNo.Location = new System.Drawing.Point(35, 83);
            IUDeviceNo.Name = "IUDeviceNo";
            IUDeviceNo.Size = new System.Drawing.Size(196, 24);
            IUDeviceNo.TabIndex = 402;
            IUDeviceNo.Tag = "1";
            IUDeviceNo.SelectedIndexChanged += IUDeviceNo_SelectedIndexChanged;
            // 
            // IUInst
            // 
            IUInst.BackColor = System.Drawing.Color.LightCyan;
            IUInst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            IUInst.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            IUInst.FormattingEnabled = true;
            IUInst.Items.AddRange(new object[] { "Instance Group 0", "...", "Instance Group 31", "Instance 0", "...", "Instance 31" });
            IUInst.Location = new System.Drawing.Point(234, 83);
            IUInst.Name = "IUInst";
            IUInst.Size = new System.Drawing.Size(196, 24);
            IUInst.TabIndex = 403;
            IUInst.Tag = "2";
            IUInst.SelectedIndexChanged += IUInst_SelectedIndexChanged;
            // 
            // gbp2_6
            // 
            gbp2_6.Controls.Add(actionLongStop);
            gbp2_6.Controls.Add(actionLongStart);
            gbp2_6.Controls.Add(lbLSACT);
            gbp2_6.Controls.Add(lbLPACT);
            gbp2_6.Controls.Add(actOverEv1);
            gbp2_6.Controls.Add(actionLong);
            gbp2_6.Controls.Add(actionDouble);
            gbp2_6.Controls.Add(actionClick);
            gbp2_6.Controls.Add(actionRelease);
            gbp2_6.Controls.Add(actionPress);
            gbp2_6.Controls.Add(lbDCACT);
            gbp2_6.Controls.Add(lbLRACT);
            gbp2_6.Controls.Add(lbCKACT);
            gbp2_6.Controls.Add(lbRACT);
            gbp2_6.Controls.Add(lbPACT);
            gbp2_6.Location = new System.Drawing.Point(10, 533);
            gbp2_6.Name = "gbp2_6";
            gbp2_6.Size = new System.Drawing.Size(484, 155);
            gbp2_6.TabIndex = 500;
            gbp2_6.TabStop = false;
            gbp2_6.Text = "Button Behaviour Action";
            // 
            // actionLongStop
            // 
            actionLongStop.BackColor = System.Drawing.Color.LightCyan;
            actionLongStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            actionLongStop.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            actionLongStop.FormattingEnabled = true;
            actionLongStop.Items.AddRange(new object[] { "Event 1", "Event 2", "Event 3", "Event 4", "Event 5", "Event 6", "Event 7", "Event 8", "Rotation Events", "Moving Events", "Recall Memory", "Moving Up", "Moving Down", "None", "None", "None" });
            actionLongStop.Location = new System.Drawing.Point(368, 115);
            actionLongStop.Name = "actionLongStop";
            actionLongStop.Size = new System.Drawing.Size(106, 24);
            actionLongStop.TabIndex = 507;
            actionLongStop.SelectedIndexChanged += comboBox1_SelectedIndexChanged_1;
            // 
            // actionLongStart
            // 
            actionLongStart.BackColor = System.Drawing.Color.LightCyan;
            actionLongStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            actionLongStart.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            actionLongStart.FormattingEnabled = true;
            actionLongStart.Items.AddRange(new object[] { "Event 1", "Event 2", "Event 3", "Event 4", "Event 5", "Event 6", "Event 7", "Event 8", "Rotation Events", "Moving Events", "Recall Memory", "Moving Up", "Moving Down", "None", "None", "None" });
            actionLongStart.Location = new System.Drawing.Point(368, 55);
            actionLongStart.Name = "actionLongStart";
            actionLongStart.Size = new System.Drawing.Size(106, 24);
            actionLongStart.TabIndex = 505;
            actionLongStart.SelectedIndexChanged += comboBox2_SelectedIndexChanged;
            // 
            // lbLSACT
            // 
            lbLSACT.Location = new System.Drawing.Point(233, 58);
            lbLSACT.Name = "lbLSACT";
            lbLSACT.Size = new System.Drawing.Size(130, 16);
            lbLSACT.TabIndex = 406;
            lbLSACT.Text = "Long Start Action:";
            lbLSACT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbLPACT
            // 
            lbLPACT.Location = new System.Drawing.Point(233, 118);
            lbLPACT.Name = "lbLPACT";
            lbLPACT.Size = new System.Drawing.Size(130, 16);
            lbLPACT.TabIndex = 407;
            lbLPACT.Text = "Long Stop Action:";
            lbLPACT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // actOverEv1
            // 
            actOverEv1.EditableColor = System.Drawing.Color.LightCyan;
            actOverEv1.FocusedColor = System.Drawing.Color.Transparent;
            actOverEv1.FocusedRingColor = System.Drawing.Color.DarkOrange;
            actOverEv1.LeftAlight = true;
            actOverEv1.Location = new System.Drawing.Point(8, 118);
            actOverEv1.Name = "actOverEv1";
            actOverEv1.ReadOnly = false;
            actOverEv1.Size = new System.Drawing.Size(218, 20);
            actOverEv1.TabIndex = 508;
            actOverEv1.Text = "Action on above Event 1";
            actOverEv1.TickColor = System.Drawing.SystemColors.ControlText;
            actOverEv1.UseVisualStyleBackColor = true;
            actOverEv1.CheckedChanged += agCheckBox1_CheckedChanged;
            // 
            // actionLong
            // 
            actionLong.BackColor = System.Drawing.Color.LightCyan;
            actionLong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            actionLong.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            actionLong.FormattingEnabled = true;
            actionLong.Items.AddRange(new object[] { "Event 1", "Event 2", "Event 3", "Event 4", "Event 5", "Event 6", "Event 7", "Event 8", "Rotation Events", "Moving Events", "Recall Memory", "Moving Up", "Moving Down", "None", "None", "None" });
            actionLong.Location = new System.Drawing.Point(368, 85);
            actionLong.Name = "actionLong";
            actionLong.Size = new System.Drawing.Size(106, 24);
            actionLong.TabIndex = 506;
            actionLong.SelectedIndexChanged += actionLong_SelectedIndexChanged;
            // 
            // actionDouble
            // 
            actionDouble.BackColor = System.Drawing.Color.LightCyan;
            actionDouble.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            actionDouble.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            actionDouble.FormattingEnabled = true;
            actionDouble.Items.AddRange(new object[] { "Event 1", "Event 2", "Event 3", "Event 4", "Event 5", "Event 6", "Event 7", "Event 8", "Rotation Events", "Moving Events", "Recall Memory", "Moving Up", "Moving Down", "None", "None", "None" });
            actionDouble.Location = new System.Drawing.Point(368, 25);
            actionDouble.Name = "actionDouble";
            actionDouble.Size = new System.Drawing.Size(106, 24);
            actionDouble.TabIndex = 504;
            actionDouble.SelectedIndexChanged += actionDouble_SelectedIndexChanged;
            // 
            // actionClick
            // 
            actionClick.BackColor = System.Drawing.Color.LightCyan;
            actionClick.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            actionClick.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            actionClick.FormattingEnabled = true;
            actionClick.Items.AddRange(new object[] { "Event 1", "Event 2", "Event 3", "Event 4", "Event 5", "Event 6", "Event 7", "Event 8", "Rotation Events", "Moving Events", "Recall Memory", "Moving Up", "Moving Down", "None", "None", "None" });
            actionClick.Location = new System.Drawing.Point(119, 85);
            actionClick.Name = "actionClick";
            actionClick.Size = new System.Drawing.Size(106, 24);
            actionClick.TabIndex = 503;
            actionClick.SelectedIndexChanged += actionClick_SelectedIndexChanged;
            // 
            // actionRelease
            // 
            actionRelease.BackColor = System.Drawing.Color.LightCyan;
            actionRelease.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            actionRelease.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            actionRelease.FormattingEnabled = true;
            actionRelease.Items.AddRange(new object[] { "Event 1", "Event 2", "Event 3", "Event 4", "Event 5", "Event 6", "Event 7", "Event 8", "Rotation Events", "Moving Events", "Recall Memory", "Moving Up", "Moving Down", "None", "None", "None" });
            actionRelease.Location = new System.Drawing.Point(119, 55);
            actionRelease.Name = "actionRelease";
            actionRelease.Size = new System.Drawing.Size(106, 24);
            actionRelease.TabIndex = 502;
            actionRelease.SelectedIndexChanged += actionRelease_SelectedIndexChanged;
            // 
            // actionPress
            // 
            actionPress.BackColor = System.Drawing.Color.LightCyan;
            actionPress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            actionPress.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            actionPress.FormattingEnabled = true;
            actionPress.Items.AddRange(new object[] { "Event 1", "Event 2", "Event 3", "Event 4", "Event 5", "Event 6", "Event 7", "Event 8", "Rotation Events", "Moving Events", "Recall Memory", "Moving Up", "Moving Down", "None", "None", "None" });
            actionPress.Location = new System.Drawing.Point(119, 25);
            actionPress.Name = "actionPress";
            actionPress.Size = new System.Drawing.Size(106, 24);
            actionPress.TabIndex = 501;
            actionPress.SelectedIndexChanged += actionPress_SelectedIndexChanged;
            // 
            // lbDCACT
            // 
            lbDCACT.Location = new System.Drawing.Point(233, 28);
            lbDCACT.Name = "lbDCACT";
            lbDCACT.Size = new System.Drawing.Size(130, 16);
            lbDCACT.TabIndex = 55;
            lbDCACT.Text = "Double Click Action:";
            lbDCACT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbLRACT
            // 
            lbLRACT.Location = new System.Drawing.Point(233, 88);
            lbLRACT.Name = "lbLRACT";
            lbLRACT.Size = new System.Drawing.Size(130, 16);
            lbLRACT.TabIndex = 56;
            lbLRACT.Text = "Long Repeat Action:";
            lbLRACT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCKACT
            // 
            lbCKACT.Location = new System.Drawing.Point(10, 88);
            lbCKACT.Name = "lbCKACT";
            lbCKACT.Size = new System.Drawing.Size(104, 16);
            lbCKACT.TabIndex = 54;
            lbCKACT.Text = "Click Action:";
            lbCKACT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRACT
            // 
            lbRACT.Location = new System.Drawing.Point(10, 58);
            lbRACT.Name = "lbRACT";
            lbRACT.Size = new System.Drawing.Size(104, 16);
            lbRACT.TabIndex = 53;
            lbRACT.Text = "Release Action:";
            lbRACT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPACT
            // 
            lbPACT.Location = new System.Drawing.Point(10, 28);
            lbPACT.Name = "lbPACT";
            lbPACT.Size = new System.Drawing.Size(104, 16);
            lbPACT.TabIndex = 52;
            lbPACT.Text = "Press Action:";
            lbPACT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbp2_3
            // 
            gbp2_3.Controls.Add(lbpLevl);
            gbp2_3.Controls.Add(btnIRSync);
            gbp2_3.Controls.Add(btnIRRead);
            gbp2_3.Controls.Add(btnSThs);
            gbp2_3.Controls.Add(txtIRCodeC);
            gbp2_3.Controls.Add(txtIRCodeS);
            gbp2_3.Controls.Add(lbRIRC);
            gbp2_3.Controls.Add(adjBlueLv);
            gbp2_3.Controls.Add(adjGreenLv);
            gbp2_3.Controls.Add(adjRedLv);
            gbp2_3.Controls.Add(lbINDRGB);
            gbp2_3.Controls.Add(InstAGIndicator);
            gbp2_3.Controls.Add(lbINDMD);
            gbp2_3.Controls.Add(InstAGSmartEngine);
            gbp2_3.Controls.Add(InstStop3bEvent);
            gbp2_3.Location = new System.Drawing.Point(10, 77);
            gbp2_3.Name = "gbp2_3";
            gbp2_3.Size = new System.Drawing.Size(484, 183);
            gbp2_3.TabIndex = 200;
            gbp2_3.TabStop = false;
            gbp2_3.Text = "Application Controller - Push Buttons";
            // 
            // lbpLevl
            // 
            lbpLevl.Location = new System.Drawing.Point(270, 14);
            lbpLevl.Name = "lbpLevl";
            lbpLevl.Size = new System.Drawing.Size(104, 16);
            lbpLevl.TabIndex = 68;
            lbpLevl.Text = "Sensed Down Lv:";
            lbpLevl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lbpLevl.Visible = false;
            // 
            // btnIRSync
            // 
            btnIRSync.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnIRSync.Location = new System.Drawing.Point(402, 148);
            btnIRSync.Name = "btnIRSync";
            btnIRSync.Size = new System.Drawing.Size(69, 27);
            btnIRSync.TabIndex = 210;
            btnIRSync.Text = "Sync";
            btnIRSync.UseVisualStyleBackColor = true;
            btnIRSync.Click += btnIRSync_Click;
            // 
            // btnIRRead
            // 
            btnIRRead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnIRRead.Location = new System.Drawing.Point(327, 148);
            btnIRRead.Name = "btnIRRead";
            btnIRRead.Size = new System.Drawing.Size(69, 27);
            btnIRRead.TabIndex = 209;
            btnIRRead.Text = "Read";
            btnIRRead.UseVisualStyleBackColor = true;
            btnIRRead.Click += btnIRRead_Click;
            // 
            // btnSThs
            // 
            btnSThs.BackColor = System.Drawing.Color.LightCyan;
            btnSThs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            btnSThs.Location = new System.Drawing.Point(380, 12);
            btnSThs.Name = "btnSThs";
            btnSThs.Size = new System.Drawing.Size(100, 23);
            btnSThs.TabIndex = 220;
            btnSThs.Visible = false;
            btnSThs.TextChanged += btnSThs_TextChanged;
            btnSThs.KeyDown += txtBox_KeyDown;
            btnSThs.Leave += txtBox_Leave;
            // 
            // txtIRCodeC
            // 
            txtIRCodeC.BackColor = System.Drawing.SystemColors.Window;
            txtIRCodeC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtIRCodeC.Location = new System.Drawing.Point(221, 149);
            txtIRCodeC.Name = "txtIRCodeC";
            txtIRCodeC.ReadOnly = true;
            txtIRCodeC.Size = new System.Drawing.Size(100, 23);
            txtIRCodeC.TabIndex = 208;
            // 
            // txtIRCodeS
            // 
            txtIRCodeS.BackColor = System.Drawing.Color.LightCyan;
            txtIRCodeS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtIRCodeS.Location = new System.Drawing.Point(115, 149);
            txtIRCodeS.Name = "txtIRCodeS";
            txtIRCodeS.Size = new System.Drawing.Size(100, 23);
            txtIRCodeS.TabIndex = 207;
            txtIRCodeS.TextChanged += txtIRCodeS_TextChanged;
            // 
            // lbRIRC
            // 
            lbRIRC.Location = new System.Drawing.Point(6, 151);
            lbRIRC.Name = "lbRIRC";
            lbRIRC.Size = new System.Drawing.Size(104, 16);
            lbRIRC.TabIndex = 209;
            lbRIRC.Text = "Remote IR Code:";
            lbRIRC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // adjBlueLv
            // 
            adjBlueLv.BackColor = System.Drawing.Color.LightCyan;
            adjBlueLv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            adjBlueLv.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            adjBlueLv.FormattingEnabled = true;
            adjBlueLv.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16" });
            adjBlueLv.Location = new System.Drawing.Point(311, 118);
            adjBlueLv.Name = "adjBlueLv";
            adjBlueLv.Size = new System.Drawing.Size(94, 24);
            adjBlueLv.TabIndex = 206;
            adjBlueLv.Tag = "3";
            adjBlueLv.SelectedIndexChanged += adjRedLv_SelectedIndexChanged;
            // 
            // adjGreenLv
            // 
            adjGreenLv.BackColor = System.Drawing.Color.LightCyan;
            adjGreenLv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            adjGreenLv.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            adjGreenLv.FormattingEnabled = true;
            adjGreenLv.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16" });
            adjGreenLv.Location = new System.Drawing.Point(213, 118);
            adjGreenLv.Name = "adjGreenLv";
            adjGreenLv.Size = new System.Drawing.Size(94, 24);
            adjGreenLv.TabIndex = 205;
            adjGreenLv.Tag = "2";
            adjGreenLv.SelectedIndexChanged += adjRedLv_SelectedIndexChanged;
            // 
            // adjRedLv
            // 
            adjRedLv.BackColor = System.Drawing.Color.LightCyan;
            adjRedLv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            adjRedLv.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            adjRedLv.FormattingEnabled = true;
            adjRedLv.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16" });
            adjRedLv.Location = new System.Drawing.Point(115, 118);
            adjRedLv.Name = "adjRedLv";
            adjRedLv.Size = new System.Drawing.Size(94, 24);
            adjRedLv.TabIndex = 204;
            adjRedLv.Tag = "1";
            adjRedLv.SelectedIndexChanged += adjRedLv_SelectedIndexChanged;
            // 
            // lbINDRGB
            // 
            lbINDRGB.Location = new System.Drawing.Point(7, 121);
            lbINDRGB.Name = "lbINDRGB";
            lbINDRGB.Size = new System.Drawing.Size(104, 16);
            lbINDRGB.TabIndex = 204;
            lbINDRGB.Text = "RGB Adjust Lv:";
            lbINDRGB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // InstAGIndicator
            // 
            InstAGIndicator.BackColor = System.Drawing.Color.LightCyan;
            InstAGIndicator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            InstAGIndicator.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            InstAGIndicator.FormattingEnabled = true;
            InstAGIndicator.Items.AddRange(new object[] { "Fixed Event 1 Mode", "Fixed Event 2 Mode", "Fixed Event 3 Mode", "Fixed Event 4 Mode", "Fixed Event 5 Mode", "Fixed Event 6 Mode", "Fixed Event 7 Mode", "Fixed Event 8 Mode", "Follow Event No Mode", "Flashing Event 1/2 Mode", "Follow Press/Release", "Unknown Mode" });
            InstAGIndicator.Location = new System.Drawing.Point(115, 88);
            InstAGIndicator.Name = "InstAGIndicator";
            InstAGIndicator.Size = new System.Drawing.Size(290, 24);
            InstAGIndicator.TabIndex = 203;
            InstAGIndicator.SelectionChangeCommitted += InstAGIndicator_SelectedIndexChanged;
            // 
            // lbINDMD
            // 
            lbINDMD.Location = new System.Drawing.Point(7, 91);
            lbINDMD.Name = "lbINDMD";
            lbINDMD.Size = new System.Drawing.Size(104, 16);
            lbINDMD.TabIndex = 201;
            lbINDMD.Text = "Indicator Mode:";
            lbINDMD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // InstAGSmartEngine
            // 
            InstAGSmartEngine.EditableColor = System.Drawing.Color.LightCyan;
            InstAGSmartEngine.FocusedColor = System.Drawing.Color.Transparent;
            InstAGSmartEngine.FocusedRingColor = System.Drawing.Color.DarkOrange;
            InstAGSmartEngine.LeftAlight = true;
            InstAGSmartEngine.Location = new System.Drawing.Point(8, 58);
            InstAGSmartEngine.Name = "InstAGSmartEngine";
            InstAGSmartEngine.ReadOnly = false;
            InstAGSmartEngine.Size = new System.Drawing.Size(342, 20);
            InstAGSmartEngine.TabIndex = 202;
            InstAGSmartEngine.Text = "Send DALI Dimming actions on Activation";
            InstAGSmartEngine.TickColor = System.Drawing.SystemColors.ControlText;
            InstAGSmartEngine.UseVisualStyleBackColor = true;
            InstAGSmartEngine.CheckedChanged += InstAGSmartEngine_CheckedChanged;
            // 
            // InstStop3bEvent
            // 
            InstStop3bEvent.EditableColor = System.Drawing.Color.LightCyan;
            InstStop3bEvent.FocusedColor = System.Drawing.Color.Transparent;
            InstStop3bEvent.FocusedRingColor = System.Drawing.Color.DarkOrange;
            InstStop3bEvent.LeftAlight = true;
            InstStop3bEvent.Location = new System.Drawing.Point(8, 28);
            InstStop3bEvent.Name = "InstStop3bEvent";
            InstStop3bEvent.ReadOnly = false;
            InstStop3bEvent.Size = new System.Drawing.Size(342, 20);
            InstStop3bEvent.TabIndex = 201;
            InstStop3bEvent.Text = "Stop 3-byte events on Activation";
            InstStop3bEvent.TickColor = System.Drawing.SystemColors.ControlText;
            InstStop3bEvent.UseVisualStyleBackColor = true;
            InstStop3bEvent.CheckedChanged += InstAG3Byte_CheckedChanged;
            // 
            // gbp2_4
            // 
            gbp2_4.Controls.Add(lbSHTMER);
            gbp2_4.Controls.Add(label3);
            gbp2_4.Controls.Add(shortT);
            gbp2_4.Controls.Add(label5);
            gbp2_4.Controls.Add(label59);
            gbp2_4.Controls.Add(repeatT);
            gbp2_4.Controls.Add(label58);
            gbp2_4.Controls.Add(lbDBTMER);
            gbp2_4.Controls.Add(stuckT);
            gbp2_4.Controls.Add(lbSTTMER);
            gbp2_4.Controls.Add(doubleT);
            gbp2_4.Controls.Add(lbRPTMER);
            gbp2_4.Location = new System.Drawing.Point(10, 308);
            gbp2_4.Name = "gbp2_4";
            gbp2_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            gbp2_4.Size = new System.Drawing.Size(484, 90);
            gbp2_4.TabIndex = 300;
            gbp2_4.TabStop = false;
            gbp2_4.Text = "Button Action Timing Parameters (DALI Events)";
            // 
            // lbSHTMER
            // 
            lbSHTMER.Location = new System.Drawing.Point(9, 28);
            lbSHTMER.Name = "lbSHTMER";
            lbSHTMER.Size = new System.Drawing.Size(104, 16);
            lbSHTMER.TabIndex = 68;
            lbSHTMER.Text = "Short Timer:";
            lbSHTMER.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(416, 28);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(30, 16);
            label3.TabIndex = 73;
            label3.Text = "mS";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // shortT
            // 
            shortT.BackColor = System.Drawing.Color.LightCyan;
            shortT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            shortT.Location = new System.Drawing.Point(119, 26);
            shortT.Name = "shortT";
            shortT.Size = new System.Drawing.Size(63, 23);
            shortT.TabIndex = 301;
            shortT.TextChanged += shortT_TextChanged;
            shortT.KeyDown += txtBox_KeyDown;
            shortT.Leave += txtBox_Leave;
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(416, 58);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(30, 16);
            label5.TabIndex = 79;
            label5.Text = "S";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label59
            // 
            label59.Location = new System.Drawing.Point(188, 28);
            label59.Name = "label59";
            label59.Size = new System.Drawing.Size(30, 16);
            label59.TabIndex = 70;
            label59.Text = "mS";
            label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // repeatT
            // 
            repeatT.BackColor = System.Drawing.Color.LightCyan;
            repeatT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            repeatT.Location = new System.Drawing.Point(119, 56);
            repeatT.Name = "repeatT";
            repeatT.Size = new System.Drawing.Size(63, 23);
            repeatT.TabIndex = 303;
            repeatT.TextChanged += repeatT_TextChanged;
            repeatT.KeyDown += txtBox_KeyDown;
            repeatT.Leave += txtBox_Leave;
            // 
            // label58
            // 
            label58.Location = new System.Drawing.Point(188, 58);
            label58.Name = "label58";
            label58.Size = new System.Drawing.Size(30, 16);
            label58.TabIndex = 76;
            label58.Text = "mS";
            label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDBTMER
            // 
            lbDBTMER.Location = new System.Drawing.Point(237, 28);
            lbDBTMER.Name = "lbDBTMER";
            lbDBTMER.Size = new System.Drawing.Size(104, 16);
            lbDBTMER.TabIndex = 71;
            lbDBTMER.Text = "Double Timer:";
            lbDBTMER.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stuckT
            // 
            stuckT.BackColor = System.Drawing.Color.LightCyan;
            stuckT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            stuckT.Location = new System.Drawing.Point(347, 56);
            stuckT.Name = "stuckT";
            stuckT.Size = new System.Drawing.Size(63, 23);
            stuckT.TabIndex = 304;
            stuckT.TextChanged += stuckT_TextChanged;
            stuckT.KeyDown += txtBox_KeyDown;
            stuckT.Leave += txtBox_Leave;
            // 
            // lbSTTMER
            // 
            lbSTTMER.Location = new System.Drawing.Point(237, 58);
            lbSTTMER.Name = "lbSTTMER";
            lbSTTMER.Size = new System.Drawing.Size(104, 16);
            lbSTTMER.TabIndex = 77;
            lbSTTMER.Text = "Stuck Timer:";
            lbSTTMER.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // doubleT
            // 
            doubleT.BackColor = System.Drawing.Color.LightCyan;
            doubleT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            doubleT.Location = new System.Drawing.Point(347, 26);
            doubleT.Name = "doubleT";
            doubleT.Size = new System.Drawing.Size(63, 23);
            doubleT.TabIndex = 302;
            doubleT.TextChanged += doubleT_TextChanged;
            doubleT.KeyDown += txtBox_KeyDown;
            doubleT.Leave += txtBox_Leave;
            // 
            // lbRPTMER
            // 
            lbRPTMER.Location = new System.Drawing.Point(9, 58);
            lbRPTMER.Name = "lbRPTMER";
            lbRPTMER.Size = new System.Drawing.Size(104, 16);
            lbRPTMER.TabIndex = 74;
            lbRPTMER.Text = "Repeat Timer:";
            lbRPTMER.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbp2_5c
            // 
            gbp2_5c.Controls.Add(gbp2_5d);
            gbp2_5c.Controls.Add(qkIdc28);
            gbp2_5c.Controls.Add(qkIdc27);
            gbp2_5c.Controls.Add(qkIdc26);
            gbp2_5c.Controls.Add(qkIdc25);
            gbp2_5c.Controls.Add(qkIdc24);
            gbp2_5c.Controls.Add(qkIdc23);
            gbp2_5c.Controls.Add(qkIdc22);
            gbp2_5c.Controls.Add(qkIdc21);
            gbp2_5c.Controls.Add(label73);
            gbp2_5c.Controls.Add(label74);
            gbp2_5c.Controls.Add(label75);
            gbp2_5c.Controls.Add(label76);
            gbp2_5c.Controls.Add(label72);
            gbp2_5c.Controls.Add(label66);
            gbp2_5c.Controls.Add(label63);
            gbp2_5c.Controls.Add(label62);
            gbp2_5c.Controls.Add(sceInd3);
            gbp2_5c.Controls.Add(sceInd8);
            gbp2_5c.Controls.Add(sceInd7);
            gbp2_5c.Controls.Add(sceInd6);
            gbp2_5c.Controls.Add(sceInd5);
            gbp2_5c.Controls.Add(sceInd4);
            gbp2_5c.Controls.Add(lb6IDLV);
            gbp2_5c.Controls.Add(sceInd2);
            gbp2_5c.Controls.Add(sceInd1);
            gbp2_5c.Controls.Add(lbFDLSC);
            gbp2_5c.Controls.Add(sceFirst);
            gbp2_5c.Controls.Add(lbNOSC);
            gbp2_5c.Controls.Add(sceNoSce);
            gbp2_5c.Location = new System.Drawing.Point(500, 649);
            gbp2_5c.Name = "gbp2_5c";
            gbp2_5c.Size = new System.Drawing.Size(484, 395);
            gbp2_5c.TabIndex = 900;
            gbp2_5c.TabStop = false;
            gbp2_5c.Text = "Scenes";
            gbp2_5c.Visible = false;
            // 
            // gbp2_5d
            // 
            gbp2_5d.Controls.Add(lbALV2);
            gbp2_5d.Controls.Add(lbTOFF2);
            gbp2_5d.Controls.Add(lbTON2);
            gbp2_5d.Controls.Add(sceOffLv);
            gbp2_5d.Controls.Add(sceOnLv);
            gbp2_5d.Controls.Add(lbMINO2);
            gbp2_5d.Controls.Add(sceStartLv);
            gbp2_5d.Controls.Add(sceStartCT);
            gbp2_5d.Controls.Add(lbCLTMP);
            gbp2_5d.Controls.Add(sceOnCT);
            gbp2_5d.Controls.Add(sceOffCT);
            gbp2_5d.Controls.Add(btnUPDSC);
            gbp2_5d.Controls.Add(label87);
            gbp2_5d.Controls.Add(label86);
            gbp2_5d.Controls.Add(label85);
            gbp2_5d.Location = new System.Drawing.Point(4, 110);
            gbp2_5d.Name = "gbp2_5d";
            gbp2_5d.Size = new System.Drawing.Size(318, 201);
            gbp2_5d.TabIndex = 50;
            gbp2_5d.TabStop = false;
            gbp2_5d.Text = "Quick Scene Amender";
            // 
            // lbALV2
            // 
            lbALV2.Location = new System.Drawing.Point(121, 28);
            lbALV2.Name = "lbALV2";
            lbALV2.Size = new System.Drawing.Size(71, 16);
            lbALV2.TabIndex = 94;
            lbALV2.Text = "Arc Level";
            lbALV2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTOFF2
            // 
            lbTOFF2.Location = new System.Drawing.Point(4, 51);
            lbTOFF2.Name = "lbTOFF2";
            lbTOFF2.Size = new System.Drawing.Size(104, 16);
            lbTOFF2.TabIndex = 54;
            lbTOFF2.Text = "Turn Off:";
            lbTOFF2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTON2
            // 
            lbTON2.Location = new System.Drawing.Point(4, 81);
            lbTON2.Name = "lbTON2";
            lbTON2.Size = new System.Drawing.Size(104, 16);
            lbTON2.TabIndex = 55;
            lbTON2.Text = "Turn On:";
            lbTON2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sceOffLv
            // 
            sceOffLv.BackColor = System.Drawing.Color.LightCyan;
            sceOffLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            sceOffLv.Location = new System.Drawing.Point(119, 49);
            sceOffLv.Name = "sceOffLv";
            sceOffLv.Size = new System.Drawing.Size(63, 23);
            sceOffLv.TabIndex = 51;
            sceOffLv.TextChanged += smpOnOff_CheckedChanged;
            // 
            // sceOnLv
            // 
            sceOnLv.BackColor = System.Drawing.Color.LightCyan;
            sceOnLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            sceOnLv.Location = new System.Drawing.Point(119, 79);
            sceOnLv.Name = "sceOnLv";
            sceOnLv.Size = new System.Drawing.Size(63, 23);
            sceOnLv.TabIndex = 53;
            sceOnLv.TextChanged += smpOnOff_CheckedChanged;
            // 
            // lbMINO2
            // 
            lbMINO2.Location = new System.Drawing.Point(4, 111);
            lbMINO2.Name = "lbMINO2";
            lbMINO2.Size = new System.Drawing.Size(104, 16);
            lbMINO2.TabIndex = 97;
            lbMINO2.Text = "Minimum On:";
            lbMINO2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sceStartLv
            // 
            sceStartLv.BackColor = System.Drawing.Color.LightCyan;
            sceStartLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            sceStartLv.Location = new System.Drawing.Point(119, 108);
            sceStartLv.Name = "sceStartLv";
            sceStartLv.Size = new System.Drawing.Size(63, 23);
            sceStartLv.TabIndex = 55;
            sceStartLv.TextChanged += smpOnOff_CheckedChanged;
            // 
            // sceStartCT
            // 
            sceStartCT.BackColor = System.Drawing.Color.LightCyan;
            sceStartCT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            sceStartCT.Location = new System.Drawing.Point(194, 108);
            sceStartCT.Name = "sceStartCT";
            sceStartCT.Size = new System.Drawing.Size(63, 23);
            sceStartCT.TabIndex = 56;
            sceStartCT.TextChanged += smpOnOff_CheckedChanged;
            // 
            // lbCLTMP
            // 
            lbCLTMP.Location = new System.Drawing.Point(196, 28);
            lbCLTMP.Name = "lbCLTMP";
            lbCLTMP.Size = new System.Drawing.Size(87, 16);
            lbCLTMP.TabIndex = 93;
            lbCLTMP.Text = "Color Temp.";
            lbCLTMP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sceOnCT
            // 
            sceOnCT.BackColor = System.Drawing.Color.LightCyan;
            sceOnCT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            sceOnCT.Location = new System.Drawing.Point(194, 79);
            sceOnCT.Name = "sceOnCT";
            sceOnCT.Size = new System.Drawing.Size(63, 23);
            sceOnCT.TabIndex = 54;
            sceOnCT.TextChanged += smpOnOff_CheckedChanged;
            // 
            // sceOffCT
            // 
            sceOffCT.BackColor = System.Drawing.Color.LightCyan;
            sceOffCT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            sceOffCT.Location = new System.Drawing.Point(194, 49);
            sceOffCT.Name = "sceOffCT";
            sceOffCT.Size = new System.Drawing.Size(63, 23);
            sceOffCT.TabIndex = 52;
            sceOffCT.TextChanged += smpOnOff_CheckedChanged;
            // 
            // btnUPDSC
            // 
            btnUPDSC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnUPDSC.Location = new System.Drawing.Point(38, 137);
            btnUPDSC.Name = "btnUPDSC";
            btnUPDSC.Size = new System.Drawing.Size(219, 43);
            btnUPDSC.TabIndex = 57;
            btnUPDSC.Text = "Update devices' scenes";
            btnUPDSC.UseVisualStyleBackColor = true;
            btnUPDSC.Click += button2_Click;
            // 
            // label87
            // 
            label87.Location = new System.Drawing.Point(260, 51);
            label87.Name = "label87";
            label87.Size = new System.Drawing.Size(17, 16);
            label87.TabIndex = 108;
            label87.Text = "m";
            label87.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label86
            // 
            label86.Location = new System.Drawing.Point(259, 81);
            label86.Name = "label86";
            label86.Size = new System.Drawing.Size(17, 16);
            label86.TabIndex = 109;
            label86.Text = "m";
            label86.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label85
            // 
            label85.Location = new System.Drawing.Point(259, 113);
            label85.Name = "label85";
            label85.Size = new System.Drawing.Size(17, 16);
            label85.TabIndex = 110;
            label85.Text = "m";
            label85.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // qkIdc28
            // 
            qkIdc28.BackColor = System.Drawing.SystemColors.Info;
            qkIdc28.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            qkIdc28.Location = new System.Drawing.Point(436, 265);
            qkIdc28.Name = "qkIdc28";
            qkIdc28.Size = new System.Drawing.Size(27, 22);
            qkIdc28.TabIndex = 135;
            qkIdc28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qkIdc27
            // 
            qkIdc27.BackColor = System.Drawing.SystemColors.Info;
            qkIdc27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            qkIdc27.Location = new System.Drawing.Point(436, 234);
            qkIdc27.Name = "qkIdc27";
            qkIdc27.Size = new System.Drawing.Size(27, 22);
            qkIdc27.TabIndex = 134;
            qkIdc27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qkIdc26
            // 
            qkIdc26.BackColor = System.Drawing.SystemColors.Info;
            qkIdc26.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            qkIdc26.Location = new System.Drawing.Point(436, 203);
            qkIdc26.Name = "qkIdc26";
            qkIdc26.Size = new System.Drawing.Size(27, 22);
            qkIdc26.TabIndex = 133;
            qkIdc26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qkIdc25
            // 
            qkIdc25.BackColor = System.Drawing.SystemColors.Info;
            qkIdc25.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            qkIdc25.Location = new System.Drawing.Point(436, 172);
            qkIdc25.Name = "qkIdc25";
            qkIdc25.Size = new System.Drawing.Size(27, 22);
            qkIdc25.TabIndex = 132;
            qkIdc25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qkIdc24
            // 
            qkIdc24.BackColor = System.Drawing.SystemColors.Info;
            qkIdc24.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            qkIdc24.Location = new System.Drawing.Point(436, 141);
            qkIdc24.Name = "qkIdc24";
            qkIdc24.Size = new System.Drawing.Size(27, 22);
            qkIdc24.TabIndex = 131;
            qkIdc24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qkIdc23
            // 
            qkIdc23.BackColor = System.Drawing.SystemColors.Info;
            qkIdc23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            qkIdc23.Location = new System.Drawing.Point(436, 110);
            qkIdc23.Name = "qkIdc23";
            qkIdc23.Size = new System.Drawing.Size(27, 22);
            qkIdc23.TabIndex = 130;
            qkIdc23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qkIdc22
            // 
            qkIdc22.BackColor = System.Drawing.SystemColors.Info;
            qkIdc22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            qkIdc22.Location = new System.Drawing.Point(436, 79);
            qkIdc22.Name = "qkIdc22";
            qkIdc22.Size = new System.Drawing.Size(27, 22);
            qkIdc22.TabIndex = 129;
            qkIdc22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qkIdc21
            // 
            qkIdc21.BackColor = System.Drawing.SystemColors.Info;
            qkIdc21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            qkIdc21.Location = new System.Drawing.Point(436, 48);
            qkIdc21.Name = "qkIdc21";
            qkIdc21.Size = new System.Drawing.Size(27, 22);
            qkIdc21.TabIndex = 128;
            qkIdc21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label73
            // 
            label73.Location = new System.Drawing.Point(337, 267);
            label73.Name = "label73";
            label73.Size = new System.Drawing.Size(17, 16);
            label73.TabIndex = 127;
            label73.Text = "8:";
            label73.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label73.Visible = false;
            // 
            // label74
            // 
            label74.Location = new System.Drawing.Point(337, 236);
            label74.Name = "label74";
            label74.Size = new System.Drawing.Size(17, 16);
            label74.TabIndex = 126;
            label74.Text = "7:";
            label74.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label74.Visible = false;
            // 
            // label75
            // 
            label75.Location = new System.Drawing.Point(337, 205);
            label75.Name = "label75";
            label75.Size = new System.Drawing.Size(17, 16);
            label75.TabIndex = 125;
            label75.Text = "6:";
            label75.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label75.Visible = false;
            // 
            // label76
            // 
            label76.Location = new System.Drawing.Point(337, 174);
            label76.Name = "label76";
            label76.Size = new System.Drawing.Size(17, 16);
            label76.TabIndex = 124;
            label76.Text = "5:";
            label76.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label76.Visible = false;
            // 
            // label72
            // 
            label72.Location = new System.Drawing.Point(337, 143);
            label72.Name = "label72";
            label72.Size = new System.Drawing.Size(17, 16);
            label72.TabIndex = 123;
            label72.Text = "4:";
            label72.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label72.Visible = false;
            // 
            // label66
            // 
            label66.Location = new System.Drawing.Point(337, 112);
            label66.Name = "label66";
            label66.Size = new System.Drawing.Size(17, 16);
            label66.TabIndex = 122;
            label66.Text = "3:";
            label66.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label66.Visible = false;
            // 
            // label63
            // 
            label63.Location = new System.Drawing.Point(337, 81);
            label63.Name = "label63";
            label63.Size = new System.Drawing.Size(17, 16);
            label63.TabIndex = 121;
            label63.Text = "2:";
            label63.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label63.Visible = false;
            // 
            // label62
            // 
            label62.Location = new System.Drawing.Point(337, 50);
            label62.Name = "label62";
            label62.Size = new System.Drawing.Size(17, 16);
            label62.TabIndex = 120;
            label62.Text = "1:";
            label62.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label62.Visible = false;
            // 
            // sceInd3
            // 
            sceInd3.BackColor = System.Drawing.Color.LightCyan;
            sceInd3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sceInd3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            sceInd3.FormattingEnabled = true;
            sceInd3.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            sceInd3.Location = new System.Drawing.Point(358, 110);
            sceInd3.Name = "sceInd3";
            sceInd3.Size = new System.Drawing.Size(74, 24);
            sceInd3.TabIndex = 12;
            sceInd3.Tag = "2";
            sceInd3.Visible = false;
            sceInd3.SelectedIndexChanged += smpOffInd_SelectedIndexChanged;
            // 
            // sceInd8
            // 
            sceInd8.BackColor = System.Drawing.Color.LightCyan;
            sceInd8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sceInd8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            sceInd8.FormattingEnabled = true;
            sceInd8.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            sceInd8.Location = new System.Drawing.Point(358, 265);
            sceInd8.Name = "sceInd8";
            sceInd8.Size = new System.Drawing.Size(74, 24);
            sceInd8.TabIndex = 17;
            sceInd8.Tag = "7";
            sceInd8.Visible = false;
            sceInd8.SelectedIndexChanged += smpOffInd_SelectedIndexChanged;
            // 
            // sceInd7
            // 
            sceInd7.BackColor = System.Drawing.Color.LightCyan;
            sceInd7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sceInd7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            sceInd7.FormattingEnabled = true;
            sceInd7.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            sceInd7.Location = new System.Drawing.Point(358, 234);
            sceInd7.Name = "sceInd7";
            sceInd7.Size = new System.Drawing.Size(74, 24);
            sceInd7.TabIndex = 16;
            sceInd7.Tag = "6";
            sceInd7.Visible = false;
            sceInd7.SelectedIndexChanged += smpOffInd_SelectedIndexChanged;
            // 
            // sceInd6
            // 
            sceInd6.BackColor = System.Drawing.Color.LightCyan;
            sceInd6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sceInd6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            sceInd6.FormattingEnabled = true;
            sceInd6.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            sceInd6.Location = new System.Drawing.Point(358, 203);
            sceInd6.Name = "sceInd6";
            sceInd6.Size = new System.Drawing.Size(74, 24);
            sceInd6.TabIndex = 15;
            sceInd6.Tag = "5";
            sceInd6.Visible = false;
            sceInd6.SelectedIndexChanged += smpOffInd_SelectedIndexChanged;
            // 
            // sceInd5
            // 
            sceInd5.BackColor = System.Drawing.Color.LightCyan;
            sceInd5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sceInd5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            sceInd5.FormattingEnabled = true;
            sceInd5.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            sceInd5.Location = new System.Drawing.Point(358, 172);
            sceInd5.Name = "sceInd5";
            sceInd5.Size = new System.Drawing.Size(74, 24);
            sceInd5.TabIndex = 14;
            sceInd5.Tag = "4";
            sceInd5.Visible = false;
            sceInd5.SelectedIndexChanged += smpOffInd_SelectedIndexChanged;
            // 
            // sceInd4
            // 
            sceInd4.BackColor = System.Drawing.Color.LightCyan;
            sceInd4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sceInd4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            sceInd4.FormattingEnabled = true;
            sceInd4.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            sceInd4.Location = new System.Drawing.Point(358, 141);
            sceInd4.Name = "sceInd4";
            sceInd4.Size = new System.Drawing.Size(74, 24);
            sceInd4.TabIndex = 13;
            sceInd4.Tag = "3";
            sceInd4.Visible = false;
            sceInd4.SelectedIndexChanged += smpOffInd_SelectedIndexChanged;
            // 
            // lb6IDLV
            // 
            lb6IDLV.Location = new System.Drawing.Point(337, 24);
            lb6IDLV.Name = "lb6IDLV";
            lb6IDLV.Size = new System.Drawing.Size(142, 16);
            lb6IDLV.TabIndex = 119;
            lb6IDLV.Text = "Indicator Level";
            lb6IDLV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lb6IDLV.Visible = false;
            // 
            // sceInd2
            // 
            sceInd2.BackColor = System.Drawing.Color.LightCyan;
            sceInd2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sceInd2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            sceInd2.FormattingEnabled = true;
            sceInd2.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            sceInd2.Location = new System.Drawing.Point(358, 79);
            sceInd2.Name = "sceInd2";
            sceInd2.Size = new System.Drawing.Size(74, 24);
            sceInd2.TabIndex = 11;
            sceInd2.Tag = "1";
            sceInd2.Visible = false;
            sceInd2.SelectedIndexChanged += smpOffInd_SelectedIndexChanged;
            // 
            // sceInd1
            // 
            sceInd1.BackColor = System.Drawing.Color.LightCyan;
            sceInd1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sceInd1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            sceInd1.FormattingEnabled = true;
            sceInd1.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            sceInd1.Location = new System.Drawing.Point(358, 48);
            sceInd1.Name = "sceInd1";
            sceInd1.Size = new System.Drawing.Size(74, 24);
            sceInd1.TabIndex = 10;
            sceInd1.Tag = "0";
            sceInd1.Visible = false;
            sceInd1.SelectedIndexChanged += smpOffInd_SelectedIndexChanged;
            // 
            // lbFDLSC
            // 
            lbFDLSC.Location = new System.Drawing.Point(10, 58);
            lbFDLSC.Name = "lbFDLSC";
            lbFDLSC.Size = new System.Drawing.Size(104, 16);
            lbFDLSC.TabIndex = 107;
            lbFDLSC.Text = "First DALI scene No.:";
            lbFDLSC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sceFirst
            // 
            sceFirst.BackColor = System.Drawing.Color.LightCyan;
            sceFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sceFirst.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            sceFirst.FormattingEnabled = true;
            sceFirst.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            sceFirst.Location = new System.Drawing.Point(125, 55);
            sceFirst.Name = "sceFirst";
            sceFirst.Size = new System.Drawing.Size(63, 24);
            sceFirst.TabIndex = 2;
            sceFirst.SelectedIndexChanged += smpOnOff_CheckedChanged;
            // 
            // lbNOSC
            // 
            lbNOSC.Location = new System.Drawing.Point(10, 27);
            lbNOSC.Name = "lbNOSC";
            lbNOSC.Size = new System.Drawing.Size(104, 16);
            lbNOSC.TabIndex = 56;
            lbNOSC.Text = "No. of Scenes:";
            lbNOSC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sceNoSce
            // 
            sceNoSce.BackColor = System.Drawing.Color.LightCyan;
            sceNoSce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sceNoSce.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            sceNoSce.FormattingEnabled = true;
            sceNoSce.Items.AddRange(new object[] { "2", "3", "4", "5", "6", "7", "8" });
            sceNoSce.Location = new System.Drawing.Point(125, 24);
            sceNoSce.Name = "sceNoSce";
            sceNoSce.Size = new System.Drawing.Size(63, 24);
            sceNoSce.TabIndex = 1;
            sceNoSce.SelectedIndexChanged += smpOnOff_CheckedChanged;
            // 
            // gbp2_4c
            // 
            gbp2_4c.Controls.Add(qkIdc2);
            gbp2_4c.Controls.Add(qkIdc1);
            gbp2_4c.Controls.Add(label16);
            gbp2_4c.Controls.Add(lbIDLV);
            gbp2_4c.Controls.Add(smpOnInd);
            gbp2_4c.Controls.Add(smpOffInd);
            gbp2_4c.Controls.Add(gbp2_4cS1);
            gbp2_4c.Controls.Add(lbARLV);
            gbp2_4c.Controls.Add(smpOnLv);
            gbp2_4c.Controls.Add(smpOffLv);
            gbp2_4c.Controls.Add(lbTON);
            gbp2_4c.Controls.Add(lbTOFF);
            gbp2_4c.Location = new System.Drawing.Point(500, 312);
            gbp2_4c.Name = "gbp2_4c";
            gbp2_4c.Size = new System.Drawing.Size(484, 331);
            gbp2_4c.TabIndex = 800;
            gbp2_4c.TabStop = false;
            gbp2_4c.Text = "Levels";
            // 
            // qkIdc2
            // 
            qkIdc2.BackColor = System.Drawing.SystemColors.Info;
            qkIdc2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            qkIdc2.Location = new System.Drawing.Point(326, 77);
            qkIdc2.Name = "qkIdc2";
            qkIdc2.Size = new System.Drawing.Size(27, 22);
            qkIdc2.TabIndex = 117;
            qkIdc2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qkIdc1
            // 
            qkIdc1.BackColor = System.Drawing.SystemColors.Info;
            qkIdc1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            qkIdc1.Location = new System.Drawing.Point(326, 49);
            qkIdc1.Name = "qkIdc1";
            qkIdc1.Size = new System.Drawing.Size(27, 22);
            qkIdc1.TabIndex = 116;
            qkIdc1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            label16.Location = new System.Drawing.Point(227, 50);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(17, 16);
            label16.TabIndex = 103;
            label16.Text = "1:";
            label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label16.Visible = false;
            // 
            // lbIDLV
            // 
            lbIDLV.Location = new System.Drawing.Point(244, 27);
            lbIDLV.Name = "lbIDLV";
            lbIDLV.Size = new System.Drawing.Size(116, 16);
            lbIDLV.TabIndex = 102;
            lbIDLV.Text = "Indicator Level";
            lbIDLV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbIDLV.Visible = false;
            // 
            // smpOnInd
            // 
            smpOnInd.BackColor = System.Drawing.Color.LightCyan;
            smpOnInd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            smpOnInd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            smpOnInd.FormattingEnabled = true;
            smpOnInd.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            smpOnInd.Location = new System.Drawing.Point(248, 79);
            smpOnInd.Name = "smpOnInd";
            smpOnInd.Size = new System.Drawing.Size(74, 24);
            smpOnInd.TabIndex = 4;
            smpOnInd.Tag = "1";
            smpOnInd.Visible = false;
            smpOnInd.SelectedIndexChanged += smpOffInd_SelectedIndexChanged;
            // 
            // smpOffInd
            // 
            smpOffInd.BackColor = System.Drawing.Color.LightCyan;
            smpOffInd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            smpOffInd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            smpOffInd.FormattingEnabled = true;
            smpOffInd.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            smpOffInd.Location = new System.Drawing.Point(248, 48);
            smpOffInd.Name = "smpOffInd";
            smpOffInd.Size = new System.Drawing.Size(74, 24);
            smpOffInd.TabIndex = 2;
            smpOffInd.Tag = "0";
            smpOffInd.Visible = false;
            smpOffInd.SelectedIndexChanged += smpOffInd_SelectedIndexChanged;
            // 
            // gbp2_4cS1
            // 
            gbp2_4cS1.Controls.Add(qkIdc8);
            gbp2_4cS1.Controls.Add(qkIdc7);
            gbp2_4cS1.Controls.Add(qkIdc6);
            gbp2_4cS1.Controls.Add(qkIdc5);
            gbp2_4cS1.Controls.Add(qkIdc4);
            gbp2_4cS1.Controls.Add(qkIdc3);
            gbp2_4cS1.Controls.Add(label82);
            gbp2_4cS1.Controls.Add(label83);
            gbp2_4cS1.Controls.Add(label84);
            gbp2_4cS1.Controls.Add(label79);
            gbp2_4cS1.Controls.Add(label80);
            gbp2_4cS1.Controls.Add(label81);
            gbp2_4cS1.Controls.Add(smpSTPInd2);
            gbp2_4cS1.Controls.Add(lbIDMSTP);
            gbp2_4cS1.Controls.Add(smpSTPInd3);
            gbp2_4cS1.Controls.Add(smpSTPInd4);
            gbp2_4cS1.Controls.Add(smpSTPInd5);
            gbp2_4cS1.Controls.Add(smpSTPInd6);
            gbp2_4cS1.Controls.Add(smpSTPInd7);
            gbp2_4cS1.Controls.Add(lbDMSTP);
            gbp2_4cS1.Controls.Add(smpLvSteps);
            gbp2_4cS1.Controls.Add(smpOnMinLv);
            gbp2_4cS1.Controls.Add(lnMinOn);
            gbp2_4cS1.Location = new System.Drawing.Point(4, 104);
            gbp2_4cS1.Name = "gbp2_4cS1";
            gbp2_4cS1.Size = new System.Drawing.Size(475, 224);
            gbp2_4cS1.TabIndex = 5;
            gbp2_4cS1.Visible = false;
            // 
            // qkIdc8
            // 
            qkIdc8.BackColor = System.Drawing.SystemColors.Info;
            qkIdc8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            qkIdc8.Location = new System.Drawing.Point(322, 190);
            qkIdc8.Name = "qkIdc8";
            qkIdc8.Size = new System.Drawing.Size(27, 22);
            qkIdc8.TabIndex = 126;
            qkIdc8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qkIdc7
            // 
            qkIdc7.BackColor = System.Drawing.SystemColors.Info;
            qkIdc7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            qkIdc7.Location = new System.Drawing.Point(322, 159);
            qkIdc7.Name = "qkIdc7";
            qkIdc7.Size = new System.Drawing.Size(27, 22);
            qkIdc7.TabIndex = 125;
            qkIdc7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qkIdc6
            // 
            qkIdc6.BackColor = System.Drawing.SystemColors.Info;
            qkIdc6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            qkIdc6.Location = new System.Drawing.Point(322, 128);
            qkIdc6.Name = "qkIdc6";
            qkIdc6.Size = new System.Drawing.Size(27, 22);
            qkIdc6.TabIndex = 124;
            qkIdc6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qkIdc5
            // 
            qkIdc5.BackColor = System.Drawing.SystemColors.Info;
            qkIdc5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            qkIdc5.Location = new System.Drawing.Point(322, 97);
            qkIdc5.Name = "qkIdc5";
            qkIdc5.Size = new System.Drawing.Size(27, 22);
            qkIdc5.TabIndex = 123;
            qkIdc5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qkIdc4
            // 
            qkIdc4.BackColor = System.Drawing.SystemColors.Info;
            qkIdc4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            qkIdc4.Location = new System.Drawing.Point(322, 66);
            qkIdc4.Name = "qkIdc4";
            qkIdc4.Size = new System.Drawing.Size(27, 22);
            qkIdc4.TabIndex = 122;
            qkIdc4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qkIdc3
            // 
            qkIdc3.BackColor = System.Drawing.SystemColors.Info;
            qkIdc3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            qkIdc3.Location = new System.Drawing.Point(322, 35);
            qkIdc3.Name = "qkIdc3";
            qkIdc3.Size = new System.Drawing.Size(27, 22);
            qkIdc3.TabIndex = 121;
            qkIdc3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label82
            // 
            label82.Location = new System.Drawing.Point(223, 193);
            label82.Name = "label82";
            label82.Size = new System.Drawing.Size(17, 16);
            label82.TabIndex = 120;
            label82.Text = "7:";
            label82.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label82.Visible = false;
            // 
            // label83
            // 
            label83.Location = new System.Drawing.Point(223, 162);
            label83.Name = "label83";
            label83.Size = new System.Drawing.Size(17, 16);
            label83.TabIndex = 119;
            label83.Text = "6:";
            label83.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label83.Visible = false;
            // 
            // label84
            // 
            label84.Location = new System.Drawing.Point(223, 131);
            label84.Name = "label84";
            label84.Size = new System.Drawing.Size(17, 16);
            label84.TabIndex = 118;
            label84.Text = "5:";
            label84.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label84.Visible = false;
            // 
            // label79
            // 
            label79.Location = new System.Drawing.Point(222, 100);
            label79.Name = "label79";
            label79.Size = new System.Drawing.Size(17, 16);
            label79.TabIndex = 117;
            label79.Text = "4:";
            label79.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label79.Visible = false;
            // 
            // label80
            // 
            label80.Location = new System.Drawing.Point(222, 69);
            label80.Name = "label80";
            label80.Size = new System.Drawing.Size(17, 16);
            label80.TabIndex = 116;
            label80.Text = "3:";
            label80.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label80.Visible = false;
            // 
            // label81
            // 
            label81.Location = new System.Drawing.Point(222, 38);
            label81.Name = "label81";
            label81.Size = new System.Drawing.Size(17, 16);
            label81.TabIndex = 115;
            label81.Text = "2:";
            label81.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label81.Visible = false;
            // 
            // smpSTPInd2
            // 
            smpSTPInd2.BackColor = System.Drawing.Color.LightCyan;
            smpSTPInd2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            smpSTPInd2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            smpSTPInd2.FormattingEnabled = true;
            smpSTPInd2.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            smpSTPInd2.Location = new System.Drawing.Point(243, 35);
            smpSTPInd2.Name = "smpSTPInd2";
            smpSTPInd2.Size = new System.Drawing.Size(74, 24);
            smpSTPInd2.TabIndex = 108;
            smpSTPInd2.Tag = "2";
            smpSTPInd2.Visible = false;
            smpSTPInd2.SelectedIndexChanged += smpOffInd_SelectedIndexChanged;
            // 
            // lbIDMSTP
            // 
            lbIDMSTP.Location = new System.Drawing.Point(241, 14);
            lbIDMSTP.Name = "lbIDMSTP";
            lbIDMSTP.Size = new System.Drawing.Size(204, 16);
            lbIDMSTP.TabIndex = 114;
            lbIDMSTP.Text = "Indicator for middle steps";
            lbIDMSTP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbIDMSTP.Visible = false;
            // 
            // smpSTPInd3
            // 
            smpSTPInd3.BackColor = System.Drawing.Color.LightCyan;
            smpSTPInd3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            smpSTPInd3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            smpSTPInd3.FormattingEnabled = true;
            smpSTPInd3.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            smpSTPInd3.Location = new System.Drawing.Point(243, 66);
            smpSTPInd3.Name = "smpSTPInd3";
            smpSTPInd3.Size = new System.Drawing.Size(74, 24);
            smpSTPInd3.TabIndex = 109;
            smpSTPInd3.Tag = "3";
            smpSTPInd3.Visible = false;
            smpSTPInd3.SelectedIndexChanged += smpOffInd_SelectedIndexChanged;
            // 
            // smpSTPInd4
            // 
            smpSTPInd4.BackColor = System.Drawing.Color.LightCyan;
            smpSTPInd4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            smpSTPInd4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            smpSTPInd4.FormattingEnabled = true;
            smpSTPInd4.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            smpSTPInd4.Location = new System.Drawing.Point(243, 97);
            smpSTPInd4.Name = "smpSTPInd4";
            smpSTPInd4.Size = new System.Drawing.Size(74, 24);
            smpSTPInd4.TabIndex = 110;
            smpSTPInd4.Tag = "4";
            smpSTPInd4.Visible = false;
            smpSTPInd4.SelectedIndexChanged += smpOffInd_SelectedIndexChanged;
            // 
            // smpSTPInd5
            // 
            smpSTPInd5.BackColor = System.Drawing.Color.LightCyan;
            smpSTPInd5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            smpSTPInd5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            smpSTPInd5.FormattingEnabled = true;
            smpSTPInd5.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            smpSTPInd5.Location = new System.Drawing.Point(243, 128);
            smpSTPInd5.Name = "smpSTPInd5";
            smpSTPInd5.Size = new System.Drawing.Size(74, 24);
            smpSTPInd5.TabIndex = 111;
            smpSTPInd5.Tag = "5";
            smpSTPInd5.Visible = false;
            smpSTPInd5.SelectedIndexChanged += smpOffInd_SelectedIndexChanged;
            // 
            // smpSTPInd6
            // 
            smpSTPInd6.BackColor = System.Drawing.Color.LightCyan;
            smpSTPInd6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            smpSTPInd6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            smpSTPInd6.FormattingEnabled = true;
            smpSTPInd6.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            smpSTPInd6.Location = new System.Drawing.Point(243, 159);
            smpSTPInd6.Name = "smpSTPInd6";
            smpSTPInd6.Size = new System.Drawing.Size(74, 24);
            smpSTPInd6.TabIndex = 112;
            smpSTPInd6.Tag = "6";
            smpSTPInd6.Visible = false;
            smpSTPInd6.SelectedIndexChanged += smpOffInd_SelectedIndexChanged;
            // 
            // smpSTPInd7
            // 
            smpSTPInd7.BackColor = System.Drawing.Color.LightCyan;
            smpSTPInd7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            smpSTPInd7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            smpSTPInd7.FormattingEnabled = true;
            smpSTPInd7.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            smpSTPInd7.Location = new System.Drawing.Point(243, 190);
            smpSTPInd7.Name = "smpSTPInd7";
            smpSTPInd7.Size = new System.Drawing.Size(74, 24);
            smpSTPInd7.TabIndex = 113;
            smpSTPInd7.Tag = "7";
            smpSTPInd7.Visible = false;
            smpSTPInd7.SelectedIndexChanged += smpOffInd_SelectedIndexChanged;
            // 
            // lbDMSTP
            // 
            lbDMSTP.Location = new System.Drawing.Point(6, 38);
            lbDMSTP.Name = "lbDMSTP";
            lbDMSTP.Size = new System.Drawing.Size(104, 16);
            lbDMSTP.TabIndex = 56;
            lbDMSTP.Text = "Dimmer Steps:";
            lbDMSTP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // smpLvSteps
            // 
            smpLvSteps.BackColor = System.Drawing.Color.LightCyan;
            smpLvSteps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            smpLvSteps.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            smpLvSteps.FormattingEnabled = true;
            smpLvSteps.Items.AddRange(new object[] { "3", "4", "5", "6", "7", "8" });
            smpLvSteps.Location = new System.Drawing.Point(121, 35);
            smpLvSteps.Name = "smpLvSteps";
            smpLvSteps.Size = new System.Drawing.Size(63, 24);
            smpLvSteps.TabIndex = 7;
            smpLvSteps.SelectedIndexChanged += smpOnOff_CheckedChanged;
            // 
            // smpOnMinLv
            // 
            smpOnMinLv.BackColor = System.Drawing.Color.LightCyan;
            smpOnMinLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            smpOnMinLv.Location = new System.Drawing.Point(121, 5);
            smpOnMinLv.Name = "smpOnMinLv";
            smpOnMinLv.Size = new System.Drawing.Size(63, 23);
            smpOnMinLv.TabIndex = 6;
            smpOnMinLv.TextChanged += smpOnOff_CheckedChanged;
            smpOnMinLv.KeyDown += txtBox_KeyDown;
            smpOnMinLv.Leave += txtBox_Leave;
            // 
            // lnMinOn
            // 
            lnMinOn.Location = new System.Drawing.Point(6, 7);
            lnMinOn.Name = "lnMinOn";
            lnMinOn.Size = new System.Drawing.Size(104, 16);
            lnMinOn.TabIndex = 97;
            lnMinOn.Text = "Minimum On:";
            lnMinOn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbARLV
            // 
            lbARLV.Location = new System.Drawing.Point(125, 27);
            lbARLV.Name = "lbARLV";
            lbARLV.Size = new System.Drawing.Size(87, 16);
            lbARLV.TabIndex = 94;
            lbARLV.Text = "Arc Level";
            lbARLV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // smpOnLv
            // 
            smpOnLv.BackColor = System.Drawing.Color.LightCyan;
            smpOnLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            smpOnLv.Location = new System.Drawing.Point(125, 79);
            smpOnLv.Name = "smpOnLv";
            smpOnLv.Size = new System.Drawing.Size(63, 23);
            smpOnLv.TabIndex = 3;
            smpOnLv.TextChanged += smpOnOff_CheckedChanged;
            smpOnLv.KeyDown += txtBox_KeyDown;
            smpOnLv.Leave += txtBox_Leave;
            // 
            // smpOffLv
            // 
            smpOffLv.BackColor = System.Drawing.Color.LightCyan;
            smpOffLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            smpOffLv.Location = new System.Drawing.Point(125, 48);
            smpOffLv.Name = "smpOffLv";
            smpOffLv.Size = new System.Drawing.Size(63, 23);
            smpOffLv.TabIndex = 1;
            smpOffLv.TextChanged += smpOnOff_CheckedChanged;
            smpOffLv.KeyDown += txtBox_KeyDown;
            smpOffLv.Leave += txtBox_Leave;
            // 
            // lbTON
            // 
            lbTON.Location = new System.Drawing.Point(10, 81);
            lbTON.Name = "lbTON";
            lbTON.Size = new System.Drawing.Size(104, 16);
            lbTON.TabIndex = 55;
            lbTON.Text = "Turn On:";
            lbTON.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTOFF
            // 
            lbTOFF.Location = new System.Drawing.Point(10, 50);
            lbTOFF.Name = "lbTOFF";
            lbTOFF.Size = new System.Drawing.Size(104, 16);
            lbTOFF.TabIndex = 54;
            lbTOFF.Text = "Turn Off:";
            lbTOFF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbp2_4cS2
            // 
            gbp2_4cS2.Controls.Add(lbDYTM);
            gbp2_4cS2.Controls.Add(smpDelay);
            gbp2_4cS2.Controls.Add(lbMsMX);
            gbp2_4cS2.Location = new System.Drawing.Point(990, 266);
            gbp2_4cS2.Name = "gbp2_4cS2";
            gbp2_4cS2.Size = new System.Drawing.Size(440, 61);
            gbp2_4cS2.TabIndex = 77;
            gbp2_4cS2.Visible = false;
            // 
            // lbDYTM
            // 
            lbDYTM.Location = new System.Drawing.Point(6, 8);
            lbDYTM.Name = "lbDYTM";
            lbDYTM.Size = new System.Drawing.Size(104, 16);
            lbDYTM.TabIndex = 71;
            lbDYTM.Text = "Delay Time:";
            lbDYTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // smpDelay
            // 
            smpDelay.BackColor = System.Drawing.Color.LightCyan;
            smpDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            smpDelay.Location = new System.Drawing.Point(121, 6);
            smpDelay.Name = "smpDelay";
            smpDelay.Size = new System.Drawing.Size(63, 23);
            smpDelay.TabIndex = 72;
            smpDelay.TextChanged += smpOnOff_CheckedChanged;
            smpDelay.KeyDown += txtBox_KeyDown;
            smpDelay.Leave += txtBox_Leave;
            // 
            // lbMsMX
            // 
            lbMsMX.Location = new System.Drawing.Point(188, 6);
            lbMsMX.Name = "lbMsMX";
            lbMsMX.Size = new System.Drawing.Size(201, 24);
            lbMsMX.TabIndex = 73;
            lbMsMX.Text = "mS (max: 5080)";
            lbMsMX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbp2_3c
            // 
            gbp2_3c.Controls.Add(smpPaddle);
            gbp2_3c.Controls.Add(smpTarget);
            gbp2_3c.Controls.Add(lb5DMTG);
            gbp2_3c.Controls.Add(smpOneSwitch);
            gbp2_3c.Controls.Add(smpUnknown);
            gbp2_3c.Controls.Add(smpUseTwoWay);
            gbp2_3c.Controls.Add(smpDelayOnOff);
            gbp2_3c.Controls.Add(smpLongDimmer);
            gbp2_3c.Controls.Add(smpLongScenes);
            gbp2_3c.Controls.Add(smpOnOff);
            gbp2_3c.Location = new System.Drawing.Point(500, 77);
            gbp2_3c.Name = "gbp2_3c";
            gbp2_3c.Size = new System.Drawing.Size(484, 183);
            gbp2_3c.TabIndex = 250;
            gbp2_3c.TabStop = false;
            gbp2_3c.Text = "Action Type";
            // 
            // smpPaddle
            // 
            smpPaddle.EditableColor = System.Drawing.Color.LightCyan;
            smpPaddle.FocusedColor = System.Drawing.Color.Transparent;
            smpPaddle.FocusedRingColor = System.Drawing.Color.DarkOrange;
            smpPaddle.LeftAlight = true;
            smpPaddle.Location = new System.Drawing.Point(243, 114);
            smpPaddle.Name = "smpPaddle";
            smpPaddle.ReadOnly = false;
            smpPaddle.Size = new System.Drawing.Size(234, 20);
            smpPaddle.TabIndex = 258;
            smpPaddle.Text = "Paddle switch mode";
            smpPaddle.TickColor = System.Drawing.SystemColors.ControlText;
            smpPaddle.UseVisualStyleBackColor = true;
            smpPaddle.CheckedChanged += agCheckBox1_CheckedChanged_1;
            // 
            // smpTarget
            // 
            smpTarget.BackColor = System.Drawing.Color.LightCyan;
            smpTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            smpTarget.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            smpTarget.FormattingEnabled = true;
            smpTarget.Items.AddRange(new object[] { "All", "Unaddressed", "Group 0", "Group 1", "...", "Device 0", "Device 1", "..." });
            smpTarget.Location = new System.Drawing.Point(127, 148);
            smpTarget.Name = "smpTarget";
            smpTarget.Size = new System.Drawing.Size(275, 24);
            smpTarget.TabIndex = 259;
            smpTarget.SelectedIndexChanged += smpOnOff_CheckedChanged;
            // 
            // lb5DMTG
            // 
            lb5DMTG.Location = new System.Drawing.Point(6, 150);
            lb5DMTG.Name = "lb5DMTG";
            lb5DMTG.Size = new System.Drawing.Size(117, 16);
            lb5DMTG.TabIndex = 11;
            lb5DMTG.Text = "Dimming target:";
            lb5DMTG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // smpOneSwitch
            // 
            smpOneSwitch.EditableColor = System.Drawing.Color.LightCyan;
            smpOneSwitch.FocusedColor = System.Drawing.Color.Transparent;
            smpOneSwitch.FocusedRingColor = System.Drawing.Color.DarkOrange;
            smpOneSwitch.Location = new System.Drawing.Point(9, 51);
            smpOneSwitch.Name = "smpOneSwitch";
            smpOneSwitch.ReadOnly = false;
            smpOneSwitch.Size = new System.Drawing.Size(230, 20);
            smpOneSwitch.TabIndex = 253;
            smpOneSwitch.Text = "One Switch Button";
            smpOneSwitch.UseVisualStyleBackColor = true;
            smpOneSwitch.CheckedChanged += smpOnOff_CheckedChanged;
            // 
            // smpUnknown
            // 
            smpUnknown.EditableColor = System.Drawing.Color.LightCyan;
            smpUnknown.FocusedColor = System.Drawing.Color.Transparent;
            smpUnknown.FocusedRingColor = System.Drawing.Color.DarkOrange;
            smpUnknown.Location = new System.Drawing.Point(243, 76);
            smpUnknown.Name = "smpUnknown";
            smpUnknown.ReadOnly = false;
            smpUnknown.Size = new System.Drawing.Size(234, 20);
            smpUnknown.TabIndex = 556;
            smpUnknown.Text = "Unknown";
            smpUnknown.UseVisualStyleBackColor = true;
            smpUnknown.CheckedChanged += smpOnOff_CheckedChanged;
            // 
            // smpUseTwoWay
            // 
            smpUseTwoWay.EditableColor = System.Drawing.Color.LightCyan;
            smpUseTwoWay.FocusedColor = System.Drawing.Color.Transparent;
            smpUseTwoWay.FocusedRingColor = System.Drawing.Color.DarkOrange;
            smpUseTwoWay.LeftAlight = true;
            smpUseTwoWay.Location = new System.Drawing.Point(9, 114);
            smpUseTwoWay.Name = "smpUseTwoWay";
            smpUseTwoWay.ReadOnly = false;
            smpUseTwoWay.Size = new System.Drawing.Size(230, 20);
            smpUseTwoWay.TabIndex = 257;
            smpUseTwoWay.Text = "Use two-way tracking";
            smpUseTwoWay.TickColor = System.Drawing.SystemColors.ControlText;
            smpUseTwoWay.UseVisualStyleBackColor = true;
            smpUseTwoWay.CheckedChanged += smpOnOff_CheckedChanged;
            // 
            // smpDelayOnOff
            // 
            smpDelayOnOff.EditableColor = System.Drawing.Color.LightCyan;
            smpDelayOnOff.FocusedColor = System.Drawing.Color.Transparent;
            smpDelayOnOff.FocusedRingColor = System.Drawing.Color.DarkOrange;
            smpDelayOnOff.Location = new System.Drawing.Point(243, 26);
            smpDelayOnOff.Name = "smpDelayOnOff";
            smpDelayOnOff.ReadOnly = false;
            smpDelayOnOff.Size = new System.Drawing.Size(234, 20);
            smpDelayOnOff.TabIndex = 252;
            smpDelayOnOff.Text = "Delay On/Off Switch";
            smpDelayOnOff.UseVisualStyleBackColor = true;
            smpDelayOnOff.CheckedChanged += smpOnOff_CheckedChanged;
            // 
            // smpLongDimmer
            // 
            smpLongDimmer.EditableColor = System.Drawing.Color.LightCyan;
            smpLongDimmer.FocusedColor = System.Drawing.Color.Transparent;
            smpLongDimmer.FocusedRingColor = System.Drawing.Color.DarkOrange;
            smpLongDimmer.Location = new System.Drawing.Point(243, 51);
            smpLongDimmer.Name = "smpLongDimmer";
            smpLongDimmer.ReadOnly = false;
            smpLongDimmer.Size = new System.Drawing.Size(234, 20);
            smpLongDimmer.TabIndex = 254;
            smpLongDimmer.Text = "Long Press Dimmer";
            smpLongDimmer.UseVisualStyleBackColor = true;
            smpLongDimmer.CheckedChanged += smpOnOff_CheckedChanged;
            // 
            // smpLongScenes
            // 
            smpLongScenes.EditableColor = System.Drawing.Color.LightCyan;
            smpLongScenes.FocusedColor = System.Drawing.Color.Transparent;
            smpLongScenes.FocusedRingColor = System.Drawing.Color.DarkOrange;
            smpLongScenes.Location = new System.Drawing.Point(9, 76);
            smpLongScenes.Name = "smpLongScenes";
            smpLongScenes.ReadOnly = false;
            smpLongScenes.Size = new System.Drawing.Size(230, 20);
            smpLongScenes.TabIndex = 255;
            smpLongScenes.Text = "Long Press Scenes";
            smpLongScenes.UseVisualStyleBackColor = true;
            smpLongScenes.CheckedChanged += smpOnOff_CheckedChanged;
            // 
            // smpOnOff
            // 
            smpOnOff.Checked = true;
            smpOnOff.EditableColor = System.Drawing.Color.LightCyan;
            smpOnOff.FocusedColor = System.Drawing.Color.Transparent;
            smpOnOff.FocusedRingColor = System.Drawing.Color.DarkOrange;
            smpOnOff.Location = new System.Drawing.Point(9, 26);
            smpOnOff.Name = "smpOnOff";
            smpOnOff.ReadOnly = false;
            smpOnOff.Size = new System.Drawing.Size(230, 20);
            smpOnOff.TabIndex = 251;
            smpOnOff.TabStop = true;
            smpOnOff.Text = "On/Off Switch";
            smpOnOff.UseVisualStyleBackColor = true;
            smpOnOff.CheckedChanged += smpOnOff_CheckedChanged;
            // 
            // btnCLN
            // 
            btnCLN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCLN.Location = new System.Drawing.Point(358, 6);
            btnCLN.Name = "btnCLN";
            btnCLN.Size = new System.Drawing.Size(110, 32);
            btnCLN.TabIndex = 1004;
            btnCLN.Text = "Clone";
            btnCLN.UseVisualStyleBackColor = true;
            btnCLN.Click += button1_Click;
            // 
            // lbMDPBTN
            // 
            lbMDPBTN.AutoScroll = true;
            lbMDPBTN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            lbMDPBTN.Controls.Add(gbp2_5c);
            lbMDPBTN.Controls.Add(gbp2_3);
            lbMDPBTN.Controls.Add(gbp2_4c);
            lbMDPBTN.Controls.Add(gbp2_4);
            lbMDPBTN.Controls.Add(gbp2_3c);
            lbMDPBTN.Controls.Add(gbp2_1);
            lbMDPBTN.Controls.Add(gbp2_4cS2);
            lbMDPBTN.Controls.Add(gbp2_8);
            lbMDPBTN.Controls.Add(gbp2_7);
            lbMDPBTN.Controls.Add(gbp2_5);
            lbMDPBTN.Controls.Add(gbp2_6);
            lbMDPBTN.Dock = System.Windows.Forms.DockStyle.Fill;
            lbMDPBTN.Location = new System.Drawing.Point(0, 0);
            lbMDPBTN.Name = "lbMDPBTN";
            lbMDPBTN.Size = new System.Drawing.Size(1016, 636);
            lbMDPBTN.TabIndex = 0;
            // 
            // panel7
            // 
            panel7.Controls.Add(btnUPALL);
            panel7.Controls.Add(btnRST);
            panel7.Controls.Add(btnDWN);
            panel7.Controls.Add(btnUPL);
            panel7.Controls.Add(btnCLN);
            panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel7.Location = new System.Drawing.Point(0, 636);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(1016, 42);
            panel7.TabIndex = 1000;
            // 
            // btnUPALL
            // 
            btnUPALL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnUPALL.Location = new System.Drawing.Point(474, 6);
            btnUPALL.Name = "btnUPALL";
            btnUPALL.Size = new System.Drawing.Size(150, 32);
            btnUPALL.TabIndex = 1005;
            btnUPALL.Text = "Upload All Instances";
            btnUPALL.UseVisualStyleBackColor = true;
            btnUPALL.Click += button6_Click;
            // 
            // btnRST
            // 
            btnRST.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnRST.Location = new System.Drawing.Point(242, 6);
            btnRST.Name = "btnRST";
            btnRST.Size = new System.Drawing.Size(110, 32);
            btnRST.TabIndex = 1003;
            btnRST.Text = "Restart";
            btnRST.UseVisualStyleBackColor = true;
            btnRST.Click += button4_Click;
            // 
            // AG2CtrlInst_AdvButton_BTN_MD1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(lbMDPBTN);
            this.Controls.Add(panel7);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "AG2CtrlInst_AdvButton_BTN_MD1";
            this.Size = new System.Drawing.Size(1016, 678);
            this.ParentChanged += AG2CtrlInst_AdvButton_BTN_MD1_ParentChanged;
            gbp2_7.ResumeLayout(false);
            gbp2_8.ResumeLayout(false);
            gbp2_8a.ResumeLayout(false);
            gbp2_8b.ResumeLayout(false);
            gbp2_1.ResumeLayout(false);
            gbp2_5.ResumeLayout(false);
            gbp2_6.ResumeLayout(false);
            gbp2_3.ResumeLayout(false);
            gbp2_3.PerformLayout();
            gbp2_4.ResumeLayout(false);
            gbp2_4.PerformLayout();
            gbp2_5c.ResumeLayout(false);
            gbp2_5d.ResumeLayout(false);
            gbp2_5d.PerformLayout();
            gbp2_4c.ResumeLayout(false);
            gbp2_4c.PerformLayout();
            gbp2_4cS1.ResumeLayout(false);
            gbp2_4cS1.PerformLayout();
            gbp2_4cS2.ResumeLayout(false);
            gbp2_4cS2.PerformLayout();
            gbp2_3c.ResumeLayout(false);
            lbMDPBTN.ResumeLayout(false);
            panel7.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
