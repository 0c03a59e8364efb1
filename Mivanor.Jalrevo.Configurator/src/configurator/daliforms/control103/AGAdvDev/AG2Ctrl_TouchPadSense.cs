/*
 * Edits the touch-sense parameters of one DALI103Inputs device, which live in bytes 4 to 8 of
 * memory bank 3 in the device's cached Banks list. changeEngagedDevice binds the device and its
 * channel and calls updateBasicData, which unpacks bit fields from those bytes into the check
 * boxes and drop-down lists while stopHandleEvents mutes their handlers. Each handler repacks one
 * field and passes the new byte to updateMemoryBank, which stores it in the cache and queues
 * BackendUpdateRoutine to write that single byte to the device. Download re-reads the bank in a
 * wait form. Upload writes the bytes in bulk and then resets the device, and the unlocked flag
 * records whether the 0x55 write to offset 2 has gone out since the device was engaged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvDev
{
    public partial class AG2Ctrl_TouchPadSense : UserControl
    {
        private dali.MivanorGateway gateway;
        /// <summary>
        /// Channel the engaged device sits on, looked up by its ChannelID. loadData, saveData and
        /// the re-calibrate button send through it, while queued writes use the device's
        /// OwnerChannel instead.
        /// </summary>
        private dali.DALIChannelControl tpChnl;
        private DALI103Inputs actDevice = new DALI103Inputs(null);
        /// <summary>
        /// Only updateMemoryBank and BackendUpdateRoutine read this field; the handlers, loadData
        /// and saveData index bank 3 by literal, so the two must agree.
        /// </summary>
        public static int INP_BANK_NO = 3;
        /// <summary>
        /// False until the first queued edit or Upload after changeEngagedDevice. While it is
        /// false, the next queued write first puts 0x55 at offset 2.
        /// </summary>
        private bool unlocked = false;
        /// <summary>
        /// Set while updateBasicData fills the controls, so the change events that this raises do
        /// not write the shown values back as edits.
        /// </summary>
        private bool stopHandleEvents = false;


        public AG2Ctrl_TouchPadSense()
        {
            InitializeComponent();
            changeLanguageTextAtPost();

            this.devTSTouchBase.Items.Clear();
            // Sixteen entries, indexes 0 to 15, match the 4-bit low nibble of byte 4 that this
            // list edits; the designer leaves the list empty.
            for (int i = 0; i < 16; i++)
            {
                this.devTSTouchBase.Items.Add(i.ToString() + " / 15");
            }
        }


        /// <summary>
        /// Rebinds the page to another device and resets unlocked, so the new device gets the 0x55
        /// write before its first queued edit. It then reloads the controls from the cached bank
        /// without reading the device.
        /// </summary>
        public void changeEngagedDevice(dali.MivanorGateway cnf, DALI103Inputs g)
        {
            this.gateway = cnf;
            this.actDevice = g;
            this.tpChnl = gateway.Channels[actDevice.ChannelID];
            this.unlocked = false;
            updateBasicData();
        }

        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "ADVDevTouchButton1");

        }

        public void updateBasicData()
        {
            stopHandleEvents = true;
            try
            {
                if (actDevice == null) return;

                // Without four banks and at least 16 cached bytes in bank 3, the fields are
                // unknown, so every control is cleared rather than left showing the previous
                // device.
                if (actDevice.Banks == null || actDevice.Banks.Count < 4 ||
                actDevice.Banks[3].Memory == null || actDevice.Banks[3].Memory.Count < 16)
                {
                    disAnaFilter.Checked = false;
                    disDigFilter.Checked = false;
                    disRFFilter.Checked = false;
                    devTSTouchInfi.Checked = false;
                    devTSTouchSens.SelectedIndex = -1;
                    devTSTouchBase.SelectedIndex = -1;
                    devTSTouchSAvg.SelectedIndex = -1;
                    devTSTouchSTimes.SelectedIndex = -1;
                    devTSTouchSCycles.SelectedIndex = -1;
                    devTSTouchDuration.SelectedIndex = -1;
                    return;
                }

                // Other bits of byte 8 are not shown, and the handlers keep them by only setting
                // or clearing their own bit.
                disAnaFilter.Checked = (actDevice.Banks[3].Memory[8] & 0x10) != 0;   // disable analog filter
                disDigFilter.Checked = (actDevice.Banks[3].Memory[8] & 0x20) != 0;   // disable software filter
                disRFFilter.Checked = (actDevice.Banks[3].Memory[8] & 0x04) != 0;   // disable RF noise filter
                devTSTouchInfi.Checked = (actDevice.Banks[3].Memory[8] & 0x08) != 0;   // use infinity stream sensing
                // Each Items.Count test keeps an out-of-range field from throwing on
                // SelectedIndex. For example, byte 4 = 0x5A gives sensitivity (0x5A >> 4) & 7 = 5
                // and base 0x5A & 0x0F = 10; bit 7 is not shown.
                if (devTSTouchSens.Items.Count > ((actDevice.Banks[3].Memory[4] >> 4) & 7))
                    devTSTouchSens.SelectedIndex = (actDevice.Banks[3].Memory[4] >> 4) & 7;   // sensitivity
                if (devTSTouchBase.Items.Count > (actDevice.Banks[3].Memory[4] & 0x0F))
                    devTSTouchBase.SelectedIndex = actDevice.Banks[3].Memory[4] & 0x0F;           // touch base
                // Byte 6 packs the average in bits 4-6, the times in bits 2-3 and the cycles in
                // bits 0-1, so 0x36 gives 3, 1 and 2.
                if (devTSTouchSAvg.Items.Count > ((actDevice.Banks[3].Memory[6] >> 4) & 7))
                    devTSTouchSAvg.SelectedIndex = (actDevice.Banks[3].Memory[6] >> 4) & 7;   // sample average
                if (devTSTouchSTimes.Items.Count > ((actDevice.Banks[3].Memory[6] >> 2) & 3))
                    devTSTouchSTimes.SelectedIndex = (actDevice.Banks[3].Memory[6] >> 2) & 3;   // sampling times
                if (devTSTouchSCycles.Items.Count > (actDevice.Banks[3].Memory[6] & 0x03))
                    devTSTouchSCycles.SelectedIndex = actDevice.Banks[3].Memory[6] & 0x03;           // sampling cycles
                // Duration is the whole high nibble of byte 5; the low nibble is not shown on this
                // page.
                if (devTSTouchDuration.Items.Count > ((actDevice.Banks[3].Memory[5] >> 4) & 15))
                    devTSTouchDuration.SelectedIndex = (actDevice.Banks[3].Memory[5] >> 4) & 15;   // sampling max duration
            }
            finally { stopHandleEvents = false; }
        }

        private void devTSTouchAna_CheckedChanged(object sender, EventArgs e)
        {
            // The same guards open every handler: skip while updateBasicData fills the controls,
            // and skip when bank 3 isn't fully cached, so no write is queued for unknown data.
            if (this.stopHandleEvents) return;
            if (actDevice == null) return;
            if (actDevice.Banks == null || actDevice.Banks.Count < 4 ||
                actDevice.Banks[3].Memory == null || actDevice.Banks[3].Memory.Count < 16) return;
            // Setting ORs in 0x10 and clearing ANDs with 0xEF, so the other bits of byte 8 keep
            // their cached values.
            if (disAnaFilter.Checked)
                updateMemoryBank(8, actDevice.Banks[3].Memory[8] | 0x10);
            else updateMemoryBank(8, actDevice.Banks[3].Memory[8] & 0xEF);
        }

        private void devTSTouchDigi_CheckedChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) return;
            if (actDevice == null) return;
            if (actDevice.Banks == null || actDevice.Banks.Count < 4 ||
                actDevice.Banks[3].Memory == null || actDevice.Banks[3].Memory.Count < 16) return;
            if (disDigFilter.Checked)
                updateMemoryBank(8, actDevice.Banks[3].Memory[8] | 0x20);
            else updateMemoryBank(8, actDevice.Banks[3].Memory[8] & 0xDF);
        }

        private void devTSTouchSens_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) return;
            if (actDevice == null) return;
            if (actDevice.Banks == null || actDevice.Banks.Count < 4 ||
                actDevice.Banks[3].Memory == null || actDevice.Banks[3].Memory.Count < 16) return;
            // Keeps the low nibble and puts the index in bits 4-6, so bit 7 comes out zero. With
            // byte 4 = 0x5A and index 3: 0x0A | 0x30 = 0x3A.
            updateMemoryBank(4, (actDevice.Banks[3].Memory[4] & 0x0F) | ((devTSTouchSens.SelectedIndex << 4) & 0x70));
        }

        private void devTSTouchBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) return;
            if (actDevice == null) return;
            if (actDevice.Banks == null || actDevice.Banks.Count < 4 ||
                actDevice.Banks[3].Memory == null || actDevice.Banks[3].Memory.Count < 16) return;
            // Keeps the high nibble and replaces the low one: 0x5A with index 4 becomes 0x54.
            updateMemoryBank(4, (actDevice.Banks[3].Memory[4] & 0xF0) | (devTSTouchBase.SelectedIndex & 0x0F));
        }

        private void devTSTouchSAvg_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) return;
            if (actDevice == null) return;
            if (actDevice.Banks == null || actDevice.Banks.Count < 4 ||
                actDevice.Banks[3].Memory == null || actDevice.Banks[3].Memory.Count < 16) return;
            // Works as sensitivity does on byte 4: the low nibble is kept, the index goes in bits
            // 4-6, and bit 7 is cleared.
            updateMemoryBank(6, (actDevice.Banks[3].Memory[6] & 0x0F) | ((devTSTouchSAvg.SelectedIndex << 4) & 0x70));
        }

        private void devTSTouchSTimes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) return;
            if (actDevice == null) return;
            if (actDevice.Banks == null || actDevice.Banks.Count < 4 ||
                actDevice.Banks[3].Memory == null || actDevice.Banks[3].Memory.Count < 16) return;
            // Mask 0xF3 clears only bits 2-3. Byte 6 = 0x36 with index 2 gives 0x32 | 0x08 = 0x3A.
            updateMemoryBank(6, (actDevice.Banks[3].Memory[6] & 0xF3) | ((devTSTouchSTimes.SelectedIndex << 2) & 0x0C));
        }

        private void devTSTouchInfi_CheckedChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) return;
            if (actDevice == null) return;
            if (actDevice.Banks == null || actDevice.Banks.Count < 4 ||
                actDevice.Banks[3].Memory == null || actDevice.Banks[3].Memory.Count < 16) return;
            if (devTSTouchInfi.Checked)
                updateMemoryBank(8, actDevice.Banks[3].Memory[8] | 0x08);
            else updateMemoryBank(8, actDevice.Banks[3].Memory[8] & 0xF7);
        }

        private void devTSTouchSCycles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) return;
            if (actDevice == null) return;
            if (actDevice.Banks == null || actDevice.Banks.Count < 4 ||
                actDevice.Banks[3].Memory == null || actDevice.Banks[3].Memory.Count < 16) return;
            // Only bits 0-1 change: 0x36 with index 1 gives (0x36 & 0xFC) | 1 = 0x35.
            updateMemoryBank(6, (actDevice.Banks[3].Memory[6] & 0xFC) | (devTSTouchSCycles.SelectedIndex & 0x03));
        }

        private void devTSTouchDuration_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) return;
            if (actDevice == null) return;
            if (actDevice.Banks == null || actDevice.Banks.Count < 4 ||
                actDevice.Banks[3].Memory == null || actDevice.Banks[3].Memory.Count < 16) return;
            // Index 0-15 fills the whole high nibble of byte 5; the low nibble is kept.
            updateMemoryBank(5, (actDevice.Banks[3].Memory[5] & 0x0F) | ((devTSTouchDuration.SelectedIndex << 4) & 0xF0));
        }

        /// <summary>
        /// Download: loadData runs inside the wait form, and updateBasicData is passed as the
        /// follow-up handler so the controls show what was read.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= 3 ||
                actDevice.Banks[3] == null) return;
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(loadData),
                new DaemonBackAccessManager.SimpleHandler(this.updateBasicData), actDevice);
        }

        /// <summary>
        /// Pads the bank list to four and creates bank 3's memory list if needed. It then reads the
        /// whole bank when fewer than 16 bytes are cached, or otherwise only the five bytes from
        /// offset 4. A null or short reply returns early and leaves the cache as it was.
        /// </summary>
        void loadData(ProcessingMessage pm)
        {
            if (actDevice == null || actDevice.Banks == null) return;
            if (tpChnl == null) return;
            while (actDevice.Banks.Count < 4) actDevice.Banks.Add(new DALI10xMemoryBank());
            if (actDevice.Banks[3].Memory == null) actDevice.Banks[3].Memory = new List<byte>();
            if (actDevice.Banks[3].Memory.Count < 16)
            {
                // The whole-bank reply replaces the list. If it holds fewer than 16 bytes,
                // updateBasicData will still clear the controls.
                byte[] dat = tpChnl.CtrlInput.readWholeBank(actDevice.ShortAddress, 3, 255);
                if (dat == null) return;
                actDevice.Banks[3].Memory.Clear();
                actDevice.Banks[3].Memory.AddRange(dat);
            }
            else
            {
                byte[] ds = tpChnl.CtrlInput.readBankMemoryRange(actDevice.ShortAddress, 3, 4, 5, 255);
                if (ds == null || ds.Length < 5) return;
                // ds[0..4] map to offsets 4..8, so byte 7 is refreshed too, though no control
                // shows it.
                actDevice.Banks[3].Memory[4] = ds[0];
                actDevice.Banks[3].Memory[5] = ds[1];
                actDevice.Banks[3].Memory[6] = ds[2];
                actDevice.Banks[3].Memory[7] = ds[3];
                actDevice.Banks[3].Memory[8] = ds[4];
            }
        }

        /// <summary>
        /// Asks for confirmation before any write. saveData gets no follow-up handler because the
        /// controls already show the cached values.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure to upload this controller's parameters? Select Yes to continue.",
                "Upload advance parameters", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            if (actDevice == null) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= 3 ||
                actDevice.Banks[3] == null) return;
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(saveData), null, actDevice);
        }

        void saveData(ProcessingMessage pm)
        {
            if (actDevice == null) return;
            if (actDevice.Banks == null || actDevice.Banks.Count < 4 ||
                actDevice.Banks[3].Memory == null || actDevice.Banks[3].Memory.Count < 16) return;
            if (tpChnl == null) return;
            // The bytes are copied into locals before any write, so edits made while the upload
            // runs do not mix into it.
            int v1 = actDevice.Banks[3].Memory[4];
            int v2 = actDevice.Banks[3].Memory[5];
            int v3 = actDevice.Banks[3].Memory[6];
            int v4 = actDevice.Banks[3].Memory[8];
            // 0x55 goes to offset 2 first, as on the other advanced pages: the flag may stand for a
            // queued write that was dropped with Auto Upload off. The flag is set before the
            // write, so a cancel or failure at that point still counts as done for later writes.
            this.unlocked = true;
            tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, 3, 0x02, 0x55);
            if (pm.isCancel()) return;
            // Offsets 4-6 go in one three-byte write, and byte 7 is not sent. Each cancel check
            // stops the remaining writes and the reset.
            tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, 3, 0x04,
                new byte[] { (byte)v1, (byte)v2, (byte)v3 }); if (pm.isCancel()) return;
            tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, 3, 0x08, v4); if (pm.isCancel()) return;
            // Reached only when no cancel was seen, after all parameter bytes are written.
            tpChnl.CtrlInput.resetPowerCycle(actDevice.ShortAddress);
        }

        /// <summary>
        /// Called by every handler. Only when the byte actually changes does it store it and queue
        /// BackendUpdateRoutine with code 0x3000 | addr (offset 8 gives 0x3008) and the current
        /// unlocked state. It then sets unlocked, so only the first queued change after engaging a
        /// device carries the 0x55 write. data is cast to byte, keeping its low 8 bits.
        /// </summary>
        void updateMemoryBank(int addr, int data)
        {
            if (actDevice == null) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= INP_BANK_NO ||
                actDevice.Banks[INP_BANK_NO].Memory == null ||
                actDevice.Banks[INP_BANK_NO].Memory.Count <= addr) return;
            if (actDevice.Banks[INP_BANK_NO].Memory[addr] != (byte)data)
            {
                actDevice.Banks[INP_BANK_NO].Memory[addr] = (byte)data;
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine,
                    0, actDevice, (0x3000 | addr), unlocked ? 1 : 0);
                unlocked = true;
            }
        }

        /// <summary>
        /// Re-calibrate: sends resetPowerCycle straight from the UI thread, without the wait form
        /// or any bank write.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            if (tpChnl == null) return;
            tpChnl.CtrlInput.resetPowerCycle(actDevice.ShortAddress);
        }

        /// <summary>
        /// Takes the device object as p1. A p2 whose high byte is 0x30 names a bank offset in its
        /// low byte, and p3 &gt; 0 means the 0x55 write to offset 2 is skipped. The byte sent is
        /// read from the cache when the routine runs, not when it was queued, so it carries the
        /// latest value at that moment.
        /// </summary>
        public static void BackendUpdateRoutine(Object p1, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            if (p1 == null) return;
            if (!(p1 is DALI103Inputs)) return;
            DALI103Inputs u = (DALI103Inputs)p1;
            dali.DALIChannelControl ch = u.OwnerChannel;
            if (ch == null) return;
            DALIAddress addr = u.ShortAddress;
            bool unlock = (p3 > 0);

            // Any other p2 code writes nothing.
            if ((p2 & 0xFF00) == 0x3000)
            {
                int i1 = p2 & 0xFF;
                if (!unlock)
                    ch.CtrlInput.writeBankMemory(addr, AG2Ctrl_TouchPadSense.INP_BANK_NO, 0x02, 0x55);
                ch.CtrlInput.writeBankMemory(addr, AG2Ctrl_TouchPadSense.INP_BANK_NO, i1,
                    (int)u.Banks[AG2Ctrl_TouchPadSense.INP_BANK_NO].Memory[i1]);
            }
        }

        private void disRFFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) return;
            if (actDevice == null) return;
            if (actDevice.Banks == null || actDevice.Banks.Count < 4 ||
                actDevice.Banks[3].Memory == null || actDevice.Banks[3].Memory.Count < 16) return;
            if (disRFFilter.Checked)
                updateMemoryBank(8, actDevice.Banks[3].Memory[8] | 0x04);    //RF noise mode
            else
                updateMemoryBank(8, actDevice.Banks[3].Memory[8] & 0xFB);
        }




    }
}
