/*
 * Hosts the input-device configuration tabs and runs bulk and single-device commands over a
 * gateway's channels. Bulk buttons ask for confirmation and then hand a ChannelMultiAccess
 * routine, the gateway and the bound channel to DaemonBackAccessManager.startProcessWaitForm.
 * Single-device buttons take the short address of the device selected in
 * ignoreDalI103DeviceGroupBasic and call CtrlInput on every channel the filter lets through.
 * setAccessDevice has to be called before any button is used, because gateway and chnl stay null
 * until then. The notifier listener is added when the control gets a parent and removed when it
 * loses one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.configurator.daliforms.others;
using mivanor.jalrevo.configurator.engines.advutil;
using mivanor.jalrevo.configurator.gateways;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;


namespace mivanor.jalrevo.configurator.daliforms.control103
{
    public partial class DALI103GroupControls : UserControl, LanguagChangable
    {
        /// <summary>
        /// Confirmation texts and captions keyed by msgKnn. Each odd key is a dialog message and
        /// the next even key is its caption; K25 to K28 are the result texts for assignOneGear.
        /// changeLanguageTextAtPost may overwrite the values, so only the keys are fixed.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>() {
            {"msgK01", "Are you sure to load all input devices' status? Select Yes to continue."},
            {"msgK02", "Load all input devices' status"},
            {"msgK03", "Loading all input devices' attributes may take 1~20 minutes (depending on input devices). Select Yes to continue."},
            {"msgK04", "Read All Attributes!"},
            {"msgK05", "Are you sure to reset all input devices' attributes? Select Yes to continue."},
            {"msgK06", "Reset All Attributes!"},
            {"msgK07", "Loading all input devices' attributes and memory may take 5~50 minutes (depending on input devices). Select Yes to continue."},
            {"msgK08", "Read All Attributes and Memory!"},
            {"msgK09", "Are you sure to upload all input devices' attributes? Select Yes to continue."},
            {"msgK10", "Upload Attributes"},
            {"msgK11", "Are you sure to upload all input devices' attributes and instance attributes? Select Yes to continue."},
            {"msgK12", "Upload Attributes and Instances"},
            {"msgK13", "Are you sure to upload all input devices' attributes and advance paramsters? Select Yes to continue."},
            {"msgK14", "Upload Attributes and Advances"},
            {"msgK15", "Loading all input devices' attributes and instances may take 1~20 minutes (depending on input devices). Select Yes to continue."},
            {"msgK16", "Read All Attributes and Instances!"},
            {"msgK17", "Are you sure to reset all input devices' power cycle flag? Select Yes to continue."},
            {"msgK18", "Reset Power Cycle Flag"},
            {"msgK19", "Are you sure to disable all input devices' application controller? Select Yes to continue."},
            {"msgK20", "Disable Application Controller"},
            {"msgK21", "Are you sure to enable all input devices' application controller? Select Yes to continue."},
            {"msgK22", "Enable Application Controller"},
            {"msgK23", "You are about to reset the input device. Please click on Yes to confirm."},
            {"msgK24", "Reset Input Devices"},
            {"msgK25", "No input device is found and assigned."},
            {"msgK26", "Failed"},
            {"msgK27", "One input device is assigned to "},
            {"msgK28", "Passed"},
};


        /// <summary>
        /// Set only by setAccessDevice. Every handler dereferences gateway.Channels, so a click
        /// before that call fails.
        /// </summary>
        private MivanorGateway gateway = null;
        /// <summary>
        /// Channel the control is bound to. When it is null, the channel filter in the handlers
        /// lets every gateway channel through.
        /// </summary>
        private DALIChannelControl chnl = null;
        private GroupBox[] groupBoxs = null;

        private GroupBoxReorder gboxReoder;

        public DALI103GroupControls()
        {
            InitializeComponent();
            this.changeLanguageTextAtPost();

            // The four command boxes in layout order: Loader, Updater, Controls, Others.
            this.groupBoxs = new GroupBox[4] { gbp2_1, gbp2_2, gbp2_3, gbp2_4 };
            // The reorder helper is created with an empty set and then given the real boxes
            // through changeGroupBox.
            this.gboxReoder = new GroupBoxReorder(new GroupBox[0], this.panel1, this.components, this.btnLASTT, 2);
            this.gboxReoder.changeGroupBox(this.groupBoxs);
        }
        /// <summary>
        /// Unregisters on the finalizer thread, as a fallback for the ParentChanged handler, which
        /// normally removes the listener when the control is detached.
        /// </summary>
        ~DALI103GroupControls()
        {
            NotifierManager.removeListener(DataChangeEventHandler, 0);
        }

        /// <summary>
        /// Skips notifications raised by this control, including those from updateDALIInputText,
        /// and payloads that are not a DALI102Gear. Gear-changed events that are not name changes
        /// reach renewTabPages, whether they cover all statuses or one status.
        /// </summary>
        private void DataChangeEventHandler(object source, object p1, int p2, int p3, int p4)
        {
            if (source == this) return;
            if ((p1 is DALI102Gear) == false)
                return;
            if (p2 == NotifierManager.EVENT_P1_DALI_GEAR_CHANGED)
            {
                if (p3 != NotifierManager.EVENT_P2_DALI_GEAR_NAME_CHANGED)
                {
                    if (p3 == NotifierManager.EVENT_P2_DALI_GEAR_ALL_STATUS_CHANGED)
                        renewTabPages();
                    else if (p3 == NotifierManager.EVENT_P2_DALI_GEAR_ONE_STATUS_CHANGED)
                    {
                        renewTabPages();
                    }
                }
            }
        }
        private void renewTabPages()
        {

        }

        /// <summary>
        /// Cross-wires the two tab panels so each one gets a reference to the other along with the
        /// same gateway and channel.
        /// </summary>
        public void setAccessDevice(MivanorGateway daligateway, DALIChannelControl acdev)
        {
            this.gateway = daligateway;
            this.chnl = acdev;
            this.ignoreDalI103DeviceGroupBasic.setAccessDevice(this.ignoreDalI103IstanceGroup, daligateway, this.chnl);
            this.ignoreDalI103IstanceGroup.setAccessDevice(this.ignoreDalI103DeviceGroupBasic, daligateway, this.chnl);

            this.renewTabPages();
        }
        /// <summary>
        /// Broadcasts an all-status input change with this control as the source, so other
        /// listeners refresh and DataChangeEventHandler here ignores it.
        /// </summary>
        public void updateDALIInputText()
        {
            NotifierManager.notifyAttributeChanges(this, this.gateway,
                          NotifierManager.EVENT_P1_DALI_INPUT_CHANGED,
                          NotifierManager.EVENT_P2_DALI_INPUT_ALL_STATUS_CHANGED, 0);
        }
        /// <summary>
        /// Handlers below repeat one pattern: a Yes/No dialog built from a message and caption
        /// pair, and any answer other than Yes aborts before the bus is touched.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK01"],
                    suplTexts["msgK02"],
                    MessageBoxButtons.YesNo)
                        != DialogResult.Yes)
                return;
            // updateDALIInputText is passed along with the load routine so that listeners can be
            // notified of the reloaded status.
            DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.InputLoadAllStatus, updateDALIInputText, this.gateway, this.chnl, null);
        }
        private void button2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK03"],
                    suplTexts["msgK04"],
                    MessageBoxButtons.YesNo)
                        != DialogResult.Yes)
                return;
            DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.InputLoadAllAttributes, updateDALIInputText, this.gateway, this.chnl, null);

        }

        /// <summary>
        /// Bound to the Full Auto Address button, which is hidden in the designer.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Passes -1 as the channel id when no channel is bound, together with 103 and -1, to the
        /// firmware update form.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            DALIFirmwareUpdateForm bf = new DALIFirmwareUpdateForm();
            // Example: a bound channel with ChannelID 2 gives cid 2, and a null chnl gives -1.
            int cid = (this.chnl != null) ? this.chnl.ChannelID : -1;
            bf.startFirmwareUpdate(this.gateway, cid, 103, -1);
        }
        private void button7_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK05"],
                    suplTexts["msgK06"],
                                    MessageBoxButtons.YesNo)
                        != DialogResult.Yes)
                return;
            DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.InputResetAllAttributes, updateDALIInputText, this.gateway, this.chnl, null);

        }
        private void button3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK07"],
                    suplTexts["msgK08"],
                                    MessageBoxButtons.YesNo)
                        != DialogResult.Yes)
                return;
            DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.InputLoadAllAndMemory, updateDALIInputText, this.gateway, this.chnl, null);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK09"],
                    suplTexts["msgK10"],
                                    MessageBoxButtons.YesNo)
                        != DialogResult.Yes)
                return;
            // Upload handlers pass null instead of updateDALIInputText, so this control sends no
            // change notification afterwards.
            DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.InputUploadAttributes, null, this.gateway, this.chnl, null);
        }
        private void button9_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK11"],
                    suplTexts["msgK12"],
                                    MessageBoxButtons.YesNo)
                        != DialogResult.Yes)
                return;
            DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.InputUploadAttributesInstances, null, this.gateway, this.chnl, null);
        }
        private void button11_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK13"],
                    suplTexts["msgK14"],
                                    MessageBoxButtons.YesNo)
                        != DialogResult.Yes)
                return;
            // Starts uploadAdvance with all-null arguments, so gateway and channel are not
            // forwarded. The button for it is hidden in the designer.
            DaemonBackAccessManager.startProcessWaitForm(this.uploadAdvance, null, null, null, null);
        }
        /// <summary>
        /// Returns as soon as it is called and does not touch the ProcessingMessage.
        /// </summary>
        public void uploadAdvance(ProcessingMessage pm)
        {
            return;
        }
        private void button8_Click_1(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK15"],
                    suplTexts["msgK16"],
                                    MessageBoxButtons.YesNo)
                        != DialogResult.Yes)
                return;
            DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.InputLoadAllAttributesInstances, updateDALIInputText, this.gateway, this.chnl, null);

        }

        private void button4_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK17"],
                    suplTexts["msgK18"],
                                    MessageBoxButtons.YesNo)
                        != DialogResult.Yes)
                return;
            DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.InputResetPowerCycleFlag, updateDALIInputText, this.gateway, this.chnl, null);
        }

        private void button13_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK19"],
                    suplTexts["msgK20"],
                                    MessageBoxButtons.YesNo)
                        != DialogResult.Yes)
                return;
            DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.InputDisableApplicationController, updateDALIInputText, this.gateway, this.chnl, null);
        }
        private void button12_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK21"],
                    suplTexts["msgK22"],
                                    MessageBoxButtons.YesNo)
                        != DialogResult.Yes)
                return;
            DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.InputEnableApplicationController, updateDALIInputText, this.gateway, this.chnl, null);

        }

        /// <summary>
        /// Save, identify and clear-flag act at once, with no confirmation. They use the selected
        /// device's short address on each channel that passes the filter.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            DALIAddress daaddr = this.ignoreDalI103DeviceGroupBasic.actDevice.ShortAddress;
            for (int ii = 0; ii < this.gateway.Channels.Length; ii++)
            {
                // A channel is skipped only when all-channel mode is off, a channel is bound, and
                // this is a different channel. Example: with three channels, chnl = Channels[1]
                // and doAllChnls false, only index 1 runs; with chnl null, all three run.
                if (!this.ignoreDalI103DeviceGroupBasic.doAllChnls && this.chnl != null && this.chnl != this.gateway.Channels[ii]) continue;
                this.gateway.Channels[ii].CtrlInput.savePersistData(daaddr);
            }
        }
        private void button14_Click(object sender, EventArgs e)
        {
            DALIAddress daaddr = this.ignoreDalI103DeviceGroupBasic.actDevice.ShortAddress;
            for (int ii = 0; ii < this.gateway.Channels.Length; ii++)
            {
                if (!this.ignoreDalI103DeviceGroupBasic.doAllChnls && this.chnl != null && this.chnl != this.gateway.Channels[ii]) continue;
                this.gateway.Channels[ii].CtrlInput.identifyDevice(daaddr);
            }
        }

        private void button16_Click(object sender, EventArgs e)
        {
            DALIAddress daaddr = this.ignoreDalI103DeviceGroupBasic.actDevice.ShortAddress;
            for (int ii = 0; ii < this.gateway.Channels.Length; ii++)
            {
                if (!this.ignoreDalI103DeviceGroupBasic.doAllChnls && this.chnl != null && this.chnl != this.gateway.Channels[ii]) continue;
                this.gateway.Channels[ii].CtrlInput.resetPowerCycle(daaddr);
            }
        }

        /// <summary>
        /// Unlike the neighbouring per-device handlers, reset asks for confirmation before sending
        /// anything.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK23"],
                    suplTexts["msgK24"],
                                    MessageBoxButtons.YesNo)
                        != DialogResult.Yes)
                return;
            DALIAddress daaddr = this.ignoreDalI103DeviceGroupBasic.actDevice.ShortAddress;
            for (int ii = 0; ii < this.gateway.Channels.Length; ii++)
            {
                if (!this.ignoreDalI103DeviceGroupBasic.doAllChnls && this.chnl != null && this.chnl != this.gateway.Channels[ii]) continue;
                this.gateway.Channels[ii].CtrlInput.resetDevice(daaddr);
            }
        }

        /// <summary>
        /// Re-addresses a single device on a single channel only. It does nothing when all-channel
        /// mode is on, when no channel is bound, or when the selected device has no address.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            if (this.ignoreDalI103DeviceGroupBasic.doAllChnls || this.chnl == null
                 || this.ignoreDalI103DeviceGroupBasic.actDevice.ShortAddress.Type == DALIAddress.ADDRESS_TYPE.NOADDRESS) return;
            DALIAddress oaddr = this.ignoreDalI103DeviceGroupBasic.actDevice.ShortAddress;
            EnterNewShortAddressForm ef = new EnterNewShortAddressForm(oaddr.Address);
            ef.ShowDialog();
            // Both indexes are read once the dialog closes. An index of -1 means no selection was
            // made.
            int naddr = ef.newAddr.SelectedIndex;
            int maddr = ef.sourceAddr.SelectedIndex;
            // Picking the device's current address as the new one makes the move a no-op.
            if (naddr < 0 || naddr == oaddr.Address || maddr < 0) return;
            // The source selector changes the target of the move: index 0 addresses all devices,
            // index 1 addresses unaddressed devices, and any other index aborts. Example: a device
            // at 5 with new index 12 and source index 1 runs assignOneGear with the unaddressed
            // address and 12.
            if (maddr == 0)
                oaddr = DALIAddress.fromAllShortAddress();
            else if (maddr == 1)
                oaddr = DALIAddress.fromUnaddressedShortAddress();
            else return;
            // Parameter1 to Parameter3 must stay a DALIChannelControl, a DALIAddress and an int,
            // because assignOneGear casts them back in that order.
            new ProcessingMessage(this.assignOneGear) { Parameter1 = this.chnl, Parameter2 = oaddr, Parameter3 = naddr }.ShowDialog();
        }
        /// <summary>
        /// Runs under the ProcessingMessage dialog. A negative target clears the device's address
        /// with NoAddress; button17_Click never passes one, because it returns when naddr is below
        /// zero.
        /// </summary>
        public void assignOneGear(ProcessingMessage pm)
        {
            DALIChannelControl chg = (DALIChannelControl)pm.Parameter1;
            DALIAddress oaddr = (DALIAddress)pm.Parameter2;
            int toNo = (int)pm.Parameter3;
            if (toNo < 0)
            {
                chg.CtrlInput.setDeviceNewShortAddress(oaddr, DALIAddress.fromNoAddress());
                return;
            }
            DALIAutoAddressing daa = new DALIAutoAddressing() { Gateway = this.gateway };
            // A result of zero or less counts as no device found and assigned. A positive result
            // reports success with the target number.
            int res = daa.startOneInputDeviceAddress(pm, chg.ChannelID, oaddr, DALIAddress.fromIndividualShortAddress(toNo));
            if (res <= 0)
            {
                // Each result box is shown on a new thread, so assignOneGear returns without
                // waiting for the user to close it.
                System.Threading.Thread st = new System.Threading.Thread(
                    delegate()
                    {
                        System.Windows.Forms.MessageBox.Show(suplTexts["msgK25"],
                            suplTexts["msgK26"],
                            System.Windows.Forms.MessageBoxButtons.OK);
                    }
                                    );
                st.Start();
            }
            else
            {
                System.Threading.Thread st = new System.Threading.Thread(
                    delegate()
                    {
                        // Example: toNo 12 gives msgK27 with "12" appended.
                        System.Windows.Forms.MessageBox.Show(suplTexts["msgK27"] + toNo.ToString(),
                            suplTexts["msgK28"],
                            System.Windows.Forms.MessageBoxButtons.OK);
                    }
                                    );
                st.Start();
            }
        }

        /// <summary>
        /// Translates the control's texts by name and the suplTexts values under the same section
        /// key. The constructor calls it right after InitializeComponent so that the controls
        /// exist.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI103GRPCONTROLS");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI103GRPCONTROLS");
        }
        /// <summary>
        /// Sends a raw command typed as hex into the hidden text box. Input that fails to parse
        /// leaves cmd at 0.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            int cmd = 0;
            int.TryParse(this.cstCMD.Text, System.Globalization.NumberStyles.HexNumber, null, out cmd);
            for (int ii = 0; ii < this.gateway.Channels.Length; ii++)
            {
                if (!this.ignoreDalI103DeviceGroupBasic.doAllChnls && this.chnl != null && this.chnl != this.gateway.Channels[ii]) continue;
                // Splits the low 24 bits into three bytes, highest first. Example: "A1B2C3" sends
                // 0xA1, 0xB2, 0xC3; the byte casts drop any bits above 24.
                this.gateway.Channels[ii].CtrlInput.directCommand((byte)(cmd >> 16), (byte)(cmd >> 8), (byte)cmd, false);
            }
        }

        /// <summary>
        /// Ties the notifier subscription to being placed in a parent: a null parent removes the
        /// listener and any other parent adds it.
        /// </summary>
        private void DALI103GroupControls_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent == null)
            {
                NotifierManager.removeListener(DataChangeEventHandler, 0);
                return;
            }
            NotifierManager.addListener(DataChangeEventHandler, 0);
        }
    }
}
