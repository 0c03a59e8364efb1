/*
 * Builds a WinForms options panel for one gateway type. It shows the machine certification code,
 * the stored activation code, the connection address and port, and the offline and connected
 * state, with buttons to test the connection and to read device information. setAccessDevice
 * supplies the gateway and fills the controls through updateViews. The two check box handlers
 * change the gateway only after an activation-code check passes, then call updateViews again.
 * updateViews and the handlers share the stopHandleEvents flag so that writes made in code to the
 * boxes do not loop back into the handlers.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.gateways
{
    public class ZenriVanDLC02GatewayOptions : UserControl, LanguagChangable
    {
        /// <summary>
        /// Default texts, replaced per language under "GATEWAYMW". The keys are looked up directly,
        /// so renaming one throws KeyNotFoundException.
        /// </summary>
        private Dictionary<String, String> suplTexts = new Dictionary<String, String>()
        {
            {"msgK1", "Connection okay." },
            {"msgK2", "Password is not correct." },
            {"msgK3", "Unable to connect." },
            {"msgK4", "Connection okay." }
        };

        /// <summary>
        /// Holds only gb1_1. It is handed to GroupBoxReorder in the constructor.
        /// </summary>
        private GroupBox[] groupBoxs;
        private GroupBoxReorder gboxReoder;
        private MivanorGateway gateway;
        private IntermediaAccessLayer accLayer;
        /// <summary>
        /// True only while updateViews writes the controls. Both CheckedChanged handlers return at
        /// once while it is set.
        /// </summary>
        private bool stopHandleEvents = false;

        private IContainer components;
        private GroupBox gb1_1;
        private Button lbTTC;
        private Label lbCNP;
        private Panel panel2;
        private Button btnDWN;
        private Panel panel1;
        private AGCheckBox stOffline;
        private Label lbSTT;
        private AGCheckBox stConnected;
        private TextBox cnnTxt;
        private TextBox cmPrt;
        private Label lbMCC;
        private TextBox cmdAct;
        private Label lbACC;
        private TextBox cmdCer;

        public ZenriVanDLC02GatewayOptions()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it rewrites texts of the created controls by
            // name.
            this.changeLanguageTextAtPost();
            // gb1_1 exists only after InitializeComponent, so the reorder helper is built here.
            this.groupBoxs = new GroupBox[] { this.gb1_1 };
            this.gboxReoder = new GroupBoxReorder(this.groupBoxs, this.panel1, this.components, this.stOffline, 2);
            this.gboxReoder.changeGroupBox(this.groupBoxs);
        }

        /// <summary>
        /// Must be called before any button is used. The click handlers and updateViews dereference
        /// gateway without a null check.
        /// </summary>
        public void setAccessDevice(MivanorGateway daligateway, IntermediaAccessLayer chnlNo)
        {
            // updateViews runs immediately and calls gateway.getGatewayType(), so a null gateway
            // throws NullReferenceException here. The finally block in updateViews still clears
            // stopHandleEvents.
            this.gateway = daligateway;
            this.accLayer = chnlNo;
            this.updateViews();
        }

        private void button20_Click(object sender, EventArgs e)
        {
            // The result picks one of four messages. PASSED or LOGIN_REQUIRED goes on to a
            // sign-in, FAILED shows msgK3, and any other value falls to the last branch.
            TestConnectionResult res = this.gateway.testConnection(3000);
            // Sign-in is tried only for PASSED or LOGIN_REQUIRED results, with an empty user name and the
            // configured password.
            if (res == TestConnectionResult.PASSED || res == TestConnectionResult.LOGIN_REQUIRED)
            {
                // If no password is configured, the "" default is used, so sign-in is tried with
                // an empty user name and an empty password.
                bool ok = this.gateway.signIn("", this.gateway.getConfigurationValue(APIMivanorGateway.CONFIGURATOR_PASSWORD, ""));
                if (ok)
                {
                    MessageBox.Show(suplTexts["msgK1"]);
                }
                else
                {
                    MessageBox.Show(suplTexts["msgK2"]);
                }
            }
            else if (res == TestConnectionResult.FAILED)
            {
                MessageBox.Show(suplTexts["msgK3"]);
            }
            else
            {
                // Reached for any result other than PASSED, LOGIN_REQUIRED or FAILED. Its default
                // text is the same as the successful sign-in text, msgK1.
                MessageBox.Show(suplTexts["msgK4"]);
            }


        }

        private void button6_Click(object sender, EventArgs e)
        {
            // updateViews is passed as the second handler so the fields refresh after the device
            // information is read.
            DaemonBackAccessManager.startProcessWaitForm(
                new ProcessingMessage.ProcessHandler(this.loadDeviceInformation),
                new DaemonBackAccessManager.SimpleHandler(this.updateViews));
        }

        /// <summary>
        /// Runs inside the wait form started by button6_Click. The gateway's cached
        /// DeviceInformation object is passed as the target of the read. pm is not used.
        /// </summary>
        private void loadDeviceInformation(ProcessingMessage pm)
        {
            this.gateway.SmartEngineV4.readDeviceInformation(this.gateway.Cache.DeviceInformation);
        }

        private void updateViews()
        {

            // CheckedChanged fires when Checked is set in code as well. The flag stops both
            // handlers from acting on these writes and calling updateViews again. The finally
            // block clears it even if a read throws.
            this.stopHandleEvents = true;
            try
            {
                // A null or empty cached code falls back to generating one.
                if (ComputerIDTool.GeneratedCertificationCode == null || ComputerIDTool.GeneratedCertificationCode == "")
                {
                    cmdCer.Text = ComputerIDTool.getCertificationCodes();
                }
                else
                {
                    cmdCer.Text = ComputerIDTool.GeneratedCertificationCode;
                }
                cmdAct.Text = CommonAttributes.ZenriVanActivationCode;

                // Address and port are shown only for this gateway type; any other type shows
                // blanks.
                if (this.gateway.getGatewayType() == APIMivanorGateway.GATEWAY_TYPE_ZENRIVAN)
                {
                    // Both values come from the gateway configuration with "" as the default. They
                    // are shown as raw text without parsing, so a missing key leaves its box
                    // empty.
                    String cnn = this.gateway.getConfigurationValue("CONNECTION", "");
                    String prt = this.gateway.getConfigurationValue("PORT", "");
                    cnnTxt.Text = cnn;
                    cmPrt.Text = prt;
                }
                else
                {
                    cnnTxt.Text = "";
                    cmPrt.Text = "";
                }

                // Both boxes mirror the access layer. Because stopHandleEvents is set, these
                // writes do not reach the gateway.
                this.stOffline.Checked = this.gateway.AccessLayer.isOffline();
                this.stConnected.Checked = this.gateway.AccessLayer.isConnected();

            }
            finally
            {
                this.stopHandleEvents = false;
            }
        }

        private void stOffline_CheckedChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
            {
                return;
            }
            if (this.gateway == null)
            {
                return;
            }
            // The toggle reaches the gateway only when the activation code derived from this
            // machine's certification code equals the stored one. On any mismatch it returns
            // without changing the gateway.
            String codeInput = ComputerIDTool.GeneratedCertificationCode;
            if (codeInput == null || codeInput.Length == 0)
            {
                codeInput = ComputerIDTool.getCertificationCodes();
            }
            // The expected code is derived from this machine's certification code and
            // CertificationSubKey, then compared with ordinal string equality. On a mismatch the
            // method returns before updateViews. For example, if the user ticks Offline without a
            // matching code, the box stays ticked while isOffline() is unchanged until the next
            // updateViews.
            String activationCoder = ComputerIDTool.getActivationCode(codeInput, ComputerIDTool.CertificationSubKey);
            if (activationCoder != CommonAttributes.ZenriVanActivationCode)
            {
                return;
            }
            if (this.stOffline.Checked)
            {
                this.gateway.AccessLayer.setOffline();
            }
            else
            {
                this.gateway.AccessLayer.setOnline();
            }
            // Resyncs both check boxes with the state the access layer actually reports.
            this.updateViews();
        }

        private void stConnected_CheckedChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
            {
                return;
            }
            if (this.gateway == null)
            {
                return;
            }
            // Repeats the activation check from stOffline_CheckedChanged. A change to the rule has
            // to be made in both handlers.
            String codeInput = ComputerIDTool.GeneratedCertificationCode;
            if (codeInput == null || codeInput.Length == 0)
            {
                codeInput = ComputerIDTool.getCertificationCodes();
            }
            String activationCoder = ComputerIDTool.getActivationCode(codeInput, ComputerIDTool.CertificationSubKey);
            if (activationCoder != CommonAttributes.ZenriVanActivationCode)
            {
                return;
            }
            if (this.stConnected.Checked)
            {
                // Checking the box connects through a connection test. The result is not used
                // here; updateViews shows what the access layer reports.
                this.gateway.testConnection(3000);
            }
            else
            {
                // Unchecking closes the connection. The following updateViews then shows whatever
                // isConnected() reports afterwards.
                this.gateway.closeConnection();
            }
            this.updateViews();
        }

        /// <summary>
        /// Control texts are matched by each control's Name. The Name strings set in
        /// InitializeComponent therefore act as the lookup keys in the "GATEWAYMW" set. The
        /// constructor calls this once, right after building the controls.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "GATEWAYMW");
            ToolDisplayLanguage.roundDisplayTextOfSets(this.suplTexts, "GATEWAYMW");
        }

        protected override void Dispose(bool disposing)
        {
            // components is created first in InitializeComponent, so it is null only if that
            // method never ran or failed before that point.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places all controls between SuspendLayout and ResumeLayout so they are laid
        /// out once. The CheckedChanged and Click handlers are attached here, but no Checked value
        /// is set, so no handler runs during construction. panel2 is added after panel1. In
        /// WinForms docking, the last-added control docks first, so panel2 takes the bottom 42
        /// pixels and panel1 fills the remaining 407.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.gb1_1 = new GroupBox();
            this.cmdCer = new TextBox();
            this.cmdAct = new TextBox();
            this.lbACC = new Label();
            this.cmPrt = new TextBox();
            this.lbMCC = new Label();
            this.cnnTxt = new TextBox();
            this.stConnected = new AGCheckBox();
            this.stOffline = new AGCheckBox();
            this.lbSTT = new Label();
            this.lbTTC = new Button();
            this.lbCNP = new Label();
            this.panel2 = new Panel();
            this.btnDWN = new Button();
            this.panel1 = new Panel();
            this.gb1_1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb1_1
            // 
            this.gb1_1.Controls.Add(this.cmdCer);
            this.gb1_1.Controls.Add(this.cmdAct);
            this.gb1_1.Controls.Add(this.lbACC);
            this.gb1_1.Controls.Add(this.cmPrt);
            this.gb1_1.Controls.Add(this.lbMCC);
            this.gb1_1.Controls.Add(this.cnnTxt);
            this.gb1_1.Controls.Add(this.stConnected);
            this.gb1_1.Controls.Add(this.stOffline);
            this.gb1_1.Controls.Add(this.lbSTT);
            this.gb1_1.Controls.Add(this.lbTTC);
            this.gb1_1.Controls.Add(this.lbCNP);
            this.gb1_1.Location = new Point(3, 3);
            this.gb1_1.Name = "gb1_1";
            this.gb1_1.Size = new Size(484, 194);
            this.gb1_1.TabIndex = 3;
            this.gb1_1.TabStop = false;
            this.gb1_1.Text = "Connection";
            // 
            // cmdCer
            // 
            this.cmdCer.BorderStyle = BorderStyle.FixedSingle;
            this.cmdCer.Location = new Point(167, 88);
            this.cmdCer.Name = "cmdCer";
            this.cmdCer.ReadOnly = true;
            this.cmdCer.Size = new Size(311, 23);
            this.cmdCer.TabIndex = 37;
            // 
            // cmdAct
            // 
            this.cmdAct.BackColor = Color.LightCyan;
            this.cmdAct.BorderStyle = BorderStyle.FixedSingle;
            this.cmdAct.Location = new Point(167, 118);
            this.cmdAct.Name = "cmdAct";
            this.cmdAct.Size = new Size(311, 23);
            this.cmdAct.TabIndex = 36;
            // 
            // lbACC
            // 
            this.lbACC.Location = new Point(8, 118);
            this.lbACC.Name = "lbACC";
            this.lbACC.Size = new Size(153, 18);
            this.lbACC.TabIndex = 35;
            this.lbACC.Text = "Activation Code:";
            this.lbACC.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmPrt
            // 
            this.cmPrt.BackColor = Color.LightCyan;
            this.cmPrt.BorderStyle = BorderStyle.FixedSingle;
            this.cmPrt.Location = new Point(406, 58);
            this.cmPrt.Name = "cmPrt";
            this.cmPrt.Size = new Size(72, 23);
            this.cmPrt.TabIndex = 34;
            // 
            // lbMCC
            // 
            this.lbMCC.Location = new Point(8, 88);
            this.lbMCC.Name = "lbMCC";
            this.lbMCC.Size = new Size(153, 18);
            this.lbMCC.TabIndex = 33;
            this.lbMCC.Text = "Machine Certification:";
            this.lbMCC.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cnnTxt
            // 
            this.cnnTxt.BackColor = Color.LightCyan;
            this.cnnTxt.BorderStyle = BorderStyle.FixedSingle;
            this.cnnTxt.Location = new Point(167, 58);
            this.cnnTxt.Name = "cnnTxt";
            this.cnnTxt.Size = new Size(233, 23);
            this.cnnTxt.TabIndex = 32;
            // 
            // stConnected
            // 
            this.stConnected.EditableColor = Color.LightCyan;
            this.stConnected.LeftAlight = true;
            this.stConnected.Location = new Point(328, 26);
            this.stConnected.Name = "stConnected";
            this.stConnected.ReadOnly = false;
            this.stConnected.Size = new Size(128, 20);
            this.stConnected.TabIndex = 31;
            this.stConnected.Text = "Connected";
            this.stConnected.TickColor = SystemColors.ControlText;
            this.stConnected.UseVisualStyleBackColor = true;
            this.stConnected.CheckedChanged += new EventHandler(this.stConnected_CheckedChanged);
            // 
            // stOffline
            // 
            this.stOffline.EditableColor = Color.LightCyan;
            this.stOffline.LeftAlight = true;
            this.stOffline.Location = new Point(168, 26);
            this.stOffline.Name = "stOffline";
            this.stOffline.ReadOnly = false;
            this.stOffline.Size = new Size(128, 20);
            this.stOffline.TabIndex = 30;
            this.stOffline.Text = "Offline";
            this.stOffline.TickColor = SystemColors.ControlText;
            this.stOffline.UseVisualStyleBackColor = true;
            this.stOffline.CheckedChanged += new EventHandler(this.stOffline_CheckedChanged);
            // 
            // lbSTT
            // 
            this.lbSTT.Location = new Point(8, 28);
            this.lbSTT.Name = "lbSTT";
            this.lbSTT.Size = new Size(153, 18);
            this.lbSTT.TabIndex = 14;
            this.lbSTT.Text = "Status:";
            this.lbSTT.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbTTC
            // 
            this.lbTTC.FlatStyle = FlatStyle.Flat;
            this.lbTTC.Location = new Point(167, 151);
            this.lbTTC.Name = "lbTTC";
            this.lbTTC.Size = new Size(150, 32);
            this.lbTTC.TabIndex = 13;
            this.lbTTC.Text = "Test Connection";
            this.lbTTC.UseVisualStyleBackColor = true;
            this.lbTTC.Click += new EventHandler(this.button20_Click);
            // 
            // lbCNP
            // 
            this.lbCNP.Location = new Point(8, 58);
            this.lbCNP.Name = "lbCNP";
            this.lbCNP.Size = new Size(153, 18);
            this.lbCNP.TabIndex = 10;
            this.lbCNP.Text = "Connection IP/Port:";
            this.lbCNP.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDWN);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 407);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(651, 42);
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
            this.btnDWN.Click += new EventHandler(this.button6_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gb1_1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(651, 407);
            this.panel1.TabIndex = 33;
            // 
            // ZenriVanDLC02GatewayOptions
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new Font("Microsoft JhengHei", 9F);
            this.Name = "ZenriVanDLC02GatewayOptions";
            this.Size = new Size(651, 449);
            this.gb1_1.ResumeLayout(false);
            this.gb1_1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
