namespace mivanor.jalrevo.configurator.engines
{
    partial class LORBETOR4SerialSEngine_CustomScripts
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORBETOR4SerialSEngine_CustomScripts));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbCstScp = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.agCheckBox3 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.agCheckBox2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.lbTTL3 = new System.Windows.Forms.Label();
            this.lbTTL4 = new System.Windows.Forms.Label();
            this.label01 = new System.Windows.Forms.Label();
            this.btnLDScp = new System.Windows.Forms.Button();
            this.lbTTL10 = new System.Windows.Forms.Label();
            this.textBox05 = new System.Windows.Forms.TextBox();
            this.lbTTL1 = new System.Windows.Forms.Label();
            this.textBox04 = new System.Windows.Forms.TextBox();
            this.agCheckBox1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.textBox02 = new System.Windows.Forms.TextBox();
            this.textBox03 = new System.Windows.Forms.TextBox();
            this.lbTTL2 = new System.Windows.Forms.Label();
            this.textBox01 = new System.Windows.Forms.TextBox();
            this.lbTTL9 = new System.Windows.Forms.Label();
            this.lbTTL5 = new System.Windows.Forms.Label();
            this.lbTTL6 = new System.Windows.Forms.Label();
            this.lbTTL8 = new System.Windows.Forms.Label();
            this.lbTTL7 = new System.Windows.Forms.Label();
            this.xF3_lbSCNote = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnDWN = new System.Windows.Forms.Button();
            this.btnUPL = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tbCstScp.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbCstScp);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(862, 610);
            this.tabControl1.TabIndex = 33;
            // 
            // tbCstScp
            // 
            this.tbCstScp.BackColor = System.Drawing.SystemColors.Window;
            this.tbCstScp.Controls.Add(this.panel5);
            this.tbCstScp.Controls.Add(this.xF3_lbSCNote);
            this.tbCstScp.Controls.Add(this.panel4);
            this.tbCstScp.Location = new System.Drawing.Point(4, 25);
            this.tbCstScp.Name = "tbCstScp";
            this.tbCstScp.Padding = new System.Windows.Forms.Padding(3);
            this.tbCstScp.Size = new System.Drawing.Size(854, 581);
            this.tbCstScp.TabIndex = 2;
            this.tbCstScp.Text = "Custom Script Mode";
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.Controls.Add(this.agCheckBox3);
            this.panel5.Controls.Add(this.agCheckBox2);
            this.panel5.Controls.Add(this.lbTTL3);
            this.panel5.Controls.Add(this.lbTTL4);
            this.panel5.Controls.Add(this.label01);
            this.panel5.Controls.Add(this.btnLDScp);
            this.panel5.Controls.Add(this.lbTTL10);
            this.panel5.Controls.Add(this.textBox05);
            this.panel5.Controls.Add(this.lbTTL1);
            this.panel5.Controls.Add(this.textBox04);
            this.panel5.Controls.Add(this.agCheckBox1);
            this.panel5.Controls.Add(this.textBox02);
            this.panel5.Controls.Add(this.textBox03);
            this.panel5.Controls.Add(this.lbTTL2);
            this.panel5.Controls.Add(this.textBox01);
            this.panel5.Controls.Add(this.lbTTL9);
            this.panel5.Controls.Add(this.lbTTL5);
            this.panel5.Controls.Add(this.lbTTL6);
            this.panel5.Controls.Add(this.lbTTL8);
            this.panel5.Controls.Add(this.lbTTL7);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 68);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(848, 468);
            this.panel5.TabIndex = 1;
            // 
            // agCheckBox3
            // 
            this.agCheckBox3.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox3.LeftAlight = true;
            this.agCheckBox3.Location = new System.Drawing.Point(191, 44);
            this.agCheckBox3.Name = "agCheckBox3";
            this.agCheckBox3.ReadOnly = false;
            this.agCheckBox3.Size = new System.Drawing.Size(26, 20);
            this.agCheckBox3.TabIndex = 4;
            this.agCheckBox3.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox3.UseVisualStyleBackColor = true;
            this.agCheckBox3.Click += new System.EventHandler(this.agCheckBox3_CheckedChanged);
            // 
            // agCheckBox2
            // 
            this.agCheckBox2.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox2.LeftAlight = true;
            this.agCheckBox2.Location = new System.Drawing.Point(135, 44);
            this.agCheckBox2.Name = "agCheckBox2";
            this.agCheckBox2.ReadOnly = false;
            this.agCheckBox2.Size = new System.Drawing.Size(26, 20);
            this.agCheckBox2.TabIndex = 3;
            this.agCheckBox2.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox2.UseVisualStyleBackColor = true;
            this.agCheckBox2.Click += new System.EventHandler(this.agCheckBox2_CheckedChanged);
            // 
            // lbTTL3
            // 
            this.lbTTL3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTTL3.Location = new System.Drawing.Point(123, 8);
            this.lbTTL3.Name = "lbTTL3";
            this.lbTTL3.Size = new System.Drawing.Size(50, 25);
            this.lbTTL3.TabIndex = 58;
            this.lbTTL3.Text = "Zero";
            this.lbTTL3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTTL4
            // 
            this.lbTTL4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTTL4.Location = new System.Drawing.Point(179, 8);
            this.lbTTL4.Name = "lbTTL4";
            this.lbTTL4.Size = new System.Drawing.Size(50, 25);
            this.lbTTL4.TabIndex = 57;
            this.lbTTL4.Text = "Always";
            this.lbTTL4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label01
            // 
            this.label01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label01.Location = new System.Drawing.Point(11, 45);
            this.label01.Name = "label01";
            this.label01.Size = new System.Drawing.Size(50, 20);
            this.label01.TabIndex = 1;
            this.label01.Text = "0";
            this.label01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLDScp
            // 
            this.btnLDScp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLDScp.Location = new System.Drawing.Point(775, 38);
            this.btnLDScp.Name = "btnLDScp";
            this.btnLDScp.Size = new System.Drawing.Size(102, 31);
            this.btnLDScp.TabIndex = 10;
            this.btnLDScp.Text = "Load Scripts";
            this.btnLDScp.UseVisualStyleBackColor = true;
            this.btnLDScp.Click += new System.EventHandler(this.button3_Click);
            // 
            // lbTTL10
            // 
            this.lbTTL10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTTL10.Location = new System.Drawing.Point(775, 8);
            this.lbTTL10.Name = "lbTTL10";
            this.lbTTL10.Size = new System.Drawing.Size(102, 25);
            this.lbTTL10.TabIndex = 34;
            this.lbTTL10.Text = "Script File";
            this.lbTTL10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox05
            // 
            this.textBox05.BackColor = System.Drawing.Color.LightCyan;
            this.textBox05.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox05.Location = new System.Drawing.Point(667, 43);
            this.textBox05.Name = "textBox05";
            this.textBox05.Size = new System.Drawing.Size(102, 23);
            this.textBox05.TabIndex = 9;
            this.textBox05.TextChanged += new System.EventHandler(this.textBox05_TextChanged);
            // 
            // lbTTL1
            // 
            this.lbTTL1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTTL1.Location = new System.Drawing.Point(11, 8);
            this.lbTTL1.Name = "lbTTL1";
            this.lbTTL1.Size = new System.Drawing.Size(50, 25);
            this.lbTTL1.TabIndex = 33;
            this.lbTTL1.Text = "Index";
            this.lbTTL1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox04
            // 
            this.textBox04.BackColor = System.Drawing.Color.LightCyan;
            this.textBox04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox04.Location = new System.Drawing.Point(559, 43);
            this.textBox04.Name = "textBox04";
            this.textBox04.Size = new System.Drawing.Size(102, 23);
            this.textBox04.TabIndex = 8;
            this.textBox04.TextChanged += new System.EventHandler(this.textBox04_TextChanged);
            // 
            // agCheckBox1
            // 
            this.agCheckBox1.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox1.LeftAlight = true;
            this.agCheckBox1.Location = new System.Drawing.Point(79, 44);
            this.agCheckBox1.Name = "agCheckBox1";
            this.agCheckBox1.ReadOnly = false;
            this.agCheckBox1.Size = new System.Drawing.Size(26, 20);
            this.agCheckBox1.TabIndex = 2;
            this.agCheckBox1.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox1.UseVisualStyleBackColor = true;
            this.agCheckBox1.Click += new System.EventHandler(this.agCheckBox1_CheckedChanged);
            // 
            // textBox02
            // 
            this.textBox02.BackColor = System.Drawing.Color.LightCyan;
            this.textBox02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox02.Location = new System.Drawing.Point(343, 43);
            this.textBox02.Name = "textBox02";
            this.textBox02.Size = new System.Drawing.Size(102, 23);
            this.textBox02.TabIndex = 6;
            this.textBox02.TextChanged += new System.EventHandler(this.textBox02_TextChanged);
            // 
            // textBox03
            // 
            this.textBox03.BackColor = System.Drawing.Color.LightCyan;
            this.textBox03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox03.Location = new System.Drawing.Point(451, 43);
            this.textBox03.Name = "textBox03";
            this.textBox03.Size = new System.Drawing.Size(102, 23);
            this.textBox03.TabIndex = 7;
            this.textBox03.TextChanged += new System.EventHandler(this.textBox03_TextChanged);
            // 
            // lbTTL2
            // 
            this.lbTTL2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTTL2.Location = new System.Drawing.Point(67, 8);
            this.lbTTL2.Name = "lbTTL2";
            this.lbTTL2.Size = new System.Drawing.Size(50, 25);
            this.lbTTL2.TabIndex = 32;
            this.lbTTL2.Text = "Auto";
            this.lbTTL2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox01
            // 
            this.textBox01.BackColor = System.Drawing.Color.LightCyan;
            this.textBox01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox01.Location = new System.Drawing.Point(235, 43);
            this.textBox01.Name = "textBox01";
            this.textBox01.Size = new System.Drawing.Size(102, 23);
            this.textBox01.TabIndex = 5;
            this.textBox01.TextChanged += new System.EventHandler(this.textBox01_TextChanged);
            // 
            // lbTTL9
            // 
            this.lbTTL9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTTL9.Location = new System.Drawing.Point(667, 8);
            this.lbTTL9.Name = "lbTTL9";
            this.lbTTL9.Size = new System.Drawing.Size(102, 25);
            this.lbTTL9.TabIndex = 31;
            this.lbTTL9.Text = "Code Version";
            this.lbTTL9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTTL5
            // 
            this.lbTTL5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTTL5.Location = new System.Drawing.Point(235, 8);
            this.lbTTL5.Name = "lbTTL5";
            this.lbTTL5.Size = new System.Drawing.Size(102, 25);
            this.lbTTL5.TabIndex = 14;
            this.lbTTL5.Text = "Code Start";
            this.lbTTL5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTTL6
            // 
            this.lbTTL6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTTL6.Location = new System.Drawing.Point(343, 8);
            this.lbTTL6.Name = "lbTTL6";
            this.lbTTL6.Size = new System.Drawing.Size(102, 25);
            this.lbTTL6.TabIndex = 24;
            this.lbTTL6.Text = "Code Size";
            this.lbTTL6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTTL8
            // 
            this.lbTTL8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTTL8.Location = new System.Drawing.Point(559, 8);
            this.lbTTL8.Name = "lbTTL8";
            this.lbTTL8.Size = new System.Drawing.Size(102, 25);
            this.lbTTL8.TabIndex = 26;
            this.lbTTL8.Text = "Ext. Var. Size";
            this.lbTTL8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTTL7
            // 
            this.lbTTL7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTTL7.Location = new System.Drawing.Point(451, 8);
            this.lbTTL7.Name = "lbTTL7";
            this.lbTTL7.Size = new System.Drawing.Size(102, 25);
            this.lbTTL7.TabIndex = 16;
            this.lbTTL7.Text = "Ext. Var. Start";
            this.lbTTL7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xF3_lbSCNote
            // 
            this.xF3_lbSCNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xF3_lbSCNote.Dock = System.Windows.Forms.DockStyle.Top;
            this.xF3_lbSCNote.Font = new System.Drawing.Font("Consolas", 12F);
            this.xF3_lbSCNote.Location = new System.Drawing.Point(3, 3);
            this.xF3_lbSCNote.Name = "xF3_lbSCNote";
            this.xF3_lbSCNote.Size = new System.Drawing.Size(848, 65);
            this.xF3_lbSCNote.TabIndex = 4;
            this.xF3_lbSCNote.Text = resources.GetString("xF3_lbSCNote.Text");
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnDWN);
            this.panel4.Controls.Add(this.btnUPL);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(3, 536);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(848, 42);
            this.panel4.TabIndex = 2;
            // 
            // btnDWN
            // 
            this.btnDWN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDWN.Location = new System.Drawing.Point(10, 6);
            this.btnDWN.Name = "btnDWN";
            this.btnDWN.Size = new System.Drawing.Size(110, 32);
            this.btnDWN.TabIndex = 3;
            this.btnDWN.Text = "Download";
            this.btnDWN.UseVisualStyleBackColor = true;
            this.btnDWN.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnUPL
            // 
            this.btnUPL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPL.Location = new System.Drawing.Point(126, 6);
            this.btnUPL.Name = "btnUPL";
            this.btnUPL.Size = new System.Drawing.Size(110, 32);
            this.btnUPL.TabIndex = 4;
            this.btnUPL.Text = "Upload";
            this.btnUPL.UseVisualStyleBackColor = true;
            this.btnUPL.Click += new System.EventHandler(this.button1_Click);
            // 
            // LORBETOR4SerialSEngine_CustomScripts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LORBETOR4SerialSEngine_CustomScripts";
            this.Size = new System.Drawing.Size(862, 610);
            this.tabControl1.ResumeLayout(false);
            this.tbCstScp.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbCstScp;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label xF3_lbSCNote;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnDWN;
        private System.Windows.Forms.Button btnUPL;
        private System.Windows.Forms.TextBox textBox05;
        private System.Windows.Forms.Label lbTTL9;
        private mivanor.jalrevo.configurator.util.AGCheckBox agCheckBox1;
        private System.Windows.Forms.Label lbTTL8;
        private System.Windows.Forms.TextBox textBox04;
        private System.Windows.Forms.TextBox textBox02;
        private System.Windows.Forms.Label lbTTL6;
        private System.Windows.Forms.Button btnLDScp;
        private System.Windows.Forms.Label lbTTL7;
        private System.Windows.Forms.TextBox textBox01;
        private System.Windows.Forms.TextBox textBox03;
        private System.Windows.Forms.Label lbTTL5;
        private System.Windows.Forms.Label lbTTL10;
        private System.Windows.Forms.Label lbTTL1;
        private System.Windows.Forms.Label lbTTL2;
        private System.Windows.Forms.Label label01;
        private mivanor.jalrevo.configurator.util.AGCheckBox agCheckBox3;
        private mivanor.jalrevo.configurator.util.AGCheckBox agCheckBox2;
        private System.Windows.Forms.Label lbTTL3;
        private System.Windows.Forms.Label lbTTL4;
    }
}
