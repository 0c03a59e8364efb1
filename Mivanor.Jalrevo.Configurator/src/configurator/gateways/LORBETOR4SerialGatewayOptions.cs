using mivanor.jalrevo.configurator.forms.subform;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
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

        public void setAccessDevice(MivanorGateway daligateway, IntermediaAccessLayer accessLayer) {
            setAccessDevice(null, daligateway, accessLayer);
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

        /// <summary>
        /// These gateways have no network settings: the storage and smart engine figures instead.
        /// </summary>
        protected override void loadTypeInformation() {
            gateway.Cache.DeviceInformation.StorageInfo = gateway.SmartEngineV4.getStoragetInformation();
            gateway.Cache.DeviceInformation.ThreadInfo = gateway.SmartEngineV4.getSmartEngineInformation();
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
                updateDeviceViews();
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
