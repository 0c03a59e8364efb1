using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.extFlash;
using System;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.gateways {
    /// <summary>
    /// The "Storage" page under a V4 gateway's smart engine: the storage sizes the gateway reports
    /// and the initialisation of its flash disk, as on the simple-IP page.
    /// </summary>
    public partial class LORBETOR4Serial_Storage : UserControl, LanguagChangable {
        private GroupBox[] groupBoxs;
        private GroupBoxReorder gboxReoder;
        private MivanorGateway gateway;

        public LORBETOR4Serial_Storage() {
            InitializeComponent();
            changeLanguageTextAtPost();

            groupBoxs = new GroupBox[] { gbp2_3, gbp2_6 };
            gboxReoder = new GroupBoxReorder(groupBoxs, panel1, components, textBox1, 2);
            gboxReoder.changeGroupBox(groupBoxs);
        }

        public void setAccessDevice(MivanorGateway daligateway) {
            gateway = daligateway;
            updateViews();
        }

        private void updateViews() {
            if (gateway.Cache.DeviceInformation.StorageInfo != null) {
                textBox1.Text = gateway.Cache.DeviceInformation.StorageInfo.NVMVariableCount.ToString();
                textBox2.Text = gateway.Cache.DeviceInformation.StorageInfo.RAMVariableCount.ToString();
                textBox3.Text = gateway.Cache.DeviceInformation.StorageInfo.FlashStorageSize.ToString();
            }
            else {
                textBox1.Text = "";
                textBox2.Text = "";
                textBox3.Text = "";
            }
            textBox4.Text = "";
        }

        private void button6_Click(object sender, EventArgs e) {
            DaemonBackAccessManager.startProcessWaitForm(loadStorageInformation, updateViews);
        }

        /// <summary>
        /// A failed read keeps the sizes read before.
        /// </summary>
        private void loadStorageInformation(ProcessingMessage pm) {
            dali.config.StorageInfo info = gateway.SmartEngineV4.getStoragetInformation();
            if (info != null) {
                gateway.Cache.DeviceInformation.StorageInfo = info;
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

        public void changeLanguageTextAtPost() {
            ToolDisplayLanguage.roundDisplayTextByName(this, "GATEWAYV4");
        }
    }
}
