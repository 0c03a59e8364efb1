/*
 * Dialog for choosing a serial port for a gateway connection. The constructor with a gateway
 * preselects the port stored under its "CONNECTION" configuration value, and the parameterless one
 * selects the first listed port. Connect opens a throwaway connection on the chosen port and
 * checks that it answers. It then either hands that connection back through passedGateway or moves
 * the existing gateway onto the new port. Callers read passedGateway once the dialog has closed.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.implement.serial;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
namespace mivanor.jalrevo.configurator.forms.subform
{

    public class ChangeSerialGatewayPortForm : System.Windows.Forms.Form, LanguagChangable
    {

        /// <summary>
        /// Holds the gateway given to the constructor. If none was given, it receives the tested
        /// connection after a successful Connect, and stays null on Cancel or failure.
        /// </summary>
        public MivanorGateway passedGateway;
        private IContainer components;
        private ComboBox comboBox1;
        private Button btnCON;
        private Label lbPSNEWSP;
        private Button btnCAN;
        /// <summary>
        /// Default English texts keyed by message id; changeLanguageTextAtPost may overwrite the
        /// values with translated ones.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>
		{
			{
				"msgK01",
				"The Connection is invalid. Please, select a different port."
			},
			{
				"msgK02",
				"Unable to connect"
			}
		};

        public ChangeSerialGatewayPortForm()
        {
            InitializeComponent();
            changeLanguageTextAtPost();
            // Lists only the ports present right now; with none, the combo box stays empty and its
            // Text is an empty string.
            string[] portNames = SerialPort.GetPortNames();
            comboBox1.Items.Clear();
            comboBox1.Items.AddRange(portNames);
            if (portNames.Length > 0)
            {
                comboBox1.SelectedIndex = 0;
            }
        }

        public ChangeSerialGatewayPortForm(MivanorGateway org)
        {
            InitializeComponent();
            passedGateway = org;
            string[] portNames = SerialPort.GetPortNames();
            comboBox1.Items.Clear();
            comboBox1.Items.AddRange(portNames);
            string eitem;
			eitem = passedGateway.getConfigurationValue("CONNECTION", "");
			if (portNames.Length > 0)
            {
                // If the stored port is no longer listed, nothing is selected.
                for (int i = 0; i < portNames.Length; i++)
                {
                    if (portNames[i] == eitem)
                    {
                        comboBox1.SelectedIndex = i;
                    }
                }
            }
        }

		private void button1_Click(object sender, EventArgs e)
		{
			// Picking the gateway's current port closes the dialog without testing or changing
			// anything.
			if (passedGateway != null && passedGateway.getConfigurationValue("CONNECTION", "") == comboBox1.Text)
			{
				Close();
				return;
			}
			// A separate test connection is opened on the chosen port; testConnection returning FAILED
			// after 3000 counts as failure.
			MivanorGateway gtms = MivanorGatewayManager.createGatewayConnectionBySerialPort(comboBox1.Text, "", "");
			gtms.setOnline();
			if (gtms.testConnection(3000) == TestConnectionResult.FAILED)
			{
				gtms.closeConnection();
				MessageBox.Show(suplTexts["msgK01"], suplTexts["msgK02"], MessageBoxButtons.OK);
				return;
			}
			// Device information is read into the test connection's own cache, which is kept only
			// when gtms becomes the result.
			gtms.SmartEngineV4.readDeviceOpenInformation(gtms.Cache.DeviceInformation);
			if (passedGateway == null)
			{
				// With no gateway passed in, the tested connection stays open and becomes the
				// result the caller reads.
				passedGateway = gtms;
			}
			else
			{
				// The test connection holds the chosen port, so it is closed before the existing
				// gateway goes online on it.
				gtms.closeConnection();
				// Only serial access layers are moved; otherwise the dialog just closes.
				if (passedGateway.AccessLayer is LORBETOR4SerialAccessImp)
				{
					// The gateway goes offline before its access layer is renamed, and the new
					// port is written into its configurations so the stored connection value
					// matches.
					passedGateway.setOffline();
					((LORBETOR4SerialAccessImp)passedGateway.AccessLayer).changePortName(comboBox1.Text);
					passedGateway.Configurations[APIMivanorGateway.CONFIGURATOR_CONNECTION] = comboBox1.Text;
					passedGateway.setOnline();
				}
			}
			Close();
		}

		private void button2_Click(object sender, EventArgs e)
		{
			Close();
		}

		public void changeLanguageTextAtPost()
		{
			// Applies translated texts to this form's controls and to the suplTexts values from
			// the "GATEWAYChangeSerialPort" set.
			ToolDisplayLanguage.roundDisplayTextByName(this, "GATEWAYChangeSerialPort");
			ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "GATEWAYChangeSerialPort");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and binds btnCON to button1_Click and btnCAN to button2_Click; both
		/// constructors run it before touching comboBox1.
		/// </summary>
		private void InitializeComponent()
		{
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.btnCON = new System.Windows.Forms.Button();
			this.lbPSNEWSP = new System.Windows.Forms.Label();
			this.btnCAN = new System.Windows.Forms.Button();
			base.SuspendLayout();
			this.comboBox1.BackColor = System.Drawing.Color.LightCyan;
			this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(37, 48);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(318, 24);
			this.comboBox1.TabIndex = 3;
			this.btnCON.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCON.Location = new System.Drawing.Point(240, 94);
			this.btnCON.Name = "btnCON";
			this.btnCON.Size = new System.Drawing.Size(120, 35);
			this.btnCON.TabIndex = 8;
			this.btnCON.Text = "Connect";
			this.btnCON.UseVisualStyleBackColor = true;
			this.btnCON.Click += new System.EventHandler(button1_Click);
			this.lbPSNEWSP.Location = new System.Drawing.Point(22, 20);
			this.lbPSNEWSP.Name = "lbPSNEWSP";
			this.lbPSNEWSP.Size = new System.Drawing.Size(321, 16);
			this.lbPSNEWSP.TabIndex = 5;
			this.lbPSNEWSP.Text = "Please, select a new serial port.";
			this.btnCAN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCAN.Location = new System.Drawing.Point(42, 94);
			this.btnCAN.Name = "btnCAN";
			this.btnCAN.Size = new System.Drawing.Size(120, 35);
			this.btnCAN.TabIndex = 6;
			this.btnCAN.Text = "Cancel";
			this.btnCAN.UseVisualStyleBackColor = true;
			this.btnCAN.Click += new System.EventHandler(button2_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Window;
			base.ClientSize = new System.Drawing.Size(404, 141);
			base.Controls.Add(this.btnCAN);
			base.Controls.Add(this.lbPSNEWSP);
			base.Controls.Add(this.comboBox1);
			base.Controls.Add(this.btnCON);
			this.Font = new System.Drawing.Font("Microsoft JhengHei", 9f);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Name = "ChangeSerialGatewayPortForm";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change Connection";
			base.ResumeLayout(false);
		}
	}
}
