namespace mivanor.jalrevo.uipages.simpleui
{
	partial class StartSelectGatewayPage
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label cop1;
		private System.Windows.Forms.Button cop5;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button cop6;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.Button cop4;
		private System.Windows.Forms.Button cop3;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cop1 = new System.Windows.Forms.Label();
			this.cop5 = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cop4 = new System.Windows.Forms.Button();
			this.cop3 = new System.Windows.Forms.Button();
			this.cop6 = new System.Windows.Forms.Button();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cop1
			// 
			this.cop1.BackColor = System.Drawing.Color.Transparent;
			this.cop1.Location = new System.Drawing.Point(0, 82);
			this.cop1.Margin = new System.Windows.Forms.Padding(7, 0, 16, 0);
			this.cop1.Name = "cop1";
			this.cop1.Size = new System.Drawing.Size(490, 67);
			this.cop1.TabIndex = 7;
			this.cop1.Tag = "P2_T1";
			this.cop1.Text = "Please select a gateway";
			this.cop1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cop5
			// 
			this.cop5.BackColor = System.Drawing.Color.Transparent;
			this.cop5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
			this.cop5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
			this.cop5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cop5.Location = new System.Drawing.Point(77, 470);
			this.cop5.Margin = new System.Windows.Forms.Padding(3, 16, 3, 16);
			this.cop5.Name = "cop5";
			this.cop5.Size = new System.Drawing.Size(368, 64);
			this.cop5.TabIndex = 6;
			this.cop5.Tag = "P2_T2";
			this.cop5.Text = "Connect";
			this.cop5.UseVisualStyleBackColor = false;
			this.cop5.Visible = false;
			this.cop5.Click += new System.EventHandler(this.button1_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox1.Image = global::mivanor.jalrevo.Properties.Resources.logo_slogan;
			this.pictureBox1.Location = new System.Drawing.Point(27, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(344, 630);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 10;
			this.pictureBox1.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel1.Controls.Add(this.cop4);
			this.panel1.Controls.Add(this.cop3);
			this.panel1.Controls.Add(this.cop6);
			this.panel1.Controls.Add(this.cop5);
			this.panel1.Controls.Add(this.cop1);
			this.panel1.Location = new System.Drawing.Point(418, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(490, 633);
			this.panel1.TabIndex = 11;
			// 
			// cop4
			// 
			this.cop4.BackColor = System.Drawing.Color.Transparent;
			this.cop4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
			this.cop4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
			this.cop4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cop4.Location = new System.Drawing.Point(77, 314);
			this.cop4.Name = "cop4";
			this.cop4.Size = new System.Drawing.Size(368, 64);
			this.cop4.TabIndex = 15;
			this.cop4.Text = "Server";
			this.cop4.UseVisualStyleBackColor = false;
			this.cop4.Click += new System.EventHandler(this.label2_Click);
			// 
			// cop3
			// 
			this.cop3.BackColor = System.Drawing.Color.Transparent;
			this.cop3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
			this.cop3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
			this.cop3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cop3.Location = new System.Drawing.Point(77, 231);
			this.cop3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 16);
			this.cop3.Name = "cop3";
			this.cop3.Size = new System.Drawing.Size(368, 64);
			this.cop3.TabIndex = 14;
			this.cop3.Text = "Type";
			this.cop3.UseVisualStyleBackColor = false;
			this.cop3.Click += new System.EventHandler(this.label1_Click);
			// 
			// cop6
			// 
			this.cop6.BackColor = System.Drawing.Color.Transparent;
			this.cop6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
			this.cop6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
			this.cop6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cop6.Location = new System.Drawing.Point(77, 566);
			this.cop6.Margin = new System.Windows.Forms.Padding(3, 16, 3, 3);
			this.cop6.Name = "cop6";
			this.cop6.Size = new System.Drawing.Size(368, 64);
			this.cop6.TabIndex = 11;
			this.cop6.Tag = "P2_T3";
			this.cop6.Text = "Close";
			this.cop6.UseVisualStyleBackColor = false;
			this.cop6.Click += new System.EventHandler(this.button1_Click_1);
			// 
			// timer2
			// 
			this.timer2.Enabled = true;
			this.timer2.Interval = 1000;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// StartSelectGatewayPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.pictureBox1);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Segoe UI", 24F);
			this.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
			this.Name = "StartSelectGatewayPage";
			this.Size = new System.Drawing.Size(908, 636);
			this.Resize += new System.EventHandler(this.WelcomeAndConnect_Resize);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
