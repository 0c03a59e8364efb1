using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
	partial class AG2CtrlInst_None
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
			this.lbNoAppCtrl = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbNoAppCtrl
			// 
			this.lbNoAppCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbNoAppCtrl.Location = new System.Drawing.Point(0, 0);
			this.lbNoAppCtrl.Name = "lbNoAppCtrl";
			this.lbNoAppCtrl.Size = new System.Drawing.Size(486, 203);
			this.lbNoAppCtrl.TabIndex = 0;
			this.lbNoAppCtrl.Text = "No Advance Application Controller is available.";
			this.lbNoAppCtrl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// AG2CtrlInst_None
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.lbNoAppCtrl);
			this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
			this.Name = "AG2CtrlInst_None";
			this.Size = new System.Drawing.Size(486, 203);
			this.ResumeLayout(false);

		}

		#endregion

		private Label lbNoAppCtrl;
	}
}
