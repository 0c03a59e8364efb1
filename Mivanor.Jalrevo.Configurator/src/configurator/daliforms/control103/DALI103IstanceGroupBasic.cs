/*
 * Edits the settings of one DALI input instance (actInstance) belonging to the device selected in
 * actDevice, in a panel that switches group boxes by instance type. renewFilterDisplay copies the
 * instance's raw fields into the controls, scaling some of them for display. The change handlers
 * do the reverse: they parse the text, undo the scaling by integer division, write the field and
 * queue an update through DaemonBackAccessManager with a numeric code for that attribute and a 1/0
 * flag from doAllChnls. Handlers bail out while stopHandleEvents is set, which is how programmatic
 * control updates avoid writing back. Reads from the gateway run through startProcessWaitForm and
 * refresh the display via Invoke.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using System;
using System.Windows.Forms;
namespace mivanor.jalrevo.configurator.daliforms.control103
{
    public partial class DALI103IstanceGroupBasic : UserControl, LanguagChangable
    {
        /// <summary>
        /// Every type's panel is filled from the same actInstance.EventFilter, and each panel reads
        /// its bits its own way. Bit 0, for example, drives BTNpressed, ABSposition, OCPoccupied,
        /// LTHillu and GSBit0 at once, so whichever group box is shown reflects the current filter.
        /// </summary>
        private void renewFilterDisplay()
        {
            // Push-button panel: one box per filter bit, bit 0 (1u) through bit 7 (0x80u).
            BTNpressed.Checked = (actInstance.EventFilter & 1u) != 0u;
            BTNreleased.Checked = (actInstance.EventFilter & 2u) != 0u;
            BTNshort.Checked = (actInstance.EventFilter & 4u) != 0u;
            BTNdouble.Checked = (actInstance.EventFilter & 8u) != 0u;
            BTNstart.Checked = (actInstance.EventFilter & 0x10u) != 0u;
            BTNrepeat.Checked = (actInstance.EventFilter & 0x20u) != 0u;
            BTNstop.Checked = (actInstance.EventFilter & 0x40u) != 0u;
            BTNstuck.Checked = (actInstance.EventFilter & 0x80u) != 0u;
            // These timers are stored as raw counts and shown multiplied by 20; a raw 25 shows as
            // 500. The matching TextChanged handlers divide by 20 to store them back.
            BTNshortTimer.Text = (actInstance.PushButtonShortTimer * 20).ToString();
            BTNdoubleTimer.Text = (actInstance.PushButtonDoubleTimer * 20).ToString();
            BTNrepeatTimer.Text = (actInstance.PushButtonRepeatTimer * 20).ToString();
            // The stuck timer is shown and stored unscaled, unlike the other push-button timers.
            BTNstuckTimer.Text = actInstance.PushButtonStuckTimer.ToString();
            BTNshortTimerMin.Text = (actInstance.PushButtonMinShortTimer * 20).ToString();
            BTNdoubleTimerMin.Text = (actInstance.PushButtonMinDoubleTimer * 20).ToString();
            // Dead timers here and for occupancy, light and general are shown as raw × 50; a raw 4
            // shows as 200.
            ABSdeadTimer.Text = (actInstance.AbsoluteDeadTimer * 50).ToString();
            ABSposition.Checked = (actInstance.EventFilter & 1u) != 0u;
            ABSreportTimer.Text = actInstance.AbsoluteReportTimer.ToString();
            ABSswitch.Checked = actInstance.AbsoluteIsSwitch;
            OCPdeadTimer.Text = (actInstance.OccupancyDeadTimer * 50).ToString();
            OCPreportTimer.Text = actInstance.OccupancyReportTimer.ToString();
            // A raw hold timer of 0 is shown as "1" rather than "0". Typing "1" back stores 1 / 10
            // = 0, so the round trip keeps the raw value.
            if (actInstance.OccupancyHoldTimer == 0)
            {
                OCPholdTimer.Text = "1";
            }
            else
            {
                // Otherwise the display is raw × 10; a raw 6 shows as 60.
                OCPholdTimer.Text = (actInstance.OccupancyHoldTimer * 10).ToString();
            }
            OCPdetRange.Text = actInstance.OccupancyDetectRange.ToString();
            OCPdetSensitive.Text = actInstance.OccupancySensitivity.ToString();
            // OccupancyCapability bit 0 marks range support and bit 1 marks sensitivity support;
            // these boxes only display them.
            OCPsupportRange.Checked = (actInstance.OccupancyCapability & 1) != 0;
            OCPsupportSensitive.Checked = (actInstance.OccupancyCapability & 2) != 0;
            OCPoccupied.Checked = (actInstance.EventFilter & 1u) != 0u;
            OCPvacant.Checked = (actInstance.EventFilter & 2u) != 0u;
            OCPrepeat.Checked = (actInstance.EventFilter & 4u) != 0u;
            OCPmovement.Checked = (actInstance.EventFilter & 8u) != 0u;
            OCPnoMove.Checked = (actInstance.EventFilter & 0x10u) != 0u;
            LTHillu.Checked = (actInstance.EventFilter & 1u) != 0u;
            LTHdeadtimer.Text = (actInstance.LightDeadTimer * 50).ToString();
            LTHreporttimer.Text = actInstance.LightReportTimer.ToString();
            LTHhyteresis.Text = actInstance.LightHysteresis.ToString();
            LTHhytmin.Text = actInstance.LightHysteresisMin.ToString();
            GSBit0.Checked = (actInstance.EventFilter & 1u) != 0u;
            GSBit1.Checked = (actInstance.EventFilter & 2u) != 0u;
            GSBit2.Checked = (actInstance.EventFilter & 4u) != 0u;
            GSBit3.Checked = (actInstance.EventFilter & 8u) != 0u;
            GSBit4.Checked = (actInstance.EventFilter & 0x10u) != 0u;
            GSBit5.Checked = (actInstance.EventFilter & 0x20u) != 0u;
            GSBit6.Checked = (actInstance.EventFilter & 0x40u) != 0u;
            GSBit7.Checked = (actInstance.EventFilter & 0x80u) != 0u;
            GSBit8.Checked = (actInstance.EventFilter & 0x100u) != 0u;
            GSValSigned.Checked = actInstance.GeneralMeasureValueSigned;
            GSDeadTime.Text = (actInstance.GeneralDeadTimer * 50).ToString();
            // Report and alarm-report timers of the general type are shown as raw × 5, unlike the
            // unscaled report timers of the other types.
            GSReportTime.Text = (actInstance.GeneralReportTimer * 5).ToString();
            GSHysteresis.Text = actInstance.GeneralHysteresis.ToString();
            GSHysMin.Text = actInstance.GeneralHysteresisMin.ToString();
            GSAlarmReport.Text = (actInstance.GeneralAlarmReportTimer * 5).ToString();
            GSMeaName.Text = actInstance.getGeneralQuantityName();
            GSMeaNameExt.Text = actInstance.GeneralQuantityNameExt.ToString();
            GSMeaUnit.Text = actInstance.getGeneralMeasurementUnit() + " (" + actInstance.getGeneralMeasurementUnitInShort() + ")";
            GSMeaUnitExt.Text = actInstance.GeneralMeasurementUnitExt.ToString();
            // Magnitudes are stored with an offset of 127 and shown signed; a raw 130 shows as 3
            // and a raw 120 as -7.
            GSMagMax.Text = ((int)actInstance.GeneralMagnitudePhMax - 127).ToString();
            GSMagVal.Text = ((int)actInstance.GeneralMagnitude - 127).ToString();
            GSMagMin.Text = ((int)actInstance.GeneralMagnitudePhMin - 127).ToString();
            // Shift binds looser than subtraction, so the bracketed raw value is
            // GeneralMaxMeasuredValue >> (32 - Resolution); with Resolution 10 it is shifted right
            // by 22. When the validity check fails, the box shows "N/A" instead.
            if (actInstance.isGeneralMaxMeasuredValueValid()) GSMeaMax.Text = actInstance.getGeneralMaxMeasuredValue().ToString(actInstance.getGeneralsugguestedUnits()) + " " + actInstance.getGeneralMeasurementUnitInShort() + " (" + (actInstance.GeneralMaxMeasuredValue >> 32 - actInstance.Resolution) + ")";
            else GSMeaMax.Text = "N/A";
            if (actInstance.isGeneralMinMeasuredValueValid()) GSMeaMin.Text = actInstance.getGeneralMinMeasuredValue().ToString(actInstance.getGeneralsugguestedUnits()) + " " + actInstance.getGeneralMeasurementUnitInShort() + " (" + (actInstance.GeneralMinMeasuredValue >> 32 - actInstance.Resolution) + ")";
            else GSMeaMin.Text = "N/A";
            // Alarm values and their hysteresis come from the instance's getters and are suffixed
            // with the short unit name.
            GSArmVale0.Text = actInstance.getGeneralAlarm0Value() + " " + actInstance.getGeneralMeasurementUnitInShort();
            GSArmVale1.Text = actInstance.getGeneralAlarm1Value() + " " + actInstance.getGeneralMeasurementUnitInShort();
            GSArmVale2.Text = actInstance.getGeneralAlarm2Value() + " " + actInstance.getGeneralMeasurementUnitInShort();
            GSArmVale3.Text = actInstance.getGeneralAlarm3Value() + " " + actInstance.getGeneralMeasurementUnitInShort();
            GSArmHys0.Text = actInstance.getGeneralAlarm0HysteresisValue() + " " + actInstance.getGeneralMeasurementUnitInShort();
            GSArmHys1.Text = actInstance.getGeneralAlarm1HysteresisValue() + " " + actInstance.getGeneralMeasurementUnitInShort();
            GSArmHys2.Text = actInstance.getGeneralAlarm2HysteresisValue() + " " + actInstance.getGeneralMeasurementUnitInShort();
            GSArmHys3.Text = actInstance.getGeneralAlarm3HysteresisValue() + " " + actInstance.getGeneralMeasurementUnitInShort();
            // GeneralAlarmActivation holds one bit per alarm, bits 0 to 3.
            GSArmAct0.Checked = (actInstance.GeneralAlarmActivation & 1) != 0;
            GSArmAct1.Checked = (actInstance.GeneralAlarmActivation & 2) != 0;
            GSArmAct2.Checked = (actInstance.GeneralAlarmActivation & 4) != 0;
            GSArmAct3.Checked = (actInstance.GeneralAlarmActivation & 8) != 0;
            // GeneralAlarmType bits 0 to 3 fill the H boxes; the L boxes on lines below get the
            // inverse of the same bits, so each pair always shows exactly one checked.
            GSArmTypH0.Checked = (actInstance.GeneralAlarmType & 1) != 0;
            GSArmTypH1.Checked = (actInstance.GeneralAlarmType & 2) != 0;
            GSArmTypH2.Checked = (actInstance.GeneralAlarmType & 4) != 0;
            GSArmTypH3.Checked = (actInstance.GeneralAlarmType & 8) != 0;
            GSArmTypL0.Checked = (actInstance.GeneralAlarmType & 1) == 0;
            GSArmTypL1.Checked = (actInstance.GeneralAlarmType & 2) == 0;
            GSArmTypL2.Checked = (actInstance.GeneralAlarmType & 4) == 0;
            GSArmTypL3.Checked = (actInstance.GeneralAlarmType & 8) == 0;
            // Shows the whole filter as a decimal number; genFilter_TextChanged parses it back in
            // the same form.
            genFilter.Text = actInstance.EventFilter.ToString();
        }

        private void InstEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Only a click counts as a user action (the box's Click event calls this).
            // Programmatic changes made while the panel is being filled raise no Click, so they
            // queue nothing.
            if (sender != null && actInstance != null)
            {
                // Writes the new enabled state before queueing, so the queued update carries it;
                // code 10001 marks the enable attribute.
                actInstance.setEnabled(((CheckBox)sender).Checked);
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 10001, (doAllChnls ? 1 : 0), 0);
            }
        }

        private void InstGroup0_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The group handlers write the combo's index straight into the group field.
            if (!stopHandleEvents && actInstance != null)
            {
                actInstance.PrimaryGroup = (ushort)InstGroup0.SelectedIndex;
                // Indices of 32 and above are stored as 255. A SelectedIndex of -1 casts to 65535,
                // which also ends up as 255.
                if (actInstance.PrimaryGroup >= 32) actInstance.PrimaryGroup = 255;
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 10002, (doAllChnls ? 1 : 0), 0);
            }
        }

        private void InstGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!stopHandleEvents && actInstance != null)
            {
                actInstance.Group1 = (ushort)InstGroup1.SelectedIndex;
                if (actInstance.Group1 >= 32) actInstance.Group1 = 255;
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 10003, (doAllChnls ? 1 : 0), 0);
            }
        }

        private void InstGroup2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!stopHandleEvents && actInstance != null)
            {
                actInstance.Group2 = (ushort)InstGroup2.SelectedIndex;
                if (actInstance.Group2 >= 32) actInstance.Group2 = 255;
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 10004, (doAllChnls ? 1 : 0), 0);
            }
        }

        private void InstScheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!stopHandleEvents && actInstance != null)
            {
                // The scheme is stored as the raw combo index with no range mapping, unlike the
                // group fields above.
                actInstance.EventScheme = (ushort)InstScheme.SelectedIndex;
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 10005, (doAllChnls ? 1 : 0), 0);
            }
        }

        private void button20_Click(object sender, EventArgs e)
        {
            // Reads the instance's current input value through the wait form with no completion
            // callback; loadValueData does the read.
            DaemonBackAccessManager.startProcessWaitForm(loadValueData, null, actInstance, null, null);
        }

        /// <summary>
        /// Needs gateway to be set and actInstance.OwnerDevice to give a valid channel; with no
        /// gateway it does nothing at all.
        /// </summary>
        public void loadValueData(ProcessingMessage pm)
        {
            if (gateway != null)
            {
                // CancelReading is cleared before the read, so a cancel left over from an earlier
                // read does not cut this one short.
                gateway.DALIQuicks.CancelReading = false;
                // The channel comes from actInstance.OwnerDevice.ChannelID. pm.Cancel.Value is
                // passed by ref, so the loader sees a cancel made from the wait form while it
                // runs.
                gateway.DALIQuicks.loadDALI103InstanceInputValue(gateway.Channels[(int)actInstance.OwnerDevice.ChannelID], actInstance, ref pm.Cancel.Value);
                // Invoke runs the display refresh on the thread that owns this control, so the
                // controls are updated correctly even when this method is called from another
                // thread.
                Invoke(new Action(() =>
                {
                    updateInstInputValueDisplay();
                }));
            }
        }

        /// <summary>
        /// The sender's Tag packs two numbers: the thousands part is the lowest bit of the range to
        /// clear and the remainder is the bit to set or clear. Controls whose tag is missing or not
        /// a uint are ignored.
        /// </summary>
        private void filterOptionChanged_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null || ((Control)sender).Tag == null) return;
            string tag = ((Control)sender).Tag.ToString();
            uint opt = 0;
            if (!uint.TryParse(tag, out opt)) return;
            bool opted = ((CheckBox)sender).Checked;
            uint msk = opt / 1000;
            opt = opt % 1000;
            // With tag "8003", msk = 8 and opt = 3: the mask 0xFFFFFF00 clears bits 8 to 31 and
            // bit 3 is then set or cleared, leaving bits 0 to 7 untouched. With msk = 0, bits 0 to
            // 23 are cleared first, so only the clicked option remains set.
            actInstance.EventFilter &= ~(((uint)0xFFFFFF) << (int)msk);
            if (opted) actInstance.EventFilter |= (1u << (int)opt);
            else actInstance.EventFilter &= ~(1u << (int)opt);
            // Code 9000 marks a filter change from a checkbox; genFilter uses 9001 for a typed
            // value.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 9000, (doAllChnls ? 1 : 0), 0);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Unlike button20, this passes updateInstData as the second callback alongside
            // loadData.
            DaemonBackAccessManager.startProcessWaitForm(loadData, updateInstData, actInstance, null, null);
        }

        private void ABSdeadTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string txt = ((TextBox)sender).Text;
            int val = 0;
            // Text that is not an integer, including an empty box, is ignored and the stored value
            // is kept.
            if (!int.TryParse(txt, out val)) return;
            // Dividing by 50 truncates; typing 120 stores 2, which redisplays as 100. Negative
            // input becomes -1 after division and wraps to 65535 in the ushort cast.
            actInstance.AbsoluteDeadTimer = (ushort)(val / 50);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 30001, (doAllChnls ? 1 : 0), 0);
            // Besides queueing the update, this handler and the push-button timer handlers notify
            // listeners that the instance's attributes changed; the other handlers only queue.
            NotifierManager.notifyAttributeChanges(this, actInstance, NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, actInstance.InstanceSequence);
        }

        private void ABSreportTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string txt = ((TextBox)sender).Text;
            int val = 0;
            if (!int.TryParse(txt, out val)) return;
            // Report timers are stored as typed. Values above 65535 are truncated by the cast, so
            // 65536 becomes 0.
            actInstance.AbsoluteReportTimer = (ushort)val;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 30002, (doAllChnls ? 1 : 0), 0);
        }

        private void LTHdeadtimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string txt = ((TextBox)sender).Text;
            int val = 0;
            if (!int.TryParse(txt, out val)) return;
            // Same scaling as the absolute dead timer: raw = typed / 50.
            actInstance.LightDeadTimer = (ushort)(val / 50);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 40001, (doAllChnls ? 1 : 0), 0);
        }

        private void LTHreporttimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string txt = ((TextBox)sender).Text;
            int val = 0;
            if (!int.TryParse(txt, out val)) return;
            actInstance.LightReportTimer = (ushort)val;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 40002, (doAllChnls ? 1 : 0), 0);
        }

        private void LTHhyteresis_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string txt = ((TextBox)sender).Text;
            int val = 0;
            if (!int.TryParse(txt, out val)) return;
            // The hysteresis values are stored unscaled.
            actInstance.LightHysteresis = (ushort)val;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 40003, (doAllChnls ? 1 : 0), 0);
        }

        private void LTHhytmin_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string txt = ((TextBox)sender).Text;
            int val = 0;
            if (!int.TryParse(txt, out val)) return;
            actInstance.LightHysteresisMin = (ushort)val;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 40004, (doAllChnls ? 1 : 0), 0);
        }

        private void OCPdeadTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string txt = ((TextBox)sender).Text;
            int val = 0;
            if (!int.TryParse(txt, out val)) return;
            // Occupancy codes run from 20001, absolute from 30001, light from 40001 and
            // push-button from 50001.
            actInstance.OccupancyDeadTimer = (ushort)(val / 50);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 20001, (doAllChnls ? 1 : 0), 0);
        }

        private void OCPholdTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string txt = ((TextBox)sender).Text;
            int val = 0;
            if (!int.TryParse(txt, out val)) return;
            // Divides by 10, mirroring the × 10 display; typing 65 stores 6.
            actInstance.OccupancyHoldTimer = (ushort)(val / 10);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 20003, (doAllChnls ? 1 : 0), 0);
        }

        private void OCPreportTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string txt = ((TextBox)sender).Text;
            int val = 0;
            if (!int.TryParse(txt, out val)) return;
            actInstance.OccupancyReportTimer = (ushort)val;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 20002, (doAllChnls ? 1 : 0), 0);
        }

        private void OCPdetRange_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string txt = ((TextBox)sender).Text;
            int val = 0;
            if (!int.TryParse(txt, out val)) return;
            // Range and sensitivity are written whatever the capability bits shown in
            // OCPsupportRange and OCPsupportSensitive say.
            actInstance.OccupancyDetectRange = (ushort)val;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 20004, (doAllChnls ? 1 : 0), 0);
        }

        private void OCPdetSensitive_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string txt = ((TextBox)sender).Text;
            int val = 0;
            if (!int.TryParse(txt, out val)) return;
            actInstance.OccupancySensitivity = (ushort)val;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 20005, (doAllChnls ? 1 : 0), 0);
        }

        private void BTNshortTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string txt = ((TextBox)sender).Text;
            int val = 0;
            if (!int.TryParse(txt, out val)) return;
            // Divides by 20; typing 510 stores 25.
            actInstance.PushButtonShortTimer = (ushort)(val / 20);
            // The short timer is raised to at least PushButtonMinShortTimer. With a minimum of 5
            // (shown as 100), typing 60 gives 3, and 5 is stored instead.
            if (actInstance.PushButtonShortTimer < actInstance.PushButtonMinShortTimer) actInstance.PushButtonShortTimer = actInstance.PushButtonMinShortTimer;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 50001, (doAllChnls ? 1 : 0), 0);
            NotifierManager.notifyAttributeChanges(this, actInstance, NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, actInstance.InstanceSequence);
        }

        private void BTNdoubleTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string txt = ((TextBox)sender).Text;
            int val = 0;
            if (!int.TryParse(txt, out val)) return;
            actInstance.PushButtonDoubleTimer = (ushort)(val / 20);
            // The double timer is clamped the same way to PushButtonMinDoubleTimer.
            if (actInstance.PushButtonDoubleTimer < actInstance.PushButtonMinDoubleTimer) actInstance.PushButtonDoubleTimer = actInstance.PushButtonMinDoubleTimer;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 50002, (doAllChnls ? 1 : 0), 0);
            NotifierManager.notifyAttributeChanges(this, actInstance, NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, actInstance.InstanceSequence);
        }

        private void BTNrepeatTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string txt = ((TextBox)sender).Text;
            int val = 0;
            if (!int.TryParse(txt, out val)) return;
            // The repeat timer has no minimum check, unlike the short and double timers.
            actInstance.PushButtonRepeatTimer = (ushort)(val / 20);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 50003, (doAllChnls ? 1 : 0), 0);
            NotifierManager.notifyAttributeChanges(this, actInstance, NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, actInstance.InstanceSequence);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Runs cancelOccHoldTimer for this instance through the wait form, with no completion
            // callback.
            DaemonBackAccessManager.startProcessWaitForm(cancelOccHoldTimer, null, actInstance, null, null);
        }

        private void BTNstuckTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string txt = ((TextBox)sender).Text;
            int val = 0;
            if (!int.TryParse(txt, out val)) return;
            // Stored unscaled, matching the unscaled display in renewFilterDisplay.
            actInstance.PushButtonStuckTimer = (ushort)val;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 50004, (doAllChnls ? 1 : 0), 0);
            NotifierManager.notifyAttributeChanges(this, actInstance, NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, actInstance.InstanceSequence);
        }

        private void genFilter_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string txt = ((TextBox)sender).Text;
            uint val = 0;
            if (!uint.TryParse(txt, out val)) return;
            // Replaces the whole filter at once; the individual filter checkboxes are not redrawn
            // by this handler.
            actInstance.EventFilter = val;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 9001, (doAllChnls ? 1 : 0), 0);
        }

        private void instType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (actInstance == null) return;
            // Redraws the controls from the instance before the type and group box change.
            renewFilterDisplay();
            int index = instType.SelectedIndex;
            // A SelectedIndex of -1 also falls here and sets type 0.
            if (index <= 0)
            {
                actInstance.Type = 0;
                gboxReoder.changeGroupBox(gBox_None);
            }
            if (index == 1)
            {
                actInstance.Type = 1;
                gboxReoder.changeGroupBox(gBox_Push);
            }
            if (index == 2)
            {
                actInstance.Type = 2;
                gboxReoder.changeGroupBox(gBox_Absolute);
            }
            if (index == 3)
            {
                actInstance.Type = 3;
                gboxReoder.changeGroupBox(gBox_Occupancy);
            }
            if (index == 4)
            {
                actInstance.Type = 4;
                gboxReoder.changeGroupBox(gBox_Light);
            }
            // Type 5 has no panel of its own and shows the empty group box. Indices above 6 leave
            // Type and the visible box unchanged.
            if (index == 5)
            {
                actInstance.Type = 5;
                gboxReoder.changeGroupBox(gBox_None);
            }
            if (index == 6)
            {
                actInstance.Type = 6;
                gboxReoder.changeGroupBox(gBox_General);
            }
            // While the instance is addressed by type (sequence below 7), the target follows the
            // new type. stopHandleEvents is raised around the instTarget update so
            // instTarget_SelectedIndexChanged does not run and write back.
            if (actInstance.InstanceSequence < 7)
            {
                stopHandleEvents = true;
                actInstance.InstanceSequence = actInstance.Type;
                instTarget.SelectedIndex = actInstance.InstanceSequence;
                stopHandleEvents = false;
            }
        }

        private void selDGrp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!stopHandleEvents)
            {
                // Index 0 selects all inputs and index 1 the unaddressed ones. Higher indices map
                // to InputGroups[index - 2], so index 5 is group 3. At -1 no branch matches and
                // actDevice keeps its previous value.
                if (selDGrp.SelectedIndex == 0) actDevice = ((APIDALIChannelControl)tpChnl).Cache.InputAll;
                else if (selDGrp.SelectedIndex == 1) actDevice = ((APIDALIChannelControl)tpChnl).Cache.InputUnaddr;
                else if (selDGrp.SelectedIndex > 0) actDevice = ((APIDALIChannelControl)tpChnl).Cache.InputGroups[selDGrp.SelectedIndex - 2];
                // The panel and, when present, the associator are both re-targeted to the same
                // device.
                changeTargetDevice(actDevice);
                if (associator != null) associator.changeTargetDevice(actDevice);
            }
        }

        private void instTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (actInstance == null) return;
            renewFilterDisplay();
            int index = instTarget.SelectedIndex;
            // Indices 0 to 6 address the instance by type, and the type follows. Setting
            // instType.SelectedIndex is not wrapped in stopHandleEvents, so if it changes,
            // instType_SelectedIndexChanged runs and switches the group box.
            if (index < 7)
            {
                actInstance.sequenceAsInstanceType(index);
                actInstance.Type = (ushort)index;
                instType.SelectedIndex = actInstance.Type;
                return;
            }
            // Index 7 addresses all instances and leaves Type unchanged.
            if (index == 7)
            {
                actInstance.sequenceAsAllInstance();
                return;
            }
            // Indices from 8 address instance groups; index 10 selects group 2.
            actInstance.sequenceAsInstanceGroup(index - 8);
        }
    }
}
