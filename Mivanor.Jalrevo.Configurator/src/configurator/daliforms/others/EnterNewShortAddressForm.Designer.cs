namespace mivanor.jalrevo.configurator.daliforms.others
{
    partial class EnterNewShortAddressForm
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

        private void InitializeComponent()
        {
            this.newAddr = new System.Windows.Forms.ComboBox();
            this.btnASG = new System.Windows.Forms.Button();
            this.lbPSNDAD = new System.Windows.Forms.Label();
            this.btnCAN = new System.Windows.Forms.Button();
            this.lpSrcDev = new System.Windows.Forms.Label();
            this.sourceAddr = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // newAddr
            // 
            this.newAddr.BackColor = System.Drawing.Color.LightCyan;
            this.newAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.newAddr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.newAddr.FormattingEnabled = true;
            this.newAddr.Location = new System.Drawing.Point(192, 58);
            this.newAddr.Name = "newAddr";
            this.newAddr.Size = new System.Drawing.Size(168, 24);
            this.newAddr.TabIndex = 3;
            // 
            // btnASG
            // 
            this.btnASG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnASG.Location = new System.Drawing.Point(240, 111);
            this.btnASG.Name = "btnASG";
            this.btnASG.Size = new System.Drawing.Size(120, 35);
            this.btnASG.TabIndex = 4;
            this.btnASG.Text = "Assign";
            this.btnASG.UseVisualStyleBackColor = true;
            this.btnASG.Click += new System.EventHandler(this.button1_Click);
            // 
            // lbPSNDAD
            // 
            this.lbPSNDAD.Location = new System.Drawing.Point(22, 61);
            this.lbPSNDAD.Name = "lbPSNDAD";
            this.lbPSNDAD.Size = new System.Drawing.Size(164, 16);
            this.lbPSNDAD.TabIndex = 5;
            this.lbPSNDAD.Text = "New DALI address:";
            this.lbPSNDAD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCAN
            // 
            this.btnCAN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCAN.Location = new System.Drawing.Point(37, 111);
            this.btnCAN.Name = "btnCAN";
            this.btnCAN.Size = new System.Drawing.Size(120, 35);
            this.btnCAN.TabIndex = 6;
            this.btnCAN.Text = "Cancel";
            this.btnCAN.UseVisualStyleBackColor = true;
            this.btnCAN.Click += new System.EventHandler(this.button2_Click);
            // 
            // lpSrcDev
            // 
            this.lpSrcDev.Location = new System.Drawing.Point(22, 21);
            this.lpSrcDev.Name = "lpSrcDev";
            this.lpSrcDev.Size = new System.Drawing.Size(164, 16);
            this.lpSrcDev.TabIndex = 8;
            this.lpSrcDev.Text = "Source device:";
            this.lpSrcDev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sourceAddr
            // 
            this.sourceAddr.BackColor = System.Drawing.Color.LightCyan;
            this.sourceAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sourceAddr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sourceAddr.FormattingEnabled = true;
            this.sourceAddr.Items.AddRange(new object[] {
            "All",
            "Unaddressed",
            "Group 0",
            "1"});
            this.sourceAddr.Location = new System.Drawing.Point(192, 18);
            this.sourceAddr.Name = "sourceAddr";
            this.sourceAddr.Size = new System.Drawing.Size(168, 24);
            this.sourceAddr.TabIndex = 9;
            // 
            // EnterNewShortAddressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(397, 171);
            this.Controls.Add(this.sourceAddr);
            this.Controls.Add(this.lpSrcDev);
            this.Controls.Add(this.btnCAN);
            this.Controls.Add(this.lbPSNDAD);
            this.Controls.Add(this.newAddr);
            this.Controls.Add(this.btnASG);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "EnterNewShortAddressForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New DALI Address";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnASG;
        private System.Windows.Forms.Label lbPSNDAD;
        private System.Windows.Forms.Button btnCAN;
        public System.Windows.Forms.ComboBox newAddr;
        private System.Windows.Forms.Label lpSrcDev;
        public System.Windows.Forms.ComboBox sourceAddr;
    }
}
