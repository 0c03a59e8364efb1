namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
	partial class AG2CtrlInst_LightSensor_SDe
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btnDWN;
		private System.Windows.Forms.Button btnUPL;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox gbp2_3;
		private System.Windows.Forms.ComboBox litSenSv;
		private System.Windows.Forms.Label lbSSTV;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label lbLSDE;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label lbLXNTE;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox textBox11;
		private System.Windows.Forms.Label lbRPRNG;
		private System.Windows.Forms.TextBox textBox10;
		private System.Windows.Forms.Label lbRNG;
		private System.Windows.Forms.Label lbMXLX;
		private System.Windows.Forms.Label label1;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AG2CtrlInst_LightSensor_SDe));
			this.litSenSv = new System.Windows.Forms.ComboBox();
			this.lbSSTV = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.lbLSDE = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.panel7 = new System.Windows.Forms.Panel();
			this.btnDWN = new System.Windows.Forms.Button();
			this.btnUPL = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.gbp2_3 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lbMXLX = new System.Windows.Forms.Label();
			this.lbRNG = new System.Windows.Forms.Label();
			this.lbLXNTE = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.textBox11 = new System.Windows.Forms.TextBox();
			this.lbRPRNG = new System.Windows.Forms.Label();
			this.textBox10 = new System.Windows.Forms.TextBox();
			this.panel7.SuspendLayout();
			this.panel1.SuspendLayout();
			this.gbp2_3.SuspendLayout();
			this.SuspendLayout();
			// 
			// litSenSv
			// 
			this.litSenSv.BackColor = System.Drawing.Color.LightCyan;
			this.litSenSv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.litSenSv.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.litSenSv.FormattingEnabled = true;
			this.litSenSv.Items.AddRange(new object[] {
            "1x, 1 per 1 lux",
            "2x, 1 per 0.5 lux",
            "4x, 1 per 0.25 lux",
            "8x, 1 per 0.125 lxux",
            "Reserved",
            "Reserved",
            "48x, 1 per ~0.02 lux",
            "96x, 1 per ~0.01 lux"});
			this.litSenSv.Location = new System.Drawing.Point(126, 25);
			this.litSenSv.Name = "litSenSv";
			this.litSenSv.Size = new System.Drawing.Size(195, 24);
			this.litSenSv.TabIndex = 201;
			this.litSenSv.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
			// 
			// lbSSTV
			// 
			this.lbSSTV.Location = new System.Drawing.Point(5, 28);
			this.lbSSTV.Name = "lbSSTV";
			this.lbSSTV.Size = new System.Drawing.Size(117, 16);
			this.lbSSTV.TabIndex = 90;
			this.lbSSTV.Text = "Sensitivity:";
			this.lbSSTV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(209, 58);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(50, 16);
			this.label10.TabIndex = 94;
			this.label10.Text = "%";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbLSDE
			// 
			this.lbLSDE.Location = new System.Drawing.Point(5, 58);
			this.lbLSDE.Name = "lbLSDE";
			this.lbLSDE.Size = new System.Drawing.Size(117, 16);
			this.lbLSDE.TabIndex = 92;
			this.lbLSDE.Text = "Lense Derate:";
			this.lbLSDE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBox3
			// 
			this.textBox3.BackColor = System.Drawing.Color.LightCyan;
			this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox3.Location = new System.Drawing.Point(128, 55);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(77, 23);
			this.textBox3.TabIndex = 202;
			this.textBox3.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
			this.textBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
			this.textBox3.DragLeave += new System.EventHandler(this.txtBox_Leave);
			this.textBox3.Leave += new System.EventHandler(this.txtBox_Leave);
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.btnDWN);
			this.panel7.Controls.Add(this.btnUPL);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel7.Location = new System.Drawing.Point(0, 503);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(690, 42);
			this.panel7.TabIndex = 2000;
			// 
			// btnDWN
			// 
			this.btnDWN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDWN.Location = new System.Drawing.Point(10, 6);
			this.btnDWN.Name = "btnDWN";
			this.btnDWN.Size = new System.Drawing.Size(110, 32);
			this.btnDWN.TabIndex = 2001;
			this.btnDWN.Text = "Download";
			this.btnDWN.UseVisualStyleBackColor = true;
			this.btnDWN.Click += new System.EventHandler(this.button8_Click);
			// 
			// btnUPL
			// 
			this.btnUPL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnUPL.Location = new System.Drawing.Point(126, 6);
			this.btnUPL.Name = "btnUPL";
			this.btnUPL.Size = new System.Drawing.Size(110, 32);
			this.btnUPL.TabIndex = 2002;
			this.btnUPL.Text = "Upload";
			this.btnUPL.UseVisualStyleBackColor = true;
			this.btnUPL.Click += new System.EventHandler(this.button5_Click);
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panel1.Controls.Add(this.gbp2_3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(690, 503);
			this.panel1.TabIndex = 1000;
			// 
			// gbp2_3
			// 
			this.gbp2_3.Controls.Add(this.label1);
			this.gbp2_3.Controls.Add(this.lbMXLX);
			this.gbp2_3.Controls.Add(this.lbRNG);
			this.gbp2_3.Controls.Add(this.lbLXNTE);
			this.gbp2_3.Controls.Add(this.label7);
			this.gbp2_3.Controls.Add(this.textBox11);
			this.gbp2_3.Controls.Add(this.lbRPRNG);
			this.gbp2_3.Controls.Add(this.litSenSv);
			this.gbp2_3.Controls.Add(this.textBox3);
			this.gbp2_3.Controls.Add(this.label10);
			this.gbp2_3.Controls.Add(this.textBox10);
			this.gbp2_3.Controls.Add(this.lbLSDE);
			this.gbp2_3.Controls.Add(this.lbSSTV);
			this.gbp2_3.Location = new System.Drawing.Point(10, 16);
			this.gbp2_3.Name = "gbp2_3";
			this.gbp2_3.Size = new System.Drawing.Size(484, 246);
			this.gbp2_3.TabIndex = 200;
			this.gbp2_3.TabStop = false;
			this.gbp2_3.Text = "Light Sensor Sentive";
			// 
			// label1
			// 
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Location = new System.Drawing.Point(6, 170);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(472, 69);
			this.label1.TabIndex = 205;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// lbMXLX
			// 
			this.lbMXLX.Location = new System.Drawing.Point(325, 28);
			this.lbMXLX.Name = "lbMXLX";
			this.lbMXLX.Size = new System.Drawing.Size(154, 16);
			this.lbMXLX.TabIndex = 101;
			this.lbMXLX.Text = "Max Lux: ";
			// 
			// lbRNG
			// 
			this.lbRNG.Location = new System.Drawing.Point(327, 89);
			this.lbRNG.Name = "lbRNG";
            this.lbRNG.Size = new System.Drawing.Size(154, 16);
			this.lbRNG.TabIndex = 100;
			this.lbRNG.Text = "(Rang: 0 ~ 65534)";
			// 
			// lbLXNTE
			// 
			this.lbLXNTE.Location = new System.Drawing.Point(128, 117);
			this.lbLXNTE.Name = "lbLXNTE";
			this.lbLXNTE.Size = new System.Drawing.Size(353, 45);
			this.lbLXNTE.TabIndex = 99;
			this.lbLXNTE.Text = "...";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(209, 89);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(33, 16);
			this.label7.TabIndex = 98;
			this.label7.Text = "...";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBox11
			// 
			this.textBox11.BackColor = System.Drawing.Color.LightCyan;
			this.textBox11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox11.Location = new System.Drawing.Point(246, 85);
			this.textBox11.Name = "textBox11";
			this.textBox11.Size = new System.Drawing.Size(77, 23);
			this.textBox11.TabIndex = 204;
			this.textBox11.TextChanged += new System.EventHandler(this.textBox11_TextChanged);
			this.textBox11.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
			this.textBox11.DragLeave += new System.EventHandler(this.txtBox_Leave);
			this.textBox11.Leave += new System.EventHandler(this.txtBox_Leave);
			// 
			// lbRPRNG
			// 
			this.lbRPRNG.Location = new System.Drawing.Point(6, 88);
			this.lbRPRNG.Name = "lbRPRNG";
			this.lbRPRNG.Size = new System.Drawing.Size(117, 16);
			this.lbRPRNG.TabIndex = 93;
			this.lbRPRNG.Text = "Report Range:";
			this.lbRPRNG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBox10
			// 
			this.textBox10.BackColor = System.Drawing.Color.LightCyan;
			this.textBox10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox10.Location = new System.Drawing.Point(128, 85);
			this.textBox10.Name = "textBox10";
			this.textBox10.Size = new System.Drawing.Size(77, 23);
			this.textBox10.TabIndex = 203;
			this.textBox10.TextChanged += new System.EventHandler(this.textBox10_TextChanged);
			this.textBox10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
			this.textBox10.Leave += new System.EventHandler(this.txtBox_Leave);
			// 
			// AG2CtrlInst_LightSensor_SDe
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel7);
			this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
			this.Name = "AG2CtrlInst_LightSensor_SDe";
			this.Size = new System.Drawing.Size(690, 545);
			this.ParentChanged += new System.EventHandler(this.AG2CtrlInst_LightSensor_MD1_ParentChanged);
			this.Leave += new System.EventHandler(this.AG2CtrlInst_LightSensor_MD1_Leave);
			this.panel7.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.gbp2_3.ResumeLayout(false);
			this.gbp2_3.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
