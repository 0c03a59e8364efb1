/*
 * Event handlers for the advanced dimmer push-button panel turn control changes into edits of the
 * active device's data and queue a backend update for each edit. Combo box and check box handlers
 * rewrite one byte, nibble or bit in the memory bank at INP_CTRL_BANK + InstNo. Text box handlers
 * rewrite timer fields of Instances[InstNo], then notify listeners and refresh the quick-setup
 * defaults. Each edit handler queues BackendUpdateRoutine through DaemonBackAccessManager with a
 * numeric code and the unlocked flag, then sets unlocked. The copy button gathers instances of the
 * same type that have a full bank and passes the ones the user picks to cloneData.
 */
using System;
using System.Windows.Forms;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
    public partial class AG2CtrlInst_AdvDimmer_BTN_MD1 : UserControl, ControlInstanceFullUploader, util.LanguagChangable, AdvanceButtonOptionChanger
    {
        /// <summary>
        /// Stores the selected combo index in byte 28 of this instance's bank, using the high bit
        /// to tell the two halves of the list apart.
        /// </summary>
        void IUDeviceNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While stopHandleEvents is set, control changes are ignored, so nothing is written or
            // queued.
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            // InstNo must index an existing instance, because the same number also selects the
            // bank INP_CTRL_BANK + InstNo.
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            // The bank must exist and hold at least ExpectBankSize bytes before any fixed offset
            // is written; a missing or short bank makes the handler do nothing.
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            // Indexes 32 and up are stored as (index - 32) << 1 with the high bit clear, and lower
            // indexes as (index << 1) | 0x80; for example, index 5 gives 0x8A and index 37 gives
            // 0x0A.
            if (((ComboBox)sender).SelectedIndex >= 32)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[28] = (byte)((((ComboBox)sender).SelectedIndex - 32) << 1);
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[28] = (byte)((((ComboBox)sender).SelectedIndex << 1) | 0x80);

            // The code passed here is 12288 plus the byte offset written (12316 = 12288 + 28), a
            // pattern the other bank handlers follow. The flag argument is 0 while unlocked is
            // still false and 1 afterwards.
            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                        new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                        , 0
                        , actDevice, 12316, unlocked ? 1 : 0, InstNo);
            // After the first queued update, later calls pass 1 as the flag.
            unlocked = true;
        }

        void IUInst_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            // This uses the same split as byte 28 but without the shift: index 5 gives 0x85 and
            // index 37 gives 0x05.
            if (((ComboBox)sender).SelectedIndex >= 32)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[29] = (byte)(((ComboBox)sender).SelectedIndex - 32);
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[29] = (byte)(((ComboBox)sender).SelectedIndex | 0x80);

            // 12317 = 12288 + 29, matching byte 29.
            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                        new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                        , 0
                        , actDevice, 12317, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        void MADevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            // The index is shifted left by one with no flag bit, so index 3 gives 0x06.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[46] = (byte)(((ComboBox)sender).SelectedIndex << 1);

            // 12334 = 12288 + 46, matching byte 46.
            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                        new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                        , 0
                        , actDevice, 12334, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        void MAInst_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            int tValue = ((ComboBox)sender).SelectedIndex;
            // The index goes into bits 2 and up, with the high bit always set and bits 0 and 1
            // clear; for example, index 3 gives (3 << 2) | 0x80 = 0x8C.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[47] = (byte)((tValue << 2) | 0x80);

            // 12335 = 12288 + 47, matching byte 47.
            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                        new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                        , 0
                        , actDevice, 12335, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        void doEnable1_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            // One handler serves several check boxes, and each box's Tag names the bit it owns in
            // byte 41.
            CheckBox tCHE = ((CheckBox)sender);
            // A box without a Tag changes nothing and queues nothing.
            if (tCHE.Tag == null)
                return;

            // Tag must hold a boxed int, because unboxing any other type throws
            // InvalidCastException.
            int tBitpos = (int)tCHE.Tag;

            // Only the tagged bit changes; for example, Tag 3 gives the mask 0x08, which is ORed
            // in when checked and cleared with ~0x08 when unchecked.
            if (tCHE.Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[41] |= (byte)(1 << tBitpos);
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[41] &= (byte)~(1 << tBitpos);

            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                        new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                        , 0
                        , actDevice, 12329, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        void doDisable1_CheckedChanged(object sender, EventArgs e)
        {
            // This mirrors the enable handler, but the tagged bits live in byte 42.
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            CheckBox tCHE = ((CheckBox)sender);
            if (tCHE.Tag == null)
                return;

            int tBitpos = (int)tCHE.Tag;

            if (tCHE.Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[42] |= (byte)(1 << tBitpos);
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[42] &= (byte)~(1 << tBitpos);


            // 12330 = 12288 + 42, matching byte 42.
            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                    new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                    , 0
                    , actDevice, 12330, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        void agCheckBox10_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            // Bit 0 of byte 44 follows this box; 0xFE clears only that bit and leaves the bits of
            // the neighbouring boxes alone.
            if (((CheckBox)sender).Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] |= 0x01;
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] &= 0xFE;

            // All three byte-44 handlers queue the same code, 12332, because they edit the same
            // byte.
            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                    new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                    , 0
                    , actDevice, 12332, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        void agCheckBox12_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            // Bit 1 of byte 44; 0xFD clears only bit 1.
            if (((CheckBox)sender).Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] |= 0x02;
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] &= 0xFD;

            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                    new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                    , 0
                    , actDevice, 12332, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        void agCheckBox14_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            // Bit 2 of byte 44; 0xFB clears only bit 2.
            if (((CheckBox)sender).Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] |= 0x04;
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] &= 0xFB;

            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                        new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                        , 0
                        , actDevice, 12332, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        void agCheckBox13_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            // Bit 4 of byte 50 (mask 0x10); 0xEF clears only that bit.
            if (((CheckBox)sender).Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] |= 0x10;
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] &= 0xEF;

            // 12338 = 12288 + 50; the bit-5 handler below queues the same code.
            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                        new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                        , 0
                        , actDevice, 12338, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        void agCheckBox11_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;
            // Bit 5 of byte 50 (mask 0x20); 0xDF clears only that bit.
            if (((CheckBox)sender).Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] |= 0x20;
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] &= 0xDF;

            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                        new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                        , 0
                        , actDevice, 12338, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        void InstAGSmartEngine_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            // Bit 2 of byte 3 (mask 0x04); 0xFB clears only that bit.
            if (((CheckBox)sender).Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] |= 0x04;
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] &= 0xFB;

            // 12291 = 12288 + 3, matching byte 3.
            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                        new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                        , 0
                        , actDevice, 12291, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        void actionPress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            int tValue = ((ComboBox)sender).SelectedIndex;
            // The press action takes the low nibble of byte 18 and keeps the high nibble. For
            // example, byte 0x50 with index 3 becomes 0x53. The index is masked to four bits, so
            // only indexes 0–15 are kept as-is.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[18] = (byte)((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[18] & 0xF0) | ((((ComboBox)sender).SelectedIndex) & 0x0F));

            // Press and release share byte 18, so both queue 12306 = 12288 + 18.
            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                        new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                        , 0
                        , actDevice, 12306, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// actionRelease_SelectedIndexChanged
        /// </summary>
        void actionRelease_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            int tValue = ((ComboBox)sender).SelectedIndex;
            // The release action takes the high nibble of byte 18 and keeps the low nibble; byte
            // 0x03 with index 5 becomes 0x53.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[18] = (byte)((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[18] & 0x0F) | ((((ComboBox)sender).SelectedIndex << 4) & 0xf0));


            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                        new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                        , 0
                        , actDevice, 12306, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// actionClick_SelectedIndexChanged
        /// </summary>
        void actionClick_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            int tValue = ((ComboBox)sender).SelectedIndex;
            // The click action takes the low nibble of byte 19, with the high nibble kept for the
            // double-click action.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[19] = (byte)((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[19] & 0xF0) | ((((ComboBox)sender).SelectedIndex) & 0x0F));

            // Click and double-click share byte 19, so both queue 12307.
            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                        new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                        , 0
                        , actDevice, 12307, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// actionDouble_SelectedIndexChanged
        /// </summary>
        void actionDouble_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            int tValue = ((ComboBox)sender).SelectedIndex;
            // The double-click action takes the high nibble of byte 19; index 2 over byte 0x04
            // gives 0x24.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[19] = (byte)((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[19] & 0x0F) | (((((ComboBox)sender).SelectedIndex) << 4) & 0xF0));

            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                        new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                        , 0
                        , actDevice, 12307, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        void actionLongRepeat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            int tValue = ((ComboBox)sender).SelectedIndex;
            // The long/repeat action takes the low nibble of byte 20; this handler never touches
            // the high nibble.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[20] = (byte)((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[20] & 0xF0) | ((tValue) & 0x0F));

            // 12308 = 12288 + 20, matching byte 20.
            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                        new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                        , 0
                        , actDevice, 12308, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        void shortT_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            // Timer handlers write to the instance object instead of the bank, so they check only
            // the instance index.
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;

            int tempValue;
            // If the text is not an integer, such as empty text or a partly typed value, nothing
            // changes and nothing is queued.
            if (!int.TryParse(shortT.Text, out tempValue))
            {
                return;
            }
            // The typed value is divided by 20 with integer division, so 500 is stored as 25, 30
            // as 1, and 19 as 0.
            actDevice.Instances[InstNo].PushButtonShortTimer = (UInt16)(tempValue / 20);

            // Timer updates use their own codes 50001–50004 instead of the 12288-plus-offset
            // scheme.
            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                        new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                        , 0
                        , actDevice, 50001, unlocked ? 1 : 0, InstNo);
            unlocked = true;

            // Listeners are told that this instance's attributes changed, and InstNo is passed
            // along.
            util.NotifierManager.notifyAttributeChanges(this, actDevice.Instances[InstNo], util.NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED, util.NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, InstNo);

            // After the timer change, the quick-setup defaults are recomputed.
            updateToQuickSetupDimmerDefault(true);
        }

        /// <summary>
        /// doubleT_TextChanged
        /// </summary>
        void doubleT_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            int tempValue;
            if (!int.TryParse(doubleT.Text, out tempValue))
            {
                return;
            }
            // The double-click timer uses the same divide-by-20 storage: 400 becomes 20.
            actDevice.Instances[InstNo].PushButtonDoubleTimer = (UInt16)(tempValue / 20);

            // The double-click timer queues code 50002.
            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                        new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                        , 0
                        , actDevice, 50002, unlocked ? 1 : 0, InstNo);
            unlocked = true;


            util.NotifierManager.notifyAttributeChanges(this, actDevice.Instances[InstNo], util.NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED, util.NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, InstNo);

            updateToQuickSetupDimmerDefault(true);
        }

        /// <summary>
        /// repeatT_TextChanged
        /// </summary>
        void repeatT_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            int tempValue;
            if (!int.TryParse(repeatT.Text, out tempValue))
            {
                return;
            }

            // The repeat timer is stored as the typed value divided by 20, so 100 becomes 5.
            actDevice.Instances[InstNo].PushButtonRepeatTimer = (UInt16)(tempValue / 20);

            // The repeat timer queues code 50003.
            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                        new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                        , 0
                        , actDevice, 50003, unlocked ? 1 : 0, InstNo);
            unlocked = true;

            util.NotifierManager.notifyAttributeChanges(this, actDevice.Instances[InstNo], util.NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED, util.NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, InstNo);

            updateToQuickSetupDimmerDefault(true);
        }

        /// <summary>
        /// stuckT_TextChanged
        /// </summary>
        void stuckT_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            // Unlike the other three timers, the stuck timer is stored as typed, with no division
            // by 20. If parsing fails, TryParse writes 0 into the field, and the update,
            // notification and default refresh still run.
            UInt16.TryParse(stuckT.Text, out actDevice.Instances[InstNo].PushButtonStuckTimer);

            // The stuck timer queues code 50004.
            util.DaemonBackAccessManager.addQueueControlNoRepeat(
                        new util.DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine)
                        , 0
                        , actDevice, 50004, unlocked ? 1 : 0, InstNo);
            unlocked = true;

            util.NotifierManager.notifyAttributeChanges(this, actDevice.Instances[InstNo], util.NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED, util.NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, InstNo);

            updateToQuickSetupDimmerDefault(true);
        }

        /// <summary>
        /// 拷貝指令
        /// </summary>
        void button1_Click(object sender, EventArgs e)
        {
            // The candidates for copying are the other instances of the same Type whose own bank
            // is present and full size.
            System.Collections.Generic.List<DALI103InputInstance> tList = new System.Collections.Generic.List<DALI103InputInstance>();
            DALI103InputInstance thisI = actDevice.Instances[InstNo];
            foreach (DALI103InputInstance itt in actDevice.Instances)
            {
                // A candidate's bank is found through its InstanceSequence, not its position in
                // the list.
                int bankOfInstance = AdvanceButtonOptions.INP_CTRL_BANK + itt.InstanceSequence;
                // The current instance is the source, so it is never offered as a target.
                if (itt == thisI)
                    continue;
                if (itt.Type != thisI.Type)
                    continue;
                if (actDevice.Banks == null || actDevice.Banks.Count <= bankOfInstance || actDevice.Banks[bankOfInstance].Memory == null || actDevice.Banks[bankOfInstance].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                    continue;

                tList.Add(itt);
            }
            // When no instance qualifies, no dialog is shown.
            if (tList.Count == 0)
                return;

            // The user picks the targets from the candidates; an empty pick ends the copy.
            configurator.daliforms.control103.optForm.DALI103SelectInstances tForm = configurator.daliforms.control103.optForm.DALI103SelectInstances.showDialog(actDevice, tList);
            if (tForm.Selected.Count == 0)
                return;

            // cloneData runs behind a processing dialog. It receives the selected instances as
            // Parameter1 and the state of the dialog's update check box as Parameter2.
            new util.ProcessingMessage(new util.ProcessingMessage.ProcessHandler(cloneData))
            {
                Parameter1 = tForm.Selected,
                Parameter2 = tForm.update.Checked
            }.ShowDialog();
        }
    }
}
