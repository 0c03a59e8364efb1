using System;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
	partial class AG2CtrlInst_Occupancy_SDe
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
			this.btnDWN = new System.Windows.Forms.Button();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.gbp2_2 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.ssnPIRSen = new System.Windows.Forms.TrackBar();
			this.lbIRSSN = new System.Windows.Forms.Label();
			this.lbIRTGLGS = new System.Windows.Forms.Label();
			this.tbx02 = new System.Windows.Forms.TextBox();
			this.btnGTLGS = new System.Windows.Forms.Button();
			this.ignoretbx01 = new System.Windows.Forms.TextBox();
			this.panel7.SuspendLayout();
			this.panel1.SuspendLayout();
			this.gbp2_2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ssnPIRSen)).BeginInit();
			this.SuspendLayout();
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
			// panel7
			// 
			this.panel7.Controls.Add(this.btnDWN);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel7.Location = new System.Drawing.Point(0, 587);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(677, 42);
			this.panel7.TabIndex = 2000;
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.gbp2_2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(677, 587);
			this.panel1.TabIndex = 1000;
			// 
			// gbp2_2
			// 
			this.gbp2_2.Controls.Add(this.label5);
			this.gbp2_2.Controls.Add(this.ssnPIRSen);
			this.gbp2_2.Controls.Add(this.lbIRSSN);
			this.gbp2_2.Controls.Add(this.lbIRTGLGS);
			this.gbp2_2.Controls.Add(this.tbx02);
			this.gbp2_2.Controls.Add(this.btnGTLGS);
			this.gbp2_2.Controls.Add(this.ignoretbx01);
			this.gbp2_2.Location = new System.Drawing.Point(10, 14);
			this.gbp2_2.Name = "gbp2_2";
			this.gbp2_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.gbp2_2.Size = new System.Drawing.Size(484, 155);
			this.gbp2_2.TabIndex = 401;
			this.gbp2_2.TabStop = false;
			this.gbp2_2.Text = "Motion Sensor Sensing Information";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(406, 26);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(68, 16);
			this.label5.TabIndex = 409;
			this.label5.Text = "%";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ssnPIRSen
			// 
			this.ssnPIRSen.AutoSize = false;
			this.ssnPIRSen.LargeChange = 10;
			this.ssnPIRSen.Location = new System.Drawing.Point(141, 26);
			this.ssnPIRSen.Maximum = 100;
			this.ssnPIRSen.Name = "ssnPIRSen";
			this.ssnPIRSen.Size = new System.Drawing.Size(259, 24);
			this.ssnPIRSen.TabIndex = 408;
			this.ssnPIRSen.TickStyle = System.Windows.Forms.TickStyle.None;
			this.ssnPIRSen.Scroll += new System.EventHandler(this.ssnPIRSen_Scroll);
			// 
			// lbIRSSN
			// 
			this.lbIRSSN.Location = new System.Drawing.Point(5, 28);
			this.lbIRSSN.Name = "lbIRSSN";
			this.lbIRSSN.Size = new System.Drawing.Size(130, 16);
			this.lbIRSSN.TabIndex = 407;
			this.lbIRSSN.Text = "PIR Sensitivity:";
			this.lbIRSSN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbIRTGLGS
			// 
			this.lbIRTGLGS.Location = new System.Drawing.Point(11, 58);
			this.lbIRTGLGS.Name = "lbIRTGLGS";
			this.lbIRTGLGS.Size = new System.Drawing.Size(379, 16);
			this.lbIRTGLGS.TabIndex = 325;
			this.lbIRTGLGS.Text = "PIR Tracing Logs";
			this.lbIRTGLGS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbx02
			// 
			this.tbx02.BackColor = System.Drawing.SystemColors.Window;
			this.tbx02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbx02.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbx02.Location = new System.Drawing.Point(5, 116);
			this.tbx02.Name = "tbx02";
			this.tbx02.ReadOnly = true;
			this.tbx02.Size = new System.Drawing.Size(260, 26);
			this.tbx02.TabIndex = 405;
			this.tbx02.TabStop = false;
			this.tbx02.Text = "???? > ????  = ??";
			this.tbx02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnGTLGS
			// 
			this.btnGTLGS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnGTLGS.Location = new System.Drawing.Point(273, 113);
			this.btnGTLGS.Name = "btnGTLGS";
			this.btnGTLGS.Size = new System.Drawing.Size(206, 32);
			this.btnGTLGS.TabIndex = 406;
			this.btnGTLGS.Text = "Get Motion Logs";
			this.btnGTLGS.UseVisualStyleBackColor = true;
			this.btnGTLGS.Click += new System.EventHandler(this.btnGTLGS_Click);
			// 
			// ignoretbx01
			// 
			this.ignoretbx01.BackColor = System.Drawing.SystemColors.Window;
			this.ignoretbx01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ignoretbx01.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ignoretbx01.Location = new System.Drawing.Point(5, 81);
			this.ignoretbx01.Name = "ignoretbx01";
			this.ignoretbx01.ReadOnly = true;
			this.ignoretbx01.Size = new System.Drawing.Size(474, 26);
			this.ignoretbx01.TabIndex = 404;
			this.ignoretbx01.TabStop = false;
			this.ignoretbx01.Text = "________________________________";
			this.ignoretbx01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// AG2CtrlInst_Occupancy_SDe
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel7);
			this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
			this.Name = "AG2CtrlInst_Occupancy_SDe";
			this.Size = new System.Drawing.Size(677, 629);
			this.Leave += new System.EventHandler(this.AG2CtrlInst_Occupancy_MD1_Leave);
			this.ParentChanged += new System.EventHandler(this.AG2CtrlInst_Occupancy_MD1_ParentChanged);
			this.panel7.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.gbp2_2.ResumeLayout(false);
			this.gbp2_2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ssnPIRSen)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Panel panel1;
		private Label lbIRTGLGS;
		private TextBox tbx02;
		private TextBox ignoretbx01;
		private GroupBox gbp2_2;
		private Button btnGTLGS;
		private Panel panel7;
		private Button btnDWN;
		private Label label5;
		private TrackBar ssnPIRSen;
		private Label lbIRSSN;
	}
}
