namespace mivanor.jalrevo.configurator.forms.subform
{
    partial class SelectGatewayForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.opCOM = new System.Windows.Forms.ComboBox();
            this.btnCNT = new System.Windows.Forms.Button();
            this.btnCAN = new System.Windows.Forms.Button();
            this.opIBLE = new System.Windows.Forms.ComboBox();
            this.gwTYPES = new System.Windows.Forms.ComboBox();
            this.bleTimer = new System.Windows.Forms.Timer(this.components);
            this.btnRescan = new System.Windows.Forms.Button();
            this.ogGLST = new System.Windows.Forms.GroupBox();
            this.ogGCT = new System.Windows.Forms.GroupBox();
            this.lbSRC = new System.Windows.Forms.Label();
            this.lbTYPE = new System.Windows.Forms.Label();
            this.v3Timer = new System.Windows.Forms.Timer(this.components);
            this.ogGWINF = new System.Windows.Forms.GroupBox();
            this.lbLDCFG = new System.Windows.Forms.Label();
            this.btnFMUPDATE2xxx = new System.Windows.Forms.Button();
            this.btnFMUPDATE = new System.Windows.Forms.Button();
            this.lbDCNL = new System.Windows.Forms.Label();
            this.dvDALIChnl = new System.Windows.Forms.TextBox();
            this.dvVerDate = new System.Windows.Forms.TextBox();
            this.lbVER = new System.Windows.Forms.Label();
            this.dvVersion = new System.Windows.Forms.TextBox();
            this.lbUUID = new System.Windows.Forms.Label();
            this.dvUUID1 = new System.Windows.Forms.TextBox();
            this.devPort = new System.Windows.Forms.TextBox();
            this.lbSEC = new System.Windows.Forms.Label();
            this.lbCNN = new System.Windows.Forms.Label();
            this.devConn = new System.Windows.Forms.TextBox();
            this.lbDVN = new System.Windows.Forms.Label();
            this.devName = new System.Windows.Forms.TextBox();
            this.lbPSW = new System.Windows.Forms.Label();
            this.usrPass = new System.Windows.Forms.TextBox();
            this.lbUNME = new System.Windows.Forms.Label();
            this.usrName = new System.Windows.Forms.TextBox();
            this.srTimer = new System.Windows.Forms.Timer(this.components);
            this.vpScher = new System.Windows.Forms.Timer(this.components);
            this.cbLoadCnf = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.ckSignIn = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.opCGWT = new mivanor.jalrevo.configurator.util.AGTreeView();
            this.ogGLST.SuspendLayout();
            this.ogGCT.SuspendLayout();
            this.ogGWINF.SuspendLayout();
            this.SuspendLayout();
            // 
            // opCOM
            // 
            this.opCOM.BackColor = System.Drawing.Color.LightCyan;
            this.opCOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opCOM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.opCOM.FormattingEnabled = true;
            this.opCOM.Location = new System.Drawing.Point(81, 54);
            this.opCOM.Name = "opCOM";
            this.opCOM.Size = new System.Drawing.Size(318, 24);
            this.opCOM.TabIndex = 20;
            this.opCOM.Visible = false;
            this.opCOM.SelectedIndexChanged += new System.EventHandler(this.opCOM_SelectedIndexChanged);
            // 
            // btnCNT
            // 
            this.btnCNT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCNT.Location = new System.Drawing.Point(824, 376);
            this.btnCNT.Name = "btnCNT";
            this.btnCNT.Size = new System.Drawing.Size(150, 35);
            this.btnCNT.TabIndex = 501;
            this.btnCNT.Text = "Connect";
            this.btnCNT.UseVisualStyleBackColor = true;
            this.btnCNT.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnCAN
            // 
            this.btnCAN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCAN.Location = new System.Drawing.Point(12, 376);
            this.btnCAN.Name = "btnCAN";
            this.btnCAN.Size = new System.Drawing.Size(150, 35);
            this.btnCAN.TabIndex = 500;
            this.btnCAN.Text = "Cancel";
            this.btnCAN.UseVisualStyleBackColor = true;
            this.btnCAN.Click += new System.EventHandler(this.button2_Click);
            // 
            // opIBLE
            // 
            this.opIBLE.BackColor = System.Drawing.Color.LightCyan;
            this.opIBLE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opIBLE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.opIBLE.FormattingEnabled = true;
            this.opIBLE.Location = new System.Drawing.Point(81, 73);
            this.opIBLE.Name = "opIBLE";
            this.opIBLE.Size = new System.Drawing.Size(250, 24);
            this.opIBLE.TabIndex = 21;
            this.opIBLE.Visible = false;
            this.opIBLE.SelectedIndexChanged += new System.EventHandler(this.opIBLE_SelectedIndexChanged);
            // 
            // gwTYPES
            // 
            this.gwTYPES.BackColor = System.Drawing.Color.LightCyan;
            this.gwTYPES.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gwTYPES.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gwTYPES.FormattingEnabled = true;
            this.gwTYPES.Items.AddRange(new object[] {
            "Serial/COM Port Gateways",
            "BLE Gateways",
            "Mivanor SmartLink V3 Gateways",
            "Mivanor SmartGeneration Gateway",
            "ZenriVan DLC-02 DALI Gateway"});
            this.gwTYPES.Location = new System.Drawing.Point(81, 24);
            this.gwTYPES.Name = "gwTYPES";
            this.gwTYPES.Size = new System.Drawing.Size(376, 24);
            this.gwTYPES.TabIndex = 1;
            this.gwTYPES.SelectedIndexChanged += new System.EventHandler(this.tcpiptype_SelectedIndexChanged);
            // 
            // bleTimer
            // 
            this.bleTimer.Interval = 1000;
            this.bleTimer.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnRescan
            // 
            this.btnRescan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRescan.Location = new System.Drawing.Point(337, 72);
            this.btnRescan.Name = "btnRescan";
            this.btnRescan.Size = new System.Drawing.Size(120, 28);
            this.btnRescan.TabIndex = 19;
            this.btnRescan.Text = "Rescan";
            this.btnRescan.UseVisualStyleBackColor = true;
            this.btnRescan.Visible = false;
            this.btnRescan.Click += new System.EventHandler(this.button3_Click);
            // 
            // ogGLST
            // 
            this.ogGLST.Controls.Add(this.opCGWT);
            this.ogGLST.Location = new System.Drawing.Point(6, 87);
            this.ogGLST.Name = "ogGLST";
            this.ogGLST.Size = new System.Drawing.Size(463, 265);
            this.ogGLST.TabIndex = 50;
            this.ogGLST.TabStop = false;
            this.ogGLST.Text = "Gateway List";
            // 
            // ogGCT
            // 
            this.ogGCT.Controls.Add(this.lbSRC);
            this.ogGCT.Controls.Add(this.lbTYPE);
            this.ogGCT.Controls.Add(this.gwTYPES);
            this.ogGCT.Controls.Add(this.ogGLST);
            this.ogGCT.Controls.Add(this.opCOM);
            this.ogGCT.Controls.Add(this.opIBLE);
            this.ogGCT.Controls.Add(this.btnRescan);
            this.ogGCT.Location = new System.Drawing.Point(12, 12);
            this.ogGCT.Name = "ogGCT";
            this.ogGCT.Size = new System.Drawing.Size(478, 358);
            this.ogGCT.TabIndex = 100;
            this.ogGCT.TabStop = false;
            this.ogGCT.Text = "Gateway Connection Type";
            // 
            // lbSRC
            // 
            this.lbSRC.Location = new System.Drawing.Point(6, 57);
            this.lbSRC.Name = "lbSRC";
            this.lbSRC.Size = new System.Drawing.Size(69, 16);
            this.lbSRC.TabIndex = 15;
            this.lbSRC.Text = "Source:";
            this.lbSRC.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbSRC.Visible = false;
            // 
            // lbTYPE
            // 
            this.lbTYPE.Location = new System.Drawing.Point(6, 27);
            this.lbTYPE.Name = "lbTYPE";
            this.lbTYPE.Size = new System.Drawing.Size(69, 16);
            this.lbTYPE.TabIndex = 13;
            this.lbTYPE.Text = "Type:";
            this.lbTYPE.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // v3Timer
            // 
            this.v3Timer.Interval = 1000;
            this.v3Timer.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // ogGWINF
            // 
            this.ogGWINF.Controls.Add(this.lbLDCFG);
            this.ogGWINF.Controls.Add(this.cbLoadCnf);
            this.ogGWINF.Controls.Add(this.btnFMUPDATE2xxx);
            this.ogGWINF.Controls.Add(this.btnFMUPDATE);
            this.ogGWINF.Controls.Add(this.lbDCNL);
            this.ogGWINF.Controls.Add(this.dvDALIChnl);
            this.ogGWINF.Controls.Add(this.dvVerDate);
            this.ogGWINF.Controls.Add(this.lbVER);
            this.ogGWINF.Controls.Add(this.dvVersion);
            this.ogGWINF.Controls.Add(this.lbUUID);
            this.ogGWINF.Controls.Add(this.dvUUID1);
            this.ogGWINF.Controls.Add(this.devPort);
            this.ogGWINF.Controls.Add(this.lbSEC);
            this.ogGWINF.Controls.Add(this.ckSignIn);
            this.ogGWINF.Controls.Add(this.lbCNN);
            this.ogGWINF.Controls.Add(this.devConn);
            this.ogGWINF.Controls.Add(this.lbDVN);
            this.ogGWINF.Controls.Add(this.devName);
            this.ogGWINF.Controls.Add(this.lbPSW);
            this.ogGWINF.Controls.Add(this.usrPass);
            this.ogGWINF.Controls.Add(this.lbUNME);
            this.ogGWINF.Controls.Add(this.usrName);
            this.ogGWINF.Location = new System.Drawing.Point(496, 12);
            this.ogGWINF.Name = "ogGWINF";
            this.ogGWINF.Size = new System.Drawing.Size(478, 358);
            this.ogGWINF.TabIndex = 200;
            this.ogGWINF.TabStop = false;
            this.ogGWINF.Text = "Gateway Information";
            // 
            // lbLDCFG
            // 
            this.lbLDCFG.Location = new System.Drawing.Point(6, 237);
            this.lbLDCFG.Name = "lbLDCFG";
            this.lbLDCFG.Size = new System.Drawing.Size(128, 16);
            this.lbLDCFG.TabIndex = 37;
            this.lbLDCFG.Text = "Configurations:";
            this.lbLDCFG.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbLDCFG.Visible = false;
            // 
            // btnFMUPDATE2xxx
            // 
            this.btnFMUPDATE2xxx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFMUPDATE2xxx.Location = new System.Drawing.Point(291, 311);
            this.btnFMUPDATE2xxx.Name = "btnFMUPDATE2xxx";
            this.btnFMUPDATE2xxx.Size = new System.Drawing.Size(177, 35);
            this.btnFMUPDATE2xxx.TabIndex = 102;
            this.btnFMUPDATE2xxx.Text = "Force Update";
            this.btnFMUPDATE2xxx.UseVisualStyleBackColor = true;
            this.btnFMUPDATE2xxx.Visible = false;
            this.btnFMUPDATE2xxx.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // btnFMUPDATE
            // 
            this.btnFMUPDATE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFMUPDATE.Location = new System.Drawing.Point(9, 311);
            this.btnFMUPDATE.Name = "btnFMUPDATE";
            this.btnFMUPDATE.Size = new System.Drawing.Size(177, 35);
            this.btnFMUPDATE.TabIndex = 101;
            this.btnFMUPDATE.Text = "Firmware Update";
            this.btnFMUPDATE.UseVisualStyleBackColor = true;
            this.btnFMUPDATE.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // lbDCNL
            // 
            this.lbDCNL.Location = new System.Drawing.Point(6, 207);
            this.lbDCNL.Name = "lbDCNL";
            this.lbDCNL.Size = new System.Drawing.Size(128, 16);
            this.lbDCNL.TabIndex = 34;
            this.lbDCNL.Text = "DALI Channels:";
            this.lbDCNL.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dvDALIChnl
            // 
            this.dvDALIChnl.BackColor = System.Drawing.Color.White;
            this.dvDALIChnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dvDALIChnl.Location = new System.Drawing.Point(140, 204);
            this.dvDALIChnl.Name = "dvDALIChnl";
            this.dvDALIChnl.ReadOnly = true;
            this.dvDALIChnl.Size = new System.Drawing.Size(110, 23);
            this.dvDALIChnl.TabIndex = 70;
            // 
            // dvVerDate
            // 
            this.dvVerDate.BackColor = System.Drawing.Color.White;
            this.dvVerDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dvVerDate.Location = new System.Drawing.Point(308, 174);
            this.dvVerDate.Name = "dvVerDate";
            this.dvVerDate.ReadOnly = true;
            this.dvVerDate.Size = new System.Drawing.Size(160, 23);
            this.dvVerDate.TabIndex = 61;
            // 
            // lbVER
            // 
            this.lbVER.Location = new System.Drawing.Point(6, 177);
            this.lbVER.Name = "lbVER";
            this.lbVER.Size = new System.Drawing.Size(128, 16);
            this.lbVER.TabIndex = 31;
            this.lbVER.Text = "Version:";
            this.lbVER.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dvVersion
            // 
            this.dvVersion.BackColor = System.Drawing.Color.White;
            this.dvVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dvVersion.Location = new System.Drawing.Point(140, 174);
            this.dvVersion.Name = "dvVersion";
            this.dvVersion.ReadOnly = true;
            this.dvVersion.Size = new System.Drawing.Size(160, 23);
            this.dvVersion.TabIndex = 60;
            // 
            // lbUUID
            // 
            this.lbUUID.Location = new System.Drawing.Point(6, 147);
            this.lbUUID.Name = "lbUUID";
            this.lbUUID.Size = new System.Drawing.Size(128, 16);
            this.lbUUID.TabIndex = 28;
            this.lbUUID.Text = "Unique ID:";
            this.lbUUID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dvUUID1
            // 
            this.dvUUID1.BackColor = System.Drawing.Color.White;
            this.dvUUID1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dvUUID1.Location = new System.Drawing.Point(140, 144);
            this.dvUUID1.Name = "dvUUID1";
            this.dvUUID1.ReadOnly = true;
            this.dvUUID1.Size = new System.Drawing.Size(328, 23);
            this.dvUUID1.TabIndex = 50;
            // 
            // devPort
            // 
            this.devPort.BackColor = System.Drawing.Color.White;
            this.devPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.devPort.Location = new System.Drawing.Point(416, 84);
            this.devPort.Name = "devPort";
            this.devPort.ReadOnly = true;
            this.devPort.Size = new System.Drawing.Size(52, 23);
            this.devPort.TabIndex = 31;
            // 
            // lbSEC
            // 
            this.lbSEC.Location = new System.Drawing.Point(6, 27);
            this.lbSEC.Name = "lbSEC";
            this.lbSEC.Size = new System.Drawing.Size(128, 16);
            this.lbSEC.TabIndex = 25;
            this.lbSEC.Text = "Security:";
            this.lbSEC.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbCNN
            // 
            this.lbCNN.Location = new System.Drawing.Point(6, 87);
            this.lbCNN.Name = "lbCNN";
            this.lbCNN.Size = new System.Drawing.Size(128, 16);
            this.lbCNN.TabIndex = 23;
            this.lbCNN.Text = "Connection:";
            this.lbCNN.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // devConn
            // 
            this.devConn.BackColor = System.Drawing.Color.White;
            this.devConn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.devConn.Location = new System.Drawing.Point(140, 84);
            this.devConn.Name = "devConn";
            this.devConn.ReadOnly = true;
            this.devConn.Size = new System.Drawing.Size(270, 23);
            this.devConn.TabIndex = 30;
            // 
            // lbDVN
            // 
            this.lbDVN.Location = new System.Drawing.Point(6, 57);
            this.lbDVN.Name = "lbDVN";
            this.lbDVN.Size = new System.Drawing.Size(128, 16);
            this.lbDVN.TabIndex = 21;
            this.lbDVN.Text = "Device Name:";
            this.lbDVN.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // devName
            // 
            this.devName.BackColor = System.Drawing.Color.White;
            this.devName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.devName.Location = new System.Drawing.Point(140, 54);
            this.devName.Name = "devName";
            this.devName.ReadOnly = true;
            this.devName.Size = new System.Drawing.Size(328, 23);
            this.devName.TabIndex = 20;
            // 
            // lbPSW
            // 
            this.lbPSW.Location = new System.Drawing.Point(256, 117);
            this.lbPSW.Name = "lbPSW";
            this.lbPSW.Size = new System.Drawing.Size(96, 16);
            this.lbPSW.TabIndex = 19;
            this.lbPSW.Text = "Password:";
            this.lbPSW.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // usrPass
            // 
            this.usrPass.BackColor = System.Drawing.Color.LightCyan;
            this.usrPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.usrPass.Location = new System.Drawing.Point(358, 114);
            this.usrPass.Name = "usrPass";
            this.usrPass.PasswordChar = '*';
            this.usrPass.Size = new System.Drawing.Size(110, 23);
            this.usrPass.TabIndex = 41;
            this.usrPass.TextChanged += new System.EventHandler(this.usrPass_TextChanged);
            // 
            // lbUNME
            // 
            this.lbUNME.Location = new System.Drawing.Point(6, 117);
            this.lbUNME.Name = "lbUNME";
            this.lbUNME.Size = new System.Drawing.Size(128, 16);
            this.lbUNME.TabIndex = 17;
            this.lbUNME.Text = "Username:";
            this.lbUNME.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // usrName
            // 
            this.usrName.BackColor = System.Drawing.Color.LightCyan;
            this.usrName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.usrName.Location = new System.Drawing.Point(140, 114);
            this.usrName.Name = "usrName";
            this.usrName.PasswordChar = '*';
            this.usrName.Size = new System.Drawing.Size(110, 23);
            this.usrName.TabIndex = 40;
            this.usrName.TextChanged += new System.EventHandler(this.usrName_TextChanged);
            // 
            // srTimer
            // 
            this.srTimer.Tick += new System.EventHandler(this.srTimer_Tick);
            // 
            // vpScher
            // 
            this.vpScher.Interval = 10000;
            this.vpScher.Tick += new System.EventHandler(this.vpScher_Tick);
            // 
            // cbLoadCnf
            // 
            this.cbLoadCnf.EditableColor = System.Drawing.Color.LightCyan;
            this.cbLoadCnf.FocusedColor = System.Drawing.Color.Transparent;
            this.cbLoadCnf.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.cbLoadCnf.LeftAlight = true;
            this.cbLoadCnf.Location = new System.Drawing.Point(140, 233);
            this.cbLoadCnf.Name = "cbLoadCnf";
            this.cbLoadCnf.ReadOnly = false;
            this.cbLoadCnf.Size = new System.Drawing.Size(328, 24);
            this.cbLoadCnf.TabIndex = 80;
            this.cbLoadCnf.Text = "Load from gateway (IP Gateway only)";
            this.cbLoadCnf.TickColor = System.Drawing.SystemColors.ControlText;
            this.cbLoadCnf.UseVisualStyleBackColor = true;
            this.cbLoadCnf.Visible = false;
            // 
            // ckSignIn
            // 
            this.ckSignIn.EditableColor = System.Drawing.Color.LightCyan;
            this.ckSignIn.FocusedColor = System.Drawing.Color.Transparent;
            this.ckSignIn.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.ckSignIn.LeftAlight = true;
            this.ckSignIn.Location = new System.Drawing.Point(140, 23);
            this.ckSignIn.Name = "ckSignIn";
            this.ckSignIn.ReadOnly = true;
            this.ckSignIn.Size = new System.Drawing.Size(328, 24);
            this.ckSignIn.TabIndex = 10;
            this.ckSignIn.Text = "Sign-in username and password is required";
            this.ckSignIn.TickColor = System.Drawing.SystemColors.ControlText;
            this.ckSignIn.UseVisualStyleBackColor = true;
            // 
            // opCGWT
            // 
            this.opCGWT.BackColor = System.Drawing.Color.LightCyan;
            this.opCGWT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.opCGWT.CheckBoxList = new bool[] {
        true};
            this.opCGWT.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.opCGWT.FullRowSelect = true;
            this.opCGWT.HideSelection = false;
            this.opCGWT.ItemHeight = 28;
            this.opCGWT.Location = new System.Drawing.Point(9, 24);
            this.opCGWT.Name = "opCGWT";
            this.opCGWT.ReadOnly = false;
            this.opCGWT.RingColor = System.Drawing.Color.Red;
            this.opCGWT.Size = new System.Drawing.Size(444, 235);
            this.opCGWT.TabIndex = 16;
            this.opCGWT.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.opCGWT_AfterCheck);
            this.opCGWT.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.opCGWT_AfterSelect);
            // 
            // SelectGatewayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(988, 423);
            this.Controls.Add(this.ogGWINF);
            this.Controls.Add(this.ogGCT);
            this.Controls.Add(this.btnCAN);
            this.Controls.Add(this.btnCNT);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SelectGatewayForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Gateway";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectGatewayForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SelectMivanorGatewayForm_FormClosed);
            this.ogGLST.ResumeLayout(false);
            this.ogGCT.ResumeLayout(false);
            this.ogGWINF.ResumeLayout(false);
            this.ogGWINF.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox opCOM;
        private System.Windows.Forms.Button btnCNT;
        private System.Windows.Forms.Button btnCAN;
        private System.Windows.Forms.ComboBox opIBLE;
        private mivanor.jalrevo.configurator.util.AGTreeView opCGWT;
        private System.Windows.Forms.ComboBox gwTYPES;
        private System.Windows.Forms.Timer bleTimer;
        private System.Windows.Forms.Button btnRescan;
        private System.Windows.Forms.GroupBox ogGLST;
        private System.Windows.Forms.GroupBox ogGCT;
        private System.Windows.Forms.Label lbSRC;
        private System.Windows.Forms.Label lbTYPE;
        private System.Windows.Forms.Timer v3Timer;
        private System.Windows.Forms.GroupBox ogGWINF;
        private System.Windows.Forms.Label lbPSW;
        public System.Windows.Forms.TextBox usrPass;
        private System.Windows.Forms.Label lbUNME;
        public System.Windows.Forms.TextBox usrName;
        private System.Windows.Forms.Label lbDVN;
        public System.Windows.Forms.TextBox devName;
        private System.Windows.Forms.Label lbCNN;
        public System.Windows.Forms.TextBox devConn;
        private System.Windows.Forms.Label lbSEC;
        private mivanor.jalrevo.configurator.util.AGCheckBox ckSignIn;
        public System.Windows.Forms.TextBox devPort;
        private System.Windows.Forms.Label lbUUID;
        public System.Windows.Forms.TextBox dvUUID1;
        public System.Windows.Forms.TextBox dvVerDate;
        private System.Windows.Forms.Label lbVER;
        public System.Windows.Forms.TextBox dvVersion;
        private System.Windows.Forms.Label lbDCNL;
        public System.Windows.Forms.TextBox dvDALIChnl;
        private System.Windows.Forms.Timer srTimer;
        private System.Windows.Forms.Button btnFMUPDATE;
        private System.Windows.Forms.Button btnFMUPDATE2xxx;
        private System.Windows.Forms.Label lbLDCFG;
        private mivanor.jalrevo.configurator.util.AGCheckBox cbLoadCnf;
        private System.Windows.Forms.Timer vpScher;
    }
}
