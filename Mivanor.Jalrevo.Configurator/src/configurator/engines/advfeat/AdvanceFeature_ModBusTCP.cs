/*
 * Binds a settings panel to a UICnfAdvCtrl_ModBusTCP. changeWorkingObject stores the object and
 * copies its TCP port and cache flag into the controls, and the change handlers write edits back.
 * stopHandleEvents is raised while code fills the controls, so those assignments are not written
 * back as edits.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using System;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.engines.advfeat
{
    public partial class AdvanceFeature_ModBusTCP : UserControl, LanguagChangable
    {
        GroupBox[] groupBoxs;
        GroupBoxReorder gboxReoder;
        bool stopHandleEvents = false;
        MivanorGateway gateway;
        UICnfAdvCtrl_ModBusTCP selCtrl;
        public AdvanceFeature_ModBusTCP()
        {
            InitializeComponent();
            changeLanguageTextAtPost();
            stopHandleEvents = true;
            groupBoxs = new GroupBox[] { gbp2_1, gbp2_2, gbp2_3 };

            gboxReoder = new GroupBoxReorder(new GroupBox[] { }, panel1, components, lbCO2EMS, 1);
            gboxReoder.changeGroupBox(groupBoxs);
            stopHandleEvents = false;
        }
        public void changeWorkingObject(MivanorGateway daligateway, UICnfAdvCtrl_ModBusTCP ctrl)
        {
            this.gateway = daligateway;
            this.selCtrl = ctrl;
            try
            {
                // Setting mdBusPort.Text and ckMDCache.Checked in updateDALIText fires their
                // handlers; the flag makes them return early. finally clears it even if an
                // exception is thrown.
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
            if (selCtrl == null) return;

            mdBusPort.Text = selCtrl.TCPPort.ToString();
            ckMDCache.Checked = selCtrl.UseCache;
        }
        private void button12_Click(object sender, EventArgs e)
        {
        }

        private void CO2eKW_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents || selCtrl == null) return;
            // Text that int.TryParse rejects, such as "50a", keeps the previous port; "5020"
            // stores 5020.
            if (!int.TryParse(mdBusPort.Text, out int val)) return;
            selCtrl.TCPPort = val;
        }

        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "UIV4AdvModBus");
        }

        private void ckMDCache_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents || selCtrl == null) return;
            // Each check or uncheck is stored at once.
            selCtrl.UseCache = ckMDCache.Checked;
        }
    }
}
