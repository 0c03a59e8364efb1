namespace mivanor.jalrevo.configurator.engines
{
    partial class LORBETOR4SerialSEngine_ManualScripts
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORBETOR4SerialSEngine_ManualScripts));
            this.xF3_lbNote = new System.Windows.Forms.Label();
            this.bgMSCR = new System.Windows.Forms.GroupBox();
            this.ignorerScripts = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRUN = new System.Windows.Forms.Button();
            this.rbMULTI = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.rbSINGLE = new mivanor.jalrevo.configurator.util.AGRadioButton();
            this.gbSINFO = new System.Windows.Forms.GroupBox();
            this.ignoretextBox1 = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.bgMSCR.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbSINFO.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // xF3_lbNote
            // 
            this.xF3_lbNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xF3_lbNote.Dock = System.Windows.Forms.DockStyle.Top;
            this.xF3_lbNote.Font = new System.Drawing.Font("Consolas", 12F);
            this.xF3_lbNote.Location = new System.Drawing.Point(4, 4);
            this.xF3_lbNote.Name = "xF3_lbNote";
            this.xF3_lbNote.Size = new System.Drawing.Size(1025, 68);
            this.xF3_lbNote.TabIndex = 4;
            this.xF3_lbNote.Text = resources.GetString("xF3_lbNote.Text");
            // 
            // bgMSCR
            // 
            this.bgMSCR.Controls.Add(this.ignorerScripts);
            this.bgMSCR.Controls.Add(this.panel1);
            this.bgMSCR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bgMSCR.Location = new System.Drawing.Point(0, 4);
            this.bgMSCR.Name = "bgMSCR";
            this.bgMSCR.Padding = new System.Windows.Forms.Padding(8, 4, 3, 3);
            this.bgMSCR.Size = new System.Drawing.Size(1021, 225);
            this.bgMSCR.TabIndex = 7;
            this.bgMSCR.TabStop = false;
            this.bgMSCR.Text = "Runtime Script";
            // 
            // ignorerScripts
            // 
            this.ignorerScripts.BackColor = System.Drawing.Color.LightCyan;
            this.ignorerScripts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignorerScripts.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ignorerScripts.Location = new System.Drawing.Point(8, 20);
            this.ignorerScripts.Multiline = true;
            this.ignorerScripts.Name = "ignorerScripts";
            this.ignorerScripts.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ignorerScripts.Size = new System.Drawing.Size(1010, 154);
            this.ignorerScripts.TabIndex = 12;
            this.ignorerScripts.Text = "DALI.Dim(0,2,254)\r\n";
            this.ignorerScripts.WordWrap = false;
            this.ignorerScripts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rScripts_KeyDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRUN);
            this.panel1.Controls.Add(this.rbMULTI);
            this.panel1.Controls.Add(this.rbSINGLE);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(8, 174);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1010, 48);
            this.panel1.TabIndex = 16;
            // 
            // btnRUN
            // 
            this.btnRUN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRUN.Location = new System.Drawing.Point(3, 7);
            this.btnRUN.Name = "btnRUN";
            this.btnRUN.Size = new System.Drawing.Size(170, 32);
            this.btnRUN.TabIndex = 13;
            this.btnRUN.Text = "Run";
            this.btnRUN.UseVisualStyleBackColor = true;
            this.btnRUN.Click += new System.EventHandler(this.button6_Click);
            // 
            // rbMULTI
            // 
            this.rbMULTI.EditableColor = System.Drawing.Color.LightCyan;
            this.rbMULTI.FocusedColor = System.Drawing.Color.Transparent;
            this.rbMULTI.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.rbMULTI.Location = new System.Drawing.Point(360, 13);
            this.rbMULTI.Name = "rbMULTI";
            this.rbMULTI.ReadOnly = false;
            this.rbMULTI.Size = new System.Drawing.Size(124, 20);
            this.rbMULTI.TabIndex = 15;
            this.rbMULTI.TabStop = true;
            this.rbMULTI.Text = "Multi Lines";
            this.rbMULTI.UseVisualStyleBackColor = true;
            // 
            // rbSINGLE
            // 
            this.rbSINGLE.Checked = true;
            this.rbSINGLE.EditableColor = System.Drawing.Color.LightCyan;
            this.rbSINGLE.FocusedColor = System.Drawing.Color.Transparent;
            this.rbSINGLE.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.rbSINGLE.Location = new System.Drawing.Point(213, 13);
            this.rbSINGLE.Name = "rbSINGLE";
            this.rbSINGLE.ReadOnly = false;
            this.rbSINGLE.Size = new System.Drawing.Size(124, 20);
            this.rbSINGLE.TabIndex = 14;
            this.rbSINGLE.TabStop = true;
            this.rbSINGLE.Text = "Single Line";
            this.rbSINGLE.UseVisualStyleBackColor = true;
            // 
            // gbSINFO
            // 
            this.gbSINFO.Controls.Add(this.ignoretextBox1);
            this.gbSINFO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSINFO.Location = new System.Drawing.Point(0, 4);
            this.gbSINFO.Name = "gbSINFO";
            this.gbSINFO.Padding = new System.Windows.Forms.Padding(8, 4, 3, 3);
            this.gbSINFO.Size = new System.Drawing.Size(1021, 419);
            this.gbSINFO.TabIndex = 8;
            this.gbSINFO.TabStop = false;
            this.gbSINFO.Text = "Script Information";
            // 
            // ignoretextBox1
            // 
            this.ignoretextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.ignoretextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoretextBox1.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ignoretextBox1.Location = new System.Drawing.Point(8, 20);
            this.ignoretextBox1.Multiline = true;
            this.ignoretextBox1.Name = "ignoretextBox1";
            this.ignoretextBox1.ReadOnly = true;
            this.ignoretextBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ignoretextBox1.Size = new System.Drawing.Size(1010, 396);
            this.ignoretextBox1.TabIndex = 12;
            this.ignoretextBox1.Text = resources.GetString("ignoretextBox1.Text");
            this.ignoretextBox1.WordWrap = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.bgMSCR);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(4, 72);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.panel2.Size = new System.Drawing.Size(1025, 233);
            this.panel2.TabIndex = 9;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gbSINFO);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(4, 305);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.panel3.Size = new System.Drawing.Size(1025, 427);
            this.panel3.TabIndex = 10;
            // 
            // LORBETOR4SerialSEngine_ManualScripts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.xF3_lbNote);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "LORBETOR4SerialSEngine_ManualScripts";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(1033, 736);
            this.bgMSCR.ResumeLayout(false);
            this.bgMSCR.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.gbSINFO.ResumeLayout(false);
            this.gbSINFO.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label xF3_lbNote;
        private System.Windows.Forms.GroupBox bgMSCR;
        private System.Windows.Forms.TextBox ignorerScripts;
        private System.Windows.Forms.Button btnRUN;
        private mivanor.jalrevo.configurator.util.AGRadioButton rbMULTI;
        private mivanor.jalrevo.configurator.util.AGRadioButton rbSINGLE;
        private System.Windows.Forms.GroupBox gbSINFO;
        private System.Windows.Forms.TextBox ignoretextBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
    }
}
