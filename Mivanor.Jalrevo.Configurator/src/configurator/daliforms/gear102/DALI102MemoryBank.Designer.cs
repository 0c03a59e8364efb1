namespace mivanor.jalrevo.configurator.daliforms.gear102
{
    partial class DALI102MemoryBank
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.btnGBKC = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbBKNo = new System.Windows.Forms.Label();
            this.mmBanks = new System.Windows.Forms.ComboBox();
            this.xF2_HexMM = new System.Windows.Forms.TextBox();
            this.xF2_mmTXT = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRSTBK = new System.Windows.Forms.Button();
            this.btnRSTB = new System.Windows.Forms.Button();
            this.btnDWABK = new System.Windows.Forms.Button();
            this.btnDNDD = new System.Windows.Forms.Button();
            panel1.SuspendLayout();
            gbp2_1.SuspendLayout();
            panel2.SuspendLayout();
            this.SuspendLayout();
            //
            // panel1
            //
            panel1.AutoScroll = true;
            panel1.AutoScrollMargin = new System.Drawing.Size(6, 6);
            panel1.AutoSize = true;
            panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panel1.Controls.Add(this.gbp2_1);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(716, 566);
            panel1.TabIndex = 26;
            //
            // gbp2_1
            //
            gbp2_1.Controls.Add(this.btnGBKC);
            gbp2_1.Controls.Add(this.label1);
            gbp2_1.Controls.Add(this.lbBKNo);
            gbp2_1.Controls.Add(this.mmBanks);
            gbp2_1.Controls.Add(this.xF2_HexMM);
            gbp2_1.Controls.Add(this.xF2_mmTXT);
            gbp2_1.Location = new System.Drawing.Point(10, 10);
            gbp2_1.Name = "gbp2_1";
            gbp2_1.Size = new System.Drawing.Size(660, 521);
            gbp2_1.TabIndex = 23;
            gbp2_1.TabStop = false;
            gbp2_1.Text = "Memory Banks";
            //
            // btnGBKC
            //
            btnGBKC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnGBKC.Location = new System.Drawing.Point(426, 19);
            btnGBKC.Name = "btnGBKC";
            btnGBKC.Size = new System.Drawing.Size(219, 32);
            btnGBKC.TabIndex = 10;
            btnGBKC.Text = "Get Bank Count";
            btnGBKC.UseVisualStyleBackColor = true;
            btnGBKC.Click += new System.EventHandler(this.bGetBankCount_Click);
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(358, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 16);
            this.label1.TabIndex = 14;
            this.label1.Text = "/ 0";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lbBKNo
            //
            this.lbBKNo.Location = new System.Drawing.Point(8, 27);
            this.lbBKNo.Name = "lbBKNo";
            this.lbBKNo.Size = new System.Drawing.Size(104, 16);
            this.lbBKNo.TabIndex = 8;
            this.lbBKNo.Text = "Bank No:";
            this.lbBKNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // mmBanks
            //
            this.mmBanks.BackColor = System.Drawing.Color.LightCyan;
            this.mmBanks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mmBanks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mmBanks.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mmBanks.FormattingEnabled = true;
            this.mmBanks.Location = new System.Drawing.Point(115, 24);
            this.mmBanks.Name = "mmBanks";
            this.mmBanks.Size = new System.Drawing.Size(237, 23);
            this.mmBanks.TabIndex = 9;
            this.mmBanks.SelectionChangeCommitted += new System.EventHandler(this.mmBanks_SelectedIndexChanged);
            //
            // xF2_HexMM
            //
            this.xF2_HexMM.BackColor = System.Drawing.SystemColors.Window;
            this.xF2_HexMM.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xF2_HexMM.Location = new System.Drawing.Point(2, 57);
            this.xF2_HexMM.Multiline = true;
            this.xF2_HexMM.Name = "xF2_HexMM";
            this.xF2_HexMM.ReadOnly = true;
            this.xF2_HexMM.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.xF2_HexMM.Size = new System.Drawing.Size(420, 446);
            this.xF2_HexMM.TabIndex = 12;
            this.xF2_HexMM.WordWrap = false;
            //
            // xF2_mmTXT
            //
            this.xF2_mmTXT.BackColor = System.Drawing.SystemColors.Window;
            this.xF2_mmTXT.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xF2_mmTXT.Location = new System.Drawing.Point(426, 57);
            this.xF2_mmTXT.Multiline = true;
            this.xF2_mmTXT.Name = "xF2_mmTXT";
            this.xF2_mmTXT.ReadOnly = true;
            this.xF2_mmTXT.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.xF2_mmTXT.Size = new System.Drawing.Size(200, 446);
            this.xF2_mmTXT.TabIndex = 13;
            this.xF2_mmTXT.WordWrap = false;
            //
            // panel2
            //
            panel2.Controls.Add(this.btnRSTBK);
            panel2.Controls.Add(this.btnRSTB);
            panel2.Controls.Add(this.btnDWABK);
            panel2.Controls.Add(this.btnDNDD);
            panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 566);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(716, 42);
            panel2.TabIndex = 27;
            //
            // btnRSTBK
            //
            btnRSTBK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnRSTBK.Location = new System.Drawing.Point(623, 6);
            btnRSTBK.Name = "btnRSTBK";
            btnRSTBK.Size = new System.Drawing.Size(200, 32);
            btnRSTBK.TabIndex = 23;
            btnRSTBK.Text = "Test Reading";
            btnRSTBK.UseVisualStyleBackColor = true;
            btnRSTBK.Visible = false;
            btnRSTBK.Click += new System.EventHandler(this.button2_Click);
            //
            // btnRSTB
            //
            btnRSTB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnRSTB.Location = new System.Drawing.Point(417, 6);
            btnRSTB.Name = "btnRSTB";
            btnRSTB.Size = new System.Drawing.Size(200, 32);
            btnRSTB.TabIndex = 22;
            btnRSTB.Text = "Reset Bank";
            btnRSTB.UseVisualStyleBackColor = true;
            btnRSTB.Click += new System.EventHandler(this.button1_Click);
            //
            // btnDWABK
            //
            btnDWABK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDWABK.Location = new System.Drawing.Point(211, 6);
            btnDWABK.Name = "btnDWABK";
            btnDWABK.Size = new System.Drawing.Size(200, 32);
            btnDWABK.TabIndex = 21;
            btnDWABK.Text = "Download All Banks";
            btnDWABK.UseVisualStyleBackColor = true;
            btnDWABK.Click += new System.EventHandler(this.bDownloadAll_Click);
            //
            // btnDNDD
            //
            btnDNDD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDNDD.Location = new System.Drawing.Point(5, 6);
            btnDNDD.Name = "btnDNDD";
            btnDNDD.Size = new System.Drawing.Size(200, 32);
            btnDNDD.TabIndex = 11;
            btnDNDD.Text = "Download Data";
            btnDNDD.UseVisualStyleBackColor = true;
            btnDNDD.Click += new System.EventHandler(this.bDownloadOne_Click);
            //
            // DALI102MemoryBank
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "DALI102MemoryBank";
            this.Size = new System.Drawing.Size(716, 608);
            this.ParentChanged += new System.EventHandler(this.DALI102MemoryBank_ParentChanged);
            panel1.ResumeLayout(false);
            gbp2_1.ResumeLayout(false);
            gbp2_1.PerformLayout();
            panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbp2_1;
        private System.Windows.Forms.Label lbBKNo;
        private System.Windows.Forms.ComboBox mmBanks;
        private System.Windows.Forms.TextBox xF2_HexMM;
        private System.Windows.Forms.TextBox xF2_mmTXT;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnGBKC;
        private System.Windows.Forms.Button btnDWABK;
        private System.Windows.Forms.Button btnDNDD;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRSTB;
        private System.Windows.Forms.Button btnRSTBK;
    }
}
