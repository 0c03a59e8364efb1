/*
 * Turns edits in the advanced button settings controls into bit, nibble or byte changes in one
 * device memory bank, queues each change for the backend, and decides which feedback and mode
 * controls are shown. Each handler runs the same guard chain, edits bank INP_CTRL_BANK + InstNo,
 * then passes BackendUpdateRoutine, the device, an address and InstNo to
 * DaemonBackAccessManager.addQueueControlNoRepeat. Each address is 0x3000 plus the index of the
 * byte just changed, for example 0x302C for byte 44. The shared unlocked field is passed as 0
 * until some handler has queued a change, since each handler sets it true after queuing.
 * workOutDisplayOptions reads FeedbackType and the simple-mode checkboxes to set visibility,
 * positions and the group height.
 */
using mivanor.jalrevo.configurator.util;
using System;
using System.Linq;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
    public partial class AG2CtrlInst_AdvButton_BTN_MD1 : UserControl, ControlInstanceFullUploader, LanguagChangable, AdvanceButtonOptionChanger
    {
        /// <summary>
        /// Keeps bit 2 of byte 44 in step with the checkbox: OR with 4 sets it and AND with 0xFB
        /// clears it, leaving the other seven bits alone, e.g. 0x13 becomes 0x17 when checked and
        /// 0x13 again when cleared.
        /// </summary>
        private void agCheckBox14_CheckedChanged(object sender, EventArgs e)
        {
            // While stopHandleEvents is set the change is ignored, so controls set from code write
            // nothing and queue nothing.
            if (stopHandleEvents)
                return;
            // With no device loaded there is no bank to edit.
            if (actDevice == null)
                return;
            // InstNo must name an existing instance of the device before it is used to pick a
            // bank.
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            // Bank INP_CTRL_BANK + InstNo belongs to this instance; requiring at least
            // ExpectBankSize bytes keeps the fixed offsets used below inside its memory, and a
            // missing or short bank drops the edit silently.
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            // Checkbox can just be checked or unchecked
            if (((CheckBox)sender).Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] |= (byte)4;
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] &= (byte)0xFB;
            // 0x302C is 0x3000 + 44, the byte just changed; unlocked gives 0 on the first queued
            // change and 1 on later ones.
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine,
            0, actDevice, 0x302C, unlocked ? 1 : 0, InstNo);
            // Set only after queuing, so the current call still passes the earlier state.
            unlocked = true;

        }

        /// <summary>
        /// Keeps bit 4 of byte 50 in step with the checkbox: 16 sets it and 0xEF clears it, e.g.
        /// 0x21 becomes 0x31 when checked.
        /// </summary>
        private void agCheckBox13_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            // Checkbox can just be checked or unchecked
            if (((CheckBox)sender).Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] |= (byte)16;
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] &= (byte)0xEF;
            // Byte 50 is shared with agCheckBox11, so both handlers queue the same address 0x3032.
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine,
            0, actDevice, 0x3032, unlocked ? 1 : 0, InstNo);
            unlocked = true;

        }

        /// <summary>
        /// Keeps bit 5 of byte 50 in step with the checkbox: 32 sets it and 0xDF clears it, e.g.
        /// 0x10 becomes 0x30 when checked; bit 4 from agCheckBox13 is untouched.
        /// </summary>
        private void agCheckBox11_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            // Checkbox can just be checked or unchecked
            if (((CheckBox)sender).Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] |= (byte)32;
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] &= (byte)0xDF;
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine,
            0, actDevice, 0x3032, unlocked ? 1 : 0, InstNo);
            unlocked = true;

        }

        /// <summary>
        /// The bit of byte 43 comes from the sender's Tag, so this handler serves any checkbox
        /// whose Tag holds a bit index and edits only that bit.
        /// </summary>
        private void indRP1_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            CheckBox cb = (CheckBox)sender;
            // A checkbox with no Tag changes nothing and queues nothing.
            if (cb.Tag == null)
                return;
            // Tag must hold a boxed int, as unboxing any other type throws InvalidCastException;
            // for Tag 3 the mask is 1 << 3 = 8 to set, and ~8 cast to byte is 0xF7 to clear.
            int bit = (int)cb.Tag;

            // Checkbox can just be checked or unchecked
            if (((CheckBox)sender).Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[43] |= (byte)(1 << bit);
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[43] &= (byte)~(1 << bit);
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine,
            0, actDevice, 0x302B, unlocked ? 1 : 0, InstNo);
            unlocked = true;

        }


        /// <summary>
        /// Runs as the user types in tptimer, so byte 31 follows each parsable edit before a list
        /// entry is picked.
        /// </summary>
        private void tptimer_TextUpdate(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            // Holds the entered time in milliseconds; the byte stores it in steps of 200.
            int width = 0;
            // Text that is not a whole number, including an empty box, leaves byte 31 as it was
            // and queues nothing.
            if (!int.TryParse(tptimer.Text, out width)) // trouble in parsing?
                return;

            // Integer division drops the remainder and the mask keeps the low eight bits: 1000
            // gives 5, 399 gives 1, 199 gives 0, and 51200 gives 256, stored as 0.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[31] = (byte)((width / 200) & 0xFF);
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine,
            0, actDevice, 0x301f, unlocked ? 1 : 0, InstNo);
            unlocked = true;

        }

        /// <summary>
        /// Keeps bit 2 of byte 3 in step with the checkbox: 4 sets it and 0xFB clears it, queued at
        /// 0x3003.
        /// </summary>
        private void InstAGSmartEngine_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            // Checkbox can just be checked or unchecked
            if (((CheckBox)sender).Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] |= (byte)4;
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] &= (byte)0xFB;
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine,
            0, actDevice, 0x3003, unlocked ? 1 : 0, InstNo);
            unlocked = true;

        }

        /// <summary>
        /// The press action is the low nibble of byte 18 and the release action the high nibble, so
        /// each handler masks out and keeps the other's half.
        /// </summary>
        private void actionPress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            int value = ((ComboBox)sender).SelectedIndex;
            // Example: byte 18 is 0x5A and index 7 is chosen, giving (0x5A & 0xF0) | 0x07 = 0x57;
            // an index of -1, meaning nothing selected, is masked to 0x0F.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[18] =
                (byte)((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[18] & 0xF0) | (((ComboBox)sender).SelectedIndex & 0x0F));
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine,
            0, actDevice, 0x3012, unlocked ? 1 : 0, InstNo);
            unlocked = true;

        }

        /// <summary>
        /// Writes the high nibble of byte 18 and keeps the press action in the low nibble; both
        /// halves are queued at the same address 0x3012.
        /// </summary>
        private void actionRelease_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            int value = ((ComboBox)sender).SelectedIndex;

            // Example: byte 18 is 0x3A and index 5 is chosen, giving 0x0A | 0x50 = 0x5A; indexes
            // above 15 lose their upper bits, and -1 becomes 0xF0.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[18] =
                (byte)((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[18] & 0x0F) | ((((ComboBox)sender).SelectedIndex << 4) & 0xF0));
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine,
            0, actDevice, 0x3012, unlocked ? 1 : 0, InstNo);
            unlocked = true;

        }

        /// <summary>
        /// The click action is the low nibble of byte 19; the double action shares the byte in its
        /// high nibble.
        /// </summary>
        private void actionClick_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            int value = ((ComboBox)sender).SelectedIndex;
            // Example: byte 19 is 0x42 and index 3 is chosen, giving 0x40 | 0x03 = 0x43.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[19] =
                (byte)((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[19] & 0xF0) | (((ComboBox)sender).SelectedIndex & 0x0F));
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine,
            0, actDevice, 0x3013, unlocked ? 1 : 0, InstNo);
            unlocked = true;

        }

        /// <summary>
        /// Writes the double action into the high nibble of byte 19, leaving the click action in
        /// the low nibble.
        /// </summary>
        private void actionDouble_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            int value = ((ComboBox)sender).SelectedIndex;
            // Example: byte 19 is 0x43 and index 2 is chosen, giving 0x03 | 0x20 = 0x23.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[19] =
                (byte)((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[19] & 0x0F) | ((((ComboBox)sender).SelectedIndex << 4) & 0xF0));
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine,
            0, actDevice, 0x3013, unlocked ? 1 : 0, InstNo);
            unlocked = true;

        }

        /// <summary>
        /// The long action is the low nibble of byte 20; the high nibble is kept as read and is not
        /// written here.
        /// </summary>
        private void actionLong_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            int value = ((ComboBox)sender).SelectedIndex;
            // Example: byte 20 is 0x80 and index 9 is chosen, giving 0x80 | 0x09 = 0x89.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[20] =
                (byte)((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[20] & 0xF0) | (((ComboBox)sender).SelectedIndex & 0x0F));
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine,
            0, actDevice, 0x3014, unlocked ? 1 : 0, InstNo);
            unlocked = true;

        }

        /// <summary>
        /// Makes the same write as tptimer_TextUpdate, covering the case where a time is picked
        /// from the list rather than typed; both queue 0x301f.
        /// </summary>
        private void tptimer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            int width = 0;
            if (!int.TryParse(tptimer.Text, out width)) // trouble in parsing?
                return;
            // adjust to multiplier of 200 ms for the button use
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[31] = (byte)((width / 200) & 0xFF);
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine,
            0, actDevice, 0x301f, unlocked ? 1 : 0, InstNo);
            unlocked = true;

        }

        /// <summary>
        /// Handles the setup mode radio buttons: the layout follows the choice at once and byte 5
        /// records it.
        /// </summary>
        private void agUseAdv_CheckedChanged(object sender, EventArgs e)
        {
            // Runs before the guard chain, so the visible layout matches the radio choice even
            // while events are suppressed or no device is loaded.
            workOutDisplayOptions((rbAdvSetup.Checked) ? 1 : 0);
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            // Enable advanced config or not, inverted to DALI configuration bit
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[5] = (byte)((rbAdvSetup.Checked) ? 0 : 1);
            // Byte 5 is written whole, replacing any other bits in it, and is queued at 0x3005.
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine,
            0, actDevice, 0x3005, unlocked ? 1 : 0, InstNo);
            unlocked = true;

        }

        /// <summary>
        /// Sets the visibility, position and group height of the feedback controls from
        /// FeedbackType, then chooses the group box list for the mode; advmode 0 means simple setup
        /// and any other value advanced setup. Each FeedbackType branch shows one more row of
        /// gbp2_3 height per visible row, and lbpLevl with btnSThs is moved into a row that branch
        /// hides so the pair fills it.
        /// </summary>
        private void workOutDisplayOptions(int advmode, bool mustChange = false)
        {
            // IR remote feedback shows only the IR code fields and buttons, so the group needs a
            // single row.
            if (FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_IRREMOTE)
            {
                // FBCmps holds the feedback controls shared by the indicator modes; IR mode hides
                // them all.
                for (int i = 0; i < FBCmps.Count; i++)
                    FBCmps[i].Visible = false;
                lbINDRGB.Visible = false;
                adjRedLv.Visible = false;
                adjGreenLv.Visible = false;
                adjBlueLv.Visible = false;
                lbRIRC.Visible = true;
                txtIRCodeS.Visible = true;
                txtIRCodeC.Visible = true;
                btnIRRead.Visible = true;
                btnIRSync.Visible = true;
                lbINDRGB.Visible = false;
                adjRedLv.Visible = false;
                adjGreenLv.Visible = false;
                adjBlueLv.Visible = false;
                InstAGIndicator.Visible = false;
                lbINDMD.Visible = false;
                lbpLevl.Visible = false;
                btnSThs.Visible = false;
                // One row for the IR code fields.
                gbp2_3.Height = smEnLine1Height;
            }
            else if (FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_MONO || FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_MONO_EXT_SWITCH)
            {
                // Mono feedback shows the shared feedback controls but hides every colour choice
                // and the RGB level adjusters.
                for (int i = 0; i < FBCmps.Count; i++)
                    FBCmps[i].Visible = true;
                for (int i = 0; i < IndicatorColors.Length; i++)
                    IndicatorColors[i].Visible = false;
                lbINDRGB.Visible = false;
                adjRedLv.Visible = false;
                adjGreenLv.Visible = false;
                adjBlueLv.Visible = false;
                lbRIRC.Visible = false;
                txtIRCodeS.Visible = false;
                txtIRCodeC.Visible = false;
                btnIRRead.Visible = false;
                btnIRSync.Visible = false;
                lbINDRGB.Visible = false;
                adjRedLv.Visible = false;
                adjGreenLv.Visible = false;
                adjBlueLv.Visible = false;
                InstAGIndicator.Visible = true;
                lbINDMD.Visible = true;
                // The RGB row is hidden in mono mode, so the level label and btnSThs take its
                // place.
                lbpLevl.Left = lbINDRGB.Left;
                lbpLevl.Top = lbINDRGB.Top;
                btnSThs.Left = adjRedLv.Left;
                btnSThs.Top = adjRedLv.Top;
                // The external switch variant adds the level row: two rows instead of one.
                if (FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_MONO_EXT_SWITCH)
                {
                    lbpLevl.Visible = true;
                    btnSThs.Visible = true;
                    gbp2_3.Height = smEnLine2Height;
                }
                else
                {
                    lbpLevl.Visible = false;
                    btnSThs.Visible = false;
                    gbp2_3.Height = smEnLine1Height;
                }
            }
            else if (FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_COLOR || FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_COLOR_EXT_SWITCH)
            {
                // Colour feedback shows the shared controls, every colour choice and the RGB
                // adjusters, but not the IR fields.
                for (int i = 0; i < FBCmps.Count; i++)
                    FBCmps[i].Visible = true;
                for (int i = 0; i < IndicatorColors.Length; i++)
                    IndicatorColors[i].Visible = true;
                lbRIRC.Visible = false;
                txtIRCodeS.Visible = false;
                txtIRCodeC.Visible = false;
                btnIRRead.Visible = false;
                btnIRSync.Visible = false;
                lbINDRGB.Visible = true;
                adjRedLv.Visible = true;
                adjGreenLv.Visible = true;
                adjBlueLv.Visible = true;
                InstAGIndicator.Visible = true;
                lbINDMD.Visible = true;
                // The IR row is hidden in colour mode, so the level label and btnSThs move there,
                // below the RGB row.
                lbpLevl.Left = lbRIRC.Left;
                lbpLevl.Top = lbRIRC.Top;
                btnSThs.Left = txtIRCodeS.Left;
                btnSThs.Top = txtIRCodeS.Top;
                // Colour uses two rows, and three with the external switch level row.
                if (FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_COLOR_EXT_SWITCH)
                {
                    lbpLevl.Visible = true;
                    btnSThs.Visible = true;
                    gbp2_3.Height = smEnLine3Height;
                }
                else
                {
                    lbpLevl.Visible = false;
                    btnSThs.Visible = false;
                    gbp2_3.Height = smEnLine2Height;
                }

            }
            else
            {
                // Reached for FEEDBACKTYPE_NONE, FEEDBACKTYPE_NONE_EXT_SWITCH and any other value,
                // hiding every feedback control.
                for (int i = 0; i < FBCmps.Count; i++)
                    FBCmps[i].Visible = false;
                lbINDRGB.Visible = false;
                adjRedLv.Visible = false;
                adjGreenLv.Visible = false;
                adjBlueLv.Visible = false;
                lbRIRC.Visible = false;
                txtIRCodeS.Visible = false;
                txtIRCodeC.Visible = false;
                btnIRRead.Visible = false;
                btnIRSync.Visible = false;
                lbINDRGB.Visible = false;
                adjRedLv.Visible = false;
                adjGreenLv.Visible = false;
                adjBlueLv.Visible = false;
                InstAGIndicator.Visible = false;
                lbINDMD.Visible = false;

                // The indicator row is hidden here, so the level label and btnSThs take its spot
                // as the first row.
                lbpLevl.Left = lbINDMD.Left;
                lbpLevl.Top = lbINDMD.Top;
                btnSThs.Left = InstAGIndicator.Left;
                btnSThs.Top = InstAGIndicator.Top;
                // Only the external switch variant shows the level pair, giving one row; otherwise
                // the group shrinks to smEnLine0Height.
                if (FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE_EXT_SWITCH)
                {
                    lbpLevl.Visible = true;
                    btnSThs.Visible = true;
                    gbp2_3.Height = smEnLine1Height;
                }
                else
                {
                    lbpLevl.Visible = false;
                    btnSThs.Visible = false;
                    gbp2_3.Height = smEnLine0Height;
                }

            }



            // The first else binds to the smpLongScenes test and the second to this advmode test;
            // keep that pairing if braces are added.
            if (advmode == 0)
                if (smpLongScenes.Checked)
                {
                    // Long-scene simple setup uses Sim2List and leaves gbp2_4cS1 and gbp2_4cS2 as
                    // they are.
                    reorder.changeGroupBox(Sim2List);
                }
                else
                {
                    // The two option groups follow their checkboxes before Sim1List is applied
                    // through reorder.changeGroupBox.
                    gbp2_4cS1.Visible = smpLongDimmer.Checked;
                    gbp2_4cS2.Visible = smpDelayOnOff.Checked;
                    reorder.changeGroupBox(Sim1List);
                }
            else
                reorder.changeGroupBox(AdvAList);

            // The paddle option is shown for the on/off and one-switch simple modes, and hidden
            // for every other choice.
            if (smpOnOff.Checked || smpOneSwitch.Checked)
                smpPaddle.Visible = true;
            else
                smpPaddle.Visible = false;

        }
    }
}
