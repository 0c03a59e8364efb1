/*
 * Quick-setup half of an advanced push-button input instance, turning a few simple choices into
 * raw bytes of that instance's memory bank, at index AdvanceButtonOptions.INP_CTRL_BANK + InstNo,
 * and reading them back. updateAdvOptionBySimple writes effect, target, indicator and level or
 * scene bytes and the push-button timers from the simple controls. updateSimpleFromAdv does the
 * reverse by matching the same byte patterns. Both set stopHandleEvents while they move controls,
 * so the change handlers here return early. Each handler edits a timer or one byte and queues a
 * backend request tagged with a numeric code and the unlocked flag; cloning, scene setup, restart
 * and save-all run inside a ProcessingMessage dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.configurator.daliforms.control103.optForm;
using static mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst.AG2CtrlInst_AdvDimmer_BTN_MD1;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
    public partial class AG2CtrlInst_AdvButton_BTN_MD1 : UserControl, ControlInstanceFullUploader, LanguagChangable, AdvanceButtonOptionChanger
    {
        /// <summary>
        /// Modo simple/avanzado - Actualiza las opciones del modo avanzado en base a las elegidas en el modo simple
        /// </summary>
        private void updateAdvOptionBySimple()
        {
            // Raised before any control is changed, so handlers that test this flag (such as
            // stuckT_TextChanged) ignore the edits below. It is cleared again just before
            // updateInstData.
            stopHandleEvents = true;

            // Asegurarse que tiene como inhabilitar
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] &= 0x0f;

            // The stuck timer is stored unscaled: 120 in the field and "120" in the box. The box
            // is set while events are stopped, so its handler does not parse it again.
            actDevice.Instances[InstNo].PushButtonStuckTimer = 120;
            stuckT.Text = "120";

            // Valores base
            bool isLong = smpLongDimmer.Checked || smpLongScenes.Checked;

            // Bidireccional
            if (smpUseTwoWay.Checked)
            {
                // Two-way use sets 0x10 in byte 44 and 0x04 in byte 50. One-switch, dimmer and
                // scene modes later OR 0x20 into byte 44 on top of this.
                this.updateMemoryBank(44, 0x10);
                this.updateMemoryBank(50, 0x04);
            }
            else
            {
                this.updateMemoryBank(44, 0);
                this.updateMemoryBank(50, 0);
            }

            // Escenas de destino
            for (int i = 0; i < 12; i++)
            {
                // The loop clears bytes 48 to 59 but byte 50, which holds the two-way value set
                // just above.
                if (48 + i != 50) this.updateMemoryBank(48 + i, 0);
            }

            // These two checkboxes mirror bits 0 and 1 of byte 50 just written. With two-way on
            // the byte is 0x04, so both read as unchecked.
            InstAGEffALL.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] & 0x01) != 0;
            InstAGEffUNADDR.Checked = (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[50] & 0x02) != 0;

            // Direccions de destino
            this.updateMemoryBank(31, 0);
            // Bytes 31, 41 and 42 are cleared in every mode before the target byte is chosen.
            this.updateMemoryBank(41, 0);
            this.updateMemoryBank(42, 0);

            // The target list maps to one address byte: 0 gives 0xfe, 1 gives 0xfc, 2 gives 0xff,
            // and any index from 83 up also gives 0xfe.
            int sel = smpTarget.SelectedIndex;

            if (sel == 0)
            {
                this.updateMemoryBank(27, 0xfe);
            }
            else if (sel == 1)
            {
                this.updateMemoryBank(27, 0xfc);
            }
            else if (sel == 2)
            {
                this.updateMemoryBank(27, 0xff);
            }
            else if (sel < (3 + 16))
            {
                // Indexes 3 to 18 give 0x80 plus twice the group index. For example, selection 5
                // gives 0x80 + (2 << 1) = 0x84.
                this.updateMemoryBank(27, (byte)(0x80 + ((sel - 3) << 1)));
            }
            else if (sel < 83)
            {
                // Indexes 19 to 82 give twice the address index, 0 to 126. For example, selection
                // 20 gives (20 - 19) << 1 = 2.
                this.updateMemoryBank(27, (byte)((((sel - 3 - 16)) << 1)));
            }
            else this.updateMemoryBank(27, 0xfe);

            // Indicadores
            if (FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE && FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_IRREMOTE)
            {
                // Byte 21 is written straight into the bank rather than through updateMemoryBank.
                // Together with bytes 24 to 26 it is skipped when cloning to instances whose
                // feedback type has no indicators.
                actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[21] = 0x08;

                // Eight indicator combos, one per column. In scene mode the scene indicator combos
                // take their place.
                ComboBox[] ar = { smpOffInd, smpOnInd, smpSTPInd2, smpSTPInd3, smpSTPInd4, smpSTPInd5, smpSTPInd6, smpSTPInd7 };

                if (smpLongScenes.Checked)
                {
                    ar = new ComboBox[] { sceInd1, sceInd2, sceInd3, sceInd4, sceInd5, sceInd6, sceInd7, sceInd8 };
                }

                // Each combo index is split into three bits spread over bytes 24, 25 and 26, using
                // bit i of each byte for column i. For example, index 5 (binary 101) in column 3
                // sets bit 3 in bytes 24 and 26 and clears it in byte 25.
                for (int i = 0; i < ar.Length; i++)
                {
                    int idx = ar[i].SelectedIndex;

                    if ((idx & 0x04) != 0)
                        this.updateMemoryBankOR(24, 1 << i);
                    else
                        this.updateMemoryBankAND(24, ~(1 << i));

                    if ((idx & 0x02) != 0)
                        this.updateMemoryBankOR(25, 1 << i);
                    else
                        this.updateMemoryBankAND(25, ~(1 << i));

                    if ((idx & 0x01) != 0)
                        this.updateMemoryBankOR(26, 1 << i);
                    else
                        this.updateMemoryBankAND(26, ~(1 << i));
                }
            }

            // Columns are bytes 33 to 40, one per step. Bit n of byte 32 marks column n; a set bit
            // means the column holds a scene byte or an unused 254.
            int mbitc = 0;
            int val = 0, val2 = 0, idx2 = 0; // mbitc = latest written column sequence
            // Dimmer step count is the combo index plus 3, so index 0 means 3 steps and index 5
            // means 8.
            int steps = smpLvSteps.SelectedIndex + 3;
            // Index of the first scene. Each scene byte stores it in its low nibble, which
            // updateSimpleFromAdv reads back from byte 33.
            int st = sceFirst.SelectedIndex;

            // Valores de estado

            if (smpLongScenes.Checked)
            {
                // Scene count is index plus 2. For example, 4 scenes from first scene 3 give bytes
                // 0x13 to 0x16 in columns 0 to 3 and 0xfe in columns 4 to 7. Any scene number that
                // would reach 16 also becomes 0xfe.
                steps = sceNoSce.SelectedIndex + 2; // escenas seleccionadas
                for (mbitc = 0; mbitc < 8; mbitc++)
                {
                    // In scene mode every column's mask bit is set, so byte 32 ends as 0xff.
                    // updateSimpleFromAdv uses that value to tell scene mode from the long dimmer.
                    this.updateMemoryBankOR(32, 1 << mbitc);
                    if (mbitc < steps && mbitc + st < 16)
                    {
                        this.updateMemoryBank(33 + mbitc, 0x10 + mbitc + st);
                    }
                    else this.updateMemoryBank(33 + mbitc, 0xfe);

                }
            }
            else
            {
                // Every non-long mode uses just two columns: off level and on level.
                if (!isLong)
                    steps = 2;

                // Levels are written only if both the off and on texts parse. If the minimum-on
                // text does not parse, the off level is used as the start of the ramp.
                if (DALI102Gear.parseDALIArcLevelByString(smpOffLv.Text, out val) &&
                    DALI102Gear.parseDALIArcLevelByString(smpOnLv.Text, out val2))
                {
                    if (!DALI102Gear.parseDALIArcLevelByString(smpOnMinLv.Text, out idx2)) idx2 = val;

                    this.updateMemoryBankAND(32, 0xfe);
                    this.updateMemoryBank(33, val);  // nivel off

                    // Middle columns ramp linearly from the minimum-on level toward the on level,
                    // with integer division. For off 0, min 100, on 254 and 5 steps: columns 1 to
                    // 3 get 100, 151 and 202, and column 4 gets 254. With 2 steps this loop does
                    // not run.
                    for (mbitc = 0; mbitc < (steps - 2); mbitc++)
                    {
                        int idx = (val2 - idx2) * mbitc / (steps - 2) + idx2;
                        this.updateMemoryBankAND(32, ~(1 << (mbitc + 1)));
                        this.updateMemoryBank(33 + mbitc + 1, idx);
                    }

                    mbitc = steps - 1;
                    this.updateMemoryBankAND(32, ~(1 << mbitc));
                    this.updateMemoryBank(33 + mbitc, val2);  // nivel on

                }
                // Columns from the step count up to 7 are flagged in byte 32 and filled with 254.
                // This runs even when the level texts failed to parse.
                for (mbitc = steps; mbitc < 8; mbitc++)
                {
                    this.updateMemoryBankOR(32, 1 << mbitc);
                    this.updateMemoryBank(33 + mbitc, 254);
                }
            }

            // Times are in milliseconds and are stored below divided by 20. The defaults give 40
            // for the short timer and 60 for the repeat timer.
            int shTime = 800;
            int doubleTime = 1200;

            // The mode blocks are separate ifs tested in order, so if several were checked, a
            // later block would overwrite the bytes an earlier one wrote. Each mode is recognised
            // later by its values in bytes 18, 19, 20 and 63.
            if (smpOnOff.Checked)
            {
                if (smpPaddle.Checked)
                {
                    if (smpUseTwoWay.Checked)
                    {
                        // Paddle with two-way uses 0x88 in byte 18; without two-way it uses 0x01.
                        // updateSimpleFromAdv accepts both of these and 0x10 as on/off paddle.
                        this.updateMemoryBank(18, 0x88);
                        this.updateMemoryBank(19, 0xff);
                    }
                    else
                    {
                        this.updateMemoryBank(18, 0x01);
                        this.updateMemoryBank(19, 0xff);
                    }
                }
                else
                {
                    // Modo on off simple
                    this.updateMemoryBank(18, 0xff);
                    this.updateMemoryBank(19, 0xf8);
                }

                this.updateMemoryBank(3, actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] & 0x0f);
                this.updateMemoryBank(20, 0x0f);
                this.updateMemoryBank(63, 0xff);

                // Byte 30 holds the step count. Both on/off modes use 2, one-switch uses 1, and
                // dimmer and scene modes use the computed steps.
                this.updateMemoryBank(30, 0x02);
            }

            if (smpDelayOnOff.Checked)
            {
                this.updateMemoryBank(3, actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] & 0x0f);

                this.updateMemoryBank(18, 0xff);
                this.updateMemoryBank(19, 0xff);
                this.updateMemoryBank(20, 0x0f);
                this.updateMemoryBank(63, 0xf8);
                this.updateMemoryBank(30, 0x02);

                // Delay mode takes its on time from the delay box in milliseconds. The 1/20
                // scaling below turns 3000 ms into 150.
                shTime = 3000;
                int.TryParse(smpDelay.Text, out shTime);
            }

            if (smpOneSwitch.Checked)
            {
                if (smpPaddle.Checked)
                {
                    // Modo paddle
                    this.updateMemoryBank(18, 0x11);
                    this.updateMemoryBank(19, 0xff);
                }
                else
                {
                    // Modo on off compartido
                    this.updateMemoryBank(18, 0xff);
                    this.updateMemoryBank(19, 0xf1);
                }
                this.updateMemoryBank(3, actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] & 0x0f);
                this.updateMemoryBank(20, 0x0f);
                this.updateMemoryBank(63, 0xff);

                this.updateMemoryBank(30, 0x01);

                // Byte 45 is cleared and flag 0x20 is added to byte 44 in the one-switch, dimmer
                // and scene modes only.
                this.updateMemoryBank(45, 0x00);
                this.updateMemoryBankOR(44, 0x20);
            }


            if (smpLongDimmer.Checked)
            {
                this.updateMemoryBank(3, actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] & 0x0f);

                this.updateMemoryBank(18, 0xff);
                this.updateMemoryBank(19, 0xfa);
                // Dimmer and scene modes write identical effect bytes (0xff, 0xfa, 0x19, 0xf9).
                // They differ only in the column mask in byte 32.
                this.updateMemoryBank(20, 0x19);
                this.updateMemoryBank(63, 0xf9);

                this.updateMemoryBank(30, steps);

                this.updateMemoryBank(45, 0x00);
                this.updateMemoryBankOR(44, 0x20);

            }

            if (smpLongScenes.Checked)
            {
                this.updateMemoryBank(3, actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[3] & 0x0f);

                this.updateMemoryBank(18, 0xff);
                this.updateMemoryBank(19, 0xfa);
                this.updateMemoryBank(20, 0x19);
                this.updateMemoryBank(63, 0xf9);

                this.updateMemoryBank(30, steps);

                this.updateMemoryBank(45, 0x00);
                this.updateMemoryBankOR(44, 0x20);

            }

            // Both timers are in 20 ms units. For example, 800 ms becomes 40 and 1200 ms becomes
            // 60.
            actDevice.Instances[InstNo].PushButtonShortTimer = (ushort)(shTime / 20);
            actDevice.Instances[InstNo].PushButtonRepeatTimer = (ushort)(doubleTime / 20);

            // Only the short timer is clamped, so delays above 5080 ms end at 254.
            if (actDevice.Instances[InstNo].PushButtonShortTimer > 254) actDevice.Instances[InstNo].PushButtonShortTimer = 254;

            for (int i = 0; i < IndicatorArray.Length; i++)
            {
                int idx = IndicatorArray[i].SelectedIndex;
                // The idx > 0 test keeps an unselected combo (index -1) from producing a negative
                // modulo index; it gets the first colour instead.
                IndicatorColors[i].BackColor = idx > 0 ? INDCOLORS[((idx % (INDCOLORS.Length)))] : INDCOLORS[0];
            }

            stopHandleEvents = false;

            // Runs after the flag is cleared, once all bytes and timers are in place.
            updateInstData();

        }
        // Modo simple/avanzado
        private void smpOnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null) return;
            if (actDevice.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + InstNo)) return;
            if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null) return;
            if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize) return;

            // The paddle option is shown only when on/off or one-switch mode is checked.
            if (!smpOnOff.Checked && !smpOneSwitch.Checked)
                smpPaddle.Visible = false;
            else
                smpPaddle.Visible = true;

            // Rebuilds the advanced bytes from the whole simple form, then refreshes the display.
            // The argument is 1 when the advanced setup radio is checked and 0 otherwise.
            this.updateAdvOptionBySimple();
            this.workOutDisplayOptions(rbAdvSetup.Checked ? 1 : 0, false);
        }

        private void agCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null) return;
            if (actDevice.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + InstNo)) return;
            if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null) return;
            if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize) return;

            // Only bit 4 of byte 20 changes: it is set when the sending checkbox is checked. For
            // example, 0x0f becomes 0x1f when checked and stays 0x0f when unchecked.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[20] = (byte)
                ((actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[20] & 0xef) | (((CheckBox)sender).Checked ? 0x10 : 0));

            // Code 12308 marks this byte change. The first request queued while unlocked is false
            // passes 0; unlocked is then set, so every later request passes 1.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice,
                12308, unlocked ? 1 : 0, InstNo);

            unlocked = true;
        }

        private void shortT_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;

            int t;

            if (Int32.TryParse(shortT.Text, out t))
            {
                // Milliseconds are stored in 20 ms units with integer division, so 500 becomes 25
                // and 30 becomes 1. Unlike updateAdvOptionBySimple, this path does not clamp the
                // value to 254.
                actDevice.Instances[InstNo].PushButtonShortTimer = (ushort)(t / 20);

                // Codes 50001 to 50004 tell the short, double, repeat and stuck timer updates
                // apart.
                DaemonBackAccessManager.addQueueControlNoRepeat((DaemonBackAccessManager.SimpleParameterHandler)BackendUpdateRoutine, 0, actDevice,
                    50001, unlocked ? 1 : 0, InstNo);

                unlocked = true;

                // Listeners are told that the instance's attributes changed once the timer is
                // stored.
                NotifierManager.notifyAttributeChanges(this,
                    actDevice.Instances[InstNo],
                    NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED,
                    NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, InstNo);
            }
        }

        private void doubleT_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;

            int t;

            if (Int32.TryParse(doubleT.Text, out t))
            {
                // Same scaling as the short timer: milliseconds divided by 20.
                actDevice.Instances[InstNo].PushButtonDoubleTimer = (ushort)(t / 20);

                DaemonBackAccessManager.addQueueControlNoRepeat((DaemonBackAccessManager.SimpleParameterHandler)BackendUpdateRoutine, 0, actDevice,
                    50002, unlocked ? 1 : 0, InstNo);

                unlocked = true;

                NotifierManager.notifyAttributeChanges(this,
                    actDevice.Instances[InstNo],
                    NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED,
                    NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, InstNo);

            }
        }

        private void repeatT_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;

            int t;

            if (Int32.TryParse(repeatT.Text, out t))
            {
                // Same scaling as the other timers, sent as code 50003.
                actDevice.Instances[InstNo].PushButtonRepeatTimer = (ushort)(t / 20);

                DaemonBackAccessManager.addQueueControlNoRepeat((DaemonBackAccessManager.SimpleParameterHandler)BackendUpdateRoutine, 0, actDevice,
                    50003, unlocked ? 1 : 0, InstNo);

                unlocked = true;

                NotifierManager.notifyAttributeChanges(this,
                    actDevice.Instances[InstNo],
                    NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED,
                    NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, InstNo);

            }
        }

        private void stuckT_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;

            // Parses straight into the instance field with no division by 20, matching the
            // unscaled 120 written during simple setup.
            UInt16.TryParse(stuckT.Text, out actDevice.Instances[InstNo].PushButtonStuckTimer);

            DaemonBackAccessManager.addQueueControlNoRepeat((DaemonBackAccessManager.SimpleParameterHandler)BackendUpdateRoutine, 0, actDevice,
                50004, unlocked ? 1 : 0, InstNo);

            unlocked = true;

            NotifierManager.notifyAttributeChanges(this,
                    actDevice.Instances[InstNo],
                    NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED,
                    NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, InstNo);
        }

        private void updateSimpleFromAdv()
        {
            if (actDevice.Banks == null) return;
            if (actDevice.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + InstNo)) return;
            // Requires only more than 32 bytes, a looser test than the ExpectBankSize check the
            // handlers use.
            if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count <= 32) return;

            stopHandleEvents = true;

            // Target and two-way state are copied from the advanced controls, not decoded from the
            // bank.
            smpTarget.SelectedIndex = InstAG2ByteTarget.SelectedIndex;

            smpUseTwoWay.Checked = track2BDim.Checked; // ag native option

            int AGEffect18 = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[18];
            int AGEffect19 = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[19];
            int AGEffect20 = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[20];
            int numSteps = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[30];
            int scenesMask = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[32];
            int AGEffect63 = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[63];

            // Indicadores
            if (FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE && FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_IRREMOTE)
            {
                // Each chained assignment copies an advanced LED combo index into both the simple
                // and the scene indicator combos, column by column.
                smpOffInd.SelectedIndex
                    = sceInd1.SelectedIndex
                    = evtLED1.SelectedIndex;

                smpOnInd.SelectedIndex
                    = sceInd2.SelectedIndex
                    = evtLED2.SelectedIndex;

                smpSTPInd2.SelectedIndex
                    = sceInd3.SelectedIndex
                    = evtLED3.SelectedIndex;

                smpSTPInd3.SelectedIndex
                    = sceInd4.SelectedIndex
                    = evtLED4.SelectedIndex;

                smpSTPInd4.SelectedIndex
                    = sceInd5.SelectedIndex
                    = evtLED5.SelectedIndex;

                smpSTPInd5.SelectedIndex
                    = sceInd6.SelectedIndex
                    = evtLED6.SelectedIndex;

                smpSTPInd6.SelectedIndex
                    = sceInd7.SelectedIndex
                    = evtLED7.SelectedIndex;

                smpSTPInd7.SelectedIndex
                    = sceInd8.SelectedIndex
                    = evtLED8.SelectedIndex;

                for (int j = 0; j < IndicatorArray.Length; j++)
                {
                    // Colours are recomputed for every indicator from its new combo index.
                    IndicatorColors[j].BackColor = INDCOLORS[((IndicatorArray[j].SelectedIndex % (INDCOLORS.Length)))];
                }
            }

            // Tiempo activacion

            smpDelay.Text = ((int)(actDevice.Instances[InstNo].PushButtonShortTimer) * 20).ToString();

            // Scene mode is recognised by the same effect bytes as the long dimmer, but with all 8
            // columns flagged in the mask. The early return clears stopHandleEvents first, so
            // later edits are handled again.
            if (AGEffect18 == 0xff &&
                AGEffect19 == 0xfa &&
                AGEffect20 == 0x19 &&
                AGEffect63 == 0xf9 &&
                scenesMask == 0xff)
            {
                smpLongScenes.Checked = true;

                sceFirst.SelectedIndex = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[33] & 0x0f;
                // Scene count index is steps minus 2; an out-of-range step count falls back to
                // index 0. First scene comes from the low nibble of byte 33, so 0x13 gives 3.
                if (numSteps >= 2 && (numSteps - 2) < sceNoSce.Items.Count)
                    sceNoSce.SelectedIndex = numSteps - 2;  // escenas seleccionadas
                else sceNoSce.SelectedIndex = 0;

                // Shows the scene group box and hides the level box.
                gbp2_4c.Visible = false;
                gbp2_5c.Visible = true;
                stopHandleEvents = false;
                return;
            }
            else
            {
                // Off level comes from column 0 and minimum-on from column 1. The on level is read
                // from the last used column, so 5 steps give index 2 and byte 37.
                smpOffLv.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[33] + "";
                smpOnMinLv.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[34] + "";
                if (numSteps >= 3 && (numSteps - 3) < smpLvSteps.Items.Count)
                {
                    smpLvSteps.SelectedIndex = numSteps - 3;
                    smpOnLv.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[33 + numSteps - 1] + "";
                }
                else
                {
                    // Index 5 means 8 steps, so the on level is taken from column 7 (byte 40).
                    smpLvSteps.SelectedIndex = 5;
                    smpOnLv.Text = actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[33 + 7] + "";
                }

                gbp2_4c.Visible = true;
                gbp2_5c.Visible = false;

                // On off
                if (AGEffect18 == 0xff &&
                    AGEffect19 == 0xf8 &&
                    AGEffect20 == 0x0f)
                {
                    smpOnOff.Checked = true;
                    smpPaddle.Checked = false;
                    gbp2_4cS1.Visible = false;
                    gbp2_4cS2.Visible = false;
                }
                else if (((AGEffect18 == 0x88 && AGEffect19 == 0xff && AGEffect20 == 0x0f) || // native av revisited
                        (AGEffect18 == 0x10 && AGEffect19 == 0xff && AGEffect20 == 0x0f) ||  // native av
                        (AGEffect18 == 0x01 && AGEffect19 == 0xff && AGEffect20 == 0x0f)))   // native simple
                {
                    smpOnOff.Checked = true;
                    smpPaddle.Checked = true;
                    gbp2_4cS1.Visible = false;
                    gbp2_4cS2.Visible = false;
                }
                // Delay
                else if (AGEffect18 == 0xff &&
                        AGEffect19 == 0xff &&
                        AGEffect20 == 0x0f &&
                        AGEffect63 == 0xf8)
                {
                    smpDelayOnOff.Checked = true;
                    gbp2_4cS1.Visible = false;
                    gbp2_4cS2.Visible = true;
                }
                // one switch paddle
                else if (AGEffect18 == 0xff &&
                    AGEffect19 == 0xf1 &&
                    AGEffect20 == 0x0f)
                {
                    smpOneSwitch.Checked = true;
                    smpPaddle.Checked = false;
                    gbp2_4cS1.Visible = false;
                    gbp2_4cS2.Visible = false;
                }
                else if (AGEffect18 == 0x11 &&
                        AGEffect19 == 0xff &&
                        AGEffect20 == 0x0f)
                {
                    smpOneSwitch.Checked = true;
                    smpPaddle.Checked = true;
                    gbp2_4cS1.Visible = false;
                    gbp2_4cS2.Visible = false;
                }
                else if (AGEffect18 == 0xff &&
                        AGEffect19 == 0xfa &&
                        AGEffect20 == 0x19 &&
                        AGEffect63 == 0xf9 &&
                        scenesMask != 0xff)
                {
                    smpLongDimmer.Checked = true;
                    gbp2_4cS1.Visible = true;
                    gbp2_4cS2.Visible = false;
                }
                else smpUnknown.Checked = true;
            }
            
            stopHandleEvents = false;
            

        }

        /// <summary>
        /// Clonar opciones a otros
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {

            // Candidates are other instances of the same type whose bank is at least
            // ExpectBankSize. The bank index uses InstanceSequence, not the position in the list.
            List<DALI103InputInstance> l = new List<DALI103InputInstance>();

            DALI103InputInstance original = actDevice.Instances[InstNo];

            /*
             * Clone sobre instancias del mismo tipo
             */

            foreach (DALI103InputInstance inst in actDevice.Instances)
            {
                int memBase = AdvanceButtonOptions.INP_CTRL_BANK + inst.InstanceSequence;

                if (inst != original &&
                    inst.Type == original.Type &&
                    actDevice.Banks != null &&
                    actDevice.Banks.Count > memBase &&
                    actDevice.Banks[memBase].Memory != null &&
                    actDevice.Banks[memBase].Memory.Count >= AdvanceButtonOptions.ExpectBankSize)
                    l.Add(inst);
            }

            // Nothing to clone to: no dialog is shown.
            if (l.Count == 0) return;

            // Mostrar dialogo

            DALI103SelectInstances dt = DALI103SelectInstances.showDialog(actDevice, l);

            if (dt.Selected.Count == 0) return;

            // The selected instances and the state of the dialog's update checkbox are handed to
            // cloneData as Parameter1 and Parameter2.
            ProcessingMessage pm = new ProcessingMessage(cloneData);
            pm.Parameter1 = dt.Selected;
            pm.Parameter2 = dt.update.Checked;
            pm.ShowDialog();
        }

        private void cloneData(ProcessingMessage pm)
        {
            List<DALI103InputInstance> l = (List<DALI103InputInstance>)pm.Parameter1;
            // When true, each target is uploaded right after its bytes are copied.
            bool updateToDevice = (bool)(pm.Parameter2);

            int memBase = AdvanceButtonOptions.INP_CTRL_BANK + InstNo;

            if (actDevice.Banks == null ||
                actDevice.Banks.Count <= memBase ||
                        actDevice.Banks[memBase].Memory == null ||
                        actDevice.Banks[memBase].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                return;

            DALI103InputInstance original = actDevice.Instances[InstNo];

            // The source bank list itself is read for every target, not a snapshot.
            List<byte> memOrig = actDevice.Banks[memBase].Memory;

            foreach (DALI103InputInstance inst in l)
            {
                memBase = AdvanceButtonOptions.INP_CTRL_BANK + inst.InstanceSequence;

                if (actDevice.Banks == null ||
                    actDevice.Banks.Count <= memBase ||
                            actDevice.Banks[memBase].Memory == null ||
                            actDevice.Banks[memBase].Memory.Count < AdvanceButtonOptions.ExpectBankSize)
                    return;

                List<byte> memInst = actDevice.Banks[memBase].Memory;

                // All four push-button timers are copied before any bank bytes.
                inst.PushButtonDoubleTimer = original.PushButtonDoubleTimer;
                inst.PushButtonRepeatTimer = original.PushButtonRepeatTimer;
                inst.PushButtonShortTimer = original.PushButtonShortTimer;
                inst.PushButtonStuckTimer = original.PushButtonStuckTimer;

                // Bytes 3 and 5 are always copied.
                memInst[3] = memOrig[3];
                memInst[5] = memOrig[5];

                // With indicators in use, bytes 18 to 63 are copied whole.
                if (FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_NONE && FeedbackType != AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_IRREMOTE)
                {
                    for (int i = 18; i < 64; i++)
                    {
                        memInst[i] = memOrig[i];
                    }
                }
                else
                {
                    // Without indicators, bytes 21 to 26, which hold the indicator data written by
                    // simple setup, are left as they are on each target.
                    for (int i = 18; i < 21; i++)
                    {
                        memInst[i] = memOrig[i];
                    }

                    for (int i = 27; i < 64; i++)
                    {
                        memInst[i] = memOrig[i];
                    }
                }

                if (updateToDevice)
                    this.doUploadInstanceAdvance(actDevice, inst.InstanceSequence, true, pm);
            }

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null) return;
            if (actDevice.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + InstNo)) return;
            if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null) return;
            if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize) return;

            // Falls back to maxRotate's index; the sending combo's index wins when the sender is a
            // ComboBox.
            int r = maxRotate.SelectedIndex;

            if (sender is ComboBox) r = ((ComboBox)sender).SelectedIndex;

            // Stores the index as byte 59, which updateAdvOptionBySimple resets to 0 when it
            // clears bytes 48 to 59.
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory[59] = (byte)r;

            // Code 12347 marks the rotate byte update; the unlocked handling is the same as in the
            // other handlers.
            DaemonBackAccessManager.addQueueControlNoRepeat(
                (DaemonBackAccessManager.SimpleParameterHandler)BackendUpdateRoutine, 0, actDevice,
                      12347, unlocked ? 1 : 0, InstNo);

            unlocked = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null) return;
            if (actDevice.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + InstNo)) return;
            if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null) return;
            if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize) return;

            // Collects, in order: three arc levels (off, on, start), three times, the scene count
            // (index plus 2) and the first scene index.
            int[] a = new int[8];

            a[0] = DALI102Gear.getDALIArcLevelByString(sceOffLv.Text);
            a[1] = DALI102Gear.getDALIArcLevelByString(sceOnLv.Text);
            a[2] = DALI102Gear.getDALIArcLevelByString(sceStartLv.Text);

            Int32.TryParse(sceOffCT.Text, out a[3]);
            Int32.TryParse(sceOnCT.Text, out a[4]);
            Int32.TryParse(sceStartCT.Text, out a[5]);

            a[6] = sceNoSce.SelectedIndex + 2;
            a[7] = sceFirst.SelectedIndex;

            // Only when all three times are at least 1000 is each one replaced by 1000000 / t. For
            // example, 2000 becomes 500; otherwise all three stay as typed.
            if (a[3] >= 1000 && a[4] >= 1000 && a[5] >= 1000)
            {
                a[3] = 1000000 / a[3];
                a[4] = 1000000 / a[4];
                a[5] = 1000000 / a[5];
            }

            ProcessingMessage pm = new ProcessingMessage(updatescenes);
            pm.Parameter1 = a;
            pm.ShowDialog();

        }

        public void updatescenes(ProcessingMessage pm)
        {
        }

        private void button4_Click(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null) return;
            if (actDevice.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + InstNo)) return;
            if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory == null) return;
            if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + InstNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize) return;

            // Runs restartDevice inside a ProcessingMessage dialog once the bank checks pass.
            ProcessingMessage pm = new ProcessingMessage(restartDevice);
            pm.ShowDialog();
        }
        public void restartDevice(ProcessingMessage pm)
        {
            if (actDevice == null) return;

            // Resets the device at the current device's short address through the control-input
            // channel.
            tpChnl.CtrlInput.resetPowerCycle(actDevice.ShortAddress);
        }

        /// <summary>
        /// Todos los datos de las instancias a memoria flash
        /// </summary>
        /// <param name="pm"></param>
        public void saveAllData(ProcessingMessage pm)
        {
            if (actDevice == null) return;

            // Uses each instance's position in Instances as its number. Instances without a full
            // bank are skipped, and the rest are uploaded one by one with the same
            // ProcessingMessage.
            for (int ct = 0; ct < actDevice.Instances.Count; ct++)
            {

                int instNo = ct;

                if (instNo < 0 || instNo >= actDevice.Instances.Count) continue;
                if (actDevice.Banks == null) continue;
                if (actDevice.Banks.Count <= (AdvanceButtonOptions.INP_CTRL_BANK + instNo)) continue;
                if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + instNo].Memory == null) continue;
                if (actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + instNo].Memory.Count < AdvanceButtonOptions.ExpectBankSize) continue;

                doUploadInstanceAdvance(actDevice, instNo, true, pm);
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Confirmation is asked before any other check.
            if (MessageBox.Show(suplTexts["msgK30"], suplTexts["msgK29"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            if (actDevice == null) return;

            ProcessingMessage pm = new ProcessingMessage(saveAllData);
            pm.ShowDialog();
        }

        private void updateIndicatorDisplayColor(object sender, int lv)
        {
            // Finds the sender among the indicator combos and colours the matching swatch. lv
            // wraps modulo the colour count, and the search stops at the first match; a sender not
            // in the array changes nothing.
            for (int k = 0; k < IndicatorArray.Length; ++k)
            {
                if (IndicatorArray[k] == sender)
                {
                    IndicatorColors[k].BackColor = INDCOLORS[((lv % (INDCOLORS.Length)))];
                    break;
                }
            }
        }

    }
}
