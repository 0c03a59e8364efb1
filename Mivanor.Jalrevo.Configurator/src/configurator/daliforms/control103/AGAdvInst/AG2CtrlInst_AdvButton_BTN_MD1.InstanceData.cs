/*
 * Edits the configuration of one push-button input instance. The configuration lives in the owning
 * device's memory bank at index INP_CTRL_BANK + InstNo, and the form's controls are bound to its
 * bytes and bits. changeEngagedDevice picks the device and instance, sizes the bank, refills the
 * indicator lists and (on a channel change) the target lists, then calls updateInstData to load
 * every control from the bank. Each change handler rewrites one byte or bit and queues a write of
 * that byte through DaemonBackAccessManager.addQueueControlNoRepeat, OR-ing MemoryWriteTask with
 * the byte index. The shared stopHandleEvents flag keeps handlers from writing back while code
 * sets controls. The shared unlocked flag passes 0 on the first queued write after engagement and
 * 1 after that.
 */
using System;

using System.ComponentModel;
using System.Windows.Forms;

using System.Collections.Generic;
using ZXing;
using ZXing.Common;


using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst;
using mivanor.jalrevo.dali;


namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
    public partial class AG2CtrlInst_AdvButton_BTN_MD1 : UserControl, ControlInstanceFullUploader, LanguagChangable, AdvanceButtonOptionChanger
    {
        #region エフェクト
        /// <summary>
        /// Toggles one effect-group bit in the 16-bit field at bytes 48–49, the same bits
        /// updateInstData shows in GPCBox. The checkbox Tag holds the bit number: tag 11 gives byte
        /// 48 + 11/8 = 49, bit 11 % 8 = 3.
        /// </summary>
        private void InstAGEffGPs_ItemChecked(object sender, EventArgs e)
        {
            // Handlers return while stopHandleEvents is set, so loading values into controls from
            // code never queues writes back to the device.
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            // Nothing is written unless the instance's bank exists and holds at least
            // ExpectBankSize bytes, so every later fixed index stays in range.
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize) return;

            // The cast assumes only AGCheckBox controls are wired to this handler.
            AGCheckBox actB = (AGCheckBox)sender;

            bool seld = actB.Checked;
            object tag = actB.Tag;

            int shift = 0;
            // A null Tag leaves shift at 0, and a Tag that does not parse also gives 0, so either
            // case toggles bit 0 of byte 48.
            if (tag != null) int.TryParse(tag.ToString(), out shift);

            int idxM = 48 + shift / 8;
            int idxL = shift % 8;

            if (seld) actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[idxM] = (byte)(actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[idxM] | (1 << idxL));
            else actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[idxM] = (byte)(actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[idxM] & (~(1 << idxL)));

            // Only the changed byte is queued. The unlocked value is read before it is set, so the
            // first write after changeEngagedDevice carries 0.
            DaemonBackAccessManager.addQueueControlNoRepeat(
                  new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0,
                  actDevice,
                  MemoryWriteTask | idxM,
                  (unlocked ? 1 : 0),
                  InstNo
                  );

            // Every later write for this engagement passes 1, until the next changeEngagedDevice
            // resets the flag.
            unlocked = true;

        }
        #endregion


        #region 全体

        /// <summary>
        /// The order matters: fields are set and unlocked is cleared first, then lists are filled,
        /// the bank is padded with empty banks and zero bytes up to ExpectBankSize, and only then
        /// is data loaded. Because of the padding, the fixed byte indexes used later can be read.
        /// Finally, stray high bits of byte 3 are cleared.
        /// </summary>
        public void changeEngagedDevice(MivanorGateway cnf, DALI103InputInstance acdev, AdvanceButtonOptions.FeedbackTypes FDTYPE)
        {
            gateway = cnf;
            actDevice = acdev.OwnerDevice;
            InstNo = acdev.InstanceSequence;
            FeedbackType = FDTYPE;
            unlocked = false;

            // Capping InstNo at 200 bounds how many empty banks the padding loops can append.
            if (InstNo > 200) InstNo = 200;


            // Events stay suppressed while list items are replaced, so item and selection changes
            // do not reach the handlers.
            stopHandleEvents = true;
            // The mono types get brightness texts and the color types get color texts. Any other
            // feedback type keeps the indicator lists as they were.
            if (FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_MONO || FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_MONO_EXT_SWITCH)
            {
                for (int i = 0; i < IndicatorArray.Length; i++)
                {
                    IndicatorArray[i].Items.Clear();
                    IndicatorArray[i].Items.AddRange(BrightTxts);
                }
            }
            if (FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_COLOR || FeedbackType == AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_COLOR_EXT_SWITCH)
            {
                for (int i = 0; i < IndicatorArray.Length; i++)
                {
                    IndicatorArray[i].Items.Clear();
                    IndicatorArray[i].Items.AddRange(ColorTxts);
                }
            }

            while (actDevice.Banks.Count <= InstNo + AdvanceButtonOptions.INP_CTRL_BANK) actDevice.Banks.Add(new DALI10xMemoryBank());
            while (actDevice.Banks[InstNo + AdvanceButtonOptions.INP_CTRL_BANK].Memory.Count < AdvanceButtonOptions.ExpectBankSize) actDevice.Banks[InstNo + AdvanceButtonOptions.INP_CTRL_BANK].Memory.Add(0);

            // The target lists are rebuilt only when the device's channel differs from the cached
            // tpChnl and ChannelID is inside gateway.Channels. Each list gets three fixed entries,
            // then 16 numbered entries at indexes 3–18, then 64 entries at 19–82. That layout
            // matches the byte 27 encoding used in updateInstData and
            // InstAG2ByteTarget_SelectedIndexChanged.
            if (actDevice.ChannelID < gateway.Channels.Length && tpChnl != gateway.Channels[actDevice.ChannelID])
            {
                tpChnl = gateway.Channels[actDevice.ChannelID];

                smpTarget.Items.Clear();
                smpTarget.Items.Add(suplTexts["msgK05"]);
                smpTarget.Items.Add(suplTexts["msgK06"]);
                smpTarget.Items.Add(suplTexts["msgK07"]);

                InstAG2ByteTarget.Items.Clear();
                InstAG2ByteTarget.Items.Add(suplTexts["msgK05"]);
                InstAG2ByteTarget.Items.Add(suplTexts["msgK06"]);
                InstAG2ByteTarget.Items.Add(suplTexts["msgK07"]);

                string MSGK01 = suplTexts["msgK01"];
                string MSGK04 = suplTexts["msgK04"];

                for (int i = 0; i < 16; i++)
                {
                    InstAG2ByteTarget.Items.Add(MSGK01 + i.ToString());
                    smpTarget.Items.Add(MSGK01 + i.ToString());
                }
                for (int i = 0; i < 64; i++)
                {
                    String txt;
                    // When a channel is present, each of the 64 entries also carries that index's
                    // gear display name from the channel cache. Without a channel, only the number
                    // is shown.
                    if (tpChnl != null) txt = MSGK04 + i.ToString() + " - " + ((APIDALIChannelControl)tpChnl).Cache.Gears[i].DisplayName;
                    else txt = MSGK04 + i.ToString();

                    InstAG2ByteTarget.Items.Add(txt);
                    smpTarget.Items.Add(txt);
                }
            }

            // updateInstData is entered with events re-enabled because it raises and clears
            // stopHandleEvents itself. updateSimpleFromAdv runs after the advanced controls are
            // loaded.
            stopHandleEvents = false;
            updateInstData();
            updateSimpleFromAdv();

            stopHandleEvents = true;
            // This guard needs only 16 bytes because it reads byte 5 alone. A value of 0 checks
            // rbAdvSetup, 1 checks rbQEZSetup, and any other value leaves both unchecked.
            if (actDevice != null && InstNo >= 0 && InstNo < actDevice.Instances.Count && actDevice.Banks != null && actDevice.Banks.Count > AdvanceButtonOptions.INP_CTRL_BANK + InstNo && actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory != null && actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count >= 16)
            {
                rbAdvSetup.Checked = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[5] == 0;
                rbQEZSetup.Checked = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[5] == 1;
            }

            workOutDisplayOptions(rbAdvSetup.Checked ? 1 : 0, true);
            // Only the low nibble of byte 3 is kept, which holds the bits shown by InstStop3bEvent
            // and InstAGSmartEngine. For example 0x36 becomes 0x06. A write is queued only when a
            // high bit was actually set.
            if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] & 0xF0) != 0)
            {
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] &= 0xF;
                DaemonBackAccessManager.addQueueControlNoRepeat(
                  new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0,
                  actDevice,
                  MemoryWriteTask | 3,
                  (unlocked ? 1 : 0),
                  InstNo
                  );
            }

            stopHandleEvents = false;

        }

        /// <summary>
        /// デバイス情報を更新する
        /// </summary>
        public void updateInstData()
        {
            // The same guards as the handlers apply, so a missing or short bank leaves every
            // control unchanged.
            if (actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize) return;
            stopHandleEvents = true;

            // Byte 2 is forced to 255 in the local bank on every load. No write is queued for it
            // here.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[2] = 255;

            // Three timers are stored in steps and shown multiplied by 20, so 25 displays as
            // "500". The stuck timer is shown raw.
            shortT.Text = (actDevice.Instances[InstNo].PushButtonShortTimer * 20).ToString();
            doubleT.Text = (actDevice.Instances[InstNo].PushButtonDoubleTimer * 20).ToString();
            repeatT.Text = (actDevice.Instances[InstNo].PushButtonRepeatTimer * 20).ToString();
            stuckT.Text = actDevice.Instances[InstNo].PushButtonStuckTimer.ToString();

            // Bytes 21–24 are shown as eight hex digits. The second field uses bytes 4–7 of bank 3
            // when that bank has at least 8 bytes, and otherwise copies the first field.
            txtIRCodeS.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[21].ToString("X2") +
                              actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[22].ToString("X2") +
                              actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[23].ToString("X2") +
                              actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[24].ToString("X2");

            if (actDevice.Banks[3].Memory == null || actDevice.Banks[3].Memory.Count < 8) txtIRCodeC.Text = txtIRCodeS.Text;
            else txtIRCodeC.Text = actDevice.Banks[3].Memory[4].ToString("X2") +
                                    actDevice.Banks[3].Memory[5].ToString("X2") +
                                    actDevice.Banks[3].Memory[6].ToString("X2") +
                                    actDevice.Banks[3].Memory[7].ToString("X2");

            // The raw bytes 77–79 are used directly as list indexes.
            adjRedLv.SelectedIndex = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[77];
            adjGreenLv.SelectedIndex = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[78];
            adjBlueLv.SelectedIndex = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[79];

            // Byte 3 bit 1 (0x2) drives InstStop3bEvent, which InstAG3Byte_CheckedChanged writes.
            // Bit 2 (0x4) drives InstAGSmartEngine.
            InstStop3bEvent.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] & 0x2) != 0;
            InstAGSmartEngine.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] & 0x4) != 0;

            // The actions are packed as nibbles: byte 18 holds press (low) and release (high),
            // byte 19 click and double, byte 20's low nibble long. Byte 63 holds long-stop in its
            // high nibble and long-start in its low nibble.
            setComboBoxIndex(actionPress, actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[18] & 0xF, -2);
            setComboBoxIndex(actionRelease, (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[18] >> 4) & 0xF, -2);
            setComboBoxIndex(actionClick, actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[19] & 0xF, -2);
            setComboBoxIndex(actionDouble, (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[19] >> 4) & 0xF, -2);
            setComboBoxIndex(actionLong, actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[20] & 0xF, -2);
            setComboBoxIndex(actionLongStop, (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[63] >> 4) & 0xF, -2);
            setComboBoxIndex(actionLongStart, actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[63] & 0xF, -2);

            // Bit 4 (0x10) of byte 20 is a flag separate from the long-action nibble.
            actOverEv1.Checked = ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[20] & 0x10) != 0);

            // A byte 30 value beyond the list clears the selection (−1) instead of throwing.
            // InstWorkMode_SelectedIndexChanged writes this byte.
            if (maxRotate.Items.Count > actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[30])
            {
                maxRotate.SelectedIndex = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[30];
            }
            else
            {
                maxRotate.SelectedIndex = -1;
            }

            // Byte 31 is shown multiplied by 200. Byte 59, when past the end of evPODef, selects
            // the last item.
            tptimer.Text = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[31] * 200).ToString();
            if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[59] >= evPODef.Items.Count) evPODef.SelectedIndex = evPODef.Items.Count - 1;
            else evPODef.SelectedIndex = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[59];

            // For each of the 8 slots, bit i of byte 32 decides how byte 33+i is read. When the
            // bit is clear, the byte is a plain list index. When it is set, the byte is a command
            // code passed through parseCMDIndex; for example 0x12 becomes 266. A negative result
            // selects the last item, and an index past the end leaves the selection as it was.
            for (int i = 0; i < 8; i++)
            {
                int act = -1;
                if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[32] & (1 << i)) == 0) act = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[33 + i];
                else act = parseCMDIndex(actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[33 + i]);
                if (act < 0)
                {
                    smeng2BCMDs[i].SelectedIndex = smeng2BCMDs[i].Items.Count - 1;
                }
                else if (act < smeng2BCMDs[i].Items.Count)
                {
                    smeng2BCMDs[i].SelectedIndex = act;
                }
                // Bit i of bytes 41, 42 and 43 gives slot i's enable, disable and repeat flags.
                smengEnables[i].Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[41] & (1 << i)) != 0;
                smengDisables[i].Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[42] & (1 << i)) != 0;
                smengRept[i].Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[43] & (1 << i)) != 0;

                // The slot's indicator choice is built from bit i of bytes 24, 25 and 26, weighted
                // 4, 2 and 1. With bits set in bytes 24 and 26, sel is 5.
                if (FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE && FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_IRREMOTE)
                {
                    int sel = 0;
                    if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[24] & (1 << i)) != 0) sel |= 4;
                    if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[25] & (1 << i)) != 0) sel |= 2;
                    if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[26] & (1 << i)) != 0) sel |= 1;

                    smengLEDs[i].SelectedIndex = sel;
                    updateIndicatorDisplayColor(smengLEDs[i], sel);
                }
            }

            // The indicator is loaded only for feedback types other than NONE and IRREMOTE, the
            // same test as the per-slot indicators. An out-of-range byte 21 clears the selection.
            if (FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE && FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_IRREMOTE)
            {
                if (InstAGIndicator.Items.Count > actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[21])
                {
                    InstAGIndicator.SelectedIndex = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[21];
                }
                else
                {
                    InstAGIndicator.SelectedIndex = -1;
                }
            }

            // Byte 27 is decoded as follows: 254, 252 and 255 map to the fixed entries 0, 1 and 2.
            // Values 0x80–0x9F map to 3 + bits 1–4, so 0x8A gives 8. Values with the top bit clear
            // map to 19 + bits 1–6, so 0x14 gives 29. Anything else clears the selection.
            if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] == 255) InstAG2ByteTarget.SelectedIndex = 2;
            else if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] == 254) InstAG2ByteTarget.SelectedIndex = 0;
            else if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] == 252) InstAG2ByteTarget.SelectedIndex = 1;
            else if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] & 0xE0) == 128) InstAG2ByteTarget.SelectedIndex = 3 + ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] >> 1) & 0xF);
            else if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] & 0x80) == 0) InstAG2ByteTarget.SelectedIndex = 19 + ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] >> 1) & 0x3F);
            else InstAG2ByteTarget.SelectedIndex = -1;


            //DALIゲートウェイIDのセット
            if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[28] & 0x80) != 0) IUDeviceNo.SelectedIndex = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[28] >> 1) & 0x1F;
            else IUDeviceNo.SelectedIndex = ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[28] >> 1) & 0x3F) + 32;

            //DALIゲートウェイインスタンスのセット
            if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[29] & 0x80) != 0) IUInst.SelectedIndex = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[29]) & 0x1F;
            else IUInst.SelectedIndex = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[29] & 0x1F) + 32;

            // MADevice takes bits 1–6 of byte 46 and MAInst takes bits 2–6 of byte 47, both used
            // as list indexes.
            MADevice.SelectedIndex = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[46] >> 1) & 0x3F;
            MAInst.SelectedIndex = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[47] >> 2) & 0x1F;

            // Byte 44 packs the track flags: bits 0–2 for event, enable and disable, and bits 4–6
            // for the two-byte options. Byte 50 bits 4 and 5 hold the resend flags.
            trackSendEvent.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] & 1) != 0;
            track3BEnable.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] & 2) != 0;
            track3BDisable.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] & 4) != 0;

            trackResendEnable.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] & 16) != 0;
            trackResendDisable.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] & 32) != 0;

            track2BDim.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] & 16) != 0;
            track2BAddr.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] & 32) != 0;
            track2BForce.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] & 64) != 0;

            // A byte 45 value past the end of the list selects the last item instead of clearing
            // the selection.
            if (InstAGDefault.Items.Count > actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[45])
            {
                InstAGDefault.SelectedIndex = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[45];
            }
            else
            {
                InstAGDefault.SelectedIndex = InstAGDefault.Items.Count - 1;
            }



            // Bit i of bytes 48–49 and bits 0–63 of bytes 51–58 map one-to-one to the checkboxes.
            // For example, i = 10 reads byte 49, bit 2.
            for (int i = 0; i < 16; i++) GPCBox[i].Checked = ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[48 + (i / 8)] & (1 << (i % 8))) != 0);
            for (int i = 0; i < 64; i++) MMBsCBox[i].Checked = ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[51 + (i / 8)] & (1 << (i % 8))) != 0);

            // Bits 6 and 7 of byte 50 share the byte with the resend flags at bits 4 and 5.
            InstAGEffALL.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] & 0x40) != 0;
            InstAGEffUNADDR.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] & 0x80) != 0;

            btnSThs.Text = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[60] & 0xFF).ToString();

            // Events are re-enabled only at the end, so none of the assignments above queue
            // writes.
            stopHandleEvents = false;
        }

        /// <summary>
        /// Maps a stored command code to a list index from 256 upward. 0x13 gives 3 + 8 + 256 =
        /// 267, and 0x9A gives 2 + 32 + 256 = 290. The results run without gaps from 256 to 308.
        /// Any unlisted code returns −1, which updateInstData turns into the last item.
        /// </summary>
        public int parseCMDIndex(int cinx)
        {
            if (cinx == 5) return 256;
            if (cinx == 0) return 257;
            if (cinx == 1) return 258;
            if (cinx == 2) return 259;
            if (cinx == 3) return 260;
            if (cinx == 4) return 261;
            if (cinx == 8) return 262;
            if (cinx == 7) return 263;
            if (cinx == 0x90) return 280;
            if (cinx == 0x91) return 281;
            if (cinx == 0x92) return 282;
            if (cinx == 0x93) return 283;
            if (cinx == 0x94) return 284;
            if (cinx == 0x95) return 285;
            if (cinx == 0x96) return 286;
            if (cinx == 0x97) return 287;

            // Codes 0x10–0x1F fill indexes 264–279, placed between the eight single codes
            // (256–263) and 0x90–0x97 (280–287).
            if (cinx >= 0x10 && cinx <= 0x1F) return (cinx & 0xF) + 8 + 256;
            // Codes 0x98–0x9F continue at 288–295, just before the 0xA0–0xAC run at 296–308.
            if (cinx >= 0x98 && cinx <= 0x9F) return cinx - 0x98 + 32 + 256;

            if (cinx == 0xA0) return 296;
            if (cinx == 0xA1) return 297;
            if (cinx == 0xA2) return 298;
            if (cinx == 0xA3) return 299;
            if (cinx == 0xA4) return 300;
            if (cinx == 0xA5) return 301;
            if (cinx == 0xA6) return 302;
            if (cinx == 0xA7) return 303;
            if (cinx == 0xA8) return 304;
            if (cinx == 0xA9) return 305;
            if (cinx == 0xAA) return 306;
            if (cinx == 0xAB) return 307;
            if (cinx == 0xAC) return 308;

            return -1;
        }

        /// <summary>
        /// Refills the eight two-byte command lists with the same 289 items in every box.
        /// </summary>
        private void set2ByteCMDList()
        {
            ComboBox[] BOXs = new ComboBox[8] { InstAG2byte1, InstAG2byte2, InstAG2byte3, InstAG2byte4, InstAG2byte5, InstAG2byte6, InstAG2byte7, InstAG2byte8 };

            String txt;
            String PSTOMSG1 = suplTexts["msgK08"];
            String PSTOMSG2 = suplTexts["msgK18"];

            for (int i = 0; i < BOXs.Length; i++)
            {
                BOXs[i].Items.Clear();
                // Indexes 0–254 are level entries built from the msgK08 template. %0% is replaced
                // by the percentage text for level j and %1% by j itself.
                for (int j = 0; j < 255; j++)
                {
                    String tp = DALI102Gear.getDimmingPercentageInText(j);
                    txt = PSTOMSG1.Replace("%0%", tp).Replace("%1%", j.ToString());
                    BOXs[i].Items.Add(txt);
                }
                // Nine fixed entries fill indexes 255–263.
                BOXs[i].Items.Add(suplTexts["msgK09"]);
                BOXs[i].Items.Add(suplTexts["msgK10"]);
                BOXs[i].Items.Add(suplTexts["msgK11"]);
                BOXs[i].Items.Add(suplTexts["msgK12"]);
                BOXs[i].Items.Add(suplTexts["msgK13"]);
                BOXs[i].Items.Add(suplTexts["msgK14"]);
                BOXs[i].Items.Add(suplTexts["msgK15"]);
                BOXs[i].Items.Add(suplTexts["msgK16"]);
                BOXs[i].Items.Add(suplTexts["msgK17"]);


                // Indexes 264–279 are numbered entries 0–15. The remaining nine fixed entries end
                // the list at 288.
                for (int j = 0; j < 16; j++)
                {
                    txt = PSTOMSG2 + j.ToString();
                    BOXs[i].Items.Add(txt);
                }

                BOXs[i].Items.Add(suplTexts["msgK19"]);
                BOXs[i].Items.Add(suplTexts["msgK20"]);
                BOXs[i].Items.Add(suplTexts["msgK21"]);
                BOXs[i].Items.Add(suplTexts["msgK22"]);
                BOXs[i].Items.Add(suplTexts["msgK23"]);
                BOXs[i].Items.Add(suplTexts["msgK24"]);
                BOXs[i].Items.Add(suplTexts["msgK25"]);
                BOXs[i].Items.Add(suplTexts["msgK26"]);
                BOXs[i].Items.Add(suplTexts["msgK27"]);
            }
        }
        #endregion
        /// <summary>
        /// Stores the selected index of the sending combo box in byte 30. When the sender is not a
        /// ComboBox, maxRotate's index is used instead. The byte is then queued for writing.
        /// </summary>
        private void InstWorkMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize) return;

            int actDimIdx = maxRotate.SelectedIndex;
            if (sender is ComboBox)
            {
                ComboBox cb = (ComboBox)sender;

                actDimIdx = cb.SelectedIndex;
            }

            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[30] = (byte)actDimIdx;

            DaemonBackAccessManager.addQueueControlNoRepeat(
                  new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0,
                  actDevice,
                  MemoryWriteTask | 30,
                  (unlocked ? 1 : 0),
                  InstNo
                  );

            unlocked = true;
        }

        /// <summary>
        /// Sets or clears bit 1 of byte 3 (OR 0x02, AND 0xFD), the bit updateInstData shows in
        /// InstStop3bEvent, and leaves the other bits alone.
        /// </summary>
        private void InstAG3Byte_CheckedChanged(object sender, System.EventArgs e)
        {
            if (stopHandleEvents) return;

            if (actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize) return;

            CheckBox ckbox = (CheckBox)sender;

            if (ckbox.Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] = (byte)(actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] | 0x02);
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] = (byte)(actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] & 0xFD);

            DaemonBackAccessManager.addQueueControlNoRepeat(
                    new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0,
                    actDevice,
                    MemoryWriteTask | 3,
                    (unlocked ? 1 : 0),
                    InstNo
                    );
            unlocked = true;
        }

        /// <summary>
        /// Encodes the selection into byte 27, the inverse of updateInstData's decoding. 0, 1 and 2
        /// become 0xFE, 0xFC and 0xFF. 3–18 become 0x80 + 2·(code − 3), so 8 gives 0x8A. 19–82
        /// become 2·(code − 19), so 29 gives 0x14. Any other index, including −1, falls back to
        /// 0xFE.
        /// </summary>
        private void InstAG2ByteTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null || actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize) return;

            int code = InstAG2ByteTarget.SelectedIndex;
            if (code == 0) actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] = (byte)0xFE;
            else if (code == 1) actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] = (byte)0xFC;
            else if (code == 2) actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] = (byte)0xFF;
            else if (code < 19) actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] = (byte)(0x80 + (code - 3) * 2);
            else if (code < 83) actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] = (byte)((code - 3 - 16) * 2);
            else actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[27] = (byte)0xFE;

            // smpTarget holds the same items, so its index is mirrored while events are
            // suppressed. This keeps its own handler from running a second encode and write.
            stopHandleEvents = true;
            smpTarget.SelectedIndex = InstAG2ByteTarget.SelectedIndex;
            stopHandleEvents = false;

            DaemonBackAccessManager.addQueueControlNoRepeat(
              new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0,
              actDevice,
              MemoryWriteTask | 27,
              (unlocked ? 1 : 0),
              InstNo
              );
            unlocked = true;
        }

    }
}
