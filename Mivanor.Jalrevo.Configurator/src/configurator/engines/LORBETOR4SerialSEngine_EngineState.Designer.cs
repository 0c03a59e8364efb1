namespace mivanor.jalrevo.configurator.engines
{
    partial class LORBETOR4SerialSEngine_EngineState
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDWN = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.lbTPA = new System.Windows.Forms.Label();
            this.agCheckBox1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.textbox14 = new System.Windows.Forms.TextBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.lbTLV = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.lbMXT = new System.Windows.Forms.Label();
            this.lbDCLK = new System.Windows.Forms.Label();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lbMCI = new System.Windows.Forms.Label();
            this.lbCDS = new System.Windows.Forms.Label();
            this.lbMRA = new System.Windows.Forms.Label();
            this.lbMNA = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            this.gbp2_1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDWN);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 499);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1000, 42);
            this.panel2.TabIndex = 2;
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
            this.btnDWN.Click += new System.EventHandler(this.button6_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.gbp2_2);
            this.panel1.Controls.Add(this.gbp2_1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 499);
            this.panel1.TabIndex = 1;
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.lbTPA);
            this.gbp2_2.Controls.Add(this.agCheckBox1);
            this.gbp2_2.Controls.Add(this.textbox14);
            this.gbp2_2.Controls.Add(this.textBox6);
            this.gbp2_2.Controls.Add(this.lbTLV);
            this.gbp2_2.Controls.Add(this.textBox5);
            this.gbp2_2.Controls.Add(this.lbMXT);
            this.gbp2_2.Controls.Add(this.lbDCLK);
            this.gbp2_2.Location = new System.Drawing.Point(10, 103);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new System.Drawing.Size(484, 123);
            this.gbp2_2.TabIndex = 18;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Smart Engine Information";
            // 
            // lbTPA
            // 
            this.lbTPA.Location = new System.Drawing.Point(8, 58);
            this.lbTPA.Name = "lbTPA";
            this.lbTPA.Size = new System.Drawing.Size(135, 20);
            this.lbTPA.TabIndex = 19;
            this.lbTPA.Text = "Thread Paused:";
            this.lbTPA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // agCheckBox1
            // 
            this.agCheckBox1.EditableColor = System.Drawing.Color.LightCyan;
            this.agCheckBox1.FocusedColor = System.Drawing.Color.Transparent;
            this.agCheckBox1.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.agCheckBox1.LeftAlight = true;
            this.agCheckBox1.Location = new System.Drawing.Point(149, 57);
            this.agCheckBox1.Name = "agCheckBox1";
            this.agCheckBox1.ReadOnly = true;
            this.agCheckBox1.Size = new System.Drawing.Size(218, 24);
            this.agCheckBox1.TabIndex = 15;
            this.agCheckBox1.TickColor = System.Drawing.SystemColors.ControlText;
            this.agCheckBox1.UseVisualStyleBackColor = true;
            // 
            // textbox14
            // 
            this.textbox14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textbox14.Location = new System.Drawing.Point(149, 87);
            this.textbox14.Name = "textbox14";
            this.textbox14.Size = new System.Drawing.Size(311, 23);
            this.textbox14.TabIndex = 18;
            // 
            // textBox6
            // 
            this.textBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox6.Location = new System.Drawing.Point(376, 28);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(80, 23);
            this.textBox6.TabIndex = 11;
            // 
            // lbTLV
            // 
            this.lbTLV.Location = new System.Drawing.Point(235, 29);
            this.lbTLV.Name = "lbTLV";
            this.lbTLV.Size = new System.Drawing.Size(135, 20);
            this.lbTLV.TabIndex = 10;
            this.lbTLV.Text = "Thread Local Var:";
            this.lbTLV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox5
            // 
            this.textBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox5.Location = new System.Drawing.Point(149, 27);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(80, 23);
            this.textBox5.TabIndex = 9;
            // 
            // lbMXT
            // 
            this.lbMXT.Location = new System.Drawing.Point(8, 28);
            this.lbMXT.Name = "lbMXT";
            this.lbMXT.Size = new System.Drawing.Size(135, 20);
            this.lbMXT.TabIndex = 8;
            this.lbMXT.Text = "Max Threads:";
            this.lbMXT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDCLK
            // 
            this.lbDCLK.Location = new System.Drawing.Point(11, 88);
            this.lbDCLK.Name = "lbDCLK";
            this.lbDCLK.Size = new System.Drawing.Size(132, 18);
            this.lbDCLK.TabIndex = 22;
            this.lbDCLK.Text = "Device Clock:";
            this.lbDCLK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.textBox4);
            this.gbp2_1.Controls.Add(this.textBox3);
            this.gbp2_1.Controls.Add(this.textBox2);
            this.gbp2_1.Controls.Add(this.textBox1);
            this.gbp2_1.Controls.Add(this.lbMCI);
            this.gbp2_1.Controls.Add(this.lbCDS);
            this.gbp2_1.Controls.Add(this.lbMRA);
            this.gbp2_1.Controls.Add(this.lbMNA);
            this.gbp2_1.Location = new System.Drawing.Point(10, 3);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 94);
            this.gbp2_1.TabIndex = 17;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Storage Information";
            // 
            // textBox4
            // 
            this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox4.Location = new System.Drawing.Point(376, 57);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(80, 23);
            this.textBox4.TabIndex = 7;
            // 
            // textBox3
            // 
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox3.Location = new System.Drawing.Point(149, 57);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(80, 23);
            this.textBox3.TabIndex = 6;
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.Location = new System.Drawing.Point(376, 27);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(80, 23);
            this.textBox2.TabIndex = 5;
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Location = new System.Drawing.Point(149, 27);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(80, 23);
            this.textBox1.TabIndex = 4;
            // 
            // lbMCI
            // 
            this.lbMCI.Location = new System.Drawing.Point(235, 58);
            this.lbMCI.Name = "lbMCI";
            this.lbMCI.Size = new System.Drawing.Size(135, 20);
            this.lbMCI.TabIndex = 3;
            this.lbMCI.Text = "Max Cache Inputs:";
            this.lbMCI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCDS
            // 
            this.lbCDS.Location = new System.Drawing.Point(8, 58);
            this.lbCDS.Name = "lbCDS";
            this.lbCDS.Size = new System.Drawing.Size(135, 20);
            this.lbCDS.TabIndex = 2;
            this.lbCDS.Text = "Code/Data Size:";
            this.lbCDS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMRA
            // 
            this.lbMRA.Location = new System.Drawing.Point(235, 28);
            this.lbMRA.Name = "lbMRA";
            this.lbMRA.Size = new System.Drawing.Size(135, 20);
            this.lbMRA.TabIndex = 1;
            this.lbMRA.Text = "Max RAM Variables:";
            this.lbMRA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMNA
            // 
            this.lbMNA.Location = new System.Drawing.Point(8, 28);
            this.lbMNA.Name = "lbMNA";
            this.lbMNA.Size = new System.Drawing.Size(135, 20);
            this.lbMNA.TabIndex = 0;
            this.lbMNA.Text = "Max NVM Variables:";
            this.lbMNA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LORBETOR4SerialSEngine_EngineState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "LORBETOR4SerialSEngine_EngineState";
            this.Size = new System.Drawing.Size(1000, 541);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbp2_2.ResumeLayout(false);
            this.gbp2_2.PerformLayout();
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnDWN;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbp2_2;
        private System.Windows.Forms.Label lbTPA;
        private mivanor.jalrevo.configurator.util.AGCheckBox agCheckBox1;
        private System.Windows.Forms.TextBox textbox14;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label lbTLV;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label lbMXT;
        private System.Windows.Forms.Label lbDCLK;
        private System.Windows.Forms.GroupBox gbp2_1;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label lbMCI;
        private System.Windows.Forms.Label lbCDS;
        private System.Windows.Forms.Label lbMRA;
        private System.Windows.Forms.Label lbMNA;
    }
}
