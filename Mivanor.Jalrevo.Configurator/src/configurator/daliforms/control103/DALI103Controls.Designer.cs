namespace mivanor.jalrevo.configurator.daliforms.control103
{
    partial class DALI103Controls
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            tabControl1 = new System.Windows.Forms.TabControl();
            tbSICtrl = new System.Windows.Forms.TabPage();
            ignoreDalI103DeviceBasic = new DALI103DeviceBasic();
            tbCInfo = new System.Windows.Forms.TabPage();
            ignoreDalI103Information = new DALI103Information();
            tbCMMB = new System.Windows.Forms.TabPage();
            ignoreDalI102MemoryBank = new mivanor.jalrevo.configurator.daliforms.gear102.DALI102MemoryBank();
            tbCAdv = new System.Windows.Forms.TabPage();
            tbCCMDP = new System.Windows.Forms.TabPage();
            panel1 = new System.Windows.Forms.Panel();
            gbp2_1 = new System.Windows.Forms.GroupBox();
            btnRST = new System.Windows.Forms.Button();
            btnIDD = new System.Windows.Forms.Button();
            btnSVPP = new System.Windows.Forms.Button();
            btnCRPF = new System.Windows.Forms.Button();
            agCheckBox1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            gbp2_2 = new System.Windows.Forms.GroupBox();
            btnMOD = new System.Windows.Forms.Button();
            btnMAD = new System.Windows.Forms.Button();
            btnFMU = new System.Windows.Forms.Button();
            tbCAppC = new System.Windows.Forms.TabPage();
            tabControl1.SuspendLayout();
            tbSICtrl.SuspendLayout();
            tbCInfo.SuspendLayout();
            tbCMMB.SuspendLayout();
            tbCCMDP.SuspendLayout();
            panel1.SuspendLayout();
            gbp2_1.SuspendLayout();
            gbp2_2.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tbSICtrl);
            tabControl1.Controls.Add(tbCInfo);
            tabControl1.Controls.Add(tbCMMB);
            tabControl1.Controls.Add(tbCAdv);
            tabControl1.Controls.Add(tbCCMDP);
            tabControl1.Controls.Add(tbCAppC);
            tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl1.ItemSize = new System.Drawing.Size(67, 26);
            tabControl1.Location = new System.Drawing.Point(0, 0);
            tabControl1.Margin = new System.Windows.Forms.Padding(0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(740, 534);
            tabControl1.TabIndex = 0;
            // 
            // tbSICtrl
            // 
            tbSICtrl.Controls.Add(ignoreDalI103DeviceBasic);
            tbSICtrl.Location = new System.Drawing.Point(4, 30);
            tbSICtrl.Name = "tbSICtrl";
            tbSICtrl.Padding = new System.Windows.Forms.Padding(3);
            tbSICtrl.Size = new System.Drawing.Size(732, 500);
            tbSICtrl.TabIndex = 0;
            tbSICtrl.Text = "Sensor&&Input Control";
            tbSICtrl.UseVisualStyleBackColor = true;
            // 
            // ignoreDalI103DeviceBasic
            // 
            ignoreDalI103DeviceBasic.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ignoreDalI103DeviceBasic.BackColor = System.Drawing.SystemColors.Window;
            ignoreDalI103DeviceBasic.Dock = System.Windows.Forms.DockStyle.Fill;
            ignoreDalI103DeviceBasic.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            ignoreDalI103DeviceBasic.Location = new System.Drawing.Point(3, 3);
            ignoreDalI103DeviceBasic.Name = "ignoreDalI103DeviceBasic";
            ignoreDalI103DeviceBasic.Size = new System.Drawing.Size(726, 494);
            ignoreDalI103DeviceBasic.TabIndex = 0;
            // 
            // tbCInfo
            // 
            tbCInfo.Controls.Add(ignoreDalI103Information);
            tbCInfo.Location = new System.Drawing.Point(4, 30);
            tbCInfo.Name = "tbCInfo";
            tbCInfo.Padding = new System.Windows.Forms.Padding(3);
            tbCInfo.Size = new System.Drawing.Size(732, 500);
            tbCInfo.TabIndex = 1;
            tbCInfo.Text = "Information";
            tbCInfo.UseVisualStyleBackColor = true;
            // 
            // ignoreDalI103Information
            // 
            ignoreDalI103Information.BackColor = System.Drawing.SystemColors.Window;
            ignoreDalI103Information.Dock = System.Windows.Forms.DockStyle.Fill;
            ignoreDalI103Information.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            ignoreDalI103Information.Location = new System.Drawing.Point(3, 3);
            ignoreDalI103Information.Name = "ignoreDalI103Information";
            ignoreDalI103Information.Size = new System.Drawing.Size(726, 494);
            ignoreDalI103Information.TabIndex = 0;
            // 
            // tbCMMB
            // 
            tbCMMB.Controls.Add(ignoreDalI102MemoryBank);
            tbCMMB.Location = new System.Drawing.Point(4, 30);
            tbCMMB.Name = "tbCMMB";
            tbCMMB.Padding = new System.Windows.Forms.Padding(3);
            tbCMMB.Size = new System.Drawing.Size(732, 500);
            tbCMMB.TabIndex = 2;
            tbCMMB.Text = "Memory Banks";
            tbCMMB.UseVisualStyleBackColor = true;
            // 
            // ignoreDalI102MemoryBank
            // 
            ignoreDalI102MemoryBank.BackColor = System.Drawing.SystemColors.Window;
            ignoreDalI102MemoryBank.Dock = System.Windows.Forms.DockStyle.Fill;
            ignoreDalI102MemoryBank.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            ignoreDalI102MemoryBank.Location = new System.Drawing.Point(3, 3);
            ignoreDalI102MemoryBank.Name = "ignoreDalI102MemoryBank";
            ignoreDalI102MemoryBank.Size = new System.Drawing.Size(726, 494);
            ignoreDalI102MemoryBank.TabIndex = 0;
            // 
            // tbCAdv
            // 
            tbCAdv.Location = new System.Drawing.Point(4, 30);
            tbCAdv.Name = "tbCAdv";
            tbCAdv.Padding = new System.Windows.Forms.Padding(3);
            tbCAdv.Size = new System.Drawing.Size(732, 500);
            tbCAdv.TabIndex = 3;
            tbCAdv.Text = "Advance";
            tbCAdv.UseVisualStyleBackColor = true;
            // 
            // tbCCMDP
            // 
            tbCCMDP.BackColor = System.Drawing.SystemColors.Window;
            tbCCMDP.Controls.Add(panel1);
            tbCCMDP.Location = new System.Drawing.Point(4, 30);
            tbCCMDP.Name = "tbCCMDP";
            tbCCMDP.Padding = new System.Windows.Forms.Padding(3);
            tbCCMDP.Size = new System.Drawing.Size(732, 500);
            tbCCMDP.TabIndex = 4;
            tbCCMDP.Text = "Command Pool";
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.AutoSize = true;
            panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panel1.Controls.Add(gbp2_1);
            panel1.Controls.Add(agCheckBox1);
            panel1.Controls.Add(gbp2_2);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(726, 494);
            panel1.TabIndex = 22;
            // 
            // gbp2_1
            // 
            gbp2_1.Controls.Add(btnRST);
            gbp2_1.Controls.Add(btnIDD);
            gbp2_1.Controls.Add(btnSVPP);
            gbp2_1.Controls.Add(btnCRPF);
            gbp2_1.Location = new System.Drawing.Point(27, 19);
            gbp2_1.Name = "gbp2_1";
            gbp2_1.Size = new System.Drawing.Size(484, 106);
            gbp2_1.TabIndex = 1;
            gbp2_1.TabStop = false;
            gbp2_1.Text = "Controls";
            // 
            // btnRST
            // 
            btnRST.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnRST.Location = new System.Drawing.Point(11, 64);
            btnRST.Name = "btnRST";
            btnRST.Size = new System.Drawing.Size(150, 32);
            btnRST.TabIndex = 4;
            btnRST.Text = "Reset Device";
            btnRST.UseVisualStyleBackColor = true;
            btnRST.Click += button5_Click;
            // 
            // btnIDD
            // 
            btnIDD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnIDD.Location = new System.Drawing.Point(167, 26);
            btnIDD.Name = "btnIDD";
            btnIDD.Size = new System.Drawing.Size(150, 32);
            btnIDD.TabIndex = 2;
            btnIDD.Text = "Identify Device";
            btnIDD.UseVisualStyleBackColor = true;
            btnIDD.Click += button2_Click;
            // 
            // btnSVPP
            // 
            btnSVPP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSVPP.Location = new System.Drawing.Point(11, 26);
            btnSVPP.Name = "btnSVPP";
            btnSVPP.Size = new System.Drawing.Size(150, 32);
            btnSVPP.TabIndex = 1;
            btnSVPP.Text = "Save Persistence";
            btnSVPP.UseVisualStyleBackColor = true;
            btnSVPP.Click += button3_Click;
            // 
            // btnCRPF
            // 
            btnCRPF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCRPF.Location = new System.Drawing.Point(323, 26);
            btnCRPF.Name = "btnCRPF";
            btnCRPF.Size = new System.Drawing.Size(150, 32);
            btnCRPF.TabIndex = 3;
            btnCRPF.Text = "Clear Re-power Flag";
            btnCRPF.UseVisualStyleBackColor = true;
            btnCRPF.Click += button4_Click;
            // 
            // agCheckBox1
            // 
            agCheckBox1.EditableColor = System.Drawing.SystemColors.Info;
            agCheckBox1.LeftAlight = true;
            agCheckBox1.Location = new System.Drawing.Point(573, 31);
            agCheckBox1.Name = "agCheckBox1";
            agCheckBox1.ReadOnly = false;
            agCheckBox1.Size = new System.Drawing.Size(125, 19);
            agCheckBox1.TabIndex = 21;
            agCheckBox1.Text = "agCheckBox1";
            agCheckBox1.TickColor = System.Drawing.SystemColors.ControlText;
            agCheckBox1.UseVisualStyleBackColor = true;
            agCheckBox1.Visible = false;
            // 
            // gbp2_2
            // 
            gbp2_2.Controls.Add(btnMOD);
            gbp2_2.Controls.Add(btnMAD);
            gbp2_2.Controls.Add(btnFMU);
            gbp2_2.Location = new System.Drawing.Point(27, 131);
            gbp2_2.Name = "gbp2_2";
            gbp2_2.Size = new System.Drawing.Size(484, 68);
            gbp2_2.TabIndex = 2;
            gbp2_2.TabStop = false;
            gbp2_2.Text = "Address && Others";
            // 
            // btnMOD
            // 
            btnMOD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnMOD.Location = new System.Drawing.Point(167, 26);
            btnMOD.Name = "btnMOD";
            btnMOD.Size = new System.Drawing.Size(150, 32);
            btnMOD.TabIndex = 2;
            btnMOD.Text = "Move One Device";
            btnMOD.UseVisualStyleBackColor = true;
            btnMOD.Click += button1_Click;
            // 
            // btnMAD
            // 
            btnMAD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnMAD.Location = new System.Drawing.Point(11, 26);
            btnMAD.Name = "btnMAD";
            btnMAD.Size = new System.Drawing.Size(150, 32);
            btnMAD.TabIndex = 1;
            btnMAD.Text = "Move All Devices";
            btnMAD.UseVisualStyleBackColor = true;
            btnMAD.Click += button6_Click;
            // 
            // btnFMU
            // 
            btnFMU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnFMU.Location = new System.Drawing.Point(323, 26);
            btnFMU.Name = "btnFMU";
            btnFMU.Size = new System.Drawing.Size(150, 32);
            btnFMU.TabIndex = 3;
            btnFMU.Text = "Firmware Update";
            btnFMU.UseVisualStyleBackColor = true;
            btnFMU.Visible = false;
            // 
            // tbCAppC
            // 
            tbCAppC.Location = new System.Drawing.Point(4, 30);
            tbCAppC.Name = "tbCAppC";
            tbCAppC.Padding = new System.Windows.Forms.Padding(3);
            tbCAppC.Size = new System.Drawing.Size(732, 500);
            tbCAppC.TabIndex = 5;
            tbCAppC.Text = "Application Controller";
            tbCAppC.UseVisualStyleBackColor = true;
            // 
            // DALI103Controls
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.SystemColors.Window;
            Controls.Add(tabControl1);
            Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            Margin = new System.Windows.Forms.Padding(0);
            Name = "DALI103Controls";
            Size = new System.Drawing.Size(740, 534);
            ParentChanged += DALI103Controls_ParentChanged;
            tabControl1.ResumeLayout(false);
            tbSICtrl.ResumeLayout(false);
            tbCInfo.ResumeLayout(false);
            tbCMMB.ResumeLayout(false);
            tbCCMDP.ResumeLayout(false);
            tbCCMDP.PerformLayout();
            panel1.ResumeLayout(false);
            gbp2_1.ResumeLayout(false);
            gbp2_2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion


        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbSICtrl;
        private System.Windows.Forms.TabPage tbCInfo;
        private System.Windows.Forms.TabPage tbCMMB;
        private System.Windows.Forms.TabPage tbCAdv;
        private DALI103DeviceBasic ignoreDalI103DeviceBasic;
        private DALI103Information ignoreDalI103Information;
        private mivanor.jalrevo.configurator.daliforms.gear102.DALI102MemoryBank ignoreDalI102MemoryBank;
        private System.Windows.Forms.TabPage tbCCMDP;
        private System.Windows.Forms.TabPage tbCAppC;
        private System.Windows.Forms.GroupBox gbp2_1;
        private System.Windows.Forms.Button btnIDD;
        private System.Windows.Forms.Button btnSVPP;
        private System.Windows.Forms.Button btnCRPF;
        private System.Windows.Forms.GroupBox gbp2_2;
        private System.Windows.Forms.Button btnMOD;
        private System.Windows.Forms.Button btnMAD;
        private System.Windows.Forms.Button btnFMU;
        private mivanor.jalrevo.configurator.util.AGCheckBox agCheckBox1;
        private System.Windows.Forms.Button btnRST;
        private System.Windows.Forms.Panel panel1;
    }
}
