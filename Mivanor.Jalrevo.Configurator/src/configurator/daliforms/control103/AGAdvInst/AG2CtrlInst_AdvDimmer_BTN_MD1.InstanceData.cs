/*
 * Mirrors the advanced settings of one push-button control instance between a device memory bank
 * and the controls of this user control. The bank used is always the one at INP_CTRL_BANK +
 * InstNo. updateInstData decodes that bank and the instance timers into the controls while
 * stopHandleEvents is set. The change handlers each patch one byte or bit of the local bank, then
 * queue BackendUpdateRoutine with a code whose low byte is the offset they changed. The load and
 * save buttons read the bank and timers from the device, or write them back, through tpChnl. The
 * unlocked flag is cleared on reload and set after every queued update.
 */
using System;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
    public partial class AG2CtrlInst_AdvDimmer_BTN_MD1 : System.Windows.Forms.UserControl, ControlInstanceFullUploader, LanguagChangable, AdvanceButtonOptionChanger
    {
        /// <summary>
        /// Fills every control from the cached bank and instance timers; it is the completion
        /// handler of the reload in button8_Click. It returns silently, leaving the controls as
        /// they were, when there is no device, InstNo is out of range, or the bank is missing or
        /// shorter than ExpectBankSize.
        /// </summary>
        public void updateInstData()
        {
            if (actDevice == null) return;
            if ((InstNo < 0) || (InstNo >= actDevice.Instances.Count)) return;

            // Every later index up to 79 relies on this size check passing; each handler below
            // repeats the same guard before touching Memory.
            if ((actDevice.Banks == null) || (actDevice.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + InstNo)) ||
                (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null) || (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)) return;

            // Setting SelectedIndex and Checked below raises the change handlers; this flag makes
            // them return at once, so filling the form neither rewrites the bank nor queues device
            // updates. The early returns above leave the flag untouched.
            stopHandleEvents = true;

            // Only the cached copy of byte 2 is changed here; doUploadInstanceAdvance writes its
            // own constant to offset 2 on the device rather than this value.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[2] = 255;

            // Short, double and repeat timers are stored in units of 20 and shown scaled, so a
            // stored 25 displays as 500; the stuck timer on the next lines is shown unscaled.
            shortT.Text = (actDevice.Instances[InstNo].PushButtonShortTimer * 20).ToString();
            doubleT.Text = (actDevice.Instances[InstNo].PushButtonDoubleTimer * 20).ToString();
            repeatT.Text = (actDevice.Instances[InstNo].PushButtonRepeatTimer * 20).ToString();
            stuckT.Text = actDevice.Instances[InstNo].PushButtonStuckTimer.ToString();
            // Bytes 77 to 79 are used directly as list positions, so each colour list must have
            // more entries than the stored value.
            adjRedLv.SelectedIndex = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[77];
            adjGreenLv.SelectedIndex = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[78];
            adjBlueLv.SelectedIndex = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[79];

            // 설정 체크박스
            InstStop3bEvent.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] & 0x02) != 0;
            // Byte 3 holds option flags: bit 0x02 drives InstStop3bEvent and bit 0x04 drives
            // InstAGSmartEngine.
            InstAGSmartEngine.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] & 0x04) != 0;

            // 용도
            setComboBoxIndex(actionPress1, actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[18] & 0x0F, -2);
            // Action bytes pack two 4-bit codes each: byte 18 is press in the low nibble and
            // release in the high, byte 19 is click low and double high, byte 20 is long in its
            // low nibble, byte 63 is long start low and long stop high. For example, byte 18 =
            // 0x31 selects press code 1 and release code 3.
            setComboBoxIndex(actionRelease1, ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[18]) >> 4) & 0x0F, -2);
            setComboBoxIndex(actionClick1, actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[19] & 0x0F, -2);
            setComboBoxIndex(actionDouble1, ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[19]) >> 4) & 0x0F, -2);
            setComboBoxIndex(actionLong1, (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[20]) & 0x0F, -2);
            setComboBoxIndex(actionLongStop1, ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[63]) >> 4) & 0x0F, -2);
            setComboBoxIndex(actionLongStart1, actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[63] & 0x0F, -2);

            // Advanced
            InstAGSteps.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[32].ToString();
            // Bytes 32 to 36 are single-byte values shown as plain decimal text.
            InstAGMax.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[33].ToString();
            InstAGMin.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[34].ToString();
            InstAGCTArcTop.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[35].ToString();
            InstAGCTArcBTM.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[36].ToString();
            // The two colour temperature limits are 16-bit little-endian pairs, low byte first:
            // bytes 37 and 38 for the top, 39 and 40 for the bottom. For example, 37 = 0x34 and 38
            // = 0x12 give 0x1234, shown as 4660.
            InstAGCTTop.Text = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[38] * 256 + actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[37]).ToString();
            InstAGCTBTM.Text = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[40] * 256 + actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[39]).ToString();
            // Entry c of each per-step array reads bit c of the bank bytes, so the arrays are
            // limited to eight entries by byte width. smengEnables sets the loop count, and the
            // other two arrays must be at least as long.
            for (int c = 0; c < smengEnables.Length; c++)
            {
                smengEnables[c].Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[41] & (1 << c)) != 0;
                smengDisables[c].Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[42] & (1 << c)) != 0;

                // The LED lists are filled only for feedback types other than none, external
                // switch without feedback, or IR remote; with those types the LED controls keep
                // their previous selection.
                if (FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE &&
                    FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE_EXT_SWITCH &&
                    FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_IRREMOTE)
                {
                    // The LED selection is a 3-bit value built from bit c of three bytes: byte 24
                    // gives weight 4, byte 25 weight 2, byte 26 weight 1. So bit c set in bytes 24
                    // and 26 only gives index 5.
                    int v = 0;
                    if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[24] & (1 << c)) != 0) v |= (1 << 2);
                    if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[25] & (1 << c)) != 0) v |= (1 << 1);
                    if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[26] & (1 << c)) != 0) v |= (1 << 0);

                    smengLEDs[c].SelectedIndex = v;
                    updateIndicatorDisplayColor(smengLEDs[c], v);
                }
            }

            if (FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE &&
                    FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE_EXT_SWITCH &&
                    FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_IRREMOTE)
            {
                // An indicator value in byte 21 beyond the list length clears the selection
                // instead of throwing.
                if (InstAGIndicator.Items.Count > actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[21])
                    InstAGIndicator.SelectedIndex = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[21];
                else InstAGIndicator.SelectedIndex = -1;
            }

            // Byte 27 encodes the dimming target and maps to list positions. 0xFE, 0xFC and 0xFF
            // give positions 0, 1 and 2. Bytes of the form 100xxxx? give 3 plus the 4 bits after
            // the lowest, so positions 3 to 18. Bytes with the top bit clear give 19 plus bits 1
            // to 6, so positions 19 to 82. For example, 0x86 gives 3 + 3 = 6, and 0x0A gives 19 +
            // 5 = 24. Anything else clears the selection.
            if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] == 0xFF) InstAG2ByteTarget.SelectedIndex = 2;
            else if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] == 0xFE) InstAG2ByteTarget.SelectedIndex = 0;
            else if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] == 0xFC) InstAG2ByteTarget.SelectedIndex = 1;
            else if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] & 0xE0) == 0x80)
                InstAG2ByteTarget.SelectedIndex = 3 + ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] >> 1) & 0x0F);
            else if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] & 0x80) == 0)
                InstAG2ByteTarget.SelectedIndex = 19 + ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] >> 1) & 0x3F);
            else InstAG2ByteTarget.SelectedIndex = -1;

            // The simple target list mirrors the advanced one position for position, so both lists
            // must keep the same ordering.
            smpTarget.SelectedIndex = InstAG2ByteTarget.SelectedIndex;

            // Byte 28 with the top bit set maps bits 1 to 5 to positions 0 to 31; otherwise bits 1
            // to 6 are offset by 32. For example, 0x84 gives 2 and 0x04 gives 34.
            if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[28] & 0x80) != 0)
                IUDeviceNo.SelectedIndex = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[28] >> 1) & 31;
            else IUDeviceNo.SelectedIndex = ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[28] >> 1) & 63) + 32;
            // Byte 29 uses the same top-bit split but takes its low five bits without shifting, so
            // positions are 0 to 31 or 32 to 63.
            if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[29] & 0x80) != 0)
                IUInst.SelectedIndex = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[29] & 0x1F;
            else IUInst.SelectedIndex = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[29] & 0x1F) + 32;

            // MADevice takes bits 1 to 6 of byte 46, and MAInst takes bits 2 to 6 of byte 47.
            MADevice.SelectedIndex = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[46] >> 1) & 0x3F;
            MAInst.SelectedIndex = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[47] >> 2) & 0x1F;

            // Tracking flags are bits of byte 44 (0x01, 0x02, 0x04, 0x10, 0x20, 0x40) and of byte
            // 50 (0x10, 0x20). The 0x10, 0x20 and 0x40 bits of byte 44 are the ones the
            // InstAGTrack, InstAGTrackEff and InstAGEffForce handlers toggle.
            trackSendEvent.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] & 0x1) != 0;
            track3BEnable.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] & 0x2) != 0;
            track3BDisable.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] & 0x4) != 0;
            trackResendEnable.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] & 0x10) != 0;
            trackResendDisable.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] & 0x20) != 0;
            track2BDim.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] & 0x10) != 0;
            track2BAddr.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] & 0x20) != 0;
            track2BForce.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] & 0x40) != 0;

            // A default value beyond the list length selects the last entry rather than clearing
            // the selection.
            if (InstAGDefault.Items.Count > actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[45])
                InstAGDefault.SelectedIndex = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[45];
            else InstAGDefault.SelectedIndex = InstAGDefault.Items.Count - 1;

            // Group checkboxes take 16 bits from bytes 48 and 49: c >> 3 picks the byte and c % 8
            // the bit, so box 10 reads bit 2 of byte 49.
            for (int c = 0; c < 16; c++)
                GPCBox[c].Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[48 + (c >> 3)] & (1 << (c % 8))) != 0;
            // The 64 checkboxes span bytes 51 to 58 in the same byte and bit layout; byte 50
            // between them holds the flags read next.
            for (int c = 0; c < 64; c++)
                MMBsCBox[c].Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[51 + (c >> 3)] & (1 << (c % 8))) != 0;

            // Byte 50 bits 0x40 and 0x80 are the same bits the InstAGEffALL and InstAGEffUNADDR
            // handlers write.
            InstAGEffALL.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] & 0x40) != 0;
            InstAGEffUNADDR.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] & 0x80) != 0;

            // The simulation controls are derived from the action lists already set above, tested
            // in priority order: press, then click, then the two long variants. Positions 7, 8 and
            // 9 are the colour-temperature counterparts of 0, 1 and 2 and set incCCT. For example,
            // press at 3 and click at 7 gives actPressed off, incCCT on and simActType 0.
            if ((actionPress1.SelectedIndex == 0) || (actionPress1.SelectedIndex == 7)) { actPressed.Checked = true; incCCT.Checked = (actionPress1.SelectedIndex == 7); simActType.SelectedIndex = 0; }              //  누름 시작
            else if ((actionClick1.SelectedIndex == 0) || (actionClick1.SelectedIndex == 7)) { actPressed.Checked = false; incCCT.Checked = (actionClick1.SelectedIndex == 7); simActType.SelectedIndex = 0; }   //  클릭
            else if ((actionLong1.SelectedIndex == 1) || (actionLong1.SelectedIndex == 8)) { actPressed.Checked = false; incCCT.Checked = (actionLong1.SelectedIndex == 8); simActType.SelectedIndex = 1; }                     //  길게
            else if ((actionLong1.SelectedIndex == 2) || (actionLong1.SelectedIndex == 9)) { actPressed.Checked = false; incCCT.Checked = (actionLong1.SelectedIndex == 9); simActType.SelectedIndex = 2; }                     //  길게
            else { actPressed.Checked = false; incCCT.Checked = false; simActType.SelectedIndex = -1; }

            // Re-enables the handlers only after every control is set; an exception above would
            // leave them suppressed.
            stopHandleEvents = false;
        }

        /// <summary>
        /// Sets or clears bit 0x02 of byte 3 to match the sender, then queues the change with code
        /// 0x3003, whose low byte is that offset. The sender must be a CheckBox.
        /// </summary>
        private void InstAG3Byte_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null) return;
            if ((InstNo < 0) || (InstNo >= actDevice.Instances.Count)) return;

            if ((actDevice.Banks == null) || (actDevice.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + InstNo)) ||
                (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null) || (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)) return;

            if (((CheckBox)sender).Checked) actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] |= 0x02;
            else actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] &= 0xFD;

            // The fourth argument is 0 for the first update queued after a reload and 1 for every
            // later one, because unlocked is cleared in button8_Click and set right after each
            // queue call.
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice,
                0x3003, unlocked ? 1 : 0, InstNo);
            unlocked = true;

        }

        /// <summary>
        /// Shared handler for the advanced and simple target lists. It encodes the chosen position
        /// back into byte 27 as the inverse of the decoding in updateInstData; for example,
        /// position 6 writes 0x80 | (3 &lt;&lt; 1) = 0x86.
        /// </summary>
        private void InstAG2ByteTarget_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null) return;
            if ((InstNo < 0) || (InstNo >= actDevice.Instances.Count)) return;

            if ((actDevice.Banks == null) || (actDevice.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + InstNo)) ||
                (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null) || (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)) return;

            // Raised here so that copying the position into the other list does not re-enter this
            // handler.
            stopHandleEvents = true;

            int ty = (sender == smpTarget) ? smpTarget.SelectedIndex : InstAG2ByteTarget.SelectedIndex;

            // 사용자가 바꾼 쪽에 따라 연동
            if (sender == smpTarget)
            {
                InstAG2ByteTarget.SelectedIndex = ty;
                // Only a change made in the simple list also applies the quick-setup dimmer
                // defaults.
                updateToQuickSetupDimmerDefault(true);
            }
            else smpTarget.SelectedIndex = ty;

            if (ty == 0) actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] = 0xFE;
            else if (ty == 1) actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] = 0xFC;
            else if (ty == 2) actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] = 0xFF;
            else if (ty < 19) actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] = (byte)(0x80 | ((ty - 3) << 1));
            else if (ty < 83) actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] = (byte)((ty - (3 + 16)) << 1);
            else actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] = (byte)0xFE;

            // Cleared before queuing, so later user changes are handled again even though the
            // backend update runs asynchronously.
            stopHandleEvents = false;

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 0x301B, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Toggles bit 0x10 of byte 44 and queues code 0x302C. The two handlers that follow use the
        /// same byte and code with bits 0x20 and 0x40.
        /// </summary>
        private void InstAGTrack_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null) return;
            if ((InstNo < 0) || (InstNo >= actDevice.Instances.Count)) return;

            if ((actDevice.Banks == null) || (actDevice.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + InstNo)) ||
                (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null) || (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)) return;

            if (((CheckBox)sender).Checked) actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] |= 0x10;
            else actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] &= 0xEF;

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice,
            0x302C, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Stores the list position as a raw byte in byte 45 and queues code 0x302D, matching the
        /// unguarded read of that byte in updateInstData.
        /// </summary>
        private void InstAGDefault_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null) return;
            if ((InstNo < 0) || (InstNo >= actDevice.Instances.Count)) return;

            if ((actDevice.Banks == null) || (actDevice.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + InstNo)) ||
                (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null) || (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)) return;

            int ty = InstAGDefault.SelectedIndex;
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[45] = (byte)ty;

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice,
            0x302D, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Bit 0x20 of byte 44, the bit shown by track2BAddr.
        /// </summary>
        private void InstAGTrackEff_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null) return;
            if ((InstNo < 0) || (InstNo >= actDevice.Instances.Count)) return;

            if ((actDevice.Banks == null) || (actDevice.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + InstNo)) ||
                (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null) || (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)) return;

            if (((CheckBox)sender).Checked) actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] |= 0x20;
            else actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] &= 0xDF;

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice,
            0x302C, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Bit 0x40 of byte 44, the bit shown by track2BForce.
        /// </summary>
        private void InstAGEffForce_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null) return;
            if ((InstNo < 0) || (InstNo >= actDevice.Instances.Count)) return;

            if ((actDevice.Banks == null) || (actDevice.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + InstNo)) ||
                (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null) || (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)) return;

            if (((CheckBox)sender).Checked) actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] |= 0x40;
            else actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] &= 0xBF;

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice,
            0x302C, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Bit 0x40 of byte 50, queued with code 0x3032 like the next handler, which owns bit 0x80.
        /// </summary>
        private void InstAGEffALL_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null) return;
            if ((InstNo < 0) || (InstNo >= actDevice.Instances.Count)) return;

            if ((actDevice.Banks == null) || (actDevice.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + InstNo)) ||
                (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null) || (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)) return;

            if (((CheckBox)sender).Checked) actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] |= 0x40;
            else actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] &= 0xBF;

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice,
            0x3032, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// The clearing mask 0x7F leaves the other seven bits of byte 50 untouched, including the
        /// 0x40 bit set above.
        /// </summary>
        private void InstAGEffUNADDR_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null) return;
            if ((InstNo < 0) || (InstNo >= actDevice.Instances.Count)) return;

            if ((actDevice.Banks == null) || (actDevice.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + InstNo)) ||
                (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null) || (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)) return;

            if (((CheckBox)sender).Checked) actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] |= 0x80;
            else actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] &= 0x7F;

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice,
            0x3032, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        #region IO
        /// <summary>
        /// Reload button: it needs only the bank object to exist, not a filled Memory, because
        /// loadData fills it.
        /// </summary>
        private void button8_Click(System.Object sender, System.EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null) return;
            if ((InstNo < 0) || (InstNo >= actDevice.Instances.Count)) return;

            if ((actDevice.Banks == null) || (actDevice.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + InstNo)) ||
                (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo] == null)) return;

            // Cleared so the first edit after the reload passes 0 to the backend queue.
            unlocked = false;
            // startProcessWaitForm runs loadData and then updateInstData, so the form is refilled
            // from freshly loaded data.
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(loadData), new DaemonBackAccessManager.SimpleHandler(updateInstData), actDevice, null, null);
        }

        /// <summary>
        /// Reads the bank and the four push-button timers from the device into actDevice; pm
        /// supplies the cancel flag used during the bank read.
        /// </summary>
        public void loadData(ProcessingMessage pm)
        {
            if (actDevice == null) return;
            if ((InstNo < 0) || (InstNo >= actDevice.Instances.Count)) return;

            if ((actDevice.Banks == null) || (actDevice.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + InstNo))) return;


            DALIAddress shortAdr = actDevice.ShortAddress;
            // The bank is marked invalid before reading and marked valid only after a successful
            // load. A failed or cancelled load returns with the flag false and skips the timer
            // reads.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].DataIsValid = false;
            if (!gateway.DALIQuicks.loadDALI103Banks(tpChnl, actDevice, AdvanceButtonOptions.INP_CTRL_BANK + InstNo, ref pm.Cancel.Value)) return;
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].DataIsValid = true;
            // The timers are cast to ushort as stored in the instance; updateInstData later scales
            // three of them by 20 for display.
            actDevice.Instances[InstNo].PushButtonShortTimer = (ushort)tpChnl.CtrlInstance.getPushButtonShortTimer(shortAdr, InstNo);
            actDevice.Instances[InstNo].PushButtonDoubleTimer = (ushort)tpChnl.CtrlInstance.getPushButtonDoubleTimer(shortAdr, InstNo);
            actDevice.Instances[InstNo].PushButtonRepeatTimer = (ushort)tpChnl.CtrlInstance.getPushButtonRepeatTimer(shortAdr, InstNo);
            actDevice.Instances[InstNo].PushButtonStuckTimer = (ushort)tpChnl.CtrlInstance.getPushButtonStuckTimer(shortAdr, InstNo);
        }

        /// <summary>
        /// Save button: asks for Yes/No confirmation, then runs saveData inside a modal progress
        /// dialog.
        /// </summary>
        private void button5_Click(System.Object sender, System.EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK28"], suplTexts["msgK29"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            if (actDevice == null) return;
            if ((InstNo < 0) || (InstNo >= actDevice.Instances.Count)) return;

            if ((actDevice.Banks == null) || (actDevice.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + InstNo)) ||
                (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null) || (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)) return;
            // Marks the cached bank valid before uploading, even when it was never loaded from the
            // device.
            if (!actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].DataIsValid) actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].DataIsValid = true;

            ProcessingMessage pm = new ProcessingMessage(new ProcessingMessage.ProcessHandler(saveData));
            pm.ShowDialog();
        }

        public void saveData(ProcessingMessage pm)
        {
            if (actDevice == null) return;
            // A save from this form always includes the four timers, since alsoDALI2 is passed as
            // true.
            doUploadInstanceAdvance(actDevice, InstNo, true, pm);
        }

        /// <summary>
        /// Writes one instance's settings to the device. pm.Cancel is checked before each step, so
        /// a cancel stops the sequence partway, with the earlier writes already sent. It returns
        /// without writing when there is no device, the instance is out of range, or the bank is
        /// too short.
        /// </summary>
        public void doUploadInstanceAdvance(DALI103Inputs dev, int inst, bool alsoDALI2, ProcessingMessage pm)
        {
            if (pm.Cancel.Value) return;
            if (dev == null) return;
            if ((inst < 0) || (inst >= dev.Instances.Count)) return;

            if ((dev.Banks == null) || (dev.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + inst)) ||
                (dev.Banks[AdvanceButtonOptions.INP_CTRL_BANK + inst].Memory == null) || (dev.Banks[AdvanceButtonOptions.INP_CTRL_BANK + inst].Memory.Count < AdvanceButtonOptions.ExpectBankSize)) return;

            if (pm.Cancel.Value) return;
            DALIAddress shortAdr = actDevice.ShortAddress;
            // The memory is copied to an array before the first write, so every byte sent comes
            // from the same snapshot of the bank.
            byte[] memory = dev.Banks[AdvanceButtonOptions.INP_CTRL_BANK + inst].Memory.ToArray();

            // The four timers are written unscaled, in the units stored in the instance.
            if (alsoDALI2)
            {
                tpChnl.CtrlInstance.setPushButtonShortTimer(shortAdr, inst, (int)dev.Instances[inst].PushButtonShortTimer);
                if (pm.Cancel.Value) return;
                tpChnl.CtrlInstance.setPushButtonDoubleTimer(shortAdr, inst, (int)dev.Instances[inst].PushButtonDoubleTimer);
                if (pm.Cancel.Value) return;
                tpChnl.CtrlInstance.setPushButtonRepeatTimer(shortAdr, inst, (int)dev.Instances[inst].PushButtonRepeatTimer);
                if (pm.Cancel.Value) return;
                tpChnl.CtrlInstance.setPushButtonStuckTimer(shortAdr, inst, (int)dev.Instances[inst].PushButtonStuckTimer);
            }

            if (pm.Cancel.Value) return;
            // Offset 2 is written with the constant 0x55 rather than the cached byte. Bytes 3 and
            // 5 are then sent singly, and the block that follows sends 46 bytes starting at offset
            // 18, covering offsets 18 to 63.
            tpChnl.CtrlInput.writeBankMemory(shortAdr, AdvanceButtonOptions.INP_CTRL_BANK + inst, 2, 0x55);
            tpChnl.CtrlInput.writeBankMemory(shortAdr, AdvanceButtonOptions.INP_CTRL_BANK + inst, 3, (int)memory[3]);
            tpChnl.CtrlInput.writeBankMemory(shortAdr, AdvanceButtonOptions.INP_CTRL_BANK + inst, 5, (int)memory[5]);
            byte[] buff = new byte[46];
            // Copying 46 bytes from offset 18 needs the bank to hold at least 64 bytes.
            Array.Copy(memory, 18, buff, 0, buff.Length);
            if (pm.Cancel.Value) return;
            tpChnl.CtrlInput.writeBankMemory(shortAdr, AdvanceButtonOptions.INP_CTRL_BANK + inst, 18, buff);
        }

        #endregion



    }
}
