/*
 * Event handlers in this part of the class turn advanced push-button settings from the form into
 * bits and bytes of one memory bank of actDevice, the bank at index INP_CTRL_BANK + InstNo, and
 * queue BackendUpdateRoutine with a code naming the changed offset. Every edit handler returns
 * early when stopHandleEvents is set or the device, instance or bank is missing or too short. The
 * shared flag unlocked is passed as 0 to the first queued update after it is cleared and as 1
 * afterwards; button8_Click clears it before reloading. loadData reads the bank and four
 * push-button timers from the device, and button5_Click runs saveData, which calls
 * doUploadInstanceAdvance to write the timers and chosen byte ranges back, checking pm.Cancel
 * between steps.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using System;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
    public partial class AG2CtrlInst_AdvButton_BTN_MD1 : UserControl, ControlInstanceFullUploader, LanguagChangable, AdvanceButtonOptionChanger
    {
        /// <summary>
        /// Stores one selector choice into slot 33 + c of the bank, where c comes from the combo
        /// box Tag, and keeps bit c of byte 32 as a flag for whether the stored value came from the
        /// upper part of the list (indices 256 and up) or is the raw index.
        /// </summary>
        private void InstAG2byte1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // stopHandleEvents lets the form set control values without each change being written
            // back and queued.
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;

            // The fixed offsets used below (32 to 50) are only touched when the bank exists and
            // holds at least ExpectBankSize bytes; otherwise the change is dropped silently.
            if (actDevice.Banks == null ||
                actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            // Reading sender rather than a named field lets several combo boxes share this
            // handler, each told apart by its Tag.
            int i = ((ComboBox)sender).SelectedIndex;
            object tag = ((ComboBox)sender).Tag;
            // A missing Tag leaves c at 0, and an unparseable Tag also yields 0, because
            // int.TryParse sets its out value to 0 on failure, so such boxes all write slot 33 and
            // flag bit 0.
            int c = 0;
            if (tag != null)
                int.TryParse(tag.ToString(), out c);
            // Indices below 256 are stored as they are and clear the flag bit; a SelectedIndex of
            // -1 (no selection) also takes this branch and is stored as 255 by the byte cast.
            if (i < 256)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[32] &= (byte)~(1 << c);
            else
            {
                // Upper-list indices map to stored codes: 256 to 263 are remapped one by one, 264
                // to 279 become 16 to 31 (for example 270 becomes 22), and 280 to 295 become 144
                // to 159 (for example 290 becomes 154).
                if (i == 256)
                    i = 5;
                else if (i == 257)
                    i = 0;
                else if (i == 258)
                    i = 1;
                else if (i == 259)
                    i = 2;
                else if (i == 260)
                    i = 3;
                else if (i == 261)
                    i = 4;
                else if (i == 262)
                    i = 8;
                else if (i == 263)
                    i = 7;
                else if (i >= 264 && i <= 279)
                    i = 16 + (i - 264);
                else if (i == 280)
                    i = 144;
                else if (i == 281)
                    i = 145;
                else if (i == 282)
                    i = 146;
                else if (i == 283)
                    i = 147;
                else if (i == 284)
                    i = 148;
                else if (i == 285)
                    i = 149;
                else if (i == 286)
                    i = 150;
                else if (i == 287)
                    i = 151;
                else if (i >= 288 && i <= 295)
                    i = 152 + (i - 288);
                else
                {
                    // Indices 296 to 308 continue the run as 160 to 172, so 300 becomes 164.
                    switch (i)
                    {
                        case 296:
                            i = 160;
                            break;
                        case 297:
                            i = 161;
                            break;
                        case 298:
                            i = 162;
                            break;
                        case 299:
                            i = 163;
                            break;
                        case 300:
                            i = 164;
                            break;
                        case 301:
                            i = 165;
                            break;
                        case 302:
                            i = 166;
                            break;
                        case 303:
                            i = 167;
                            break;
                        case 304:
                            i = 168;
                            break;
                        case 305:
                            i = 169;
                            break;
                        case 306:
                            i = 170;
                            break;
                        case 307:
                            i = 171;
                            break;
                        case 308:
                            i = 172;
                            break;
                        // Any index past 308 falls back to 254.
                        default:
                            i = 254;
                            break;
                    }
                }
                // Setting bit c marks slot 33 + c as holding a mapped code; with c = 2, byte 32
                // gains the value 4.
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[32] |= (byte)(1 << c);
            }
            // Both branches reach this write, so the slot always receives the final value of i
            // truncated to a byte.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[33 + c] = (byte)i;
            // The code 12320 is 12288 plus 32, the flag byte just edited; the other handlers
            // follow the same pattern, for example 12332 for byte 44.
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 12320, unlocked ? 1 : 0, InstNo);
            // After the first queued update the flag stays set until button8_Click clears it
            // again, so later updates pass 1.
            unlocked = true;
            // A second entry queues the value slot itself by OR-ing MemoryWriteTask with 33 + c
            // (35 when c is 2); since unlocked was just set, this entry always passes 1.
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, MemoryWriteTask | (33 + c), unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Toggles bit 4 (value 16) of byte 44; 239 is 255 minus 16, so unchecking clears only that
        /// bit.
        /// </summary>
        private void InstAGTrack_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;

            if (actDevice.Banks == null ||
                actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            if (((CheckBox)sender).Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] |= 16;
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] &= 239;
            // 12332 is 12288 plus 44, matching the byte changed here, as in the other handlers
            // that edit byte 44.
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 12332, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Stores the selected position of the InstAGDefault box as a whole byte at offset 45.
        /// </summary>
        private void InstAGDefault_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;

            if (actDevice.Banks == null ||
                actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            // The value is read from the InstAGDefault field, not from sender; a SelectedIndex of
            // -1 would be stored as 255.
            int selectedIndex = InstAGDefault.SelectedIndex;
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[45] = (byte)selectedIndex;
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 12333, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Toggles bit 5 (value 32) of byte 44; 223 clears only that bit.
        /// </summary>
        private void InstAGTrackEff_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;

            if (actDevice.Banks == null ||
                actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            if (((CheckBox)sender).Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] |= 32;
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] &= 223;
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 12332, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Toggles bit 6 (value 64) of byte 44; 191 clears only that bit.
        /// </summary>
        private void InstAGEffForce_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;

            if (actDevice.Banks == null ||
                actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            if (((CheckBox)sender).Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] |= 64;
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] &= 191;
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 12332, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Toggles bit 6 (value 64) of byte 50 and queues code 12338, which is 12288 plus 50.
        /// </summary>
        private void InstAGEffALL_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;

            if (actDevice.Banks == null ||
                actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            if (((CheckBox)sender).Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] |= 64;
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] &= 191;
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 12338, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Toggles bit 7 (value 128) of byte 50; 127 keeps the lower seven bits, so unchecking
        /// clears only the top bit.
        /// </summary>
        private void InstAGEffUNADDR_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;

            if (actDevice.Banks == null ||
                actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            if (((CheckBox)sender).Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] |= 128;
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] &= 127;
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 12338, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Reloads the bank and timers from the device behind a wait form.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            // Unlike the edit handlers, this guard only needs the bank entry to exist, since
            // loadData replaces its contents.
            if (actDevice.Banks == null ||
                actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo] == null)
                return;
            // Clearing unlocked makes the next queued update after the reload pass 0 again.
            unlocked = false;
            // loadData runs with the wait form shown and updateInstData is handed over as the
            // follow-up, with actDevice as the state object.
            DaemonBackAccessManager.startProcessWaitForm(loadData, updateInstData, (object)actDevice, null, null);
        }

        /// <summary>
        /// Marks the bank invalid, reads it through loadDALI103Banks, and only when that succeeds
        /// marks it valid and copies the four push-button timers into the instance object.
        /// </summary>
        public void loadData(ProcessingMessage pm)
        {
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo)
                return;
            // Address and instance number are copied into locals before the device calls that
            // follow.
            DALIAddress dest = actDevice.ShortAddress;
            int inst = InstNo;
            // The bank stays flagged invalid if loading fails or is cancelled, since the method
            // returns before the next assignment.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].DataIsValid = false;
            // The cancel flag is passed by reference so the loader can see a cancel raised from
            // the wait form while it runs.
            if (!gateway.DALIQuicks.loadDALI103Banks(tpChnl, actDevice, AdvanceButtonOptions.INP_CTRL_BANK + InstNo, ref pm.Cancel.Value))
                return;
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].DataIsValid = true;
            // Each timer value read from the channel is cast to ushort before being stored on the
            // instance.
            actDevice.Instances[InstNo].PushButtonShortTimer = (ushort)tpChnl.CtrlInstance.getPushButtonShortTimer(dest, inst);
            actDevice.Instances[InstNo].PushButtonDoubleTimer = (ushort)tpChnl.CtrlInstance.getPushButtonDoubleTimer(dest, inst);
            actDevice.Instances[InstNo].PushButtonRepeatTimer = (ushort)tpChnl.CtrlInstance.getPushButtonRepeatTimer(dest, inst);
            actDevice.Instances[InstNo].PushButtonStuckTimer = (ushort)tpChnl.CtrlInstance.getPushButtonStuckTimer(dest, inst);
        }

        /// <summary>
        /// Uploads the whole bank plus timers after a Yes confirmation.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user answers Yes to the message built from the msgK28 and
            // msgK29 texts.
            if (MessageBox.Show(suplTexts["msgK28"], suplTexts["msgK29"], MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;

            if (actDevice.Banks == null ||
                actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            // Forcing DataIsValid to true lets a bank that was never loaded, or whose load failed,
            // still be uploaded from its current memory contents.
            if (!actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].DataIsValid)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].DataIsValid = true;
            // ShowDialog blocks until saveData finishes or is cancelled through the dialog.
            ProcessingMessage wf = new ProcessingMessage(saveData);
            wf.ShowDialog();
        }

        /// <summary>
        /// Uploads the current instance including the timer writes, by passing alsoDALI2 as true.
        /// </summary>
        public void saveData(ProcessingMessage pm)
        {
            if (actDevice == null)
                return;
            doUploadInstanceAdvance(actDevice, InstNo, true, pm);
        }

        /// <summary>
        /// Writes one instance to the device: optionally the four push-button timers, then fixed
        /// bank bytes, then one or two byte ranges chosen by FeedbackType; pm.Cancel is checked
        /// before most device calls so a cancel stops the sequence between writes.
        /// </summary>
        public void doUploadInstanceAdvance(DALI103Inputs dev, int inst, bool alsoDALI2, ProcessingMessage pm)
        {
            // The range checks match the edit handlers, so the fixed offsets used below are only
            // read when the bank holds at least ExpectBankSize bytes.
            if (pm.Cancel.Value)
                return;
            if (dev == null)
                return;
            if (inst < 0 || inst >= dev.Instances.Count)
                return;

            if (dev.Banks == null ||
                dev.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + inst ||
                dev.Banks[AdvanceButtonOptions.INP_CTRL_BANK + inst].Memory == null ||
                dev.Banks[AdvanceButtonOptions.INP_CTRL_BANK + inst].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            if (pm.Cancel.Value)
                return;
            // The target address is read from actDevice.ShortAddress, while the bank bytes and
            // timers come from dev.
            DALIAddress adr = actDevice.ShortAddress;
            // ToArray takes a snapshot of the bank, so the byte ranges sent below come from a
            // single read of the memory list.
            byte[] bytes = dev.Banks[AdvanceButtonOptions.INP_CTRL_BANK + inst].Memory.ToArray();
            // The four timer writes run in a fixed order and stop at the first one after which
            // cancel is set.
            if (alsoDALI2)
            {
                tpChnl.CtrlInstance.setPushButtonShortTimer(adr, inst, dev.Instances[inst].PushButtonShortTimer);
                if (pm.Cancel.Value)
                    return;
                tpChnl.CtrlInstance.setPushButtonDoubleTimer(adr, inst, dev.Instances[inst].PushButtonDoubleTimer);
                if (pm.Cancel.Value)
                    return;
                tpChnl.CtrlInstance.setPushButtonRepeatTimer(adr, inst, dev.Instances[inst].PushButtonRepeatTimer);
                if (pm.Cancel.Value)
                    return;
                tpChnl.CtrlInstance.setPushButtonStuckTimer(adr, inst, dev.Instances[inst].PushButtonStuckTimer);
            }
            // Bank writes start only after the timer block, so a cancel during the timers leaves
            // the bank bytes on the device unchanged.
            if (pm.Cancel.Value)
                return;
            // Offset 2 always receives the constant 85 before bytes 3 and 5 are written from the
            // snapshot.
            tpChnl.CtrlInput.writeBankMemory(adr, AdvanceButtonOptions.INP_CTRL_BANK + inst, 2, 85);
            tpChnl.CtrlInput.writeBankMemory(adr, AdvanceButtonOptions.INP_CTRL_BANK + inst, 3, (int)bytes[3]);
            tpChnl.CtrlInput.writeBankMemory(adr, AdvanceButtonOptions.INP_CTRL_BANK + inst, 5, (int)bytes[5]);
            // A FeedbackType other than the enum default sends offsets 18 to 63 in one block of 46
            // bytes.
            if (FeedbackType != default(AdvanceButtonOptions.FeedbackTypes))
            {
                byte[] buffer2 = new byte[46];
                Array.Copy(bytes, 18, buffer2, 0, buffer2.Length);
                if (pm.Cancel.Value)
                    return;
                tpChnl.CtrlInput.writeBankMemory(adr, AdvanceButtonOptions.INP_CTRL_BANK + inst, 18, buffer2);
            }
            else
            {
                // With the default FeedbackType, offsets 18 to 20 and 27 to 63 are sent in two
                // blocks, leaving 21 to 26 unwritten; both branches end at offset 63.
                byte[] buffer1 = new byte[3];
                Array.Copy(bytes, 18, buffer1, 0, buffer1.Length);
                if (pm.Cancel.Value)
                    return;
                tpChnl.CtrlInput.writeBankMemory(adr, AdvanceButtonOptions.INP_CTRL_BANK + inst, 18, buffer1);
                // 37 bytes starting at 27 cover offsets 27 through 63.
                byte[] numArray = new byte[37];
                Array.Copy(bytes, 27, numArray, 0, numArray.Length);
                if (pm.Cancel.Value)
                    return;
                tpChnl.CtrlInput.writeBankMemory(adr, AdvanceButtonOptions.INP_CTRL_BANK + inst, 27, numArray);
            }
        }

        /// <summary>
        /// Encodes the device choice into byte 28 as the number shifted left by one, with bit 7 set
        /// for list positions below 32: position 5 gives 10 OR 128, which is 138, and position 37
        /// gives (37 minus 32) shifted, which is 10.
        /// </summary>
        private void IUDeviceNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;

            if (actDevice.Banks == null ||
                actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            if (((ComboBox)sender).SelectedIndex >= 32)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[28] = (byte)((((ComboBox)sender).SelectedIndex - 32) << 1);
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[28] = (byte)((((ComboBox)sender).SelectedIndex << 1) | 128);
            // 12316 is 12288 plus 28, the byte just written.
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 12316, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Same split as the device box but without the shift, into byte 29: position 3 gives 3 OR
        /// 128, which is 131, and position 35 gives 3.
        /// </summary>
        private void IUInst_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;

            if (actDevice.Banks == null ||
                actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            if (((ComboBox)sender).SelectedIndex >= 32)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[29] = (byte)(((ComboBox)sender).SelectedIndex - 32);
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[29] = (byte)(((ComboBox)sender).SelectedIndex | 128);
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 12317, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }
        /// <summary>
        /// Stores the device choice shifted left by one into byte 46, so position 4 becomes 8; it
        /// has no high-bit variant.
        /// </summary>
        private void MADevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;

            if (actDevice.Banks == null ||
                actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[46] = (byte)(((ComboBox)sender).SelectedIndex << 1);
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 12334, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Stores the instance choice shifted left by two with bit 7 set into byte 47, so position
        /// 3 becomes 12 OR 128, which is 140.
        /// </summary>
        private void MAInst_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;

            if (actDevice.Banks == null ||
                actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            int selectedIndex = ((ComboBox)sender).SelectedIndex;
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[47] = (byte)((selectedIndex << 2) | 128);
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 12335, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Each check box sharing this handler owns one bit of byte 41, chosen by its Tag.
        /// </summary>
        private void doEnable1_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;

            if (actDevice.Banks == null ||
                actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            CheckBox checkBox = (CheckBox)sender;
            // A box with no Tag is ignored rather than guessed.
            if (checkBox.Tag == null)
                return;
            // The Tag must hold a boxed int here; unlike the combo box handler above, which parses
            // Tag as text, a string Tag would throw InvalidCastException on this cast.
            int tag = (int)checkBox.Tag;
            // Tag 3 sets or clears the value 8 in byte 41, leaving the other bits as they were.
            if (checkBox.Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[41] |= (byte)(1 << tag);
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[41] &= (byte)~(1 << tag);
            // 12329 is 12288 plus 41.
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 12329, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }
        /// <summary>
        /// Mirrors the enable handler on byte 42, queuing 12330 (12288 plus 42); the Tag must again
        /// be a boxed int.
        /// </summary>
        private void doDisable1_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;

            if (actDevice.Banks == null ||
                actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            CheckBox checkBox = (CheckBox)sender;
            if (checkBox.Tag == null)
                return;
            int tag = (int)checkBox.Tag;
            if (checkBox.Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[42] |= (byte)(1 << tag);
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[42] &= (byte)~(1 << tag);
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 12330, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }
        /// <summary>
        /// Toggles bit 0 (value 1) of byte 44; 254 clears only that bit.
        /// </summary>
        private void agCheckBox10_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;

            if (actDevice.Banks == null ||
                actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            if (((CheckBox)sender).Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] |= 1;
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] &= 254;
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 12332, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Toggles bit 1 (value 2) of byte 44; 253 clears only that bit.
        /// </summary>
        private void agCheckBox12_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
                return;
            if (actDevice == null)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
                return;

            if (actDevice.Banks == null ||
                actDevice.Banks.Count <= AdvanceButtonOptions.INP_CTRL_BANK + InstNo ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null ||
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            if (((CheckBox)sender).Checked)
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] |= 2;
            else
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[44] &= 253;
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, actDevice, 12332, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }
    }
}
