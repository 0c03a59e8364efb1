/*
 * Loads a firmware file and pushes it to DALI devices on the selected channels of a gateway, then
 * finishes the update and restarts them. The user opens a file, which is decoded into file105 and
 * shown on the tabs, then picks channels and an address target (all, unaddressed or individual
 * short addresses). Upgrade starts Runner on its own thread; Runner starts one worker per channel,
 * and each worker goes through firmwareUpdateStartPre and firmwareUpdateStart, sending progress to
 * the text box through setMessage. The UI thread and the workers share the selection fields, the
 * wait times, the Cancelled flag and runningThreads. The Tag on btnCancel sets what that button
 * does: "0" closes the form, "1" cancels a running update, and "2" returns the form to its idle
 * layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.implement.v3old;
using static mivanor.jalrevo.configurator.util.ProcessingMessage;
using static mivanor.jalrevo.configurator.util.DaemonBackAccessManager;

namespace mivanor.jalrevo.configurator.daliforms.others
{
    public partial class DALIFirmwareUpdateForm : Form
    {
        /// <summary>
        /// Set by startFirmwareUpdate before the dialog is shown. The Close, Cancel-return and
        /// Commands handlers all dereference it, so the form has to be opened through that method.
        /// </summary>
        public MivanorGateway passedGateway = null;

        /// <summary>
        /// Set from the UI thread by btnCancel and polled by the worker threads between protocol
        /// steps. A worker returns at its next check, so the step in progress still finishes.
        /// </summary>
        private bool Cancelled = false;

        #region UI component
        Color SelectionHighlight = Color.Cyan;
        /// <summary>
        /// selectAll and selectUnaddress are toggled only in addrALL_Click. Turning either one on
        /// turns the other off and clears the individual list.
        /// </summary>
        private bool selectAll = false;
        private bool selectUnaddress = false;
        /// <summary>
        /// Indexed by channel number. Only slots 0..7 have a checkbox; the loops over it skip any
        /// slot at or beyond the gateway's channel count.
        /// </summary>
        bool[] WrkChnls = new bool[16];
        AGCheckBox[] chnls = new AGCheckBox[8];
        #endregion

        /// <summary>
        /// Message templates, looked up by key with the indexer, so a missing key throws. In
        /// msgK06–msgK08, %1% is the channel letter, %2% the zero-based block index and %3% the
        /// block count. changeLanguageTextAtPost receives this table along with the form.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>
        {
            { "msgK01","No device is selected" },
            { "msgK02","No Selection" },
            { "msgK03","Please confirm, you would like to upgrade the selected devices. \r\nSelect Yes to start." },
            { "msgK04","Firmware Upgrade" },
            { "msgK05","Go Back" },
            { "msgK06","Channel %1% starts firmware update..." },
            { "msgK07","Channel %1% Transfer Block #%2%/%3%" },
            { "msgK08","Channel %1% Finish Update" },
            { "msgK09","Restart Devices" },
            { "msgK10","Cancel" }
        };

        public DALIFirmwareUpdateForm()
        {
            InitializeComponent();

            // The 64 short-address labels go at indexes 0..63, followed by addrALL and addrUNADDR.
            // The loops below and in addrALL_Click only touch 0..63, so the two extra entries keep
            // the highlight they get from addrALL_Click.
            saddrs = new Label[] { addr0, addr1, addr2, addr3, addr4, addr5, addr6, addr7, addr8, addr9
                        , addr10, addr11, addr12, addr13, addr14, addr15, addr16, addr17, addr18, addr19
                        , addr20, addr21, addr22, addr23, addr24, addr25, addr26, addr27, addr28, addr29
                        , addr30, addr31, addr32, addr33, addr34, addr35, addr36, addr37, addr38, addr39
                        , addr40, addr41, addr42, addr43, addr44, addr45, addr46, addr47, addr48, addr49
                        , addr50, addr51, addr52, addr53, addr54, addr55, addr56, addr57, addr58, addr59
                        , addr60, addr61, addr62, addr63, addrALL, addrUNADDR};
            chnls = new AGCheckBox[] { sChnlA, sChnlB, sChnlC, sChnlD, sChnlE, sChnlF, sChnlG, sChnlH };

            // A single click handler serves every address label and reads the label's Tag: -1
            // means all, -2 means unaddressed, 0..63 is a short address. addrALL is already wired
            // in InitializeComponent.
            addrALL.Tag = -1;
            addrUNADDR.Tag = -2;
            addrUNADDR.Click += addrALL_Click;
            for (int i = 0; i < 64; i++)
            {
                saddrs[i].Text = i.ToString();
                saddrs[i].Tag = i;
                saddrs[i].Click += addrALL_Click;
            }

            for (int i = 0; i < WrkChnls.Length; i++)
            {
                WrkChnls[i] = false;
            }

            // Runs after the labels are built and captioned, so localized texts replace the
            // designer defaults.
            changeLanguageTextAtPost();
        }

        /// <summary>
        /// Entry point for showing the form. defChnl -1 checks every channel, any other value
        /// checks only that index. dvType 102 picks the luminaire addressing and anything else
        /// picks input devices. defAddr -1 toggles "All". The call blocks until the dialog closes.
        /// </summary>
        public void startFirmwareUpdate(MivanorGateway gw, int defChnl, int dvType, int defAddr)
        {
            passedGateway = gw;

            for (int i = 0; i < chnls.Length; i++)
            {
                // Checkboxes for channels the gateway does not have are hidden, but they can still
                // be checked and written into WrkChnls. Runner skips those slots anyway.
                chnls[i].Visible = (passedGateway.Channels.Length > i);
                if (defChnl == i || defChnl == -1)
                {
                    chnls[i].Checked = true;
                    // Written directly as well because CheckedChanged only fires when the state
                    // changes, so a box that is already checked would otherwise leave a stale
                    // WrkChnls value.
                    WrkChnls[i] = true;
                }
                else
                {
                    chnls[i].Checked = false;
                    WrkChnls[i] = false;
                }
            }

            if (dvType == 102)
            {
                do102Devices = true;
                doLuminaires.Checked = true;
            }
            else
            {
                do102Devices = false;
                doInputDevices.Checked = true;
            }

            // The individual list is cleared here but selectAll and selectUnaddress are not.
            // Because addrALL_Click toggles, defAddr -1 selects "All" only when selectAll is still
            // false at this point.
            selectIndividuals.Clear();
            if (defAddr == -1)
            {
                addrALL_Click(addrALL, null);
            }

            ShowDialog();
        }

        private void FullAutoAddressForm_FormClosing(Object sender, FormClosingEventArgs e)
        {
        }

        bool do102Devices = true;
        private List<int> selectIndividuals = new List<int>();

        /// <summary>
        /// Open File handler. If the dialog is cancelled, the previously decoded file and its
        /// display are kept. Otherwise a new decoder replaces file105, the file is read as UTF-8,
        /// and the Description, Blocks and block-0 parameter boxes are filled from it.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.FileName = this.defFile.Text;
            openFileDialog1.Filter = FileOptions;
            if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
                return;
            System.IO.FileStream fileStream = new System.IO.FileStream(openFileDialog1.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.StreamReader streamReader = new System.IO.StreamReader(fileStream, System.Text.Encoding.UTF8);
            file105 = new Firmware105FileDecoder();
            file105.decodeFirmwareFile(streamReader);
            streamReader.Close();
            fileStream.Close();

            this.ignoreDescr.Text = file105.Description;
            // Shows the blocks as text lines. The transfer itself sends file105.BlockByteData, not
            // this text.
            this.ignoreBlocks.Lines = file105.Blocks.ToArray();

            this.bk0GTIN.Text = file105.bk0GTIN;
            this.bk0TotalBLK.Text = file105.bk0TotalBLK;
            this.bk0FWMin.Text = file105.bk0FWMin;
            this.bk0FWMax.Text = file105.bk0FWMax;
            this.bk0HWMax.Text = file105.bk0HWMax;
            this.bk0HWMin.Text = file105.bk0HWMin;
            this.bk0IDMax.Text = file105.bk0IDMax;
            this.bk0IDmin.Text = file105.bk0IDmin;
            this.bk0DeviceKey.Text = file105.bk0DeviceKey;
            this.bk0Session.Text = file105.bk0Session;
        }
        /// <summary>
        /// Upgrade handler. It needs some target selected and a Yes confirmation. It then locks the
        /// file and tab controls, turns btnCancel into a cancel button with Tag "1", hides Close
        /// and Upgrade, and runs Runner off the UI thread so the form stays responsive.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if ((!selectAll) && (!selectUnaddress) && selectIndividuals.Count == 0)
            {
                MessageBox.Show(suplTexts["msgK01"], suplTexts["msgK02"]);
                return;
            }

            if (MessageBox.Show(suplTexts["msgK03"], suplTexts["msgK04"], MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            Cancelled = false;
            btnOpenFile.Enabled = false;
            tabControl1.Enabled = false;
            btnCancel.Tag = "1";
            btnCancel.Visible = true;
            btnCancel.Text = suplTexts["msgK10"];
            btnClose.Visible = false;
            btnUpgrade.Visible = false;

            // A default Thread is a foreground thread, so the process keeps running until Runner
            // and its workers have returned.
            Thread t = new Thread(Runner);
            t.Start();

        }
        /// <summary>
        /// One slot per WrkChnls entry. A slot holds a worker thread while it runs; the worker sets
        /// its own slot back to null when it finishes.
        /// </summary>
        Thread[] runningThreads = new Thread[0];
        public void Runner()
        {
            // Replaced at the start of every run. Workers look up their own slot in whichever
            // array is current when they finish.
            runningThreads = new Thread[WrkChnls.Length];

            for (int i = 0; i < WrkChnls.Length; i++)
            {
                runningThreads[i] = null;
                if ((WrkChnls[i]) && (i < passedGateway.Channels.Length))
                {
                    if (passedGateway.AccessLayer is MivanorV3AccessImp)
                    {
                        MivanorV3AccessImp acl = (MivanorV3AccessImp)passedGateway.AccessLayer;
                        Thread t = new Thread(firmwareUpdateStartPre);
                        // The thread goes into its slot before Start is called. A worker that
                        // finishes quickly can then find and clear its own slot, and the polling
                        // loop below does not wait on a slot that is never cleared.
                        runningThreads[i] = t;
                        // Each channel thread gets its own MivanorV3AccessImp built from the
                        // gateway's, so the channels run in parallel on separate access objects.
                        MivanorV3AccessImp acl2 = new MivanorV3AccessImp(acl);
                        DALIChannelControl dcl = new DALIChannelControl(passedGateway, acl2, ((APIDALIChannelControl)passedGateway.Channels[i]).ChannelID);
                        t.Start(dcl);
                    }
                    else
                    {
                        // Other access layers run the channel on this Runner thread, one channel
                        // after another. The slot stays null and the worker's finally block finds
                        // nothing to clear.
                        firmwareUpdateStartPre(passedGateway.Channels[i]);
                    }
                }
            }

            // Polls every 100 ms until every slot is null, that is, until every worker has left
            // its finally block.
            bool b = true;
            while (b)
            {
                Thread.Sleep(100);
                b = false;
                for(int i=0; i<runningThreads.Length; i++)
                {
                    b = b|| (runningThreads[i] != null);
                }
            }

            // The UI change runs on the form's thread. Tag "2" makes the next btnCancel click
            // restore the idle layout instead of cancelling.
            this.Invoke(
            new Action(() =>
            {
                btnCancel.Text = suplTexts["msgK05"];
                btnCancel.Tag = "2";
            }));
        }

        /// <summary>
        /// Called from worker threads. Invoke blocks the caller until the line has been appended on
        /// the UI thread, so messages from one channel appear in the order they were sent.
        /// </summary>
        public void setMessage(string msg)
        {
            this.Invoke(
            new Action(() =>
            {
                fmSNT.AppendText(msg + "\r\n");
            }));
        }

        /// <summary>
        /// Takes object so it can serve as a ParameterizedThreadStart. Anything that is not a
        /// DALIChannelControl is ignored. The sequence is: bring the channel online, test the link,
        /// put all devices into quiescent mode, run the transfer, then stop quiescent mode unless
        /// CommonAttributes.DALI_MuteAllDevices is set.
        /// </summary>
        public void firmwareUpdateStartPre(Object chnlx)
        {
            if (chnlx == null) return;
            if (!(chnlx is DALIChannelControl)) return;
            DALIChannelControl chnl = (DALIChannelControl)chnlx;
            try
            {
                chnl.physicalLayer.setOnline();
                TestConnectionResult tcRes = chnl.physicalLayer.sendTest(600);
                // If the test fails or the gateway still asks for a sign-in, the thread returns
                // before quiescent mode is started. The finally block still closes the connection.
                if ((((int)tcRes) == -1) || (tcRes == TestConnectionResult.LOGIN_REQUIRED)) return;
                chnl.CtrlInput.startQuiescent(DALIAddress.fromAllShortAddress());
                if (Cancelled) return;
                firmwareUpdateStart(chnl);
                // If cancelled, the worker returns before stopQuiescent, so the devices are left
                // in quiescent mode.
                if (Cancelled) return;
                if (!CommonAttributes.DALI_MuteAllDevices) chnl.CtrlInput.stopQuiescent(DALIAddress.fromAllShortAddress());
            }
            finally
            {
                // Exceptions while closing are swallowed so that the slot cleanup below still
                // runs.
                try
                {
                    chnl.physicalLayer.closeConnection();
                    chnl.physicalLayer.setOffline();
                }
                catch (Exception) { }

                Thread ct = Thread.CurrentThread;
                for (int i=0; i< runningThreads.Length; i++)
                {
                    if (runningThreads[i] == ct) runningThreads[i] = null;
                }
            }
        }

        /// <summary>
        /// Runs the whole transfer for one channel. Every step is addressed to all devices, to the
        /// unaddressed devices, or to each selected address in click order. selectAll is checked
        /// first and selectUnaddress second. Example: with ChannelID 2, 65 + 2 gives 'C', so the
        /// message reads "Channel C starts firmware update...".
        /// </summary>
        public void firmwareUpdateStart(DALIChannelControl chnl)
        {
            if (chnl == null) return;
            setMessage(suplTexts["msgK06"].Replace("%1%", ((char)(65 + ((APIDALIChannelControl)chnl).ChannelID)).ToString()));
            if (selectAll)
            {
                chnl.CtrlFirmwareUpdate.StartFirmwareTransfer(DALI105GenericCtrl.packToAllAddress(do102Devices));
            }
            else if (selectUnaddress)
            {
                chnl.CtrlFirmwareUpdate.StartFirmwareTransfer(DALI105GenericCtrl.packToUnaddress(do102Devices));
            }
            else
            {
                for (int i = 0; i < selectIndividuals.Count; i++)
                {
                    if (Cancelled) return;
                    chnl.CtrlFirmwareUpdate.StartFirmwareTransfer(DALI105GenericCtrl.packIndividualAddress(do102Devices, selectIndividuals[i]));
                }
            }

            if (Cancelled) return;
            // The wait times here and below are milliseconds read from the Firmware Parameters
            // fields.
            Thread.Sleep(StartFirmwareWaitTime);
            if (Cancelled) return;

            // Counts blocks since the last startQuiescent so quiescent mode is re-sent during long
            // transfers. Trace: the counter goes 0 to 17 over blocks 0..16, then block 17 sees 17
            // > 16, re-sends and resets, so the command goes out at blocks 17, 35, 53 and so on,
            // once every 18 blocks.
            int hbTransPPD = 0;
            for (int bkOrder = 0; bkOrder < file105.BlockByteData.Count; bkOrder++)
            {
                string rep = suplTexts["msgK07"]
                .Replace("%1%", ((char)(65 + ((APIDALIChannelControl)chnl).ChannelID)).ToString())
                .Replace("%2%", bkOrder.ToString())
                .Replace("%3%", file105.BlockByteData.Count.ToString());
                setMessage(rep);
                
                if (hbTransPPD > 16)
                {
                    chnl.CtrlInput.startQuiescent(DALIAddress.fromAllShortAddress());
                    hbTransPPD = 0;
                }
                else
                {
                    hbTransPPD++;
                }

                byte[] block_data = file105.BlockByteData[bkOrder];
                chnl.CtrlFirmwareUpdate.BeginBlock(bkOrder);
                // Block 0 and the later blocks have their own begin and end waits. Block 0 also
                // gets a different acceptance check below.
                if (bkOrder == 0) Thread.Sleep(BeginBlock0WaitTime); else Thread.Sleep(BeginBlocknWaitTime);
                if (Cancelled) return; ;

                chnl.CtrlFirmwareUpdate.TransferBlocks(block_data);
                if (bkOrder == 0) Thread.Sleep(EndBlock0WaitTime); else Thread.Sleep(EndBlocknWaitTime);
                if (Cancelled) return; ;

                bool res = false;
                if (bkOrder == 0)
                {
                    if (selectAll)
                    {
                        res = chnl.CtrlFirmwareUpdate.isBlock0Accepted(DALI105GenericCtrl.packToAllAddress(do102Devices));
                    }
                    else if (selectUnaddress)
                    {
                        res = chnl.CtrlFirmwareUpdate.isBlock0Accepted(DALI105GenericCtrl.packToUnaddress(do102Devices));
                    }
                    else
                    {
                        // With individual addresses, every device must accept block 0. The &&
                        // short-circuits, so once one device fails, the remaining addresses are
                        // not queried.
                        res = true;
                        for (int i = 0; i < selectIndividuals.Count; i++)
                        {
                            if (Cancelled) return;
                            res = res && chnl.CtrlFirmwareUpdate.isBlock0Accepted(DALI105GenericCtrl.packIndividualAddress(do102Devices, selectIndividuals[i]));
                        }
                    }

                    if (Cancelled) return;
                    // A rejected block 0 ends this channel's update only when "Stop when block 0
                    // is failed" is ticked. Otherwise the transfer goes on to block 1.
                    if (!res && ckStopBlock0.Checked)
                    {
                        setMessage(suplTexts["msgK10"]);
                        return;
                    }
                }
                else
                {
                    if (selectAll)
                    {
                        res = !chnl.CtrlFirmwareUpdate.isBlockNFault(DALI105GenericCtrl.packToAllAddress(do102Devices));
                    }
                    else if (selectUnaddress)
                    {
                        res = !chnl.CtrlFirmwareUpdate.isBlockNFault(DALI105GenericCtrl.packToUnaddress(do102Devices));
                    }
                    else
                    {
                        res = true;
                        for (int i = 0; i < selectIndividuals.Count; i++)
                        {
                            if (Cancelled) return;
                            res = res && (!chnl.CtrlFirmwareUpdate.isBlockNFault(DALI105GenericCtrl.packIndividualAddress(do102Devices, selectIndividuals[i])));
                        }
                    }

                    if (Cancelled) return;
                    // A fault on any later block always ends this channel's update. No finish or
                    // restart is sent in that case.
                    if (!res)
                    {
                        setMessage(suplTexts["msgK10"]);
                        return;
                    }
                }
            }

            // Reached only after every block has passed its check. The update is finished, then
            // after FinishFirmwareWaitTime the restart is enabled and the devices are restarted.
            setMessage(suplTexts["msgK08"].Replace("%1%", ((char)(65 + ((APIDALIChannelControl)chnl).ChannelID)).ToString()));
            if (selectAll)
            {
                chnl.CtrlFirmwareUpdate.FinishFirmwareUpdate(DALI105GenericCtrl.packToAllAddress(do102Devices));
            }
            else if (selectUnaddress)
            {
                chnl.CtrlFirmwareUpdate.FinishFirmwareUpdate(DALI105GenericCtrl.packToUnaddress(do102Devices));
            }
            else
            {
                for (int i = 0; i < selectIndividuals.Count; i++)
                {
                    chnl.CtrlFirmwareUpdate.FinishFirmwareUpdate(DALI105GenericCtrl.packIndividualAddress(do102Devices, selectIndividuals[i]));
                }
            }

            if (Cancelled) return;
            Thread.Sleep(FinishFirmwareWaitTime);
                
            setMessage(suplTexts["msgK09"]);
            if (selectAll)
            {
                chnl.CtrlFirmwareUpdate.EnableRestart(DALI105GenericCtrl.packToAllAddress(do102Devices));
            }
            else if (selectUnaddress)
            {
                chnl.CtrlFirmwareUpdate.EnableRestart(DALI105GenericCtrl.packToUnaddress(do102Devices));
            }
            else
            {
                // Individual targets are enabled and restarted one address at a time. The
                // broadcast targets get their RestartFirmware in the block below, after another
                // cancel check.
                for(int i=0; i<selectIndividuals.Count;i++)
                {
                    if (Cancelled) return;
                    chnl.CtrlFirmwareUpdate.EnableRestart(DALI105GenericCtrl.packIndividualAddress(do102Devices, selectIndividuals[i]));
                    chnl.CtrlFirmwareUpdate.RestartFirmware(DALI105GenericCtrl.packIndividualAddress(do102Devices, selectIndividuals[i]));
                }
            }
            if (Cancelled) return;

            if(selectAll)
            {
                chnl.CtrlFirmwareUpdate.RestartFirmware(DALI105GenericCtrl.packToAllAddress(do102Devices));
            }
            else if (selectUnaddress)
            {
                chnl.CtrlFirmwareUpdate.RestartFirmware(DALI105GenericCtrl.packToUnaddress(do102Devices));
            }
            if (Cancelled) return;

            this.Invoke(
            new Action(()=> {

            }));

        }

        /// <summary>
        /// Shared click handler for all 66 address labels. It toggles whichever target the Tag
        /// selects, then repaints every short-address label from selectIndividuals. Example:
        /// clicking "5" once adds 5 and highlights it; clicking it again removes 5. Clicking an
        /// address also clears "All" but leaves "Unaddressed" as it is, and firmwareUpdateStart
        /// checks selectUnaddress before the individual list.
        /// </summary>
        private void addrALL_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (!(sender is Control)) return;
            Object co = ((Control)sender).Tag;
            if (co == null) return;
            int cot = -1;
            // Tags are ints for the labels and strings elsewhere. ToString followed by TryParse
            // handles both.
            if (!int.TryParse(co.ToString(), out cot)) return;
            if (cot == -1)
            {
                if (selectAll)
                {
                    selectAll = false;
                    addrALL.BackColor = this.BackColor;
                }
                else
                {
                    selectAll = true;
                    selectUnaddress = false;
                    selectIndividuals.Clear();
                    addrALL.BackColor = SelectionHighlight;
                    addrUNADDR.BackColor = this.BackColor;
                }
            }
            else if (cot == -2)
            {
                if (selectUnaddress)
                {
                    selectUnaddress = false;
                    addrUNADDR.BackColor = this.BackColor;
                }
                else
                {
                    selectAll = false;
                    selectUnaddress = true;
                    selectIndividuals.Clear();
                    addrALL.BackColor = this.BackColor;
                    addrUNADDR.BackColor = SelectionHighlight;
                }
            }
            else if ((cot >= 0) && (cot < 64))
            {
                if (!selectIndividuals.Contains(cot))
                {
                    selectIndividuals.Add(cot);
                }
                else
                {
                    selectIndividuals.Remove(cot);
                }

                selectAll = false;
                addrALL.BackColor = this.BackColor;
            }

            for (int i = 0; i < 64; i++)
            {
                if (selectIndividuals.Contains(i))
                {
                    saddrs[i].BackColor = SelectionHighlight;
                }
                else
                {
                    saddrs[i].BackColor = this.BackColor;
                }
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both radio buttons raise CheckedChanged when one is unchecked. Only the one that became
        /// checked writes do102Devices, so the unchecking event does not undo the choice.
        /// </summary>
        private void doLuminaires_CheckedChanged(object sender, EventArgs e)
        {
            if (doLuminaires.Checked) do102Devices = true;
        }

        private void doInputDevices_CheckedChanged(object sender, EventArgs e)
        {
            if (doInputDevices.Checked) do102Devices = false;
        }

        /// <summary>
        /// Close button. The gateway's access layer is put back online before the form closes.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            passedGateway.AccessLayer.setOnline();
            Close();
        }

        /// <summary>
        /// Shared by all eight channel checkboxes. Each box's Tag is its index as a string ("0" for
        /// A up to "7" for H), which selects the WrkChnls slot to update.
        /// </summary>
        private void sChnlA_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (!(sender is CheckBox)) return;
            Object co = ((CheckBox)sender).Tag;
            if (co == null) return;
            bool chk = ((CheckBox)sender).Checked;
            int cot = 0;
            if (!int.TryParse(co.ToString(), out cot)) return;
            if ((cot >= 0) && (cot < WrkChnls.Length))
            {
                WrkChnls[cot] = chk;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (btnCancel.Tag == null)
            {
                Close();
            }

            String tag = btnCancel.Tag.ToString();
            // Tag "1" only raises the flag. The button stays in cancel mode until Runner sees that
            // every worker has finished and switches it to Tag "2".
            if (tag == "1")
            {
                Cancelled = true;
            }
            else if (tag == "2")
            {
                // Tag "2" is set by Runner once all workers are done. It restores the idle layout,
                // clears the run's cancel and puts the gateway's access layer back online (a run
                // on that layer leaves it offline), so the Commands tab reaches the devices again.
                Cancelled = false;
                passedGateway.AccessLayer.setOnline();
                btnOpenFile.Enabled = true;
                tabControl1.Enabled = true;
                btnUpgrade.Enabled = true;
                btnClose.Visible = true;
                btnUpgrade.Visible = true;
                btnCancel.Visible = false;
            }
            else
            {
                Close();
            }
        }

        #region Language Texts UI
        /// <summary>
        /// Localizes the control texts by name and the suplTexts message table under the same set
        /// name.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI10xFirmwareUpgrade");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI10xFirmwareUpgrade");
        }
        #endregion

        #region UI specified parameters
        /// <summary>
        /// Wait times in milliseconds, used between the transfer steps. The defaults match the text
        /// the designer puts in the matching boxes. That text is set before the TextChanged
        /// handlers are attached, so the initial text does not overwrite these values.
        /// </summary>
        int StartFirmwareWaitTime = 500;
        int BeginBlock0WaitTime = 100;
        int EndBlock0WaitTime = 300;
        int BeginBlocknWaitTime = 300;
        int EndBlocknWaitTime = 100;
        int FinishFirmwareWaitTime = 500;
        /// <summary>
        /// Open-dialog filter in description|pattern pairs; the first pair is the default.
        /// </summary>
        string FileOptions = "AGFirmware (*.AGfirm)|*.AGfirm|Text File (*.txt)|*.txt|All Files (*.*)|*.*";

        private void txStartTime_TextChanged(object sender, EventArgs e)
        {
            int res = 0;
            // Text that does not parse as an int is ignored, and the previous wait time stays in
            // effect.
            if (!int.TryParse(((TextBox)sender).Text, out res)) return;
            StartFirmwareWaitTime = res;
        }

        private void txEndTime_TextChanged(object sender, EventArgs e)
        {
            int res = 0;
            if (!int.TryParse(((TextBox)sender).Text, out res)) return;
            FinishFirmwareWaitTime = res;
        }

        private void txBGB0Time_TextChanged(object sender, EventArgs e)
        {
            int res = 0;
            if (!int.TryParse(((TextBox)sender).Text, out res)) return;
            BeginBlock0WaitTime = res;
        }

        private void txEDB0Time_TextChanged(object sender, EventArgs e)
        {
            int res = 0;
            if (!int.TryParse(((TextBox)sender).Text, out res)) return;
            EndBlock0WaitTime = res;
        }

        private void txBGBnTime_TextChanged(object sender, EventArgs e)
        {
            int res = 0;
            if (!int.TryParse(((TextBox)sender).Text, out res)) return;
            BeginBlocknWaitTime = res;
        }

        private void txEDBnTime_TextChanged(object sender, EventArgs e)
        {
            int res = 0;
            if (!int.TryParse(((TextBox)sender).Text, out res)) return;
            EndBlocknWaitTime = res;
        }
        #endregion

        /// <summary>
        /// Commands tab "Cancel Firmware Update". It uses the same target selection as Upgrade and
        /// runs cancelFirmware through DaemonBackAccessManager.startProcessWaitForm. No firmware
        /// file is needed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if ((!selectAll) && (!selectUnaddress) && selectIndividuals.Count == 0)
            {
                MessageBox.Show(suplTexts["msgK01"], suplTexts["msgK02"]);
                return;
            }

            DaemonBackAccessManager.startProcessWaitForm(cancelFirmware);
        }
            
        /// <summary>
        /// Sends CancelFirmwareUpdate on each working channel through the gateway's own channel
        /// objects, not through per-thread copies. A raised Cancelled flag stops the loop over
        /// individual addresses.
        /// </summary>
        private void cancelFirmware(ProcessingMessage pm)
        {
            for (int i = 0; i < WrkChnls.Length; i++)
            {
                if ((WrkChnls[i]) && (i < passedGateway.Channels.Length))
                {
                    DALIChannelControl chnl = passedGateway.Channels[i];

                    if (selectAll)
                    {
                        chnl.CtrlFirmwareUpdate.CancelFirmwareUpdate(DALI105GenericCtrl.packToAllAddress(do102Devices));
                    }
                    else if (selectUnaddress)
                    {
                        chnl.CtrlFirmwareUpdate.CancelFirmwareUpdate(DALI105GenericCtrl.packToUnaddress(do102Devices));
                    }
                    else
                    {
                        for (int j = 0; j < selectIndividuals.Count; j++)
                        {
                            if (Cancelled) return;
                            chnl.CtrlFirmwareUpdate.CancelFirmwareUpdate(DALI105GenericCtrl.packIndividualAddress(do102Devices, selectIndividuals[j]));
                        }
                    }
                }
            }

        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            if ((!selectAll) && (!selectUnaddress) && selectIndividuals.Count == 0)
            {
                MessageBox.Show(suplTexts["msgK01"], suplTexts["msgK02"]);
                return;
            }
            
            DaemonBackAccessManager.startProcessWaitForm(restartFirmware);

        }

        /// <summary>
        /// Sends EnableRestart and then RestartFirmware to each target on every working channel, in
        /// the same order that firmwareUpdateStart uses at the end of a transfer.
        /// </summary>
        private void restartFirmware(ProcessingMessage pm)
        {
            for (int i = 0; i < WrkChnls.Length; i++)
            {
                if ((WrkChnls[i]) && (i < passedGateway.Channels.Length))
                {
                    DALIChannelControl chnl = passedGateway.Channels[i];

                    if (selectAll)
                    {
                        passedGateway.Channels[i].CtrlFirmwareUpdate.EnableRestart(DALI105GenericCtrl.packToAllAddress(do102Devices));
                        passedGateway.Channels[i].CtrlFirmwareUpdate.RestartFirmware(DALI105GenericCtrl.packToAllAddress(do102Devices));
                    }
                    else if (selectUnaddress)
                    {
                        passedGateway.Channels[i].CtrlFirmwareUpdate.EnableRestart(DALI105GenericCtrl.packToUnaddress(do102Devices));
                        passedGateway.Channels[i].CtrlFirmwareUpdate.RestartFirmware(DALI105GenericCtrl.packToUnaddress(do102Devices));
                    }
                    else
                    {
                        for (int j = 0; j < selectIndividuals.Count; j++)
                        {
                            if (Cancelled) return;
                            passedGateway.Channels[i].CtrlFirmwareUpdate.EnableRestart(DALI105GenericCtrl.packIndividualAddress(do102Devices, selectIndividuals[j]));
                            passedGateway.Channels[i].CtrlFirmwareUpdate.RestartFirmware(DALI105GenericCtrl.packIndividualAddress(do102Devices, selectIndividuals[j]));
                        }
                    }
                }
            }
        }

        #region Windows Codes

        /// <summary>
        /// Replaced on every successful file open and read by the worker threads during a transfer.
        /// </summary>
        private Firmware105FileDecoder file105 = new Firmware105FileDecoder();
        #endregion
        #region UI GROUPBOX
        #region SELECT DEVICES FOR FIRMWARE UPDATE
        /// <summary>
        /// Replaced in the constructor by the 66-entry array, because field initializers run before
        /// the constructor body.
        /// </summary>
        private System.Windows.Forms.Label[] saddrs = new Label[64];
        #endregion
        #endregion
    }
}
