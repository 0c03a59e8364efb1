using System;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
    /// <summary>
    /// Designer part of the advanced dimmer button page. The file was missing: the controls and
    /// their layout follow AG2CtrlInst_AdvButton_BTN_MD1.Designer.cs, the level and CCT box the
    /// device dimmer page (AGAdvDev/AG2CtrlDevice_AdvDimmer_MD1.cs); the fields stand in
    /// AG2CtrlInst_AdvDimmer_BTN_MD1.cs.
    /// </summary>
    partial class AG2CtrlInst_AdvDimmer_BTN_MD1
    {
        private void InitializeComponent()
        {
            InstAG2ByteTarget = new System.Windows.Forms.ComboBox();
            lbDMTG = new System.Windows.Forms.Label();
            gbp2_8 = new System.Windows.Forms.GroupBox();
            track2BForce = new mivanor.jalrevo.configurator.util.AGCheckBox();
            InstAGEffUNADDR = new mivanor.jalrevo.configurator.util.AGCheckBox();
            InstAGEffALL = new mivanor.jalrevo.configurator.util.AGCheckBox();
            gbp2_8d = new System.Windows.Forms.GroupBox();
            gbp2_8c = new System.Windows.Forms.GroupBox();
            track2BDim = new mivanor.jalrevo.configurator.util.AGCheckBox();
            InstAGDefault = new System.Windows.Forms.ComboBox();
            track2BAddr = new mivanor.jalrevo.configurator.util.AGCheckBox();
            lbUMDEFS = new System.Windows.Forms.Label();
            InstStop3bEvent = new mivanor.jalrevo.configurator.util.AGCheckBox();
            btnUPL = new System.Windows.Forms.Button();
            btnDWN = new System.Windows.Forms.Button();
            gbp2_5 = new System.Windows.Forms.GroupBox();
            IUDeviceNo = new System.Windows.Forms.ComboBox();
            IUInst = new System.Windows.Forms.ComboBox();
            trackResendDisable = new mivanor.jalrevo.configurator.util.AGCheckBox();
            trackResendEnable = new mivanor.jalrevo.configurator.util.AGCheckBox();
            track3BEnable = new mivanor.jalrevo.configurator.util.AGCheckBox();
            trackSendEvent = new mivanor.jalrevo.configurator.util.AGCheckBox();
            lbIIUCTRL = new System.Windows.Forms.Label();
            gbp2_8b = new System.Windows.Forms.GroupBox();
            gbp2_8a = new System.Windows.Forms.GroupBox();
            doDisable2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            doEnable2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            doDisable1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            doEnable1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            lbEVTID = new System.Windows.Forms.Label();
            MADevice = new System.Windows.Forms.ComboBox();
            MAInst = new System.Windows.Forms.ComboBox();
            track3BDisable = new mivanor.jalrevo.configurator.util.AGCheckBox();
            lbINSTN = new System.Windows.Forms.Label();
            btnCLN = new System.Windows.Forms.Button();
            gbp2_3 = new System.Windows.Forms.GroupBox();
            lbSHTMER = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            repeatT = new System.Windows.Forms.TextBox();
            lbDBTMER = new System.Windows.Forms.Label();
            lbSTTMER = new System.Windows.Forms.Label();
            lbRPTMER = new System.Windows.Forms.Label();
            shortT = new System.Windows.Forms.TextBox();
            doubleT = new System.Windows.Forms.TextBox();
            stuckT = new System.Windows.Forms.TextBox();
            label58 = new System.Windows.Forms.Label();
            label59 = new System.Windows.Forms.Label();
            gbp2_4 = new System.Windows.Forms.GroupBox();
            lbMDPBTN = new System.Windows.Forms.Panel();
            panel7 = new System.Windows.Forms.Panel();
            btnRST = new System.Windows.Forms.Button();
            btnUPALL = new System.Windows.Forms.Button();
            evtLED2 = new System.Windows.Forms.ComboBox();
            evtLED1 = new System.Windows.Forms.ComboBox();
            InstAGIndicator = new System.Windows.Forms.ComboBox();
            lbINDMD = new System.Windows.Forms.Label();
            indBlk2 = new System.Windows.Forms.Label();
            indBlk1 = new System.Windows.Forms.Label();
            adjBlueLv = new System.Windows.Forms.ComboBox();
            adjGreenLv = new System.Windows.Forms.ComboBox();
            adjRedLv = new System.Windows.Forms.ComboBox();
            lbINDRGB = new System.Windows.Forms.Label();
            InstAGSmartEngine = new mivanor.jalrevo.configurator.util.AGCheckBox();
            gbp2_7 = new System.Windows.Forms.GroupBox();
            lbIndiCT = new System.Windows.Forms.Label();
            InstAGSteps = new System.Windows.Forms.TextBox();
            lbUDStps = new System.Windows.Forms.Label();
            InstAGCTArcBTM = new System.Windows.Forms.TextBox();
            InstAGCTBTM = new System.Windows.Forms.TextBox();
            InstAGCTTop = new System.Windows.Forms.TextBox();
            InstAGCTArcTop = new System.Windows.Forms.TextBox();
            lBOFF = new System.Windows.Forms.Label();
            label36 = new System.Windows.Forms.Label();
            InstAGMin = new System.Windows.Forms.TextBox();
            InstAGMax = new System.Windows.Forms.TextBox();
            lbTpArLv = new System.Windows.Forms.Label();
            lbBNALv = new System.Windows.Forms.Label();
            lbCCT2 = new System.Windows.Forms.Label();
            lbMNALv = new System.Windows.Forms.Label();
            lbCCT1 = new System.Windows.Forms.Label();
            lbMxALV = new System.Windows.Forms.Label();
            lbIIACT = new System.Windows.Forms.Label();
            gbp2_6b = new System.Windows.Forms.GroupBox();
            actionLongStop1 = new System.Windows.Forms.ComboBox();
            actionLong1 = new System.Windows.Forms.ComboBox();
            actionLongStart1 = new System.Windows.Forms.ComboBox();
            lbLSACT = new System.Windows.Forms.Label();
            actionDouble1 = new System.Windows.Forms.ComboBox();
            lbLPACT = new System.Windows.Forms.Label();
            actionClick1 = new System.Windows.Forms.ComboBox();
            actionRelease1 = new System.Windows.Forms.ComboBox();
            actionPress1 = new System.Windows.Forms.ComboBox();
            lbCKACT = new System.Windows.Forms.Label();
            lbRACT = new System.Windows.Forms.Label();
            lbLRACT = new System.Windows.Forms.Label();
            lbPACT = new System.Windows.Forms.Label();
            lbDCACT = new System.Windows.Forms.Label();
            gbp2_1 = new System.Windows.Forms.GroupBox();
            rbAdvSetup = new mivanor.jalrevo.configurator.util.AGRadioButton();
            rbQEZSetup = new mivanor.jalrevo.configurator.util.AGRadioButton();
            gbp2_3c = new System.Windows.Forms.GroupBox();
            incCCT = new mivanor.jalrevo.configurator.util.AGCheckBox();
            smpTarget = new System.Windows.Forms.ComboBox();
            lb5DMTG = new System.Windows.Forms.Label();
            actPressed = new mivanor.jalrevo.configurator.util.AGCheckBox();
            btnIRRead = new System.Windows.Forms.Button();
            txtIRCodeC = new System.Windows.Forms.TextBox();
            txtIRCodeS = new System.Windows.Forms.TextBox();
            lbRIRC = new System.Windows.Forms.Label();
            simActType = new System.Windows.Forms.ComboBox();
            lbBtnAction = new System.Windows.Forms.Label();
            btnIRSync = new System.Windows.Forms.Button();
            lbpLevl = new System.Windows.Forms.Label();
            btnSThs = new System.Windows.Forms.TextBox();
            gbp2_8.SuspendLayout();
            gbp2_8d.SuspendLayout();
            gbp2_8c.SuspendLayout();
            gbp2_5.SuspendLayout();
            gbp2_8b.SuspendLayout();
            gbp2_8a.SuspendLayout();
            gbp2_3.SuspendLayout();
            gbp2_4.SuspendLayout();
            lbMDPBTN.SuspendLayout();
            panel7.SuspendLayout();
            gbp2_7.SuspendLayout();
            gbp2_6b.SuspendLayout();
            gbp2_1.SuspendLayout();
            gbp2_3c.SuspendLayout();
            this.SuspendLayout();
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
            rbAdvSetup.CheckedChanged += rbAdvSetup_CheckedChanged;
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
            rbQEZSetup.CheckedChanged += rbAdvSetup_CheckedChanged;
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
            // gbp2_6b
            // 
            gbp2_6b.Controls.Add(actionLongStop1);
            gbp2_6b.Controls.Add(actionLongStart1);
            gbp2_6b.Controls.Add(lbLSACT);
            gbp2_6b.Controls.Add(lbLPACT);
            gbp2_6b.Controls.Add(actionLong1);
            gbp2_6b.Controls.Add(actionDouble1);
            gbp2_6b.Controls.Add(actionClick1);
            gbp2_6b.Controls.Add(actionRelease1);
            gbp2_6b.Controls.Add(actionPress1);
            gbp2_6b.Controls.Add(lbDCACT);
            gbp2_6b.Controls.Add(lbLRACT);
            gbp2_6b.Controls.Add(lbCKACT);
            gbp2_6b.Controls.Add(lbRACT);
            gbp2_6b.Controls.Add(lbPACT);
            gbp2_6b.Location = new System.Drawing.Point(10, 533);
            gbp2_6b.Name = "gbp2_6b";
            gbp2_6b.Size = new System.Drawing.Size(484, 155);
            gbp2_6b.TabIndex = 500;
            gbp2_6b.TabStop = false;
            gbp2_6b.Text = "Button Behaviour Action";
            // 
            // actionLongStop1
            // 
            actionLongStop1.BackColor = System.Drawing.Color.LightCyan;
            actionLongStop1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            actionLongStop1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            actionLongStop1.FormattingEnabled = true;
            actionLongStop1.Items.AddRange(new object[] { "Action 0", "Action 1", "Action 2", "Action 3", "Action 4", "Action 5", "Action 6", "Action 0 + CCT", "Action 1 + CCT", "Action 2 + CCT", "Action 3 + CCT", "Action 4 + CCT", "Action 5 + CCT", "Action 6 + CCT", "None", "None" });
            actionLongStop1.Location = new System.Drawing.Point(368, 115);
            actionLongStop1.Name = "actionLongStop1";
            actionLongStop1.Size = new System.Drawing.Size(106, 24);
            actionLongStop1.TabIndex = 507;
            actionLongStop1.SelectedIndexChanged += LongStop_SelectedIndexChanged_1;
            // 
            // actionLongStart1
            // 
            actionLongStart1.BackColor = System.Drawing.Color.LightCyan;
            actionLongStart1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            actionLongStart1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            actionLongStart1.FormattingEnabled = true;
            actionLongStart1.Items.AddRange(new object[] { "Action 0", "Action 1", "Action 2", "Action 3", "Action 4", "Action 5", "Action 6", "Action 0 + CCT", "Action 1 + CCT", "Action 2 + CCT", "Action 3 + CCT", "Action 4 + CCT", "Action 5 + CCT", "Action 6 + CCT", "None", "None" });
            actionLongStart1.Location = new System.Drawing.Point(368, 55);
            actionLongStart1.Name = "actionLongStart1";
            actionLongStart1.Size = new System.Drawing.Size(106, 24);
            actionLongStart1.TabIndex = 505;
            actionLongStart1.SelectedIndexChanged += LongStart_SelectedIndexChanged;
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
            // actionLong1
            // 
            actionLong1.BackColor = System.Drawing.Color.LightCyan;
            actionLong1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            actionLong1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            actionLong1.FormattingEnabled = true;
            actionLong1.Items.AddRange(new object[] { "Action 0", "Action 1", "Action 2", "Action 3", "Action 4", "Action 5", "Action 6", "Action 0 + CCT", "Action 1 + CCT", "Action 2 + CCT", "Action 3 + CCT", "Action 4 + CCT", "Action 5 + CCT", "Action 6 + CCT", "None", "None" });
            actionLong1.Location = new System.Drawing.Point(368, 85);
            actionLong1.Name = "actionLong1";
            actionLong1.Size = new System.Drawing.Size(106, 24);
            actionLong1.TabIndex = 506;
            actionLong1.SelectedIndexChanged += actionLongRepeat_SelectedIndexChanged;
            // 
            // actionDouble1
            // 
            actionDouble1.BackColor = System.Drawing.Color.LightCyan;
            actionDouble1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            actionDouble1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            actionDouble1.FormattingEnabled = true;
            actionDouble1.Items.AddRange(new object[] { "Action 0", "Action 1", "Action 2", "Action 3", "Action 4", "Action 5", "Action 6", "Action 0 + CCT", "Action 1 + CCT", "Action 2 + CCT", "Action 3 + CCT", "Action 4 + CCT", "Action 5 + CCT", "Action 6 + CCT", "None", "None" });
            actionDouble1.Location = new System.Drawing.Point(368, 25);
            actionDouble1.Name = "actionDouble1";
            actionDouble1.Size = new System.Drawing.Size(106, 24);
            actionDouble1.TabIndex = 504;
            actionDouble1.SelectedIndexChanged += actionDouble_SelectedIndexChanged;
            // 
            // actionClick1
            // 
            actionClick1.BackColor = System.Drawing.Color.LightCyan;
            actionClick1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            actionClick1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            actionClick1.FormattingEnabled = true;
            actionClick1.Items.AddRange(new object[] { "Action 0", "Action 1", "Action 2", "Action 3", "Action 4", "Action 5", "Action 6", "Action 0 + CCT", "Action 1 + CCT", "Action 2 + CCT", "Action 3 + CCT", "Action 4 + CCT", "Action 5 + CCT", "Action 6 + CCT", "None", "None" });
            actionClick1.Location = new System.Drawing.Point(119, 85);
            actionClick1.Name = "actionClick1";
            actionClick1.Size = new System.Drawing.Size(106, 24);
            actionClick1.TabIndex = 503;
            actionClick1.SelectedIndexChanged += actionClick_SelectedIndexChanged;
            // 
            // actionRelease1
            // 
            actionRelease1.BackColor = System.Drawing.Color.LightCyan;
            actionRelease1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            actionRelease1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            actionRelease1.FormattingEnabled = true;
            actionRelease1.Items.AddRange(new object[] { "Action 0", "Action 1", "Action 2", "Action 3", "Action 4", "Action 5", "Action 6", "Action 0 + CCT", "Action 1 + CCT", "Action 2 + CCT", "Action 3 + CCT", "Action 4 + CCT", "Action 5 + CCT", "Action 6 + CCT", "None", "None" });
            actionRelease1.Location = new System.Drawing.Point(119, 55);
            actionRelease1.Name = "actionRelease1";
            actionRelease1.Size = new System.Drawing.Size(106, 24);
            actionRelease1.TabIndex = 502;
            actionRelease1.SelectedIndexChanged += actionRelease_SelectedIndexChanged;
            // 
            // actionPress1
            // 
            actionPress1.BackColor = System.Drawing.Color.LightCyan;
            actionPress1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            actionPress1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            actionPress1.FormattingEnabled = true;
            actionPress1.Items.AddRange(new object[] { "Action 0", "Action 1", "Action 2", "Action 3", "Action 4", "Action 5", "Action 6", "Action 0 + CCT", "Action 1 + CCT", "Action 2 + CCT", "Action 3 + CCT", "Action 4 + CCT", "Action 5 + CCT", "Action 6 + CCT", "None", "None" });
            actionPress1.Location = new System.Drawing.Point(119, 25);
            actionPress1.Name = "actionPress1";
            actionPress1.Size = new System.Drawing.Size(106, 24);
            actionPress1.TabIndex = 501;
            actionPress1.SelectedIndexChanged += actionPress_SelectedIndexChanged;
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
            // gbp2_3c
            // 
            gbp2_3c.Controls.Add(smpTarget);
            gbp2_3c.Controls.Add(lb5DMTG);
            gbp2_3c.Location = new System.Drawing.Point(500, 77);
            gbp2_3c.Name = "gbp2_3c";
            gbp2_3c.Size = new System.Drawing.Size(484, 183);
            gbp2_3c.TabIndex = 250;
            gbp2_3c.TabStop = false;
            gbp2_3c.Text = "Action Type";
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
            smpTarget.SelectedIndexChanged += InstAG2ByteTarget_SelectedIndexChanged;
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
            lbMDPBTN.Controls.Add(gbp2_3);
            lbMDPBTN.Controls.Add(gbp2_4);
            lbMDPBTN.Controls.Add(gbp2_3c);
            lbMDPBTN.Controls.Add(gbp2_1);
            lbMDPBTN.Controls.Add(gbp2_8);
            lbMDPBTN.Controls.Add(gbp2_5);
            lbMDPBTN.Controls.Add(gbp2_6b);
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
            // indBlk2
            // 
            indBlk2.BackColor = SystemColors.Info;
            indBlk2.BorderStyle = BorderStyle.Fixed3D;
            indBlk2.Location = new Point(306, 212);
            indBlk2.Name = "indBlk2";
            indBlk2.Size = new Size(27, 22);
            indBlk2.TabIndex = 118;
            indBlk2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // evtLED2
            // 
            evtLED2.BackColor = Color.LightCyan;
            evtLED2.DropDownStyle = ComboBoxStyle.DropDownList;
            evtLED2.FlatStyle = FlatStyle.Popup;
            evtLED2.FormattingEnabled = true;
            evtLED2.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            evtLED2.Location = new Point(255, 237);
            evtLED2.Name = "evtLED2";
            evtLED2.Size = new Size(78, 24);
            evtLED2.TabIndex = 60;
            evtLED2.Tag = "1";
            evtLED2.SelectedIndexChanged += new EventHandler(this.evtLED1_SelectedIndexChanged);
            // 
            // indBlk1
            // 
            indBlk1.BackColor = SystemColors.Info;
            indBlk1.BorderStyle = BorderStyle.Fixed3D;
            indBlk1.Location = new Point(306, 266);
            indBlk1.Name = "indBlk1";
            indBlk1.Size = new Size(27, 22);
            indBlk1.TabIndex = 117;
            indBlk1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // evtLED1
            // 
            evtLED1.BackColor = Color.LightCyan;
            evtLED1.DropDownStyle = ComboBoxStyle.DropDownList;
            evtLED1.FlatStyle = FlatStyle.Popup;
            evtLED1.FormattingEnabled = true;
            evtLED1.Items.AddRange(new object[] { "None", "Blue", "Green", "Cyan", "Red", "Magenta", "Yellow", "White" });
            evtLED1.Location = new Point(255, 291);
            evtLED1.Name = "evtLED1";
            evtLED1.Size = new Size(78, 24);
            evtLED1.TabIndex = 70;
            evtLED1.Tag = "0";
            evtLED1.SelectedIndexChanged += new EventHandler(this.evtLED1_SelectedIndexChanged);
            // 
            // incCCT
            // 
            incCCT.EditableColor = Color.LightCyan;
            incCCT.FocusedColor = Color.Transparent;
            incCCT.FocusedRingColor = Color.DarkOrange;
            incCCT.LeftAlight = true;
            incCCT.Location = new Point(146, 145);
            incCCT.Name = "incCCT";
            incCCT.ReadOnly = false;
            incCCT.Size = new Size(234, 20);
            incCCT.TabIndex = 50;
            incCCT.Text = "Include CCT Control";
            incCCT.TickColor = SystemColors.ControlText;
            incCCT.UseVisualStyleBackColor = true;
            incCCT.CheckedChanged += new EventHandler(this.incCCT_CheckedChanged);
            // 
            // gbp2_7
            // 
            gbp2_7.Controls.Add(InstAGSteps);
            gbp2_7.Controls.Add(lbUDStps);
            gbp2_7.Controls.Add(InstAGCTArcBTM);
            gbp2_7.Controls.Add(InstAGCTBTM);
            gbp2_7.Controls.Add(InstAGCTTop);
            gbp2_7.Controls.Add(InstAGCTArcTop);
            gbp2_7.Controls.Add(lBOFF);
            gbp2_7.Controls.Add(label36);
            gbp2_7.Controls.Add(evtLED1);
            gbp2_7.Controls.Add(indBlk1);
            gbp2_7.Controls.Add(InstAGMin);
            gbp2_7.Controls.Add(indBlk2);
            gbp2_7.Controls.Add(InstAGMax);
            gbp2_7.Controls.Add(evtLED2);
            gbp2_7.Controls.Add(lbTpArLv);
            gbp2_7.Controls.Add(lbBNALv);
            gbp2_7.Controls.Add(lbCCT2);
            gbp2_7.Controls.Add(lbMNALv);
            gbp2_7.Controls.Add(lbCCT1);
            gbp2_7.Controls.Add(lbMxALV);
            gbp2_7.Controls.Add(doDisable1);
            gbp2_7.Controls.Add(doEnable1);
            gbp2_7.Controls.Add(doEnable2);
            gbp2_7.Controls.Add(doDisable2);
            gbp2_7.Controls.Add(lbIndiCT);
            gbp2_7.Controls.Add(lbIIACT);
            gbp2_7.Location = new Point(500, 11);
            gbp2_7.Name = "gbp2_7";
            gbp2_7.Size = new Size(484, 334);
            gbp2_7.TabIndex = 75;
            gbp2_7.TabStop = false;
            gbp2_7.Text = "Control Action Pool";
            // 
            // InstAGSteps
            // 
            InstAGSteps.BackColor = Color.LightCyan;
            InstAGSteps.BorderStyle = BorderStyle.FixedSingle;
            InstAGSteps.Location = new Point(138, 108);
            InstAGSteps.Name = "InstAGSteps";
            InstAGSteps.Size = new Size(63, 23);
            InstAGSteps.TabIndex = 30;
            InstAGSteps.TextChanged += new EventHandler(this.InstAGSteps_TextChanged);
            InstAGSteps.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            InstAGSteps.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbUDStps
            // 
            lbUDStps.Location = new Point(7, 112);
            lbUDStps.Name = "lbUDStps";
            lbUDStps.Size = new Size(127, 16);
            lbUDStps.TabIndex = 96;
            lbUDStps.Text = "UpDown Steps:";
            lbUDStps.TextAlign = ContentAlignment.MiddleRight;
            // 
            // InstAGCTArcBTM
            // 
            InstAGCTArcBTM.BackColor = Color.LightCyan;
            InstAGCTArcBTM.BorderStyle = BorderStyle.FixedSingle;
            InstAGCTArcBTM.Location = new Point(138, 148);
            InstAGCTArcBTM.Name = "InstAGCTArcBTM";
            InstAGCTArcBTM.Size = new Size(63, 23);
            InstAGCTArcBTM.TabIndex = 40;
            InstAGCTArcBTM.TextChanged += new EventHandler(this.InstAGCTArcBTM_TextChanged);
            InstAGCTArcBTM.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            InstAGCTArcBTM.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // InstAGCTBTM
            // 
            InstAGCTBTM.BackColor = Color.LightCyan;
            InstAGCTBTM.BorderStyle = BorderStyle.FixedSingle;
            InstAGCTBTM.Location = new Point(252, 148);
            InstAGCTBTM.Name = "InstAGCTBTM";
            InstAGCTBTM.Size = new Size(63, 23);
            InstAGCTBTM.TabIndex = 41;
            InstAGCTBTM.TextChanged += new EventHandler(this.InstAGCTBTM_TextChanged);
            InstAGCTBTM.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            InstAGCTBTM.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // InstAGCTTop
            // 
            InstAGCTTop.BackColor = Color.LightCyan;
            InstAGCTTop.BorderStyle = BorderStyle.FixedSingle;
            InstAGCTTop.Location = new Point(252, 68);
            InstAGCTTop.Name = "InstAGCTTop";
            InstAGCTTop.Size = new Size(63, 23);
            InstAGCTTop.TabIndex = 21;
            InstAGCTTop.TextChanged += new EventHandler(this.InstAGCTTop_TextChanged);
            InstAGCTTop.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            InstAGCTTop.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // InstAGCTArcTop
            // 
            InstAGCTArcTop.BackColor = Color.LightCyan;
            InstAGCTArcTop.BorderStyle = BorderStyle.FixedSingle;
            InstAGCTArcTop.Location = new Point(138, 68);
            InstAGCTArcTop.Name = "InstAGCTArcTop";
            InstAGCTArcTop.Size = new Size(63, 23);
            InstAGCTArcTop.TabIndex = 20;
            InstAGCTArcTop.TextChanged += new EventHandler(this.InstAGCTArcTop_TextChanged);
            InstAGCTArcTop.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            InstAGCTArcTop.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lBOFF
            // 
            lBOFF.BorderStyle = BorderStyle.FixedSingle;
            lBOFF.Location = new Point(203, 290);
            lBOFF.Margin = new Padding(2, 0, 2, 0);
            lBOFF.Name = "lBOFF";
            lBOFF.Size = new Size(45, 20);
            lBOFF.TabIndex = 91;
            lBOFF.Text = "Off";
            lBOFF.TextAlign = ContentAlignment.TopCenter;
            // 
            // label36
            // 
            label36.BorderStyle = BorderStyle.FixedSingle;
            label36.Location = new Point(203, 28);
            label36.Margin = new Padding(2, 0, 2, 0);
            label36.Name = "label36";
            label36.Size = new Size(45, 245);
            label36.TabIndex = 90;
            label36.Text = "Level";
            label36.TextAlign = ContentAlignment.TopCenter;
            // 
            // InstAGMin
            // 
            InstAGMin.BackColor = Color.LightCyan;
            InstAGMin.BorderStyle = BorderStyle.FixedSingle;
            InstAGMin.Location = new Point(138, 250);
            InstAGMin.Name = "InstAGMin";
            InstAGMin.Size = new Size(63, 23);
            InstAGMin.TabIndex = 50;
            InstAGMin.TextChanged += new EventHandler(this.InstAGMin_TextChanged);
            InstAGMin.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            InstAGMin.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // InstAGMax
            // 
            InstAGMax.BackColor = Color.LightCyan;
            InstAGMax.BorderStyle = BorderStyle.FixedSingle;
            InstAGMax.Location = new Point(138, 28);
            InstAGMax.Name = "InstAGMax";
            InstAGMax.Size = new Size(63, 23);
            InstAGMax.TabIndex = 10;
            InstAGMax.TextChanged += new EventHandler(this.InstAGMax_TextChanged);
            InstAGMax.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            InstAGMax.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbTpArLv
            // 
            lbTpArLv.Location = new Point(7, 70);
            lbTpArLv.Name = "lbTpArLv";
            lbTpArLv.Size = new Size(127, 16);
            lbTpArLv.TabIndex = 77;
            lbTpArLv.Text = "Top Arc Level:";
            lbTpArLv.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbBNALv
            // 
            lbBNALv.Location = new Point(7, 150);
            lbBNALv.Name = "lbBNALv";
            lbBNALv.Size = new Size(127, 16);
            lbBNALv.TabIndex = 56;
            lbBNALv.Text = "Bottom Arc Level:";
            lbBNALv.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbCCT2
            // 
            lbCCT2.Location = new Point(252, 129);
            lbCCT2.Name = "lbCCT2";
            lbCCT2.Size = new Size(127, 16);
            lbCCT2.TabIndex = 55;
            lbCCT2.Text = "CCT";
            lbCCT2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbMNALv
            // 
            lbMNALv.Location = new Point(7, 252);
            lbMNALv.Name = "lbMNALv";
            lbMNALv.Size = new Size(127, 16);
            lbMNALv.TabIndex = 54;
            lbMNALv.Text = "Min Arc Level:";
            lbMNALv.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbCCT1
            // 
            lbCCT1.Location = new Point(252, 49);
            lbCCT1.Name = "lbCCT1";
            lbCCT1.Size = new Size(127, 16);
            lbCCT1.TabIndex = 53;
            lbCCT1.Text = "CCT";
            lbCCT1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbMxALV
            // 
            lbMxALV.Location = new Point(7, 32);
            lbMxALV.Name = "lbMxALV";
            lbMxALV.Size = new Size(127, 16);
            lbMxALV.TabIndex = 52;
            lbMxALV.Text = "Max Arc Level:";
            lbMxALV.TextAlign = ContentAlignment.MiddleRight;
            // 
            // doDisable1
            // 
            doDisable1.EditableColor = Color.LightCyan;
            doDisable1.FocusedColor = Color.Transparent;
            doDisable1.FocusedRingColor = Color.DarkOrange;
            doDisable1.LeftAlight = true;
            doDisable1.Location = new Point(370, 293);
            doDisable1.Name = "doDisable1";
            doDisable1.ReadOnly = false;
            doDisable1.Size = new Size(95, 20);
            doDisable1.TabIndex = 83;
            doDisable1.Text = "Do Disable";
            doDisable1.TickColor = SystemColors.ControlText;
            doDisable1.UseVisualStyleBackColor = true;
            doDisable1.CheckedChanged += new EventHandler(this.doDisable1_CheckedChanged);
            // 
            // doEnable1
            // 
            doEnable1.EditableColor = Color.LightCyan;
            doEnable1.FocusedColor = Color.Transparent;
            doEnable1.FocusedRingColor = Color.DarkOrange;
            doEnable1.LeftAlight = true;
            doEnable1.Location = new Point(370, 267);
            doEnable1.Name = "doEnable1";
            doEnable1.ReadOnly = false;
            doEnable1.Size = new Size(95, 20);
            doEnable1.TabIndex = 82;
            doEnable1.Text = "Do Enable";
            doEnable1.TickColor = SystemColors.ControlText;
            doEnable1.UseVisualStyleBackColor = true;
            doEnable1.CheckedChanged += new EventHandler(this.doEnable1_CheckedChanged);
            // 
            // doEnable2
            // 
            doEnable2.EditableColor = Color.LightCyan;
            doEnable2.FocusedColor = Color.Transparent;
            doEnable2.FocusedRingColor = Color.DarkOrange;
            doEnable2.LeftAlight = true;
            doEnable2.Location = new Point(370, 201);
            doEnable2.Name = "doEnable2";
            doEnable2.ReadOnly = false;
            doEnable2.Size = new Size(95, 20);
            doEnable2.TabIndex = 80;
            doEnable2.Text = "Do Enable";
            doEnable2.TickColor = SystemColors.ControlText;
            doEnable2.UseVisualStyleBackColor = true;
            doEnable2.CheckedChanged += new EventHandler(this.doEnable1_CheckedChanged);
            // 
            // doDisable2
            // 
            doDisable2.EditableColor = Color.LightCyan;
            doDisable2.FocusedColor = Color.Transparent;
            doDisable2.FocusedRingColor = Color.DarkOrange;
            doDisable2.LeftAlight = true;
            doDisable2.Location = new Point(370, 227);
            doDisable2.Name = "doDisable2";
            doDisable2.ReadOnly = false;
            doDisable2.Size = new Size(95, 20);
            doDisable2.TabIndex = 81;
            doDisable2.Text = "Do Disable";
            doDisable2.TickColor = SystemColors.ControlText;
            doDisable2.UseVisualStyleBackColor = true;
            doDisable2.CheckedChanged += new EventHandler(this.doDisable1_CheckedChanged);
            // 
            // lbIndiCT
            // 
            lbIndiCT.BorderStyle = BorderStyle.FixedSingle;
            lbIndiCT.Location = new Point(252, 186);
            lbIndiCT.Margin = new Padding(2, 0, 2, 0);
            lbIndiCT.Name = "lbIndiCT";
            lbIndiCT.Size = new Size(86, 132);
            lbIndiCT.TabIndex = 116;
            lbIndiCT.Text = "Indicator";
            lbIndiCT.TextAlign = ContentAlignment.TopCenter;
            // 
            // lbIIACT
            // 
            lbIIACT.BorderStyle = BorderStyle.FixedSingle;
            lbIIACT.Location = new Point(363, 163);
            lbIIACT.Margin = new Padding(2, 0, 2, 0);
            lbIIACT.Name = "lbIIACT";
            lbIIACT.Size = new Size(109, 155);
            lbIIACT.TabIndex = 105;
            lbIIACT.Text = "Inter-Input Action";
            lbIIACT.TextAlign = ContentAlignment.TopCenter;
            // 
            // lbMDPBTN
            // 
            lbMDPBTN.Controls.Add(gbp2_7);
            // 
            // gbp2_3c
            // 
            gbp2_3c.Controls.Add(lbBtnAction);
            gbp2_3c.Controls.Add(simActType);
            gbp2_3c.Controls.Add(actPressed);
            gbp2_3c.Controls.Add(incCCT);
            gbp2_3c.Size = new System.Drawing.Size(484, 130);
            // 
            // lbBtnAction
            // 
            lbBtnAction.Location = new System.Drawing.Point(6, 28);
            lbBtnAction.Name = "lbBtnAction";
            lbBtnAction.Size = new System.Drawing.Size(117, 16);
            lbBtnAction.Text = "Button action:";
            lbBtnAction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // simActType
            // 
            simActType.BackColor = System.Drawing.Color.LightCyan;
            simActType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            simActType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            simActType.Items.AddRange(new object[] { "Action 0", "Action 1", "Action 2" });
            simActType.Location = new System.Drawing.Point(127, 25);
            simActType.Name = "simActType";
            simActType.Size = new System.Drawing.Size(275, 24);
            simActType.SelectedIndexChanged += simActType_SelectedIndexChanged;
            // 
            // actPressed
            // 
            actPressed.EditableColor = System.Drawing.Color.LightCyan;
            actPressed.LeftAlight = true;
            actPressed.Location = new System.Drawing.Point(9, 58);
            actPressed.Name = "actPressed";
            actPressed.Size = new System.Drawing.Size(228, 20);
            actPressed.Text = "Act when pressed";
            actPressed.UseVisualStyleBackColor = true;
            actPressed.CheckedChanged += actPressed_CheckedChanged;
            // 
            // incCCT
            // 
            incCCT.Location = new System.Drawing.Point(243, 58);
            // 
            // lb5DMTG
            // 
            lb5DMTG.Location = new System.Drawing.Point(6, 92);
            // 
            // smpTarget
            // 
            smpTarget.Location = new System.Drawing.Point(127, 89);
            // 
            // AG2CtrlInst_AdvDimmer_BTN_MD1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(lbMDPBTN);
            this.Controls.Add(panel7);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "AG2CtrlInst_AdvDimmer_BTN_MD1";
            this.Size = new System.Drawing.Size(1016, 678);
            this.ParentChanged += AG2CtrlInst_AdvDimmer_BTN_MD1_ParentChanged;
            gbp2_8.ResumeLayout(false);
            gbp2_8d.ResumeLayout(false);
            gbp2_8c.ResumeLayout(false);
            gbp2_5.ResumeLayout(false);
            gbp2_8b.ResumeLayout(false);
            gbp2_8a.ResumeLayout(false);
            gbp2_3.ResumeLayout(false);
            gbp2_4.ResumeLayout(false);
            lbMDPBTN.ResumeLayout(false);
            panel7.ResumeLayout(false);
            gbp2_7.ResumeLayout(false);
            gbp2_6b.ResumeLayout(false);
            gbp2_1.ResumeLayout(false);
            gbp2_3c.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
