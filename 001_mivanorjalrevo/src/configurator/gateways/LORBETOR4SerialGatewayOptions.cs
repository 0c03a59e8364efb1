using mivanor.jalrevo.configurator.forms.subform;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.implement.ble;
using mivanor.jalrevo.implement.serial;
using System;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.gateways {
    /// <summary>
    /// Configuration page of the V4 gateways on USB serial or BLE: the page of the V4 simple-IP
    /// gateway without its network, cloud, GRID and time zone settings.
    /// </summary>
    public class LORBETOR4SerialGatewayOptions : LORBETOR4SmpIPGatewayOptions {

        public LORBETOR4SerialGatewayOptions() {
            lbCNTYPE.Visible = cnnLocal.Visible = cnnCloud.Visible = cnnNAT.Visible = false;
            lbTmZe.Visible = gwTimeZone.Visible = lbTzMnt.Visible = false;
            gboxReoder.changeGroupBox(new GroupBox[] { gbp2_1, gbp2_2, gbp2_3, gbp2_4, gbp2_5, gbp2_6 });
        }

        public void setAccessDevice(MivanorGateway daligateway, IntermediaAccessLayer chnlNo) {
            setAccessDevice(null, daligateway, chnlNo);
        }

        /// <summary>
        /// Moves the gateway to another serial port or BLE device, then refreshes the tree.
        /// </summary>
        protected override void button21_Click(object sender, EventArgs e) {
            timer1.Enabled = false;
            if (accLayer is LORBETOR4SerialAccessImp) {
                new ChangeSerialGatewayPortForm(gateway).ShowDialog();
            }
            else if (accLayer is LORBETOR4BLEAccessImp) {
                new ChangeBLEGatewayPortForm(gateway).ShowDialog();
            }
            timer1.Enabled = true;
            updateViews();
            base.button21_Click(sender, e);
        }

        protected override void loadDeviceInformation(ProcessingMessage pm) {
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
        /// Copies the cache into the controls with the change handlers held off. The simple-IP
        /// page's own copy shows nothing for other gateway types.
        /// </summary>
        protected override void updateViews() {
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

        /// <summary>
        /// Sends the device name and the device parameters.
        /// </summary>
        protected override void button5_Click(object sender, EventArgs e) {
            if (MessageBox.Show(suplTexts["msgK10"], suplTexts["msgK11"], MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }

            gateway.SmartEngineV4.changeDeviceName(gateway.Cache.DeviceInformation.DeviceName);
            gateway.SmartEngineV4.updateDeviceParameters(gateway.Cache.DeviceInformation);
        }
    }
}
