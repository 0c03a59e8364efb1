namespace mivanor.jalrevo.configurator.daliforms.gear102 {
    partial class DALI102DataChartGraph {
        private System.ComponentModel.IContainer components = null;

        public delegate void Simple102DeviceHandler(mivanor.jalrevo.dali.objs.DALI102Gear dev);
        public delegate void SimpleHandler();


        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.gbp2_9 = new System.Windows.Forms.GroupBox();
            this.agCheckBox13 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.agCheckBox14 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.agCheckBox15 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.agCheckBox12 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.agCheckBox11 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.agCheckBox10 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.agCheckBox9 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.agCheckBox8 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.agCheckBox5 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.agCheckBox6 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.agCheckBox7 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.agCheckBox4 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.agCheckBox3 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.agCheckBox2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.agCheckBox1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.agCheckBox24 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.agCheckBox25 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.agCheckBox26 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.agCheckBox27 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.agCheckBox28 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.agCheckBox29 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbp2_9.SuspendLayout();
            this.gbp2_1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbp2_9
            // 
            this.gbp2_9.Controls.Add(this.agCheckBox13);
            this.gbp2_9.Controls.Add(this.agCheckBox14);
            this.gbp2_9.Controls.Add(this.agCheckBox15);
            this.gbp2_9.Controls.Add(this.agCheckBox12);
            this.gbp2_9.Controls.Add(this.agCheckBox11);
            this.gbp2_9.Controls.Add(this.agCheckBox10);
            this.gbp2_9.Controls.Add(this.agCheckBox9);
            this.gbp2_9.Controls.Add(this.agCheckBox8);
            this.gbp2_9.Controls.Add(this.agCheckBox5);
            this.gbp2_9.Controls.Add(this.agCheckBox6);
            this.gbp2_9.Controls.Add(this.agCheckBox7);
            this.gbp2_9.Controls.Add(this.agCheckBox4);
            this.gbp2_9.Controls.Add(this.agCheckBox3);
            this.gbp2_9.Controls.Add(this.textBox2);
            this.gbp2_9.Controls.Add(this.label2);
            this.gbp2_9.Controls.Add(this.agCheckBox2);
            this.gbp2_9.Location = new System.Drawing.Point(3, 118);
            this.gbp2_9.Name = "gbp2_9";
            this.gbp2_9.Size = new System.Drawing.Size(484, 304);
            this.gbp2_9.TabIndex = 13;
            this.gbp2_9.TabStop = false;
            this.gbp2_9.Text = "Energy Chart";
            this.gbp2_9.Visible = false;
            // 
            // agCheckBox13
            // 
            this.agCheckBox13.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox13.LeftAlight = true;
            this.agCheckBox13.Location = new System.Drawing.Point(250, 259);
            this.agCheckBox13.Name = "agCheckBox13";
            this.agCheckBox13.ReadOnly = false;
            this.agCheckBox13.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox13.TabIndex = 17;
            this.agCheckBox13.Text = "Output Energy";
            this.agCheckBox13.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox13.UseVisualStyleBackColor = true;
            // 
            // agCheckBox14
            // 
            this.agCheckBox14.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox14.LeftAlight = true;
            this.agCheckBox14.Location = new System.Drawing.Point(250, 229);
            this.agCheckBox14.Name = "agCheckBox14";
            this.agCheckBox14.ReadOnly = false;
            this.agCheckBox14.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox14.TabIndex = 16;
            this.agCheckBox14.Text = "Input Apparent Total Energy";
            this.agCheckBox14.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox14.UseVisualStyleBackColor = true;
            // 
            // agCheckBox15
            // 
            this.agCheckBox15.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox15.LeftAlight = true;
            this.agCheckBox15.Location = new System.Drawing.Point(250, 199);
            this.agCheckBox15.Name = "agCheckBox15";
            this.agCheckBox15.ReadOnly = false;
            this.agCheckBox15.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox15.TabIndex = 15;
            this.agCheckBox15.Text = "Input Total Energy";
            this.agCheckBox15.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox15.UseVisualStyleBackColor = true;
            // 
            // agCheckBox12
            // 
            this.agCheckBox12.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox12.LeftAlight = true;
            this.agCheckBox12.Location = new System.Drawing.Point(13, 259);
            this.agCheckBox12.Name = "agCheckBox12";
            this.agCheckBox12.ReadOnly = false;
            this.agCheckBox12.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox12.TabIndex = 14;
            this.agCheckBox12.Text = "Output Power";
            this.agCheckBox12.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox12.UseVisualStyleBackColor = true;
            // 
            // agCheckBox11
            // 
            this.agCheckBox11.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox11.LeftAlight = true;
            this.agCheckBox11.Location = new System.Drawing.Point(13, 229);
            this.agCheckBox11.Name = "agCheckBox11";
            this.agCheckBox11.ReadOnly = false;
            this.agCheckBox11.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox11.TabIndex = 13;
            this.agCheckBox11.Text = "Input Apparent Power";
            this.agCheckBox11.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox11.UseVisualStyleBackColor = true;
            // 
            // agCheckBox10
            // 
            this.agCheckBox10.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox10.LeftAlight = true;
            this.agCheckBox10.Location = new System.Drawing.Point(13, 199);
            this.agCheckBox10.Name = "agCheckBox10";
            this.agCheckBox10.ReadOnly = false;
            this.agCheckBox10.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox10.TabIndex = 12;
            this.agCheckBox10.Text = "Input Power";
            this.agCheckBox10.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox10.UseVisualStyleBackColor = true;
            // 
            // agCheckBox9
            // 
            this.agCheckBox9.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox9.LeftAlight = true;
            this.agCheckBox9.Location = new System.Drawing.Point(250, 169);
            this.agCheckBox9.Name = "agCheckBox9";
            this.agCheckBox9.ReadOnly = false;
            this.agCheckBox9.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox9.TabIndex = 11;
            this.agCheckBox9.Text = "Light Engine Temperature";
            this.agCheckBox9.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox9.UseVisualStyleBackColor = true;
            // 
            // agCheckBox8
            // 
            this.agCheckBox8.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox8.LeftAlight = true;
            this.agCheckBox8.Location = new System.Drawing.Point(13, 169);
            this.agCheckBox8.Name = "agCheckBox8";
            this.agCheckBox8.ReadOnly = false;
            this.agCheckBox8.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox8.TabIndex = 10;
            this.agCheckBox8.Text = "Driver Temperature";
            this.agCheckBox8.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox8.UseVisualStyleBackColor = true;
            // 
            // agCheckBox5
            // 
            this.agCheckBox5.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox5.LeftAlight = true;
            this.agCheckBox5.Location = new System.Drawing.Point(250, 139);
            this.agCheckBox5.Name = "agCheckBox5";
            this.agCheckBox5.ReadOnly = false;
            this.agCheckBox5.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox5.TabIndex = 9;
            this.agCheckBox5.Text = "Power Factor";
            this.agCheckBox5.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox5.UseVisualStyleBackColor = true;
            // 
            // agCheckBox6
            // 
            this.agCheckBox6.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox6.LeftAlight = true;
            this.agCheckBox6.Location = new System.Drawing.Point(250, 109);
            this.agCheckBox6.Name = "agCheckBox6";
            this.agCheckBox6.ReadOnly = false;
            this.agCheckBox6.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox6.TabIndex = 8;
            this.agCheckBox6.Text = "Output Current";
            this.agCheckBox6.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox6.UseVisualStyleBackColor = true;
            // 
            // agCheckBox7
            // 
            this.agCheckBox7.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox7.LeftAlight = true;
            this.agCheckBox7.Location = new System.Drawing.Point(250, 79);
            this.agCheckBox7.Name = "agCheckBox7";
            this.agCheckBox7.ReadOnly = false;
            this.agCheckBox7.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox7.TabIndex = 7;
            this.agCheckBox7.Text = "Output Voltage";
            this.agCheckBox7.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox7.UseVisualStyleBackColor = true;
            // 
            // agCheckBox4
            // 
            this.agCheckBox4.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox4.LeftAlight = true;
            this.agCheckBox4.Location = new System.Drawing.Point(13, 139);
            this.agCheckBox4.Name = "agCheckBox4";
            this.agCheckBox4.ReadOnly = false;
            this.agCheckBox4.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox4.TabIndex = 6;
            this.agCheckBox4.Text = "Input Frequency";
            this.agCheckBox4.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox4.UseVisualStyleBackColor = true;
            // 
            // agCheckBox3
            // 
            this.agCheckBox3.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox3.LeftAlight = true;
            this.agCheckBox3.Location = new System.Drawing.Point(13, 109);
            this.agCheckBox3.Name = "agCheckBox3";
            this.agCheckBox3.ReadOnly = false;
            this.agCheckBox3.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox3.TabIndex = 5;
            this.agCheckBox3.Text = "Input Current";
            this.agCheckBox3.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox3.UseVisualStyleBackColor = true;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.LightCyan;
            this.textBox2.Location = new System.Drawing.Point(151, 35);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 23);
            this.textBox2.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Luminaires to show:";
            // 
            // agCheckBox2
            // 
            this.agCheckBox2.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox2.LeftAlight = true;
            this.agCheckBox2.Location = new System.Drawing.Point(13, 79);
            this.agCheckBox2.Name = "agCheckBox2";
            this.agCheckBox2.ReadOnly = false;
            this.agCheckBox2.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox2.TabIndex = 1;
            this.agCheckBox2.Text = "Input Voltage";
            this.agCheckBox2.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox2.UseVisualStyleBackColor = true;
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.textBox1);
            this.gbp2_1.Controls.Add(this.label1);
            this.gbp2_1.Controls.Add(this.agCheckBox1);
            this.gbp2_1.Location = new System.Drawing.Point(3, 3);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 109);
            this.gbp2_1.TabIndex = 83;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Options";
            this.gbp2_1.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.LightCyan;
            this.textBox1.Location = new System.Drawing.Point(121, 60);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 23);
            this.textBox1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Retrieval Time:";
            // 
            // agCheckBox1
            // 
            this.agCheckBox1.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox1.LeftAlight = true;
            this.agCheckBox1.Location = new System.Drawing.Point(13, 28);
            this.agCheckBox1.Name = "agCheckBox1";
            this.agCheckBox1.ReadOnly = false;
            this.agCheckBox1.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox1.TabIndex = 0;
            this.agCheckBox1.Text = "Background reading on";
            this.agCheckBox1.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMargin = new System.Drawing.Size(6, 6);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.gbp2_1);
            this.panel1.Controls.Add(this.gbp2_9);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 578);
            this.panel1.TabIndex = 84;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.agCheckBox24);
            this.groupBox1.Controls.Add(this.agCheckBox25);
            this.groupBox1.Controls.Add(this.agCheckBox26);
            this.groupBox1.Controls.Add(this.agCheckBox27);
            this.groupBox1.Controls.Add(this.agCheckBox28);
            this.groupBox1.Controls.Add(this.textBox3);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.agCheckBox29);
            this.groupBox1.Location = new System.Drawing.Point(493, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(484, 180);
            this.groupBox1.TabIndex = 84;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Timing Chart";
            this.groupBox1.Visible = false;
            // 
            // agCheckBox24
            // 
            this.agCheckBox24.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox24.LeftAlight = true;
            this.agCheckBox24.Location = new System.Drawing.Point(250, 139);
            this.agCheckBox24.Name = "agCheckBox24";
            this.agCheckBox24.ReadOnly = false;
            this.agCheckBox24.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox24.TabIndex = 9;
            this.agCheckBox24.Text = "Light Engine Error";
            this.agCheckBox24.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox24.UseVisualStyleBackColor = true;
            // 
            // agCheckBox25
            // 
            this.agCheckBox25.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox25.LeftAlight = true;
            this.agCheckBox25.Location = new System.Drawing.Point(250, 109);
            this.agCheckBox25.Name = "agCheckBox25";
            this.agCheckBox25.ReadOnly = false;
            this.agCheckBox25.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox25.TabIndex = 8;
            this.agCheckBox25.Text = "Light-On Count";
            this.agCheckBox25.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox25.UseVisualStyleBackColor = true;
            // 
            // agCheckBox26
            // 
            this.agCheckBox26.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox26.LeftAlight = true;
            this.agCheckBox26.Location = new System.Drawing.Point(250, 79);
            this.agCheckBox26.Name = "agCheckBox26";
            this.agCheckBox26.ReadOnly = false;
            this.agCheckBox26.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox26.TabIndex = 7;
            this.agCheckBox26.Text = "Light-On Time";
            this.agCheckBox26.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox26.UseVisualStyleBackColor = true;
            // 
            // agCheckBox27
            // 
            this.agCheckBox27.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox27.LeftAlight = true;
            this.agCheckBox27.Location = new System.Drawing.Point(13, 139);
            this.agCheckBox27.Name = "agCheckBox27";
            this.agCheckBox27.ReadOnly = false;
            this.agCheckBox27.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox27.TabIndex = 6;
            this.agCheckBox27.Text = "Driver Error";
            this.agCheckBox27.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox27.UseVisualStyleBackColor = true;
            // 
            // agCheckBox28
            // 
            this.agCheckBox28.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox28.LeftAlight = true;
            this.agCheckBox28.Location = new System.Drawing.Point(13, 109);
            this.agCheckBox28.Name = "agCheckBox28";
            this.agCheckBox28.ReadOnly = false;
            this.agCheckBox28.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox28.TabIndex = 5;
            this.agCheckBox28.Text = "Power-On Count";
            this.agCheckBox28.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox28.UseVisualStyleBackColor = true;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.Color.LightCyan;
            this.textBox3.Location = new System.Drawing.Point(151, 35);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(100, 23);
            this.textBox3.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "Luminaires to show:";
            // 
            // agCheckBox29
            // 
            this.agCheckBox29.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox29.LeftAlight = true;
            this.agCheckBox29.Location = new System.Drawing.Point(13, 79);
            this.agCheckBox29.Name = "agCheckBox29";
            this.agCheckBox29.ReadOnly = false;
            this.agCheckBox29.Size = new System.Drawing.Size(208, 20);
            this.agCheckBox29.TabIndex = 1;
            this.agCheckBox29.Text = "Power-On Time";
            this.agCheckBox29.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox29.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 578);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1024, 42);
            this.panel2.TabIndex = 85;
            // 
            // DALI102DataChartGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "DALI102DataChartGraph";
            this.Size = new System.Drawing.Size(1024, 620);
            this.gbp2_9.ResumeLayout(false);
            this.gbp2_9.PerformLayout();
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.GroupBox gbp2_9;
        private System.Windows.Forms.GroupBox gbp2_1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private util.AGCheckBox agCheckBox1;
        private util.AGCheckBox agCheckBox5;
        private util.AGCheckBox agCheckBox6;
        private util.AGCheckBox agCheckBox7;
        private util.AGCheckBox agCheckBox4;
        private util.AGCheckBox agCheckBox3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label2;
        private util.AGCheckBox agCheckBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private util.AGCheckBox agCheckBox9;
        private util.AGCheckBox agCheckBox8;
        private util.AGCheckBox agCheckBox11;
        private util.AGCheckBox agCheckBox10;
        private util.AGCheckBox agCheckBox12;
        private util.AGCheckBox agCheckBox13;
        private util.AGCheckBox agCheckBox14;
        private util.AGCheckBox agCheckBox15;
        private System.Windows.Forms.GroupBox groupBox1;
        private util.AGCheckBox agCheckBox24;
        private util.AGCheckBox agCheckBox25;
        private util.AGCheckBox agCheckBox26;
        private util.AGCheckBox agCheckBox27;
        private util.AGCheckBox agCheckBox28;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label3;
        private util.AGCheckBox agCheckBox29;
    }
}
