using mivanor.jalrevo.configurator.util;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.gateways {

    partial class LORBETOR4Serial_Storage {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.gbp2_3 = new GroupBox();
            this.textBox4 = new TextBox();
            this.textBox3 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox1 = new TextBox();
            this.lbMCCI = new Label();
            this.lbCDS = new Label();
            this.lbMRA = new Label();
            this.lbMNA = new Label();
            this.panel2 = new Panel();
            this.btnDWN = new Button();
            this.panel1 = new Panel();
            this.gbp2_6 = new GroupBox();
            this.btnIniDisk = new Button();
            this.gbp2_3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbp2_6.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.textBox4);
            this.gbp2_3.Controls.Add(this.textBox3);
            this.gbp2_3.Controls.Add(this.textBox2);
            this.gbp2_3.Controls.Add(this.textBox1);
            this.gbp2_3.Controls.Add(this.lbMCCI);
            this.gbp2_3.Controls.Add(this.lbCDS);
            this.gbp2_3.Controls.Add(this.lbMRA);
            this.gbp2_3.Controls.Add(this.lbMNA);
            this.gbp2_3.Location = new Point(10, 469);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new Size(484, 94);
            this.gbp2_3.TabIndex = 400;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Storage Information";
            // 
            // textBox4
            // 
            this.textBox4.BackColor = SystemColors.Window;
            this.textBox4.BorderStyle = BorderStyle.FixedSingle;
            this.textBox4.Location = new Point(376, 57);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new Size(80, 23);
            this.textBox4.TabIndex = 7;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = SystemColors.Window;
            this.textBox3.BorderStyle = BorderStyle.FixedSingle;
            this.textBox3.Location = new Point(149, 57);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new Size(80, 23);
            this.textBox3.TabIndex = 6;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = SystemColors.Window;
            this.textBox2.BorderStyle = BorderStyle.FixedSingle;
            this.textBox2.Location = new Point(376, 27);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new Size(80, 23);
            this.textBox2.TabIndex = 5;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = SystemColors.Window;
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.Location = new Point(149, 27);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(80, 23);
            this.textBox1.TabIndex = 4;
            // 
            // lbMCCI
            // 
            this.lbMCCI.Location = new Point(235, 58);
            this.lbMCCI.Name = "lbMCCI";
            this.lbMCCI.Size = new Size(135, 20);
            this.lbMCCI.TabIndex = 3;
            this.lbMCCI.Text = "Max Cache Inputs:";
            this.lbMCCI.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbCDS
            // 
            this.lbCDS.Location = new Point(8, 58);
            this.lbCDS.Name = "lbCDS";
            this.lbCDS.Size = new Size(135, 20);
            this.lbCDS.TabIndex = 2;
            this.lbCDS.Text = "Code/Data Size:";
            this.lbCDS.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbMRA
            // 
            this.lbMRA.Location = new Point(235, 28);
            this.lbMRA.Name = "lbMRA";
            this.lbMRA.Size = new Size(135, 20);
            this.lbMRA.TabIndex = 1;
            this.lbMRA.Text = "Max RAM Variables:";
            this.lbMRA.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbMNA
            // 
            this.lbMNA.Location = new Point(8, 28);
            this.lbMNA.Name = "lbMNA";
            this.lbMNA.Size = new Size(135, 20);
            this.lbMNA.TabIndex = 0;
            this.lbMNA.Text = "Max NVM Variables:";
            this.lbMNA.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDWN);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 668);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1038, 42);
            this.panel2.TabIndex = 32;
            // 
            // btnDWN
            // 
            this.btnDWN.FlatStyle = FlatStyle.Flat;
            this.btnDWN.Location = new Point(10, 6);
            this.btnDWN.Name = "btnDWN";
            this.btnDWN.Size = new Size(110, 32);
            this.btnDWN.TabIndex = 10;
            this.btnDWN.Text = "Download";
            this.btnDWN.UseVisualStyleBackColor = true;
            this.btnDWN.Click += new System.EventHandler(this.button6_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.gbp2_6);
            this.panel1.Controls.Add(this.gbp2_3);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1038, 668);
            this.panel1.TabIndex = 33;
            // 
            // gbp2_6
            // 
            this.gbp2_6.Controls.Add(this.btnIniDisk);
            this.gbp2_6.Location = new Point(500, 669);
            this.gbp2_6.Name = "gbp2_6";
            this.gbp2_6.Size = new Size(484, 70);
            this.gbp2_6.TabIndex = 700;
            this.gbp2_6.TabStop = false;
            this.gbp2_6.Text = "Flash Disk";
            // 
            // btnIniDisk
            // 
            this.btnIniDisk.FlatStyle = FlatStyle.Flat;
            this.btnIniDisk.Location = new Point(11, 27);
            this.btnIniDisk.Name = "btnIniDisk";
            this.btnIniDisk.Size = new Size(306, 32);
            this.btnIniDisk.TabIndex = 15;
            this.btnIniDisk.Text = "Initialize Flash Disk";
            this.btnIniDisk.UseVisualStyleBackColor = true;
            this.btnIniDisk.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // LORBETOR4Serial_Storage
            // 
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "LORBETOR4Serial_Storage";
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbp2_6.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private GroupBox gbp2_3;
        private TextBox textBox4;
        private TextBox textBox3;
        private TextBox textBox2;
        private TextBox textBox1;
        private Label lbMCCI;
        private Label lbCDS;
        private Label lbMRA;
        private Label lbMNA;
        private Panel panel2;
        private Button btnDWN;
        private Panel panel1;
        private GroupBox gbp2_6;
        private Button btnIniDisk;
    }
}
