/*
 * Dialog for editing a username and password. After it closes, the caller reads its public fields:
 * Change copies both text boxes into oruser and nepass, and Cancel sets nepass to null. orpass
 * keeps the password passed in. Closing the window any other way leaves nepass null.
 */
using mivanor.jalrevo.configurator.util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#nullable disable
namespace mivanor.jalrevo.configurator.gateways.subforms
{
  public class LORBETOR3ChangeUsernamePassword : Form, LanguagChangable
  {
    public string oruser;
    public string orpass;
    public string nepass;
    private IContainer components;
    private Label lnUSR;
    private Button btnCNG;
    public TextBox user;
    public TextBox pass;
    private Label lbNPASS;
    private Button btnCAN;

    public LORBETOR3ChangeUsernamePassword(string u, string p)
    {
      this.InitializeComponent();
      this.changeLanguageTextAtPost();
      this.oruser = u;
      this.orpass = p;
      this.user.Text = u;
      this.pass.Text = p;
    }

    public void changeLanguageTextAtPost()
    {
      ToolDisplayLanguage.roundDisplayTextByName((Control) this, "GATEWAYV3SChangeUsernamePassword");
    }

    /// <summary>
    /// Overwrites oruser with the edited username; a non-null nepass means the user confirmed.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
      this.oruser = this.user.Text;
      this.nepass = this.pass.Text;
      this.Close();
    }

    /// <summary>
    /// A null nepass tells the caller that nothing changed.
    /// </summary>
    private void button2_Click(object sender, EventArgs e)
    {
      this.nepass = (string) null;
      this.Close();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.lnUSR = new Label();
      this.user = new TextBox();
      this.pass = new TextBox();
      this.btnCNG = new Button();
      this.lbNPASS = new Label();
      this.btnCAN = new Button();
      this.SuspendLayout();
      this.lnUSR.Location = new Point(13, 23);
      this.lnUSR.Name = "lnUSR";
      this.lnUSR.Size = new Size(125, 16);
      this.lnUSR.TabIndex = 0;
      this.lnUSR.Text = "Username:";
      this.lnUSR.TextAlign = ContentAlignment.MiddleRight;
      this.user.BackColor = Color.LightCyan;
      this.user.BorderStyle = BorderStyle.FixedSingle;
      this.user.Location = new Point(144, 20);
      this.user.Name = "user";
      this.user.Size = new Size(341, 23);
      this.user.TabIndex = 2;
      this.pass.BackColor = Color.LightCyan;
      this.pass.BorderStyle = BorderStyle.FixedSingle;
      this.pass.Location = new Point(144, 51);
      this.pass.Name = "pass";
      this.pass.Size = new Size(341, 23);
      this.pass.TabIndex = 3;
      this.btnCNG.FlatStyle = FlatStyle.Flat;
      this.btnCNG.Location = new Point(365, 102);
      this.btnCNG.Name = "btnCNG";
      this.btnCNG.Size = new Size(120, 32);
      this.btnCNG.TabIndex = 20;
      this.btnCNG.Text = "Change";
      this.btnCNG.UseVisualStyleBackColor = true;
      this.btnCNG.Click += new EventHandler(this.button1_Click);
      this.lbNPASS.Location = new Point(13, 54);
      this.lbNPASS.Name = "lbNPASS";
      this.lbNPASS.Size = new Size(125, 16);
      this.lbNPASS.TabIndex = 5;
      this.lbNPASS.Text = "New password:";
      this.lbNPASS.TextAlign = ContentAlignment.MiddleRight;
      this.btnCAN.FlatStyle = FlatStyle.Flat;
      this.btnCAN.Location = new Point(33, 102);
      this.btnCAN.Name = "btnCAN";
      this.btnCAN.Size = new Size(120, 32);
      this.btnCAN.TabIndex = 10;
      this.btnCAN.Text = "Cancel";
      this.btnCAN.UseVisualStyleBackColor = true;
      this.btnCAN.Click += new EventHandler(this.button2_Click);
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.BackColor = SystemColors.Window;
      this.ClientSize = new Size(524, 155);
      this.Controls.Add((Control) this.btnCAN);
      this.Controls.Add((Control) this.lbNPASS);
      this.Controls.Add((Control) this.btnCNG);
      this.Controls.Add((Control) this.pass);
      this.Controls.Add((Control) this.user);
      this.Controls.Add((Control) this.lnUSR);
      this.Font = new Font("Microsoft JhengHei", 9f);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "LORBETOR3ChangeUsernamePassword";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Enter Username & Password";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
