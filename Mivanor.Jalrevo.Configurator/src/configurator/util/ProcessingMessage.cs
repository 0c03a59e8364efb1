/*
 * Shows a borderless, screen-centred dialog with a message, a progress bar and a cancel button
 * while a job supplied by the caller runs on its own thread. When the form is shown,
 * ProcessingMessage_Shown starts runner, which passes the form itself to Process. The job reports
 * through addPercentage, setPercentage and setMessage, each of which hands work to the UI thread
 * with Invoke, and it reads the cancel flag through isCancel or getCancelObject. Once Process
 * returns or throws, runner records any exception, sets Finished and closes the form through
 * closeForm. The form itself never reads Result or the Parameter fields, so the caller and the job
 * share them.
 */
using mivanor.jalrevo.dali.util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.util
{
    /// <summary>
    /// Runs Process on a worker thread once shown, and closes itself when the job ends, whether it
    /// was cancelled or not.
    /// </summary>
    public class ProcessingMessage : Form , ProcessStatusControl
    {
        public delegate void ProcessHandler(ProcessingMessage pm);
        public delegate void CancelHandler();
        public delegate void SimpleHandler();
        /// <summary>
        /// Finished is written on the worker thread once Process ends, including when it throws.
        /// </summary>
        public bool Finished;
        public object Result;
        /// <summary>
        /// Error keeps the exception thrown by Process. It stays null when the job returns
        /// normally.
        /// </summary>
        public Exception Error;
        public object Parameter1;
        public object Parameter2;
        public object Parameter3;

        public event ProcessHandler Process;
        public event CancelHandler Canceller;

        /// <summary>
        /// newPcs carries the clamped bar value from the worker thread to changePcr, which reads it
        /// on the UI thread inside Invoke.
        /// </summary>
        private int newPcs;
        /// <summary>
        /// CurPert is the unclamped running fraction, so it can go above 1.0 or below 0 while the
        /// bar stays within 0..1000.
        /// </summary>
        private double CurPert;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.ProgressBar ProcessState;
        private System.Windows.Forms.Panel panel1;

        public void reloadDisplayString()
        {
            this.label1.Text = ToolDisplayLanguage.getDisplayText("GENERALSTATUS", "plsWAITS", this.label1.Text);
            this.button1.Text = ToolDisplayLanguage.getDisplayText("GENERALSTATUS", "btnCNCL", this.button1.Text);
        }

        /// <summary>
        /// Because the field is readonly, the CancelObject stays the same for the life of the form,
        /// so a reference from getCancelObject keeps pointing at the flag that the button writes.
        /// </summary>
        public readonly CancelObject Cancel = new CancelObject();
        public ProcessingMessage(ProcessHandler p)
        {
            InitializeComponent();
            this.Process = p;
            // With a null Canceller, the Cancel button only sets the flag.
            this.Canceller = null;
            this.Finished = false;
            this.reloadDisplayString();
        }
        /// <summary>
        /// Unlike the one-argument constructor, this one does not load translated texts.
        /// </summary>
        public ProcessingMessage(ProcessHandler p,CancelHandler c)
        {
            InitializeComponent();
            this.Process = p;
            this.Canceller = c;
            this.Finished = false;
        }

        #region ProcessStatusControl methods 
        /// <summary>
        /// Fractions accumulate and map to 0..1000, the bar's Maximum. Example: 0.4 + 0.4 gives
        /// 800. Invoke blocks the job until the UI thread has updated the bar.
        /// </summary>
        public void addPercentage(double pert)
        {
            this.CurPert += pert;
            this.newPcs = (int)(this.CurPert * 1000.0f);
            if (this.newPcs < 0)
                this.newPcs = 0;
            if (this.newPcs > 1000)
                this.newPcs = 1000;
            this.Invoke(new SimpleHandler(this.changePcr));
        }
        public void setPercentage(double pert){
            // This replaces the running total, and later addPercentage calls build on it. Example:
            // setPercentage(0.3) and then addPercentage(0.2) gives 500.
            this.CurPert = pert;
            this.newPcs = (int)(this.CurPert * 1000.0f);
            if (this.newPcs < 0)
                this.newPcs = 0;
            if (this.newPcs > 1000)
                this.newPcs = 1000;
            this.Invoke(new SimpleHandler(this.changePcr));
        }
        public void changePcr()
        {
            this.ProcessState.Value = this.newPcs;
            // The bar shows the marquee until the first real percentage arrives.
            this.ProcessState.Style = ProgressBarStyle.Blocks;
        }
        public void setMessage(string msg)
        {
            // Invoke blocks the worker until the label shows msg.
            this.Invoke(new StringHandler(this.stMsg), msg);
        }
        public delegate void StringHandler(string msg);
        public void stMsg(string msg)
        {
            this.label1.Text = msg;
        }
        #endregion

        #region private MainWindow methods
        public void runner()
        {
            if (this.Process != null)
            {
                try
                {
                    // Process runs on the worker thread. An exception from it still leads to
                    // Finished and to closing the form.
                    this.Process(this);
                }
                catch (Exception ve)
                {
                    this.Error = ve;
                    System.Diagnostics.Trace.WriteLine(ve.ToString());
                }
            }
            // Finished is set before closeForm, so it is already true by the time the form closes.
            this.Finished = true;
            this.closeForm();
        }
        public void closeForm()
        {
            // runner calls this from the worker thread, so Close is passed to the UI thread.
            if (this.InvokeRequired)
            {
                // The call comes back on the UI thread, where InvokeRequired is false, so the
                // second pass reaches Close.
                this.Invoke(new SimpleHandler(closeForm), null);
                return;
            }
            this.Close();
        }
        private void ProcessingMessage_Shown(object sender, EventArgs e)
        {
            // The thread starts on Shown, so the window handle already exists when the job calls
            // Invoke.
            System.Threading.Thread th = new System.Threading.Thread(this.runner);
            // The thread is not stored, so nothing joins it. The end of the job shows only through
            // Finished, Error and the form closing.
            th.Start();
        }
        #endregion
        #region Windows Form Designer generated code

        private void button1_Click(object sender, EventArgs e)
        {
            // Cancel only raises the flag and calls Canceller. The form closes when the job
            // returns.
            this.Cancel.Value = true;
            if (this.Canceller != null)
                this.Canceller();
        }

        public bool isCancel()
        {
            // This reads the same field that getCancelObject exposes by reference.
            return this.Cancel.Value;
        }

        /// <summary>
        /// This dialog has no log, so lines passed in are dropped.
        /// </summary>
        public void appendStatusReport(string line)
        {
        }

        /// <summary>
        /// Returns a reference to the flag itself, so the holder sees later writes from the button.
        /// </summary>
        public ref bool getCancelObject() { return ref this.Cancel.Value; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The bar's Maximum of 1000 is the upper bound that newPcs is clamped to, so changePcr
        /// always sets a Value inside the bar's range.
        /// </summary>
        private void InitializeComponent()
        {
            this.ProcessState = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProcessState
            // 
            this.ProcessState.Location = new System.Drawing.Point(20, 73);
            this.ProcessState.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ProcessState.Maximum = 1000;
            this.ProcessState.Name = "ProcessState";
            this.ProcessState.Size = new System.Drawing.Size(320, 32);
            this.ProcessState.Step = 100;
            this.ProcessState.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.ProcessState.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(320, 53);
            this.label1.TabIndex = 1;
            this.label1.Text = "Please wait...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(105, 114);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(150, 32);
            this.button1.TabIndex = 2;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.ProcessState);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(360, 160);
            this.panel1.TabIndex = 3;
            // 
            // ProcessingMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(360, 160);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ProcessingMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ProcessingMessage";
            this.Shown += new System.EventHandler(this.ProcessingMessage_Shown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
