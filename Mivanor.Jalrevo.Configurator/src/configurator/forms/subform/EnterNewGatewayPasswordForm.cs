/*
 * A dialog that collects a new gateway password in the public text box nPSWD, which the caller
 * reads after the form closes. The Show box toggles masking, and which button is pressed decides
 * whether the typed text survives.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;

namespace mivanor.jalrevo.configurator.forms.subform
{
    public class EnterNewGatewayPasswordForm : Form, LanguagChangable
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnCHNG;
        private Label lbPEGNP;
        private Button btnCAN;
        private AGCheckBox shPWD;
        public TextBox nPSWD;

        public EnterNewGatewayPasswordForm( string defPass )
        {
            InitializeComponent();
            changeLanguageTextAtPost();
        }

        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "GATEWAYV4SChangePassword");
        }

        /// <summary>
        /// Change handler. It closes without touching nPSWD.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            
            
            Close();
        }

        /// <summary>
        /// Cancel empties nPSWD, so a caller reading it after the form closes gets an empty string.
        /// Change keeps the typed text.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.nPSWD.Text = "";
            Close();
        }

        private void shPWD_CheckedChanged(object sender, EventArgs e)
        {
            // Checking Show reveals the text. Unchecking it masks the text again.
            nPSWD.UseSystemPasswordChar = !shPWD.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// nPSWD starts masked. shPWD_CheckedChanged unmasks it only while Show is checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCHNG = new Button();
            this.lbPEGNP = new Label();
            this.btnCAN = new Button();
            this.nPSWD = new TextBox();
            this.shPWD = new AGCheckBox();
            this.SuspendLayout();
            // 
            // btnCHNG
            // 
            this.btnCHNG.FlatStyle = FlatStyle.Flat;
            this.btnCHNG.Location = new Point(240, 94);
            this.btnCHNG.Name = "btnCHNG";
            this.btnCHNG.Size = new Size(120, 35);
            this.btnCHNG.TabIndex = 30;
            this.btnCHNG.Text = "Change";
            this.btnCHNG.UseVisualStyleBackColor = true;
            this.btnCHNG.Click += new EventHandler(this.button1_Click);
            // 
            // lbPEGNP
            // 
            this.lbPEGNP.Location = new Point(22, 20);
            this.lbPEGNP.Name = "lbPEGNP";
            this.lbPEGNP.Size = new Size(321, 16);
            this.lbPEGNP.TabIndex = 5;
            this.lbPEGNP.Text = "Please, enter the gateway's new password:";
            // 
            // btnCAN
            // 
            this.btnCAN.FlatStyle = FlatStyle.Flat;
            this.btnCAN.Location = new Point(42, 94);
            this.btnCAN.Name = "btnCAN";
            this.btnCAN.Size = new Size(120, 35);
            this.btnCAN.TabIndex = 20;
            this.btnCAN.Text = "Cancel";
            this.btnCAN.UseVisualStyleBackColor = true;
            this.btnCAN.Click += new EventHandler(this.button2_Click);
            // 
            // nPSWD
            // 
            this.nPSWD.BackColor = Color.LightCyan;
            this.nPSWD.BorderStyle = BorderStyle.FixedSingle;
            this.nPSWD.Location = new Point(37, 48);
            this.nPSWD.Name = "nPSWD";
            this.nPSWD.Size = new Size(260, 23);
            this.nPSWD.TabIndex = 7;
            this.nPSWD.UseSystemPasswordChar = true;
            // 
            // shPWD
            // 
            this.shPWD.EditableColor = Color.LightCyan;
            this.shPWD.FocusedColor = Color.Transparent;
            this.shPWD.FocusedRingColor = Color.DarkOrange;
            this.shPWD.LeftAlight = true;
            this.shPWD.Location = new Point(303, 47);
            this.shPWD.Name = "shPWD";
            this.shPWD.ReadOnly = false;
            this.shPWD.Size = new Size(89, 24);
            this.shPWD.TabIndex = 8;
            this.shPWD.Text = "Show";
            this.shPWD.TickColor = SystemColors.ControlText;
            this.shPWD.UseVisualStyleBackColor = true;
            this.shPWD.CheckedChanged += new EventHandler(this.shPWD_CheckedChanged);
            // 
            // EnterNewGatewayPasswordForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(404, 141);
            this.Controls.Add(this.shPWD);
            this.Controls.Add(this.nPSWD);
            this.Controls.Add(this.btnCAN);
            this.Controls.Add(this.lbPEGNP);
            this.Controls.Add(this.btnCHNG);
            this.Font = new Font("Microsoft JhengHei", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "EnterNewGatewayPasswordForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New Gateway Password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
