/*
 * Binds a settings panel to a UICnfAdvCtrl_MQTTService. changeWorkingObject stores the object and
 * copies its server address, port and prefix into the text boxes, and each TextChanged handler
 * writes an edit back once it validates. stopHandleEvents is raised while code fills the boxes, so
 * those assignments are not written back as edits.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using System;
using System.Net;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.engines.advfeat
{
    public partial class AdvanceFeature_MQTTService : UserControl, LanguagChangable
    {
        GroupBox[] groupBoxs;
        GroupBoxReorder gboxReoder;
        bool stopHandleEvents = false;
        MivanorGateway gateway;
        UICnfAdvCtrl_MQTTService selCtrl;
        public AdvanceFeature_MQTTService()
        {
            InitializeComponent();
            changeLanguageTextAtPost();
            // Raised so changes made while the group boxes are arranged are not handled as user
            // edits.
            stopHandleEvents = true;
            groupBoxs = new GroupBox[] { gbp2_1, gbp2_2, gbp2_3 };

            gboxReoder = new GroupBoxReorder(new GroupBox[] { }, panel1, components, lbCO2EMS, 1);
            gboxReoder.changeGroupBox(groupBoxs);
            stopHandleEvents = false;
        }
        public void changeWorkingObject(MivanorGateway daligateway, UICnfAdvCtrl_MQTTService ctrl)
        {
            this.gateway = daligateway;
            this.selCtrl = ctrl;
            try
            {
                // Each Text assignment in updateDALIText fires its handler; the flag makes it
                // return early. finally clears the flag even if filling throws.
                stopHandleEvents = true;
                updateDALIText();

            }
            finally
            {
                stopHandleEvents = false;
            }
        }
        public void updateDALIText()
        {
            // With no object bound, the boxes keep their current text.
            if (selCtrl == null) return;

            mqttPort.Text = selCtrl.MQTTPPort.ToString();
            mqttIP.Text = selCtrl.MQTTServer;
            mqttPrefix.Text = selCtrl.PrefixString;
        }
        private void button12_Click(object sender, EventArgs e)
        {
        }

        private void CO2eKW_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents || selCtrl == null) return;
            // Text that int.TryParse rejects, such as an empty box mid-edit, keeps the stored
            // port; "1883" stores 1883.
            if (!int.TryParse(mqttPort.Text, out int val)) return;
            selCtrl.MQTTPPort = val;
        }

        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "UIV4AdvModBus");
        }

        private void ckMDCache_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
        }

        private void mqttIP_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents || selCtrl == null) return;
            // A host name such as "broker" fails IPAddress.TryParse and is not stored; an accepted
            // address is stored as typed.
            if (!IPAddress.TryParse(mqttIP.Text, out IPAddress ip)) return;
            selCtrl.MQTTServer = mqttIP.Text;
        }

        private void mqttPrefix_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents || selCtrl == null) return;
            selCtrl.PrefixString = mqttPrefix.Text;
        }
    }
}
