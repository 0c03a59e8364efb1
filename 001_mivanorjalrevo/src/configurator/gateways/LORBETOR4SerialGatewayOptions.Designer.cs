using mivanor.jalrevo.configurator.util;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.gateways {

    partial class LORBETOR4SerialGatewayOptions {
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
            this.panel1 = new Panel();
            this.gbp2_6 = new GroupBox();
            this.btnIniDisk = new Button();
            this.btnRBT = new Button();
            this.gbp2_5 = new GroupBox();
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
            this.gbp2_1.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.gbp2_4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbp2_6.SuspendLayout();
            this.gbp2_5.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbp2_1
            // 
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
            // panel1
            // 
            this.panel1.AutoScroll = true;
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
            // LORBETOR4SerialGatewayOptions
            // 
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "LORBETOR4SerialGatewayOptions";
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
            this.gbp2_6.ResumeLayout(false);
            this.gbp2_5.ResumeLayout(false);
            this.gbp2_5.PerformLayout();
            this.ResumeLayout(false);
        }

        private GroupBox gbp2_1;
        private Button btnTSCN;
        private Button btnCNCN;
        private Label lbCNN;
        private GroupBox gbp2_2;
        private Button btnFMUD;
        private Label lbDVNM;
        private Label lbDVID;
        private Button btnSYCK;
        private Label lbDVCLK;
        private Label lbVER;
        private GroupBox gbp2_3;
        private AGCheckBox threadPaused;
        private TextBox textBox6;
        private Label lbTLVR;
        private TextBox textBox5;
        private Label lbMXT;
        private TextBox textBox4;
        private TextBox textBox3;
        private TextBox textBox2;
        private TextBox textBox1;
        private Label lbMCCI;
        private Label lbCDS;
        private Label lbMRA;
        private Label lbMNA;
        private GroupBox gbp2_4;
        private Label lbTHEXE;
        private Panel panel2;
        private Button btnDWN;
        private Panel panel1;
        private TextBox textbox13;
        private TextBox textbox12;
        private TextBox textbox14;
        private TextBox textbox11;
        private Label lbSGIN;
        private AGCheckBox signinReq;
        private AGCheckBox stOffline;
        private Label lbCSTT;
        private AGCheckBox stConnected;
        private TextBox cnnTxt;
        private Button btnRCLK;
        private Button btnCNPSW;
        private GroupBox gbp2_5;
        private Label lbDNBP;
        private AGCheckBox daliBusOn;
        private TextBox daliDowTemp;
        private Label lbSTMP;
        private TextBox daliResTemp;
        private Label lbRSTP;
        private TextBox textBox7;
        private Label lbPSW;
        private AGCheckBox ckSHW;
        private AGCheckBox ckERRDWN;
        private GroupBox gbp2_6;
        private Button btnRBT;
        private Button btnAPCN;
        private TextBox daliCurTemp;
        private Label lbCurTemp;
        public Timer timer1;
        private TextBox daliBsVltg;
        private Label lbDBVlt;
        private AGCheckBox cbBusOverHeat;
        private Button btnIniDisk;
    }
}
