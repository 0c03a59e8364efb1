namespace mivanor.jalrevo.configurator.daliforms.others
{
    partial class DALILogBoardForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DALILogBoardForm));
            this.logPage = new AGDALIMonitorForm();
            this.SuspendLayout();
            // 
            // logPage
            // 
            this.logPage.BackColor = System.Drawing.SystemColors.Window;
            this.logPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logPage.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.logPage.Location = new System.Drawing.Point(4, 4);
            this.logPage.Name = "logPage";
            this.logPage.Size = new System.Drawing.Size(792, 442);
            this.logPage.TabIndex = 0;
            // 
            // DALILogBoardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.ControlBox = false;
            this.Controls.Add(this.logPage);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(50, 50);
            this.Name = "DALILogBoardForm";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DALI Log Board";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DALILogPinBoard_FormClosing);
            this.ResumeLayout(false);
        }

        private AGDALIMonitorForm logPage;
    }
}
