using mivanor.jalrevo.configurator.forms.subform;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.extFlash;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.implement.ble;
using mivanor.jalrevo.implement.serial;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.gateways {
    /// <summary>
    /// Configuration page of the V4 gateways on USB serial or BLE: the pages of the V4 simple-IP
    /// gateway without its network, cloud and GRID settings.
    /// </summary>
    public partial class LORBETOR4SerialGatewayOptions : UserControl, LanguagChangable {
        Dictionary<String, String> suplTexts = new Dictionary<String, String>() {
      {"msgK1", "Connection okay."},
      {"msgK2", "Password is not correct."},
      {"msgK3", "Unable to connect."},
      {"msgK4", "Connection okay."},
      {"msgK5", "USB Serial Port - "},
      {"msgK6", "RF BLE - "},
      {"msgK7", "Unknown"},
      {"msgK8", "You are about to reboot this gateway.\r\nPlease, click Yes to continue."},
      {"msgK9", "Reboot"},
      {"msgK10", "You are about to make changes to the gateway.\r\nPlease click on Yes to continue."},
      {"msgK11", "Apply Changes to Gateway"},
    };
        private GroupBox[] groupBoxs;
        private GroupBoxReorder gboxReoder;

        private MivanorGateway gateway;
        private IntermediaAccessLayer accLayer;
        private Boolean stopHandleEvents = false;

        public LORBETOR4SerialGatewayOptions() {
            InitializeComponent();
            changeLanguageTextAtPost();

            groupBoxs = new GroupBox[] { gbp2_1, gbp2_2, gbp2_3, gbp2_4, gbp2_5, gbp2_6 };
            gboxReoder = new GroupBoxReorder(groupBoxs, panel1, components, btnFMUD, 2);
            gboxReoder.changeGroupBox(groupBoxs);
        }

        public void setAccessDevice(MivanorGateway daligateway, IntermediaAccessLayer chnlNo) {
            gateway = daligateway;
            accLayer = chnlNo;

            updateViews();
            timer1.Enabled = true;
        }

        private void button20_Click(object sender, EventArgs e) {
            DaemonBackAccessManager.startProcessWaitForm(testConnectionAlive, null);
        }

        /// <summary>
        /// Runs on the wait-form worker; the results are shown through Invoke.
        /// </summary>
        private void testConnectionAlive(ProcessingMessage pm) {
            TestConnectionResult RES = gateway.testConnection(5000);

            this.Invoke(new Action(() => {
                if (RES == TestConnectionResult.PASSED || RES == TestConnectionResult.LOGIN_REQUIRED) {
                    // Signs in with an empty user name and the stored password, as the IP page
                    // does.
                    if (gateway.signIn("", gateway.Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD])) {
                        MessageBox.Show(suplTexts["msgK1"]);
                    }
                    else {
                        MessageBox.Show(suplTexts["msgK2"]);
                    }
                }
                else if (RES == TestConnectionResult.FAILED) {
                    MessageBox.Show(suplTexts["msgK3"]);
                }
                else {
                    MessageBox.Show(suplTexts["msgK4"]);
                }

                stopHandleEvents = true;
                stOffline.Checked = gateway.AccessLayer.isOffline();
                stConnected.Checked = gateway.AccessLayer.isConnected();
                stopHandleEvents = false;

                NotifierManager.notifyAttributeChanges(this, gateway, NotifierManager.EVENT_P1_LOCAL_ATTRIBUTES, NotifierManager.EVENT_P2_GATEWAY_CONNECTION_CHANGED, 0);
            }));
        }

        /// <summary>
        /// Moves the gateway to another serial port or BLE device, then refreshes the tree.
        /// </summary>
        private void button21_Click(object sender, EventArgs e) {
            timer1.Enabled = false;
            if (accLayer is LORBETOR4SerialAccessImp) {
                new ChangeSerialGatewayPortForm(gateway).ShowDialog();
            }
            else if (accLayer is LORBETOR4BLEAccessImp) {
                new ChangeBLEGatewayPortForm(gateway).ShowDialog();
            }
            timer1.Enabled = true;
            updateViews();
            NotifierManager.notifyAttributeChanges(this, sender, NotifierManager.EVENT_P1_LOCAL_ATTRIBUTES, NotifierManager.EVENT_P2_GATEWAY_STATE_CHANGED, 0);
        }

        private void button22_Click(object sender, EventArgs e) {
            timer1.Enabled = false;

            GatewayUpdateFirmware f = new GatewayUpdateFirmware(gateway);
            f.ShowDialog();

            timer1.Enabled = true;
        }

        private void button6_Click(object sender, EventArgs e) {
            DaemonBackAccessManager.startProcessWaitForm(loadDeviceInformation, updateViews);
        }

        private void loadDeviceInformation(ProcessingMessage pm) {
            gateway.SmartEngineV4.startDALIBusSignalMonitor(9);
            gateway.SmartEngineV4.readDeviceInformation(gateway.Cache.DeviceInformation);
            gateway.SmartEngineV4.readChannelState(0, gateway.Cache.DeviceInformation);
            gateway.Cache.DeviceInformation.Clock = gateway.SmartEngineV4.getDeviceClock();
            gateway.Cache.DeviceInformation.StorageInfo = gateway.SmartEngineV4.getStoragetInformation();
            gateway.Cache.DeviceInformation.ThreadInfo = gateway.SmartEngineV4.getSmartEngineInformation();
            DALISignalQualityInfo signalq = gateway.SmartEngineV4.readDALIBusSignalQuality();
            gateway.Cache.DeviceInformation.LORBETOR4Extend.DALIBusVotlageHigh = signalq.SignalVoltageHigh;
            gateway.Cache.DeviceInformation.LORBETOR4Extend.DALIBusVotlageLow = signalq.SignalVoltageLow;
        }

        /// <summary>
        /// Copies the cache into the controls with the change handlers held off.
        /// </summary>
        private void updateViews() {
            stopHandleEvents = true;

            try {
                String cnn = gateway.getConfigurationValue(APIMivanorGateway.CONFIGURATOR_CONNECTION, "");
                if (accLayer is LORBETOR4SerialAccessImp) {
                    cnnTxt.Text = suplTexts["msgK5"] + cnn;
                }
                else if (accLayer is LORBETOR4BLEAccessImp) {
                    cnnTxt.Text = suplTexts["msgK6"] + gateway.Cache.DeviceInformation.LORBETOR4Extend.BLEDeviceName;
                }
                else {
                    cnnTxt.Text = suplTexts["msgK7"];
                }
                textBox7.Text = gateway.getConfigurationValue(APIMivanorGateway.CONFIGURATOR_PASSWORD, "");

                stOffline.Checked = gateway.AccessLayer.isOffline();
                stConnected.Checked = gateway.AccessLayer.isConnected();

                textbox11.Text = gateway.Cache.DeviceInformation.DeviceName;
                textbox12.Text = gateway.Cache.DeviceInformation.DeviceUUID1.ToString("X16") + "." + gateway.Cache.DeviceInformation.DeviceUUID2.ToString("X16");
                textbox13.Text = ((gateway.Cache.DeviceInformation.VersionCode >> 24) & 0xff).ToString() + "."
                         + ((gateway.Cache.DeviceInformation.VersionCode >> 16) & 0xff).ToString() + ", "
                         + ((gateway.Cache.DeviceInformation.VersionCode >> 8) & 0xff).ToString() + "."
                         + ((gateway.Cache.DeviceInformation.VersionCode & 0xff)).ToString() + " - " + gateway.Cache.DeviceInformation.VersionDate.ToString();

                if (gateway.Cache.DeviceInformation.StorageInfo != null && gateway.Cache.DeviceInformation.ThreadInfo != null) {
                    textBox1.Text = gateway.Cache.DeviceInformation.StorageInfo.NVMVariableCount.ToString();
                    textBox2.Text = gateway.Cache.DeviceInformation.StorageInfo.RAMVariableCount.ToString();
                    textBox3.Text = gateway.Cache.DeviceInformation.StorageInfo.FlashStorageSize.ToString();
                    textBox4.Text = "";
                    textBox5.Text = gateway.Cache.DeviceInformation.ThreadInfo.MaxThread.ToString();
                    textBox6.Text = gateway.Cache.DeviceInformation.ThreadInfo.LocalAttributeSize.ToString();
                }
                else {
                    textBox1.Text = "";
                    textBox2.Text = "";
                    textBox3.Text = "";
                    textBox4.Text = "";
                    textBox5.Text = "";
                    textBox6.Text = "";
                }

                textbox14.Text = gateway.Cache.DeviceInformation.Clock != null ? gateway.Cache.DeviceInformation.Clock.getClockString() : "";

                signinReq.Checked = gateway.Cache.DeviceInformation.SigninRequired;
                threadPaused.Checked = gateway.Cache.DeviceInformation.SmartEnginePaused;

                daliBusOn.Checked = gateway.Cache.DeviceInformation.DALIBusPowerEnabled;
                ckERRDWN.Checked = gateway.Cache.DeviceInformation.DALIBusSignalDown;
                cbBusOverHeat.Checked = gateway.Cache.DeviceInformation.DALIBusHeatDown;
                daliResTemp.Text = gateway.Cache.DeviceInformation.DALIBusRestoreTemperature.ToString();
                daliDowTemp.Text = gateway.Cache.DeviceInformation.DALIBusDownTemperature.ToString();
                daliCurTemp.Text = (gateway.Cache.DeviceInformation.DALIBusCurrentTemperature / 10.0d).ToString("0.00");
                daliBsVltg.Text = (gateway.Cache.DeviceInformation.LORBETOR4Extend.DALIBusVotlageHigh / 540.0d).ToString("0.00");
            }
            finally {
                stopHandleEvents = false;
            }
        }

        private void stOffline_CheckedChanged(object sender, EventArgs e) {
            if (stopHandleEvents || gateway == null) {
                return;
            }

            if (stOffline.Checked) {
                gateway.AccessLayer.setOffline();
            }
            else {
                gateway.AccessLayer.setOnline();
            }

            updateViews();

            NotifierManager.notifyAttributeChanges(this, sender, NotifierManager.EVENT_P1_LOCAL_ATTRIBUTES, NotifierManager.EVENT_P2_GATEWAY_STATE_CHANGED, 0);
        }

        private void stConnected_CheckedChanged(object sender, EventArgs e) {
            if (stopHandleEvents || gateway == null) {
                return;
            }

            DaemonBackAccessManager.startProcessWaitForm(changeConnectionState, stConnected.Checked, stConnected.Checked ? 1 : 0);
        }

        private void changeConnectionState(ProcessingMessage pm) {
            if ((int)pm.Parameter2 == 1) {
                gateway.testConnection(5000);
            }
            else {
                gateway.closeConnection();
            }

            this.Invoke(new Action(() => {
                updateViews();
                NotifierManager.notifyAttributeChanges(this, gateway, NotifierManager.EVENT_P1_LOCAL_ATTRIBUTES, NotifierManager.EVENT_P2_GATEWAY_STATE_CHANGED, 0);
            }));
        }

        private void button2_Click(object sender, EventArgs e) {
            DaemonBackAccessManager.startProcessWaitForm(syncDeviceClock, updateViews);
        }

        /// <summary>
        /// Writes the PC's local time and reads the device clock back.
        /// </summary>
        private void syncDeviceClock(ProcessingMessage pm) {
            gateway.Cache.DeviceInformation.Clock.fromDateTime(DateTime.Now);
            gateway.SmartEngineV4.setDeviceClock(gateway.Cache.DeviceInformation.Clock);
            gateway.Cache.DeviceInformation.Clock = gateway.SmartEngineV4.getDeviceClock();
        }

        private void button1_Click(object sender, EventArgs e) {
            DaemonBackAccessManager.startProcessWaitForm(readcDeviceClock, updateViews);
        }

        private void readcDeviceClock(ProcessingMessage pm) {
            gateway.Cache.DeviceInformation.Clock = gateway.SmartEngineV4.getDeviceClock();
        }

        private void agCheckBox2_CheckedChanged(object sender, EventArgs e) {
            if (stopHandleEvents || gateway == null) {
                return;
            }

            gateway.Cache.DeviceInformation.SigninRequired = signinReq.Checked;
        }

        private void daliBusOn_CheckedChanged(object sender, EventArgs e) {
            if (stopHandleEvents || gateway == null) {
                return;
            }

            gateway.Cache.DeviceInformation.DALIBusPowerEnabled = daliBusOn.Checked;
            if (gateway.Cache.DeviceInformation.DALIBusPowerEnabled) {
                gateway.SmartEngineV4.enableDALIBus();
            }
            else {
                gateway.SmartEngineV4.disableDALIBus();
            }
        }

        private void daliResTemp_TextChanged(object sender, EventArgs e) {
            int res;
            if (stopHandleEvents || gateway == null || !Int32.TryParse(daliResTemp.Text, out res)) {
                return;
            }

            gateway.Cache.DeviceInformation.DALIBusRestoreTemperature = res;
        }

        private void daliDowTemp_TextChanged(object sender, EventArgs e) {
            int res;
            if (stopHandleEvents || gateway == null || !Int32.TryParse(daliDowTemp.Text, out res)) {
                return;
            }

            gateway.Cache.DeviceInformation.DALIBusDownTemperature = res;
        }

        private void threadPaused_CheckedChanged(object sender, EventArgs e) {
            if (stopHandleEvents || gateway == null) {
                return;
            }

            gateway.Cache.DeviceInformation.SmartEnginePaused = threadPaused.Checked;
            if (gateway.Cache.DeviceInformation.SmartEnginePaused) {
                gateway.SmartEngineV4.suspendSmartEngine();
            }
            else {
                gateway.SmartEngineV4.resumeSmartEngine();
            }
        }

        private void textBox7_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents || gateway == null) {
                return;
            }

            gateway.Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD] = textBox7.Text;
        }

        private void agCheckBox1_CheckedChanged(object sender, EventArgs e) {
            textBox7.UseSystemPasswordChar = !ckSHW.Checked;
        }

        private void button4_Click(object sender, EventArgs e) {
            if (MessageBox.Show(suplTexts["msgK8"], suplTexts["msgK9"], MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }

            gateway.SmartEngineV4.reboot(gateway.Cache.DeviceInformation.getV4AccessKey());
        }

        private void textbox11_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents || gateway == null) {
                return;
            }

            gateway.Cache.DeviceInformation.DeviceName = textbox11.Text;
        }

        /// <summary>
        /// Sends the device name and the device parameters.
        /// </summary>
        private void button5_Click(object sender, EventArgs e) {
            if (MessageBox.Show(suplTexts["msgK10"], suplTexts["msgK11"], MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }

            gateway.SmartEngineV4.changeDeviceName(gateway.Cache.DeviceInformation.DeviceName);
            gateway.SmartEngineV4.updateDeviceParameters(gateway.Cache.DeviceInformation);
        }

        /// <summary>
        /// A blank entry does nothing; the stored password changes only once the device accepts it.
        /// </summary>
        private void button3_Click(object sender, EventArgs e) {
            EnterNewGatewayPasswordForm f = new EnterNewGatewayPasswordForm(textBox7.Text);
            f.ShowDialog();

            String newpwd = f.nPSWD.Text.Trim();
            if (newpwd.Length <= 0 || !gateway.SmartEngineV4.changePassword(newpwd)) {
                return;
            }

            textBox7.Text = newpwd;
            gateway.Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD] = newpwd;
        }

        public void changeLanguageTextAtPost() {
            ToolDisplayLanguage.roundDisplayTextByName(this, "GATEWAYV4");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "GATEWAYV4");
        }

        /// <summary>
        /// Polls the clock and the bus temperature every 500 ms while the page is shown. A failed
        /// channel-state read counts as a lost link.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            try {
                if (this.Parent == null || gateway == null) {
                    timer1.Enabled = false;
                    return;
                }

                if (gateway.isConnected()) {
                    if (!gateway.SmartEngineV4.readChannelState(0, gateway.Cache.DeviceInformation)) {
                        gateway.closeConnection();
                        stConnected.Checked = false;
                        return;
                    }

                    gateway.Cache.DeviceInformation.Clock = gateway.SmartEngineV4.getDeviceClock();
                    daliCurTemp.Text = (gateway.Cache.DeviceInformation.DALIBusCurrentTemperature / 10.0d).ToString("0.00");
                    textbox14.Text = gateway.Cache.DeviceInformation.Clock != null ? gateway.Cache.DeviceInformation.Clock.getClockString() : "";
                }
            }
            catch (Exception) { }
        }

        private void txtBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                e.Handled = true;
                txtBox_Leave(sender, e);
            }
        }

        /// <summary>
        /// Shows the cached value again, so text that never parsed falls back to it.
        /// </summary>
        private void txtBox_Leave(object sender, EventArgs e) {
            if (sender == daliResTemp) {
                daliResTemp.Text = gateway.Cache.DeviceInformation.DALIBusRestoreTemperature.ToString();
            }

            if (sender == daliDowTemp) {
                daliDowTemp.Text = gateway.Cache.DeviceInformation.DALIBusDownTemperature.ToString();
            }
        }

        private void button1_Click_2(object sender, EventArgs e) {
            DaemonBackAccessManager.startProcessWaitForm(FlashDiskInitialize, (object)null, null, null);
        }

        /// <summary>
        /// The flash is reformatted only when it cannot be initialised as it is.
        /// </summary>
        private void FlashDiskInitialize(ProcessingMessage pm) {
            MivanorExternalFlash flh = gateway.SmartEngineV4.Flash;

            if (!flh.initExtFlash(false)) {
                flh.reformatFlash(pm);
            }
        }
    }
}
