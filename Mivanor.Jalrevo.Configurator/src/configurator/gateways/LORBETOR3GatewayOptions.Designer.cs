namespace mivanor.jalrevo.configurator.gateways
{
    partial class LORBETOR3GatewayOptions
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pageControls = new System.Windows.Forms.TabControl();
            this.tbSVINF = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.gbp1_4 = new System.Windows.Forms.GroupBox();
            this.lbCFNo = new System.Windows.Forms.Label();
            this.svrSNO = new System.Windows.Forms.TextBox();
            this.svrCNO = new System.Windows.Forms.TextBox();
            this.lbSTNo = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button23 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.lbSVTME = new System.Windows.Forms.Label();
            this.svrTime = new System.Windows.Forms.TextBox();
            this.btnRE1 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.btnRE2 = new System.Windows.Forms.Button();
            this.btnSNT = new System.Windows.Forms.Button();
            this.gbp1_3 = new System.Windows.Forms.GroupBox();
            this.lbCMP = new System.Windows.Forms.Label();
            this.svrCompany = new System.Windows.Forms.TextBox();
            this.svrUUID = new System.Windows.Forms.TextBox();
            this.svrURL = new System.Windows.Forms.TextBox();
            this.svrProtocol = new System.Windows.Forms.TextBox();
            this.svrModel = new System.Windows.Forms.TextBox();
            this.ver1 = new System.Windows.Forms.TextBox();
            this.svrCHNLs = new System.Windows.Forms.TextBox();
            this.lbDCNL = new System.Windows.Forms.Label();
            this.lbFMV = new System.Windows.Forms.Label();
            this.lbMDL = new System.Windows.Forms.Label();
            this.ver2 = new System.Windows.Forms.TextBox();
            this.lbHWV = new System.Windows.Forms.Label();
            this.lbPTLV = new System.Windows.Forms.Label();
            this.svrMac = new System.Windows.Forms.TextBox();
            this.lbMCADR = new System.Windows.Forms.Label();
            this.lbDVID = new System.Windows.Forms.Label();
            this.lbWBL = new System.Windows.Forms.Label();
            this.gbp1_2 = new System.Windows.Forms.GroupBox();
            this.cnnNAT = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.ckSHWN = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.btnTSTC = new System.Windows.Forms.Button();
            this.cnnCloud = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.cnnLocal = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.lbCNTYPE = new System.Windows.Forms.Label();
            this.lbUNM = new System.Windows.Forms.Label();
            this.lbPSW = new System.Windows.Forms.Label();
            this.usrPass = new System.Windows.Forms.TextBox();
            this.usrName = new System.Windows.Forms.TextBox();
            this.lbSVIP = new System.Windows.Forms.Label();
            this.svrPort = new System.Windows.Forms.TextBox();
            this.svrIP = new System.Windows.Forms.TextBox();
            this.lbSPRT = new System.Windows.Forms.Label();
            this.gbp1_1 = new System.Windows.Forms.GroupBox();
            this.lbSName = new System.Windows.Forms.Label();
            this.lbHName = new System.Windows.Forms.Label();
            this.btnUPNM = new System.Windows.Forms.Button();
            this.svrHost = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.svrInstance = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnENDMSG1 = new System.Windows.Forms.Button();
            this.btnDWN1 = new System.Windows.Forms.Button();
            this.tbSVPPM = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gbp2_6p = new System.Windows.Forms.GroupBox();
            this.cbDisChnD = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.cbDisChnC = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.cbDisChnB = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.lbBsPwr = new System.Windows.Forms.Label();
            this.cbDisChnA = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.gbp2_3 = new System.Windows.Forms.GroupBox();
            this.sNATPORT = new System.Windows.Forms.TextBox();
            this.lbNTIP = new System.Windows.Forms.Label();
            this.lbNTPRT = new System.Windows.Forms.Label();
            this.sNATIP = new System.Windows.Forms.TextBox();
            this.gbp2_7 = new System.Windows.Forms.GroupBox();
            this.gbp2_7b = new System.Windows.Forms.GroupBox();
            this.btnUFNGF = new System.Windows.Forms.Button();
            this.btnDNCNF = new System.Windows.Forms.Button();
            this.lbTTF = new System.Windows.Forms.Label();
            this.diskMaxFile = new System.Windows.Forms.TextBox();
            this.lbMFSZ = new System.Windows.Forms.Label();
            this.diskSpace = new System.Windows.Forms.TextBox();
            this.diskMaxFileSize = new System.Windows.Forms.TextBox();
            this.lbSSZE = new System.Windows.Forms.Label();
            this.gbp2_4 = new System.Windows.Forms.GroupBox();
            this.lbDIPNT = new System.Windows.Forms.Label();
            this.dhcpUSE = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dhcpMK = new System.Windows.Forms.TextBox();
            this.dhcpGP = new System.Windows.Forms.TextBox();
            this.lbDVMSK = new System.Windows.Forms.Label();
            this.lbDVIP = new System.Windows.Forms.Label();
            this.lbDVGIP = new System.Windows.Forms.Label();
            this.dhcpIP = new System.Windows.Forms.TextBox();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.lbTMGT = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lbTSS = new System.Windows.Forms.Label();
            this.tmrIP = new System.Windows.Forms.ComboBox();
            this.lbTSIP = new System.Windows.Forms.Label();
            this.lbTSPRT = new System.Windows.Forms.Label();
            this.tmrPort = new System.Windows.Forms.TextBox();
            this.lbTZN = new System.Windows.Forms.Label();
            this.tmrZone = new System.Windows.Forms.TextBox();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.cloudIP = new System.Windows.Forms.ComboBox();
            this.cloudIDCRC = new System.Windows.Forms.TextBox();
            this.cloudSID = new System.Windows.Forms.TextBox();
            this.lbCSIP = new System.Windows.Forms.Label();
            this.lbCSID = new System.Windows.Forms.Label();
            this.lbCSPRT = new System.Windows.Forms.Label();
            this.cloudPort = new System.Windows.Forms.TextBox();
            this.gbp2_6 = new System.Windows.Forms.GroupBox();
            this.fanRunning = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.lbFON = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.lbFOFF = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.lbOHAT = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.lbRCAT = new System.Windows.Forms.Label();
            this.dalichnl4 = new System.Windows.Forms.TextBox();
            this.dalichnl3 = new System.Windows.Forms.TextBox();
            this.dalichnl2 = new System.Windows.Forms.TextBox();
            this.lbCNSTS = new System.Windows.Forms.Label();
            this.dalichnl1 = new System.Windows.Forms.TextBox();
            this.gbp2_5 = new System.Windows.Forms.GroupBox();
            this.sSecSplTCP = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.lbMBMS = new System.Windows.Forms.Label();
            this.modbusdelay = new System.Windows.Forms.TextBox();
            this.lbMBDL = new System.Windows.Forms.Label();
            this.sSecModbus = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.sSecSensitive = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.sSecUpdate = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.sSecRoot = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.sSecDis = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.sSecPlain = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.sSecInternet = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnRFMT = new System.Windows.Forms.Button();
            this.btnENDMSG2 = new System.Windows.Forms.Button();
            this.btnDWN2 = new System.Windows.Forms.Button();
            this.btnUPL2 = new System.Windows.Forms.Button();
            this.tbGRID = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.gbp3_4 = new System.Windows.Forms.GroupBox();
            this.label39 = new System.Windows.Forms.Label();
            this.grSvrKey2 = new System.Windows.Forms.TextBox();
            this.grSvrID = new System.Windows.Forms.TextBox();
            this.lbGRID = new System.Windows.Forms.Label();
            this.lbGRIDK = new System.Windows.Forms.Label();
            this.grSvrKeyAES = new System.Windows.Forms.TextBox();
            this.lbGREK = new System.Windows.Forms.Label();
            this.grSvrKey1 = new System.Windows.Forms.TextBox();
            this.gbp3_1 = new System.Windows.Forms.GroupBox();
            this.grPort = new System.Windows.Forms.TextBox();
            this.grIP = new System.Windows.Forms.TextBox();
            this.lbMCTPRT = new System.Windows.Forms.Label();
            this.lbMCTIP = new System.Windows.Forms.Label();
            this.gbp3_2 = new System.Windows.Forms.GroupBox();
            this.grEnSend = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.grUnsafeOkay = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.grEnRec = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.grEnSTC = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.grEnDALI = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.gbp3_3 = new System.Windows.Forms.GroupBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnUALGW = new System.Windows.Forms.Button();
            this.btnSALL = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.gridSvrs = new mivanor.jalrevo.configurator.util.AGTreeView();
            this.svrlist = new mivanor.jalrevo.configurator.util.AGTreeView();
            this.panel9 = new System.Windows.Forms.Panel();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.btnENDMSG3 = new System.Windows.Forms.Button();
            this.btnDWN3 = new System.Windows.Forms.Button();
            this.btnUPL3 = new System.Windows.Forms.Button();
            this.tbAdv = new System.Windows.Forms.TabPage();
            this.button2 = new System.Windows.Forms.Button();
            this.btnCGUNPW = new System.Windows.Forms.Button();
            this.btnRBT = new System.Windows.Forms.Button();
            this.btnUPFMWV = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.pageControls.SuspendLayout();
            this.tbSVINF.SuspendLayout();
            this.panel4.SuspendLayout();
            this.gbp1_4.SuspendLayout();
            this.gbp1_3.SuspendLayout();
            this.gbp1_2.SuspendLayout();
            this.gbp1_1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tbSVPPM.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gbp2_6p.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.gbp2_7.SuspendLayout();
            this.gbp2_7b.SuspendLayout();
            this.gbp2_4.SuspendLayout();
            this.gbp2_1.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            this.gbp2_6.SuspendLayout();
            this.gbp2_5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tbGRID.SuspendLayout();
            this.panel8.SuspendLayout();
            this.gbp3_4.SuspendLayout();
            this.gbp3_1.SuspendLayout();
            this.gbp3_2.SuspendLayout();
            this.gbp3_3.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tbAdv.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageControls
            // 
            this.pageControls.Controls.Add(this.tbSVINF);
            this.pageControls.Controls.Add(this.tbSVPPM);
            this.pageControls.Controls.Add(this.tbGRID);
            this.pageControls.Controls.Add(this.tbAdv);
            this.pageControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageControls.ItemSize = new System.Drawing.Size(153, 24);
            this.pageControls.Location = new System.Drawing.Point(0, 0);
            this.pageControls.Name = "pageControls";
            this.pageControls.Padding = new System.Drawing.Point(0, 0);
            this.pageControls.SelectedIndex = 0;
            this.pageControls.Size = new System.Drawing.Size(768, 590);
            this.pageControls.TabIndex = 1;
            this.pageControls.SelectedIndexChanged += new System.EventHandler(this.tabControl1_TabIndexChanged);
            // 
            // tbSVINF
            // 
            this.tbSVINF.AutoScroll = true;
            this.tbSVINF.BackColor = System.Drawing.SystemColors.Window;
            this.tbSVINF.Controls.Add(this.panel4);
            this.tbSVINF.Controls.Add(this.panel5);
            this.tbSVINF.Location = new System.Drawing.Point(4, 28);
            this.tbSVINF.Name = "tbSVINF";
            this.tbSVINF.Size = new System.Drawing.Size(760, 558);
            this.tbSVINF.TabIndex = 0;
            this.tbSVINF.Text = "Server Information";
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.SystemColors.Window;
            this.panel4.Controls.Add(this.gbp1_4);
            this.panel4.Controls.Add(this.gbp1_3);
            this.panel4.Controls.Add(this.gbp1_2);
            this.panel4.Controls.Add(this.gbp1_1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(760, 516);
            this.panel4.TabIndex = 54;
            // 
            // gbp1_4
            // 
            this.gbp1_4.Controls.Add(this.lbCFNo);
            this.gbp1_4.Controls.Add(this.svrSNO);
            this.gbp1_4.Controls.Add(this.svrCNO);
            this.gbp1_4.Controls.Add(this.lbSTNo);
            this.gbp1_4.Controls.Add(this.button1);
            this.gbp1_4.Controls.Add(this.button23);
            this.gbp1_4.Controls.Add(this.button21);
            this.gbp1_4.Controls.Add(this.lbSVTME);
            this.gbp1_4.Controls.Add(this.svrTime);
            this.gbp1_4.Controls.Add(this.btnRE1);
            this.gbp1_4.Controls.Add(this.button20);
            this.gbp1_4.Controls.Add(this.btnRE2);
            this.gbp1_4.Controls.Add(this.btnSNT);
            this.gbp1_4.Location = new System.Drawing.Point(512, 338);
            this.gbp1_4.Name = "gbp1_4";
            this.gbp1_4.Size = new System.Drawing.Size(484, 146);
            this.gbp1_4.TabIndex = 400;
            this.gbp1_4.TabStop = false;
            this.gbp1_4.Text = "Others";
            // 
            // lbCFNo
            // 
            this.lbCFNo.Location = new System.Drawing.Point(10, 28);
            this.lbCFNo.Name = "lbCFNo";
            this.lbCFNo.Size = new System.Drawing.Size(104, 16);
            this.lbCFNo.TabIndex = 19;
            this.lbCFNo.Text = "Configure No.:";
            this.lbCFNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // svrSNO
            // 
            this.svrSNO.BackColor = System.Drawing.SystemColors.Window;
            this.svrSNO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.svrSNO.Location = new System.Drawing.Point(120, 53);
            this.svrSNO.Name = "svrSNO";
            this.svrSNO.ReadOnly = true;
            this.svrSNO.Size = new System.Drawing.Size(250, 23);
            this.svrSNO.TabIndex = 20;
            // 
            // svrCNO
            // 
            this.svrCNO.BackColor = System.Drawing.SystemColors.Window;
            this.svrCNO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.svrCNO.Location = new System.Drawing.Point(120, 23);
            this.svrCNO.Name = "svrCNO";
            this.svrCNO.ReadOnly = true;
            this.svrCNO.Size = new System.Drawing.Size(250, 23);
            this.svrCNO.TabIndex = 10;
            // 
            // lbSTNo
            // 
            this.lbSTNo.Location = new System.Drawing.Point(10, 58);
            this.lbSTNo.Name = "lbSTNo";
            this.lbSTNo.Size = new System.Drawing.Size(104, 16);
            this.lbSTNo.TabIndex = 20;
            this.lbSTNo.Text = "Status No.:";
            this.lbSTNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(389, 110);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(37, 28);
            this.button1.TabIndex = 43;
            this.button1.TabStop = false;
            this.button1.Text = "R";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // button23
            // 
            this.button23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button23.Location = new System.Drawing.Point(307, 110);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(37, 28);
            this.button23.TabIndex = 41;
            this.button23.TabStop = false;
            this.button23.Text = "+1";
            this.button23.UseVisualStyleBackColor = true;
            this.button23.Visible = false;
            // 
            // button21
            // 
            this.button21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button21.Location = new System.Drawing.Point(350, 110);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(37, 28);
            this.button21.TabIndex = 42;
            this.button21.TabStop = false;
            this.button21.Text = "-";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Visible = false;
            // 
            // lbSVTME
            // 
            this.lbSVTME.Location = new System.Drawing.Point(10, 88);
            this.lbSVTME.Name = "lbSVTME";
            this.lbSVTME.Size = new System.Drawing.Size(104, 16);
            this.lbSVTME.TabIndex = 49;
            this.lbSVTME.Text = "Server Time:";
            this.lbSVTME.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // svrTime
            // 
            this.svrTime.BackColor = System.Drawing.SystemColors.Window;
            this.svrTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.svrTime.Location = new System.Drawing.Point(120, 83);
            this.svrTime.Name = "svrTime";
            this.svrTime.ReadOnly = true;
            this.svrTime.Size = new System.Drawing.Size(250, 23);
            this.svrTime.TabIndex = 30;
            // 
            // btnRE1
            // 
            this.btnRE1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRE1.Location = new System.Drawing.Point(376, 19);
            this.btnRE1.Name = "btnRE1";
            this.btnRE1.Size = new System.Drawing.Size(86, 28);
            this.btnRE1.TabIndex = 11;
            this.btnRE1.TabStop = false;
            this.btnRE1.Text = "Renew";
            this.btnRE1.UseVisualStyleBackColor = true;
            this.btnRE1.Click += new System.EventHandler(this.button4_Click);
            // 
            // button20
            // 
            this.button20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button20.Location = new System.Drawing.Point(268, 110);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(37, 28);
            this.button20.TabIndex = 40;
            this.button20.TabStop = false;
            this.button20.Text = "+H";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Visible = false;
            // 
            // btnRE2
            // 
            this.btnRE2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRE2.Location = new System.Drawing.Point(376, 49);
            this.btnRE2.Name = "btnRE2";
            this.btnRE2.Size = new System.Drawing.Size(86, 28);
            this.btnRE2.TabIndex = 21;
            this.btnRE2.TabStop = false;
            this.btnRE2.Text = "Renew";
            this.btnRE2.UseVisualStyleBackColor = true;
            this.btnRE2.Click += new System.EventHandler(this.button10_Click);
            // 
            // btnSNT
            // 
            this.btnSNT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSNT.Location = new System.Drawing.Point(376, 79);
            this.btnSNT.Name = "btnSNT";
            this.btnSNT.Size = new System.Drawing.Size(86, 28);
            this.btnSNT.TabIndex = 31;
            this.btnSNT.TabStop = false;
            this.btnSNT.Text = "Sync Time";
            this.btnSNT.UseVisualStyleBackColor = true;
            this.btnSNT.Click += new System.EventHandler(this.button14_Click);
            // 
            // gbp1_3
            // 
            this.gbp1_3.Controls.Add(this.lbCMP);
            this.gbp1_3.Controls.Add(this.svrCompany);
            this.gbp1_3.Controls.Add(this.svrUUID);
            this.gbp1_3.Controls.Add(this.svrURL);
            this.gbp1_3.Controls.Add(this.svrProtocol);
            this.gbp1_3.Controls.Add(this.svrModel);
            this.gbp1_3.Controls.Add(this.ver1);
            this.gbp1_3.Controls.Add(this.svrCHNLs);
            this.gbp1_3.Controls.Add(this.lbDCNL);
            this.gbp1_3.Controls.Add(this.lbFMV);
            this.gbp1_3.Controls.Add(this.lbMDL);
            this.gbp1_3.Controls.Add(this.ver2);
            this.gbp1_3.Controls.Add(this.lbHWV);
            this.gbp1_3.Controls.Add(this.lbPTLV);
            this.gbp1_3.Controls.Add(this.svrMac);
            this.gbp1_3.Controls.Add(this.lbMCADR);
            this.gbp1_3.Controls.Add(this.lbDVID);
            this.gbp1_3.Controls.Add(this.lbWBL);
            this.gbp1_3.Location = new System.Drawing.Point(512, 15);
            this.gbp1_3.Name = "gbp1_3";
            this.gbp1_3.Size = new System.Drawing.Size(484, 297);
            this.gbp1_3.TabIndex = 300;
            this.gbp1_3.TabStop = false;
            this.gbp1_3.Text = "Server Names";
            // 
            // lbCMP
            // 
            this.lbCMP.Location = new System.Drawing.Point(10, 28);
            this.lbCMP.Name = "lbCMP";
            this.lbCMP.Size = new System.Drawing.Size(104, 16);
            this.lbCMP.TabIndex = 17;
            this.lbCMP.Text = "Company: ";
            this.lbCMP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // svrCompany
            // 
            this.svrCompany.BackColor = System.Drawing.SystemColors.Window;
            this.svrCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.svrCompany.Location = new System.Drawing.Point(120, 24);
            this.svrCompany.Name = "svrCompany";
            this.svrCompany.ReadOnly = true;
            this.svrCompany.Size = new System.Drawing.Size(342, 23);
            this.svrCompany.TabIndex = 10;
            // 
            // svrUUID
            // 
            this.svrUUID.BackColor = System.Drawing.SystemColors.Window;
            this.svrUUID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.svrUUID.Location = new System.Drawing.Point(120, 144);
            this.svrUUID.Name = "svrUUID";
            this.svrUUID.ReadOnly = true;
            this.svrUUID.Size = new System.Drawing.Size(342, 23);
            this.svrUUID.TabIndex = 50;
            // 
            // svrURL
            // 
            this.svrURL.BackColor = System.Drawing.SystemColors.Window;
            this.svrURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.svrURL.Location = new System.Drawing.Point(120, 84);
            this.svrURL.Name = "svrURL";
            this.svrURL.ReadOnly = true;
            this.svrURL.Size = new System.Drawing.Size(342, 23);
            this.svrURL.TabIndex = 30;
            // 
            // svrProtocol
            // 
            this.svrProtocol.BackColor = System.Drawing.SystemColors.Window;
            this.svrProtocol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.svrProtocol.Location = new System.Drawing.Point(120, 114);
            this.svrProtocol.Name = "svrProtocol";
            this.svrProtocol.ReadOnly = true;
            this.svrProtocol.Size = new System.Drawing.Size(342, 23);
            this.svrProtocol.TabIndex = 40;
            // 
            // svrModel
            // 
            this.svrModel.BackColor = System.Drawing.SystemColors.Window;
            this.svrModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.svrModel.Location = new System.Drawing.Point(120, 54);
            this.svrModel.Name = "svrModel";
            this.svrModel.ReadOnly = true;
            this.svrModel.Size = new System.Drawing.Size(342, 23);
            this.svrModel.TabIndex = 20;
            // 
            // ver1
            // 
            this.ver1.BackColor = System.Drawing.SystemColors.Window;
            this.ver1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ver1.Location = new System.Drawing.Point(120, 204);
            this.ver1.Name = "ver1";
            this.ver1.ReadOnly = true;
            this.ver1.Size = new System.Drawing.Size(342, 23);
            this.ver1.TabIndex = 70;
            // 
            // svrCHNLs
            // 
            this.svrCHNLs.BackColor = System.Drawing.SystemColors.Window;
            this.svrCHNLs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.svrCHNLs.Location = new System.Drawing.Point(120, 264);
            this.svrCHNLs.Name = "svrCHNLs";
            this.svrCHNLs.ReadOnly = true;
            this.svrCHNLs.Size = new System.Drawing.Size(342, 23);
            this.svrCHNLs.TabIndex = 90;
            // 
            // lbDCNL
            // 
            this.lbDCNL.Location = new System.Drawing.Point(10, 268);
            this.lbDCNL.Name = "lbDCNL";
            this.lbDCNL.Size = new System.Drawing.Size(104, 16);
            this.lbDCNL.TabIndex = 52;
            this.lbDCNL.Text = "DALI Channels:";
            this.lbDCNL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbFMV
            // 
            this.lbFMV.Location = new System.Drawing.Point(10, 208);
            this.lbFMV.Name = "lbFMV";
            this.lbFMV.Size = new System.Drawing.Size(104, 16);
            this.lbFMV.TabIndex = 41;
            this.lbFMV.Text = "Firmware Ver.:";
            this.lbFMV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMDL
            // 
            this.lbMDL.Location = new System.Drawing.Point(10, 58);
            this.lbMDL.Name = "lbMDL";
            this.lbMDL.Size = new System.Drawing.Size(104, 16);
            this.lbMDL.TabIndex = 14;
            this.lbMDL.Text = "Model: ";
            this.lbMDL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ver2
            // 
            this.ver2.BackColor = System.Drawing.SystemColors.Window;
            this.ver2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ver2.Location = new System.Drawing.Point(120, 234);
            this.ver2.Name = "ver2";
            this.ver2.ReadOnly = true;
            this.ver2.Size = new System.Drawing.Size(342, 23);
            this.ver2.TabIndex = 80;
            // 
            // lbHWV
            // 
            this.lbHWV.Location = new System.Drawing.Point(10, 238);
            this.lbHWV.Name = "lbHWV";
            this.lbHWV.Size = new System.Drawing.Size(104, 16);
            this.lbHWV.TabIndex = 43;
            this.lbHWV.Text = "Hardware Ver.:";
            this.lbHWV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPTLV
            // 
            this.lbPTLV.Location = new System.Drawing.Point(10, 118);
            this.lbPTLV.Name = "lbPTLV";
            this.lbPTLV.Size = new System.Drawing.Size(104, 16);
            this.lbPTLV.TabIndex = 16;
            this.lbPTLV.Text = "Protocol Ver.: ";
            this.lbPTLV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // svrMac
            // 
            this.svrMac.BackColor = System.Drawing.SystemColors.Window;
            this.svrMac.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.svrMac.Location = new System.Drawing.Point(120, 174);
            this.svrMac.Name = "svrMac";
            this.svrMac.ReadOnly = true;
            this.svrMac.Size = new System.Drawing.Size(342, 23);
            this.svrMac.TabIndex = 60;
            // 
            // lbMCADR
            // 
            this.lbMCADR.Location = new System.Drawing.Point(10, 178);
            this.lbMCADR.Name = "lbMCADR";
            this.lbMCADR.Size = new System.Drawing.Size(104, 16);
            this.lbMCADR.TabIndex = 45;
            this.lbMCADR.Text = "Mac Address:";
            this.lbMCADR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDVID
            // 
            this.lbDVID.Location = new System.Drawing.Point(10, 148);
            this.lbDVID.Name = "lbDVID";
            this.lbDVID.Size = new System.Drawing.Size(104, 16);
            this.lbDVID.TabIndex = 21;
            this.lbDVID.Text = "Device ID:";
            this.lbDVID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbWBL
            // 
            this.lbWBL.Location = new System.Drawing.Point(10, 88);
            this.lbWBL.Name = "lbWBL";
            this.lbWBL.Size = new System.Drawing.Size(104, 16);
            this.lbWBL.TabIndex = 18;
            this.lbWBL.Text = "Website: ";
            this.lbWBL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbp1_2
            // 
            this.gbp1_2.Controls.Add(this.cnnNAT);
            this.gbp1_2.Controls.Add(this.ckSHWN);
            this.gbp1_2.Controls.Add(this.btnTSTC);
            this.gbp1_2.Controls.Add(this.cnnCloud);
            this.gbp1_2.Controls.Add(this.cnnLocal);
            this.gbp1_2.Controls.Add(this.lbCNTYPE);
            this.gbp1_2.Controls.Add(this.lbUNM);
            this.gbp1_2.Controls.Add(this.lbPSW);
            this.gbp1_2.Controls.Add(this.usrPass);
            this.gbp1_2.Controls.Add(this.usrName);
            this.gbp1_2.Controls.Add(this.lbSVIP);
            this.gbp1_2.Controls.Add(this.svrPort);
            this.gbp1_2.Controls.Add(this.svrIP);
            this.gbp1_2.Controls.Add(this.lbSPRT);
            this.gbp1_2.Location = new System.Drawing.Point(22, 151);
            this.gbp1_2.Name = "gbp1_2";
            this.gbp1_2.Size = new System.Drawing.Size(484, 195);
            this.gbp1_2.TabIndex = 200;
            this.gbp1_2.TabStop = false;
            this.gbp1_2.Text = "Connection";
            // 
            // cnnNAT
            // 
            this.cnnNAT.EditableColor = System.Drawing.Color.LightCyan;
            this.cnnNAT.FocusedColor = System.Drawing.Color.Transparent;
            this.cnnNAT.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.cnnNAT.Location = new System.Drawing.Point(342, 115);
            this.cnnNAT.Name = "cnnNAT";
            this.cnnNAT.ReadOnly = false;
            this.cnnNAT.Size = new System.Drawing.Size(104, 23);
            this.cnnNAT.TabIndex = 8;
            this.cnnNAT.TabStop = true;
            this.cnnNAT.Text = "NAT";
            this.cnnNAT.UseVisualStyleBackColor = true;
            // 
            // ckSHWN
            // 
            this.ckSHWN.EditableColor = System.Drawing.Color.LightCyan;
            this.ckSHWN.FocusedColor = System.Drawing.Color.Transparent;
            this.ckSHWN.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.ckSHWN.LeftAlight = true;
            this.ckSHWN.Location = new System.Drawing.Point(374, 83);
            this.ckSHWN.Name = "ckSHWN";
            this.ckSHWN.ReadOnly = false;
            this.ckSHWN.Size = new System.Drawing.Size(104, 23);
            this.ckSHWN.TabIndex = 5;
            this.ckSHWN.Text = "Show";
            this.ckSHWN.TickColor = System.Drawing.SystemColors.ControlText;
            this.ckSHWN.UseVisualStyleBackColor = true;
            this.ckSHWN.CheckedChanged += new System.EventHandler(this.agCheckBox2_CheckedChanged);
            // 
            // btnTSTC
            // 
            this.btnTSTC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTSTC.Location = new System.Drawing.Point(120, 146);
            this.btnTSTC.Name = "btnTSTC";
            this.btnTSTC.Size = new System.Drawing.Size(342, 32);
            this.btnTSTC.TabIndex = 100;
            this.btnTSTC.Text = "Test Connection";
            this.btnTSTC.UseVisualStyleBackColor = true;
            this.btnTSTC.Click += new System.EventHandler(this.button6_Click);
            // 
            // cnnCloud
            // 
            this.cnnCloud.EditableColor = System.Drawing.Color.LightCyan;
            this.cnnCloud.FocusedColor = System.Drawing.Color.Transparent;
            this.cnnCloud.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.cnnCloud.Location = new System.Drawing.Point(232, 114);
            this.cnnCloud.Name = "cnnCloud";
            this.cnnCloud.ReadOnly = false;
            this.cnnCloud.Size = new System.Drawing.Size(104, 23);
            this.cnnCloud.TabIndex = 7;
            this.cnnCloud.TabStop = true;
            this.cnnCloud.Text = "Cloud";
            this.cnnCloud.UseVisualStyleBackColor = true;
            this.cnnCloud.CheckedChanged += new System.EventHandler(this.cnnLocal_CheckedChanged);
            // 
            // cnnLocal
            // 
            this.cnnLocal.EditableColor = System.Drawing.Color.LightCyan;
            this.cnnLocal.FocusedColor = System.Drawing.Color.Transparent;
            this.cnnLocal.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.cnnLocal.Location = new System.Drawing.Point(122, 114);
            this.cnnLocal.Name = "cnnLocal";
            this.cnnLocal.ReadOnly = false;
            this.cnnLocal.Size = new System.Drawing.Size(104, 23);
            this.cnnLocal.TabIndex = 6;
            this.cnnLocal.TabStop = true;
            this.cnnLocal.Text = "Local";
            this.cnnLocal.UseVisualStyleBackColor = true;
            this.cnnLocal.CheckedChanged += new System.EventHandler(this.cnnLocal_CheckedChanged);
            // 
            // lbCNTYPE
            // 
            this.lbCNTYPE.Location = new System.Drawing.Point(10, 118);
            this.lbCNTYPE.Name = "lbCNTYPE";
            this.lbCNTYPE.Size = new System.Drawing.Size(104, 16);
            this.lbCNTYPE.TabIndex = 44;
            this.lbCNTYPE.Text = "Connect Type: ";
            this.lbCNTYPE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbUNM
            // 
            this.lbUNM.Location = new System.Drawing.Point(10, 58);
            this.lbUNM.Name = "lbUNM";
            this.lbUNM.Size = new System.Drawing.Size(104, 16);
            this.lbUNM.TabIndex = 40;
            this.lbUNM.Text = "User Name: ";
            this.lbUNM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPSW
            // 
            this.lbPSW.Location = new System.Drawing.Point(10, 88);
            this.lbPSW.Name = "lbPSW";
            this.lbPSW.Size = new System.Drawing.Size(104, 16);
            this.lbPSW.TabIndex = 42;
            this.lbPSW.Text = "Password: ";
            this.lbPSW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // usrPass
            // 
            this.usrPass.BackColor = System.Drawing.Color.LightCyan;
            this.usrPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.usrPass.Location = new System.Drawing.Point(120, 84);
            this.usrPass.Name = "usrPass";
            this.usrPass.Size = new System.Drawing.Size(241, 23);
            this.usrPass.TabIndex = 4;
            this.usrPass.UseSystemPasswordChar = true;
            this.usrPass.TextChanged += new System.EventHandler(this.usrPass_TextChanged);
            // 
            // usrName
            // 
            this.usrName.BackColor = System.Drawing.Color.LightCyan;
            this.usrName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.usrName.Location = new System.Drawing.Point(120, 54);
            this.usrName.Name = "usrName";
            this.usrName.Size = new System.Drawing.Size(342, 23);
            this.usrName.TabIndex = 3;
            this.usrName.TextChanged += new System.EventHandler(this.usrName_TextChanged);
            // 
            // lbSVIP
            // 
            this.lbSVIP.Location = new System.Drawing.Point(10, 28);
            this.lbSVIP.Name = "lbSVIP";
            this.lbSVIP.Size = new System.Drawing.Size(104, 16);
            this.lbSVIP.TabIndex = 13;
            this.lbSVIP.Text = "Server IP: ";
            this.lbSVIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // svrPort
            // 
            this.svrPort.BackColor = System.Drawing.Color.LightCyan;
            this.svrPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.svrPort.Location = new System.Drawing.Point(367, 24);
            this.svrPort.Name = "svrPort";
            this.svrPort.Size = new System.Drawing.Size(95, 23);
            this.svrPort.TabIndex = 2;
            this.svrPort.TextChanged += new System.EventHandler(this.svrPort_TextChanged);
            // 
            // svrIP
            // 
            this.svrIP.BackColor = System.Drawing.Color.LightCyan;
            this.svrIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.svrIP.Location = new System.Drawing.Point(120, 24);
            this.svrIP.Name = "svrIP";
            this.svrIP.Size = new System.Drawing.Size(133, 23);
            this.svrIP.TabIndex = 1;
            this.svrIP.TextChanged += new System.EventHandler(this.svrIP_TextChanged);
            // 
            // lbSPRT
            // 
            this.lbSPRT.Location = new System.Drawing.Point(276, 28);
            this.lbSPRT.Name = "lbSPRT";
            this.lbSPRT.Size = new System.Drawing.Size(85, 16);
            this.lbSPRT.TabIndex = 22;
            this.lbSPRT.Text = "Port:";
            this.lbSPRT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbp1_1
            // 
            this.gbp1_1.Controls.Add(this.lbSName);
            this.gbp1_1.Controls.Add(this.lbHName);
            this.gbp1_1.Controls.Add(this.btnUPNM);
            this.gbp1_1.Controls.Add(this.svrHost);
            this.gbp1_1.Controls.Add(this.button5);
            this.gbp1_1.Controls.Add(this.svrInstance);
            this.gbp1_1.Location = new System.Drawing.Point(22, 15);
            this.gbp1_1.Name = "gbp1_1";
            this.gbp1_1.Size = new System.Drawing.Size(484, 130);
            this.gbp1_1.TabIndex = 100;
            this.gbp1_1.TabStop = false;
            this.gbp1_1.Text = "Server Names";
            // 
            // lbSName
            // 
            this.lbSName.Location = new System.Drawing.Point(10, 28);
            this.lbSName.Name = "lbSName";
            this.lbSName.Size = new System.Drawing.Size(104, 16);
            this.lbSName.TabIndex = 12;
            this.lbSName.Text = "Server Name: ";
            this.lbSName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbHName
            // 
            this.lbHName.Location = new System.Drawing.Point(10, 58);
            this.lbHName.Name = "lbHName";
            this.lbHName.Size = new System.Drawing.Size(104, 16);
            this.lbHName.TabIndex = 38;
            this.lbHName.Text = "Host Name: ";
            this.lbHName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnUPNM
            // 
            this.btnUPNM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPNM.Location = new System.Drawing.Point(232, 85);
            this.btnUPNM.Name = "btnUPNM";
            this.btnUPNM.Size = new System.Drawing.Size(230, 32);
            this.btnUPNM.TabIndex = 4;
            this.btnUPNM.Text = "Update Server Names";
            this.btnUPNM.UseVisualStyleBackColor = true;
            this.btnUPNM.Click += new System.EventHandler(this.button12_Click);
            // 
            // svrHost
            // 
            this.svrHost.BackColor = System.Drawing.Color.LightCyan;
            this.svrHost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.svrHost.Location = new System.Drawing.Point(120, 54);
            this.svrHost.Name = "svrHost";
            this.svrHost.Size = new System.Drawing.Size(342, 23);
            this.svrHost.TabIndex = 2;
            this.svrHost.TextChanged += new System.EventHandler(this.svrHost_TextChanged);
            // 
            // button5
            // 
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Location = new System.Drawing.Point(120, 85);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(106, 32);
            this.button5.TabIndex = 3;
            this.button5.Text = "Lock";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Visible = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // svrInstance
            // 
            this.svrInstance.BackColor = System.Drawing.Color.LightCyan;
            this.svrInstance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.svrInstance.Location = new System.Drawing.Point(120, 24);
            this.svrInstance.Name = "svrInstance";
            this.svrInstance.Size = new System.Drawing.Size(342, 23);
            this.svrInstance.TabIndex = 1;
            this.svrInstance.TextChanged += new System.EventHandler(this.svrInstance_TextChanged);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.btnENDMSG1);
            this.panel5.Controls.Add(this.btnDWN1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 516);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(760, 42);
            this.panel5.TabIndex = 55;
            // 
            // btnENDMSG1
            // 
            this.btnENDMSG1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnENDMSG1.Location = new System.Drawing.Point(242, 6);
            this.btnENDMSG1.Name = "btnENDMSG1";
            this.btnENDMSG1.Size = new System.Drawing.Size(180, 32);
            this.btnENDMSG1.TabIndex = 43;
            this.btnENDMSG1.Text = "Enable DALI Bus Messages";
            this.btnENDMSG1.UseVisualStyleBackColor = true;
            this.btnENDMSG1.Click += new System.EventHandler(this.button17_Click);
            // 
            // btnDWN1
            // 
            this.btnDWN1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDWN1.Location = new System.Drawing.Point(10, 6);
            this.btnDWN1.Name = "btnDWN1";
            this.btnDWN1.Size = new System.Drawing.Size(110, 32);
            this.btnDWN1.TabIndex = 40;
            this.btnDWN1.Text = "Download";
            this.btnDWN1.UseVisualStyleBackColor = true;
            this.btnDWN1.Click += new System.EventHandler(this.button13_Click);
            // 
            // tbSVPPM
            // 
            this.tbSVPPM.BackColor = System.Drawing.SystemColors.Window;
            this.tbSVPPM.Controls.Add(this.panel3);
            this.tbSVPPM.Controls.Add(this.panel6);
            this.tbSVPPM.Location = new System.Drawing.Point(4, 28);
            this.tbSVPPM.Name = "tbSVPPM";
            this.tbSVPPM.Size = new System.Drawing.Size(760, 558);
            this.tbSVPPM.TabIndex = 1;
            this.tbSVPPM.Text = "Server Parameters";
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.gbp2_6p);
            this.panel3.Controls.Add(this.gbp2_3);
            this.panel3.Controls.Add(this.gbp2_7);
            this.panel3.Controls.Add(this.gbp2_4);
            this.panel3.Controls.Add(this.gbp2_1);
            this.panel3.Controls.Add(this.gbp2_2);
            this.panel3.Controls.Add(this.gbp2_6);
            this.panel3.Controls.Add(this.gbp2_5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(760, 516);
            this.panel3.TabIndex = 35;
            // 
            // gbp2_6p
            // 
            this.gbp2_6p.Controls.Add(this.cbDisChnD);
            this.gbp2_6p.Controls.Add(this.cbDisChnC);
            this.gbp2_6p.Controls.Add(this.cbDisChnB);
            this.gbp2_6p.Controls.Add(this.lbBsPwr);
            this.gbp2_6p.Controls.Add(this.cbDisChnA);
            this.gbp2_6p.Controls.Add(this.button4);
            this.gbp2_6p.Controls.Add(this.button3);
            this.gbp2_6p.Location = new System.Drawing.Point(506, 450);
            this.gbp2_6p.Name = "gbp2_6p";
            this.gbp2_6p.Size = new System.Drawing.Size(484, 90);
            this.gbp2_6p.TabIndex = 38;
            this.gbp2_6p.TabStop = false;
            this.gbp2_6p.Text = "DALI Channel Bus Power";
            // 
            // cbDisChnD
            // 
            this.cbDisChnD.EditableColor = System.Drawing.Color.LightCyan;
            this.cbDisChnD.FocusedColor = System.Drawing.Color.Transparent;
            this.cbDisChnD.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.cbDisChnD.LeftAlight = true;
            this.cbDisChnD.Location = new System.Drawing.Point(304, 55);
            this.cbDisChnD.Name = "cbDisChnD";
            this.cbDisChnD.ReadOnly = false;
            this.cbDisChnD.Size = new System.Drawing.Size(170, 20);
            this.cbDisChnD.TabIndex = 32;
            this.cbDisChnD.Text = "Channel D";
            this.cbDisChnD.TickColor = System.Drawing.SystemColors.ControlText;
            this.cbDisChnD.UseVisualStyleBackColor = true;
            this.cbDisChnD.CheckedChanged += new System.EventHandler(this.cbDisChnA_CheckedChanged);
            // 
            // cbDisChnC
            // 
            this.cbDisChnC.EditableColor = System.Drawing.Color.LightCyan;
            this.cbDisChnC.FocusedColor = System.Drawing.Color.Transparent;
            this.cbDisChnC.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.cbDisChnC.LeftAlight = true;
            this.cbDisChnC.Location = new System.Drawing.Point(120, 55);
            this.cbDisChnC.Name = "cbDisChnC";
            this.cbDisChnC.ReadOnly = false;
            this.cbDisChnC.Size = new System.Drawing.Size(170, 20);
            this.cbDisChnC.TabIndex = 31;
            this.cbDisChnC.Text = "Channel C";
            this.cbDisChnC.TickColor = System.Drawing.SystemColors.ControlText;
            this.cbDisChnC.UseVisualStyleBackColor = true;
            this.cbDisChnC.CheckedChanged += new System.EventHandler(this.cbDisChnA_CheckedChanged);
            // 
            // cbDisChnB
            // 
            this.cbDisChnB.EditableColor = System.Drawing.Color.LightCyan;
            this.cbDisChnB.FocusedColor = System.Drawing.Color.Transparent;
            this.cbDisChnB.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.cbDisChnB.LeftAlight = true;
            this.cbDisChnB.Location = new System.Drawing.Point(304, 27);
            this.cbDisChnB.Name = "cbDisChnB";
            this.cbDisChnB.ReadOnly = false;
            this.cbDisChnB.Size = new System.Drawing.Size(170, 20);
            this.cbDisChnB.TabIndex = 30;
            this.cbDisChnB.Text = "Channel B";
            this.cbDisChnB.TickColor = System.Drawing.SystemColors.ControlText;
            this.cbDisChnB.UseVisualStyleBackColor = true;
            this.cbDisChnB.CheckedChanged += new System.EventHandler(this.cbDisChnA_CheckedChanged);
            // 
            // lbBsPwr
            // 
            this.lbBsPwr.Location = new System.Drawing.Point(10, 28);
            this.lbBsPwr.Name = "lbBsPwr";
            this.lbBsPwr.Size = new System.Drawing.Size(104, 16);
            this.lbBsPwr.TabIndex = 29;
            this.lbBsPwr.Text = "Turn Off:";
            this.lbBsPwr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbDisChnA
            // 
            this.cbDisChnA.EditableColor = System.Drawing.Color.LightCyan;
            this.cbDisChnA.FocusedColor = System.Drawing.Color.Transparent;
            this.cbDisChnA.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.cbDisChnA.LeftAlight = true;
            this.cbDisChnA.Location = new System.Drawing.Point(120, 27);
            this.cbDisChnA.Name = "cbDisChnA";
            this.cbDisChnA.ReadOnly = false;
            this.cbDisChnA.Size = new System.Drawing.Size(170, 20);
            this.cbDisChnA.TabIndex = 28;
            this.cbDisChnA.Text = "Channel A";
            this.cbDisChnA.TickColor = System.Drawing.SystemColors.ControlText;
            this.cbDisChnA.UseVisualStyleBackColor = true;
            this.cbDisChnA.CheckedChanged += new System.EventHandler(this.cbDisChnA_CheckedChanged);
            // 
            // button4
            // 
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Location = new System.Drawing.Point(52, 54);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(40, 32);
            this.button4.TabIndex = 27;
            this.button4.Text = "T2";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // button3
            // 
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(6, 54);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(40, 32);
            this.button3.TabIndex = 26;
            this.button3.Text = "T1";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.sNATPORT);
            this.gbp2_3.Controls.Add(this.lbNTIP);
            this.gbp2_3.Controls.Add(this.lbNTPRT);
            this.gbp2_3.Controls.Add(this.sNATIP);
            this.gbp2_3.Location = new System.Drawing.Point(10, 273);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new System.Drawing.Size(484, 65);
            this.gbp2_3.TabIndex = 37;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "NAT IP Address";
            // 
            // sNATPORT
            // 
            this.sNATPORT.BackColor = System.Drawing.Color.LightCyan;
            this.sNATPORT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sNATPORT.Location = new System.Drawing.Point(412, 26);
            this.sNATPORT.Name = "sNATPORT";
            this.sNATPORT.Size = new System.Drawing.Size(63, 23);
            this.sNATPORT.TabIndex = 17;
            this.sNATPORT.TextChanged += new System.EventHandler(this.sNATPORT_TextChanged);
            // 
            // lbNTIP
            // 
            this.lbNTIP.Location = new System.Drawing.Point(10, 28);
            this.lbNTIP.Name = "lbNTIP";
            this.lbNTIP.Size = new System.Drawing.Size(104, 16);
            this.lbNTIP.TabIndex = 0;
            this.lbNTIP.Text = "NAT IP:";
            this.lbNTIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNTPRT
            // 
            this.lbNTPRT.Location = new System.Drawing.Point(328, 28);
            this.lbNTPRT.Name = "lbNTPRT";
            this.lbNTPRT.Size = new System.Drawing.Size(78, 16);
            this.lbNTPRT.TabIndex = 3;
            this.lbNTPRT.Text = "Port:";
            this.lbNTPRT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sNATIP
            // 
            this.sNATIP.BackColor = System.Drawing.Color.LightCyan;
            this.sNATIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sNATIP.Location = new System.Drawing.Point(120, 26);
            this.sNATIP.Name = "sNATIP";
            this.sNATIP.Size = new System.Drawing.Size(188, 23);
            this.sNATIP.TabIndex = 5;
            this.sNATIP.TextChanged += new System.EventHandler(this.sNATIP_TextChanged);
            // 
            // gbp2_7
            // 
            this.gbp2_7.Controls.Add(this.gbp2_7b);
            this.gbp2_7.Controls.Add(this.lbTTF);
            this.gbp2_7.Controls.Add(this.diskMaxFile);
            this.gbp2_7.Controls.Add(this.lbMFSZ);
            this.gbp2_7.Controls.Add(this.diskSpace);
            this.gbp2_7.Controls.Add(this.diskMaxFileSize);
            this.gbp2_7.Controls.Add(this.lbSSZE);
            this.gbp2_7.Location = new System.Drawing.Point(506, 212);
            this.gbp2_7.Name = "gbp2_7";
            this.gbp2_7.Size = new System.Drawing.Size(484, 185);
            this.gbp2_7.TabIndex = 14;
            this.gbp2_7.TabStop = false;
            this.gbp2_7.Text = "Storage Information";
            // 
            // gbp2_7b
            // 
            this.gbp2_7b.Controls.Add(this.btnUFNGF);
            this.gbp2_7b.Controls.Add(this.btnDNCNF);
            this.gbp2_7b.Location = new System.Drawing.Point(13, 97);
            this.gbp2_7b.Name = "gbp2_7b";
            this.gbp2_7b.Size = new System.Drawing.Size(465, 79);
            this.gbp2_7b.TabIndex = 15;
            this.gbp2_7b.TabStop = false;
            this.gbp2_7b.Text = "User Interface Configuration File";
            // 
            // btnUFNGF
            // 
            this.btnUFNGF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUFNGF.Location = new System.Drawing.Point(9, 33);
            this.btnUFNGF.Name = "btnUFNGF";
            this.btnUFNGF.Size = new System.Drawing.Size(220, 32);
            this.btnUFNGF.TabIndex = 8;
            this.btnUFNGF.Text = "Upload UI File";
            this.btnUFNGF.UseVisualStyleBackColor = true;
            this.btnUFNGF.Click += new System.EventHandler(this.button15_Click);
            // 
            // btnDNCNF
            // 
            this.btnDNCNF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDNCNF.Location = new System.Drawing.Point(235, 33);
            this.btnDNCNF.Name = "btnDNCNF";
            this.btnDNCNF.Size = new System.Drawing.Size(220, 32);
            this.btnDNCNF.TabIndex = 9;
            this.btnDNCNF.Text = "Download UI File";
            this.btnDNCNF.UseVisualStyleBackColor = true;
            this.btnDNCNF.Click += new System.EventHandler(this.button16_Click);
            // 
            // lbTTF
            // 
            this.lbTTF.Location = new System.Drawing.Point(10, 28);
            this.lbTTF.Name = "lbTTF";
            this.lbTTF.Size = new System.Drawing.Size(104, 16);
            this.lbTTF.TabIndex = 0;
            this.lbTTF.Text = "Total Files:";
            this.lbTTF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // diskMaxFile
            // 
            this.diskMaxFile.BackColor = System.Drawing.SystemColors.Window;
            this.diskMaxFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.diskMaxFile.Location = new System.Drawing.Point(120, 26);
            this.diskMaxFile.Name = "diskMaxFile";
            this.diskMaxFile.ReadOnly = true;
            this.diskMaxFile.Size = new System.Drawing.Size(104, 23);
            this.diskMaxFile.TabIndex = 3;
            // 
            // lbMFSZ
            // 
            this.lbMFSZ.Location = new System.Drawing.Point(230, 28);
            this.lbMFSZ.Name = "lbMFSZ";
            this.lbMFSZ.Size = new System.Drawing.Size(104, 16);
            this.lbMFSZ.TabIndex = 5;
            this.lbMFSZ.Text = "Max File Size:";
            this.lbMFSZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // diskSpace
            // 
            this.diskSpace.BackColor = System.Drawing.SystemColors.Window;
            this.diskSpace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.diskSpace.Location = new System.Drawing.Point(120, 56);
            this.diskSpace.Name = "diskSpace";
            this.diskSpace.ReadOnly = true;
            this.diskSpace.Size = new System.Drawing.Size(214, 23);
            this.diskSpace.TabIndex = 11;
            // 
            // diskMaxFileSize
            // 
            this.diskMaxFileSize.BackColor = System.Drawing.SystemColors.Window;
            this.diskMaxFileSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.diskMaxFileSize.Location = new System.Drawing.Point(339, 26);
            this.diskMaxFileSize.Name = "diskMaxFileSize";
            this.diskMaxFileSize.ReadOnly = true;
            this.diskMaxFileSize.Size = new System.Drawing.Size(110, 23);
            this.diskMaxFileSize.TabIndex = 6;
            // 
            // lbSSZE
            // 
            this.lbSSZE.Location = new System.Drawing.Point(10, 58);
            this.lbSSZE.Name = "lbSSZE";
            this.lbSSZE.Size = new System.Drawing.Size(104, 16);
            this.lbSSZE.TabIndex = 10;
            this.lbSSZE.Text = "Storage Size:";
            this.lbSSZE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbp2_4
            // 
            this.gbp2_4.Controls.Add(this.lbDIPNT);
            this.gbp2_4.Controls.Add(this.dhcpUSE);
            this.gbp2_4.Controls.Add(this.dhcpMK);
            this.gbp2_4.Controls.Add(this.dhcpGP);
            this.gbp2_4.Controls.Add(this.lbDVMSK);
            this.gbp2_4.Controls.Add(this.lbDVIP);
            this.gbp2_4.Controls.Add(this.lbDVGIP);
            this.gbp2_4.Controls.Add(this.dhcpIP);
            this.gbp2_4.Location = new System.Drawing.Point(10, 358);
            this.gbp2_4.Name = "gbp2_4";
            this.gbp2_4.Size = new System.Drawing.Size(484, 188);
            this.gbp2_4.TabIndex = 36;
            this.gbp2_4.TabStop = false;
            this.gbp2_4.Text = "Ethernet IP Address";
            // 
            // lbDIPNT
            // 
            this.lbDIPNT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDIPNT.Location = new System.Drawing.Point(7, 123);
            this.lbDIPNT.Name = "lbDIPNT";
            this.lbDIPNT.Size = new System.Drawing.Size(470, 55);
            this.lbDIPNT.TabIndex = 28;
            this.lbDIPNT.Text = "To take effect, use Advance ->Restart\r\nTo manually remove, put a file (named: ETHE" +
    "RNET.INF, and content: REMOVE) in the memory card.";
            // 
            // dhcpUSE
            // 
            this.dhcpUSE.EditableColor = System.Drawing.Color.LightCyan;
            this.dhcpUSE.FocusedColor = System.Drawing.Color.Transparent;
            this.dhcpUSE.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dhcpUSE.LeftAlight = true;
            this.dhcpUSE.Location = new System.Drawing.Point(15, 28);
            this.dhcpUSE.Name = "dhcpUSE";
            this.dhcpUSE.ReadOnly = false;
            this.dhcpUSE.Size = new System.Drawing.Size(460, 20);
            this.dhcpUSE.TabIndex = 27;
            this.dhcpUSE.Text = "Use Static IP below (unchecked = use DHCP)";
            this.dhcpUSE.TickColor = System.Drawing.SystemColors.ControlText;
            this.dhcpUSE.UseVisualStyleBackColor = true;
            this.dhcpUSE.CheckedChanged += new System.EventHandler(this.dhcpUSE_CheckedChanged);
            // 
            // dhcpMK
            // 
            this.dhcpMK.BackColor = System.Drawing.Color.LightCyan;
            this.dhcpMK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dhcpMK.Location = new System.Drawing.Point(120, 90);
            this.dhcpMK.Name = "dhcpMK";
            this.dhcpMK.Size = new System.Drawing.Size(110, 23);
            this.dhcpMK.TabIndex = 18;
            this.dhcpMK.TextChanged += new System.EventHandler(this.dhcpIP_TextChanged);
            // 
            // dhcpGP
            // 
            this.dhcpGP.BackColor = System.Drawing.Color.LightCyan;
            this.dhcpGP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dhcpGP.Location = new System.Drawing.Point(365, 60);
            this.dhcpGP.Name = "dhcpGP";
            this.dhcpGP.Size = new System.Drawing.Size(110, 23);
            this.dhcpGP.TabIndex = 17;
            this.dhcpGP.TextChanged += new System.EventHandler(this.dhcpIP_TextChanged);
            // 
            // lbDVMSK
            // 
            this.lbDVMSK.Location = new System.Drawing.Point(10, 92);
            this.lbDVMSK.Name = "lbDVMSK";
            this.lbDVMSK.Size = new System.Drawing.Size(104, 16);
            this.lbDVMSK.TabIndex = 16;
            this.lbDVMSK.Text = "Net Mask:";
            this.lbDVMSK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDVIP
            // 
            this.lbDVIP.Location = new System.Drawing.Point(10, 62);
            this.lbDVIP.Name = "lbDVIP";
            this.lbDVIP.Size = new System.Drawing.Size(104, 16);
            this.lbDVIP.TabIndex = 0;
            this.lbDVIP.Text = "Device IP:";
            this.lbDVIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDVGIP
            // 
            this.lbDVGIP.Location = new System.Drawing.Point(255, 62);
            this.lbDVGIP.Name = "lbDVGIP";
            this.lbDVGIP.Size = new System.Drawing.Size(104, 16);
            this.lbDVGIP.TabIndex = 3;
            this.lbDVGIP.Text = "Gateway IP:";
            this.lbDVGIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dhcpIP
            // 
            this.dhcpIP.BackColor = System.Drawing.Color.LightCyan;
            this.dhcpIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dhcpIP.Location = new System.Drawing.Point(120, 60);
            this.dhcpIP.Name = "dhcpIP";
            this.dhcpIP.Size = new System.Drawing.Size(110, 23);
            this.dhcpIP.TabIndex = 5;
            this.dhcpIP.TextChanged += new System.EventHandler(this.dhcpIP_TextChanged);
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.lbTMGT);
            this.gbp2_1.Controls.Add(this.comboBox1);
            this.gbp2_1.Controls.Add(this.lbTSS);
            this.gbp2_1.Controls.Add(this.tmrIP);
            this.gbp2_1.Controls.Add(this.lbTSIP);
            this.gbp2_1.Controls.Add(this.lbTSPRT);
            this.gbp2_1.Controls.Add(this.tmrPort);
            this.gbp2_1.Controls.Add(this.lbTZN);
            this.gbp2_1.Controls.Add(this.tmrZone);
            this.gbp2_1.Location = new System.Drawing.Point(10, 12);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 126);
            this.gbp2_1.TabIndex = 29;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Internet Time Server";
            // 
            // lbTMGT
            // 
            this.lbTMGT.Location = new System.Drawing.Point(185, 58);
            this.lbTMGT.Name = "lbTMGT";
            this.lbTMGT.Size = new System.Drawing.Size(141, 16);
            this.lbTMGT.TabIndex = 18;
            this.lbTMGT.Text = "minutes+GMT";
            this.lbTMGT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.Color.LightCyan;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Disable",
            "European",
            "US",
            "Australia"});
            this.comboBox1.Location = new System.Drawing.Point(120, 86);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(355, 24);
            this.comboBox1.TabIndex = 17;
            this.comboBox1.TextChanged += new System.EventHandler(this.tmrIP_TextChanged);
            // 
            // lbTSS
            // 
            this.lbTSS.Location = new System.Drawing.Point(10, 88);
            this.lbTSS.Name = "lbTSS";
            this.lbTSS.Size = new System.Drawing.Size(104, 16);
            this.lbTSS.TabIndex = 16;
            this.lbTSS.Text = "Summer Saving:";
            this.lbTSS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tmrIP
            // 
            this.tmrIP.BackColor = System.Drawing.Color.LightCyan;
            this.tmrIP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tmrIP.FormattingEnabled = true;
            this.tmrIP.Items.AddRange(new object[] {
            "203.0.113.10",
            "206.246.122.250",
            "129.6.15.28",
            "129.6.15.29",
            "129.6.15.30",
            "2610:20:6F15:15::27",
            "98.175.203.200",
            "207.223.123.18",
            "96.226.242.9",
            "64.113.32.5",
            "66.219.116.140",
            "216.229.0.179",
            "24.56.178.140",
            "132.163.4.101",
            "132.163.4.102",
            "132.163.4.103",
            "128.138.140.44",
            "128.138.141.172",
            "198.60.73.8",
            "64.250.229.100",
            "131.107.13.100",
            "216.228.192.69"});
            this.tmrIP.Location = new System.Drawing.Point(120, 26);
            this.tmrIP.Name = "tmrIP";
            this.tmrIP.Size = new System.Drawing.Size(188, 24);
            this.tmrIP.TabIndex = 15;
            this.tmrIP.SelectedIndexChanged += new System.EventHandler(this.tmrIP_SelectedIndexChanged);
            this.tmrIP.TextChanged += new System.EventHandler(this.tmrIP_TextChanged);
            // 
            // lbTSIP
            // 
            this.lbTSIP.Location = new System.Drawing.Point(10, 28);
            this.lbTSIP.Name = "lbTSIP";
            this.lbTSIP.Size = new System.Drawing.Size(104, 16);
            this.lbTSIP.TabIndex = 0;
            this.lbTSIP.Text = "Server IP:";
            this.lbTSIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTSPRT
            // 
            this.lbTSPRT.Location = new System.Drawing.Point(325, 28);
            this.lbTSPRT.Name = "lbTSPRT";
            this.lbTSPRT.Size = new System.Drawing.Size(83, 16);
            this.lbTSPRT.TabIndex = 3;
            this.lbTSPRT.Text = "Port:";
            this.lbTSPRT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tmrPort
            // 
            this.tmrPort.BackColor = System.Drawing.Color.LightCyan;
            this.tmrPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tmrPort.Location = new System.Drawing.Point(412, 26);
            this.tmrPort.Name = "tmrPort";
            this.tmrPort.Size = new System.Drawing.Size(63, 23);
            this.tmrPort.TabIndex = 5;
            this.tmrPort.TextChanged += new System.EventHandler(this.tmrIP_TextChanged);
            // 
            // lbTZN
            // 
            this.lbTZN.Location = new System.Drawing.Point(10, 58);
            this.lbTZN.Name = "lbTZN";
            this.lbTZN.Size = new System.Drawing.Size(104, 16);
            this.lbTZN.TabIndex = 9;
            this.lbTZN.Text = "Zone:";
            this.lbTZN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tmrZone
            // 
            this.tmrZone.BackColor = System.Drawing.Color.LightCyan;
            this.tmrZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tmrZone.Location = new System.Drawing.Point(120, 56);
            this.tmrZone.Name = "tmrZone";
            this.tmrZone.Size = new System.Drawing.Size(62, 23);
            this.tmrZone.TabIndex = 6;
            this.tmrZone.TextChanged += new System.EventHandler(this.tmrIP_TextChanged);
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.cloudIP);
            this.gbp2_2.Controls.Add(this.cloudIDCRC);
            this.gbp2_2.Controls.Add(this.cloudSID);
            this.gbp2_2.Controls.Add(this.lbCSIP);
            this.gbp2_2.Controls.Add(this.lbCSID);
            this.gbp2_2.Controls.Add(this.lbCSPRT);
            this.gbp2_2.Controls.Add(this.cloudPort);
            this.gbp2_2.Location = new System.Drawing.Point(10, 146);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new System.Drawing.Size(484, 121);
            this.gbp2_2.TabIndex = 30;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Cloud server";
            // 
            // cloudIP
            // 
            this.cloudIP.BackColor = System.Drawing.Color.LightCyan;
            this.cloudIP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cloudIP.FormattingEnabled = true;
            this.cloudIP.Items.AddRange(new object[] {
            "203.0.113.10"});
            this.cloudIP.Location = new System.Drawing.Point(120, 26);
            this.cloudIP.Name = "cloudIP";
            this.cloudIP.Size = new System.Drawing.Size(188, 24);
            this.cloudIP.TabIndex = 16;
            this.cloudIP.TextChanged += new System.EventHandler(this.cloudIP_TextChanged);
            // 
            // cloudIDCRC
            // 
            this.cloudIDCRC.BackColor = System.Drawing.Color.LightCyan;
            this.cloudIDCRC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cloudIDCRC.Location = new System.Drawing.Point(120, 86);
            this.cloudIDCRC.Name = "cloudIDCRC";
            this.cloudIDCRC.Size = new System.Drawing.Size(355, 23);
            this.cloudIDCRC.TabIndex = 12;
            this.cloudIDCRC.TextChanged += new System.EventHandler(this.cloudIP_TextChanged);
            // 
            // cloudSID
            // 
            this.cloudSID.BackColor = System.Drawing.Color.LightCyan;
            this.cloudSID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cloudSID.Location = new System.Drawing.Point(120, 56);
            this.cloudSID.Name = "cloudSID";
            this.cloudSID.Size = new System.Drawing.Size(355, 23);
            this.cloudSID.TabIndex = 11;
            this.cloudSID.TextChanged += new System.EventHandler(this.cloudIP_TextChanged);
            // 
            // lbCSIP
            // 
            this.lbCSIP.Location = new System.Drawing.Point(10, 28);
            this.lbCSIP.Name = "lbCSIP";
            this.lbCSIP.Size = new System.Drawing.Size(104, 16);
            this.lbCSIP.TabIndex = 4;
            this.lbCSIP.Text = "Server IP:";
            this.lbCSIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCSID
            // 
            this.lbCSID.Location = new System.Drawing.Point(10, 58);
            this.lbCSID.Name = "lbCSID";
            this.lbCSID.Size = new System.Drawing.Size(104, 16);
            this.lbCSID.TabIndex = 10;
            this.lbCSID.Text = "Service ID No:";
            this.lbCSID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCSPRT
            // 
            this.lbCSPRT.Location = new System.Drawing.Point(328, 28);
            this.lbCSPRT.Name = "lbCSPRT";
            this.lbCSPRT.Size = new System.Drawing.Size(80, 16);
            this.lbCSPRT.TabIndex = 5;
            this.lbCSPRT.Text = "Port:";
            this.lbCSPRT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cloudPort
            // 
            this.cloudPort.BackColor = System.Drawing.Color.LightCyan;
            this.cloudPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cloudPort.Location = new System.Drawing.Point(412, 26);
            this.cloudPort.Name = "cloudPort";
            this.cloudPort.Size = new System.Drawing.Size(63, 23);
            this.cloudPort.TabIndex = 8;
            this.cloudPort.TextChanged += new System.EventHandler(this.cloudPort_TextChanged);
            // 
            // gbp2_6
            // 
            this.gbp2_6.Controls.Add(this.fanRunning);
            this.gbp2_6.Controls.Add(this.textBox10);
            this.gbp2_6.Controls.Add(this.lbFON);
            this.gbp2_6.Controls.Add(this.textBox9);
            this.gbp2_6.Controls.Add(this.lbFOFF);
            this.gbp2_6.Controls.Add(this.textBox8);
            this.gbp2_6.Controls.Add(this.lbOHAT);
            this.gbp2_6.Controls.Add(this.textBox7);
            this.gbp2_6.Controls.Add(this.lbRCAT);
            this.gbp2_6.Controls.Add(this.dalichnl4);
            this.gbp2_6.Controls.Add(this.dalichnl3);
            this.gbp2_6.Controls.Add(this.dalichnl2);
            this.gbp2_6.Controls.Add(this.lbCNSTS);
            this.gbp2_6.Controls.Add(this.dalichnl1);
            this.gbp2_6.Location = new System.Drawing.Point(506, 12);
            this.gbp2_6.Name = "gbp2_6";
            this.gbp2_6.Size = new System.Drawing.Size(484, 194);
            this.gbp2_6.TabIndex = 34;
            this.gbp2_6.TabStop = false;
            this.gbp2_6.Text = "DALI Channel Thermal Protection";
            // 
            // fanRunning
            // 
            this.fanRunning.EditableColor = System.Drawing.SystemColors.Info;
            this.fanRunning.FocusedColor = System.Drawing.Color.Transparent;
            this.fanRunning.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.fanRunning.LeftAlight = true;
            this.fanRunning.Location = new System.Drawing.Point(7, 145);
            this.fanRunning.Name = "fanRunning";
            this.fanRunning.ReadOnly = true;
            this.fanRunning.Size = new System.Drawing.Size(213, 23);
            this.fanRunning.TabIndex = 21;
            this.fanRunning.Text = "Fan Running";
            this.fanRunning.TickColor = System.Drawing.SystemColors.ControlText;
            this.fanRunning.UseVisualStyleBackColor = true;
            // 
            // textBox10
            // 
            this.textBox10.BackColor = System.Drawing.Color.LightCyan;
            this.textBox10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox10.Location = new System.Drawing.Point(225, 113);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(105, 23);
            this.textBox10.TabIndex = 16;
            this.textBox10.TextChanged += new System.EventHandler(this.textBox9_TextChanged);
            // 
            // lbFON
            // 
            this.lbFON.Location = new System.Drawing.Point(226, 94);
            this.lbFON.Name = "lbFON";
            this.lbFON.Size = new System.Drawing.Size(105, 16);
            this.lbFON.TabIndex = 15;
            this.lbFON.Text = "Fan on at:";
            this.lbFON.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // textBox9
            // 
            this.textBox9.BackColor = System.Drawing.Color.LightCyan;
            this.textBox9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox9.Location = new System.Drawing.Point(5, 113);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(105, 23);
            this.textBox9.TabIndex = 14;
            this.textBox9.TextChanged += new System.EventHandler(this.textBox9_TextChanged);
            // 
            // lbFOFF
            // 
            this.lbFOFF.Location = new System.Drawing.Point(6, 94);
            this.lbFOFF.Name = "lbFOFF";
            this.lbFOFF.Size = new System.Drawing.Size(105, 16);
            this.lbFOFF.TabIndex = 13;
            this.lbFOFF.Text = "Fan off at:";
            this.lbFOFF.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // textBox8
            // 
            this.textBox8.BackColor = System.Drawing.Color.LightCyan;
            this.textBox8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox8.Location = new System.Drawing.Point(334, 113);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(105, 23);
            this.textBox8.TabIndex = 12;
            this.textBox8.TextChanged += new System.EventHandler(this.textBox9_TextChanged);
            // 
            // lbOHAT
            // 
            this.lbOHAT.Location = new System.Drawing.Point(335, 94);
            this.lbOHAT.Name = "lbOHAT";
            this.lbOHAT.Size = new System.Drawing.Size(105, 16);
            this.lbOHAT.TabIndex = 11;
            this.lbOHAT.Text = "Overheat at:";
            this.lbOHAT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // textBox7
            // 
            this.textBox7.BackColor = System.Drawing.Color.LightCyan;
            this.textBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox7.Location = new System.Drawing.Point(115, 113);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(105, 23);
            this.textBox7.TabIndex = 10;
            this.textBox7.TextChanged += new System.EventHandler(this.textBox9_TextChanged);
            // 
            // lbRCAT
            // 
            this.lbRCAT.Location = new System.Drawing.Point(116, 94);
            this.lbRCAT.Name = "lbRCAT";
            this.lbRCAT.Size = new System.Drawing.Size(105, 16);
            this.lbRCAT.TabIndex = 9;
            this.lbRCAT.Text = "Recovered at:";
            this.lbRCAT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // dalichnl4
            // 
            this.dalichnl4.BackColor = System.Drawing.SystemColors.Window;
            this.dalichnl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dalichnl4.Location = new System.Drawing.Point(334, 47);
            this.dalichnl4.Name = "dalichnl4";
            this.dalichnl4.ReadOnly = true;
            this.dalichnl4.Size = new System.Drawing.Size(105, 23);
            this.dalichnl4.TabIndex = 8;
            // 
            // dalichnl3
            // 
            this.dalichnl3.BackColor = System.Drawing.SystemColors.Window;
            this.dalichnl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dalichnl3.Location = new System.Drawing.Point(225, 47);
            this.dalichnl3.Name = "dalichnl3";
            this.dalichnl3.ReadOnly = true;
            this.dalichnl3.Size = new System.Drawing.Size(105, 23);
            this.dalichnl3.TabIndex = 7;
            // 
            // dalichnl2
            // 
            this.dalichnl2.BackColor = System.Drawing.SystemColors.Window;
            this.dalichnl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dalichnl2.Location = new System.Drawing.Point(115, 47);
            this.dalichnl2.Name = "dalichnl2";
            this.dalichnl2.ReadOnly = true;
            this.dalichnl2.Size = new System.Drawing.Size(105, 23);
            this.dalichnl2.TabIndex = 6;
            // 
            // lbCNSTS
            // 
            this.lbCNSTS.Location = new System.Drawing.Point(3, 28);
            this.lbCNSTS.Name = "lbCNSTS";
            this.lbCNSTS.Size = new System.Drawing.Size(120, 16);
            this.lbCNSTS.TabIndex = 3;
            this.lbCNSTS.Text = "Channel State:";
            this.lbCNSTS.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dalichnl1
            // 
            this.dalichnl1.BackColor = System.Drawing.SystemColors.Window;
            this.dalichnl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dalichnl1.Location = new System.Drawing.Point(5, 47);
            this.dalichnl1.Name = "dalichnl1";
            this.dalichnl1.ReadOnly = true;
            this.dalichnl1.Size = new System.Drawing.Size(105, 23);
            this.dalichnl1.TabIndex = 5;
            // 
            // gbp2_5
            // 
            this.gbp2_5.Controls.Add(this.sSecSplTCP);
            this.gbp2_5.Controls.Add(this.lbMBMS);
            this.gbp2_5.Controls.Add(this.modbusdelay);
            this.gbp2_5.Controls.Add(this.lbMBDL);
            this.gbp2_5.Controls.Add(this.sSecModbus);
            this.gbp2_5.Controls.Add(this.sSecSensitive);
            this.gbp2_5.Controls.Add(this.sSecUpdate);
            this.gbp2_5.Controls.Add(this.sSecRoot);
            this.gbp2_5.Controls.Add(this.sSecDis);
            this.gbp2_5.Controls.Add(this.sSecPlain);
            this.gbp2_5.Controls.Add(this.sSecInternet);
            this.gbp2_5.Location = new System.Drawing.Point(10, 554);
            this.gbp2_5.Name = "gbp2_5";
            this.gbp2_5.Size = new System.Drawing.Size(484, 197);
            this.gbp2_5.TabIndex = 31;
            this.gbp2_5.TabStop = false;
            this.gbp2_5.Text = "Access Control";
            // 
            // sSecSplTCP
            // 
            this.sSecSplTCP.EditableColor = System.Drawing.Color.LightCyan;
            this.sSecSplTCP.FocusedColor = System.Drawing.Color.Transparent;
            this.sSecSplTCP.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.sSecSplTCP.LeftAlight = true;
            this.sSecSplTCP.Location = new System.Drawing.Point(238, 118);
            this.sSecSplTCP.Name = "sSecSplTCP";
            this.sSecSplTCP.ReadOnly = false;
            this.sSecSplTCP.Size = new System.Drawing.Size(225, 20);
            this.sSecSplTCP.TabIndex = 36;
            this.sSecSplTCP.Text = "Allow Simple TCP Connection";
            this.sSecSplTCP.TickColor = System.Drawing.SystemColors.ControlText;
            this.sSecSplTCP.UseVisualStyleBackColor = true;
            this.sSecSplTCP.CheckedChanged += new System.EventHandler(this.sSecDis_CheckedChanged);
            // 
            // lbMBMS
            // 
            this.lbMBMS.Location = new System.Drawing.Point(188, 161);
            this.lbMBMS.Name = "lbMBMS";
            this.lbMBMS.Size = new System.Drawing.Size(51, 16);
            this.lbMBMS.TabIndex = 35;
            this.lbMBMS.Text = "ms";
            this.lbMBMS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // modbusdelay
            // 
            this.modbusdelay.BackColor = System.Drawing.Color.LightCyan;
            this.modbusdelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.modbusdelay.Location = new System.Drawing.Point(120, 158);
            this.modbusdelay.Name = "modbusdelay";
            this.modbusdelay.Size = new System.Drawing.Size(62, 23);
            this.modbusdelay.TabIndex = 34;
            this.modbusdelay.TextChanged += new System.EventHandler(this.modbusdelay_TextChanged);
            // 
            // lbMBDL
            // 
            this.lbMBDL.Location = new System.Drawing.Point(10, 161);
            this.lbMBDL.Name = "lbMBDL";
            this.lbMBDL.Size = new System.Drawing.Size(104, 16);
            this.lbMBDL.TabIndex = 33;
            this.lbMBDL.Text = "ModBus Delay:";
            this.lbMBDL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sSecModbus
            // 
            this.sSecModbus.EditableColor = System.Drawing.Color.LightCyan;
            this.sSecModbus.FocusedColor = System.Drawing.Color.Transparent;
            this.sSecModbus.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.sSecModbus.LeftAlight = true;
            this.sSecModbus.Location = new System.Drawing.Point(5, 118);
            this.sSecModbus.Name = "sSecModbus";
            this.sSecModbus.ReadOnly = false;
            this.sSecModbus.Size = new System.Drawing.Size(225, 20);
            this.sSecModbus.TabIndex = 32;
            this.sSecModbus.Text = "Allow ModBus TCP Client";
            this.sSecModbus.TickColor = System.Drawing.SystemColors.ControlText;
            this.sSecModbus.UseVisualStyleBackColor = true;
            this.sSecModbus.CheckedChanged += new System.EventHandler(this.sSecDis_CheckedChanged);
            // 
            // sSecSensitive
            // 
            this.sSecSensitive.EditableColor = System.Drawing.Color.LightCyan;
            this.sSecSensitive.FocusedColor = System.Drawing.Color.Transparent;
            this.sSecSensitive.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.sSecSensitive.LeftAlight = true;
            this.sSecSensitive.Location = new System.Drawing.Point(238, 88);
            this.sSecSensitive.Name = "sSecSensitive";
            this.sSecSensitive.ReadOnly = false;
            this.sSecSensitive.Size = new System.Drawing.Size(240, 20);
            this.sSecSensitive.TabIndex = 31;
            this.sSecSensitive.Text = "Allow Sensitive Data Via Internet";
            this.sSecSensitive.TickColor = System.Drawing.SystemColors.ControlText;
            this.sSecSensitive.UseVisualStyleBackColor = true;
            this.sSecSensitive.CheckedChanged += new System.EventHandler(this.sSecDis_CheckedChanged);
            // 
            // sSecUpdate
            // 
            this.sSecUpdate.EditableColor = System.Drawing.Color.LightCyan;
            this.sSecUpdate.FocusedColor = System.Drawing.Color.Transparent;
            this.sSecUpdate.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.sSecUpdate.LeftAlight = true;
            this.sSecUpdate.Location = new System.Drawing.Point(5, 88);
            this.sSecUpdate.Name = "sSecUpdate";
            this.sSecUpdate.ReadOnly = false;
            this.sSecUpdate.Size = new System.Drawing.Size(225, 20);
            this.sSecUpdate.TabIndex = 30;
            this.sSecUpdate.Text = "Allow Update Via Internet";
            this.sSecUpdate.TickColor = System.Drawing.SystemColors.ControlText;
            this.sSecUpdate.UseVisualStyleBackColor = true;
            this.sSecUpdate.CheckedChanged += new System.EventHandler(this.sSecDis_CheckedChanged);
            // 
            // sSecRoot
            // 
            this.sSecRoot.EditableColor = System.Drawing.Color.LightCyan;
            this.sSecRoot.FocusedColor = System.Drawing.Color.Transparent;
            this.sSecRoot.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.sSecRoot.LeftAlight = true;
            this.sSecRoot.Location = new System.Drawing.Point(238, 58);
            this.sSecRoot.Name = "sSecRoot";
            this.sSecRoot.ReadOnly = false;
            this.sSecRoot.Size = new System.Drawing.Size(240, 20);
            this.sSecRoot.TabIndex = 29;
            this.sSecRoot.Text = "Allow Root User Via Internet";
            this.sSecRoot.TickColor = System.Drawing.SystemColors.ControlText;
            this.sSecRoot.UseVisualStyleBackColor = true;
            this.sSecRoot.CheckedChanged += new System.EventHandler(this.sSecDis_CheckedChanged);
            // 
            // sSecDis
            // 
            this.sSecDis.EditableColor = System.Drawing.Color.LightCyan;
            this.sSecDis.FocusedColor = System.Drawing.Color.Transparent;
            this.sSecDis.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.sSecDis.LeftAlight = true;
            this.sSecDis.Location = new System.Drawing.Point(5, 28);
            this.sSecDis.Name = "sSecDis";
            this.sSecDis.ReadOnly = false;
            this.sSecDis.Size = new System.Drawing.Size(225, 20);
            this.sSecDis.TabIndex = 26;
            this.sSecDis.Text = "Security Disabled (No Sign in)";
            this.sSecDis.TickColor = System.Drawing.SystemColors.ControlText;
            this.sSecDis.UseVisualStyleBackColor = true;
            this.sSecDis.CheckedChanged += new System.EventHandler(this.sSecDis_CheckedChanged);
            // 
            // sSecPlain
            // 
            this.sSecPlain.EditableColor = System.Drawing.Color.LightCyan;
            this.sSecPlain.FocusedColor = System.Drawing.Color.Transparent;
            this.sSecPlain.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.sSecPlain.LeftAlight = true;
            this.sSecPlain.Location = new System.Drawing.Point(238, 28);
            this.sSecPlain.Name = "sSecPlain";
            this.sSecPlain.ReadOnly = false;
            this.sSecPlain.Size = new System.Drawing.Size(240, 20);
            this.sSecPlain.TabIndex = 27;
            this.sSecPlain.Text = "Plain Text Communication Allowed";
            this.sSecPlain.TickColor = System.Drawing.SystemColors.ControlText;
            this.sSecPlain.UseVisualStyleBackColor = true;
            this.sSecPlain.CheckedChanged += new System.EventHandler(this.sSecDis_CheckedChanged);
            // 
            // sSecInternet
            // 
            this.sSecInternet.EditableColor = System.Drawing.Color.LightCyan;
            this.sSecInternet.FocusedColor = System.Drawing.Color.Transparent;
            this.sSecInternet.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.sSecInternet.LeftAlight = true;
            this.sSecInternet.Location = new System.Drawing.Point(5, 58);
            this.sSecInternet.Name = "sSecInternet";
            this.sSecInternet.ReadOnly = false;
            this.sSecInternet.Size = new System.Drawing.Size(225, 20);
            this.sSecInternet.TabIndex = 28;
            this.sSecInternet.Text = "Allow Access Via Internet";
            this.sSecInternet.TickColor = System.Drawing.SystemColors.ControlText;
            this.sSecInternet.UseVisualStyleBackColor = true;
            this.sSecInternet.CheckedChanged += new System.EventHandler(this.sSecDis_CheckedChanged);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnRFMT);
            this.panel6.Controls.Add(this.btnENDMSG2);
            this.panel6.Controls.Add(this.btnDWN2);
            this.panel6.Controls.Add(this.btnUPL2);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 516);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(760, 42);
            this.panel6.TabIndex = 36;
            // 
            // btnRFMT
            // 
            this.btnRFMT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRFMT.Location = new System.Drawing.Point(428, 6);
            this.btnRFMT.Name = "btnRFMT";
            this.btnRFMT.Size = new System.Drawing.Size(220, 32);
            this.btnRFMT.TabIndex = 12;
            this.btnRFMT.Text = "Reformat SDCard";
            this.btnRFMT.UseVisualStyleBackColor = true;
            this.btnRFMT.Click += new System.EventHandler(this.btnRFMT_Click);
            // 
            // btnENDMSG2
            // 
            this.btnENDMSG2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnENDMSG2.Location = new System.Drawing.Point(242, 6);
            this.btnENDMSG2.Name = "btnENDMSG2";
            this.btnENDMSG2.Size = new System.Drawing.Size(180, 32);
            this.btnENDMSG2.TabIndex = 44;
            this.btnENDMSG2.Text = "Enable DALI Bus Messages";
            this.btnENDMSG2.UseVisualStyleBackColor = true;
            this.btnENDMSG2.Click += new System.EventHandler(this.button17_Click);
            // 
            // btnDWN2
            // 
            this.btnDWN2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDWN2.Location = new System.Drawing.Point(10, 6);
            this.btnDWN2.Name = "btnDWN2";
            this.btnDWN2.Size = new System.Drawing.Size(110, 32);
            this.btnDWN2.TabIndex = 1;
            this.btnDWN2.Text = "Download";
            this.btnDWN2.UseVisualStyleBackColor = true;
            this.btnDWN2.Click += new System.EventHandler(this.funReload_Click);
            // 
            // btnUPL2
            // 
            this.btnUPL2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPL2.Location = new System.Drawing.Point(126, 6);
            this.btnUPL2.Name = "btnUPL2";
            this.btnUPL2.Size = new System.Drawing.Size(110, 32);
            this.btnUPL2.TabIndex = 25;
            this.btnUPL2.Text = "Upload";
            this.btnUPL2.UseVisualStyleBackColor = true;
            this.btnUPL2.Click += new System.EventHandler(this.button2_Click);
            // 
            // tbGRID
            // 
            this.tbGRID.AutoScroll = true;
            this.tbGRID.BackColor = System.Drawing.SystemColors.Window;
            this.tbGRID.Controls.Add(this.panel8);
            this.tbGRID.Controls.Add(this.panel9);
            this.tbGRID.Location = new System.Drawing.Point(4, 28);
            this.tbGRID.Name = "tbGRID";
            this.tbGRID.Size = new System.Drawing.Size(760, 558);
            this.tbGRID.TabIndex = 3;
            this.tbGRID.Text = "GRID Parameters";
            // 
            // panel8
            // 
            this.panel8.AutoScroll = true;
            this.panel8.Controls.Add(this.gbp3_4);
            this.panel8.Controls.Add(this.gbp3_1);
            this.panel8.Controls.Add(this.gbp3_2);
            this.panel8.Controls.Add(this.gbp3_3);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(760, 516);
            this.panel8.TabIndex = 61;
            // 
            // gbp3_4
            // 
            this.gbp3_4.Controls.Add(this.label39);
            this.gbp3_4.Controls.Add(this.grSvrKey2);
            this.gbp3_4.Controls.Add(this.grSvrID);
            this.gbp3_4.Controls.Add(this.lbGRID);
            this.gbp3_4.Controls.Add(this.lbGRIDK);
            this.gbp3_4.Controls.Add(this.grSvrKeyAES);
            this.gbp3_4.Controls.Add(this.lbGREK);
            this.gbp3_4.Controls.Add(this.grSvrKey1);
            this.gbp3_4.Location = new System.Drawing.Point(510, 304);
            this.gbp3_4.Name = "gbp3_4";
            this.gbp3_4.Size = new System.Drawing.Size(484, 282);
            this.gbp3_4.TabIndex = 6;
            this.gbp3_4.TabStop = false;
            this.gbp3_4.Text = "Network Keys";
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(351, 58);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(20, 16);
            this.label39.TabIndex = 13;
            this.label39.Text = ",";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grSvrKey2
            // 
            this.grSvrKey2.BackColor = System.Drawing.Color.LightCyan;
            this.grSvrKey2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grSvrKey2.Location = new System.Drawing.Point(108, 86);
            this.grSvrKey2.Name = "grSvrKey2";
            this.grSvrKey2.Size = new System.Drawing.Size(242, 23);
            this.grSvrKey2.TabIndex = 12;
            this.grSvrKey2.TextChanged += new System.EventHandler(this.grSvrKey2_TextChanged);
            // 
            // grSvrID
            // 
            this.grSvrID.BackColor = System.Drawing.Color.LightCyan;
            this.grSvrID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grSvrID.Location = new System.Drawing.Point(108, 26);
            this.grSvrID.Name = "grSvrID";
            this.grSvrID.Size = new System.Drawing.Size(242, 23);
            this.grSvrID.TabIndex = 6;
            this.grSvrID.TextChanged += new System.EventHandler(this.grSvrID_TextChanged);
            // 
            // lbGRID
            // 
            this.lbGRID.Location = new System.Drawing.Point(9, 28);
            this.lbGRID.Name = "lbGRID";
            this.lbGRID.Size = new System.Drawing.Size(94, 16);
            this.lbGRID.TabIndex = 0;
            this.lbGRID.Text = "GRID ID:";
            this.lbGRID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbGRIDK
            // 
            this.lbGRIDK.Location = new System.Drawing.Point(9, 58);
            this.lbGRIDK.Name = "lbGRIDK";
            this.lbGRIDK.Size = new System.Drawing.Size(94, 16);
            this.lbGRIDK.TabIndex = 1;
            this.lbGRIDK.Text = "ID Key:";
            this.lbGRIDK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grSvrKeyAES
            // 
            this.grSvrKeyAES.BackColor = System.Drawing.Color.LightCyan;
            this.grSvrKeyAES.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grSvrKeyAES.Font = new System.Drawing.Font("Consolas", 12F);
            this.grSvrKeyAES.Location = new System.Drawing.Point(6, 145);
            this.grSvrKeyAES.Multiline = true;
            this.grSvrKeyAES.Name = "grSvrKeyAES";
            this.grSvrKeyAES.Size = new System.Drawing.Size(466, 125);
            this.grSvrKeyAES.TabIndex = 8;
            this.grSvrKeyAES.TextChanged += new System.EventHandler(this.grSvrKeyAES_TextChanged);
            // 
            // lbGREK
            // 
            this.lbGREK.Location = new System.Drawing.Point(6, 124);
            this.lbGREK.Name = "lbGREK";
            this.lbGREK.Size = new System.Drawing.Size(124, 16);
            this.lbGREK.TabIndex = 2;
            this.lbGREK.Text = "Encrypt Key:";
            this.lbGREK.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // grSvrKey1
            // 
            this.grSvrKey1.BackColor = System.Drawing.Color.LightCyan;
            this.grSvrKey1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grSvrKey1.Location = new System.Drawing.Point(108, 56);
            this.grSvrKey1.Name = "grSvrKey1";
            this.grSvrKey1.Size = new System.Drawing.Size(242, 23);
            this.grSvrKey1.TabIndex = 7;
            this.grSvrKey1.TextChanged += new System.EventHandler(this.grSvrKey1_TextChanged);
            // 
            // gbp3_1
            // 
            this.gbp3_1.Controls.Add(this.grPort);
            this.gbp3_1.Controls.Add(this.grIP);
            this.gbp3_1.Controls.Add(this.lbMCTPRT);
            this.gbp3_1.Controls.Add(this.lbMCTIP);
            this.gbp3_1.Location = new System.Drawing.Point(8, 10);
            this.gbp3_1.Name = "gbp3_1";
            this.gbp3_1.Size = new System.Drawing.Size(484, 91);
            this.gbp3_1.TabIndex = 57;
            this.gbp3_1.TabStop = false;
            this.gbp3_1.Text = "Control Parameters";
            // 
            // grPort
            // 
            this.grPort.BackColor = System.Drawing.Color.LightCyan;
            this.grPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grPort.Location = new System.Drawing.Point(120, 56);
            this.grPort.Name = "grPort";
            this.grPort.Size = new System.Drawing.Size(111, 23);
            this.grPort.TabIndex = 7;
            this.grPort.TextChanged += new System.EventHandler(this.grPort_TextChanged);
            // 
            // grIP
            // 
            this.grIP.BackColor = System.Drawing.Color.LightCyan;
            this.grIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grIP.Location = new System.Drawing.Point(120, 26);
            this.grIP.Name = "grIP";
            this.grIP.Size = new System.Drawing.Size(214, 23);
            this.grIP.TabIndex = 6;
            this.grIP.TextChanged += new System.EventHandler(this.grIP_TextChanged);
            // 
            // lbMCTPRT
            // 
            this.lbMCTPRT.Location = new System.Drawing.Point(10, 58);
            this.lbMCTPRT.Name = "lbMCTPRT";
            this.lbMCTPRT.Size = new System.Drawing.Size(104, 16);
            this.lbMCTPRT.TabIndex = 5;
            this.lbMCTPRT.Text = "Multicast Port:";
            this.lbMCTPRT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMCTIP
            // 
            this.lbMCTIP.Location = new System.Drawing.Point(10, 28);
            this.lbMCTIP.Name = "lbMCTIP";
            this.lbMCTIP.Size = new System.Drawing.Size(104, 16);
            this.lbMCTIP.TabIndex = 4;
            this.lbMCTIP.Text = "Multicast IP:";
            this.lbMCTIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbp3_2
            // 
            this.gbp3_2.Controls.Add(this.grEnSend);
            this.gbp3_2.Controls.Add(this.grUnsafeOkay);
            this.gbp3_2.Controls.Add(this.grEnRec);
            this.gbp3_2.Controls.Add(this.grEnSTC);
            this.gbp3_2.Controls.Add(this.grEnDALI);
            this.gbp3_2.Location = new System.Drawing.Point(8, 110);
            this.gbp3_2.Name = "gbp3_2";
            this.gbp3_2.Size = new System.Drawing.Size(484, 186);
            this.gbp3_2.TabIndex = 58;
            this.gbp3_2.TabStop = false;
            this.gbp3_2.Text = "GRID Features";
            // 
            // grEnSend
            // 
            this.grEnSend.EditableColor = System.Drawing.Color.LightCyan;
            this.grEnSend.FocusedColor = System.Drawing.Color.Transparent;
            this.grEnSend.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.grEnSend.LeftAlight = true;
            this.grEnSend.Location = new System.Drawing.Point(10, 58);
            this.grEnSend.Name = "grEnSend";
            this.grEnSend.ReadOnly = false;
            this.grEnSend.Size = new System.Drawing.Size(460, 20);
            this.grEnSend.TabIndex = 0;
            this.grEnSend.Text = "Enable Sender";
            this.grEnSend.TickColor = System.Drawing.SystemColors.ControlText;
            this.grEnSend.UseVisualStyleBackColor = true;
            this.grEnSend.CheckedChanged += new System.EventHandler(this.grEnSend_CheckedChanged);
            // 
            // grUnsafeOkay
            // 
            this.grUnsafeOkay.EditableColor = System.Drawing.Color.LightCyan;
            this.grUnsafeOkay.FocusedColor = System.Drawing.Color.Transparent;
            this.grUnsafeOkay.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.grUnsafeOkay.LeftAlight = true;
            this.grUnsafeOkay.Location = new System.Drawing.Point(10, 28);
            this.grUnsafeOkay.Name = "grUnsafeOkay";
            this.grUnsafeOkay.ReadOnly = false;
            this.grUnsafeOkay.Size = new System.Drawing.Size(460, 20);
            this.grUnsafeOkay.TabIndex = 13;
            this.grUnsafeOkay.Text = "Use Plain Text Communication (Un-Encrypted)";
            this.grUnsafeOkay.TickColor = System.Drawing.SystemColors.ControlText;
            this.grUnsafeOkay.UseVisualStyleBackColor = true;
            this.grUnsafeOkay.CheckedChanged += new System.EventHandler(this.grUnsafeOkay_CheckedChanged);
            // 
            // grEnRec
            // 
            this.grEnRec.EditableColor = System.Drawing.Color.LightCyan;
            this.grEnRec.FocusedColor = System.Drawing.Color.Transparent;
            this.grEnRec.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.grEnRec.LeftAlight = true;
            this.grEnRec.Location = new System.Drawing.Point(10, 148);
            this.grEnRec.Name = "grEnRec";
            this.grEnRec.ReadOnly = false;
            this.grEnRec.Size = new System.Drawing.Size(460, 20);
            this.grEnRec.TabIndex = 3;
            this.grEnRec.Text = "Enable Receiver";
            this.grEnRec.TickColor = System.Drawing.SystemColors.ControlText;
            this.grEnRec.UseVisualStyleBackColor = true;
            this.grEnRec.CheckedChanged += new System.EventHandler(this.grEnRec_CheckedChanged);
            // 
            // grEnSTC
            // 
            this.grEnSTC.EditableColor = System.Drawing.Color.LightCyan;
            this.grEnSTC.FocusedColor = System.Drawing.Color.Transparent;
            this.grEnSTC.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.grEnSTC.LeftAlight = true;
            this.grEnSTC.Location = new System.Drawing.Point(35, 118);
            this.grEnSTC.Name = "grEnSTC";
            this.grEnSTC.ReadOnly = false;
            this.grEnSTC.Size = new System.Drawing.Size(435, 20);
            this.grEnSTC.TabIndex = 2;
            this.grEnSTC.Text = "Send Device Status Changes";
            this.grEnSTC.TickColor = System.Drawing.SystemColors.ControlText;
            this.grEnSTC.UseVisualStyleBackColor = true;
            this.grEnSTC.CheckedChanged += new System.EventHandler(this.grEnSTC_CheckedChanged);
            // 
            // grEnDALI
            // 
            this.grEnDALI.EditableColor = System.Drawing.Color.LightCyan;
            this.grEnDALI.FocusedColor = System.Drawing.Color.Transparent;
            this.grEnDALI.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.grEnDALI.LeftAlight = true;
            this.grEnDALI.Location = new System.Drawing.Point(35, 88);
            this.grEnDALI.Name = "grEnDALI";
            this.grEnDALI.ReadOnly = false;
            this.grEnDALI.Size = new System.Drawing.Size(435, 20);
            this.grEnDALI.TabIndex = 1;
            this.grEnDALI.Text = "Send All DALI Bus Message";
            this.grEnDALI.TickColor = System.Drawing.SystemColors.ControlText;
            this.grEnDALI.UseVisualStyleBackColor = true;
            this.grEnDALI.CheckedChanged += new System.EventHandler(this.grEnDALI_CheckedChanged);
            // 
            // gbp3_3
            // 
            this.gbp3_3.Controls.Add(this.panel7);
            this.gbp3_3.Controls.Add(this.splitContainer2);
            this.gbp3_3.Location = new System.Drawing.Point(8, 304);
            this.gbp3_3.Name = "gbp3_3";
            this.gbp3_3.Size = new System.Drawing.Size(484, 299);
            this.gbp3_3.TabIndex = 59;
            this.gbp3_3.TabStop = false;
            this.gbp3_3.Text = "GRID Keys";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Transparent;
            this.panel7.Controls.Add(this.btnUALGW);
            this.panel7.Controls.Add(this.btnSALL);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(3, 243);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(478, 42);
            this.panel7.TabIndex = 57;
            // 
            // btnUALGW
            // 
            this.btnUALGW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUALGW.Location = new System.Drawing.Point(241, 5);
            this.btnUALGW.Name = "btnUALGW";
            this.btnUALGW.Size = new System.Drawing.Size(226, 32);
            this.btnUALGW.TabIndex = 41;
            this.btnUALGW.Text = "Upload to all gateways";
            this.btnUALGW.UseVisualStyleBackColor = true;
            this.btnUALGW.Click += new System.EventHandler(this.button8_Click);
            // 
            // btnSALL
            // 
            this.btnSALL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSALL.Location = new System.Drawing.Point(10, 5);
            this.btnSALL.Name = "btnSALL";
            this.btnSALL.Size = new System.Drawing.Size(110, 32);
            this.btnSALL.TabIndex = 40;
            this.btnSALL.Text = "Sync All";
            this.btnSALL.UseVisualStyleBackColor = true;
            this.btnSALL.Click += new System.EventHandler(this.button19_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer2.Location = new System.Drawing.Point(3, 19);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.gridSvrs);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.svrlist);
            this.splitContainer2.Size = new System.Drawing.Size(478, 224);
            this.splitContainer2.SplitterDistance = 232;
            this.splitContainer2.SplitterWidth = 8;
            this.splitContainer2.TabIndex = 5;
            // 
            // gridSvrs
            // 
            this.gridSvrs.BackColor = System.Drawing.Color.LightCyan;
            this.gridSvrs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridSvrs.CheckBoxList = new bool[] {
        true};
            this.gridSvrs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSvrs.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.gridSvrs.FullRowSelect = true;
            this.gridSvrs.HideSelection = false;
            this.gridSvrs.Indent = 32;
            this.gridSvrs.ItemHeight = 32;
            this.gridSvrs.Location = new System.Drawing.Point(0, 0);
            this.gridSvrs.Name = "gridSvrs";
            this.gridSvrs.ReadOnly = false;
            this.gridSvrs.RingColor = System.Drawing.Color.Red;
            this.gridSvrs.Size = new System.Drawing.Size(230, 222);
            this.gridSvrs.TabIndex = 3;
            this.gridSvrs.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.gridSvrs_BeforeCheck);
            this.gridSvrs.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.gridSvrs_AfterCheck);
            this.gridSvrs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.gridSvrs_AfterSelect);
            // 
            // svrlist
            // 
            this.svrlist.BackColor = System.Drawing.Color.LightCyan;
            this.svrlist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.svrlist.CheckBoxList = new bool[0];
            this.svrlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.svrlist.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.svrlist.FullRowSelect = true;
            this.svrlist.HideSelection = false;
            this.svrlist.Indent = 32;
            this.svrlist.ItemHeight = 32;
            this.svrlist.Location = new System.Drawing.Point(0, 0);
            this.svrlist.Name = "svrlist";
            this.svrlist.ReadOnly = false;
            this.svrlist.RingColor = System.Drawing.Color.Red;
            this.svrlist.Size = new System.Drawing.Size(236, 222);
            this.svrlist.TabIndex = 0;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.Transparent;
            this.panel9.Controls.Add(this.button7);
            this.panel9.Controls.Add(this.button6);
            this.panel9.Controls.Add(this.btnENDMSG3);
            this.panel9.Controls.Add(this.btnDWN3);
            this.panel9.Controls.Add(this.btnUPL3);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Location = new System.Drawing.Point(0, 516);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(760, 42);
            this.panel9.TabIndex = 56;
            // 
            // button7
            // 
            this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button7.Location = new System.Drawing.Point(544, 6);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(110, 32);
            this.button7.TabIndex = 46;
            this.button7.Text = "Download";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click_1);
            // 
            // button6
            // 
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.Location = new System.Drawing.Point(428, 6);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(110, 32);
            this.button6.TabIndex = 45;
            this.button6.Text = "Download";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click_2);
            // 
            // btnENDMSG3
            // 
            this.btnENDMSG3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnENDMSG3.Location = new System.Drawing.Point(242, 6);
            this.btnENDMSG3.Name = "btnENDMSG3";
            this.btnENDMSG3.Size = new System.Drawing.Size(180, 32);
            this.btnENDMSG3.TabIndex = 42;
            this.btnENDMSG3.Text = "Enable DALI Bus Messages";
            this.btnENDMSG3.UseVisualStyleBackColor = true;
            this.btnENDMSG3.Click += new System.EventHandler(this.button17_Click);
            // 
            // btnDWN3
            // 
            this.btnDWN3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDWN3.Location = new System.Drawing.Point(10, 6);
            this.btnDWN3.Name = "btnDWN3";
            this.btnDWN3.Size = new System.Drawing.Size(110, 32);
            this.btnDWN3.TabIndex = 40;
            this.btnDWN3.Text = "Download";
            this.btnDWN3.UseVisualStyleBackColor = true;
            this.btnDWN3.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnUPL3
            // 
            this.btnUPL3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPL3.Location = new System.Drawing.Point(126, 6);
            this.btnUPL3.Name = "btnUPL3";
            this.btnUPL3.Size = new System.Drawing.Size(110, 32);
            this.btnUPL3.TabIndex = 26;
            this.btnUPL3.Text = "Upload";
            this.btnUPL3.UseVisualStyleBackColor = true;
            this.btnUPL3.Click += new System.EventHandler(this.button7_Click);
            // 
            // tbAdv
            // 
            this.tbAdv.AutoScroll = true;
            this.tbAdv.BackColor = System.Drawing.SystemColors.Window;
            this.tbAdv.Controls.Add(this.button2);
            this.tbAdv.Controls.Add(this.btnCGUNPW);
            this.tbAdv.Controls.Add(this.btnRBT);
            this.tbAdv.Controls.Add(this.btnUPFMWV);
            this.tbAdv.Location = new System.Drawing.Point(4, 28);
            this.tbAdv.Name = "tbAdv";
            this.tbAdv.Size = new System.Drawing.Size(760, 558);
            this.tbAdv.TabIndex = 2;
            this.tbAdv.Text = "Advance";
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(17, 208);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(444, 32);
            this.button2.TabIndex = 24;
            this.button2.Text = "Force Update Firmware";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // btnCGUNPW
            // 
            this.btnCGUNPW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCGUNPW.Location = new System.Drawing.Point(17, 65);
            this.btnCGUNPW.Name = "btnCGUNPW";
            this.btnCGUNPW.Size = new System.Drawing.Size(444, 32);
            this.btnCGUNPW.TabIndex = 23;
            this.btnCGUNPW.Text = "Change Super-Username and Password";
            this.btnCGUNPW.UseVisualStyleBackColor = true;
            this.btnCGUNPW.Click += new System.EventHandler(this.button9_Click);
            // 
            // btnRBT
            // 
            this.btnRBT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRBT.Location = new System.Drawing.Point(17, 111);
            this.btnRBT.Name = "btnRBT";
            this.btnRBT.Size = new System.Drawing.Size(444, 32);
            this.btnRBT.TabIndex = 18;
            this.btnRBT.Text = "Reboot";
            this.btnRBT.UseVisualStyleBackColor = true;
            this.btnRBT.Click += new System.EventHandler(this.button25_Click);
            // 
            // btnUPFMWV
            // 
            this.btnUPFMWV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPFMWV.Location = new System.Drawing.Point(17, 18);
            this.btnUPFMWV.Name = "btnUPFMWV";
            this.btnUPFMWV.Size = new System.Drawing.Size(444, 32);
            this.btnUPFMWV.TabIndex = 11;
            this.btnUPFMWV.Text = "Update Firmware";
            this.btnUPFMWV.UseVisualStyleBackColor = true;
            this.btnUPFMWV.Click += new System.EventHandler(this.button26_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // LORBETOR3GatewayOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.pageControls);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "LORBETOR3GatewayOptions";
            this.Size = new System.Drawing.Size(768, 590);
            this.pageControls.ResumeLayout(false);
            this.tbSVINF.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.gbp1_4.ResumeLayout(false);
            this.gbp1_4.PerformLayout();
            this.gbp1_3.ResumeLayout(false);
            this.gbp1_3.PerformLayout();
            this.gbp1_2.ResumeLayout(false);
            this.gbp1_2.PerformLayout();
            this.gbp1_1.ResumeLayout(false);
            this.gbp1_1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.tbSVPPM.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.gbp2_6p.ResumeLayout(false);
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_3.PerformLayout();
            this.gbp2_7.ResumeLayout(false);
            this.gbp2_7.PerformLayout();
            this.gbp2_7b.ResumeLayout(false);
            this.gbp2_4.ResumeLayout(false);
            this.gbp2_4.PerformLayout();
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_1.PerformLayout();
            this.gbp2_2.ResumeLayout(false);
            this.gbp2_2.PerformLayout();
            this.gbp2_6.ResumeLayout(false);
            this.gbp2_6.PerformLayout();
            this.gbp2_5.ResumeLayout(false);
            this.gbp2_5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.tbGRID.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.gbp3_4.ResumeLayout(false);
            this.gbp3_4.PerformLayout();
            this.gbp3_1.ResumeLayout(false);
            this.gbp3_1.PerformLayout();
            this.gbp3_2.ResumeLayout(false);
            this.gbp3_3.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.tbAdv.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        
        #endregion
    }
}
