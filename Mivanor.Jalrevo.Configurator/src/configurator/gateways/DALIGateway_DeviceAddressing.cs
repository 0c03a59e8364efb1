using System;
using System.Collections.Generic;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.engines.advutil;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;

namespace mivanor.jalrevo.configurator.gateways
{
    /// <summary>
    /// The gateway's "DALI Addressing" page: runs DALIAutoAddressing over the checked channels
    /// under a report window, then refreshes the gateway's tree.
    /// </summary>
    public partial class DALIGateway_DeviceAddressing : UserControl, LanguagChangable
    {
        private MivanorGateway gateway;
        private GroupBox[] groupBoxs;
        private GroupBoxReorder gboxReoder;

        public DALIGateway_DeviceAddressing()
        {
            InitializeComponent();
            changeLanguageTextAtPost();
            cbGTarget.SelectedIndex = 0;
            cbITarget.SelectedIndex = 0;
            groupBoxs = new GroupBox[] { gbp1_1, gbp1_2, gbp1_3 };
            gboxReoder = new GroupBoxReorder(groupBoxs, panel1, components, chnlList, 2);
            gboxReoder.changeGroupBox(groupBoxs);
        }

        public void setAccessDevice(MivanorGateway daligateway)
        {
            gateway = daligateway;
            // Channels are lettered from 'A', as in the gateway tree, and all are checked.
            chnlList.Items.Clear();
            for (int i = 0; i < gateway.Channels.Length; i++)
            {
                chnlList.Items.Add(DALIGatewayOptionLister.DisStr_CtrlChannel + " " + ((char)(65 + i)).ToString(), true);
            }
        }

        /// <summary>
        /// Every checked channel gets the same settings. Target index 0 addresses unaddressed
        /// devices only (-1) and index 1 all devices (-2), the values startAutoSearching reads.
        /// </summary>
        public DALIAutoAddressing createAddressing()
        {
            DALIAutoAddressing adr = new DALIAutoAddressing() { Gateway = gateway };
            foreach (int i in chnlList.CheckedIndices)
            {
                adr.GearChannels.Add(i);
                adr.TargetGears.Add(cbGTarget.SelectedIndex == 1 ? -2 : -1);
                adr.NoOfGears.Add((int)nmGNum.Value);
                adr.StartAddrGears.Add((int)nmGStart.Value);
                adr.InputChannels.Add(i);
                adr.TargetInputs.Add(cbITarget.SelectedIndex == 1 ? -2 : -1);
                adr.NoOfInputs.Add((int)nmINum.Value);
                adr.StartAddrInputs.Add((int)nmIStart.Value);
            }
            adr.GearDoAddress = ckGDO.Checked;
            adr.GearRetryOnce = ckGRT.Checked;
            adr.GearReadAttributes = ckGRA.Checked;
            adr.GearReadMemory = ckGRM.Checked;
            adr.GearReadKnown = ckGRK.Checked;
            adr.InputDoAddress = ckIDO.Checked;
            adr.InputRetryOnce = ckIRT.Checked;
            adr.InputReadAttributes = ckIRA.Checked;
            adr.InputReadMemory = ckIRM.Checked;
            return adr;
        }

        private void btnSTART_Click(object sender, EventArgs e)
        {
            if (gateway == null || chnlList.CheckedIndices.Count == 0) return;
            DaemonBackAccessManager.startProcessFormWithReport(runAddressing, addressingDone, createAddressing());
        }

        private void runAddressing(ProcessingStatusReport pm)
        {
            ((DALIAutoAddressing)pm.Parameter1).startAutoSearching(pm);
        }

        /// <summary>
        /// The gear event rebuilds the gateway's whole subtree, inputs included.
        /// </summary>
        private void addressingDone()
        {
            NotifierManager.notifyAttributeChanges(null, gateway, NotifierManager.EVENT_P1_DALI_GEAR_CHANGED, NotifierManager.EVENT_P2_DALI_GEAR_ALL_STATUS_CHANGED, 0);
        }

        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALIADDRSEARCH");
        }
    }
}
