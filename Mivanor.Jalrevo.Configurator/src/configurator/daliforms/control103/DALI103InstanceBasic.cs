/*
 * Shows one input instance in a WinForms user control and writes the user's edits back to it.
 * updateInstData copies the fields of actInstance into the controls and picks one type-specific
 * group box from Type. While it does so, stopHandleEvents stays true, so the change handlers that
 * its assignments fire do nothing. Once the flag is false and an instance is selected, each
 * handler parses its control, converts display units back to stored units and sets one field of
 * actInstance. It then queues a backend write with a field-specific code and sets dataupdated.
 * Buttons start wait-form processes that load, cancel or upload data, and the input-value load
 * refreshes its display on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;

namespace mivanor.jalrevo.configurator.daliforms.control103
{
    public partial class DALI103InstanceBasic : UserControl, LanguagChangable
    {
        /// <summary>
        /// Copies actInstance into every control and chooses which group boxes gboxReoder shows.
        /// Call it after a new instance is selected or after its data has been reloaded;
        /// button3_Click hands it to the wait form for the second case.
        /// </summary>
        private void updateInstData()
        {
            // Stays true for the whole refresh. The TextChanged, CheckedChanged and
            // SelectedIndexChanged handlers fire when this method sets their controls, and the
            // flag makes them return at once instead of writing the shown values back and queuing
            // backend writes. The finally block clears it even if a step throws.
            stopHandleEvents = true;
            try
            {
                // With no instance selected, changeGroupBox is called with an empty list and
                // nothing else on the screen is touched.
                if (actInstance == null) { gboxReoder.changeGroupBox(new GroupBox[0]); return; }

                updateInstInputValueDisplay();

                InstName.Text = actInstance.DisplayName;
                InstEnable.Checked = actInstance.isEnabled();
                InstError.Checked = actInstance.isInstanceError();
                
                // Shows the raw type number followed by its display name; type 3, for example,
                // gives "3 - " plus the name DALITypeTexts returns for 3.
                InstType.Text = actInstance.Type + " - " + DALITypeTexts.getInstanceTypeDisplayName(actInstance.Type);
                
                TPVer.Text = actInstance.TypeExtVersion.ToString();
                // A group index that fits the combo box selects that item; any larger value, such
                // as the 255 stored by the group handlers, selects the last item. For a list of 33
                // items, 255 selects index 32.
                if (InstGroup0.Items.Count > actInstance.PrimaryGroup) InstGroup0.SelectedIndex = (int)actInstance.PrimaryGroup; else InstGroup0.SelectedIndex = InstGroup0.Items.Count - 1;
                if (InstGroup1.Items.Count > actInstance.Group1) InstGroup1.SelectedIndex = (int)actInstance.Group1; else InstGroup1.SelectedIndex = InstGroup1.Items.Count - 1;
                if (InstGroup2.Items.Count > actInstance.Group2) InstGroup2.SelectedIndex = (int)actInstance.Group2; else InstGroup2.SelectedIndex = InstGroup2.Items.Count - 1;
                // Unlike the group lists, an out-of-range event scheme clears the selection (-1)
                // instead of picking the last item.
                if (InstScheme.Items.Count > actInstance.EventScheme) InstScheme.SelectedIndex = (int)actInstance.EventScheme; else InstScheme.SelectedIndex = -1;
                InstRest.Text = actInstance.Resolution.ToString();

                // Rebuilt from scratch on each refresh: one row per feature holding its display
                // name, with the raw feature number as a subitem.
                instFea.Items.Clear();
                for (int lj = 0; lj < actInstance.Features.Length; lj++)
                {
                    instFea.Items.Add(DALITypeTexts.getFeatureDisplayName(actInstance.Features[lj])).SubItems.Add(actInstance.Features[lj].ToString());
                }
                
				// The extra button is only offered for type 3, the type whose box shows the
				// occupancy fields.
				btnCANOHT.Visible = actInstance.Type == 3;

                // Types 1, 2, 3, 4 and 6 each get their own group box; any other type falls
                // through to gBox_None with a raw filter field. In every branch gBox_FDBK is added
                // as a second box only when the instance has feature 32.
                if (actInstance.Type == 1)
                {
                    gboxReoder.changeGroupBox(gBox_Push, actInstance.hasFeature(32) ? gBox_FDBK : null);
                   
                    // EventFilter is a bitmask. For type 1, bits 0 to 7 (values 1 to 128) drive
                    // the eight push-button event checkboxes, so a filter of 6 checks BTNpressed
                    // and BTNshort.
                    BTNreleased.Checked = (actInstance.EventFilter & 1) > 0;
                    BTNpressed.Checked = (actInstance.EventFilter & 2) > 0;
                    BTNshort.Checked = (actInstance.EventFilter & 4) > 0;
                    BTNdouble.Checked = (actInstance.EventFilter & 8) > 0;
                    BTNstart.Checked = (actInstance.EventFilter & 16) > 0;
                    BTNrepeat.Checked = (actInstance.EventFilter & 32) > 0;
                    BTNstop.Checked = (actInstance.EventFilter & 64) > 0;
                    BTNstuck.Checked = (actInstance.EventFilter & 128) > 0;

                    // These timers are stored in steps of 20 and shown multiplied by 20, so a
                    // stored 25 appears as 500. The matching TextChanged handlers divide by 20
                    // again. The stuck timer is shown unscaled.
                    BTNshortTimer.Text = ((int)actInstance.PushButtonShortTimer*20).ToString();
                    BTNdoubleTimer.Text = ((int)actInstance.PushButtonDoubleTimer*20).ToString();
                    BTNrepeatTimer.Text = ((int)actInstance.PushButtonRepeatTimer*20).ToString();
                    BTNstuckTimer.Text = actInstance.PushButtonStuckTimer.ToString();
                    BTNshortTimerMin.Text = ((int)actInstance.PushButtonMinShortTimer*20).ToString();
                    BTNdoubleTimerMin.Text = ((int)actInstance.PushButtonMinDoubleTimer*20).ToString();
                }
                else if (actInstance.Type == 2)
                {
                    gboxReoder.changeGroupBox(gBox_Absolute, actInstance.hasFeature(32) ? gBox_FDBK : null);

                    // Dead timers are stored in steps of 50, so a stored 4 shows as 200;
                    // ABSdeadTimer_TextChanged divides by 50 again.
                    ABSdeadTimer.Text = ((int)actInstance.AbsoluteDeadTimer*50).ToString();
                    ABSposition.Checked = (actInstance.EventFilter & 1) > 0;
                    ABSreportTimer.Text = actInstance.AbsoluteReportTimer.ToString();
                    ABSswitch.Checked = actInstance.AbsoluteIsSwitch;
                }
                else if (actInstance.Type == 3)
                {
                    gboxReoder.changeGroupBox(gBox_Occupancy, actInstance.hasFeature(32) ? gBox_FDBK : null);

                    OCPdeadTimer.Text = ((int)actInstance.OccupancyDeadTimer * 50).ToString();
                    OCPreportTimer.Text = actInstance.OccupancyReportTimer.ToString();
                    // A stored hold timer of 0 is shown as "1"; other values are in steps of 10,
                    // so a stored 6 shows as 60. Typing 1 back gives 1 / 10 = 0, so the special
                    // case round-trips.
                    if (actInstance.OccupancyHoldTimer == 0) OCPholdTimer.Text = "1";
                    else OCPholdTimer.Text = ((int)actInstance.OccupancyHoldTimer * 10).ToString();
                    OCPdetRange.Text = actInstance.OccupancyDetectRange.ToString();
                    OCPdetSensitive.Text = actInstance.OccupancySensitivity.ToString();
                    // OccupancyCapability bit 0 marks range support and bit 1 sensitivity support;
                    // these two checkboxes only display the bits.
                    OCPsupportRange.Checked = (actInstance.OccupancyCapability & 1) > 0;
                    OCPsupportSensitive.Checked = (actInstance.OccupancyCapability & 2) > 0;
                    // For occupancy, filter bits 0 to 4 select the occupied, vacant, repeat,
                    // movement and no-movement events.
                    OCPoccupied.Checked = (actInstance.EventFilter & 1) > 0;
                    OCPvacant.Checked = (actInstance.EventFilter & 2) > 0;
                    OCPrepeat.Checked = (actInstance.EventFilter & 4) > 0;
                    OCPmovement.Checked = (actInstance.EventFilter & 8) > 0;
                    OCPnoMove.Checked = (actInstance.EventFilter & 16) > 0;
                }
                else if (actInstance.Type == 4)
                {
                    gboxReoder.changeGroupBox(gBox_Light, actInstance.hasFeature(32) ? gBox_FDBK : null);

                    // The light type uses only bit 0 of the filter; its dead timer uses the same
                    // 50-step scaling as the other types.
                    LTHillu.Checked = (actInstance.EventFilter & 1) > 0;
                    LTHdeadtimer.Text = ((int)actInstance.LightDeadTimer * 50).ToString();
                    LTHreporttimer.Text = actInstance.LightReportTimer.ToString();
                    LTHhyteresis.Text = actInstance.LightHysteresis.ToString();
                    LTHhytmin.Text = actInstance.LightHysteresisMin.ToString();
                }
                else if (actInstance.Type == 6)
                {
                    gboxReoder.changeGroupBox(gBox_General, actInstance.hasFeature(32) ? gBox_FDBK : null);

                    // The general type uses nine filter bits, 0 to 8 (values 1 to 256), one
                    // checkbox each.
                    GSBit0.Checked = (actInstance.EventFilter & 1) > 0;
                    GSBit1.Checked = (actInstance.EventFilter & 2) > 0;
                    GSBit2.Checked = (actInstance.EventFilter & 4) > 0;
                    GSBit3.Checked = (actInstance.EventFilter & 8) > 0;
                    GSBit4.Checked = (actInstance.EventFilter & 16) > 0;
                    GSBit5.Checked = (actInstance.EventFilter & 32) > 0;
                    GSBit6.Checked = (actInstance.EventFilter & 64) > 0;
                    GSBit7.Checked = (actInstance.EventFilter & 128) > 0;
                    GSBit8.Checked = (actInstance.EventFilter & 256) > 0;

                    GSValSigned.Checked = actInstance.GeneralMeasureValueSigned;
                    // Dead time uses steps of 50, while report and alarm-report times use steps of
                    // 5, so a stored report timer of 12 shows as 60.
                    GSDeadTime.Text = ((int)actInstance.GeneralDeadTimer * 50).ToString();
                    GSReportTime.Text = ((int)actInstance.GeneralReportTimer * 5).ToString();
                    GSHysteresis.Text = actInstance.GeneralHysteresis.ToString();
                    GSHysMin.Text = actInstance.GeneralHysteresisMin.ToString();
                    GSAlarmReport.Text = ((int)actInstance.GeneralAlarmReportTimer*5).ToString();

                    GSMeaName.Text = actInstance.getGeneralQuantityName();
                    GSMeaNameExt.Text = actInstance.GeneralQuantityNameExt.ToString();
                    GSMeaUnit.Text = actInstance.getGeneralMeasurementUnit() + " (" + actInstance.getGeneralMeasurementUnitInShort() + ")";
                    GSMeaUnitExt.Text = actInstance.GeneralMeasurementUnitExt.ToString();
                    // Magnitudes are stored offset by 127 and shown signed: a stored 124 shows as
                    // -3, and 127 shows as 0.
                    GSMagMax.Text = ((int)actInstance.GeneralMagnitudePhMax - 127).ToString();
                    GSMagVal.Text = ((int)actInstance.GeneralMagnitude - 127).ToString();
                    GSMagMin.Text = ((int)actInstance.GeneralMagnitudePhMin - 127).ToString();

                    // Shows the scaled maximum, formatted with getGeneralsugguestedUnits as the
                    // ToString format, plus the short unit. The raw value follows in parentheses,
                    // shifted right by (32 - Resolution) because subtraction binds tighter than
                    // >>; with Resolution 10 the shift is 22 bits. Without a valid maximum the
                    // field reads N/A.
                    if (actInstance.isGeneralMaxMeasuredValueValid())
                        GSMeaMax.Text = actInstance.getGeneralMaxMeasuredValue().ToString(actInstance.getGeneralsugguestedUnits()) + " " +
                            actInstance.getGeneralMeasurementUnitInShort() + " (" +
                            (actInstance.GeneralMaxMeasuredValue >> 32 - actInstance.Resolution).ToString() + ")";
                    else
                        GSMeaMax.Text = "N/A";

                    // Same layout for the minimum value, using its own validity check.
                    if (actInstance.isGeneralMinMeasuredValueValid())
                        GSMeaMin.Text = actInstance.getGeneralMinMeasuredValue().ToString(actInstance.getGeneralsugguestedUnits()) + " " +
                            actInstance.getGeneralMeasurementUnitInShort() + " (" +
                            (actInstance.GeneralMinMeasuredValue >> 32 - actInstance.Resolution).ToString() + ")";
                    else
                        GSMeaMin.Text = "N/A";

                    
                    // Alarm thresholds 0 to 3, and below them their hysteresis values, are shown
                    // with the short measurement unit appended.
                    GSArmVale0.Text = actInstance.getGeneralAlarm0Value().ToString() + " " + actInstance.getGeneralMeasurementUnitInShort();
                    GSArmVale1.Text = actInstance.getGeneralAlarm1Value().ToString() + " " + actInstance.getGeneralMeasurementUnitInShort();
                    GSArmVale2.Text = actInstance.getGeneralAlarm2Value().ToString() + " " + actInstance.getGeneralMeasurementUnitInShort();
                    GSArmVale3.Text = actInstance.getGeneralAlarm3Value().ToString() + " " + actInstance.getGeneralMeasurementUnitInShort();

                    GSArmHys0.Text = actInstance.getGeneralAlarm0HysteresisValue().ToString() + " " + actInstance.getGeneralMeasurementUnitInShort();
                    GSArmHys1.Text = actInstance.getGeneralAlarm1HysteresisValue().ToString() + " " + actInstance.getGeneralMeasurementUnitInShort();
                    GSArmHys2.Text = actInstance.getGeneralAlarm2HysteresisValue().ToString() + " " + actInstance.getGeneralMeasurementUnitInShort();
                    GSArmHys3.Text = actInstance.getGeneralAlarm3HysteresisValue().ToString() + " " + actInstance.getGeneralMeasurementUnitInShort();

                    // Bits 0 to 3 of GeneralAlarmActivation enable alarms 0 to 3.
                    GSArmAct0.Checked = (actInstance.GeneralAlarmActivation & 1) != 0;
                    GSArmAct1.Checked = (actInstance.GeneralAlarmActivation & 2) != 0;
                    GSArmAct2.Checked = (actInstance.GeneralAlarmActivation & 4) != 0;
                    GSArmAct3.Checked = (actInstance.GeneralAlarmActivation & 8) != 0;

                    // Each alarm has a high/low checkbox pair driven by the same bit of
                    // GeneralAlarmType: a set bit checks H and a clear bit checks L, so exactly
                    // one of each pair is checked. A type of 5 makes alarms 0 and 2 high and
                    // alarms 1 and 3 low.
                    GSArmTypH0.Checked = (actInstance.GeneralAlarmType & 1) != 0;
                    GSArmTypH1.Checked = (actInstance.GeneralAlarmType & 2) != 0;
                    GSArmTypH2.Checked = (actInstance.GeneralAlarmType & 4) != 0;
                    GSArmTypH3.Checked = (actInstance.GeneralAlarmType & 8) != 0;
                    GSArmTypL0.Checked = (actInstance.GeneralAlarmType & 1) == 0;
                    GSArmTypL1.Checked = (actInstance.GeneralAlarmType & 2) == 0;
                    GSArmTypL2.Checked = (actInstance.GeneralAlarmType & 4) == 0;
                    GSArmTypL3.Checked = (actInstance.GeneralAlarmType & 8) == 0;
                }
                else
                {
                    // Types without their own box expose EventFilter as a plain number, which
                    // genFilter_TextChanged writes back.
                    genFilter.Text = actInstance.EventFilter.ToString();
                    gboxReoder.changeGroupBox(gBox_None, actInstance.hasFeature(32) ? gBox_FDBK : null);
                }
                

                // Both feedback controls are bound to the gateway and instance and refreshed only
                // when feature 32 is present, matching the gBox_FDBK choice above.
                if (actInstance.hasFeature(32))
                {
                    ignoreFeedbackCtrla.setAccessDevice(gateway, actInstance);
                    ignoreFeedbackCtrla.updateFeedbackDisplayData();
                    ignoreFeedbackCtrlb.setAccessDevice(gateway, actInstance);
                    ignoreFeedbackCtrlb.updateFeedbackDisplayData();
                }
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        /// <summary>
        /// Every edit handler uses the same gate: it does nothing while updateInstData fills
        /// controls or when no instance is selected. Otherwise it changes actInstance, queues a
        /// backend write identified by a per-field code and sets dataupdated.
        /// </summary>
        private void InstEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            actInstance.setEnabled(((CheckBox)sender).Checked);
            // Codes are grouped by type among the handlers: 1000x for common fields, 2000x
            // occupancy, 3000x absolute, 4000x light, 5000x push button, and 9000/9001 for the
            // event filter.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_10001, 0, 0);
            dataupdated = true;
        }

        /// <summary>
        /// The name changes only locally and is announced through NotifierManager with the instance
        /// sequence number; no backend write is queued and dataupdated is left as it was.
        /// </summary>
        private void InstName_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            actInstance.DisplayName = InstName.Text;
            NotifierManager.notifyAttributeChanges(this, actInstance,
                NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED,
                NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_NAME_CHANGED,
                actInstance.InstanceSequence);
        }

        private void InstGroup0_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            // A cleared selection (-1) casts to 65535. That value, like any index of 32 or more,
            // is stored as 255, which the next refresh shows as the last list item.
            actInstance.PrimaryGroup = (ushort)InstGroup0.SelectedIndex;
            if (actInstance.PrimaryGroup >= 32) actInstance.PrimaryGroup = 255;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_10002, 0, 0);
            dataupdated = true;
        }

        /// <summary>
        /// Same mapping as the primary group, applied to the second group slot and sent with its
        /// own write code.
        /// </summary>
        private void InstGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            actInstance.Group1 = (ushort)InstGroup1.SelectedIndex;
            if (actInstance.Group1 >= 32) actInstance.Group1 = 255;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_10003, 0, 0);
            dataupdated = true;
        }

        private void InstGroup2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            actInstance.Group2 = (ushort)InstGroup2.SelectedIndex;
            if (actInstance.Group2 >= 32) actInstance.Group2 = 255;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_10004, 0, 0);
            dataupdated = true;
        }

        private void InstScheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            // Stored as the raw selected index, without the mapping to 255 that the group handlers
            // apply.
            actInstance.EventScheme = (ushort)InstScheme.SelectedIndex;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_10005, 0, 0);
            dataupdated = true;
        }

        private void button20_Click(object sender, EventArgs e)
        {
            // Runs loadValueData in the wait form for the current instance. No follow-up callback
            // is passed, since loadValueData refreshes the value display itself.
            DaemonBackAccessManager.startProcessWaitForm(loadValueData, null, actInstance, null, null);
        }

        /// <summary>
        /// Reads the current input value of actInstance through the channel of its owner device,
        /// then updates only the value display. Does nothing without a gateway.
        /// </summary>
        public void loadValueData(ProcessingMessage pm)
        {
            if (gateway == null) return;
            // Cleared first so a cancel left over from an earlier read does not stop this one.
            // pm.Cancel.Value is passed by reference so the reader sees a cancel requested while
            // it runs.
            gateway.DALIQuicks.CancelReading = false;
            gateway.DALIQuicks.loadDALI103InstanceInputValue(gateway.Channels[actInstance.OwnerDevice.ChannelID],
                                                                actInstance, ref pm.Cancel.Value);

            // Invoke runs the display update on the thread that owns this control, which WinForms
            // requires when this method runs on another thread, and waits until the update
            // finishes.
            this.Invoke(new Action(() => updateInstInputValueDisplay()));
        }

        /// <summary>
        /// Shared by filter checkboxes whose Tag holds a number. The thousands part is a shift
        /// position and the remainder is the bit this checkbox controls. Checkboxes without a
        /// numeric Tag are ignored.
        /// </summary>
        private void filterOptionChanged_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null || ((Control)sender).Tag == null) return;
            string tagv = ((Control)sender).Tag.ToString();
            UInt32 tmp_tag = 0;
            if (!UInt32.TryParse(tagv, out tmp_tag)) return;
            bool option_enable = ((CheckBox)sender).Checked;
            UInt32 option_tag = tmp_tag / 1000;
            tmp_tag = tmp_tag % 1000;
            // Before the chosen bit is set or cleared, 24 bits starting at the shift position are
            // cleared. With Tag "5" (shift 0, bit 5), bits 0 to 23 are cleared and bit 5 is set if
            // checked, so a filter of 3 becomes 32. With Tag "8002", bits 8 to 31 are cleared and
            // bit 2 follows the checkbox, so bits 0 to 7 otherwise stay as they were.
            actInstance.EventFilter &= ~(UInt32)(0xFFFFFF << (int)option_tag);
            if (option_enable)
                actInstance.EventFilter |= (UInt32)(1 << (int)tmp_tag);
            else
                actInstance.EventFilter &= ~(UInt32)(1 << (int)tmp_tag);

            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_9000, 0, 0);
            dataupdated = true;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Reloads the instance through loadData in the wait form and passes updateInstData as
            // the second callback so the controls can be refilled with the loaded values.
            DaemonBackAccessManager.startProcessWaitForm(loadData, updateInstData, actInstance, null, null);
        }

        /// <summary>
        /// Entries that do not parse, such as an empty box while typing, are ignored and leave the
        /// stored value unchanged. Integer division by 50 means 120 stores 2, which shows as 100
        /// after the next refresh.
        /// </summary>
        private void ABSdeadTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string text = ((TextBox)sender).Text;
            int value = 0;
            if (!Int32.TryParse(text, out value)) return;
            actInstance.AbsoluteDeadTimer = (UInt16)(value / 50);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_30001, 0, 0);
            dataupdated = true;
        }

        /// <summary>
        /// Report timers are stored as typed, with no scaling.
        /// </summary>
        private void ABSreportTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string text = ((TextBox)sender).Text;
            int value = 0;
            if (!Int32.TryParse(text, out value)) return;
            actInstance.AbsoluteReportTimer = (UInt16)value;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_30002, 0, 0);
            dataupdated = true;
        }

        /// <summary>
        /// Same 50-step conversion as the absolute dead timer, sent with the light write code.
        /// </summary>
        private void LTHdeadtimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string text = ((TextBox)sender).Text;
            int value = 0;
            if (!Int32.TryParse(text, out value)) return;
            actInstance.LightDeadTimer = (UInt16)(value / 50);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_40001, 0, 0);
            dataupdated = true;
        }

        private void LTHreporttimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string text = ((TextBox)sender).Text;
            int value = 0;
            if (!Int32.TryParse(text, out value)) return;
            actInstance.LightReportTimer = (UInt16)value;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_40002, 0, 0);
            dataupdated = true;
        }

        /// <summary>
        /// Hysteresis and its minimum are stored as typed; this handler does not compare them with
        /// each other.
        /// </summary>
        private void LTHhyteresis_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string text = ((TextBox)sender).Text;
            int value = 0;
            if (!Int32.TryParse(text, out value)) return;
            actInstance.LightHysteresis = (UInt16)value;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_40003, 0, 0);
            dataupdated = true;
        }

        private void LTHhytmin_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string text = ((TextBox)sender).Text;
            int value = 0;
            if (!Int32.TryParse(text, out value)) return;
            actInstance.LightHysteresisMin = (UInt16)value;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_40004, 0, 0);
            dataupdated = true;
        }

        /// <summary>
        /// Occupancy dead timer with the same 50-step conversion, so 260 stores 5.
        /// </summary>
        private void OCPdeadTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string text = ((TextBox)sender).Text;
            int value = 0;
            if (!Int32.TryParse(text, out value)) return;
            actInstance.OccupancyDeadTimer = (UInt16)(value / 50);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_20001, 0, 0);
            dataupdated = true;
        }

        /// <summary>
        /// Divides by 10, so 75 stores 7 and 5 stores 0; updateInstData shows a stored 0 as 1.
        /// </summary>
        private void OCPholdTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string text = ((TextBox)sender).Text;
            int value = 0;
            if (!Int32.TryParse(text, out value)) return;
            actInstance.OccupancyHoldTimer = (UInt16)(value / 10);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_20003, 0, 0);
            dataupdated = true;
        }

        private void OCPreportTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string text = ((TextBox)sender).Text;
            int value = 0;
            if (!Int32.TryParse(text, out value)) return;
            actInstance.OccupancyReportTimer = (UInt16)value;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_20002, 0, 0);
            dataupdated = true;
        }

        /// <summary>
        /// Detection range and sensitivity are stored as typed.
        /// </summary>
        private void OCPdetRange_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string text = ((TextBox)sender).Text;
            int value = 0;
            if (!Int32.TryParse(text, out value)) return;
            actInstance.OccupancyDetectRange = (UInt16)value;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_20004, 0, 0);
            dataupdated = true;
        }

        private void OCPdetSensitive_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string text = ((TextBox)sender).Text;
            int value = 0;
            if (!Int32.TryParse(text, out value)) return;
            actInstance.OccupancySensitivity = (UInt16)value;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_20005, 0, 0);
            dataupdated = true;
        }

        /// <summary>
        /// Divided by 20, then raised to PushButtonMinShortTimer if it falls below it. With a
        /// minimum of 10, typing 100 gives 5 and stores 10 instead, while the box keeps showing 100
        /// until the next refresh.
        /// </summary>
        private void BTNshortTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string text = ((TextBox)sender).Text;
            int value = 0;
            if (!Int32.TryParse(text, out value)) return;
            actInstance.PushButtonShortTimer = (UInt16)(value / 20);
            if (actInstance.PushButtonShortTimer < actInstance.PushButtonMinShortTimer)
                actInstance.PushButtonShortTimer = actInstance.PushButtonMinShortTimer;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_50001, 0, 0);
            dataupdated = true;
        }

        /// <summary>
        /// Same 20-step conversion and clamping, against PushButtonMinDoubleTimer.
        /// </summary>
        private void BTNdoubleTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string text = ((TextBox)sender).Text;
            int value = 0;
            if (!Int32.TryParse(text, out value)) return;
            actInstance.PushButtonDoubleTimer = (UInt16)(value / 20);
            if (actInstance.PushButtonDoubleTimer < actInstance.PushButtonMinDoubleTimer)
                actInstance.PushButtonDoubleTimer = actInstance.PushButtonMinDoubleTimer;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_50002, 0, 0);
            dataupdated = true;
        }

        /// <summary>
        /// The repeat timer gets the 20-step conversion only, with no minimum check.
        /// </summary>
        private void BTNrepeatTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string text = ((TextBox)sender).Text;
            int value = 0;
            if (!Int32.TryParse(text, out value)) return;
            actInstance.PushButtonRepeatTimer = (UInt16)(value / 20);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_50003, 0, 0);
            dataupdated = true;
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Runs cancelOccHoldTimer in the wait form for the current instance, with no follow-up
            // callback.
            DaemonBackAccessManager.startProcessWaitForm(cancelOccHoldTimer, null, actInstance, null, null);
        }

        /// <summary>
        /// The stuck timer is stored as typed, matching its unscaled display.
        /// </summary>
        private void BTNstuckTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string text = ((TextBox)sender).Text;
            int value = 0;
            if (!Int32.TryParse(text, out value)) return;
            actInstance.PushButtonStuckTimer = (UInt16)(value);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_50004, 0, 0);
            dataupdated = true;
        }

        /// <summary>
        /// Replaces the whole EventFilter with the parsed number. UInt32 parsing rejects negative
        /// entries and values above 4294967295, and those entries leave the filter unchanged.
        /// </summary>
        private void genFilter_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actInstance == null) return;
            if (sender == null) return;
            string text = ((TextBox)sender).Text;
            UInt32 value = 0;
            if (!UInt32.TryParse(text, out value)) return;
            actInstance.EventFilter = value;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, DaliNative.INSTANCE_BUFFER_WRITE_9001, 0, 0);
            dataupdated = true;
        }

        private void button8_Click(object sender, EventArgs e)
        {
            // Asks for confirmation using the texts msgK08 and msgK09 from suplTexts;
            // uploadAdvData starts only when the user answers Yes.
            if (MessageBox.Show(suplTexts["msgK08"], suplTexts["msgK09"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            DaemonBackAccessManager.startProcessWaitForm(uploadAdvData, null, actInstance, null, null);
        }
    }

    
}
