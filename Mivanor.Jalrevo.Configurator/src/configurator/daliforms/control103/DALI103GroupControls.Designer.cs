
namespace mivanor.jalrevo.configurator.daliforms.control103
{
    partial class DALI103GroupControls
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbSICtrl = new System.Windows.Forms.TabPage();
            this.ignoreDalI103DeviceGroupBasic = new mivanor.jalrevo.configurator.daliforms.control103.DALI103DeviceGroupBasic();
            this.tabInst = new System.Windows.Forms.TabPage();
            this.ignoreDalI103IstanceGroup = new mivanor.jalrevo.configurator.daliforms.control103.DALI103IstanceGroupBasic();
            this.tbCMDP = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.btnLAIN = new System.Windows.Forms.Button();
            this.btnLAMEM = new System.Windows.Forms.Button();
            this.btnLAATT = new System.Windows.Forms.Button();
            this.btnLASTT = new System.Windows.Forms.Button();
            this.agCheckBox1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.gbp2_3 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.cstCMD = new System.Windows.Forms.TextBox();
            this.btnRSDV = new System.Windows.Forms.Button();
            this.btnIDDV = new System.Windows.Forms.Button();
            this.btnSVPP = new System.Windows.Forms.Button();
            this.btnCRPF = new System.Windows.Forms.Button();
            this.gbp2_4 = new System.Windows.Forms.GroupBox();
            this.btnMODV = new System.Windows.Forms.Button();
            this.btnFMUP = new System.Windows.Forms.Button();
            this.btnFAAA = new System.Windows.Forms.Button();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.btnRPWF = new System.Windows.Forms.Button();
            this.btnENAPP = new System.Windows.Forms.Button();
            this.btnDSAPP = new System.Windows.Forms.Button();
            this.btnUAADV = new System.Windows.Forms.Button();
            this.btnRSTALL = new System.Windows.Forms.Button();
            this.btnUAINST = new System.Windows.Forms.Button();
            this.btnUAAT = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tbSICtrl.SuspendLayout();
            this.tabInst.SuspendLayout();
            this.tbCMDP.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbp2_1.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.gbp2_4.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbSICtrl);
            this.tabControl1.Controls.Add(this.tabInst);
            this.tabControl1.Controls.Add(this.tbCMDP);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(67, 26);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(740, 534);
            this.tabControl1.TabIndex = 0;
            // 
            // tbSICtrl
            // 
            this.tbSICtrl.BackColor = System.Drawing.SystemColors.Window;
            this.tbSICtrl.Controls.Add(this.ignoreDalI103DeviceGroupBasic);
            this.tbSICtrl.Location = new System.Drawing.Point(4, 30);
            this.tbSICtrl.Name = "tbSICtrl";
            this.tbSICtrl.Padding = new System.Windows.Forms.Padding(3);
            this.tbSICtrl.Size = new System.Drawing.Size(732, 500);
            this.tbSICtrl.TabIndex = 0;
            this.tbSICtrl.Text = "Sensor&Input Control";
            // 
            // ignoreDalI103DeviceGroupBasic
            // 
            this.ignoreDalI103DeviceGroupBasic.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ignoreDalI103DeviceGroupBasic.BackColor = System.Drawing.SystemColors.Window;
            this.ignoreDalI103DeviceGroupBasic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoreDalI103DeviceGroupBasic.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.ignoreDalI103DeviceGroupBasic.Location = new System.Drawing.Point(3, 3);
            this.ignoreDalI103DeviceGroupBasic.Name = "ignoreDalI103DeviceGroupBasic";
            this.ignoreDalI103DeviceGroupBasic.Size = new System.Drawing.Size(726, 494);
            this.ignoreDalI103DeviceGroupBasic.TabIndex = 1;
            // 
            // tabInst
            // 
            this.tabInst.Controls.Add(this.ignoreDalI103IstanceGroup);
            this.tabInst.Location = new System.Drawing.Point(4, 30);
            this.tabInst.Name = "tabInst";
            this.tabInst.Padding = new System.Windows.Forms.Padding(3);
            this.tabInst.Size = new System.Drawing.Size(732, 500);
            this.tabInst.TabIndex = 5;
            this.tabInst.Text = "Instances";
            this.tabInst.UseVisualStyleBackColor = true;
            // 
            // ignoreDalI103IstanceGroup
            // 
            this.ignoreDalI103IstanceGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ignoreDalI103IstanceGroup.BackColor = System.Drawing.SystemColors.Window;
            this.ignoreDalI103IstanceGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoreDalI103IstanceGroup.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.ignoreDalI103IstanceGroup.Location = new System.Drawing.Point(3, 3);
            this.ignoreDalI103IstanceGroup.Name = "ignoreDalI103IstanceGroup";
            this.ignoreDalI103IstanceGroup.Size = new System.Drawing.Size(726, 494);
            this.ignoreDalI103IstanceGroup.TabIndex = 0;
            // 
            // tbCMDP
            // 
            this.tbCMDP.BackColor = System.Drawing.SystemColors.Window;
            this.tbCMDP.Controls.Add(this.panel1);
            this.tbCMDP.Location = new System.Drawing.Point(4, 30);
            this.tbCMDP.Name = "tbCMDP";
            this.tbCMDP.Padding = new System.Windows.Forms.Padding(3);
            this.tbCMDP.Size = new System.Drawing.Size(732, 500);
            this.tbCMDP.TabIndex = 4;
            this.tbCMDP.Text = "Command Pool";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.gbp2_1);
            this.panel1.Controls.Add(this.agCheckBox1);
            this.panel1.Controls.Add(this.gbp2_3);
            this.panel1.Controls.Add(this.gbp2_4);
            this.panel1.Controls.Add(this.gbp2_2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(726, 494);
            this.panel1.TabIndex = 22;
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.btnLAIN);
            this.gbp2_1.Controls.Add(this.btnLAMEM);
            this.gbp2_1.Controls.Add(this.btnLAATT);
            this.gbp2_1.Controls.Add(this.btnLASTT);
            this.gbp2_1.Location = new System.Drawing.Point(16, 15);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 111);
            this.gbp2_1.TabIndex = 1;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Loader";
            // 
            // btnLAIN
            // 
            this.btnLAIN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLAIN.Location = new System.Drawing.Point(323, 26);
            this.btnLAIN.Name = "btnLAIN";
            this.btnLAIN.Size = new System.Drawing.Size(150, 32);
            this.btnLAIN.TabIndex = 3;
            this.btnLAIN.Text = "Load All + Instances";
            this.btnLAIN.UseVisualStyleBackColor = true;
            this.btnLAIN.Click += new System.EventHandler(this.button8_Click_1);
            // 
            // btnLAMEM
            // 
            this.btnLAMEM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLAMEM.Location = new System.Drawing.Point(11, 64);
            this.btnLAMEM.Name = "btnLAMEM";
            this.btnLAMEM.Size = new System.Drawing.Size(150, 32);
            this.btnLAMEM.TabIndex = 4;
            this.btnLAMEM.Text = "Load All + Memory";
            this.btnLAMEM.UseVisualStyleBackColor = true;
            this.btnLAMEM.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnLAATT
            // 
            this.btnLAATT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLAATT.Location = new System.Drawing.Point(167, 26);
            this.btnLAATT.Name = "btnLAATT";
            this.btnLAATT.Size = new System.Drawing.Size(150, 32);
            this.btnLAATT.TabIndex = 2;
            this.btnLAATT.Text = "Load All Attributes";
            this.btnLAATT.UseVisualStyleBackColor = true;
            this.btnLAATT.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnLASTT
            // 
            this.btnLASTT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLASTT.Location = new System.Drawing.Point(11, 26);
            this.btnLASTT.Name = "btnLASTT";
            this.btnLASTT.Size = new System.Drawing.Size(150, 32);
            this.btnLASTT.TabIndex = 1;
            this.btnLASTT.Text = "Load All Status";
            this.btnLASTT.UseVisualStyleBackColor = true;
            this.btnLASTT.Click += new System.EventHandler(this.button1_Click);
            // 
            // agCheckBox1
            // 
            this.agCheckBox1.EditableColor = System.Drawing.SystemColors.Info;
            this.agCheckBox1.LeftAlight = true;
            this.agCheckBox1.Location = new System.Drawing.Point(602, 102);
            this.agCheckBox1.Name = "agCheckBox1";
            this.agCheckBox1.ReadOnly = false;
            this.agCheckBox1.Size = new System.Drawing.Size(104, 24);
            this.agCheckBox1.TabIndex = 10;
            this.agCheckBox1.Text = "agCheckBox1";
            this.agCheckBox1.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox1.UseVisualStyleBackColor = true;
            this.agCheckBox1.Visible = false;
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.button1);
            this.gbp2_3.Controls.Add(this.cstCMD);
            this.gbp2_3.Controls.Add(this.btnRSDV);
            this.gbp2_3.Controls.Add(this.btnIDDV);
            this.gbp2_3.Controls.Add(this.btnSVPP);
            this.gbp2_3.Controls.Add(this.btnCRPF);
            this.gbp2_3.Location = new System.Drawing.Point(16, 289);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new System.Drawing.Size(484, 106);
            this.gbp2_3.TabIndex = 3;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Controls";
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(323, 64);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(150, 32);
            this.button1.TabIndex = 6;
            this.button1.Text = "Send Custom";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // cstCMD
            // 
            this.cstCMD.BackColor = System.Drawing.Color.LightCyan;
            this.cstCMD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cstCMD.Location = new System.Drawing.Point(196, 69);
            this.cstCMD.Name = "cstCMD";
            this.cstCMD.Size = new System.Drawing.Size(121, 23);
            this.cstCMD.TabIndex = 5;
            this.cstCMD.Visible = false;
            // 
            // btnRSDV
            // 
            this.btnRSDV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRSDV.Location = new System.Drawing.Point(11, 64);
            this.btnRSDV.Name = "btnRSDV";
            this.btnRSDV.Size = new System.Drawing.Size(150, 32);
            this.btnRSDV.TabIndex = 4;
            this.btnRSDV.Text = "Reset Device";
            this.btnRSDV.UseVisualStyleBackColor = true;
            this.btnRSDV.Click += new System.EventHandler(this.button10_Click);
            // 
            // btnIDDV
            // 
            this.btnIDDV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIDDV.Location = new System.Drawing.Point(167, 26);
            this.btnIDDV.Name = "btnIDDV";
            this.btnIDDV.Size = new System.Drawing.Size(150, 32);
            this.btnIDDV.TabIndex = 2;
            this.btnIDDV.Text = "Identify Device";
            this.btnIDDV.UseVisualStyleBackColor = true;
            this.btnIDDV.Click += new System.EventHandler(this.button14_Click);
            // 
            // btnSVPP
            // 
            this.btnSVPP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSVPP.Location = new System.Drawing.Point(11, 26);
            this.btnSVPP.Name = "btnSVPP";
            this.btnSVPP.Size = new System.Drawing.Size(150, 32);
            this.btnSVPP.TabIndex = 1;
            this.btnSVPP.Text = "Save Persistence";
            this.btnSVPP.UseVisualStyleBackColor = true;
            this.btnSVPP.Click += new System.EventHandler(this.button15_Click);
            // 
            // btnCRPF
            // 
            this.btnCRPF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCRPF.Location = new System.Drawing.Point(323, 26);
            this.btnCRPF.Name = "btnCRPF";
            this.btnCRPF.Size = new System.Drawing.Size(150, 32);
            this.btnCRPF.TabIndex = 3;
            this.btnCRPF.Text = "Clear Re-power Flag";
            this.btnCRPF.UseVisualStyleBackColor = true;
            this.btnCRPF.Click += new System.EventHandler(this.button16_Click);
            // 
            // gbp2_4
            // 
            this.gbp2_4.Controls.Add(this.btnMODV);
            this.gbp2_4.Controls.Add(this.btnFMUP);
            this.gbp2_4.Controls.Add(this.btnFAAA);
            this.gbp2_4.Location = new System.Drawing.Point(16, 401);
            this.gbp2_4.Name = "gbp2_4";
            this.gbp2_4.Size = new System.Drawing.Size(484, 73);
            this.gbp2_4.TabIndex = 4;
            this.gbp2_4.TabStop = false;
            this.gbp2_4.Text = "Others";
            // 
            // btnMODV
            // 
            this.btnMODV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMODV.Location = new System.Drawing.Point(167, 26);
            this.btnMODV.Name = "btnMODV";
            this.btnMODV.Size = new System.Drawing.Size(150, 32);
            this.btnMODV.TabIndex = 2;
            this.btnMODV.Text = "Move One Device";
            this.btnMODV.UseVisualStyleBackColor = true;
            this.btnMODV.Click += new System.EventHandler(this.button17_Click);
            // 
            // btnFMUP
            // 
            this.btnFMUP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFMUP.Location = new System.Drawing.Point(323, 26);
            this.btnFMUP.Name = "btnFMUP";
            this.btnFMUP.Size = new System.Drawing.Size(150, 32);
            this.btnFMUP.TabIndex = 3;
            this.btnFMUP.Text = "Firmware Update";
            this.btnFMUP.UseVisualStyleBackColor = true;
            this.btnFMUP.Click += new System.EventHandler(this.button22_Click);
            // 
            // btnFAAA
            // 
            this.btnFAAA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFAAA.Location = new System.Drawing.Point(11, 26);
            this.btnFAAA.Name = "btnFAAA";
            this.btnFAAA.Size = new System.Drawing.Size(150, 32);
            this.btnFAAA.TabIndex = 1;
            this.btnFAAA.Text = "Full Auto Address";
            this.btnFAAA.UseVisualStyleBackColor = true;
            this.btnFAAA.Visible = false;
            this.btnFAAA.Click += new System.EventHandler(this.button6_Click);
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.btnRPWF);
            this.gbp2_2.Controls.Add(this.btnENAPP);
            this.gbp2_2.Controls.Add(this.btnDSAPP);
            this.gbp2_2.Controls.Add(this.btnUAADV);
            this.gbp2_2.Controls.Add(this.btnRSTALL);
            this.gbp2_2.Controls.Add(this.btnUAINST);
            this.gbp2_2.Controls.Add(this.btnUAAT);
            this.gbp2_2.Location = new System.Drawing.Point(16, 132);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new System.Drawing.Size(484, 151);
            this.gbp2_2.TabIndex = 2;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Updater";
            // 
            // btnRPWF
            // 
            this.btnRPWF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRPWF.Location = new System.Drawing.Point(167, 64);
            this.btnRPWF.Name = "btnRPWF";
            this.btnRPWF.Size = new System.Drawing.Size(150, 32);
            this.btnRPWF.TabIndex = 5;
            this.btnRPWF.Text = "Reset Power Flag";
            this.btnRPWF.UseVisualStyleBackColor = true;
            this.btnRPWF.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnENAPP
            // 
            this.btnENAPP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnENAPP.Location = new System.Drawing.Point(167, 102);
            this.btnENAPP.Name = "btnENAPP";
            this.btnENAPP.Size = new System.Drawing.Size(150, 32);
            this.btnENAPP.TabIndex = 8;
            this.btnENAPP.Text = "Enable App Ctrl.";
            this.btnENAPP.UseVisualStyleBackColor = true;
            this.btnENAPP.Click += new System.EventHandler(this.button12_Click);
            // 
            // btnDSAPP
            // 
            this.btnDSAPP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDSAPP.Location = new System.Drawing.Point(11, 102);
            this.btnDSAPP.Name = "btnDSAPP";
            this.btnDSAPP.Size = new System.Drawing.Size(150, 32);
            this.btnDSAPP.TabIndex = 7;
            this.btnDSAPP.Text = "Disable App Ctrl.";
            this.btnDSAPP.UseVisualStyleBackColor = true;
            this.btnDSAPP.Click += new System.EventHandler(this.button13_Click);
            // 
            // btnUAADV
            // 
            this.btnUAADV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUAADV.Location = new System.Drawing.Point(323, 26);
            this.btnUAADV.Name = "btnUAADV";
            this.btnUAADV.Size = new System.Drawing.Size(150, 32);
            this.btnUAADV.TabIndex = 3;
            this.btnUAADV.Text = "Upload All + Advance";
            this.btnUAADV.UseVisualStyleBackColor = true;
            this.btnUAADV.Visible = false;
            this.btnUAADV.Click += new System.EventHandler(this.button11_Click);
            // 
            // btnRSTALL
            // 
            this.btnRSTALL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRSTALL.Location = new System.Drawing.Point(11, 64);
            this.btnRSTALL.Name = "btnRSTALL";
            this.btnRSTALL.Size = new System.Drawing.Size(150, 32);
            this.btnRSTALL.TabIndex = 4;
            this.btnRSTALL.Text = "Reset All Attributes";
            this.btnRSTALL.UseVisualStyleBackColor = true;
            this.btnRSTALL.Click += new System.EventHandler(this.button7_Click);
            // 
            // btnUAINST
            // 
            this.btnUAINST.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUAINST.Location = new System.Drawing.Point(167, 26);
            this.btnUAINST.Name = "btnUAINST";
            this.btnUAINST.Size = new System.Drawing.Size(150, 32);
            this.btnUAINST.TabIndex = 2;
            this.btnUAINST.Text = "Upload All + Instances";
            this.btnUAINST.UseVisualStyleBackColor = true;
            this.btnUAINST.Click += new System.EventHandler(this.button9_Click);
            // 
            // btnUAAT
            // 
            this.btnUAAT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUAAT.Location = new System.Drawing.Point(11, 26);
            this.btnUAAT.Name = "btnUAAT";
            this.btnUAAT.Size = new System.Drawing.Size(150, 32);
            this.btnUAAT.TabIndex = 1;
            this.btnUAAT.Text = "Upload All Attributes";
            this.btnUAAT.UseVisualStyleBackColor = true;
            this.btnUAAT.Click += new System.EventHandler(this.button5_Click);
            // 
            // DALI103GroupControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DALI103GroupControls";
            this.Size = new System.Drawing.Size(740, 534);
            this.ParentChanged += new System.EventHandler(this.DALI103GroupControls_ParentChanged);
            this.tabControl1.ResumeLayout(false);
            this.tbSICtrl.ResumeLayout(false);
            this.tabInst.ResumeLayout(false);
            this.tbCMDP.ResumeLayout(false);
            this.tbCMDP.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_3.PerformLayout();
            this.gbp2_4.ResumeLayout(false);
            this.gbp2_2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox cstCMD;

        #endregion
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbSICtrl;
        private System.Windows.Forms.TabPage tbCMDP;
        private System.Windows.Forms.GroupBox gbp2_4;
        private System.Windows.Forms.Button btnFMUP;
        private System.Windows.Forms.GroupBox gbp2_1;
        private mivanor.jalrevo.configurator.util.AGCheckBox agCheckBox1;
        private System.Windows.Forms.Button btnRSTALL;
        private System.Windows.Forms.Button btnFAAA;
        private System.Windows.Forms.Button btnLAMEM;
        private System.Windows.Forms.Button btnLAATT;
        private System.Windows.Forms.Button btnLASTT;
        private System.Windows.Forms.GroupBox gbp2_2;
        private System.Windows.Forms.Button btnUAADV;
        private System.Windows.Forms.Button btnUAINST;
        private System.Windows.Forms.Button btnUAAT;
        private System.Windows.Forms.Button btnLAIN;
        private System.Windows.Forms.Button btnRPWF;
        private System.Windows.Forms.Button btnENAPP;
        private System.Windows.Forms.Button btnDSAPP;
        private DALI103DeviceGroupBasic ignoreDalI103DeviceGroupBasic;
        private System.Windows.Forms.TabPage tabInst;
        private DALI103IstanceGroupBasic ignoreDalI103IstanceGroup;
        private System.Windows.Forms.GroupBox gbp2_3;
        private System.Windows.Forms.Button btnRSDV;
        private System.Windows.Forms.Button btnIDDV;
        private System.Windows.Forms.Button btnSVPP;
        private System.Windows.Forms.Button btnCRPF;
        private System.Windows.Forms.Button btnMODV;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
    }
}
