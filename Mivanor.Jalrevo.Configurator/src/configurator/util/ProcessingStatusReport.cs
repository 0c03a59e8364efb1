/*
 * A progress window: when it is shown, it starts a thread that runs the Process callback with the
 * form itself as argument. The callback reports progress, messages and log lines through methods
 * that marshal to the UI thread with Invoke. While work runs, the button cancels by setting the
 * Cancel flag that the callback can poll and by calling Canceller. Once runner has finished and
 * relabeled the button, the same button closes the form. Exceptions from the callback are written
 * to the log box rather than propagated.
 */
using mivanor.jalrevo.dali.util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.util
{
    public class ProcessingStatusReport : Form , ProcessStatusControl
    {
        /// <summary>
        /// Caption the button gets on completion. button1_Click compares the button text against it
        /// to choose between closing and cancelling, so it must differ from the cancel caption.
        /// </summary>
        string CLOSE = "Close";
        public delegate void ProcessHandler(ProcessingStatusReport pm);
        public delegate void CancelHandler();
        public delegate void SimpleHandler();
        public bool Finished;
        public object Parameter1;
        public object Parameter2;
        public object Parameter3;

        public event ProcessHandler Process;
        public event CancelHandler Canceller;

        private int newPcs;
        private double CurPert;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.ProgressBar ProcessState;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox1;

        public void reloadDisplayString()
        {
            label1.Text = ToolDisplayLanguage.getDisplayText("GENERALSTATUS", "plsWAITS", label1.Text);
            button1.Text = ToolDisplayLanguage.getDisplayText("GENERALSTATUS", "btnCNCL", button1.Text);
            CLOSE = ToolDisplayLanguage.getDisplayText("GENERALSTATUS", "lbCLSE", CLOSE);
        }
        public readonly CancelObject Cancel = new CancelObject();
        public ProcessingStatusReport(ProcessHandler p)
        {
            InitializeComponent();
            this.Process = p;
            this.Canceller = null;
            this.Finished = false;
            this.reloadDisplayString();
        }
        /// <summary>
        /// Unlike the other constructor, this one does not load localized texts, so the captions
        /// keep their designer values.
        /// </summary>
        public ProcessingStatusReport(ProcessHandler p,CancelHandler c)
        {
            InitializeComponent();
            this.Process = p;
            this.Canceller = c;
            this.Finished = false;
        }

        #region ProcessStatusControl methods 
        /// <summary>
        /// Accumulates a fraction in which 1.0 means complete, scaled to the bar's 0–1000 range and
        /// clamped. For example, 0.25 followed by +0.1 gives 350. Invoke blocks the worker until
        /// the bar has been updated.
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
            this.CurPert = pert;
            this.newPcs = (int)(this.CurPert * 1000.0f);
            if (this.newPcs < 0)
                this.newPcs = 0;
            if (this.newPcs > 1000)
                this.newPcs = 1000;
            this.Invoke(new SimpleHandler(this.changePcr));
        }
        /// <summary>
        /// Switches the bar from the designer's Marquee style to Blocks, so it shows determinate
        /// progress from the first reported value.
        /// </summary>
        public void changePcr()
        {
            this.ProcessState.Value = this.newPcs;
            this.ProcessState.Style = ProgressBarStyle.Blocks;
        }
        public void setMessage(string msg)
        {
            this.Invoke(new StringHandler(this.stMsg), msg);
        }
        public delegate void StringHandler(string msg);
        public void stMsg(string msg)
        {
            this.label1.Text = msg;
        }
        #endregion

        #region private MainWindow methods
        /// <summary>
        /// Runs on the worker thread started by ProcessingMessage_Shown. Finished is set and the
        /// button relabeled even when Process throws.
        /// </summary>
        public void runner()
        {
            if (this.Process != null)
            {
                try
                {
                    this.Process(this);
                }
                catch (Exception ve)
                {
                    this.appendStatusReport(ve.ToString());
                }
            }
            this.Finished = true;
            this.completed();
        }
        public void completed()
        {
            // It can be called from either thread; from the worker, it re-enters itself on the UI
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleHandler(completed), null);
                return;
            }
            this.button1.Text = CLOSE;
        }
        private void ProcessingMessage_Shown(object sender, EventArgs e)
        {
            System.Threading.Thread th = new System.Threading.Thread(this.runner);
            th.Start();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (this.button1.Text == CLOSE)
            {
                Close();
                return;
            }
            this.Cancel.Value = true;
            if (this.Canceller != null)
                this.Canceller();
        }


        /// <summary>
        /// Rewrites the whole text with the new line appended, then moves the caret to the end and
        /// scrolls so the latest line stays visible.
        /// </summary>
        public void appendStatusReport(string line)
        {
            this.Invoke(new Action(() =>
            {
                this.textBox1.SuspendLayout();
                string ss = textBox1.Text + line + "\r\n";
                this.textBox1.Text = ss;
                this.textBox1.SelectionStart = ss.Length;
                this.textBox1.ScrollToCaret();
                this.textBox1.ResumeLayout();
            }));
        }

        public bool isCancel()
        {
            return this.Cancel.Value;
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Returns a reference to the flag inside Cancel, so a caller can keep reading the live
        /// value that button1_Click sets.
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
        /// The bar's Maximum of 1000 matches the scaling in addPercentage and setPercentage, and
        /// Shown is wired to start the worker thread.
        /// </summary>
        private void InitializeComponent()
        {
            this.ProcessState = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProcessState
            // 
            this.ProcessState.Location = new System.Drawing.Point(20, 54);
            this.ProcessState.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ProcessState.Maximum = 1000;
            this.ProcessState.Name = "ProcessState";
            this.ProcessState.Size = new System.Drawing.Size(435, 32);
            this.ProcessState.Step = 100;
            this.ProcessState.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.ProcessState.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(435, 34);
            this.label1.TabIndex = 1;
            this.label1.Text = "Please wait...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(164, 230);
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
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.ProcessState);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(480, 273);
            this.panel1.TabIndex = 3;
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Location = new System.Drawing.Point(20, 93);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(435, 130);
            this.textBox1.TabIndex = 3;
            // 
            // ProcessingStatusReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(480, 273);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ProcessingStatusReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ProcessingMessage";
            this.Shown += new System.EventHandler(this.ProcessingMessage_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
