/*
 * Edits the control bank of one input instance of a DALI103Inputs device from this control's combo
 * boxes and text boxes, and queues each changed byte for writing to the device. Each handler
 * checks stopHandleEvents, actDevice, InstNo and that bank INP_CTRL_BANK + InstNo holds at least
 * ExpectBankSize bytes, then patches bytes in actDevice's bank memory. For each patched address it
 * queues BackendUpdateRoutine through DaemonBackAccessManager with code 0x3000 | address. That
 * routine later reads the byte back from memory and writes it over the device's channel. The
 * shared unlocked flag goes along as p3 and is set right after each queue call, so only a change
 * queued while it is false gets the extra write to byte 0x02. Separate handlers copy this
 * instance's settings to other instances, upload every instance through ProcessingMessage dialogs,
 * or power-cycle the device.
 */
#pragma warning disable 0168 // 忽略變數定義但是所定義的變數沒有被用到的警告訊息
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using mivanor;
using mivanor.jalrevo;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.configurator.daliforms.control103;
using mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
   public partial class AG2CtrlInst_AdvDimmer_BTN_MD1 : System.Windows.Forms.UserControl, ControlInstanceFullUploader, LanguagChangable,AdvanceButtonOptionChanger
   {
      /// <summary>
      /// Indexed by a combo box's selected index, read as three bits: bit 2 red, bit 1 green, bit 0
      /// blue. Index 5 (0b101) sets red and blue and gives Purple, and index 7 gives White. This
      /// bit order matches the bytes 0x18, 0x19 and 0x1A that evtLED1_SelectedIndexChanged writes.
      /// </summary>
      public static Color[] INDCOLORS = new Color[] { Color.Black, Color.Blue, Color.Green, Color.LightBlue, Color.Red, Color.Purple, Color.Yellow, Color.White };

      /// <summary>
      /// Runs as a ProcessingMessage handler. Parameter1 must be the list of target instances and
      /// Parameter2 a bool that says whether each target is uploaded right after its copy. Bytes
      /// come from this instance's bank and timers from its instance object, and both are written
      /// into each target in list order.
      /// </summary>
      private void cloneData(ProcessingMessage pm)
      {
         List<DALI103InputInstance> sns = (List<DALI103InputInstance>)pm.Parameter1;
         bool updateToDevice = (bool)pm.Parameter2;

         // If this instance's own bank is missing or short, nothing is copied to any target.
         int bankid = AdvanceButtonOptions.INP_CTRL_BANK + InstNo;
         if (actDevice.Banks == null || actDevice.Banks.Count <= bankid
            || actDevice.Banks[bankid].Memory == null
            || actDevice.Banks[bankid].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
         {
            return;
         }

         // memOrig is the live bank list of this instance and is only read from; each target's bank
         // is written in place.
         DALI103InputInstance actIst = actDevice.Instances[InstNo];
         List<Byte> memOrig = actDevice.Banks[bankid].Memory;

         foreach (DALI103InputInstance ix in sns)
         {
            // bankid is reused here for the target's bank, found by its InstanceSequence and not
            // by its position in the list.
            bankid = AdvanceButtonOptions.INP_CTRL_BANK + ix.InstanceSequence;
            if (actDevice.Banks == null || actDevice.Banks.Count <= bankid
               || actDevice.Banks[bankid].Memory == null
               || actDevice.Banks[bankid].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
            {
               // This return ends the whole loop. Targets earlier in the list keep their copies,
               // and may already have been uploaded, while later targets are left as they were.
               return;
            }

            List<Byte> memInst = actDevice.Banks[bankid].Memory;

            // The four push-button timers go into the target instance objects only. They reach the
            // device only if doUploadInstanceAdvance sends them.
            ix.PushButtonDoubleTimer = actIst.PushButtonDoubleTimer;
            ix.PushButtonRepeatTimer = actIst.PushButtonRepeatTimer;
            ix.PushButtonShortTimer = actIst.PushButtonShortTimer;
            ix.PushButtonStuckTimer = actIst.PushButtonStuckTimer;

            // Byte 0x04, which lies between the two copied bytes, keeps the target's own value.
            memInst[0x03] = memOrig[0x03];     // Special_Mode
            memInst[0x05] = memOrig[0x05];   // Dimming_CurvPM

            // When the feedback type has an indicator, the whole range 0x12..0x3F is copied. That
            // range includes the indicator byte 0x15, the LED colour bytes 0x18..0x1A and the long
            // start/stop byte 63.
            if ((FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE)
               && (FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE_EXT_SWITCH)
               && (FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_IRREMOTE)
               )
            {
               for (int ax = 0x12; ax < 0x40; ax++)
               {
                  memInst[ax] = memOrig[ax];
               }
            }
            else
            {
               // With no indicator feedback, bytes 0x15..0x1A are skipped, so each target keeps
               // its own indicator and LED colour settings. Only 0x12..0x14 and 0x1B..0x3F are
               // copied.
               for (int ax = 0x12; ax < 0x15; ax++)
               {
                  memInst[ax] = memOrig[ax];
               }

               for (int ax = 0x1B; ax < 0x40; ax++)
               {
                  memInst[ax] = memOrig[ax];
               }
            }

            if (updateToDevice)
            {
               // The upload runs per target inside the loop, so a later target with a bad bank
               // leaves earlier targets already sent.
               doUploadInstanceAdvance(actDevice, ix.InstanceSequence,true,pm);
            }
         }
      }

      /// <summary>
      /// Checks the same instance and bank rules as the editors before it opens a ProcessingMessage
      /// dialog that runs restartDevice. If the bank is missing or short, the restart is not
      /// offered at all.
      /// </summary>
      private void button4_Click(object sender, EventArgs e)
      {
         if (stopHandleEvents)
         {
            return;
         }
         if (actDevice == null)
         {
            return;
         }

         if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
         {
            return;
         }

         int bankid = AdvanceButtonOptions.INP_CTRL_BANK + InstNo;
         if (actDevice.Banks == null || actDevice.Banks.Count <= bankid
            || actDevice.Banks[bankid].Memory == null
            || actDevice.Banks[bankid].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
         {
            return;
         }

         ProcessingMessage pm = new ProcessingMessage(new ProcessingMessage.ProcessHandler(restartDevice));
         pm.ShowDialog();
      }

      /// <summary>
      /// Goes through the tpChnl field's CtrlInput, not gateway.Channels, to ask for a power-cycle
      /// reset of the device's short address.
      /// </summary>
      public void restartDevice(ProcessingMessage pm)
      {
         if (actDevice == null)
         {
            return;
         }

         tpChnl.CtrlInput.resetPowerCycle(actDevice.ShortAddress);
      }

      /// <summary>
      /// Uploads every instance in turn through doUploadInstanceAdvance, with the same
      /// ProcessingMessage. An instance whose bank is missing or shorter than ExpectBankSize is
      /// skipped, and the loop carries on with the next one.
      /// </summary>
      public void saveAllData(ProcessingMessage pm)
      {
         if (actDevice == null)
         {
            return;
         }

         for (int ix = 0; ix < actDevice.Instances.Count; ix++)
         {
            if (ix >= 0 && ix < actDevice.Instances.Count
               && actDevice.Banks != null && actDevice.Banks.Count > (AdvanceButtonOptions.INP_CTRL_BANK + ix)
               && actDevice.Banks[(AdvanceButtonOptions.INP_CTRL_BANK + ix)].Memory != null
               && actDevice.Banks[(AdvanceButtonOptions.INP_CTRL_BANK + ix)].Memory.Count >= AdvanceButtonOptions.ExpectBankSize)
            {
               doUploadInstanceAdvance(actDevice, ix, true, pm);
            }
         }
      }

      /// <summary>
      /// The Yes/No question takes its text from suplTexts "msgK30" and its caption from "msgK29".
      /// It is asked before actDevice is checked, so a confirmed save with no device does nothing.
      /// </summary>
      private void button6_Click(object sender, EventArgs e)
      {
         if (MessageBox.Show(suplTexts["msgK30"], suplTexts["msgK29"], MessageBoxButtons.YesNo) != DialogResult.Yes)
         {
            return;
         }

         if (actDevice == null)
         {
            return;
         }

         ProcessingMessage pm = new ProcessingMessage(new ProcessingMessage.ProcessHandler(saveAllData));
         pm.ShowDialog();
      }

      /// <summary>
      /// Finds sender in IndicatorArray by reference and colours the swatch at the same index in
      /// IndicatorColors, so the two arrays must stay parallel. The modulo wraps lv into the table:
      /// lv 9 gives index 1, Blue. An unknown sender changes nothing.
      /// </summary>
      private void updateIndicatorDisplayColor(Object sender, int lv)
      {
         for (int ix = 0; ix < IndicatorArray.Length; ix++)
         {
            if (IndicatorArray[ix] == sender)
            {
               IndicatorColors[ix].BackColor
                  = INDCOLORS[lv % INDCOLORS.Length];
               return;
            }
         }
      }


      /// <summary>
      /// Each LED combo box's Tag holds its LED number, which picks one bit in each of the colour
      /// bytes 0x18 (red), 0x19 (green) and 0x1A (blue). If the Tag is missing or does not parse,
      /// isn stays 0 and LED 0's bit is used.
      /// </summary>
      private void evtLED1_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (stopHandleEvents)
         {
            return;
         }
         if (actDevice == null)
         {
            return;
         }

         if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
         {
            return;
         }

         int bankid = AdvanceButtonOptions.INP_CTRL_BANK + InstNo;
         if (actDevice.Banks == null || actDevice.Banks.Count <= bankid
            || actDevice.Banks[bankid].Memory == null
            || actDevice.Banks[bankid].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
         {
            return;
         }

         int isx = ((ComboBox)sender).SelectedIndex;
         Object sgm = ((ComboBox)sender).Tag;
         int isn = 0;
         if (sgm != null)
         {
            int.TryParse(sgm.ToString(),out isn);
         }

         // With Tag "2" and selected index 5 (0b101), the mask is 0x04. indR = 0x04, indG = 0 and
         // indB = 0x04, so LED 2 ends up red plus blue.
         Byte indR = (isx & 0x4) != 0 ? (Byte)(0x1 << isn) : (Byte)0;
         Byte indG = (isx & 0x2) != 0 ? (Byte)(0x1 << isn) : (Byte)0;
         Byte indB = (isx & 0x1) != 0 ? (Byte)(0x1 << isn) : (Byte)0;

         // The LED's bit is cleared in all three bytes before the new bits are ORed in, so a
         // colour chosen earlier does not remain. Bits of the other LEDs are kept.
         actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[0x18] &= (Byte)~(0x1 << isn);
         actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[0x19] &= (Byte)~(0x1 << isn);
         actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[0x1A] &= (Byte)~(0x1 << isn);

         actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[0x18] |= indR;
         actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[0x19] |= indG;
         actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[0x1A] |= indB;

         updateIndicatorDisplayColor(sender, isx);

         // Queues one write per colour byte. Only the first of the three can go out with unlocked
         // as false, because the flag is set after each call.
         DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | 0x18
            , unlocked ? 1 : 0, InstNo);
         unlocked = true;
         DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | 0x19
            , unlocked ? 1 : 0, InstNo);
         unlocked = true;
         DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | 0x1A
            , unlocked ? 1 : 0, InstNo);
         unlocked = true;

         updateToQuickSetupDimmerDefault(true);
      }

      /// <summary>
      /// Byte 63 (0x3F) holds two 4-bit fields. This handler puts the selected index into the low
      /// nibble and keeps the high nibble. Because &amp; binds tighter than |, a byte of 0xA3 with
      /// index 5 becomes 0xA5. An index above 15 keeps only its low 4 bits.
      /// </summary>
      private void LongStart_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (stopHandleEvents)
         {
            return;
         }
         if (actDevice == null)
         {
            return;
         }

         if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
         {
            return;
         }

         int bankid = AdvanceButtonOptions.INP_CTRL_BANK + InstNo;
         if (actDevice.Banks == null || actDevice.Banks.Count <= bankid
            || actDevice.Banks[bankid].Memory == null
            || actDevice.Banks[bankid].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
         {
            return;
         }

         int idx = ((ComboBox)sender).SelectedIndex;
         actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[63] = (Byte)(actDevice.Banks[(AdvanceButtonOptions.INP_CTRL_BANK + InstNo)].Memory[63]&0xF0 | idx & 0x0F);

         DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | 63
            , unlocked ? 1 : 0, InstNo);
         unlocked = true;
      }

      /// <summary>
      /// Writes the high nibble of byte 63 and keeps the low nibble written by LongStart. With
      /// index 2, idx becomes 0x20, so a byte of 0xA5 becomes 0x25.
      /// </summary>
      private void LongStop_SelectedIndexChanged_1(object sender, EventArgs e)
      {
         if (stopHandleEvents)
         {
            return;
         }
         if (actDevice == null)
         {
            return;
         }

         if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
         {
            return;
         }

         int bankid = AdvanceButtonOptions.INP_CTRL_BANK + InstNo;
         if (actDevice.Banks == null || actDevice.Banks.Count <= bankid
            || actDevice.Banks[bankid].Memory == null
            || actDevice.Banks[bankid].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
         {
            return;
         }

         int idx = ((ComboBox)sender).SelectedIndex;
         idx <<= 4;
         actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[63] = (Byte)(actDevice.Banks[(AdvanceButtonOptions.INP_CTRL_BANK + InstNo)].Memory[63] & 0x0F | idx & 0xF0);

         DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | 63
            , unlocked ? 1 : 0, InstNo);
         unlocked = true;
      }

      /// <summary>
      /// Stores the selected index as the whole of byte 0x15. Unlike the other editors, it does not
      /// check InstNo against the instance count before it reads the bank.
      /// </summary>
      private void InstAGIndicator_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (stopHandleEvents)
         {
            return;
         }
         if (actDevice == null)
         {
            return;
         }

         // Only the user's pick raises SelectionChangeCommitted; selection changes made by code
         // are not written.
         int bankid = AdvanceButtonOptions.INP_CTRL_BANK + InstNo;
         if (actDevice.Banks == null || actDevice.Banks.Count <= bankid
            || actDevice.Banks[bankid].Memory == null
            || actDevice.Banks[bankid].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
         {
            return;
         }

         int idx = InstAGIndicator.SelectedIndex;
         actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[0x15] = (Byte)idx;

         DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | 0x15
            , unlocked ? 1 : 0, InstNo);
         unlocked = true;
      }

      /// <summary>
      /// Guards against addr being past the end of the bank, not against ExpectBankSize, so
      /// addresses such as 0x4D..0x4F work only if the bank is that long. The byte is stored and
      /// queued only when it changes, so picking the same value again sends nothing.
      /// </summary>
      private void updateMemoryBank(int addr, int data)
      {
         if (actDevice == null)
         {
            return;
         }

         if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
         {
            return;
         }

         int bankid = AdvanceButtonOptions.INP_CTRL_BANK + InstNo;
         if (actDevice.Banks == null || actDevice.Banks.Count <= bankid
            || actDevice.Banks[bankid].Memory == null
            || actDevice.Banks[bankid].Memory.Count <= addr)
         {
            return;
         }

         if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr] != (Byte)data)
         {
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr] = (Byte)data;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | addr
               , unlocked ? 1 : 0, InstNo);
            unlocked = true;
         }
      }

      /// <summary>
      /// Sets the bits of data in the byte and queues a write only if at least one bit was not
      /// already set. With a byte of 0x05, data 0x03 gives 0x07 and a queued write, while data 0x01
      /// leaves it unchanged and queues nothing.
      /// </summary>
      private void updateMemoryBankOR(int addr, int data)
      {
         if (actDevice == null)
         {
            return;
         }

         if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
         {
            return;
         }

         int bankid = AdvanceButtonOptions.INP_CTRL_BANK + InstNo;
         if (actDevice.Banks == null || actDevice.Banks.Count <= bankid
            || actDevice.Banks[bankid].Memory == null
            || actDevice.Banks[bankid].Memory.Count <= addr)
         {
            return;
         }

         if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr] | data)
            != actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr])
         {
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr] |= (Byte)data;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | addr
               , unlocked ? 1 : 0, InstNo);
            unlocked = true;
         }
      }

      /// <summary>
      /// Clears every bit that is not in data and queues a write only if a set bit was cleared.
      /// With a byte of 0x0F, data 0xFC gives 0x0C and a queued write, while data 0xFF queues
      /// nothing.
      /// </summary>
      private void updateMemoryBankAND(int addr, int data)
      {
         if (actDevice == null)
         {
            return;
         }

         if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
         {
            return;
         }

         int bankid = AdvanceButtonOptions.INP_CTRL_BANK + InstNo;
         if (actDevice.Banks == null || actDevice.Banks.Count <= bankid
            || actDevice.Banks[bankid].Memory == null
            || actDevice.Banks[bankid].Memory.Count <= addr)
         {
            return;
         }

         if ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr] & data)
            != actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr])
         {
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr] &= (Byte)data;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | addr
               , unlocked ? 1 : 0, InstNo);
            unlocked = true;
         }
      }

      /// <summary>
      /// Callback run by DaemonBackAccessManager. p1 is the device, p2 an operation code, p3 the
      /// unlocked flag as 0 or 1, and p4 the instance index. Codes 80 and 50001..50004 send a
      /// push-button timer from the instance object. A code whose high byte is 0x3000 writes one
      /// bank byte. Because 80 and 5000x have different high bytes, only one kind of branch runs
      /// for a given code.
      /// </summary>
      public void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0)
      {
         if (p1 == null)
         {
            return;
         }

         if ((!(p1 is DALI103Inputs)))
         {
            return;
         }

         DALI103Inputs pdev = (DALI103Inputs)p1;
         DALIChannelControl pchnl = pdev.OwnerChannel;
         if (pchnl == null)
         {
            return;
         }

         DALIAddress paddr = pdev.ShortAddress;
         bool valarm = (p3 > 0);
         int insx = p4;

         if (p2 == 80)
         {
            // Code 80 sends the double timer through gateway.Channels[ChannelID], while code 50002
            // sends the same timer through the device's OwnerChannel.
            gateway.Channels[pdev.ChannelID].CtrlInstance.setPushButtonDoubleTimer(paddr, insx, pdev.Instances[insx].PushButtonDoubleTimer);
         }

         if ((p2 & 0xFF00) == 0x3000)
         {
            // The low 8 bits of the code are the bank address, so 0x3000 | 0x25 writes byte 0x25.
            int addr = p2 & 0xFF;

            // When the caller queued the change with unlocked false, 0x55 is written to byte 0x02
            // of the same bank before the data byte.
            if (!valarm)
            {
               gateway.Channels[pdev.ChannelID].CtrlInput.writeBankMemory(paddr, AdvanceButtonOptions.INP_CTRL_BANK + insx, 0x02, 0x55);
            }
            // The byte is read from memory when the callback runs, not when it was queued. An edit
            // made in between is the value that gets sent.
            gateway.Channels[pdev.ChannelID].CtrlInput.writeBankMemory(paddr, AdvanceButtonOptions.INP_CTRL_BANK + insx, addr, pdev.Banks[AdvanceButtonOptions.INP_CTRL_BANK + insx].Memory[addr]);
            valarm = true;
            // Returns here, so a bank-write code never reaches the timer branches below.
            return;
         }

         if (p2 == 50001)
         {
            pchnl.CtrlInstance.setPushButtonShortTimer(paddr, insx, pdev.Instances[insx].PushButtonShortTimer);
         }

         if (p2 == 50002)
         {
            pchnl.CtrlInstance.setPushButtonDoubleTimer(paddr, insx, pdev.Instances[insx].PushButtonDoubleTimer);
         }

         if (p2 == 50003)
         {
            pchnl.CtrlInstance.setPushButtonRepeatTimer(paddr, insx, pdev.Instances[insx].PushButtonRepeatTimer);
         }

         if (p2 == 50004)
         {
            pchnl.CtrlInstance.setPushButtonStuckTimer(paddr, insx, pdev.Instances[insx].PushButtonStuckTimer);
         }
      }

      /// <summary>
      /// Shared by three combo boxes whose Tag is 1, 2 or 3, which pick bytes 0x4D, 0x4E and 0x4F.
      /// Any other Tag writes nothing. The selected index is passed to updateMemoryBank, which
      /// stores and queues it only if it differs from the stored byte.
      /// </summary>
      private void adjRedLv_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (stopHandleEvents)
         {
            return;
         }


         if (actDevice == null)
         {
            return;
         }

         if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
         {
            return;
         }

         if(sender==null)
         {
            return;
         }

         if (((Control)sender).Tag == null)
         {
            return;
         }

         int isx = 1;
         if (!int.TryParse((sender as Control).Tag.ToString(), out isx))
         {
            return;
         }

         // These addresses lie above 0x3F, so cloneData never copies them to other instances.
         int itx = ((ComboBox)sender).SelectedIndex;

         if (isx == 1)
         {
           updateMemoryBank(0x4D, itx);
         }

         if (isx == 2)
         {
            updateMemoryBank(0x4E, itx);
         }

         if (isx == 3)
         {
           updateMemoryBank(0x4F, itx);
         }
      }

      /// <summary>
      /// Applies the localized texts for "ADVPushButton" to the controls and to suplTexts. It then
      /// reads "INDColList", a ';'-separated list of colour names, and overrides ColorTxts by
      /// position. Blank entries keep the current name and extra entries are ignored, so
      /// "Off;;Green" sets ColorTxts[0] and [2] and keeps [1].
      /// </summary>
      public void changeLanguageTextAtPost()
      {
         ToolDisplayLanguage.roundDisplayTextByName(this, "ADVPushButton");
         ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "ADVPushButton");

         String colList = ToolDisplayLanguage.getDisplayText("ADVPushButton", "INDColList", "", null);
         if (colList != null && colList.Trim().Length > 0)
         {
            String[] aisp = colList.Split(';');
            for (int ix = 0; ix < aisp.Length && ix < ColorTxts.Length; ix++)
            {
               if (aisp[ix].Trim().Length > 0)
               {
                  ColorTxts[ix] = aisp[ix].Trim();
               }
            }
         }
      }

      /// <summary>
      /// Parses the text as a DALI arc level with DALI102Gear.parseDALIArcLevelByString and stores
      /// it in byte 0x21. Text that does not parse writes nothing, and each text change that does
      /// parse is written and queued.
      /// </summary>
      private void InstAGMax_TextChanged(object sender, EventArgs e)
      {
         if (stopHandleEvents)
         {
            return;
         }
         if (actDevice == null)
         {
            return;
         }

         if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
         {
            return;
         }

         int bankid = AdvanceButtonOptions.INP_CTRL_BANK+InstNo;
         if (actDevice.Banks == null || actDevice.Banks.Count <= bankid
            || actDevice.Banks[bankid].Memory == null
            || actDevice.Banks[bankid].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
         {
            return;
         }

         int val = 0;
         if (!DALI102Gear.parseDALIArcLevelByString(((TextBox)sender).Text, out val))
         {
            return;
         }

         int addr = 0x21;
         // The cast keeps only the low 8 bits of the parsed value.
         actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr] = (Byte)val;

         DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | addr
            , unlocked ?1:0, InstNo);
         unlocked = true;

         updateToQuickSetupDimmerDefault(true);
      }

      /// <summary>
      /// Same flow as InstAGMax, for the arc level at byte 0x23.
      /// </summary>
      private void InstAGCTArcTop_TextChanged(object sender, EventArgs e)
      {
         if (stopHandleEvents)
         {
            return;
         }
         if (actDevice == null)
         {
            return;
         }

         if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
         {
            return;
         }

         int bankid = AdvanceButtonOptions.INP_CTRL_BANK + InstNo;
         if (actDevice.Banks == null || actDevice.Banks.Count <= bankid
            || actDevice.Banks[bankid].Memory == null
            || actDevice.Banks[bankid].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
         {
            return;
         }

         int val = 0;
         if (!DALI102Gear.parseDALIArcLevelByString(((TextBox)sender).Text, out val))
         {
            return;
         }

         int addr = 0x23;
         actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr] = (Byte)val;

         DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | addr
            , unlocked ? 1 : 0, InstNo);
         unlocked = true;

         updateToQuickSetupDimmerDefault(true);
      }

      /// <summary>
      /// Stores a 16-bit value low byte first, at 0x25 then 0x26. Values of 1000 or more are
      /// replaced by 1000000 divided by them, and smaller values are kept. So 4000 becomes 250
      /// (0x25 = 0xFA, 0x26 = 0x00), and 500 is kept (0x25 = 0xF4, 0x26 = 0x01).
      /// </summary>
      private void InstAGCTTop_TextChanged(object sender, EventArgs e)
      {
         if (stopHandleEvents)
         {
            return;
         }
         if (actDevice == null)
         {
            return;
         }

         if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
         {
            return;
         }

         int bankid = AdvanceButtonOptions.INP_CTRL_BANK + InstNo;
         if (actDevice.Banks == null || actDevice.Banks.Count <= bankid
            || actDevice.Banks[bankid].Memory == null
            || actDevice.Banks[bankid].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
         {
            return;
         }

         int val = 0;
         if (!int.TryParse(((TextBox)sender).Text, out val))
         {
            return;
         }

         if (val >= 1000)
         {
            val = 1000000 / val;
         }

         actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[0x26] = (Byte)(val >> 8);
         actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[0x25] = (Byte)(val);

         DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | 0x25
            , unlocked ? 1 : 0, InstNo);
         unlocked = true;

         DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | 0x26
            , unlocked ? 1 : 0, InstNo);
         unlocked = true;

         updateToQuickSetupDimmerDefault(true);
      }

      /// <summary>
      /// A plain integer goes into byte 0x20 without range checking. The cast keeps the low 8 bits,
      /// so 300 is stored as 44.
      /// </summary>
      private void InstAGSteps_TextChanged(object sender, EventArgs e)
      {
         if (stopHandleEvents)
         {
            return;
         }
         if (actDevice == null)
         {
            return;
         }

         if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
         {
            return;
         }

         int bankid = AdvanceButtonOptions.INP_CTRL_BANK + InstNo;
         if (actDevice.Banks == null || actDevice.Banks.Count <= bankid
            || actDevice.Banks[bankid].Memory == null
            || actDevice.Banks[bankid].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
         {
            return;
         }

         int val = 0;
         if (!int.TryParse(((TextBox)sender).Text, out val))
         {
            return;
         }

         int addr = 0x20;
         actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr] = (Byte)val;

         DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | addr
            , unlocked ? 1 : 0, InstNo);
         unlocked = true;

         updateToQuickSetupDimmerDefault(true);
      }

      /// <summary>
      /// Same conversion as InstAGCTTop, stored low byte first at 0x27 and 0x28. So 2700 becomes
      /// 1000000 / 2700 = 370, giving 0x27 = 0x72 and 0x28 = 0x01.
      /// </summary>
      private void InstAGCTBTM_TextChanged(object sender, EventArgs e)
      {
         if (stopHandleEvents)
         {
            return;
         }
         if (actDevice == null)
         {
            return;
         }

         if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
         {
            return;
         }

         int bankid = AdvanceButtonOptions.INP_CTRL_BANK + InstNo;
         if (actDevice.Banks == null || actDevice.Banks.Count <= bankid
            || actDevice.Banks[bankid].Memory == null
            || actDevice.Banks[bankid].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
         {
            return;
         }

         int val = 0;
         if (!int.TryParse(((TextBox)sender).Text, out val))
         {
            return;
         }

         if (val >= 1000)
         {
            val = 1000000 / val;
         }

         actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[0x28] = (Byte)(val >> 8);
         actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[0x27] = (Byte)(val);

         DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | 0x27
            , unlocked ? 1 : 0, InstNo);
         unlocked = true;

         DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | 0x28
            , unlocked ? 1 : 0, InstNo);
         unlocked = true;

         updateToQuickSetupDimmerDefault(true);
      }

      /// <summary>
      /// Same flow as InstAGMax, for the arc level at byte 0x24.
      /// </summary>
      private void InstAGCTArcBTM_TextChanged(object sender, EventArgs e)
      {
         if (stopHandleEvents)
         {
            return;
         }
         if (actDevice == null)
         {
            return;
         }

         if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
         {
            return;
         }

         int bankid = AdvanceButtonOptions.INP_CTRL_BANK + InstNo;
         if (actDevice.Banks == null || actDevice.Banks.Count <= bankid
            || actDevice.Banks[bankid].Memory == null
            || actDevice.Banks[bankid].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
         {
            return;
         }

         int val = 0;
         if (!DALI102Gear.parseDALIArcLevelByString(((TextBox)sender).Text, out val))
         {
            return;
         }

         int addr = 0x24;
         actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr] = (Byte)val;

         DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | addr
            , unlocked ? 1 : 0, InstNo);
         unlocked = true;

         updateToQuickSetupDimmerDefault(true);
      }

      /// <summary>
      /// Same flow as InstAGMax, for the arc level at byte 0x22.
      /// </summary>
      private void InstAGMin_TextChanged(object sender, EventArgs e)
      {
         if (stopHandleEvents)
         {
            return;
         }

         if (actDevice == null)
         {
            return;
         }

         if (InstNo < 0 || InstNo >= actDevice.Instances.Count)
         {
            return;
         }

         int bankid = AdvanceButtonOptions.INP_CTRL_BANK + InstNo;
         if (actDevice.Banks == null || actDevice.Banks.Count <= bankid
            || actDevice.Banks[bankid].Memory == null
            || actDevice.Banks[bankid].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
         {
            return;
         }

         int val = 0;
         if (!DALI102Gear.parseDALIArcLevelByString(((TextBox)sender).Text, out val))
         {
            return;
         }

         int addr = 0x22;
         actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[addr] = (Byte)val;

         DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 0x3000 | addr
            , unlocked ? 1 : 0, InstNo);
         unlocked = true;

         updateToQuickSetupDimmerDefault(true);
      }

   }
}
#pragma warning restore 0168 // 啟動忽略變數定義但是所定義的變數沒有被用到的警告訊息
