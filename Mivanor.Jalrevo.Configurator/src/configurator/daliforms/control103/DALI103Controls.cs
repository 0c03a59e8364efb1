/*
 * A tabbed user control for one DALI 103 input device. setAccessDevice stores the gateway, the
 * device and its owner channel, passes the gateway and device to the basic, information and memory
 * bank pages, and then calls updateOptions, which fills or drops the Advance and Application
 * Controller tabs using ControlDeviceParser. The Command Pool buttons send single commands through
 * the channel's CtrlInput, addressed by the device's short address, and the single-device move
 * runs through ProcessingMessage into assignOneGear. A notifier listener is added while the
 * control has a parent and removed when it loses it; it calls updateOptions(true) on input status,
 * multi-data or bank changes. setAccessDevice must run before any button click or notifier
 * refresh, because actDev and chnl start null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using mivanor.jalrevo.configurator.daliforms.control103.AGAdvDev;
using mivanor.jalrevo.configurator.daliforms.gear102;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.configurator.daliforms.others;
using mivanor.jalrevo.configurator.engines.advutil;

namespace mivanor.jalrevo.configurator.daliforms.control103
{
    /// <summary>
    /// Control Device Controls.
    /// </summary>
    public partial class DALI103Controls : UserControl, LanguagChangable
    {
        /// <summary>
        /// Keep the designer tab pages so updateOptions can take them out of tabControl1 and put
        /// the same instances back later.
        /// </summary>
        private TabPage myAdv, myAppCtrl, myCMDPool;

        private MivanorGateway actGateway;
        private DALI103Inputs actDev;
        private DALIChannelControl chnl;

        private GroupBox[] groupBoxs;
        private GroupBoxReorder gboxReoder;

        //自定義字串
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>() {
                    { "msgK11", "You are about to reset the input device. Please click on Yes to confirm." },
                    { "msgK12", "Reset Input Device" },
                    { "msgK13", "No input device is found and assigned." },
                    { "msgK14", "Failed" },
                    { "msgK15", "One input device is assigned to " },
                    { "msgK16", "Passed" }


            };

        /// <summary>
        /// 建構子
        /// </summary>
        public DALI103Controls()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls it renames already exist.
            this.changeLanguageTextAtPost();

            // Captured here, before any updateOptions call can remove these pages from
            // tabControl1.
            myAdv = tbCAdv;
            myCMDPool = tbCCMDP;
            myAppCtrl = tbCAppC;

            groupBoxs = new GroupBox[] { gbp2_1, gbp2_2 };
            // The reorderer is built with no group boxes and then given gbp2_1 and gbp2_2, in that
            // order.
            gboxReoder = new GroupBoxReorder(new GroupBox[0], panel1, this.components, btnMOD, 2);
            gboxReoder.changeGroupBox(groupBoxs);
        }


        /// <summary>
        /// Also removes the listener when the object is finalized, not only when ParentChanged
        /// reports a null parent.
        /// </summary>
        ~DALI103Controls()
        {
            NotifierManager.removeListener(DataChangeEventHandler, 0);
        }


        void DataChangeEventHandler(object source, object p1, int p2, int p3, int p4)
        {
            // Ignores events this control raised itself.
            if (source == this) return;

            if (p2 == NotifierManager.EVENT_P1_DALI_INPUT_CHANGED)
            {
                // Name changes leave the tabs as they are. Only the three event kinds below
                // trigger a refresh, and all other input events are ignored.
                if (p3 == NotifierManager.EVENT_P2_DALI_INPUT_NAME_CHANGED) return;

                if (p3 == NotifierManager.EVENT_P2_DALI_INPUT_ALL_STATUS_CHANGED ||
                    p3 == NotifierManager.EVENT_P2_DALI_INPUT_MULTIDATA_CHANGED ||
                    p3 == NotifierManager.EVENT_P2_DALI_INPUT_BANK_CHANGED)
                {
                    updateOptions(true);
                }
            }
        }

        /// <summary>
        /// set the access device
        /// </summary>
        public void setAccessDevice(MivanorGateway daligateway, DALI103Inputs acdev)
        {
            actGateway = daligateway;
            actDev = acdev;
            // Every Command Pool button sends its command through this cached channel.
            chnl = actDev.OwnerChannel;
            ignoreDalI103DeviceBasic.setAccessDevice(actGateway, actDev);
            ignoreDalI103Information.setAccessDevice(actGateway, actDev);
            ignoreDalI102MemoryBank.setAccessDevice(actGateway, actDev);
            updateOptions(true);

        }


        //updateOptions
        public void updateOptions(bool update)
        {
            // Layout stays suspended while tabs are removed and added, and the finally block
            // resumes it even if a parser call throws.
            SuspendLayout();

            try
            {

                // Set when a page's content is replaced or the page is not currently shown, which
                // means the tab order must be rebuilt.
                bool addTabOrder = false;
                UserControl ucAdv = ControlDeviceParser.getAdvancePage(actGateway, actDev, update);
                if (ucAdv != null)
                {
                    // A new control is installed only if the page is empty, holds a different
                    // control, or is missing from tabControl1. The same instance is left in place.
                    if (myAdv.Controls.Count <= 0 ||
                        myAdv.Controls[0] != ucAdv || !tabControl1.TabPages.Contains(myAdv))
                    {
                        addTabOrder = true;
                        myAdv.Controls.Clear();
                        myAdv.Controls.Add(ucAdv);
                    }
                }
                else
                {
                    // An empty page is removed from the tab strip further down.
                    myAdv.Controls.Clear();
                }

                UserControl ucAppCtrl = ControlDeviceParser.getAdvApplicationController(actGateway, actDev);
                if (ucAppCtrl != null)
                {
                    if (myAppCtrl.Controls.Count <= 0 ||
                        myAppCtrl.Controls[0] != ucAppCtrl || !tabControl1.TabPages.Contains(myAppCtrl))
                    {
                        addTabOrder = true;
                        myAppCtrl.Controls.Clear();
                        myAppCtrl.Controls.Add(ucAppCtrl);
                    }
                }
                else
                {
                    myAppCtrl.Controls.Clear();
                }

                // TabPages.Add appends, so all three pages are removed and re-added in the fixed
                // order Advance, Application Controller, Command Pool. For example, if Advance was
                // hidden and now gets content, adding it alone would put it after Command Pool.
                // Command Pool always holds panel1, so it is always re-added.
                if (addTabOrder)
                {
                    tabControl1.TabPages.Remove(myAdv);
                    tabControl1.TabPages.Remove(myAppCtrl);
                    tabControl1.TabPages.Remove(myCMDPool);

                    if (myAdv.Controls.Count > 0) tabControl1.TabPages.Add(myAdv);
                    if (myAppCtrl.Controls.Count > 0) tabControl1.TabPages.Add(myAppCtrl);
                    if (myCMDPool.Controls.Count > 0) tabControl1.TabPages.Add(myCMDPool);
                }
                else
                {

                    // No content changed, so pages that became empty are dropped and the existing
                    // order stays.
                    if (myAdv.Controls.Count == 0)
                        tabControl1.TabPages.Remove(myAdv);
                    if (myAppCtrl.Controls.Count == 0)
                        tabControl1.TabPages.Remove(myAppCtrl);
                    if (myCMDPool.Controls.Count == 0)
                        tabControl1.TabPages.Remove(myCMDPool);


                }
            }
            finally
            {
                this.ResumeLayout(false);
            }
        }

        //save persist
        private void button3_Click(object sender, EventArgs e)
        {
            chnl.CtrlInput.savePersistData(actDev.ShortAddress);
        }

        //identify device
        private void button2_Click(object sender, EventArgs e)
        {
            this.chnl.CtrlInput.identifyDevice(actDev.ShortAddress);
        }

        //clear re-power flag
        private void button4_Click(object sender, EventArgs e)
        {
            this.chnl.CtrlInput.resetPowerCycle(actDev.ShortAddress);
        }

        //reset control device
        private void button5_Click(object sender, EventArgs e)
        {

            // The reset is sent only on Yes. Any other result, including closing the box, returns
            // without sending.
            if (MessageBox.Show(suplTexts["msgK11"], suplTexts["msgK12"], MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            this.chnl.CtrlInput.resetDevice(actDev.ShortAddress);

        }


        //change device address
        void button6_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current address and its list index is read as the new
            // address. An index of -1 (nothing selected) or the same address returns without a
            // command.
            var f = new EnterNewShortAddressForm(actDev.ShortAddress.Address);
            f.ShowDialog();

            int addr = f.newAddr.SelectedIndex;
            if (addr < 0 || addr == actDev.ShortAddress.Address) return;
            chnl.CtrlInput.setDeviceNewShortAddress(actDev.ShortAddress, DALIAddress.fromIndividualShortAddress(addr));

        }

        //move one device
        void button1_Click(object sender, EventArgs e)
        {
            var f = new EnterNewShortAddressForm(actDev.ShortAddress.Address);
            f.ShowDialog();
            int addr = f.newAddr.SelectedIndex;
            if (addr < 0 || addr == actDev.ShortAddress.Address) return;

            // assignOneGear receives the channel, the old address and the new index through
            // Parameter1 to Parameter3.
            ProcessingMessage pm = new ProcessingMessage(assignOneGear);
            pm.Parameter1 = chnl;
            pm.Parameter2 = actDev.ShortAddress;
            pm.Parameter3 = addr;
            pm.ShowDialog();

        }

        public void assignOneGear(ProcessingMessage pm)
        {
            DALIChannelControl objChCtrl = (DALIChannelControl)(pm.Parameter1);
            DALIAddress oldAddr = (DALIAddress)(pm.Parameter2);
            int newaddr = (int)(pm.Parameter3);
            // A negative index clears the device's address. button1_Click never reaches this case,
            // because it returns on addr < 0.
            if (newaddr < 0)
            {

                objChCtrl.CtrlInput.setDeviceNewShortAddress(oldAddr, DALIAddress.fromNoAddress());
                return;
            }

            DALIAutoAddressing dalexec = new DALIAutoAddressing();
            dalexec.Gateway = actGateway;
            // A result of zero or less is reported as no input device assigned.
            int res = dalexec.startOneInputDeviceAddress(pm, ((APIDALIChannelControl)objChCtrl).ChannelID, oldAddr, DALIAddress.fromIndividualShortAddress(newaddr));
            if (res <= 0)
            {
                // The boxes run on new threads so assignOneGear returns without waiting for the
                // user. On success the text is msgK15 followed by the address, for example "One
                // input device is assigned to 5".
                Thread thfail = new Thread(() => MessageBox.Show(suplTexts["msgK13"], suplTexts["msgK14"], MessageBoxButtons.OK));
                thfail.Start();
                return;
            }
            Thread thpass = new Thread(() => MessageBox.Show(suplTexts["msgK15"] + newaddr, suplTexts["msgK16"], MessageBoxButtons.OK));
            thpass.Start();
        }


        public void changeLanguageTextAtPost()
        {
            // Control texts and suplTexts are looked up under the section name DALI103CONTROLS.
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI103CONTROLS");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI103CONTROLS");

        }

        private void DALI103Controls_ParentChanged(object sender, EventArgs e)
        {
            // The listener lives only while the control is attached to a parent.
            if (this.Parent == null)
            {
                NotifierManager.removeListener(DataChangeEventHandler, 0);
            }
            else
            {
                NotifierManager.addListener(DataChangeEventHandler, 0);
            }
        }
    }
}
