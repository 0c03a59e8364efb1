/*
 * Shows the memory banks of one DALI device, either a DALI102Gear or a DALI103Inputs, as a hex
 * dump beside a printable-character view, and reads or resets those banks through the gateway.
 * Each button starts its work through DaemonBackAccessManager.startProcessWaitForm; most of them
 * pass updateDALIText along as the second delegate. updateDALIText keeps the combo box in step
 * with the device's Banks list, and displayBank renders the selected bank. Bank changes are shared
 * through NotifierManager: the loaders announce them with this control as source, and
 * onAGAttributeChange refreshes the view when another source reports them. setAccessDevice must be
 * called first, because every loader returns at once while gateway is null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.configurator.daliforms.gear102 {
    public partial class DALI102MemoryBank : UserControl, LanguagChangable {

        /// <summary>
        /// Stays null until setAccessDevice is called, and every background loader returns early
        /// while it is null.
        /// </summary>
        private MivanorGateway gateway;
        private DALI102Gear actGear= new DALI102Gear(null);
        private DALI103Inputs actInput = new DALI103Inputs(null);
        /// <summary>
        /// Refreshed from the current device at the start of updateDALIText and displayBank, so it
        /// always points at that device's live Banks list rather than at a copy.
        /// </summary>
        private List<DALI10xMemoryBank> actBanks;

        /// <summary>
        /// Display texts keyed by id; changeLanguageTextAtPost may replace the values, so code must
        /// look them up by key and never copy the English defaults. The %1%..%3% placeholders in
        /// msgK05/msgK06 are filled in by the bank loaders that receive them.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>() {
            { "msgK01", "[D] Bank - " },
            { "msgK02", "[_] Bank - " },
            { "msgK03", "Are you sure to reset the current memory bank? Select Yes to continue." },
            { "msgK04", "Reset Bank" },
            { "msgK05", "Luminaire #%1%, Load Banks: #%2%/%3%" },
            { "msgK06", "Input Device #%1%, Load Banks: #%2%/%3%" }
        };

        public DALI102MemoryBank() {

            InitializeComponent();
            // Runs after InitializeComponent because it rewrites the texts of controls that must
            // already exist.
            changeLanguageTextAtPost();
        }

        ~DALI102MemoryBank() {
            // Removes the listener in case the control is collected while it still has a parent,
            // since ParentChanged only removes it on detach.
            NotifierManager.removeListener(onAGAttributeChange, 0);
        }

        private void onAGAttributeChange(object source, object p1, int p2, int p3, int p4) {

            // Skips notifications this control raised itself; the loaders have already updated the
            // data, and updateDALIText is handed to them separately.
            if (source == this) {
                return;
            }
            // Matches by reference, so events about another device object, even with the same
            // address, are ignored. Only whole-bank and multi-data changes of the current device
            // trigger a redraw.
            if (p1 == actGear) {
                if (p2 == NotifierManager.EVENT_P1_DALI_GEAR_CHANGED) {
                    if (p3 == NotifierManager.EVENT_P2_DALI_GEAR_BANK_CHANGED || p3 == NotifierManager.EVENT_P2_DALI_GEAR_MULTIDATA_CHANGED) {
                        updateDALIText();
                        return;
                    }
                }
            }
            else if (p1 == actInput) {
                if (p2 == NotifierManager.EVENT_P1_DALI_INPUT_CHANGED) {
                    if (p3 == NotifierManager.EVENT_P2_DALI_INPUT_BANK_CHANGED || p3 == NotifierManager.EVENT_P2_DALI_INPUT_MULTIDATA_CHANGED) {
                        updateDALIText();
                        return;
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Either overload binds one device and clears the other field, so the actGear-first checks
        /// elsewhere pick the device that was bound most recently.
        /// </summary>
        public void setAccessDevice(MivanorGateway daligateway, DALI102Gear acdev) {
            this.gateway = daligateway;
            this.actGear = acdev;
            this.actInput = null;
            updateDALIText();
        }

        public void setAccessDevice(MivanorGateway daligateway, DALI103Inputs acdev) {
            this.gateway = daligateway;
            this.actGear = null;
            this.actInput = acdev;
            updateDALIText();
        }

        /// <summary>
        /// Syncs the combo items with actBanks in three passes: first it rewrites the existing
        /// entries, then it appends any missing ones, then it removes extras from the end. Example:
        /// 5 items and 3 banks rewrite items 0..2, add none, and remove items 4 and 3. The
        /// selection is kept where possible and then redrawn.
        /// </summary>
        public void updateDALIText() {

            if(actGear != null) {
                actBanks = actGear.Banks;
            }
            else if(actInput != null) {
                actBanks = actInput.Banks;
            }
            else {
                // With no device bound, the list is emptied, but the dump boxes keep whatever text
                // they last showed.
                label1.Text = "/ 0";
                mmBanks.Items.Clear();
                return;
            }

            this.SuspendLayout();
            try {

                string txd = suplTexts["msgK01"];
                string txs = suplTexts["msgK02"];

                label1.Text = "/ " + actBanks.Count.ToString();
                for (int i = 0; i < actBanks.Count && i < mmBanks.Items.Count; i++) {

                    // A bank holding more than one byte is marked with the msgK01 prefix and any
                    // other bank with msgK02, so "[D] Bank - 2" marks bank 2 as holding data.
                    if (actBanks[i] != null && actBanks[i].Memory != null && actBanks[i].Memory.Count > 1) {
                        mmBanks.Items[i] = txd + i.ToString();
                    }
                    else {
                        mmBanks.Items[i] = txs + i.ToString();
                    }
                }
                for (int i = mmBanks.Items.Count; i < actBanks.Count; i++) {
                    if (actBanks[i] != null && actBanks[i].Memory != null && actBanks[i].Memory.Count > 1) {
                        mmBanks.Items.Add(txd + i.ToString());
                    }
                    else {
                        mmBanks.Items.Add(txs + i.ToString());
                    }
                }
                for (int i = mmBanks.Items.Count; i > actBanks.Count; i--) {
                    mmBanks.Items.RemoveAt(i - 1);
                }
                // SelectedIndex is -1 when nothing is selected, and in that case displayBank only
                // clears both boxes.
                displayBank(mmBanks.SelectedIndex);
            }
            finally {
                this.ResumeLayout();
            }

        }

        /// <summary>
        /// Renders bank bnk into both text boxes. Out-of-range indices, including -1, leave them
        /// empty, and a null Memory is treated as empty.
        /// </summary>
        private void displayBank(int bnk) {

            xF2_HexMM.Text = "";
            xF2_mmTXT.Text = "";

            if (actGear != null) {
                actBanks = actGear.Banks;
            }
            else if (actInput != null) {
                actBanks = actInput.Banks;
            }
            else {
                return;
            }

            if (bnk < 0 || bnk >= actBanks.Count) {
                return;
            }

            StringBuilder sb1 = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();
            List<byte> mms = actBanks[bnk].Memory;

            if (mms == null) {
                mms = new List<byte>();
            }
            
            for (int i = 0; i < mms.Count; i++) {
                // Each byte becomes two lowercase hex digits and a space. Only printable ASCII
                // (32..126) is shown as a character, and any other byte becomes a space so both
                // columns stay aligned.
                sb1.AppendFormat("{0:x2}", mms[i]);
                sb1.Append(" ");
                if (mms[i] >= 32 && mms[i] <= 126) {
                    sb2.Append((char)(mms[i]));
                }
                else {
                    sb2.Append(" ");
                }

                // Rows hold 16 bytes with " | " after the 8th. Example: 20 bytes give one full row
                // of 8 + 8 and then a second row of 4.
                if ((i + 1) % 16 == 0) {
                    sb1.AppendLine();
                    sb2.AppendLine();
                }
                else if ((i + 1) % 8 == 0) {
                    sb1.Append(" | ");
                    sb2.Append(" | ");
                }
            }
            xF2_HexMM.Text = sb1.ToString();
            xF2_mmTXT.Text = sb2.ToString();
        }

        private void bDownloadAll_Click(object sender, EventArgs e) {

            if (actGear == null && actInput == null) {
                return;
            }
            // The loading work runs inside the wait form, with updateDALIText handed along as the
            // second delegate.
            DaemonBackAccessManager.startProcessWaitForm(loadAllData, updateDALIText, null, null, null);
        }

        public void loadAllData(ProcessingMessage pm) {

            if (gateway == null) {
                return;
            }

            if(actGear != null) {

                // Clears any earlier cancel flag on the gateway's quick reader before it starts,
                // while pm.Cancel.Value is passed by ref so the wait form's cancel can reach the
                // loader.
                gateway.DALIQuicks.CancelReading = false;
                DALIQuickAccess.loadAllDALI102Banks(gateway.Channels[actGear.ChannelID], this.actGear, false, pm, ref pm.Cancel.Value, suplTexts["msgK05"]);
                // Invoke raises the notification on the control's UI thread; because the source is
                // this, only other listeners react to it.
                Invoke(new Action(() => {
                    NotifierManager.notifyAttributeChanges(this, actGear, NotifierManager.EVENT_P1_DALI_GEAR_CHANGED, NotifierManager.EVENT_P2_DALI_GEAR_BANK_CHANGED, -1);
                }));
                return;
            }

            if (actInput != null) {

                gateway.DALIQuicks.CancelReading = false;
                gateway.DALIQuicks.loadAllDALI103Banks(gateway.Channels[actInput.ChannelID], this.actInput, pm, ref pm.Cancel.Value, suplTexts["msgK06"]);
                Invoke(new Action(() => {
                    NotifierManager.notifyAttributeChanges(this, actInput, NotifierManager.EVENT_P1_DALI_INPUT_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_BANK_CHANGED, -1);
                }));
                return;
            }
        }

        private void mmBanks_SelectedIndexChanged(object sender, EventArgs e) {

            if (actGear == null && actInput == null) {
                return;
            }
            if (sender == null) {
                return;
            }
            // Only a selection made by the user is handled: the list raises SelectionChangeCommitted
            // for a pick alone. Index changes caused by updateDALIText editing the item list are
            // skipped, since that method calls displayBank itself.
            this.SuspendLayout();
            displayBank(mmBanks.SelectedIndex);
            this.ResumeLayout();
        }



        private void bGetBankCount_Click(object sender, EventArgs e) {
            if (actGear == null && actInput == null) {
                return;
            }
            DaemonBackAccessManager.startProcessWaitForm(loadBankCount, updateDALIText, null, null, null);
        }
        /// <summary>
        /// In DALI, byte 2 of memory bank 0 holds the number of the last accessible bank, so adding
        /// 1 gives the count: a read of 3 means banks 0..3, which is 4 banks. A negative result is
        /// treated as a failed read and leaves the list untouched.
        /// </summary>
        public void loadBankCount(ProcessingMessage pm) {

            if (gateway == null) {
                return;
            }

            if(actGear != null) {

                int bk = gateway.Channels[actGear.ChannelID].CtrlGear.readBankMemoryByte(actGear.ShortAddress, 0, 2);
                if (bk < 0) {
                    return;
                }
                
                bk++;
                if (actGear.Banks.Count != bk) {
                    // Grows the list with empty banks or trims it from the end, so banks already
                    // downloaded at lower indices keep their data.
                    while (bk > actGear.Banks.Count) {
                        actGear.Banks.Add(new DALI10xMemoryBank());
                    }
                    while (bk < actGear.Banks.Count) {
                        actGear.Banks.RemoveAt(actGear.Banks.Count - 1);
                    }
                }
                return;
            }

            if (actInput != null) {

                int bk = gateway.Channels[actInput.ChannelID].CtrlInput.readBankMemoryByte(actInput.ShortAddress, 0, 2);
                if (bk < 0) {
                    return;
                }
                bk++;
                if (actInput.Banks.Count != bk) {
                    while (bk > actInput.Banks.Count) {
                        actInput.Banks.Add(new DALI10xMemoryBank());
                    }
                    while (bk < actInput.Banks.Count) {
                        actInput.Banks.RemoveAt(actInput.Banks.Count - 1);
                    }
                }
                return;
            }
        }

        private void bDownloadOne_Click(object sender, EventArgs e) {

            if (actGear == null && actInput == null) {
                return;
            }
            if (mmBanks.SelectedIndex < 0) {
                return;
            }
            DaemonBackAccessManager.startProcessWaitForm(loadOneBank, updateDALIText, null, mmBanks.SelectedIndex, null);
        }
        public void loadOneBank(ProcessingMessage pm) {

            if (gateway == null) {
                return;
            }

            if (actGear != null) {

                // The index chosen at click time comes back as pm.Parameter2, so changing the
                // combo selection during the download does not change which bank is read.
                int selinx = (int)pm.Parameter2;
                byte[] bt = gateway.Channels[actGear.ChannelID].CtrlGear.readWholeBank(actGear.ShortAddress, selinx, 255);
                // A null read leaves the bank's old bytes in place; on success the contents are
                // replaced entirely, not merged.
                if (bt == null) {
                    return;
                }
                actGear.Banks[selinx].Memory.Clear();
                actGear.Banks[selinx].Memory.AddRange(bt);
                Invoke(new Action(() => {
                    // Unlike the all-bank download, this passes the bank index in the last
                    // argument in place of -1.
                    NotifierManager.notifyAttributeChanges(this, actGear, NotifierManager.EVENT_P1_DALI_GEAR_CHANGED, NotifierManager.EVENT_P2_DALI_GEAR_BANK_CHANGED, selinx);
                }));
                return;
            }

            if (actInput != null) {
                
                int selinx = (int)pm.Parameter2;
                byte[] bt = gateway.Channels[this.actInput.ChannelID].CtrlInput.readWholeBank(this.actInput.ShortAddress, selinx, 255);
                if (bt == null) {
                    return;
                }
                actInput.Banks[selinx].Memory.Clear();
                actInput.Banks[selinx].Memory.AddRange(bt);
                Invoke(new Action(() => {
                    NotifierManager.notifyAttributeChanges(this, actInput, NotifierManager.EVENT_P1_DALI_INPUT_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_BANK_CHANGED, selinx);
                }));
                return;
            }
        }

        private void button1_Click(object sender, EventArgs e) {

            if (actGear == null && actInput == null) {
                return;
            }
            if (mmBanks.SelectedIndex < 0) {
                return;
            }
            // The reset needs a Yes in the confirmation dialog, and the dialog texts come from
            // suplTexts so they follow the language setting.
            if (MessageBox.Show(suplTexts["msgK03"], suplTexts["msgK04"], MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }
            if (actGear == null && actInput == null) {
                return;
            }

            // No refresh delegate is passed here, where the download buttons pass updateDALIText.
            DaemonBackAccessManager.startProcessWaitForm(resetOneBank, null, null, mmBanks.SelectedIndex, null);
        }
        public void resetOneBank(ProcessingMessage pm) {

            if (gateway == null) {
                return;
            }

            if (actGear != null) {

                int selinx = (int)pm.Parameter2;
                gateway.Channels[this.actGear.ChannelID].CtrlGear.resetMemoryBank(this.actGear.ShortAddress, selinx);
                return;
            }

            if (actInput != null) {

                int selinx = (int)pm.Parameter2;
                gateway.Channels[this.actInput.ChannelID].CtrlInput.resetMemoryBank(this.actInput.ShortAddress, selinx);
                return;
            }
        }

        private void button2_Click(object sender, EventArgs e) {
            if (actGear == null && actInput == null) {
                return;
            }
            if (mmBanks.SelectedIndex < 0) {
                return;
            }
            DaemonBackAccessManager.startProcessWaitForm(continueRead, null, null, mmBanks.SelectedIndex, null);
        }

        /// <summary>
        /// Reached only through the hidden "Test Reading" button. For gear it makes a single read
        /// and does not store the bytes; for input devices it re-reads the selected bank and
        /// redraws on the UI thread in every pass until the wait form is cancelled.
        /// </summary>
        public void continueRead(ProcessingMessage pm) {

            if (gateway == null) {
                return;
            }

            if (actGear != null) {

                int selinx = (int)pm.Parameter2;
                gateway.Channels[this.actGear.ChannelID].CtrlGear.readWholeBank(this.actGear.ShortAddress, selinx, 255);
                return;
            }

            if (actInput != null) {
                
                while (!pm.isCancel()) {

                    int selinx = (int)pm.Parameter2;
                    byte[] bt = gateway.Channels[this.actInput.ChannelID].CtrlInput.readWholeBank(this.actInput.ShortAddress, selinx, 255);
                    if (bt != null) {
                        actInput.Banks[selinx].Memory.Clear();
                        actInput.Banks[selinx].Memory.AddRange(bt);
                    }
                    this.Invoke(new Action(() => {
                        updateDALIText();
                    }));
                }
                return;
            }
        }

        public void changeLanguageTextAtPost() {
            // Both calls use the same "DALI10xBANKMM" key, so the control texts and the suplTexts
            // messages are translated from one set.
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI10xBANKMM");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI10xBANKMM");
        }

        private void DALI102MemoryBank_ParentChanged(object sender, EventArgs e) {
            // The listener is registered only while the control sits in a parent, so a detached
            // control receives no bank notifications.
            if (this.Parent == null) {
                NotifierManager.removeListener(onAGAttributeChange, 0);
            }
            else {
                NotifierManager.addListener(onAGAttributeChange, 0);
            }
        }

        /// <summary>
        /// Sends the same gear whole-bank event as loadAllData, with -1 as the last argument and
        /// this as source, but without marshalling through Invoke.
        /// </summary>
        private void notifyGearBanksChanged() {
            NotifierManager.notifyAttributeChanges(this, actGear, NotifierManager.EVENT_P1_DALI_GEAR_CHANGED, NotifierManager.EVENT_P2_DALI_GEAR_BANK_CHANGED, -1);
        }

        private void notifyInputBanksChanged() {
            NotifierManager.notifyAttributeChanges(this, actInput, NotifierManager.EVENT_P1_DALI_INPUT_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_BANK_CHANGED, -1);
        }

    }
}
