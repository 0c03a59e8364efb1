/*
 * Edits a simple-IP gateway's settings through a two-way binding between the designer's controls
 * and the cached device record at gateway.Cache.DeviceInformation. Load and status buttons read
 * from the device into the cache; updateViews and updateDeviceViews then copy the cache into the
 * controls. While they do this, stopHandleEvents is set so the change handlers do not write back.
 * Most handlers only parse a control's text into the cache, and Apply Changes later sends the
 * cache to the device. A few handlers act on the device at once: DALI bus power, smart-engine
 * pause, reboot, password change and connection mode. A 500 ms timer polls channel state, clock
 * and temperature while the gateway is connected.
 */
using mivanor.jalrevo.configurator.forms.subform;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.extFlash;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.util;
using mivanor.jalrevo.implement.smpip;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace mivanor.jalrevo.configurator.gateways {
    public partial class LORBETOR4SmpIPGatewayOptions : UserControl, LanguagChangable {
        /// <summary>
        /// Message texts looked up by key in the dialogs below. changeLanguageTextAtPost hands this
        /// dictionary to ToolDisplayLanguage together with the control itself.
        /// </summary>
        protected Dictionary<String, String> suplTexts = new Dictionary<String, String>() {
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
        /// <summary>
        /// Group boxes in the order the constructor gives them to GroupBoxReorder.
        /// </summary>
        private GroupBox[] groupBoxs;
        protected GroupBoxReorder gboxReoder;

        /// <summary>
        /// Kept only so the log board can be pointed at the working configuration when the channel
        /// count changes.
        /// </summary>
        private MivanorConfiguration Configs;
        protected MivanorGateway gateway;
        protected IntermediaAccessLayer accLayer;
        /// <summary>
        /// While true, every change handler that checks it returns at once, so assigning Text or
        /// Checked from code does not write the value back into the cache or call the device. Set
        /// only around code-driven updates; the finally in updateViews keeps it from staying true
        /// after an exception.
        /// </summary>
        protected Boolean stopHandleEvents = false;

        /// <summary>
        /// Translation runs right after InitializeComponent, before any message is shown, so later
        /// suplTexts lookups go through changeLanguageTextAtPost's handling. Until setAccessDevice
        /// runs, gateway is null and the guarded handlers do nothing.
        /// </summary>
        public LORBETOR4SmpIPGatewayOptions() {
            InitializeComponent();
            changeLanguageTextAtPost();

            // The same array, in this order, is passed to the GroupBoxReorder constructor and then
            // to changeGroupBox.
            groupBoxs = new GroupBox[] { gbp2_1, gbp2_2, gbp2_7, gbp2_3, gbp2_4, gbp2_5, gbp2_8, gbp2_9, gbp2_6 };
            gboxReoder = new GroupBoxReorder(groupBoxs, panel1, components, btnFMUD, 2);
            gboxReoder.changeGroupBox(groupBoxs);
        }

        /// <summary>
        /// Must be called before the page is useful. updateViews dereferences gateway and accLayer
        /// without a null check, so all three arguments are needed here.
        /// </summary>
        public void setAccessDevice(MivanorConfiguration cnf, MivanorGateway daligateway, IntermediaAccessLayer accessLayer) {
            Configs = cnf;
            gateway = daligateway;
            accLayer = accessLayer;

            updateViews();
            // The designer already starts the timer. This line re-enables it in case a parent left
            // it stopped, and timer1_Tick swallows any exception raised before a gateway exists.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Runs the connection test under the wait form, so the up-to-5-second test does not happen
        /// inside the click.
        /// </summary>
        private void button20_Click(object sender, EventArgs e) {
            DaemonBackAccessManager.startProcessWaitForm(testConnectionAlive, null);
        }

        /// <summary>
        /// Tests the link, then signs in with an empty first argument and the stored configurator
        /// password. The result dialogs and checkbox updates are marshalled through Invoke, because
        /// they touch controls.
        /// </summary>
        private void testConnectionAlive(mivanor.jalrevo.configurator.util.ProcessingMessage pm) {
            TestConnectionResult RES = gateway.testConnection(5000);

            this.Invoke(new Action(() => {

                // Only PASSED and LOGIN_REQUIRED lead to a sign-in. Its outcome picks msgK1 or
                // msgK2, so a reachable gateway with a wrong stored password reports msgK2.
                if (RES == TestConnectionResult.PASSED || RES == TestConnectionResult.LOGIN_REQUIRED) {
                    if (gateway.signIn("", gateway.getConfigurationValue(APIMivanorGateway.CONFIGURATOR_PASSWORD, ""))) {
                        MessageBox.Show(suplTexts["msgK1"]);
                    }
                    else {
                        MessageBox.Show(suplTexts["msgK2"]);
                    }
                }
                else if (RES == TestConnectionResult.FAILED) {
                    // FAILED shows msgK3. Any other result falls through to msgK4.
                    MessageBox.Show(suplTexts["msgK3"]);
                }
                else {
                    MessageBox.Show(suplTexts["msgK4"]);
                }

                // The state checkboxes are refreshed with the guard on. Otherwise setting them
                // would fire stOffline_CheckedChanged and stConnected_CheckedChanged, which would
                // switch the access layer or start another connection job.
                stopHandleEvents = true;
                stOffline.Checked = gateway.AccessLayer.isOffline();
                stConnected.Checked = gateway.AccessLayer.isConnected();
                stopHandleEvents = false;

                // Tells other listeners that the gateway connection changed. Here the gateway is
                // the argument, whereas button21_Click passes the sender.
                NotifierManager.notifyAttributeChanges(this, gateway, NotifierManager.EVENT_P1_LOCAL_ATTRIBUTES, NotifierManager.EVENT_P2_GATEWAY_CONNECTION_CHANGED, 0);
            }));
        }

        /// <summary>
        /// Only raises a gateway-state-changed notification; whatever reacts to it lives with the
        /// listeners. Virtual, so a derived page can replace it.
        /// </summary>
        protected virtual void button21_Click(object sender, EventArgs e) {
            NotifierManager.notifyAttributeChanges(this, sender, NotifierManager.EVENT_P1_LOCAL_ATTRIBUTES, NotifierManager.EVENT_P2_GATEWAY_STATE_CHANGED, 0);
        }

        /// <summary>
        /// Turns a hex string into bytes, two characters per byte. For example "0A1F" gives {0x0A,
        /// 0x1F}. With an odd length the last character is dropped (length 5 gives 2 bytes). A
        /// non-hex pair makes Convert.ToInt32 throw.
        /// </summary>
        private byte[] decodeString(string str) {
            byte[] arr = new byte[str.Length / 2];
            for (int i = 0; i < arr.Length; i++) {
                int B = Convert.ToInt32(str.Substring(i * 2, 2), 16);
                arr[i] = (byte)B;
            }

            return arr;
        }

        /// <summary>
        /// The poll timer is stopped for as long as the modal firmware dialog is open, so
        /// timer1_Tick does not read channel state or the clock during the update. It restarts once
        /// ShowDialog returns.
        /// </summary>
        private void button22_Click(object sender, EventArgs e) {
            timer1.Enabled = false;

            GatewayUpdateFirmware f = new GatewayUpdateFirmware(gateway);
            f.ShowDialog();

            timer1.Enabled = true;
        }

        /// <summary>
        /// Reads everything from the device into the cache under the wait form, paired with
        /// updateViews to redraw the controls from the cache afterwards.
        /// </summary>
        private void button6_Click(object sender, EventArgs e) {
            DaemonBackAccessManager.startProcessWaitForm(loadDeviceInformation, updateViews);
        }

        /// <summary>
        /// The order matters for what ends up in the cache. Device information comes first, then
        /// channel 0 state into the same record, then the clock object, then the type-specific
        /// values, and last the bus signal readings.
        /// </summary>
        private void loadDeviceInformation(mivanor.jalrevo.configurator.util.ProcessingMessage pm) {
            gateway.SmartEngineV4.startDALIBusSignalMonitor(9);
            gateway.SmartEngineV4.readDeviceInformation(gateway.Cache.DeviceInformation);
            gateway.SmartEngineV4.readChannelState(0, gateway.Cache.DeviceInformation);
            gateway.Cache.DeviceInformation.Clock = gateway.SmartEngineV4.getDeviceClock();
            // Virtual hook, so a derived gateway page can read a different set of extra parameters
            // without changing this sequence.
            loadTypeInformation();
            // Only the high and low signal voltages are kept. updateDeviceViews shows the high one
            // in the Voltage box.
            DALISignalQualityInfo signalq = gateway.SmartEngineV4.readDALIBusSignalQuality();

            gateway.Cache.DeviceInformation.LORBETOR4Extend.DALIBusVotlageHigh = signalq.SignalVoltageHigh;
            gateway.Cache.DeviceInformation.LORBETOR4Extend.DALIBusVotlageLow = signalq.SignalVoltageLow;
        }

        /// <summary>
        /// Reads what this gateway type adds to the device information: here the Ethernet, cloud
        /// and GRID parameters.
        /// </summary>
        protected virtual void loadTypeInformation() {
            gateway.SmartEngineV4.readEthernetParameters(gateway.Cache.DeviceInformation);
            gateway.SmartEngineV4.readCloudAndGRIDParameters(gateway.Cache.DeviceInformation);
        }

        /// <summary>
        /// Copies the cache into every control. It returns early, with the guard cleared by
        /// finally, when the gateway is not of the simple-IP type; in that case the Link Channels
        /// visibility at the end is not updated either.
        /// </summary>
        protected virtual void updateViews() {
            stopHandleEvents = true;

            try {
                if (gateway.getGatewayType() != APIMivanorGateway.GATEWAY_TYPE_SIMPLE_IP) {
                    return;
                }

                String cIP = gateway.getConfigurationValue(APIMivanorGateway.CONFIGURATOR_CONNECTION, "");
                String cPt = gateway.getConfigurationValue(APIMivanorGateway.CONFIGURATOR_TCPPORT, "");
                cnnTxt.Text = "IP# " + cIP + " : " + cPt;

                updateDeviceViews();

                /* Network configuration */
                ulong mac_address = gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV4MacAddress;
                // Prints the low 48 bits of the MAC value as six dash-separated hex bytes, most
                // significant first. For example 0x001A2B3C4D5E becomes "00-1A-2B-3C-4D-5E", the
                // same form textBox16_TextChanged parses back.
                gwMacAdr.Text = ((mac_address >> 40) & 0xff).ToString("X2") + "-" + ((mac_address >> 32) & 0xff).ToString("X2") + "-" + ((mac_address >> 24) & 0xff).ToString("X2") + "-"
                     + ((mac_address >> 16) & 0xff).ToString("X2") + "-" + ((mac_address >> 8) & 0xff).ToString("X2") + "-" + ((mac_address >> 0) & 0xff).ToString("X2");

                ulong ip = gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV4IP;
                gwIPV4.Text = ((ip >> 24) & 0xff).ToString() + "." + ((ip >> 16) & 0xff).ToString() + "." + ((ip >> 8) & 0xff).ToString() + "." + ((ip >> 0) & 0xff).ToString();
                ip = gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV4Mask;
                gwIPMsk.Text = ((ip >> 24) & 0xff).ToString() + "." + ((ip >> 16) & 0xff).ToString() + "." + ((ip >> 8) & 0xff).ToString() + "." + ((ip >> 0) & 0xff).ToString();
                ip = gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV4Gateway;
                gwIPGate.Text = ((ip >> 24) & 0xff).ToString() + "." + ((ip >> 16) & 0xff).ToString() + "." + ((ip >> 8) & 0xff).ToString() + "." + ((ip >> 0) & 0xff).ToString();

                gwIPV6.Text = gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV6IP;
                gwGateIPV6.Text = gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV6Gateway;
                gwIPV6Px.Text = gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV6PreFix.ToString();

                // The cloud, MQTT and NAT addresses are kept as strings and shown exactly as
                // stored, unlike the packed IPv4 values above.
                cldIPV4.Text = gateway.Cache.DeviceInformation.LORBETOR4Extend.CloudServerV6IP;
                cldIPPrt.Text = gateway.Cache.DeviceInformation.LORBETOR4Extend.CloudServerPort.ToString();

                mqttIP.Text = gateway.Cache.DeviceInformation.LORBETOR4Extend.MQTTServerV6IP;
                mqttPrt.Text = gateway.Cache.DeviceInformation.LORBETOR4Extend.MQTTServerPort.ToString();

                grdChnlID.Text = gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDChannelID.ToString();
                grdMaxChnl.Text = gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel.ToString();
                grGrpKey.Text = gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDGroupKey.ToString();

                gwTimeZone.Text = gateway.Cache.DeviceInformation.LORBETOR4Extend.TimeZoneMinutes.ToString();

                natIP.Text = gateway.Cache.DeviceInformation.LORBETOR4Extend.NATBridgeV6IP;
                natPrt.Text = gateway.Cache.DeviceInformation.LORBETOR4Extend.NATBridgePort.ToString();

                // This cast requires accLayer to be a LORBETOR4SimpleIPAccessImp. The three radio
                // buttons reflect the mode the access layer reports, not what was last clicked.
                LORBETOR4SimpleIPAccessImp acc = (LORBETOR4SimpleIPAccessImp)accLayer;
                cnnLocal.Checked = acc.isLocalMode();
                cnnCloud.Checked = acc.isCloudMode();
                cnnNAT.Checked = acc.isNATMode();
            }
            finally {
                // Cleared here rather than after the try, so an exception or the early return
                // cannot leave every handler disabled.
                stopHandleEvents = false;
            }

            // Reads grEnabled after it has been set from the cache, so the Link Channels button
            // follows the loaded GRID flag.
            btnLnkGRIDs.Visible = grEnabled.Checked;
        }

        /// <summary>
        /// Copies the password, the connection state, the device, storage, thread, clock, GRID and
        /// bus values into their boxes; the serial/BLE page shows them too.
        /// </summary>
        protected void updateDeviceViews() {
            // Shows the password kept in the gateway's configuration, or an empty box when none is
            // stored. This method sets no guard itself, so a caller must set stopHandleEvents
            // first or the change handlers will run.
            if (gateway.Configurations.ContainsKey(APIMivanorGateway.CONFIGURATOR_PASSWORD)) {
                textBox7.Text = gateway.Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD];
            }
            else {
                textBox7.Text = "";
            }

            stOffline.Checked = gateway.AccessLayer.isOffline();
            stConnected.Checked = gateway.AccessLayer.isConnected();


            textbox11.Text = gateway.Cache.DeviceInformation.DeviceName;
            // The two halves of the unique ID are shown as 16-digit hex each, joined by a dot.
            // This gives 33 characters whatever the values are.
            textbox12.Text = gateway.Cache.DeviceInformation.DeviceUUID1.ToString("X16") + "." + gateway.Cache.DeviceInformation.DeviceUUID2.ToString("X16");

            // Splits VersionCode into four bytes, high first, shown as "a.b, c.d - date". For
            // example 0x01020304 gives "1.2, 3.4 - " followed by the version date.
            textbox13.Text = ((gateway.Cache.DeviceInformation.VersionCode >> 24) & 0xff).ToString() + "."
                     + ((gateway.Cache.DeviceInformation.VersionCode >> 16) & 0xff).ToString() + ", "
                     + ((gateway.Cache.DeviceInformation.VersionCode >> 8) & 0xff).ToString() + "."
                     + ((gateway.Cache.DeviceInformation.VersionCode & 0xff)).ToString() + " - " + gateway.Cache.DeviceInformation.VersionDate.ToString();

            // The storage box is filled only when StorageInfo is present. ThreadInfo is read in
            // the same branch, so a missing StorageInfo also blanks the thread boxes. Max Cache
            // Inputs is always left empty.
            if (gateway.Cache.DeviceInformation.StorageInfo != null) {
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

            if (gateway.Cache.DeviceInformation.Clock != null) {
                textbox14.Text = gateway.Cache.DeviceInformation.Clock.getClockString();
            }
            else {
                textbox14.Text = "";
            }

            signinReq.Checked = gateway.Cache.DeviceInformation.SigninRequired;

            grEnabled.Checked = gateway.Cache.DeviceInformation.USB_GRID_Enabled;
            grSendEvts.Checked = gateway.Cache.DeviceInformation.BLE_GRIDEvt_Enabled;

            threadPaused.Checked = gateway.Cache.DeviceInformation.SmartEnginePaused;

            daliBusOn.Checked = gateway.Cache.DeviceInformation.DALIBusPowerEnabled;
            ckERRDWN.Checked = gateway.Cache.DeviceInformation.DALIBusSignalDown;
            cbBusOverHeat.Checked = gateway.Cache.DeviceInformation.DALIBusHeatDown;
            daliResTemp.Text = gateway.Cache.DeviceInformation.DALIBusRestoreTemperature.ToString();
            daliDowTemp.Text = gateway.Cache.DeviceInformation.DALIBusDownTemperature.ToString();
            // The current temperature is kept in tenths. For example 253 is shown as "25.30".
            daliCurTemp.Text = (gateway.Cache.DeviceInformation.DALIBusCurrentTemperature / 10.0d).ToString("0.00");

            int signalqu = gateway.Cache.DeviceInformation.LORBETOR4Extend.DALIBusVotlageHigh;
            daliBsVltg.Text = (signalqu / 540.0d).ToString("0.00");
        }

        /// <summary>
        /// Switches the access layer between offline and online, redraws, and raises a
        /// gateway-state notification. Code-driven changes are stopped by the guard.
        /// </summary>
        private void stOffline_CheckedChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            if (stOffline.Checked) {
                gateway.AccessLayer.setOffline();
            }
            else {
                gateway.AccessLayer.setOnline();
            }

            // Redraws because switching modes changes the connected and offline state the page
            // shows.
            updateViews();

            NotifierManager.notifyAttributeChanges(this, sender, NotifierManager.EVENT_P1_LOCAL_ATTRIBUTES, NotifierManager.EVENT_P2_GATEWAY_STATE_CHANGED, 0);
        }

        /// <summary>
        /// Opening or closing the connection goes through the wait form. Parameter2 carries 1 for
        /// connect and 0 for disconnect into changeConnectionState.
        /// </summary>
        private void stConnected_CheckedChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            DaemonBackAccessManager.startProcessWaitForm(changeConnectionState, stConnected.Checked, stConnected.Checked ? 1 : 0);
        }

        /// <summary>
        /// With 1 it opens the link by running a connection test with a 5000 timeout; anything else
        /// closes it. Redraw and notification go through Invoke because they touch controls.
        /// </summary>
        private void changeConnectionState(mivanor.jalrevo.configurator.util.ProcessingMessage pm) {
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

        /// <summary>
        /// Writes the PC's local time to the device clock under the wait form, then redraws
        /// everything from the cache.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            DaemonBackAccessManager.startProcessWaitForm(syncDeviceClock, updateViews);
        }

        /// <summary>
        /// Needs a device clock object to convert into. If the cache has none it fetches one, and
        /// if the device still gives none it stops without writing.
        /// </summary>
        private void syncDeviceClock(mivanor.jalrevo.configurator.util.ProcessingMessage pm) {
            // The time is taken before any device round trip, so the time written is when the
            // button was pressed.
            System.DateTime now = System.DateTime.Now;

            if (gateway.Cache.DeviceInformation.Clock == null) {
                gateway.Cache.DeviceInformation.Clock = gateway.SmartEngineV4.getDeviceClock();
            }

            if (gateway.Cache.DeviceInformation.Clock == null) {
                return;
            }

            gateway.Cache.DeviceInformation.Clock.fromDateTime(now);

            // After writing, the clock is read back, so the cache and the page show the device's
            // own value, not the PC time.
            gateway.SmartEngineV4.setDeviceClock(gateway.Cache.DeviceInformation.Clock);
            gateway.Cache.DeviceInformation.Clock = gateway.SmartEngineV4.getDeviceClock();
        }

        /// <summary>
        /// Reads only the clock, then refreshes just the clock box instead of the whole page.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            DaemonBackAccessManager.startProcessWaitForm(readcDeviceClock, updateClockDisplay);
        }

        /// <summary>
        /// Shows the clock that readcDeviceClock stored in the cache.
        /// </summary>
        private void updateClockDisplay() {
            textbox14.Text = gateway.Cache.DeviceInformation.Clock.getClockString();
        }

        private void readcDeviceClock(mivanor.jalrevo.configurator.util.ProcessingMessage pm) {
            gateway.Cache.DeviceInformation.Clock = gateway.SmartEngineV4.getDeviceClock();
        }

        /// <summary>
        /// Changes only the cached SigninRequired flag; no device call is made here. It reaches the
        /// device only with a later write of DeviceInformation, such as Apply Changes.
        /// </summary>
        private void agCheckBox2_CheckedChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            gateway.Cache.DeviceInformation.SigninRequired = signinReq.Checked;
        }

        /// <summary>
        /// Unlike most settings, bus power is applied to the device at once. The cache flag is
        /// updated first and then decides between enable and disable.
        /// </summary>
        private void daliBusOn_CheckedChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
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

        /// <summary>
        /// Only whole numbers are stored. While the text is not an integer, e.g. empty or "45.5",
        /// the cache keeps its last value, and txtBox_Leave puts that value back into the box.
        /// </summary>
        private void daliResTemp_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            int res;
            if (!Int32.TryParse(daliResTemp.Text, out res)) {
                return;
            }

            gateway.Cache.DeviceInformation.DALIBusRestoreTemperature = res;
        }

        private void daliDowTemp_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            int res;
            if (!Int32.TryParse(daliDowTemp.Text, out res)) {
                return;
            }

            gateway.Cache.DeviceInformation.DALIBusDownTemperature = res;
        }

        /// <summary>
        /// Stores the GRID enable flag in the cache and shows or hides Link Channels to match right
        /// away.
        /// </summary>
        private void bleMDL_CheckedChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            gateway.Cache.DeviceInformation.USB_GRID_Enabled = grEnabled.Checked;
            btnLnkGRIDs.Visible = grEnabled.Checked;
        }

        /// <summary>
        /// Pausing takes effect on the device immediately. The cache flag is set first, then
        /// suspend or resume is chosen from it.
        /// </summary>
        private void threadPaused_CheckedChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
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

        /// <summary>
        /// The password is stored only in the gateway's configuration, where testConnectionAlive
        /// reads it for signing in. Nothing is sent to the device from here.
        /// </summary>
        private void textBox7_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            gateway.Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD] = textBox7.Text;
        }

        /// <summary>
        /// Only switches masking of the password box, so it needs neither the guard nor a gateway.
        /// </summary>
        private void agCheckBox1_CheckedChanged(object sender, EventArgs e) {
            textBox7.UseSystemPasswordChar = !ckSHW.Checked;
        }

        /// <summary>
        /// Reboots only after the user answers Yes, passing the access key taken from the cached
        /// device information.
        /// </summary>
        private void button4_Click(object sender, EventArgs e) {
            if (MessageBox.Show(suplTexts["msgK8"], suplTexts["msgK9"],
      MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }

            gateway.SmartEngineV4.reboot(gateway.Cache.DeviceInformation.getV4AccessKey());
        }

        /// <summary>
        /// The new name stays in the cache until Apply Changes sends it with changeDeviceName.
        /// </summary>
        private void textbox11_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            gateway.Cache.DeviceInformation.DeviceName = textbox11.Text;
        }

        
        /// <summary>
        /// Sends the cached settings after a Yes. The order is the name, general device parameters,
        /// Ethernet parameters, then cloud and GRID parameters. Afterwards the local channel list
        /// is resized to match GRID settings.
        /// </summary>
        protected virtual void button5_Click(object sender, EventArgs e) {
            if (MessageBox.Show(suplTexts["msgK10"], suplTexts["msgK11"],
      MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }


            gateway.SmartEngineV4.changeDeviceName(gateway.Cache.DeviceInformation.DeviceName);
            gateway.SmartEngineV4.updateDeviceParameters(gateway.Cache.DeviceInformation);
            gateway.SmartEngineV4.updateEthernetParameters(gateway.Cache.DeviceInformation);
            gateway.SmartEngineV4.updateCloudAndGRIDParameters(gateway.Cache.DeviceInformation);

            // The channel count before resizing is kept, so the notification below fires only when
            // the count really changes.
            int oldChnlSize = gateway.Channels.Length;
            // GRID enabled with a maximum above 1 gives that many channels, capped at 4 and
            // written back into the cache. Anything else gives 1. For example a maximum of 6
            // becomes 4 channels, while 0 or 1, or GRID off, gives 1.
            if (gateway.Cache.DeviceInformation.USB_GRID_Enabled && gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel > 1) {
                if (gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel > 4) {
                    gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel = 4;
                }

                gateway.changeChannelSize((int)gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel);
            }
            else {
                gateway.changeChannelSize(1);
            }

            // When the channel count changed, the log board is rebound to the configuration and
            // listeners are told the channels changed.
            if (oldChnlSize != gateway.Channels.Length) {
                mivanor.jalrevo.configurator.daliforms.others.DALILogBoardForm.logBoard.setWorkingGateway(Configs);
                NotifierManager.notifyAttributeChanges(gateway, null, NotifierManager.EVENT_P1_LOCAL_ATTRIBUTES, NotifierManager.EVENT_P2_GATEWAY_CHANNELS_CHANGED, 0);
            }
        }

        /// <summary>
        /// Opens the new-password dialog pre-filled with the current password. Surrounding spaces
        /// in the new password are trimmed.
        /// </summary>
        private void button3_Click(object sender, EventArgs e) {
            EnterNewGatewayPasswordForm f = new EnterNewGatewayPasswordForm(textBox7.Text);
            f.ShowDialog();

            String newpwd = f.nPSWD.Text.Trim();
            // A blank or all-space entry, including cancelling with an empty field, changes
            // nothing.
            if (newpwd.Length <= 0) {
                return;
            }

            // If the device refuses the change, both the box and the stored password stay as they
            // were.
            if (!gateway.SmartEngineV4.changePassword(newpwd)) {
                return;
            }

            // Setting the box also runs textBox7_TextChanged, which stores the same value. The
            // explicit assignment below keeps the stored password right even when that handler is
            // skipped by its guards.
            textBox7.Text = newpwd;
            gateway.Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD] = newpwd;
        }

        /// <summary>
        /// Translates this control's texts by name and the message dictionary, both under the
        /// GATEWAYV4S section.
        /// </summary>
        public void changeLanguageTextAtPost() {
            ToolDisplayLanguage.roundDisplayTextByName(this, "GATEWAYV4S");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "GATEWAYV4S");
        }

        /// <summary>
        /// Only the cached GRID send-events flag changes; it travels with the next parameter write.
        /// </summary>
        private void bleAVA_CheckedChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            gateway.Cache.DeviceInformation.BLE_GRIDEvt_Enabled = grSendEvts.Checked;
        }

        /// <summary>
        /// Stores the GRID channel ID when the text is an integer. Any other text leaves the cached
        /// value alone until Leave restores the box.
        /// </summary>
        private void textBox8_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            int id = 0;
            if (!Int32.TryParse(grdChnlID.Text, out id)) {
                return;
            }

            gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDChannelID = (uint)id;
        }

        /// <summary>
        /// Stores the cloud port when the text parses as an integer; partial or non-numeric input
        /// is ignored.
        /// </summary>
        private void textBox18_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            int port = 0;
            if (!Int32.TryParse(cldIPPrt.Text, out port)) {
                return;
            }

            gateway.Cache.DeviceInformation.LORBETOR4Extend.CloudServerPort = (uint)port;
        }

        /// <summary>
        /// Parses six dash-separated hex bytes back into the packed MAC value. Parts after the
        /// sixth are ignored.
        /// </summary>
        private void textBox16_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            // Fewer than six parts, e.g. while typing "00-1A-2B", leaves the cache unchanged.
            string[] strd = gwMacAdr.Text.Split('-');
            if (strd.Length < 6) {
                return;
            }

            ulong mac_address = 0;

            // Convert.ToInt32 throws on an empty or non-hex part. The catch ends the handler so
            // the cache is not changed. Each byte is shifted in from the right, so
            // "00-1A-2B-3C-4D-5E" rebuilds 0x001A2B3C4D5E.
            try {
                for (int i = 0; i < 6; i++) {
                    int B = Convert.ToInt32(strd[i], 16);
                    mac_address = (mac_address << 8) + (ulong)(B & 0xff);
                }
            }
            catch (Exception) {
                return;
            }

            gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV4MacAddress = mac_address;
        }

        /// <summary>
        /// Parses dotted decimal back into the packed IPv4 value. Text with fewer than four parts,
        /// e.g. "192.168.", is ignored, and only the first four parts are used.
        /// </summary>
        private void textBox9_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            string[] strd = gwIPV4.Text.Split('.');
            if (strd.Length < 4) {
                return;
            }

            ulong ip = 0;
            for (int i = 0; i < 4; i++) {
                int B;
                if (!Int32.TryParse(strd[i], out B)) {
                    return;
                }

                // Only the low 8 bits of each part are kept. For example "300" contributes 300 &
                // 0xff = 44, so no part can spill into its neighbour.
                ip = (ip << 8) + (ulong)(B & 0xff);
            }

            gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV4IP = ip;
        }

        /// <summary>
        /// Same parsing as the device IPv4 box, storing the subnet mask.
        /// </summary>
        private void textBox10_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            String[] strd = gwIPMsk.Text.Split('.');
            if (strd.Length < 4) {
                return;
            }

            ulong ip = 0;
            for (int i = 0; i < 4; i++) {
                int B;
                if (!Int32.TryParse(strd[i], out B)) {
                    return;
                }

                ip = (ip << 8) + (ulong)(B & 0xff);
            }

            gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV4Mask = ip;
        }

        /// <summary>
        /// Same parsing as the device IPv4 box, storing the IPv4 gateway address.
        /// </summary>
        private void textBox15_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            string[] strd = gwIPGate.Text.Split('.');
            if (strd.Length < 4) {
                return;
            }

            ulong ip = 0;
            for (int i = 0; i < 4; i++) {
                int B;
                if (!Int32.TryParse(strd[i], out B)) {
                    return;
                }

                ip = (ip << 8) + (ulong)(B & 0xff);
            }

            gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV4Gateway = ip;
        }

        /// <summary>
        /// Any text that IPAddress.TryParse accepts, IPv4 or IPv6, is stored exactly as typed. This
        /// includes short forms such as "10", which that parser accepts.
        /// </summary>
        private void textBox17_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            string ip = cldIPV4.Text;

            IPAddress address;
            if (!IPAddress.TryParse(ip, out address)) {
                return;
            }

            gateway.Cache.DeviceInformation.LORBETOR4Extend.CloudServerV6IP = ip;
        }

        /// <summary>
        /// Stores the time-zone offset in minutes. TryParse accepts a sign, so "-90" is stored as
        /// -90.
        /// </summary>
        private void textBox21_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            int zon = 0;
            if (!Int32.TryParse(gwTimeZone.Text, out zon)) {
                return;
            }

            gateway.Cache.DeviceInformation.LORBETOR4Extend.TimeZoneMinutes = zon;

        }

        /// <summary>
        /// Runs every 500 ms from the designer setting. Any exception, including one from a null
        /// gateway before setAccessDevice, ends that tick without a message.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            try {
                // A control with no parent has been removed from the page, so the timer stops
                // itself for good.
                if (this.Parent == null) {
                    timer1.Enabled = false;
                    return;
                }

                if (gateway.isConnected()) {
                    // A failed channel-state read counts as a lost link and the connection is
                    // closed.
                    if (!gateway.SmartEngineV4.readChannelState(0, gateway.Cache.DeviceInformation)) {
                        gateway.closeConnection();
                        // This assignment is made without the guard, so stConnected_CheckedChanged
                        // runs and starts a disconnect job that closes the connection again and
                        // redraws the page.
                        stConnected.Checked = false;
                        return;
                    }

                    // Each tick refreshes only the clock and the current temperature; other boxes
                    // keep what the user typed.
                    gateway.Cache.DeviceInformation.Clock = gateway.SmartEngineV4.getDeviceClock();

                    daliCurTemp.Text = (gateway.Cache.DeviceInformation.DALIBusCurrentTemperature / 10.0d).ToString("0.00");
                    if (gateway.Cache.DeviceInformation.Clock != null) {
                        textbox14.Text = gateway.Cache.DeviceInformation.Clock.getClockString();
                    }
                    else {
                        textbox14.Text = "";
                    }
                }
                else {
                    gateway.isOffline();
                }

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Accepts only text that parses as an IPv6 address. IPv4 text that parses is rejected
        /// here, so the cache keeps its last IPv6 value.
        /// </summary>
        private void gwIPV6_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            IPAddress address;
            string ip = gwIPV6.Text;
            if (!IPAddress.TryParse(ip, out address)) {
                return;
            }

            // Rejects addresses that are not IPv6.
            if (address.AddressFamily != AddressFamily.InterNetworkV6) {
                return;
            }

            gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV6IP = ip;
        }

        /// <summary>
        /// Same IPv6-only rule as the device IPv6 box, storing the IPv6 gateway.
        /// </summary>
        private void gwGateIPV6_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            IPAddress address;
            string ip = gwGateIPV6.Text;
            if (!IPAddress.TryParse(ip, out address)) {
                return;
            }

            if (address.AddressFamily != AddressFamily.InterNetworkV6) {
                return;
            }

            gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV6Gateway = ip;
        }

        /// <summary>
        /// Stores the IPv6 prefix length when the text is an integer.
        /// </summary>
        private void gwIPV6Px_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            int prefix;
            if (!Int32.TryParse(gwIPV6Px.Text, out prefix)) {
                return;
            }

            gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV6PreFix = prefix;
        }

        /// <summary>
        /// Enter is consumed and handled like leaving the box, so the text snaps to the cached
        /// value without moving focus.
        /// </summary>
        private void txtBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                e.Handled = true;
                // Reuses the leave logic; KeyEventArgs is passed where it takes EventArgs.
                txtBox_Leave(sender, e);
                return;
            }
        }

        /// <summary>
        /// Rewrites the box that lost focus from the cache. An entry its TextChanged handler
        /// rejected therefore reverts to the last accepted value, and an accepted one is shown in
        /// canonical form. The guard is not set here, so that handler runs again on the rewritten
        /// text and stores the same value.
        /// </summary>
        private void txtBox_Leave(object sender, EventArgs e) {

            // Each sender is compared against every box in turn; only the box that matches is
            // rewritten.
            if (sender == daliResTemp) {
                daliResTemp.Text = gateway.Cache.DeviceInformation.DALIBusRestoreTemperature.ToString(); ;
            }

            if (sender == daliDowTemp) {
                daliDowTemp.Text = gateway.Cache.DeviceInformation.DALIBusDownTemperature.ToString();
            }

            if (sender == daliCurTemp) {
                daliCurTemp.Text = (gateway.Cache.DeviceInformation.DALIBusCurrentTemperature / 10.0d).ToString("0.00");
            }

            if (sender == daliBsVltg) {
                int signalqu = gateway.Cache.DeviceInformation.LORBETOR4Extend.DALIBusVotlageHigh;
                daliBsVltg.Text = (signalqu / 540.0d).ToString("0.00");
            }

            // Uses the same six-byte hex layout as updateViews, so it round-trips with
            // textBox16_TextChanged.
            if (sender == gwMacAdr) {
                ulong mac_address = gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV4MacAddress;
                gwMacAdr.Text = ((mac_address >> 40) & 0xff).ToString("X2") + "-" + ((mac_address >> 32) & 0xff).ToString("X2") + "-" + ((mac_address >> 24) & 0xff).ToString("X2") + "-"
                     + ((mac_address >> 16) & 0xff).ToString("X2") + "-" + ((mac_address >> 8) & 0xff).ToString("X2") + "-" + ((mac_address >> 0) & 0xff).ToString("X2");
            }

            if (sender == gwIPV4) {
                ulong ip = gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV4IP;
                gwIPV4.Text = ((ip >> 24) & 0xff).ToString() + "." + ((ip >> 16) & 0xff).ToString() + "." + ((ip >> 8) & 0xff).ToString() + "." + ((ip >> 0) & 0xff).ToString();
            }

            if (sender == gwIPMsk) {
                ulong ip = gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV4Mask;
                gwIPMsk.Text = ((ip >> 24) & 0xff).ToString() + "." + ((ip >> 16) & 0xff).ToString() + "." + ((ip >> 8) & 0xff).ToString() + "." + ((ip >> 0) & 0xff).ToString();
            }

            if (sender == gwIPGate) {
                ulong ip = gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV4Gateway;
                gwIPGate.Text = ((ip >> 24) & 0xff).ToString() + "." + ((ip >> 16) & 0xff).ToString() + "." + ((ip >> 8) & 0xff).ToString() + "." + ((ip >> 0) & 0xff).ToString();
            }

            if (sender == gwIPV6) {
                gwIPV6.Text = gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV6IP;
            }

            if (sender == gwGateIPV6) {
                gwGateIPV6.Text = gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV6Gateway;
            }

            if (sender == gwIPV6Px) {
                gwIPV6Px.Text = gateway.Cache.DeviceInformation.LORBETOR4Extend.EthernetV6PreFix.ToString();
            }

            if (sender == cldIPV4) {
                string ip = gateway.Cache.DeviceInformation.LORBETOR4Extend.CloudServerV6IP;
                cldIPV4.Text = ip;
            }

            if (sender == cldIPPrt) {
                cldIPPrt.Text = gateway.Cache.DeviceInformation.LORBETOR4Extend.CloudServerPort.ToString();
            }

            if (sender == grdChnlID) {
                grdChnlID.Text = gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDChannelID.ToString();
            }

            if (sender == gwTimeZone) {
                gwTimeZone.Text = gateway.Cache.DeviceInformation.LORBETOR4Extend.TimeZoneMinutes.ToString();
            }

        }

        /// <summary>
        /// Runs the flash initialisation under the wait form with no follow-up redraw.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e) {
            DaemonBackAccessManager.startProcessWaitForm(FlashDiskInitialize, (object)null, null, null);
        }

        /// <summary>
        /// Tries to initialise the external flash. Only if that returns false is the flash
        /// reformatted, with pm passed to the reformat.
        /// </summary>
        private void FlashDiskInitialize(mivanor.jalrevo.configurator.util.ProcessingMessage pm) {
            MivanorExternalFlash flh = gateway.SmartEngineV4.Flash;

            // A successful initialisation leaves existing flash contents as they are.
            if (!flh.initExtFlash(false)) {
                flh.reformatFlash(pm);
            }
        }

        /// <summary>
        /// Same rule as the cloud address: any address IPAddress.TryParse accepts is stored as
        /// typed.
        /// </summary>
        private void mqttIP_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            string ip = mqttIP.Text;

            IPAddress address;
            if (!IPAddress.TryParse(ip, out address)) {
                return;
            }

            gateway.Cache.DeviceInformation.LORBETOR4Extend.MQTTServerV6IP = ip;
        }

        /// <summary>
        /// Stores the MQTT port when the text parses as an integer.
        /// </summary>
        private void mqttPrt_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            int port = 0;
            if (!Int32.TryParse(mqttPrt.Text, out port)) {
                return;
            }

            gateway.Cache.DeviceInformation.LORBETOR4Extend.MQTTServerPort = (uint)port;
        }

        /// <summary>
        /// Applies the selected connection mode to the access layer right away, then redraws. The
        /// radio buttons are then set from the modes the access layer reports.
        /// </summary>
        private void cnnLocal_CheckedChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            if (sender is AGCheckBox && !((AGCheckBox)sender).Checked) {
                return;
            }

            // Other access-layer types get no mode change, only the redraw.
            if (accLayer is LORBETOR4SimpleIPAccessImp) {
                LORBETOR4SimpleIPAccessImp acc = (LORBETOR4SimpleIPAccessImp)accLayer;
                // Cloud mode is picked only when Local is unchecked and Cloud is checked.
                Boolean enterCloud = false;
                if (!cnnLocal.Checked) {
                    if (cnnCloud.Checked) {
                        enterCloud = true;
                    }
                }

                // Cloud also needs a nonzero cloud port and both halves of the unique ID nonzero.
                // For example Cloud selected with port 0 fails here and falls through to the NAT
                // or Ethernet branch, and the redraw then shows the mode actually entered.
                enterCloud &= gateway.Cache.DeviceInformation.LORBETOR4Extend.CloudServerPort != 0;
                enterCloud &= gateway.Cache.DeviceInformation.DeviceUUID1 != 0;
                enterCloud &= gateway.Cache.DeviceInformation.DeviceUUID2 != 0;

                // Before entering cloud mode, the access layer gets the IPv4 form of the cloud
                // server, the port and both halves of the device ID.
                if (enterCloud) {
                    String ipv4 = gateway.Cache.DeviceInformation.LORBETOR4Extend.getCloudServerIPv4();
                    acc.changeCloudIPandPort(ipv4, (int)gateway.Cache.DeviceInformation.LORBETOR4Extend.CloudServerPort,
                        gateway.Cache.DeviceInformation.DeviceUUID1, gateway.Cache.DeviceInformation.DeviceUUID2);
                    acc.enterCloudMode();
                }
                else {
                    // NAT mode uses the cached NAT address and port. Otherwise the fallback is
                    // Ethernet mode, which also covers a rejected cloud selection.
                    if (cnnNAT.Checked) {
                        acc.changeNATIPandPort(gateway.Cache.DeviceInformation.LORBETOR4Extend.NATBridgeV6IP, (int)gateway.Cache.DeviceInformation.LORBETOR4Extend.NATBridgePort);
                        acc.changeToNATMode();
                    }
                    else {
                        acc.changeToEthernetMode();
                    }
                }
            }

            // Redraws under the guard, so setting the radio buttons from the access layer's modes
            // does not call this handler again.
            updateViews();
        }

        /// <summary>
        /// Stores the GRID group number when the text is an integer.
        /// </summary>
        private void grGrpKey_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            int gkey = 0;
            if (!Int32.TryParse(grGrpKey.Text, out gkey)) {
                return;
            }

            gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDGroupKey = (uint)gkey;
        }

        /// <summary>
        /// The raw maximum is stored here. The cap to 4 and the minimum of 1 channel apply only
        /// when Apply Changes or Link Channels resizes the channel list.
        /// </summary>
        private void grdMaxChnl_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            int max = 0;
            if (!Int32.TryParse(grdMaxChnl.Text, out max)) {
                return;
            }

            gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel = (uint)max;
        }

        /// <summary>
        /// After the modal link dialog closes, the channel list is resized by the same rule as in
        /// Apply Changes.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e) {
            gateways.subforms.LORBETOR4IPLinkGRIDDevices f
           = new gateways.subforms.LORBETOR4IPLinkGRIDDevices(gateway);
            f.ShowDialog();


            // GRID on with a maximum above 1 gives up to 4 channels, capped in the cache too.
            // Otherwise 1 channel.
            if (gateway.Cache.DeviceInformation.USB_GRID_Enabled && gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel > 1) {
                if (gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel > 4) {
                    gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel = 4;
                }

                gateway.changeChannelSize((int)gateway.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel);
            }
            else {
                gateway.changeChannelSize(1);
            }

            // Unlike Apply Changes, the log board is rebound and the channels-changed notification
            // is sent every time, even when the count did not change.
            mivanor.jalrevo.configurator.daliforms.others.DALILogBoardForm.logBoard.setWorkingGateway(Configs);
            NotifierManager.notifyAttributeChanges(gateway, null, NotifierManager.EVENT_P1_LOCAL_ATTRIBUTES, NotifierManager.EVENT_P2_GATEWAY_CHANNELS_CHANGED, 0);
        }

        /// <summary>
        /// Stores the NAT bridge address as typed once IPAddress.TryParse accepts it. It is used by
        /// cnnLocal_CheckedChanged when NAT mode is picked.
        /// </summary>
        private void natIP_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            string ip = natIP.Text;

            IPAddress address;
            if (!IPAddress.TryParse(ip, out address)) {
                return;
            }

            gateway.Cache.DeviceInformation.LORBETOR4Extend.NATBridgeV6IP = ip;
        }

        /// <summary>
        /// Stores the NAT bridge port when the text is an integer. It is used by
        /// cnnLocal_CheckedChanged when NAT mode is picked.
        /// </summary>
        private void natPrt_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }

            if (gateway == null) {
                return;
            }

            int port = 0;
            if (!Int32.TryParse(natPrt.Text, out port)) {
                return;
            }

            gateway.Cache.DeviceInformation.LORBETOR4Extend.NATBridgePort = (uint)port;
        }
    }
}
