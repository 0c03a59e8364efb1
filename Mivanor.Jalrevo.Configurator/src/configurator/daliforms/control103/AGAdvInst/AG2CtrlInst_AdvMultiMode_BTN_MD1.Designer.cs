using System;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
	partial class AG2CtrlInst_AdvMultiMode_BTN_MD1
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.smEngType = new System.Windows.Forms.ComboBox();
			this.lbMTAcTypes = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.smEngType);
			this.panel1.Controls.Add(this.lbMTAcTypes);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(772, 46);
			this.panel1.TabIndex = 0;
			// 
			// smEngType
			// 
			this.smEngType.BackColor = System.Drawing.Color.LightCyan;
			this.smEngType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.smEngType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.smEngType.FormattingEnabled = true;
			this.smEngType.Items.AddRange(new object[] {
            "Advance Button",
            "Advance Dimmer",
            "Unknown"});
			this.smEngType.Location = new System.Drawing.Point(226, 9);
			this.smEngType.Name = "smEngType";
			this.smEngType.Size = new System.Drawing.Size(300, 24);
			this.smEngType.TabIndex = 5;
			this.smEngType.SelectedIndexChanged += new System.EventHandler(this.smEngType_SelectedIndexChanged);
			// 
			// lbMTAcTypes
			// 
			this.lbMTAcTypes.Location = new System.Drawing.Point(10, 10);
			this.lbMTAcTypes.Name = "lbMTAcTypes";
			this.lbMTAcTypes.Size = new System.Drawing.Size(210, 20);
			this.lbMTAcTypes.TabIndex = 4;
			this.lbMTAcTypes.Text = "Smart Engine Type:";
			this.lbMTAcTypes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AG2CtrlInst_AdvMultiMode_BTN_MD1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
			this.Name = "AG2CtrlInst_AdvMultiMode_BTN_MD1";
			this.Size = new System.Drawing.Size(772, 325);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private ComboBox smEngType;
		private Label lbMTAcTypes;
		private Panel panel1;
	}
}
