/*
 * Runs a supplied handler on a background thread behind a borderless box and closes the box when
 * the handler returns. The handler receives references to the form's cancel flag and status label.
 * The Cancel button sets that flag, which the handler can poll, and the handler can write progress
 * text to the label. Closing is marshalled back to the UI thread.
 */
using mivanor.jalrevo.uipages.simpleui.util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace mivanor.jalrevo.uipages.simpleui.msgbox
{
    public class CancellableProcessForm : Form
    {
        public delegate void SimpleHandler();
        /// <summary>
        /// cancel aliases the form's cancelled field, so a running handler sees the flag as soon as
        /// the Cancel button sets it.
        /// </summary>
        public delegate void ProcessHandler(ref bool cancel, ref Label txt);
        ProcessHandler handle;
        bool cancelled = false;

        private IContainer components = null;
        private Label label2;
        private Button button10;
        private Label label1;

        public CancellableProcessForm(ProcessHandler hnl) {
            InitializeComponent();
            DisplayLanguage.roundDisplayTextByTag(this);
            handle = hnl;
            this.BackColor = ColorUtil.BackColor;
            label1.ForeColor = ColorUtil.TextColor;
            label2.ForeColor = ColorUtil.TextColor;
            // The form has no border, so a one-pixel outline in the text colour is drawn onto a
            // form-sized bitmap, which becomes the background.
            Bitmap canvBitmap = new Bitmap(this.Width, this.Height);
            Graphics graph = Graphics.FromImage(canvBitmap);
            Pen pen = new Pen(ColorUtil.TextColor, 1);
            graph.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
            graph.Dispose();
            ColorUtil.generateButtonObject(button10, button10.Text, false);
            this.BackgroundImage = canvBitmap;
        }

        /// <summary>
        /// Starting on Shown lets the form paint before the handler begins its work.
        /// </summary>
        private void ProcessForm_Shown(object sender, EventArgs e) {
            Thread t1 = new Thread(new ThreadStart(this.runner));
            t1.Start();
        }

        /// <summary>
        /// Runs on the worker thread; handler exceptions are caught so that closeForm is still
        /// reached.
        /// </summary>
        public void runner() {
            if (handle != null)
                try {
                    handle(ref cancelled, ref label2);
                } catch (Exception e) { e.ToString(); }
            closeForm();
        }

        /// <summary>
        /// Calls itself again through Invoke when reached from the worker thread, because the form
        /// must be closed on the thread that owns it.
        /// </summary>
        public void closeForm() {
            if (this.InvokeRequired) {
                this.Invoke(new SimpleHandler(closeForm));
                return;
            }
            this.Close();
        }

        private void button10_Click(object sender, EventArgs e)
        {
            cancelled = true;
        }

        private void CancellableProcessForm_Load(object sender, EventArgs e)
        {
        }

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
            this.label2 = new Label();
            this.button10 = new Button();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(122, 107);
            this.label2.Name = "label2";
            this.label2.Size = new Size(546, 42);
            this.label2.TabIndex = 6;
            this.label2.Tag = "P1_W6";
            this.label2.Text = "Processing...";
            this.label2.TextAlign = ContentAlignment.TopCenter;
            // 
            // button10
            // 
            this.button10.DialogResult = DialogResult.None;
            this.button10.FlatAppearance.BorderColor = Color.White;
            this.button10.FlatAppearance.BorderSize = 0;
            this.button10.FlatStyle = FlatStyle.Flat;
            this.button10.ForeColor = Color.White;
            this.button10.Location = new Point(299, 273);
            this.button10.Name = "button10";
            this.button10.Size = new Size(200, 56);
            this.button10.TabIndex = 24;
            this.button10.Tag = "P1_W8";
            this.button10.Text = "Cancel";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new EventHandler(this.button10_Click);
            // 
            // label1
            // 
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(122, 157);
            this.label1.Name = "label1";
            this.label1.Size = new Size(546, 42);
            this.label1.TabIndex = 25;
            this.label1.Tag = "P1_W7";
            this.label1.Text = "Please, wait...";
            this.label1.TextAlign = ContentAlignment.TopCenter;
            // 
            // CancellableProcessForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(67, 71, 74);
            this.ClientSize = new Size(799, 347);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.label2);
            this.Font = new Font("Segoe UI", 18F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CancellableProcessForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.CancellableProcessForm_Load);
            this.Shown += new EventHandler(this.ProcessForm_Shown);
            this.ResumeLayout(false);
        }
    }
}
