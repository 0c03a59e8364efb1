namespace mivanor.jalrevo.uipages.simpleui
{
    partial class EMSReportPage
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
            this.components = new System.ComponentModel.Container();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.mover = new System.Windows.Forms.Timer(this.components);
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.AllowDrop = true;
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.button1);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(997, 83);
            this.panel4.TabIndex = 12;
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::mivanor.jalrevo.Properties.Resources.tbl_left_right;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button1.Dock = System.Windows.Forms.DockStyle.Right;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(103, 109, 114);
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(85, 90, 94);
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Segoe UI", 26.25F);
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(797, 0);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.button1.Name = "button1";
            this.button1.Padding = new System.Windows.Forms.Padding(10, 16, 10, 10);
            this.button1.Size = new System.Drawing.Size(200, 83);
            this.button1.TabIndex = 90;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Font = new System.Drawing.Font("Segoe UI", 26.25F);
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Name = "label12";
            this.label12.Padding = new System.Windows.Forms.Padding(10, 16, 10, 10);
            this.label12.Size = new System.Drawing.Size(997, 83);
            this.label12.TabIndex = 2;
            this.label12.Text = "Luminaire Monitor - Energy Charts";
            this.label12.Click += new System.EventHandler(this.label12_Click);
            // 
            // mover
            // 
            this.mover.Interval = 10;
            this.mover.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // EMSReportPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(67, 71, 74);
            this.Controls.Add(this.panel4);
            this.Font = new System.Drawing.Font("Segoe UI", 24F);
            this.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.Name = "EMSReportPage";
            this.Size = new System.Drawing.Size(997, 754);
            this.Resize += new System.EventHandler(this.EMSReportPage_Resize);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer mover;
    }
}
