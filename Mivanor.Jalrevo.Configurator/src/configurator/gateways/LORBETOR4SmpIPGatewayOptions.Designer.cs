using mivanor.jalrevo.configurator.util;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.gateways {

    partial class LORBETOR4SmpIPGatewayOptions {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.gbp2_1 = new GroupBox();
            this.cnnNAT = new AGRadioButton();
            this.cnnCloud = new AGRadioButton();
            this.cnnLocal = new AGRadioButton();
            this.lbCNTYPE = new Label();
            this.ckSHW = new AGCheckBox();
            this.textBox7 = new TextBox();
            this.lbPSW = new Label();
            this.cnnTxt = new TextBox();
            this.stConnected = new AGCheckBox();
            this.stOffline = new AGCheckBox();
            this.lbCSTT = new Label();
            this.btnTSCN = new Button();
            this.btnCNCN = new Button();
            this.lbCNN = new Label();
            this.gbp2_2 = new GroupBox();
            this.lbTzMnt = new Label();
            this.gwTimeZone = new TextBox();
            this.lbTmZe = new Label();
            this.btnRCLK = new Button();
            this.textbox13 = new TextBox();
            this.textbox12 = new TextBox();
            this.btnSYCK = new Button();
            this.textbox11 = new TextBox();
            this.textbox14 = new TextBox();
            this.signinReq = new AGCheckBox();
            this.lbVER = new Label();
            this.lbDVCLK = new Label();
            this.lbSGIN = new Label();
            this.lbDVID = new Label();
            this.btnCNPSW = new Button();
            this.lbDVNM = new Label();
            this.grdChnlID = new TextBox();
            this.lbGRIDID = new Label();
            this.lbGRID = new Label();
            this.btnFMUD = new Button();
            this.gbp2_3 = new GroupBox();
            this.textBox4 = new TextBox();
            this.textBox3 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox1 = new TextBox();
            this.lbMCCI = new Label();
            this.lbCDS = new Label();
            this.lbMRA = new Label();
            this.lbMNA = new Label();
            this.textBox6 = new TextBox();
            this.lbTLVR = new Label();
            this.textBox5 = new TextBox();
            this.lbMXT = new Label();
            this.gbp2_4 = new GroupBox();
            this.lbTHEXE = new Label();
            this.threadPaused = new AGCheckBox();
            this.panel2 = new Panel();
            this.btnAPCN = new Button();
            this.btnDWN = new Button();
            this.ckFNON = new AGCheckBox();
            this.panel1 = new Panel();
            this.gbp2_8 = new GroupBox();
            this.grGrpKey = new TextBox();
            this.lbGRIDGrp = new Label();
            this.btnLnkGRIDs = new Button();
            this.grdMaxChnl = new TextBox();
            this.lbGRIDMax = new Label();
            this.grEnabled = new AGCheckBox();
            this.grSendEvts = new AGCheckBox();
            this.gbp2_9 = new GroupBox();
            this.natPrt = new TextBox();
            this.dalipIP = new TextBox();
            this.dalipPrt = new TextBox();
            this.natIP = new TextBox();
            this.lbNATIP = new Label();
            this.lbDALIPIP = new Label();
            this.mqttIP = new TextBox();
            this.mqttPrt = new TextBox();
            this.lbMQTTIP = new Label();
            this.cldIPV4 = new TextBox();
            this.cldIPPrt = new TextBox();
            this.lbCLIP = new Label();
            this.gbp2_7 = new GroupBox();
            this.gwIPV6Px = new TextBox();
            this.gwGateIPV6 = new TextBox();
            this.lbEGWIP6 = new Label();
            this.gwIPV6 = new TextBox();
            this.lbDvIP6 = new Label();
            this.gwMacAdr = new TextBox();
            this.lbMacAdr = new Label();
            this.gwIPGate = new TextBox();
            this.lbEGWIP = new Label();
            this.lbIPMask = new Label();
            this.gwIPV4 = new TextBox();
            this.lbDvIP = new Label();
            this.gwIPMsk = new TextBox();
            this.gbp2_6 = new GroupBox();
            this.btnIniDisk = new Button();
            this.btnRBT = new Button();
            this.gbp2_5 = new GroupBox();
            this.cbBusOff = new AGCheckBox();
            this.cbBusOverHeat = new AGCheckBox();
            this.daliBsVltg = new TextBox();
            this.lbDBVlt = new Label();
            this.daliCurTemp = new TextBox();
            this.lbCurTemp = new Label();
            this.ckERRDWN = new AGCheckBox();
            this.lbDNBP = new Label();
            this.daliBusOn = new AGCheckBox();
            this.daliDowTemp = new TextBox();
            this.lbSTMP = new Label();
            this.daliResTemp = new TextBox();
            this.lbRSTP = new Label();
            this.timer1 = new Timer(this.components);
            this.daQuieMdOn = new AGCheckBox();
            this.label1 = new Label();
            this.daAppCtrlOn = new AGCheckBox();
            this.gbp2_1.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.gbp2_4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbp2_8.SuspendLayout();
            this.gbp2_9.SuspendLayout();
            this.gbp2_7.SuspendLayout();
            this.gbp2_6.SuspendLayout();
            this.gbp2_5.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.cnnNAT);
            this.gbp2_1.Controls.Add(this.cnnCloud);
            this.gbp2_1.Controls.Add(this.cnnLocal);
            this.gbp2_1.Controls.Add(this.lbCNTYPE);
            this.gbp2_1.Controls.Add(this.ckSHW);
            this.gbp2_1.Controls.Add(this.textBox7);
            this.gbp2_1.Controls.Add(this.lbPSW);
            this.gbp2_1.Controls.Add(this.cnnTxt);
            this.gbp2_1.Controls.Add(this.stConnected);
            this.gbp2_1.Controls.Add(this.stOffline);
            this.gbp2_1.Controls.Add(this.lbCSTT);
            this.gbp2_1.Controls.Add(this.btnTSCN);
            this.gbp2_1.Controls.Add(this.btnCNCN);
            this.gbp2_1.Controls.Add(this.lbCNN);
            this.gbp2_1.Location = new Point(10, 11);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new Size(484, 191);
            this.gbp2_1.TabIndex = 100;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Connection";
            // 
            // cnnNAT
            // 
            this.cnnNAT.EditableColor = Color.LightCyan;
            this.cnnNAT.FocusedColor = Color.Transparent;
            this.cnnNAT.FocusedRingColor = Color.DarkOrange;
            this.cnnNAT.Location = new Point(369, 117);
            this.cnnNAT.Name = "cnnNAT";
            this.cnnNAT.ReadOnly = false;
            this.cnnNAT.Size = new Size(104, 23);
            this.cnnNAT.TabIndex = 47;
            this.cnnNAT.TabStop = true;
            this.cnnNAT.Text = "NAT";
            this.cnnNAT.UseVisualStyleBackColor = true;
            this.cnnNAT.CheckedChanged += new System.EventHandler(this.cnnLocal_CheckedChanged);
            // 
            // cnnCloud
            // 
            this.cnnCloud.EditableColor = Color.LightCyan;
            this.cnnCloud.FocusedColor = Color.Transparent;
            this.cnnCloud.FocusedRingColor = Color.DarkOrange;
            this.cnnCloud.Location = new Point(259, 116);
            this.cnnCloud.Name = "cnnCloud";
            this.cnnCloud.ReadOnly = false;
            this.cnnCloud.Size = new Size(104, 23);
            this.cnnCloud.TabIndex = 46;
            this.cnnCloud.TabStop = true;
            this.cnnCloud.Text = "Cloud";
            this.cnnCloud.UseVisualStyleBackColor = true;
            this.cnnCloud.CheckedChanged += new System.EventHandler(this.cnnLocal_CheckedChanged);
            // 
            // cnnLocal
            // 
            this.cnnLocal.EditableColor = Color.LightCyan;
            this.cnnLocal.FocusedColor = Color.Transparent;
            this.cnnLocal.FocusedRingColor = Color.DarkOrange;
            this.cnnLocal.Location = new Point(149, 116);
            this.cnnLocal.Name = "cnnLocal";
            this.cnnLocal.ReadOnly = false;
            this.cnnLocal.Size = new Size(104, 23);
            this.cnnLocal.TabIndex = 45;
            this.cnnLocal.TabStop = true;
            this.cnnLocal.Text = "Local";
            this.cnnLocal.UseVisualStyleBackColor = true;
            this.cnnLocal.CheckedChanged += new System.EventHandler(this.cnnLocal_CheckedChanged);
            // 
            // lbCNTYPE
            // 
            this.lbCNTYPE.Location = new Point(37, 120);
            this.lbCNTYPE.Name = "lbCNTYPE";
            this.lbCNTYPE.Size = new Size(104, 16);
            this.lbCNTYPE.TabIndex = 48;
            this.lbCNTYPE.Text = "Connect Type: ";
            this.lbCNTYPE.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ckSHW
            // 
            this.ckSHW.EditableColor = Color.LightCyan;
            this.ckSHW.FocusedColor = Color.Transparent;
            this.ckSHW.FocusedRingColor = Color.DarkOrange;
            this.ckSHW.LeftAlight = true;
            this.ckSHW.Location = new Point(386, 86);
            this.ckSHW.Name = "ckSHW";
            this.ckSHW.ReadOnly = false;
            this.ckSHW.Size = new Size(92, 24);
            this.ckSHW.TabIndex = 6;
            this.ckSHW.Text = "Show";
            this.ckSHW.TickColor = SystemColors.ControlText;
            this.ckSHW.UseVisualStyleBackColor = true;
            this.ckSHW.CheckedChanged += new System.EventHandler(this.agCheckBox1_CheckedChanged);
            // 
            // textBox7
            // 
            this.textBox7.BackColor = Color.LightCyan;
            this.textBox7.BorderStyle = BorderStyle.FixedSingle;
            this.textBox7.Location = new Point(149, 87);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new Size(231, 23);
            this.textBox7.TabIndex = 5;
            this.textBox7.UseSystemPasswordChar = true;
            this.textBox7.TextChanged += new System.EventHandler(this.textBox7_TextChanged);
            // 
            // lbPSW
            // 
            this.lbPSW.Location = new Point(8, 88);
            this.lbPSW.Name = "lbPSW";
            this.lbPSW.Size = new Size(135, 20);
            this.lbPSW.TabIndex = 33;
            this.lbPSW.Text = "Password:";
            this.lbPSW.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cnnTxt
            // 
            this.cnnTxt.BackColor = SystemColors.Window;
            this.cnnTxt.BorderStyle = BorderStyle.FixedSingle;
            this.cnnTxt.Location = new Point(149, 57);
            this.cnnTxt.Name = "cnnTxt";
            this.cnnTxt.ReadOnly = true;
            this.cnnTxt.Size = new Size(311, 23);
            this.cnnTxt.TabIndex = 4;
            // 
            // stConnected
            // 
            this.stConnected.EditableColor = Color.LightCyan;
            this.stConnected.FocusedColor = Color.Transparent;
            this.stConnected.FocusedRingColor = Color.DarkOrange;
            this.stConnected.LeftAlight = true;
            this.stConnected.Location = new Point(310, 26);
            this.stConnected.Name = "stConnected";
            this.stConnected.ReadOnly = false;
            this.stConnected.Size = new Size(128, 24);
            this.stConnected.TabIndex = 2;
            this.stConnected.Text = "Connected";
            this.stConnected.TickColor = SystemColors.ControlText;
            this.stConnected.UseVisualStyleBackColor = true;
            this.stConnected.CheckedChanged += new System.EventHandler(this.stConnected_CheckedChanged);
            // 
            // stOffline
            // 
            this.stOffline.EditableColor = Color.LightCyan;
            this.stOffline.FocusedColor = Color.Transparent;
            this.stOffline.FocusedRingColor = Color.DarkOrange;
            this.stOffline.LeftAlight = true;
            this.stOffline.Location = new Point(149, 26);
            this.stOffline.Name = "stOffline";
            this.stOffline.ReadOnly = false;
            this.stOffline.Size = new Size(128, 24);
            this.stOffline.TabIndex = 1;
            this.stOffline.Text = "Offline";
            this.stOffline.TickColor = SystemColors.ControlText;
            this.stOffline.UseVisualStyleBackColor = true;
            this.stOffline.CheckedChanged += new System.EventHandler(this.stOffline_CheckedChanged);
            // 
            // lbCSTT
            // 
            this.lbCSTT.Location = new Point(8, 28);
            this.lbCSTT.Name = "lbCSTT";
            this.lbCSTT.Size = new Size(135, 20);
            this.lbCSTT.TabIndex = 14;
            this.lbCSTT.Text = "Status:";
            this.lbCSTT.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnTSCN
            // 
            this.btnTSCN.FlatStyle = FlatStyle.Flat;
            this.btnTSCN.Location = new Point(149, 148);
            this.btnTSCN.Name = "btnTSCN";
            this.btnTSCN.Size = new Size(150, 32);
            this.btnTSCN.TabIndex = 21;
            this.btnTSCN.Text = "Test Connection";
            this.btnTSCN.UseVisualStyleBackColor = true;
            this.btnTSCN.Click += new System.EventHandler(this.button20_Click);
            // 
            // btnCNCN
            // 
            this.btnCNCN.FlatStyle = FlatStyle.Flat;
            this.btnCNCN.Location = new Point(310, 148);
            this.btnCNCN.Name = "btnCNCN";
            this.btnCNCN.Size = new Size(150, 32);
            this.btnCNCN.TabIndex = 22;
            this.btnCNCN.Text = "Change Connection";
            this.btnCNCN.UseVisualStyleBackColor = true;
            this.btnCNCN.Click += new System.EventHandler(this.button21_Click);
            // 
            // lbCNN
            // 
            this.lbCNN.Location = new Point(8, 58);
            this.lbCNN.Name = "lbCNN";
            this.lbCNN.Size = new Size(135, 20);
            this.lbCNN.TabIndex = 10;
            this.lbCNN.Text = "Connection:";
            this.lbCNN.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.lbTzMnt);
            this.gbp2_2.Controls.Add(this.gwTimeZone);
            this.gbp2_2.Controls.Add(this.lbTmZe);
            this.gbp2_2.Controls.Add(this.btnRCLK);
            this.gbp2_2.Controls.Add(this.textbox13);
            this.gbp2_2.Controls.Add(this.textbox12);
            this.gbp2_2.Controls.Add(this.btnSYCK);
            this.gbp2_2.Controls.Add(this.textbox11);
            this.gbp2_2.Controls.Add(this.textbox14);
            this.gbp2_2.Controls.Add(this.signinReq);
            this.gbp2_2.Controls.Add(this.lbVER);
            this.gbp2_2.Controls.Add(this.lbDVCLK);
            this.gbp2_2.Controls.Add(this.lbSGIN);
            this.gbp2_2.Controls.Add(this.lbDVID);
            this.gbp2_2.Controls.Add(this.btnCNPSW);
            this.gbp2_2.Controls.Add(this.lbDVNM);
            this.gbp2_2.Location = new Point(10, 212);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new Size(484, 251);
            this.gbp2_2.TabIndex = 200;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Device Information";
            // 
            // lbTzMnt
            // 
            this.lbTzMnt.Location = new Point(265, 148);
            this.lbTzMnt.Name = "lbTzMnt";
            this.lbTzMnt.Size = new Size(135, 20);
            this.lbTzMnt.TabIndex = 41;
            this.lbTzMnt.Text = "minutes";
            this.lbTzMnt.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // gwTimeZone
            // 
            this.gwTimeZone.BackColor = Color.LightCyan;
            this.gwTimeZone.BorderStyle = BorderStyle.FixedSingle;
            this.gwTimeZone.Location = new Point(149, 147);
            this.gwTimeZone.Name = "gwTimeZone";
            this.gwTimeZone.Size = new Size(110, 23);
            this.gwTimeZone.TabIndex = 109;
            this.gwTimeZone.Text = "0";
            this.gwTimeZone.TextChanged += new System.EventHandler(this.textBox21_TextChanged);
            this.gwTimeZone.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.gwTimeZone.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbTmZe
            // 
            this.lbTmZe.Location = new Point(8, 148);
            this.lbTmZe.Name = "lbTmZe";
            this.lbTmZe.Size = new Size(135, 20);
            this.lbTmZe.TabIndex = 40;
            this.lbTmZe.Text = "Time Zone:";
            this.lbTmZe.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnRCLK
            // 
            this.btnRCLK.FlatStyle = FlatStyle.Flat;
            this.btnRCLK.Location = new Point(350, 207);
            this.btnRCLK.Name = "btnRCLK";
            this.btnRCLK.Size = new Size(110, 32);
            this.btnRCLK.TabIndex = 112;
            this.btnRCLK.Text = "Read Clock";
            this.btnRCLK.UseVisualStyleBackColor = true;
            this.btnRCLK.Click += new System.EventHandler(this.button1_Click);
            // 
            // textbox13
            // 
            this.textbox13.BackColor = SystemColors.Window;
            this.textbox13.BorderStyle = BorderStyle.FixedSingle;
            this.textbox13.Location = new Point(149, 87);
            this.textbox13.Name = "textbox13";
            this.textbox13.ReadOnly = true;
            this.textbox13.Size = new Size(311, 23);
            this.textbox13.TabIndex = 103;
            // 
            // textbox12
            // 
            this.textbox12.BackColor = SystemColors.Window;
            this.textbox12.BorderStyle = BorderStyle.FixedSingle;
            this.textbox12.Location = new Point(149, 57);
            this.textbox12.Name = "textbox12";
            this.textbox12.ReadOnly = true;
            this.textbox12.Size = new Size(311, 23);
            this.textbox12.TabIndex = 102;
            // 
            // btnSYCK
            // 
            this.btnSYCK.FlatStyle = FlatStyle.Flat;
            this.btnSYCK.Location = new Point(234, 207);
            this.btnSYCK.Name = "btnSYCK";
            this.btnSYCK.Size = new Size(110, 32);
            this.btnSYCK.TabIndex = 111;
            this.btnSYCK.Text = "Sync Clock";
            this.btnSYCK.UseVisualStyleBackColor = true;
            this.btnSYCK.Click += new System.EventHandler(this.button2_Click);
            // 
            // textbox11
            // 
            this.textbox11.BackColor = Color.LightCyan;
            this.textbox11.BorderStyle = BorderStyle.FixedSingle;
            this.textbox11.Location = new Point(149, 27);
            this.textbox11.Name = "textbox11";
            this.textbox11.Size = new Size(311, 23);
            this.textbox11.TabIndex = 101;
            this.textbox11.TextChanged += new System.EventHandler(this.textbox11_TextChanged);
            // 
            // textbox14
            // 
            this.textbox14.BackColor = SystemColors.Window;
            this.textbox14.BorderStyle = BorderStyle.FixedSingle;
            this.textbox14.Location = new Point(149, 177);
            this.textbox14.Name = "textbox14";
            this.textbox14.ReadOnly = true;
            this.textbox14.Size = new Size(311, 23);
            this.textbox14.TabIndex = 110;
            // 
            // signinReq
            // 
            this.signinReq.EditableColor = Color.LightCyan;
            this.signinReq.FocusedColor = Color.Transparent;
            this.signinReq.FocusedRingColor = Color.DarkOrange;
            this.signinReq.LeftAlight = true;
            this.signinReq.Location = new Point(149, 117);
            this.signinReq.Name = "signinReq";
            this.signinReq.ReadOnly = false;
            this.signinReq.Size = new Size(150, 24);
            this.signinReq.TabIndex = 104;
            this.signinReq.Text = "Required";
            this.signinReq.TickColor = SystemColors.ControlText;
            this.signinReq.UseVisualStyleBackColor = true;
            this.signinReq.CheckedChanged += new System.EventHandler(this.agCheckBox2_CheckedChanged);
            // 
            // lbVER
            // 
            this.lbVER.Location = new Point(8, 88);
            this.lbVER.Name = "lbVER";
            this.lbVER.Size = new Size(135, 20);
            this.lbVER.TabIndex = 18;
            this.lbVER.Text = "Version:";
            this.lbVER.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbDVCLK
            // 
            this.lbDVCLK.Location = new Point(8, 178);
            this.lbDVCLK.Name = "lbDVCLK";
            this.lbDVCLK.Size = new Size(135, 20);
            this.lbDVCLK.TabIndex = 22;
            this.lbDVCLK.Text = "Device Clock:";
            this.lbDVCLK.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbSGIN
            // 
            this.lbSGIN.Location = new Point(8, 118);
            this.lbSGIN.Name = "lbSGIN";
            this.lbSGIN.Size = new Size(135, 20);
            this.lbSGIN.TabIndex = 29;
            this.lbSGIN.Text = "Require Sign In:";
            this.lbSGIN.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbDVID
            // 
            this.lbDVID.Location = new Point(8, 58);
            this.lbDVID.Name = "lbDVID";
            this.lbDVID.Size = new Size(135, 20);
            this.lbDVID.TabIndex = 16;
            this.lbDVID.Text = "Unique ID:";
            this.lbDVID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnCNPSW
            // 
            this.btnCNPSW.FlatStyle = FlatStyle.Flat;
            this.btnCNPSW.Location = new Point(310, 113);
            this.btnCNPSW.Name = "btnCNPSW";
            this.btnCNPSW.Size = new Size(150, 32);
            this.btnCNPSW.TabIndex = 105;
            this.btnCNPSW.Text = "Change Password";
            this.btnCNPSW.UseVisualStyleBackColor = true;
            this.btnCNPSW.Click += new System.EventHandler(this.button3_Click);
            // 
            // lbDVNM
            // 
            this.lbDVNM.Location = new Point(8, 28);
            this.lbDVNM.Name = "lbDVNM";
            this.lbDVNM.Size = new Size(135, 20);
            this.lbDVNM.TabIndex = 14;
            this.lbDVNM.Text = "Device Name:";
            this.lbDVNM.TextAlign = ContentAlignment.MiddleRight;
            // 
            // grdChnlID
            // 
            this.grdChnlID.BackColor = Color.LightCyan;
            this.grdChnlID.BorderStyle = BorderStyle.FixedSingle;
            this.grdChnlID.Location = new Point(376, 87);
            this.grdChnlID.Name = "grdChnlID";
            this.grdChnlID.Size = new Size(80, 23);
            this.grdChnlID.TabIndex = 108;
            this.grdChnlID.Text = "0";
            this.grdChnlID.TextChanged += new System.EventHandler(this.textBox8_TextChanged);
            this.grdChnlID.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.grdChnlID.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbGRIDID
            // 
            this.lbGRIDID.Location = new Point(238, 88);
            this.lbGRIDID.Name = "lbGRIDID";
            this.lbGRIDID.Size = new Size(132, 20);
            this.lbGRIDID.TabIndex = 38;
            this.lbGRIDID.Text = "GRID ID:";
            this.lbGRIDID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbGRID
            // 
            this.lbGRID.Location = new Point(8, 28);
            this.lbGRID.Name = "lbGRID";
            this.lbGRID.Size = new Size(135, 20);
            this.lbGRID.TabIndex = 32;
            this.lbGRID.Text = "GRID:";
            this.lbGRID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnFMUD
            // 
            this.btnFMUD.FlatStyle = FlatStyle.Flat;
            this.btnFMUD.Location = new Point(167, 27);
            this.btnFMUD.Name = "btnFMUD";
            this.btnFMUD.Size = new Size(306, 32);
            this.btnFMUD.TabIndex = 13;
            this.btnFMUD.Text = "Gateway Firmware Update";
            this.btnFMUD.UseVisualStyleBackColor = true;
            this.btnFMUD.Click += new System.EventHandler(this.button22_Click);
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.textBox4);
            this.gbp2_3.Controls.Add(this.textBox3);
            this.gbp2_3.Controls.Add(this.textBox2);
            this.gbp2_3.Controls.Add(this.textBox1);
            this.gbp2_3.Controls.Add(this.lbMCCI);
            this.gbp2_3.Controls.Add(this.lbCDS);
            this.gbp2_3.Controls.Add(this.lbMRA);
            this.gbp2_3.Controls.Add(this.lbMNA);
            this.gbp2_3.Location = new Point(10, 469);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new Size(484, 94);
            this.gbp2_3.TabIndex = 400;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Storage Information";
            // 
            // textBox4
            // 
            this.textBox4.BackColor = SystemColors.Window;
            this.textBox4.BorderStyle = BorderStyle.FixedSingle;
            this.textBox4.Location = new Point(376, 57);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new Size(80, 23);
            this.textBox4.TabIndex = 7;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = SystemColors.Window;
            this.textBox3.BorderStyle = BorderStyle.FixedSingle;
            this.textBox3.Location = new Point(149, 57);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new Size(80, 23);
            this.textBox3.TabIndex = 6;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = SystemColors.Window;
            this.textBox2.BorderStyle = BorderStyle.FixedSingle;
            this.textBox2.Location = new Point(376, 27);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new Size(80, 23);
            this.textBox2.TabIndex = 5;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = SystemColors.Window;
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.Location = new Point(149, 27);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(80, 23);
            this.textBox1.TabIndex = 4;
            // 
            // lbMCCI
            // 
            this.lbMCCI.Location = new Point(235, 58);
            this.lbMCCI.Name = "lbMCCI";
            this.lbMCCI.Size = new Size(135, 20);
            this.lbMCCI.TabIndex = 3;
            this.lbMCCI.Text = "Max Cache Inputs:";
            this.lbMCCI.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbCDS
            // 
            this.lbCDS.Location = new Point(8, 58);
            this.lbCDS.Name = "lbCDS";
            this.lbCDS.Size = new Size(135, 20);
            this.lbCDS.TabIndex = 2;
            this.lbCDS.Text = "Code/Data Size:";
            this.lbCDS.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbMRA
            // 
            this.lbMRA.Location = new Point(235, 28);
            this.lbMRA.Name = "lbMRA";
            this.lbMRA.Size = new Size(135, 20);
            this.lbMRA.TabIndex = 1;
            this.lbMRA.Text = "Max RAM Variables:";
            this.lbMRA.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbMNA
            // 
            this.lbMNA.Location = new Point(8, 28);
            this.lbMNA.Name = "lbMNA";
            this.lbMNA.Size = new Size(135, 20);
            this.lbMNA.TabIndex = 0;
            this.lbMNA.Text = "Max NVM Variables:";
            this.lbMNA.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBox6
            // 
            this.textBox6.BackColor = SystemColors.Window;
            this.textBox6.BorderStyle = BorderStyle.FixedSingle;
            this.textBox6.Location = new Point(376, 28);
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            this.textBox6.Size = new Size(80, 23);
            this.textBox6.TabIndex = 11;
            // 
            // lbTLVR
            // 
            this.lbTLVR.Location = new Point(235, 29);
            this.lbTLVR.Name = "lbTLVR";
            this.lbTLVR.Size = new Size(135, 20);
            this.lbTLVR.TabIndex = 10;
            this.lbTLVR.Text = "Thread Local Var:";
            this.lbTLVR.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBox5
            // 
            this.textBox5.BackColor = SystemColors.Window;
            this.textBox5.BorderStyle = BorderStyle.FixedSingle;
            this.textBox5.Location = new Point(149, 27);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new Size(80, 23);
            this.textBox5.TabIndex = 9;
            // 
            // lbMXT
            // 
            this.lbMXT.Location = new Point(8, 28);
            this.lbMXT.Name = "lbMXT";
            this.lbMXT.Size = new Size(135, 20);
            this.lbMXT.TabIndex = 8;
            this.lbMXT.Text = "Max Threads:";
            this.lbMXT.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gbp2_4
            // 
            this.gbp2_4.Controls.Add(this.daQuieMdOn);
            this.gbp2_4.Controls.Add(this.label1);
            this.gbp2_4.Controls.Add(this.daAppCtrlOn);
            this.gbp2_4.Controls.Add(this.lbTHEXE);
            this.gbp2_4.Controls.Add(this.threadPaused);
            this.gbp2_4.Controls.Add(this.textBox6);
            this.gbp2_4.Controls.Add(this.lbTLVR);
            this.gbp2_4.Controls.Add(this.textBox5);
            this.gbp2_4.Controls.Add(this.lbMXT);
            this.gbp2_4.Location = new Point(10, 569);
            this.gbp2_4.Name = "gbp2_4";
            this.gbp2_4.Size = new Size(484, 152);
            this.gbp2_4.TabIndex = 500;
            this.gbp2_4.TabStop = false;
            this.gbp2_4.Text = "Smart Engine Information";
            // 
            // lbTHEXE
            // 
            this.lbTHEXE.Location = new Point(8, 58);
            this.lbTHEXE.Name = "lbTHEXE";
            this.lbTHEXE.Size = new Size(135, 20);
            this.lbTHEXE.TabIndex = 19;
            this.lbTHEXE.Text = "Thread Execution:";
            this.lbTHEXE.TextAlign = ContentAlignment.MiddleRight;
            // 
            // threadPaused
            // 
            this.threadPaused.EditableColor = Color.LightCyan;
            this.threadPaused.FocusedColor = Color.Transparent;
            this.threadPaused.FocusedRingColor = Color.DarkOrange;
            this.threadPaused.LeftAlight = true;
            this.threadPaused.Location = new Point(149, 56);
            this.threadPaused.Name = "threadPaused";
            this.threadPaused.ReadOnly = false;
            this.threadPaused.Size = new Size(218, 24);
            this.threadPaused.TabIndex = 18;
            this.threadPaused.Text = "Paused";
            this.threadPaused.TickColor = SystemColors.ControlText;
            this.threadPaused.UseVisualStyleBackColor = true;
            this.threadPaused.CheckedChanged += new System.EventHandler(this.threadPaused_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAPCN);
            this.panel2.Controls.Add(this.btnDWN);
            this.panel2.Controls.Add(this.ckFNON);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 668);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1038, 42);
            this.panel2.TabIndex = 32;
            // 
            // btnAPCN
            // 
            this.btnAPCN.FlatStyle = FlatStyle.Flat;
            this.btnAPCN.Location = new Point(126, 6);
            this.btnAPCN.Name = "btnAPCN";
            this.btnAPCN.Size = new Size(140, 32);
            this.btnAPCN.TabIndex = 11;
            this.btnAPCN.Text = "Apply Changes";
            this.btnAPCN.UseVisualStyleBackColor = true;
            this.btnAPCN.Click += new System.EventHandler(this.button5_Click);
            // 
            // btnDWN
            // 
            this.btnDWN.FlatStyle = FlatStyle.Flat;
            this.btnDWN.Location = new Point(10, 6);
            this.btnDWN.Name = "btnDWN";
            this.btnDWN.Size = new Size(110, 32);
            this.btnDWN.TabIndex = 10;
            this.btnDWN.Text = "Download";
            this.btnDWN.UseVisualStyleBackColor = true;
            this.btnDWN.Click += new System.EventHandler(this.button6_Click);
            // 
            // ckFNON
            // 
            this.ckFNON.EditableColor = Color.LightCyan;
            this.ckFNON.FocusedColor = Color.Transparent;
            this.ckFNON.FocusedRingColor = Color.DarkOrange;
            this.ckFNON.LeftAlight = true;
            this.ckFNON.Location = new Point(278, 11);
            this.ckFNON.Name = "ckFNON";
            this.ckFNON.ReadOnly = true;
            this.ckFNON.Size = new Size(124, 24);
            this.ckFNON.TabIndex = 6;
            this.ckFNON.Text = "Fan On";
            this.ckFNON.TickColor = SystemColors.ControlText;
            this.ckFNON.UseVisualStyleBackColor = true;
            this.ckFNON.Visible = false;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.gbp2_8);
            this.panel1.Controls.Add(this.gbp2_9);
            this.panel1.Controls.Add(this.gbp2_7);
            this.panel1.Controls.Add(this.gbp2_6);
            this.panel1.Controls.Add(this.gbp2_5);
            this.panel1.Controls.Add(this.gbp2_1);
            this.panel1.Controls.Add(this.gbp2_2);
            this.panel1.Controls.Add(this.gbp2_4);
            this.panel1.Controls.Add(this.gbp2_3);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1038, 668);
            this.panel1.TabIndex = 33;
            // 
            // gbp2_8
            // 
            this.gbp2_8.Controls.Add(this.grGrpKey);
            this.gbp2_8.Controls.Add(this.lbGRIDGrp);
            this.gbp2_8.Controls.Add(this.btnLnkGRIDs);
            this.gbp2_8.Controls.Add(this.grdMaxChnl);
            this.gbp2_8.Controls.Add(this.lbGRIDMax);
            this.gbp2_8.Controls.Add(this.grEnabled);
            this.gbp2_8.Controls.Add(this.lbGRID);
            this.gbp2_8.Controls.Add(this.grSendEvts);
            this.gbp2_8.Controls.Add(this.grdChnlID);
            this.gbp2_8.Controls.Add(this.lbGRIDID);
            this.gbp2_8.Location = new Point(500, 512);
            this.gbp2_8.Name = "gbp2_8";
            this.gbp2_8.Size = new Size(484, 151);
            this.gbp2_8.TabIndex = 701;
            this.gbp2_8.TabStop = false;
            this.gbp2_8.Text = "GRID Networking";
            // 
            // grGrpKey
            // 
            this.grGrpKey.BackColor = Color.LightCyan;
            this.grGrpKey.BorderStyle = BorderStyle.FixedSingle;
            this.grGrpKey.Location = new Point(149, 87);
            this.grGrpKey.Name = "grGrpKey";
            this.grGrpKey.Size = new Size(80, 23);
            this.grGrpKey.TabIndex = 113;
            this.grGrpKey.Text = "0";
            this.grGrpKey.TextChanged += new System.EventHandler(this.grGrpKey_TextChanged);
            // 
            // lbGRIDGrp
            // 
            this.lbGRIDGrp.Location = new Point(8, 88);
            this.lbGRIDGrp.Name = "lbGRIDGrp";
            this.lbGRIDGrp.Size = new Size(135, 20);
            this.lbGRIDGrp.TabIndex = 112;
            this.lbGRIDGrp.Text = "GRID Group No:";
            this.lbGRIDGrp.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnLnkGRIDs
            // 
            this.btnLnkGRIDs.FlatStyle = FlatStyle.Flat;
            this.btnLnkGRIDs.Location = new Point(323, 22);
            this.btnLnkGRIDs.Name = "btnLnkGRIDs";
            this.btnLnkGRIDs.Size = new Size(150, 32);
            this.btnLnkGRIDs.TabIndex = 111;
            this.btnLnkGRIDs.Text = "Link Channels";
            this.btnLnkGRIDs.UseVisualStyleBackColor = true;
            this.btnLnkGRIDs.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // grdMaxChnl
            // 
            this.grdMaxChnl.BackColor = Color.LightCyan;
            this.grdMaxChnl.BorderStyle = BorderStyle.FixedSingle;
            this.grdMaxChnl.Location = new Point(149, 117);
            this.grdMaxChnl.Name = "grdMaxChnl";
            this.grdMaxChnl.Size = new Size(80, 23);
            this.grdMaxChnl.TabIndex = 110;
            this.grdMaxChnl.Text = "0";
            this.grdMaxChnl.TextChanged += new System.EventHandler(this.grdMaxChnl_TextChanged);
            // 
            // lbGRIDMax
            // 
            this.lbGRIDMax.Location = new Point(8, 118);
            this.lbGRIDMax.Name = "lbGRIDMax";
            this.lbGRIDMax.Size = new Size(135, 20);
            this.lbGRIDMax.TabIndex = 109;
            this.lbGRIDMax.Text = "Max Channels:";
            this.lbGRIDMax.TextAlign = ContentAlignment.MiddleRight;
            // 
            // grEnabled
            // 
            this.grEnabled.EditableColor = Color.LightCyan;
            this.grEnabled.FocusedColor = Color.Transparent;
            this.grEnabled.FocusedRingColor = Color.DarkOrange;
            this.grEnabled.LeftAlight = true;
            this.grEnabled.Location = new Point(149, 27);
            this.grEnabled.Name = "grEnabled";
            this.grEnabled.ReadOnly = false;
            this.grEnabled.Size = new Size(150, 24);
            this.grEnabled.TabIndex = 106;
            this.grEnabled.Text = "Enabled";
            this.grEnabled.TickColor = SystemColors.ControlText;
            this.grEnabled.UseVisualStyleBackColor = true;
            this.grEnabled.CheckedChanged += new System.EventHandler(this.bleMDL_CheckedChanged);
            // 
            // grSendEvts
            // 
            this.grSendEvts.EditableColor = Color.LightCyan;
            this.grSendEvts.FocusedColor = Color.Transparent;
            this.grSendEvts.FocusedRingColor = Color.DarkOrange;
            this.grSendEvts.LeftAlight = true;
            this.grSendEvts.Location = new Point(149, 57);
            this.grSendEvts.Name = "grSendEvts";
            this.grSendEvts.ReadOnly = false;
            this.grSendEvts.Size = new Size(150, 24);
            this.grSendEvts.TabIndex = 107;
            this.grSendEvts.Text = "Send Events";
            this.grSendEvts.TickColor = SystemColors.ControlText;
            this.grSendEvts.UseVisualStyleBackColor = true;
            this.grSendEvts.CheckedChanged += new System.EventHandler(this.bleAVA_CheckedChanged);
            // 
            // gbp2_9
            // 
            this.gbp2_9.Controls.Add(this.natPrt);
            this.gbp2_9.Controls.Add(this.dalipIP);
            this.gbp2_9.Controls.Add(this.dalipPrt);
            this.gbp2_9.Controls.Add(this.natIP);
            this.gbp2_9.Controls.Add(this.lbNATIP);
            this.gbp2_9.Controls.Add(this.lbDALIPIP);
            this.gbp2_9.Controls.Add(this.mqttIP);
            this.gbp2_9.Controls.Add(this.mqttPrt);
            this.gbp2_9.Controls.Add(this.lbMQTTIP);
            this.gbp2_9.Controls.Add(this.cldIPV4);
            this.gbp2_9.Controls.Add(this.cldIPPrt);
            this.gbp2_9.Controls.Add(this.lbCLIP);
            this.gbp2_9.Location = new Point(500, 353);
            this.gbp2_9.Name = "gbp2_9";
            this.gbp2_9.Size = new Size(484, 153);
            this.gbp2_9.TabIndex = 701;
            this.gbp2_9.TabStop = false;
            this.gbp2_9.Text = "Cloud Service";
            // 
            // natPrt
            // 
            this.natPrt.BackColor = Color.LightCyan;
            this.natPrt.BorderStyle = BorderStyle.FixedSingle;
            this.natPrt.Location = new Point(427, 117);
            this.natPrt.Name = "natPrt";
            this.natPrt.Size = new Size(51, 23);
            this.natPrt.TabIndex = 50;
            this.natPrt.TextChanged += new System.EventHandler(this.natPrt_TextChanged);
            // 
            // dalipIP
            // 
            this.dalipIP.BorderStyle = BorderStyle.FixedSingle;
            this.dalipIP.Location = new Point(149, 87);
            this.dalipIP.Name = "dalipIP";
            this.dalipIP.ReadOnly = true;
            this.dalipIP.Size = new Size(272, 23);
            this.dalipIP.TabIndex = 66;
            // 
            // dalipPrt
            // 
            this.dalipPrt.BorderStyle = BorderStyle.FixedSingle;
            this.dalipPrt.Location = new Point(427, 87);
            this.dalipPrt.Name = "dalipPrt";
            this.dalipPrt.ReadOnly = true;
            this.dalipPrt.Size = new Size(51, 23);
            this.dalipPrt.TabIndex = 67;
            // 
            // natIP
            // 
            this.natIP.BackColor = Color.LightCyan;
            this.natIP.BorderStyle = BorderStyle.FixedSingle;
            this.natIP.Location = new Point(149, 117);
            this.natIP.Name = "natIP";
            this.natIP.Size = new Size(272, 23);
            this.natIP.TabIndex = 48;
            this.natIP.TextChanged += new System.EventHandler(this.natIP_TextChanged);
            // 
            // lbNATIP
            // 
            this.lbNATIP.Location = new Point(8, 118);
            this.lbNATIP.Name = "lbNATIP";
            this.lbNATIP.Size = new Size(135, 20);
            this.lbNATIP.TabIndex = 49;
            this.lbNATIP.Text = "NAT IP:";
            this.lbNATIP.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbDALIPIP
            // 
            this.lbDALIPIP.Location = new Point(8, 88);
            this.lbDALIPIP.Name = "lbDALIPIP";
            this.lbDALIPIP.Size = new Size(135, 20);
            this.lbDALIPIP.TabIndex = 65;
            this.lbDALIPIP.Text = "DALI+ IP:";
            this.lbDALIPIP.TextAlign = ContentAlignment.MiddleRight;
            // 
            // mqttIP
            // 
            this.mqttIP.BackColor = Color.LightCyan;
            this.mqttIP.BorderStyle = BorderStyle.FixedSingle;
            this.mqttIP.Location = new Point(149, 57);
            this.mqttIP.Name = "mqttIP";
            this.mqttIP.Size = new Size(272, 23);
            this.mqttIP.TabIndex = 63;
            this.mqttIP.Text = "999.999.999.999";
            this.mqttIP.TextChanged += new System.EventHandler(this.mqttIP_TextChanged);
            // 
            // mqttPrt
            // 
            this.mqttPrt.BackColor = Color.LightCyan;
            this.mqttPrt.BorderStyle = BorderStyle.FixedSingle;
            this.mqttPrt.Location = new Point(427, 57);
            this.mqttPrt.Name = "mqttPrt";
            this.mqttPrt.Size = new Size(51, 23);
            this.mqttPrt.TabIndex = 64;
            this.mqttPrt.Text = "9999";
            this.mqttPrt.TextChanged += new System.EventHandler(this.mqttPrt_TextChanged);
            // 
            // lbMQTTIP
            // 
            this.lbMQTTIP.Location = new Point(8, 58);
            this.lbMQTTIP.Name = "lbMQTTIP";
            this.lbMQTTIP.Size = new Size(135, 20);
            this.lbMQTTIP.TabIndex = 61;
            this.lbMQTTIP.Text = "MQTT Server IP:";
            this.lbMQTTIP.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cldIPV4
            // 
            this.cldIPV4.BackColor = Color.LightCyan;
            this.cldIPV4.BorderStyle = BorderStyle.FixedSingle;
            this.cldIPV4.Location = new Point(149, 27);
            this.cldIPV4.Name = "cldIPV4";
            this.cldIPV4.Size = new Size(272, 23);
            this.cldIPV4.TabIndex = 50;
            this.cldIPV4.Text = "999.999.999.999";
            this.cldIPV4.TextChanged += new System.EventHandler(this.textBox17_TextChanged);
            this.cldIPV4.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.cldIPV4.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // cldIPPrt
            // 
            this.cldIPPrt.BackColor = Color.LightCyan;
            this.cldIPPrt.BorderStyle = BorderStyle.FixedSingle;
            this.cldIPPrt.Location = new Point(427, 27);
            this.cldIPPrt.Name = "cldIPPrt";
            this.cldIPPrt.Size = new Size(51, 23);
            this.cldIPPrt.TabIndex = 60;
            this.cldIPPrt.Text = "9999";
            this.cldIPPrt.TextChanged += new System.EventHandler(this.textBox18_TextChanged);
            this.cldIPPrt.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.cldIPPrt.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbCLIP
            // 
            this.lbCLIP.Location = new Point(8, 28);
            this.lbCLIP.Name = "lbCLIP";
            this.lbCLIP.Size = new Size(135, 20);
            this.lbCLIP.TabIndex = 44;
            this.lbCLIP.Text = "Cloud Server IP:";
            this.lbCLIP.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gbp2_7
            // 
            this.gbp2_7.Controls.Add(this.gwIPV6Px);
            this.gbp2_7.Controls.Add(this.gwGateIPV6);
            this.gbp2_7.Controls.Add(this.lbEGWIP6);
            this.gbp2_7.Controls.Add(this.gwIPV6);
            this.gbp2_7.Controls.Add(this.lbDvIP6);
            this.gbp2_7.Controls.Add(this.gwMacAdr);
            this.gbp2_7.Controls.Add(this.lbMacAdr);
            this.gbp2_7.Controls.Add(this.gwIPGate);
            this.gbp2_7.Controls.Add(this.lbEGWIP);
            this.gbp2_7.Controls.Add(this.lbIPMask);
            this.gbp2_7.Controls.Add(this.gwIPV4);
            this.gbp2_7.Controls.Add(this.lbDvIP);
            this.gbp2_7.Controls.Add(this.gwIPMsk);
            this.gbp2_7.Location = new Point(500, 167);
            this.gbp2_7.Name = "gbp2_7";
            this.gbp2_7.Size = new Size(484, 180);
            this.gbp2_7.TabIndex = 250;
            this.gbp2_7.TabStop = false;
            this.gbp2_7.Text = "Device IP configuration";
            // 
            // gwIPV6Px
            // 
            this.gwIPV6Px.BackColor = Color.LightCyan;
            this.gwIPV6Px.BorderStyle = BorderStyle.FixedSingle;
            this.gwIPV6Px.Location = new Point(427, 117);
            this.gwIPV6Px.Name = "gwIPV6Px";
            this.gwIPV6Px.Size = new Size(51, 23);
            this.gwIPV6Px.TabIndex = 47;
            this.gwIPV6Px.Text = "16";
            this.gwIPV6Px.TextChanged += new System.EventHandler(this.gwIPV6Px_TextChanged);
            this.gwIPV6Px.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.gwIPV6Px.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // gwGateIPV6
            // 
            this.gwGateIPV6.BackColor = Color.LightCyan;
            this.gwGateIPV6.BorderStyle = BorderStyle.FixedSingle;
            this.gwGateIPV6.Location = new Point(149, 147);
            this.gwGateIPV6.Name = "gwGateIPV6";
            this.gwGateIPV6.Size = new Size(272, 23);
            this.gwGateIPV6.TabIndex = 45;
            this.gwGateIPV6.Text = "999.999.999.999";
            this.gwGateIPV6.TextChanged += new System.EventHandler(this.gwGateIPV6_TextChanged);
            this.gwGateIPV6.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.gwGateIPV6.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbEGWIP6
            // 
            this.lbEGWIP6.Location = new Point(8, 148);
            this.lbEGWIP6.Name = "lbEGWIP6";
            this.lbEGWIP6.Size = new Size(135, 20);
            this.lbEGWIP6.TabIndex = 46;
            this.lbEGWIP6.Text = "Net Gateway IPv6:";
            this.lbEGWIP6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gwIPV6
            // 
            this.gwIPV6.BackColor = Color.LightCyan;
            this.gwIPV6.BorderStyle = BorderStyle.FixedSingle;
            this.gwIPV6.Location = new Point(149, 117);
            this.gwIPV6.Name = "gwIPV6";
            this.gwIPV6.Size = new Size(272, 23);
            this.gwIPV6.TabIndex = 43;
            this.gwIPV6.Text = "999.999.999.999";
            this.gwIPV6.TextChanged += new System.EventHandler(this.gwIPV6_TextChanged);
            this.gwIPV6.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.gwIPV6.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbDvIP6
            // 
            this.lbDvIP6.Location = new Point(8, 118);
            this.lbDvIP6.Name = "lbDvIP6";
            this.lbDvIP6.Size = new Size(135, 20);
            this.lbDvIP6.TabIndex = 44;
            this.lbDvIP6.Text = "Device IPv6:";
            this.lbDvIP6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gwMacAdr
            // 
            this.gwMacAdr.BackColor = Color.LightCyan;
            this.gwMacAdr.BorderStyle = BorderStyle.FixedSingle;
            this.gwMacAdr.Location = new Point(149, 27);
            this.gwMacAdr.Name = "gwMacAdr";
            this.gwMacAdr.Size = new Size(272, 23);
            this.gwMacAdr.TabIndex = 10;
            this.gwMacAdr.Text = "999.999.999.999";
            this.gwMacAdr.TextChanged += new System.EventHandler(this.textBox16_TextChanged);
            this.gwMacAdr.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.gwMacAdr.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbMacAdr
            // 
            this.lbMacAdr.Location = new Point(8, 28);
            this.lbMacAdr.Name = "lbMacAdr";
            this.lbMacAdr.Size = new Size(135, 20);
            this.lbMacAdr.TabIndex = 42;
            this.lbMacAdr.Text = "Mac Address:";
            this.lbMacAdr.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gwIPGate
            // 
            this.gwIPGate.BackColor = Color.LightCyan;
            this.gwIPGate.BorderStyle = BorderStyle.FixedSingle;
            this.gwIPGate.Location = new Point(149, 87);
            this.gwIPGate.Name = "gwIPGate";
            this.gwIPGate.Size = new Size(110, 23);
            this.gwIPGate.TabIndex = 40;
            this.gwIPGate.Text = "999.999.999.999";
            this.gwIPGate.TextChanged += new System.EventHandler(this.textBox15_TextChanged);
            this.gwIPGate.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.gwIPGate.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbEGWIP
            // 
            this.lbEGWIP.Location = new Point(8, 88);
            this.lbEGWIP.Name = "lbEGWIP";
            this.lbEGWIP.Size = new Size(135, 20);
            this.lbEGWIP.TabIndex = 40;
            this.lbEGWIP.Text = "Net Gateway IPv4:";
            this.lbEGWIP.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbIPMask
            // 
            this.lbIPMask.Location = new Point(265, 60);
            this.lbIPMask.Name = "lbIPMask";
            this.lbIPMask.Size = new Size(79, 20);
            this.lbIPMask.TabIndex = 38;
            this.lbIPMask.Text = "Mask:";
            this.lbIPMask.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gwIPV4
            // 
            this.gwIPV4.BackColor = Color.LightCyan;
            this.gwIPV4.BorderStyle = BorderStyle.FixedSingle;
            this.gwIPV4.Location = new Point(149, 57);
            this.gwIPV4.Name = "gwIPV4";
            this.gwIPV4.Size = new Size(110, 23);
            this.gwIPV4.TabIndex = 20;
            this.gwIPV4.Text = "999.999.999.999";
            this.gwIPV4.TextChanged += new System.EventHandler(this.textBox9_TextChanged);
            this.gwIPV4.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.gwIPV4.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbDvIP
            // 
            this.lbDvIP.Location = new Point(8, 58);
            this.lbDvIP.Name = "lbDvIP";
            this.lbDvIP.Size = new Size(135, 20);
            this.lbDvIP.TabIndex = 36;
            this.lbDvIP.Text = "Device IPv4:";
            this.lbDvIP.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gwIPMsk
            // 
            this.gwIPMsk.BackColor = Color.LightCyan;
            this.gwIPMsk.BorderStyle = BorderStyle.FixedSingle;
            this.gwIPMsk.Location = new Point(350, 57);
            this.gwIPMsk.Name = "gwIPMsk";
            this.gwIPMsk.Size = new Size(110, 23);
            this.gwIPMsk.TabIndex = 30;
            this.gwIPMsk.Text = "999.999.999.999";
            this.gwIPMsk.TextChanged += new System.EventHandler(this.textBox10_TextChanged);
            this.gwIPMsk.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.gwIPMsk.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // gbp2_6
            // 
            this.gbp2_6.Controls.Add(this.btnIniDisk);
            this.gbp2_6.Controls.Add(this.btnRBT);
            this.gbp2_6.Controls.Add(this.btnFMUD);
            this.gbp2_6.Location = new Point(500, 669);
            this.gbp2_6.Name = "gbp2_6";
            this.gbp2_6.Size = new Size(484, 107);
            this.gbp2_6.TabIndex = 700;
            this.gbp2_6.TabStop = false;
            this.gbp2_6.Text = "Others";
            // 
            // btnIniDisk
            // 
            this.btnIniDisk.FlatStyle = FlatStyle.Flat;
            this.btnIniDisk.Location = new Point(167, 65);
            this.btnIniDisk.Name = "btnIniDisk";
            this.btnIniDisk.Size = new Size(306, 32);
            this.btnIniDisk.TabIndex = 15;
            this.btnIniDisk.Text = "Initialize Flash Disk";
            this.btnIniDisk.UseVisualStyleBackColor = true;
            this.btnIniDisk.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // btnRBT
            // 
            this.btnRBT.FlatStyle = FlatStyle.Flat;
            this.btnRBT.Location = new Point(11, 27);
            this.btnRBT.Name = "btnRBT";
            this.btnRBT.Size = new Size(150, 32);
            this.btnRBT.TabIndex = 14;
            this.btnRBT.Text = "Reboot";
            this.btnRBT.UseVisualStyleBackColor = true;
            this.btnRBT.Click += new System.EventHandler(this.button4_Click);
            // 
            // gbp2_5
            // 
            this.gbp2_5.Controls.Add(this.cbBusOff);
            this.gbp2_5.Controls.Add(this.cbBusOverHeat);
            this.gbp2_5.Controls.Add(this.daliBsVltg);
            this.gbp2_5.Controls.Add(this.lbDBVlt);
            this.gbp2_5.Controls.Add(this.daliCurTemp);
            this.gbp2_5.Controls.Add(this.lbCurTemp);
            this.gbp2_5.Controls.Add(this.ckERRDWN);
            this.gbp2_5.Controls.Add(this.lbDNBP);
            this.gbp2_5.Controls.Add(this.daliBusOn);
            this.gbp2_5.Controls.Add(this.daliDowTemp);
            this.gbp2_5.Controls.Add(this.lbSTMP);
            this.gbp2_5.Controls.Add(this.daliResTemp);
            this.gbp2_5.Controls.Add(this.lbRSTP);
            this.gbp2_5.Location = new Point(500, 11);
            this.gbp2_5.Name = "gbp2_5";
            this.gbp2_5.Size = new Size(484, 150);
            this.gbp2_5.TabIndex = 600;
            this.gbp2_5.TabStop = false;
            this.gbp2_5.Text = "DALI Bus Control";
            // 
            // cbBusOff
            // 
            this.cbBusOff.EditableColor = Color.LightCyan;
            this.cbBusOff.FocusedColor = Color.Transparent;
            this.cbBusOff.FocusedRingColor = Color.DarkOrange;
            this.cbBusOff.LeftAlight = true;
            this.cbBusOff.Location = new Point(304, 56);
            this.cbBusOff.Name = "cbBusOff";
            this.cbBusOff.ReadOnly = true;
            this.cbBusOff.Size = new Size(152, 24);
            this.cbBusOff.TabIndex = 28;
            this.cbBusOff.Text = "Bus Power Off";
            this.cbBusOff.TickColor = SystemColors.ControlText;
            this.cbBusOff.UseVisualStyleBackColor = true;
            // 
            // cbBusOverHeat
            // 
            this.cbBusOverHeat.EditableColor = Color.LightCyan;
            this.cbBusOverHeat.FocusedColor = Color.Transparent;
            this.cbBusOverHeat.FocusedRingColor = Color.DarkOrange;
            this.cbBusOverHeat.LeftAlight = true;
            this.cbBusOverHeat.Location = new Point(149, 56);
            this.cbBusOverHeat.Name = "cbBusOverHeat";
            this.cbBusOverHeat.ReadOnly = true;
            this.cbBusOverHeat.Size = new Size(145, 24);
            this.cbBusOverHeat.TabIndex = 27;
            this.cbBusOverHeat.Text = "Over Heated";
            this.cbBusOverHeat.TickColor = SystemColors.ControlText;
            this.cbBusOverHeat.UseVisualStyleBackColor = true;
            // 
            // daliBsVltg
            // 
            this.daliBsVltg.BackColor = SystemColors.Window;
            this.daliBsVltg.BorderStyle = BorderStyle.FixedSingle;
            this.daliBsVltg.Location = new Point(376, 117);
            this.daliBsVltg.Name = "daliBsVltg";
            this.daliBsVltg.ReadOnly = true;
            this.daliBsVltg.Size = new Size(80, 23);
            this.daliBsVltg.TabIndex = 25;
            // 
            // lbDBVlt
            // 
            this.lbDBVlt.Location = new Point(235, 118);
            this.lbDBVlt.Name = "lbDBVlt";
            this.lbDBVlt.Size = new Size(135, 20);
            this.lbDBVlt.TabIndex = 26;
            this.lbDBVlt.Text = "Voltage:";
            this.lbDBVlt.TextAlign = ContentAlignment.MiddleRight;
            // 
            // daliCurTemp
            // 
            this.daliCurTemp.BackColor = SystemColors.Window;
            this.daliCurTemp.BorderStyle = BorderStyle.FixedSingle;
            this.daliCurTemp.Location = new Point(149, 117);
            this.daliCurTemp.Name = "daliCurTemp";
            this.daliCurTemp.ReadOnly = true;
            this.daliCurTemp.Size = new Size(80, 23);
            this.daliCurTemp.TabIndex = 5;
            // 
            // lbCurTemp
            // 
            this.lbCurTemp.Location = new Point(8, 118);
            this.lbCurTemp.Name = "lbCurTemp";
            this.lbCurTemp.Size = new Size(135, 20);
            this.lbCurTemp.TabIndex = 22;
            this.lbCurTemp.Text = "Current Temp.:";
            this.lbCurTemp.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ckERRDWN
            // 
            this.ckERRDWN.EditableColor = Color.LightCyan;
            this.ckERRDWN.FocusedColor = Color.Transparent;
            this.ckERRDWN.FocusedRingColor = Color.DarkOrange;
            this.ckERRDWN.LeftAlight = true;
            this.ckERRDWN.Location = new Point(304, 26);
            this.ckERRDWN.Name = "ckERRDWN";
            this.ckERRDWN.ReadOnly = true;
            this.ckERRDWN.Size = new Size(152, 24);
            this.ckERRDWN.TabIndex = 2;
            this.ckERRDWN.Text = "Error Down";
            this.ckERRDWN.TickColor = SystemColors.ControlText;
            this.ckERRDWN.UseVisualStyleBackColor = true;
            // 
            // lbDNBP
            // 
            this.lbDNBP.Location = new Point(8, 28);
            this.lbDNBP.Name = "lbDNBP";
            this.lbDNBP.Size = new Size(135, 20);
            this.lbDNBP.TabIndex = 19;
            this.lbDNBP.Text = "DALI Bus Power:";
            this.lbDNBP.TextAlign = ContentAlignment.MiddleRight;
            // 
            // daliBusOn
            // 
            this.daliBusOn.EditableColor = Color.LightCyan;
            this.daliBusOn.FocusedColor = Color.Transparent;
            this.daliBusOn.FocusedRingColor = Color.DarkOrange;
            this.daliBusOn.LeftAlight = true;
            this.daliBusOn.Location = new Point(149, 26);
            this.daliBusOn.Name = "daliBusOn";
            this.daliBusOn.ReadOnly = false;
            this.daliBusOn.Size = new Size(145, 24);
            this.daliBusOn.TabIndex = 1;
            this.daliBusOn.Text = "Active";
            this.daliBusOn.TickColor = SystemColors.ControlText;
            this.daliBusOn.UseVisualStyleBackColor = true;
            this.daliBusOn.CheckedChanged += new System.EventHandler(this.daliBusOn_CheckedChanged);
            // 
            // daliDowTemp
            // 
            this.daliDowTemp.BackColor = Color.LightCyan;
            this.daliDowTemp.BorderStyle = BorderStyle.FixedSingle;
            this.daliDowTemp.Location = new Point(376, 88);
            this.daliDowTemp.Name = "daliDowTemp";
            this.daliDowTemp.Size = new Size(80, 23);
            this.daliDowTemp.TabIndex = 4;
            this.daliDowTemp.TextChanged += new System.EventHandler(this.daliDowTemp_TextChanged);
            this.daliDowTemp.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.daliDowTemp.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbSTMP
            // 
            this.lbSTMP.Location = new Point(235, 89);
            this.lbSTMP.Name = "lbSTMP";
            this.lbSTMP.Size = new Size(135, 20);
            this.lbSTMP.TabIndex = 10;
            this.lbSTMP.Text = "Shutdown Temp.:";
            this.lbSTMP.TextAlign = ContentAlignment.MiddleRight;
            // 
            // daliResTemp
            // 
            this.daliResTemp.BackColor = Color.LightCyan;
            this.daliResTemp.BorderStyle = BorderStyle.FixedSingle;
            this.daliResTemp.Location = new Point(149, 87);
            this.daliResTemp.Name = "daliResTemp";
            this.daliResTemp.Size = new Size(80, 23);
            this.daliResTemp.TabIndex = 3;
            this.daliResTemp.TextChanged += new System.EventHandler(this.daliResTemp_TextChanged);
            this.daliResTemp.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.daliResTemp.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbRSTP
            // 
            this.lbRSTP.Location = new Point(8, 88);
            this.lbRSTP.Name = "lbRSTP";
            this.lbRSTP.Size = new Size(135, 20);
            this.lbRSTP.TabIndex = 8;
            this.lbRSTP.Text = "Restore Temp.:";
            this.lbRSTP.TextAlign = ContentAlignment.MiddleRight;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // daQuieMdOn
            // 
            this.daQuieMdOn.EditableColor = Color.LightCyan;
            this.daQuieMdOn.FocusedColor = Color.Transparent;
            this.daQuieMdOn.FocusedRingColor = Color.DarkOrange;
            this.daQuieMdOn.LeftAlight = true;
            this.daQuieMdOn.Location = new Point(149, 116);
            this.daQuieMdOn.Name = "daQuieMdOn";
            this.daQuieMdOn.ReadOnly = false;
            this.daQuieMdOn.Size = new Size(307, 24);
            this.daQuieMdOn.TabIndex = 25;
            this.daQuieMdOn.Text = "Mute On (Quiescent Mode On)";
            this.daQuieMdOn.TickColor = SystemColors.ControlText;
            this.daQuieMdOn.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new Point(8, 88);
            this.label1.Name = "label1";
            this.label1.Size = new Size(135, 20);
            this.label1.TabIndex = 24;
            this.label1.Text = "DALI Controller:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // daAppCtrlOn
            // 
            this.daAppCtrlOn.EditableColor = Color.LightCyan;
            this.daAppCtrlOn.FocusedColor = Color.Transparent;
            this.daAppCtrlOn.FocusedRingColor = Color.DarkOrange;
            this.daAppCtrlOn.LeftAlight = true;
            this.daAppCtrlOn.Location = new Point(149, 86);
            this.daAppCtrlOn.Name = "daAppCtrlOn";
            this.daAppCtrlOn.ReadOnly = false;
            this.daAppCtrlOn.Size = new Size(307, 24);
            this.daAppCtrlOn.TabIndex = 23;
            this.daAppCtrlOn.Text = "Application Controller Active";
            this.daAppCtrlOn.TickColor = SystemColors.ControlText;
            this.daAppCtrlOn.UseVisualStyleBackColor = true;
            // 
            // LORBETOR4SmpIPGatewayOptions
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new Font("Microsoft JhengHei", 9F);
            this.Name = "LORBETOR4SmpIPGatewayOptions";
            this.Size = new Size(1038, 710);
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_1.PerformLayout();
            this.gbp2_2.ResumeLayout(false);
            this.gbp2_2.PerformLayout();
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_3.PerformLayout();
            this.gbp2_4.ResumeLayout(false);
            this.gbp2_4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbp2_8.ResumeLayout(false);
            this.gbp2_8.PerformLayout();
            this.gbp2_9.ResumeLayout(false);
            this.gbp2_9.PerformLayout();
            this.gbp2_7.ResumeLayout(false);
            this.gbp2_7.PerformLayout();
            this.gbp2_6.ResumeLayout(false);
            this.gbp2_5.ResumeLayout(false);
            this.gbp2_5.PerformLayout();
            this.ResumeLayout(false);
        }

        protected GroupBox gbp2_1;
        private Button btnTSCN;
        private Button btnCNCN;
        private Label lbCNN;
        protected GroupBox gbp2_2;
        private Button btnFMUD;
        private Label lbDVNM;
        private Label lbDVID;
        private Button btnSYCK;
        private Label lbDVCLK;
        private Label lbVER;
        protected GroupBox gbp2_3;
        protected AGCheckBox threadPaused;
        protected TextBox textBox6;
        private Label lbTLVR;
        protected TextBox textBox5;
        private Label lbMXT;
        protected TextBox textBox4;
        protected TextBox textBox3;
        protected TextBox textBox2;
        protected TextBox textBox1;
        private Label lbMCCI;
        private Label lbCDS;
        private Label lbMRA;
        private Label lbMNA;
        protected GroupBox gbp2_4;
        private Label lbTHEXE;
        private Panel panel2;
        private Button btnDWN;
        private Panel panel1;
        protected TextBox textbox13;
        protected TextBox textbox12;
        protected TextBox textbox14;
        protected TextBox textbox11;
        private Label lbSGIN;
        protected AGCheckBox signinReq;
        protected AGCheckBox stOffline;
        private Label lbCSTT;
        protected AGCheckBox stConnected;
        protected TextBox cnnTxt;
        private Button btnRCLK;
        private Button btnCNPSW;
        protected GroupBox gbp2_5;
        private Label lbDNBP;
        protected AGCheckBox daliBusOn;
        protected TextBox daliDowTemp;
        private Label lbSTMP;
        protected TextBox daliResTemp;
        private Label lbRSTP;
        private Label lbGRID;
        private AGCheckBox grEnabled;
        protected TextBox textBox7;
        private Label lbPSW;
        private AGCheckBox ckSHW;
        private AGCheckBox ckFNON;
        protected AGCheckBox ckERRDWN;
        protected GroupBox gbp2_6;
        private Button btnRBT;
        private Button btnAPCN;
        protected TextBox daliCurTemp;
        private Label lbCurTemp;
        private AGCheckBox grSendEvts;
        private GroupBox gbp2_7;
        private TextBox cldIPV4;
        private Label lbCLIP;
        private TextBox cldIPPrt;
        private TextBox gwMacAdr;
        private Label lbMacAdr;
        private TextBox gwIPGate;
        private Label lbEGWIP;
        private Label lbIPMask;
        private TextBox gwIPV4;
        private Label lbDvIP;
        private TextBox gwIPMsk;
        private TextBox grdChnlID;
        private Label lbGRIDID;
        protected Label lbTzMnt;
        protected TextBox gwTimeZone;
        protected Label lbTmZe;
        public Timer timer1;
        protected TextBox daliBsVltg;
        private Label lbDBVlt;
        private GroupBox gbp2_9;
        private TextBox gwIPV6Px;
        private TextBox gwGateIPV6;
        private Label lbEGWIP6;
        private TextBox gwIPV6;
        private Label lbDvIP6;
        protected AGCheckBox cbBusOverHeat;
        private AGCheckBox cbBusOff;
        private Button btnIniDisk;
        private TextBox mqttIP;
        private TextBox mqttPrt;
        private Label lbMQTTIP;
        private TextBox dalipIP;
        private TextBox dalipPrt;
        private Label lbDALIPIP;
        protected AGRadioButton cnnNAT;
        protected AGRadioButton cnnCloud;
        protected AGRadioButton cnnLocal;
        protected Label lbCNTYPE;
        private TextBox natPrt;
        private TextBox natIP;
        private Label lbNATIP;
        private GroupBox gbp2_8;
        private TextBox grdMaxChnl;
        private Label lbGRIDMax;
        private Button btnLnkGRIDs;
        private TextBox grGrpKey;
        private Label lbGRIDGrp;
        private AGCheckBox daQuieMdOn;
        private Label label1;
        private AGCheckBox daAppCtrlOn;
    }
}
