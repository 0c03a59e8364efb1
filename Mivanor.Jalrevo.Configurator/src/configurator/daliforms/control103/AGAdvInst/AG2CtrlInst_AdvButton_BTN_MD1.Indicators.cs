/*
 * Edits the local image of one push-button instance's control bank (bank INP_CTRL_BANK + InstNo of
 * actDevice) from indicator, IR-code, threshold and text-box controls, then queues each changed
 * byte for writing to the device. Most handlers share one path: check stopHandleEvents and the
 * device, instance and bank bounds, change bytes in Memory, then call
 * DaemonBackAccessManager.addQueueControlNoRepeat with BackendUpdateRoutine and MemoryWriteTask |
 * address. BackendUpdateRoutine later decodes that code and writes the byte through the channel's
 * CtrlInput. The shared unlocked field is read before each queue call and then set true, so only
 * writes queued while it is still false carry a 0. IR-code reads and syncs run loadIRCode or
 * SyncIRCode through startProcessWaitForm, with updateIRCode refreshing the text boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.configurator.util;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
    public partial class AG2CtrlInst_AdvButton_BTN_MD1 : UserControl, ControlInstanceFullUploader, LanguagChangable, AdvanceButtonOptionChanger
    {
        /// <summary>
        /// Task code tag for bank-memory writes: the byte address goes in the low 8 bits, so
        /// MemoryWriteTask | 24 is 0x3018, which BackendUpdateRoutine splits back into 0x3000 and
        /// address 24. Addresses must stay below 256 or they spill into the tag bits and the tag
        /// test fails.
        /// </summary>
        const int MemoryWriteTask = 0x3000;

        /// <summary>
        /// Sets one indicator's colour as three on/off bits, one bit per light in each of bytes 24,
        /// 25 and 26; the combo's Tag gives the light number, which is the bit position used in all
        /// three bytes.
        /// </summary>
        void evtLED1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0) return;
            if (InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize) return;

            int newSelect = ((ComboBox)sender).SelectedIndex;
            object oTag = ((ComboBox)sender).Tag;
            // Stays 0 when Tag is null, and int.TryParse also leaves it 0 when Tag is not a
            // number, so such a combo edits light 0.
            int lightNo = 0;
            if (oTag != null)
                int.TryParse(oTag.ToString(), out lightNo);

            // The selected index is read as a 3-bit colour code, with bit 2 going to byte 24, bit
            // 1 to byte 25 and bit 0 to byte 26. Example: index 5 (binary 101) on light 2 sets bit
            // 2 in bytes 24 and 26 and clears it in byte 25.
            int r = (newSelect & 0x4) != 0 ? 1 : 0;
            int g = (newSelect & 0x2) != 0 ? 1 : 0;
            int b = (newSelect & 0x1) != 0 ? 1 : 0;

            // All three bits are cleared before the new ones are ORed in, so a colour that turns a
            // channel off really removes the old bit and leaves other lights' bits untouched.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[24] &= (byte)(~(0x1 << lightNo));
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[25] &= (byte)(~(0x1 << lightNo));
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[26] &= (byte)(~(0x1 << lightNo));
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[24] |= (byte)(r << lightNo);
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[25] |= (byte)(g << lightNo);
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[26] |= (byte)(b << lightNo);

            updateIndicatorDisplayColor(sender, newSelect);

            // Each of the three bytes is queued separately; unlocked is passed before it is set,
            // so only the first of these can carry 0.
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, MemoryWriteTask | 24, unlocked ? 1 : 0, InstNo);
            unlocked = true;
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, MemoryWriteTask | 25, unlocked ? 1 : 0, InstNo);
            unlocked = true;
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, MemoryWriteTask | 26, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Stores the selection in the low nibble of byte 63 and keeps the high nibble, which
        /// comboBox1 owns.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0) return;
            if (InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize) return;

            int newSelect = ((ComboBox)sender).SelectedIndex;
            // Example: byte 0x5A with index 3 gives (0x5A & 0xF0) | 3 = 0x53.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[63] = (byte)((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[63] & 0xf0) | (newSelect & 0xf));

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, MemoryWriteTask | 63, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Stores the selection in the high nibble of byte 63 and keeps the low nibble, which
        /// comboBox2 owns.
        /// </summary>
        private void comboBox1_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0) return;
            if (InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize) return;

            int newSelect = ((ComboBox)sender).SelectedIndex;
            // Moved up 4 bits so it lands in the high nibble: index 3 becomes 0x30, and with byte
            // 0x5A the result is 0x0A | 0x30 = 0x3A.
            newSelect = newSelect << 4;
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[63] = (byte)((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[63] & 0x0f) | (newSelect & 0xf0));

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, MemoryWriteTask | 63, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Writes the selected index as a whole byte at address 21, the same address that the
        /// IR-code text box fills as its first byte.
        /// </summary>
        private void InstAGIndicator_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;

            // Only the user's pick (SelectionChangeCommitted) is written. This keeps values set
            // while refreshing the display from being queued as writes.

            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize) return;

            int newSelect = InstAGIndicator.SelectedIndex;
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[21] = (byte)newSelect;

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, MemoryWriteTask | 21, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Both simple-mode controls first update the advanced options from the simple settings and
        /// then recompute which controls are shown. Passing 1 when rbAdvSetup is checked and 0
        /// otherwise picks the layout.
        /// </summary>
        private void agCheckBox1_CheckedChanged_1(object sender, System.EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;

            updateAdvOptionBySimple();
            workOutDisplayOptions(rbAdvSetup.Checked ? 1 : 0, false);
        }

        private void smpOffInd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;

            updateAdvOptionBySimple();
            workOutDisplayOptions(rbAdvSetup.Checked ? 1 : 0, false);
        }

        /// <summary>
        /// Sets one byte of the instance bank and queues its write only when the value actually
        /// changes, so picking the same value again sends nothing. The bounds check compares
        /// against addr rather than ExpectBankSize, so any address inside the bank image is
        /// accepted.
        /// </summary>
        void updateMemoryBank(int addr,int data)
        {
            if (actDevice == null) return;
            if (InstNo < 0) return;
            if (InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count<=addr) return;

            // Only the low 8 bits of data count: both the comparison and the store cast to byte.
            if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr] != (byte)data)
            {
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr] = (byte)data;

                DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, MemoryWriteTask | addr, unlocked?1:0, InstNo);
                unlocked = true;
            }
        }

        /// <summary>
        /// Sets bits with OR and queues a write only if at least one bit was newly set. Example:
        /// byte 0x05 with data 0x04 is unchanged, so nothing is queued; with data 0x02 it becomes
        /// 0x07 and is queued.
        /// </summary>
        void updateMemoryBankOR(int addr, int data)
        {
            if (actDevice == null) return;
            if (InstNo < 0) return;
            if (InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count <= addr) return;

            if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr] | data) != actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr])
            {
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr] |= (byte)data;

                DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, MemoryWriteTask | addr, unlocked ? 1 : 0, InstNo);
                unlocked = true;
            }
        }

        /// <summary>
        /// Clears bits with AND (data is the mask of bits to keep) and queues a write only if some
        /// bit was cleared. Example: byte 0x07 with mask 0xFB becomes 0x03 and is queued; byte 0x03
        /// with the same mask is left alone.
        /// </summary>
        void updateMemoryBankAND(int addr, int data)
        {
            if (actDevice == null) return;
            if (InstNo < 0) return;
            if (InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count <= addr) return;

            if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr] & data) != actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr])
            {
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr] &= (byte)data;

                DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, MemoryWriteTask | addr, unlocked?1:0, InstNo);
                unlocked = true;
            }
        }

        /// <summary>
        /// Queued worker that carries out one task: p1 is the device, p2 the task code, p3 the
        /// unlocked flag (above 0 means unlocked) and p4 the instance number. The local actDevice
        /// and unlocked hide the fields of the same names, so this routine works only from its
        /// parameters.
        /// </summary>
        public void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            if (p1 == null) return;
            if (!(p1 is DALI103Inputs)) return;
            DALI103Inputs actDevice = (DALI103Inputs)p1;

            DALIChannelControl dalicc = actDevice.OwnerChannel;
            if (dalicc == null) return;

            DALIAddress daliaddr = actDevice.ShortAddress;
            bool unlocked = p3 > 0;
            int No = p4;

            // Code 80 sends the double-press timer through gateway.Channels and does not return.
            // Since 80 & 0xff00 is 0 and 80 matches none of the later codes, nothing else runs.
            if (p2 == 80)
            {
                gateway.Channels[(int)actDevice.ChannelID].CtrlInstance.setPushButtonDoubleTimer(daliaddr, No, (int)actDevice.Instances[No].PushButtonDoubleTimer);
            }

            // The memory-write tag is matched on bits 8 to 15 only, and the address is taken from
            // the low byte.
            if ((p2 & 0xff00) == MemoryWriteTask)
            {
                int bAddr = p2 & 0xff;
                {
                    // When the task was queued with unlocked 0, byte 2 of the bank is first
                    // written with 0x55, before the data byte is written.
                    if (!unlocked)
                        gateway.Channels[(int)actDevice.ChannelID].CtrlInput.writeBankMemory(daliaddr, AdvanceButtonOptions.INP_CTRL_BANK + No, 2, 0x55);

                    // The value written is read from the bank image when the task runs, not when
                    // it was queued, so a later edit to the same byte before this runs is what
                    // gets sent.
                    gateway.Channels[(int)actDevice.ChannelID].CtrlInput.writeBankMemory(daliaddr, AdvanceButtonOptions.INP_CTRL_BANK + No, bAddr, (int)actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + No].Memory[bAddr]);
                }
                unlocked = true;
                return;
            }

            // Codes 50001 to 50004 each send one push-button timer of instance No, read from
            // actDevice.Instances, through the owning channel's CtrlInstance.
            if (p2 == 50001)
            {
                dalicc.CtrlInstance.setPushButtonShortTimer(daliaddr, No, (int)actDevice.Instances[No].PushButtonShortTimer);
                return;
            }
            if (p2 == 50002)
            {
                dalicc.CtrlInstance.setPushButtonDoubleTimer(daliaddr, No, (int)actDevice.Instances[No].PushButtonDoubleTimer);
                return;
            }
            if (p2 == 50003)
            {
                dalicc.CtrlInstance.setPushButtonRepeatTimer(daliaddr, No, (int)actDevice.Instances[No].PushButtonRepeatTimer);
                return;
            }
            if (p2 == 50004)
            {
                dalicc.CtrlInstance.setPushButtonStuckTimer(daliaddr, No, (int)actDevice.Instances[No].PushButtonStuckTimer);
                return;
            }
        }

        /// <summary>
        /// Maps the combo's Tag 1, 2 or 3 to bank bytes 77, 78 or 79 and stores the selected index
        /// there through updateMemoryBank, which skips unchanged values. Any other Tag is ignored.
        /// </summary>
        private void adjRedLv_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0) return;
            if (InstNo >= actDevice.Instances.Count) return;
            if (sender == null) return;
            if (((Control)sender).Tag == null) return;
            int lightIdx;
            if (!int.TryParse(((Control)sender).Tag.ToString(),out lightIdx)) return;
            int data = ((ComboBox)sender).SelectedIndex;
            if (lightIdx == 1) updateMemoryBank(77, data);
            if (lightIdx == 2) updateMemoryBank(78, data);
            if (lightIdx == 3) updateMemoryBank(79, data);
        }

        /// <summary>
        /// Needs both the instance bank and bank 3 in the image, because loadIRCode fills bank 3
        /// and updateIRCode displays bytes from both banks.
        /// </summary>
        private void btnIRRead_Click(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0) return;
            if (InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo] == null) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= 3 || actDevice.Banks[3] == null) return;

            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(loadIRCode), new DaemonBackAccessManager.SimpleHandler(updateIRCode), actDevice, null, null);
        }

        /// <summary>
        /// Shows bytes 21 to 24 of the instance bank as eight hex digits, for example 0x12, 0xAB,
        /// 0x00, 0x7F as "12AB007F". stopHandleEvents is held so that setting txtIRCodeS.Text does
        /// not make txtIRCodeS_TextChanged queue the same bytes again.
        /// </summary>
        void updateIRCode()
        {
            stopHandleEvents = true;

            txtIRCodeS.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[21].ToString("X2") +
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[21 + 1].ToString("X2") +
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[21 + 2].ToString("X2") +
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[21 + 3].ToString("X2");
            // If bank 3 has fewer than 8 bytes, its code cannot be shown, so the second box copies
            // the instance's code.
            if (actDevice.Banks[3].Memory == null || actDevice.Banks[3].Memory.Count < 8) { txtIRCodeC.Text = txtIRCodeS.Text; }
            else
            {
                txtIRCodeC.Text = actDevice.Banks[3].Memory[4].ToString("X2") + actDevice.Banks[3].Memory[5].ToString("X2") + actDevice.Banks[3].Memory[6].ToString("X2") + actDevice.Banks[3].Memory[7].ToString("X2");
            }

            stopHandleEvents = false;
        }

        /// <summary>
        /// Refreshes bytes 4 to 7 of bank 3 from the device so that updateIRCode can display them.
        /// </summary>
        void loadIRCode(ProcessingMessage pm)
        {
            if (actDevice == null) return;
            if (InstNo < 0) return;
            if (InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= 3 || actDevice.Banks[3] == null) return;

            // With fewer than 8 banks or a bank 3 image shorter than 8 bytes, bank 3 is replaced by
            // a whole-bank read. Otherwise only bytes 4 to 7 are refreshed in place.
            if (actDevice.Banks.Count < 8 || actDevice.Banks[3].Memory.Count < 8)
            {
                byte[] mem = tpChnl.CtrlInput.readWholeBank(actDevice.ShortAddress, 3, 255);
                actDevice.Banks[3].Memory.Clear();
                actDevice.Banks[3].Memory.AddRange(mem);
            }
            else 
            {
                byte[] mem = tpChnl.CtrlInput.readBankMemoryRange(actDevice.ShortAddress, 3, 4, 4, 255);
                // A null or short reply leaves bank 3 as it was.
                if (mem != null && mem.Length >= 4)
                {
                    for (int i = 0; i < 4; i++) actDevice.Banks[3].Memory[0x04 + i] = mem[i];
                }
            }

        }

        /// <summary>
        /// Parses the box as hex and stores it big-endian in bytes 21 to 24. "12AB007F" becomes
        /// 0x12, 0xAB, 0x00, 0x7F, and a shorter text such as "7F" fills the upper bytes with 0.
        /// Empty or non-hex text throws, the catch swallows it, and nothing is stored or queued.
        /// </summary>
        private void txtIRCodeS_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0) return;
            if (InstNo >= actDevice.Instances.Count) return;

            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo] == null) return;

            try
            {
                // Only the low 32 bits of the parsed value are kept, because each shift takes one
                // byte from bits 24 to 31 down to bits 0 to 7.
                Int64 hexVal = Int64.Parse(txtIRCodeS.Text, System.Globalization.NumberStyles.HexNumber);
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[21 + 0] = (byte)((hexVal >> (3 * 8)) & 0xff);
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[21 + 1] = (byte)((hexVal >> (2 * 8)) & 0xff);
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[21 + 2] = (byte)((hexVal >> (1 * 8)) & 0xff);
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[21 + 3] = (byte)((hexVal >> (0 * 8)) & 0xff);

                DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, MemoryWriteTask | 21, unlocked ? 1 : 0, InstNo);
                unlocked = true;
                DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, MemoryWriteTask | (21 + 1), unlocked ? 1 : 0, InstNo);
                unlocked = true;
                DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, MemoryWriteTask | (21 + 2), unlocked ? 1 : 0, InstNo);
                unlocked = true;
                DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, MemoryWriteTask | (21 + 3), unlocked ? 1 : 0, InstNo);
                unlocked = true;
            }
            catch (Exception) { };
        }

        /// <summary>
        /// After the controls are retitled, the display text "INDColList" is split on ';' into
        /// ColorTxts. A blank entry keeps the existing colour name, and entries beyond the length
        /// of ColorTxts are ignored.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "ADVPushButton");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "ADVPushButton");
            string clrList = ToolDisplayLanguage.getDisplayText("ADVPushButton", "INDColList", "", null);
            if (clrList != null && clrList.Trim().Length > 0)
            {
                string[] s1 = clrList.Split(';');
                for (int i = 0; i < s1.Length && i < ColorTxts.Length; i++)
                    if (s1[i].Trim().Length > 0) ColorTxts[i] = s1[i].Trim();
            }
        }

        /// <summary>
        /// Listens for data-change notifications only while the control sits in a parent: it
        /// registers when attached and unregisters when removed.
        /// </summary>
        private void AG2CtrlInst_AdvButton_BTN_MD1_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent == null)
                NotifierManager.removeListener(new NotifierManager.SimpleParameterHandler(DataChangeEventHandler), 0);
            else
                NotifierManager.addListener(new NotifierManager.SimpleParameterHandler(DataChangeEventHandler), 0);
        }

        private void btnIRSync_Click(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0) return;
            if (InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo] == null) return;

            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(SyncIRCode), new DaemonBackAccessManager.SimpleHandler(updateIRCode), actDevice, null, null);
        }

        /// <summary>
        /// Copies the code held in bank 3 bytes 4 to 7 on the device into the instance's bytes 21
        /// to 24 and queues the four writes. updateIRCode then shows the new bytes.
        /// </summary>
        void SyncIRCode(ProcessingMessage pm)
        {
            if (actDevice == null) return;
            if (InstNo < 0) return;
            if (InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo] == null) return;

            byte[] mem = tpChnl.CtrlInput.readBankMemoryRange(actDevice.ShortAddress, 3, 4, 4, 255);
            if (mem != null && mem.Length >= 4)
            {
                for (int i = 0; i < 4; i++) actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[21 + i] = mem[i];

                DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, MemoryWriteTask | 21, unlocked ? 1 : 0, InstNo);
                unlocked = true;
                DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, MemoryWriteTask | (21 + 1), unlocked ? 1 : 0, InstNo);
                unlocked = true;
                DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, MemoryWriteTask | (21 + 2), unlocked ? 1 : 0, InstNo);
                unlocked = true;
                DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, MemoryWriteTask | (21 + 3), unlocked ? 1 : 0, InstNo);
                unlocked = true;
            }
        }

        /// <summary>
        /// Each parsable edit is stored right away in byte 60, truncated to a byte, so 300 is
        /// stored as 44. txtBox_Leave then shows the stored value.
        /// </summary>
        private void btnSThs_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0) return;
            if (InstNo >= actDevice.Instances.Count) return;

            int newThs;
            if (int.TryParse(btnSThs.Text, out newThs)) 
            {
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[60] = (byte)newThs;

                DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, MemoryWriteTask | 60, unlocked ? 1 : 0, InstNo);
                unlocked = true;
            }
        }

        /// <summary>
        /// When a text box is left (or Enter is pressed), its text is reset from the model so that
        /// it shows what was actually stored. stopHandleEvents keeps the reset text from firing
        /// TextChanged writes.
        /// </summary>
        void txtBox_Leave(object sender, System.EventArgs e)
        {
            if (actDevice == null) return;
            if (InstNo < 0) return;
            if (InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize) return;

            stopHandleEvents = true;
            // The short, double and repeat timers are shown multiplied by 20, while the stuck
            // timer is shown as stored. Example: a stored short timer of 25 is shown as 500.
            if (shortT == sender) shortT.Text = (actDevice.Instances[InstNo].PushButtonShortTimer * 20).ToString();
            if (doubleT == sender) doubleT.Text = (actDevice.Instances[InstNo].PushButtonDoubleTimer * 20).ToString();
            if (repeatT == sender) repeatT.Text = (actDevice.Instances[InstNo].PushButtonRepeatTimer * 20).ToString();
            if (stuckT == sender) stuckT.Text = (actDevice.Instances[InstNo].PushButtonStuckTimer).ToString();

            if (smpOffLv == sender) smpOffLv.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[33].ToString();
            if (smpOnMinLv == sender) smpOnMinLv.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[34].ToString();
            // The delay box shows the short push-button timer, scaled like shortT.
            if (smpDelay == sender) smpDelay.Text = (actDevice.Instances[InstNo].PushButtonShortTimer * 20).ToString();
            if (smpOnLv == sender) 
            {
                // Byte 30 picks which level byte to show: a value from 3 up to 2 plus the number
                // of smpLvSteps items shows byte 33 + value - 1 (for example, 4 shows byte 36).
                // Any other value shows byte 40.
                int tmp = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[30];
                if (tmp >= 3 && (tmp - 3) < smpLvSteps.Items.Count) 
                    smpOnLv.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[33 + tmp - 1].ToString();
                else 
                    smpOnLv.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[40].ToString();
            }
            if (btnSThs == sender) btnSThs.Text = ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[60]) & 0xff).ToString();
            stopHandleEvents = false;
        }

        /// <summary>
        /// Enter acts like leaving the box. Handled is set so that the key is not processed
        /// further.
        /// </summary>
        void txtBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                e.Handled = true;
                txtBox_Leave(sender, e );
            }
        }

        /// <summary>
        /// Frees the designer components only when disposing explicitly, then lets the base
        /// UserControl release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
