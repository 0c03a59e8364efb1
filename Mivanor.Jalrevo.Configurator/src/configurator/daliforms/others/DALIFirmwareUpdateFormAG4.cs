/*
 * Fetches the list of firmware versions published for a DALI gear's GTIN from a web directory
 * listing, lets the user pick one, then downloads, decodes and sends it to the gear over a gateway
 * channel on a worker thread. startFirmwareUpdate fills the form from the chosen device and shows
 * it modally. The Upgrade button checks the GTIN, asks for confirmation and starts Runner, which
 * decodes the file and hands the channel to firmwareUpdateStartPre. That method brings the channel
 * online, quiets the bus, runs firmwareUpdateStart and closes the connection in a finally block.
 * The Cancelled flag is shared between the UI thread and the worker, and all screen updates go
 * through setMessage.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.others
{
    /// <summary>
    /// Scans the HTML directory page for folder entries and records, for each folder, a display
    /// version and the address of the firmware file inside it.
    /// </summary>
    public class AG4FirmwareListParser
    {
        public static string SourceLink = "http://files.firmware-host.example/files/afirmware/";
        /// <summary>
        /// A folder entry starts with fldStr. The href folder name follows it up to fldStrMid, and
        /// the visible link text follows up to fldStrEnd.
        /// </summary>
        public static string fldStr = "<img src=\"/icons/folder.gif\" alt=\"[DIR]\"></td><td><a href=\"";
        public static string fldStrMid = "/\">";
        public static string fldStrEnd = "/</a></td>";
        /// <summary>
        /// Version and Files are parallel lists, so index n in one matches index n in the other.
        /// The form relies on this when it maps the combo box selection to a download.
        /// </summary>
        public List<string> Version = new List<string>();
        public List<string> Files = new List<string>();
        /// <summary>
        /// Downloads synchronously, so it blocks the caller, and a network error is thrown out of
        /// the constructor.
        /// </summary>
        public AG4FirmwareListParser(ulong gtin)
        {
            string uri = SourceLink + gtin.ToString();
            WebClient HTHClient = new WebClient();
            byte[] HTHData = HTHClient.DownloadData(uri); //System.Net 
            string webString = System.Text.Encoding.UTF8.GetString(HTHData); int idx = 0; int n1 = 0; int n2 = 0;
            // Each pass takes reqVer from between fldStr and fldStrMid, and verDec from between
            // fldStrMid and fldStrEnd. The next search starts at n2, so no entry is read twice. A
            // missing marker ends the scan and keeps the entries found so far.
            idx = webString.IndexOf(fldStr, 0); while (idx > 0)
            {
                n1 = webString.IndexOf(fldStrMid, idx + fldStr.Length); if (n1 < 0) { break; }
                n2 = webString.IndexOf(fldStrEnd, idx + fldStr.Length + fldStrMid.Length); if (n2 < 0) { break; }
                string reqVer = webString.Substring(idx + fldStr.Length, n1 - idx - fldStr.Length);
                string verDec = webString.Substring(n1 + fldStrMid.Length, n2 - n1 - fldStrMid.Length);
                Version.Add(verDec);
                // Example: an entry with href folder "v12" and link text "Ver 1.2" adds "Ver 1.2"
                // to Version and uri + "/v12/latest.AGfirm" to Files.
                Files.Add(uri + "/" + reqVer + "/latest.AGfirm");
                idx = webString.IndexOf(fldStr, n2);
            }
        }
    }
    public class DALIFirmwareUpdateFormAG4 : Form
    {
        public MivanorGateway passedGateway;
        /// <summary>
        /// Set by the Cancel button on the UI thread and polled by the worker between bus steps, so
        /// a cancel takes effect at the next check and not in the middle of a command.
        /// </summary>
        bool Cancelled = false;
        DALI102Gear actDev;
        AG4FirmwareListParser fimVersions;
        /// <summary>
        /// Copied from fmList when Upgrade is pressed, so the worker never reads the combo box from
        /// its own thread.
        /// </summary>
        int selFirmIndex;
        Firmware105FileDecoder file105 = new Firmware105FileDecoder();
        /// <summary>
        /// When true, or when selAddr is negative, every firmware command goes to the broadcast
        /// address instead of selAddr.
        /// </summary>
        bool TargetAll;
        int selChannel;
        int selAddr;
        /// <summary>
        /// Set to 102 in startFirmwareUpdate, so each selType == 102 test passes true to the
        /// address pack helpers.
        /// </summary>
        int selType;
        ulong selGtin;
        /// <summary>
        /// A 16-bit value built from byte 19 (high) and byte 20 (low) of memory bank 0.
        /// </summary>
        int selHWVer;
        private System.ComponentModel.IContainer components = null;
        private GroupBox gbFMUpd;
        private Button btnUpgrade;
        private Button btnClose;
        private TextBox fmSNT;
        private GroupBox gpPPSTS;
        private Button btnCancel;
        private ComboBox fmList;
        private TextBox gtinNo;
        private AGCheckBox agTgrAll;
        public ProgressBar ProcessState;
        /// <summary>
        /// Message templates in which %1%, %2% and %3% are replaced with the channel letter, the
        /// block index and the block count. changeLanguageTextAtPost passes this dictionary to the
        /// language tool.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>() {
            { "msgK01", "No device is selected" },
            { "msgK02", "No Selection" },
            { "msgK03", "Please confirm, you would like to upgrade the selected devices. \r\nSelect Yes to start."},
            { "msgK04", "Firmware Upgrade" },
            { "msgK05", "Go Back" },
            { "msgK06", "Channel %1% starts firmware update..." },
            { "msgK07", "Channel %1% Transfer Block #%2%/%3%" },
            { "msgK08", "Channel %1% Finish Update" },
            { "msgK09", "Restart Devices" },
            { "msgK10", "Cancel" },
            { "msgK11", "Please, enter the DALI gear's correct GTIN." },
            { "msgK12", "Enter GTIN" },
            { "msgK13", "Error, the selected device(s) does not support this firmware." },
            { "msgK14", "Version: " },
        };

        //*****************************
        // Timming short lists.
        int StartFirmwareWaitTime = 500;
        /// <summary>
        /// Delays in milliseconds. Block 0 gets longer waits than the blocks after it.
        /// </summary>
        int BeginBlock0WaitTime = 100;
        int EndBlock0WaitTime = 500;
        int BeginBlocknWaitTime = 50;
        int EndBlocknWaitTime = 100;
        int FinishFirmwareWaitTime = 500;

        //*****************************

        // Running Threads:
        Thread[] runningThreads = new Thread[] { };

        /// <summary>
        /// Language texts are applied after InitializeComponent because they are looked up on the
        /// controls that it creates.
        /// </summary>
        public DALIFirmwareUpdateFormAG4()
        {
            InitializeComponent(); changeLanguageTextAtPost();
        }

        /// <summary>
        /// Reads the target data from the device, fetches the version list and shows the form
        /// modally, so the call returns only after the form closes. Any exception, such as a
        /// network error or an empty Banks list, ends the call without showing the form.
        /// </summary>
        public void startFirmwareUpdate(MivanorGateway gw, DALI102Gear device)
        {
            try
            {
                actDev = device;
                string verWord = suplTexts["msgK14"];
                passedGateway = gw;
                actDev = device;
                selChannel = (int)actDev.ChannelID;
                selAddr = actDev.ShortAddress.Address;
                selType = 102;
                selGtin = actDev.Banks[0].getASGTIN();
                // Example: Memory[19]=0x04 and Memory[20]=0x01 give 0x0401 = 1025. That is above
                // 1024, so firmwareUpdateStart also writes these two bytes.
                selHWVer = ((actDev.Banks[0].Memory[19] & 0xFF) << 8) + (actDev.Banks[0].Memory[20] & 0xFF);
                fimVersions = new AG4FirmwareListParser(selGtin);
   
                gtinNo.Text = "GTIN: " + selGtin.ToString();                
                fmList.Items.Clear();
                for (int n = 0; n < fimVersions.Version.Count; n++)
                { fmList.Items.Add(verWord + fimVersions.Version[n]); }
                // Selects the newest listed entry. An empty list gives -1, and Runner's range
                // check then skips the transfer.
                fmList.SelectedIndex = fmList.Items.Count - 1;

                this.ShowDialog();
            }
            catch (Exception e) { }
        }


        private void FullAutoAddressForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Upgrade handler. It does nothing when the device has no memory banks.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            // gtinNo is read-only and holds "GTIN: " plus the number, so both that form and the
            // bare number are accepted. Either must match bank 0 of the device.
            string gtinNoTxt = gtinNo.Text.Trim();  // GTIN: 0000010105002 
            if (actDev.Banks.Count < 1) { return; }
            String gtinchk = actDev.Banks[0].getASGTIN().ToString();
            string gtinchk20 = "GTIN: " + gtinchk;
            if (gtinNoTxt != gtinchk && gtinNoTxt != gtinchk20)
            {
                MessageBox.Show(suplTexts["msgK11"], suplTexts["msgK12"], MessageBoxButtons.OK);
                return;
            }
            if (MessageBox.Show(
                suplTexts["msgK03"],
                suplTexts["msgK04"],
                MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
            { return; }

            Cancelled = false;
            fmSNT.Text = "";
            // Tag "1" puts the Cancel button into stop-the-transfer mode. btnCancel_Click branches
            // on this tag.
            btnCancel.Tag = "1";
            btnCancel.Visible = true;
            btnCancel.Text = suplTexts["msgK10"];
            btnClose.Visible = false;
            btnUpgrade.Visible = false;

            // The selections are copied into fields before the thread starts, so the worker reads
            // only these fields.
            TargetAll = agTgrAll.Checked;
            selFirmIndex = fmList.SelectedIndex;
            fmSNT.Text = "Start...";
            ProcessState.Value = 0;
            // The transfer runs off the UI thread, which keeps the form responsive. The worker
            // reaches the controls only through Invoke.
            Thread DRun = new Thread(Runner);
            DRun.Start();
        }

        /// <summary>
        /// Worker entry point. An out-of-range firmware index skips straight to the final button
        /// change.
        /// </summary>
        public void Runner()
        {
            if (selFirmIndex >= 0 && selFirmIndex < fimVersions.Files.Count)
            {
                try
                {
                    WebClient HTHClient = new WebClient();
                    // The whole file is downloaded into memory and decoded as UTF-8 text into
                    // BlockByteData before any bus traffic starts.
                    MemoryStream HTHStream = new MemoryStream(HTHClient.DownloadData(fimVersions.Files[selFirmIndex]));
                    StreamReader HTHStreem = new StreamReader(HTHStream, System.Text.Encoding.UTF8);
                    file105 = new Firmware105FileDecoder();
                    file105.decodeFirmwareFile(HTHStreem);
                    HTHStreem.Close();
                    HTHStream.Close();
                    // If the device's channel index is beyond the gateway's channels, nothing is
                    // sent, but the button still switches to Go Back.
                    if (selChannel < passedGateway.Channels.Length)
                    {
                        firmwareUpdateStartPre(passedGateway.Channels[selChannel]);
                    }

                    // Polls every 100 ms until no runningThreads entry is non-null.
                    // firmwareUpdateStartPre clears the entry that holds its own thread.
                    bool wst = true;
                    while (wst)
                    {
                        Thread.Sleep(100);
                        wst = false;
                        for (int n = 0; n < runningThreads.Length; n++)
                        {
                            wst |= runningThreads[n] != null;
                        }
                    }
                    ;

                }
                catch (Exception c) { setMessage(c.Message, 0); }
            }
            // Reached after success, after a cancel and after an exception (which the catch
            // reports through setMessage). Tag "2" turns the button into Go Back.
            this.Invoke((Action)delegate
            {
                btnCancel.Text = suplTexts["msgK05"];
                btnCancel.Tag = "2";
            });

        }
        /// <summary>
        /// Invoke blocks the worker until the UI thread has applied the text and the bar value.
        /// percent is on the 0–1000 scale of ProcessState.Maximum.
        /// </summary>
        public void setMessage(string msg, int percent)
        {
            this.Invoke((Action)delegate
            {
                fmSNT.Text = msg;
                ProcessState.Value = percent;
                ProcessState.Style = ProgressBarStyle.Blocks;
            });
        }

        /// <summary>
        /// Returns at once for null or for anything that is not a DALIChannelControl.
        /// </summary>
        public void firmwareUpdateStartPre(object chnlx)
        {
            if (chnlx == null) { return; }
            if (!(chnlx is DALIChannelControl)) { return; }
            DALIChannelControl chnl = (DALIChannelControl)chnlx;
            try
            {
                chnl.physicalLayer.setOnline(); TestConnectionResult connectionTest;

                connectionTest = chnl.physicalLayer.sendTest(600);
                // A failed bus test stops the update before any command is sent; the finally block
                // still closes the connection.
                if (connectionTest == TestConnectionResult.FAILED)
                { return; }

                // Puts all devices into quiescent mode before the transfer. firmwareUpdateStart
                // repeats this command during long transfers.
                chnl.CtrlInput.startQuiescent(DALIAddress.fromAllShortAddress());

                if (Cancelled) { return; }
                firmwareUpdateStart(chnl);
                // A cancel, whether from the user or from a rejected block, sends
                // CancelFirmwareUpdate to the same target that the transfer used.
                if (Cancelled)
                {
                    // Please, Cancel.
                    if (TargetAll || selAddr < 0)
                    { chnl.CtrlFirmwareUpdate.CancelFirmwareUpdate(DALI105GenericCtrl.packToAllAddress(selType == 102)); }
                    else
                    { chnl.CtrlFirmwareUpdate.CancelFirmwareUpdate(DALI105GenericCtrl.packIndividualAddress(selType == 102, selAddr)); }
                }
                else
                {
                    // Quiescent mode is lifted only when the global mute setting is off.
                    if (!CommonAttributes.DALI_MuteAllDevices)
                    { chnl.CtrlInput.stopQuiescent(DALIAddress.fromAllShortAddress()); }
                }
            }
            finally
            {
                try
                {
                    chnl.physicalLayer.closeConnection();
                    chnl.physicalLayer.setOffline();
                }
                catch (Exception s) { }

                // Removes this thread from runningThreads so that Runner's wait loop can finish.
                Thread currentThread = Thread.CurrentThread;
                for (int n = 0; n < runningThreads.Length; n++)
                {
                    if (runningThreads[n] == currentThread) { 
                        runningThreads[n] = null; }
                }
            }
        }
        /// <summary>
        /// Sends the full update sequence: identification writes, start, each block with an
        /// acceptance check, then finish and restart. It returns early whenever Cancelled is set.
        /// </summary>
        public void firmwareUpdateStart(DALIChannelControl chnl)
        {
            if (chnl == null) { return; }
            DateTime tm = DateTime.Now; DALIAddress daddr;
            if (TargetAll || selAddr < 0)
            { daddr = DALIAddress.fromAllShortAddress(); }
            else { daddr = new DALIAddress(selAddr); }

            // Writes 0xFF, the six GTIN bytes with the most significant first, the hardware
            // version bytes when they apply, and then 0xFF. Each byte goes to bank 3, offset 0x02.
            if (selType == 102)
            {
                chnl.CtrlGear.writeBankMemory(daddr, 3, 0x02, 0xFF);
                // selGtin >> 40 takes bits 40–47, so six shifts cover a 48-bit GTIN.
                chnl.CtrlGear.writeBankMemory(daddr, 3, 0x02, (byte)(selGtin >> 40));
                chnl.CtrlGear.writeBankMemory(daddr, 3, 0x02, (byte)(selGtin >> 32));
                chnl.CtrlGear.writeBankMemory(daddr, 3, 0x02, (byte)(selGtin >> 24));
                chnl.CtrlGear.writeBankMemory(daddr, 3, 0x02, (byte)(selGtin >> 16));
                chnl.CtrlGear.writeBankMemory(daddr, 3, 0x02, (byte)(selGtin >> 8));
                chnl.CtrlGear.writeBankMemory(daddr, 3, 0x02, (byte)selGtin);
                if (selHWVer > 1024)
                {
                    chnl.CtrlGear.writeBankMemory(daddr, 3, 0x02, (byte)(selHWVer >> 8));
                    chnl.CtrlGear.writeBankMemory(daddr, 3, 0x02, (byte)selHWVer);
                }
                chnl.CtrlGear.writeBankMemory(daddr, 3, 0x02, 0xFF);
            }

            // The channel letter is 'A' plus ChannelID, so ChannelID 0 gives A and 1 gives B.
            string msgSent = suplTexts["msgK06"].Replace("%1%", ((char)((byte)'A' + (byte)((APIDALIChannelControl)chnl).ChannelID)).ToString()) + "\r\n";
            setMessage(msgSent, 0);
            if (TargetAll || selAddr < 0)
            { 
                chnl.CtrlFirmwareUpdate.StartFirmwareTransfer(DALI105GenericCtrl.packToAllAddress(selType == 102)); 
            }
            else
            {
                if (Cancelled) { return; }
                chnl.CtrlFirmwareUpdate.StartFirmwareTransfer(DALI105GenericCtrl.packIndividualAddress(selType == 102, selAddr));
            }

            if (Cancelled) { return; }
            Thread.Sleep(StartFirmwareWaitTime);

            if (Cancelled) { return; }

            //*****************************
            int sendCount = 0;
            // persRng starts at 5 so the bar shows movement before the first block. timeRemSec
            // stays 0 until the first block is done.
            int persRng = 5; int timeRemSec = 0;
            for (int gI = 0; gI < file105.BlockByteData.Count; gI++)
            {
                string msgSent2 = msgSent + suplTexts["msgK07"].Replace("%1%", ((char)((byte)'A' + (byte)((APIDALIChannelControl)chnl).ChannelID)).ToString()).Replace("%2%", gI.ToString()).Replace("%3%", file105.BlockByteData.Count.ToString());
                // Times over 60 seconds are shown as minutes plus one: 150 s gives 150/60+1 = 3
                // minutes.
                if (timeRemSec > 60) { msgSent2 = msgSent2 + " (" + (timeRemSec / 60 + 1).ToString() + " minutes )"; }
                else { msgSent2 = msgSent2 + " (" + timeRemSec.ToString() + " seconds )"; }

                setMessage(msgSent2, persRng);
                // sendCount counts blocks since the last quiescent command. It triggers a resend
                // at block 17 and then at every 18th block after that.
                if (sendCount > 16)
                {
                    chnl.CtrlInput.startQuiescent(DALIAddress.fromAllShortAddress()); sendCount = 0;
                }
                else { sendCount++; }

                byte[] byteData = file105.BlockByteData[gI];
                // Each block follows the same order: BeginBlock, wait, TransferBlocks, wait, then
                // an acceptance check.
                chnl.CtrlFirmwareUpdate.BeginBlock(gI);

                if (gI == 0)
                { Thread.Sleep(BeginBlock0WaitTime); }
                else { Thread.Sleep(BeginBlocknWaitTime); }

                if (Cancelled) { return; }

                chnl.CtrlFirmwareUpdate.TransferBlocks(byteData);

                //*****************************
                if (gI == 0)
                { Thread.Sleep(EndBlock0WaitTime); }
                else { Thread.Sleep(EndBlocknWaitTime); }

                if (Cancelled) { return; }

                //*****************************
                bool block0Accepted = false;
                // A rejected block 0 means the device does not take this firmware. The code shows
                // msgK13 and sets Cancelled, which makes the caller send the cancel command.
                if (gI == 0)
                {
                    if (TargetAll || selAddr < 0)
                    { block0Accepted = chnl.CtrlFirmwareUpdate.isBlock0Accepted(DALI105GenericCtrl.packToAllAddress(selType == 102)); }
                    else
                    {
                        block0Accepted = true;
                        if (Cancelled) { return; }
                        block0Accepted &= chnl.CtrlFirmwareUpdate.isBlock0Accepted(DALI105GenericCtrl.packIndividualAddress(selType == 102, selAddr));
                    }

                    if (Cancelled) { return; }
                    if (block0Accepted == false)
                    {
                        msgSent2 = msgSent + suplTexts["msgK07"].Replace("%1%", ((char)((byte)'A' + (byte)((APIDALIChannelControl)chnl).ChannelID)).ToString()).Replace("%2%", gI.ToString()).Replace("%3%", file105.BlockByteData.Count.ToString());
                        msgSent2 = msgSent2 + "\r\n" + suplTexts["msgK13"];
                        setMessage(msgSent2, persRng);
                        Cancelled = true;
                        return;
                    }
                }
                else
                {
                    // For later blocks a reported fault shows the msgK10 text and stops the
                    // transfer in the same way.
                    bool blockNAccepted;
                    if (TargetAll || selAddr < 0)
                    { blockNAccepted = !(chnl.CtrlFirmwareUpdate.isBlockNFault(DALI105GenericCtrl.packToAllAddress(selType == 102))); }
                    else
                    {
                        blockNAccepted = true;
                        if (Cancelled) { return; }
                        blockNAccepted &= !(chnl.CtrlFirmwareUpdate.isBlockNFault(DALI105GenericCtrl.packIndividualAddress(selType == 102, selAddr)));
                    }
                    if (Cancelled) { return; }
                    if (blockNAccepted == false)
                    {
                        setMessage(msgSent2 + "\r\n" + suplTexts["msgK10"], persRng);
                        Cancelled = true;
                        return;
                    }
                }

                TimeSpan ml = DateTime.Now - tm;
                // Average seconds per block times blocks left. Example: 20 s after 4 of 100 blocks
                // gives 20/4×96 = 480 s.
                timeRemSec = (int)(ml.TotalSeconds / (double)(gI + 1) * (double)(file105.BlockByteData.Count - gI - 1));
                // Maps progress to 5–1000. Example: after 4 of 100 blocks, 4×995/100+5 = 44, and
                // after the last block the value is exactly 1000.
                persRng = ((gI + 1) * 995) / file105.BlockByteData.Count + 5;
            }

            msgSent = suplTexts["msgK08"].Replace("%1%", ((char)((byte)'A' + (byte)((APIDALIChannelControl)chnl).ChannelID)).ToString()); setMessage(msgSent, 1000);

            if (TargetAll || selAddr < 0)
            { chnl.CtrlFirmwareUpdate.FinishFirmwareUpdate(DALI105GenericCtrl.packToAllAddress(selType == 102)); }
            else
            { chnl.CtrlFirmwareUpdate.FinishFirmwareUpdate(DALI105GenericCtrl.packIndividualAddress(selType == 102, selAddr)); }

            if (Cancelled) { return; }

            Thread.Sleep(FinishFirmwareWaitTime);

            msgSent = msgSent + "\r\n" + suplTexts["msgK09"]; setMessage(msgSent, 1000);

            // For a single device EnableRestart and RestartFirmware are sent together. For
            // broadcast, the restart follows after one more cancel check.
            if (TargetAll || selAddr < 0)
            { chnl.CtrlFirmwareUpdate.EnableRestart(DALI105GenericCtrl.packToAllAddress(selType == 102)); }
            else
            {
                if (Cancelled) { return; }
                chnl.CtrlFirmwareUpdate.EnableRestart(DALI105GenericCtrl.packIndividualAddress(selType == 102, selAddr));
                chnl.CtrlFirmwareUpdate.RestartFirmware(DALI105GenericCtrl.packIndividualAddress(selType == 102, selAddr));
            }
            if (Cancelled) { return; }
            if (TargetAll || selAddr < 0)
            { chnl.CtrlFirmwareUpdate.RestartFirmware(DALI105GenericCtrl.packToAllAddress(selType == 102)); }

        }
        /// <summary>
        /// Close handler. It sets the gateway's access layer online before closing the form.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            passedGateway.AccessLayer.setOnline();
            this.Close();
        }
        /// <summary>
        /// Tag "1" only raises Cancelled, and the worker stops at its next check. Tag "2" restores
        /// the Upgrade and Close buttons. Any other tag, including the initial "0", closes the
        /// form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (btnCancel.Tag == null) { this.Close(); }
            string chk = btnCancel.Tag.ToString();
            if (chk == "1")
            {
                Cancelled = true;
            }
            else
          if (chk == "2")
            {
                btnUpgrade.Enabled = true;
                btnClose.Visible = true;
                btnUpgrade.Visible = true;
                btnCancel.Visible = false;
            }
            else
            { this.Close(); }
        }

        /// <summary>
        /// Applies translated texts to the controls by name and to the message dictionary, both
        /// under the same section name.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI10xFirmwareUpgrade");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI10xFirmwareUpgrade");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. ProcessState.Maximum of 1000 matches the progress scale, btnCancel
        /// starts hidden with Tag "0", and fmList holds a "Latest" placeholder that
        /// startFirmwareUpdate replaces. ControlBox is off, so the form closes only through its
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbFMUpd = new GroupBox();
            this.btnCancel = new Button();
            this.btnClose = new Button();
            this.btnUpgrade = new Button();
            this.fmSNT = new TextBox();
            this.gpPPSTS = new GroupBox();
            this.agTgrAll = new AGCheckBox();
            this.gtinNo = new TextBox();
            this.fmList = new ComboBox();
            this.ProcessState = new ProgressBar();
            this.gbFMUpd.SuspendLayout();
            this.gpPPSTS.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbFMUpd
            // 
            this.gbFMUpd.Controls.Add(this.btnCancel);
            this.gbFMUpd.Controls.Add(this.btnClose);
            this.gbFMUpd.Controls.Add(this.btnUpgrade);
            this.gbFMUpd.Location = new Point(6, 287);
            this.gbFMUpd.Name = "gbFMUpd";
            this.gbFMUpd.Size = new Size(678, 81);
            this.gbFMUpd.TabIndex = 80;
            this.gbFMUpd.TabStop = false;
            this.gbFMUpd.Text = "Firmware Update";
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(261, 29);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(150, 36);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Tag = "0";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Location = new Point(457, 29);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(150, 36);
            this.btnClose.TabIndex = 10;
            this.btnClose.Tag = "0";
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.button4_Click);
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.FlatStyle = FlatStyle.Flat;
            this.btnUpgrade.Location = new Point(65, 29);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new Size(150, 36);
            this.btnUpgrade.TabIndex = 4;
            this.btnUpgrade.Text = "Upgrade";
            this.btnUpgrade.UseVisualStyleBackColor = true;
            this.btnUpgrade.Click += new EventHandler(this.button2_Click);
            // 
            // fmSNT
            // 
            this.fmSNT.BorderStyle = BorderStyle.FixedSingle;
            this.fmSNT.Location = new Point(6, 106);
            this.fmSNT.Multiline = true;
            this.fmSNT.Name = "fmSNT";
            this.fmSNT.ScrollBars = ScrollBars.Both;
            this.fmSNT.Size = new Size(666, 87);
            this.fmSNT.TabIndex = 0;
            // 
            // gpPPSTS
            // 
            this.gpPPSTS.Controls.Add(this.ProcessState);
            this.gpPPSTS.Controls.Add(this.agTgrAll);
            this.gpPPSTS.Controls.Add(this.gtinNo);
            this.gpPPSTS.Controls.Add(this.fmList);
            this.gpPPSTS.Controls.Add(this.fmSNT);
            this.gpPPSTS.Location = new Point(6, 5);
            this.gpPPSTS.Name = "gpPPSTS";
            this.gpPPSTS.Size = new Size(678, 276);
            this.gpPPSTS.TabIndex = 81;
            this.gpPPSTS.TabStop = false;
            this.gpPPSTS.Text = "Process Status";
            // 
            // agTgrAll
            // 
            this.agTgrAll.EditableColor = Color.LightCyan;
            this.agTgrAll.LeftAlight = true;
            this.agTgrAll.Location = new Point(460, 24);
            this.agTgrAll.Name = "agTgrAll";
            this.agTgrAll.ReadOnly = false;
            this.agTgrAll.Size = new Size(212, 24);
            this.agTgrAll.TabIndex = 6;
            this.agTgrAll.Text = "All similar DALI gears";
            this.agTgrAll.TickColor = SystemColors.ControlText;
            this.agTgrAll.UseVisualStyleBackColor = true;
            // 
            // gtinNo
            // 
            this.gtinNo.BackColor = SystemColors.Window;
            this.gtinNo.BorderStyle = BorderStyle.FixedSingle;
            this.gtinNo.Location = new Point(6, 25);
            this.gtinNo.Name = "gtinNo";
            this.gtinNo.ReadOnly = true;
            this.gtinNo.Size = new Size(448, 23);
            this.gtinNo.TabIndex = 5;
            this.gtinNo.Text = "Please enter product GTIN:";
            // 
            // fmList
            // 
            this.fmList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.fmList.FormattingEnabled = true;
            this.fmList.Items.AddRange(new object[] { "Latest" });
            this.fmList.Location = new Point(6, 54);
            this.fmList.Name = "fmList";
            this.fmList.Size = new Size(666, 24);
            this.fmList.TabIndex = 4;
            this.fmList.Tag = "Latest";
            // 
            // ProcessState
            // 
            this.ProcessState.Location = new Point(20, 219);
            this.ProcessState.Margin = new Padding(3, 4, 3, 4);
            this.ProcessState.Maximum = 1000;
            this.ProcessState.Name = "ProcessState";
            this.ProcessState.Size = new Size(638, 32);
            this.ProcessState.Step = 100;
            this.ProcessState.TabIndex = 7;
            // 
            // DALIFirmwareUpdateFormAG4
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(703, 385);
            this.ControlBox = false;
            this.Controls.Add(this.gbFMUpd);
            this.Controls.Add(this.gpPPSTS);
            this.Font = new Font("Microsoft JhengHei", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DALIFirmwareUpdateFormAG4";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Firmware Update Tool";
            this.FormClosing += new FormClosingEventHandler(this.FullAutoAddressForm_FormClosing);
            this.gbFMUpd.ResumeLayout(false);
            this.gpPPSTS.ResumeLayout(false);
            this.gpPPSTS.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
