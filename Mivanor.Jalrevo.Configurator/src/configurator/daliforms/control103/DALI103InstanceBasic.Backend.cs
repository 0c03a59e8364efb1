/*
 * Backs a UserControl that edits one DALI 103 input instance (actInstance) and sends changes to
 * the device over the gateway channel of that instance's owner device. Edit handlers parse text or
 * check states, scale the entry into the matching actInstance field, set dataupdated and queue the
 * static BackendUpdateRoutine with a numeric code; when that routine runs, it reads the current
 * field and makes the matching control call. Loading, uploading and enable changes run as process
 * handlers through DaemonBackAccessManager.startProcessWaitForm, and the load and upload steps
 * stop early through the ProcessingMessage cancel flag. The stopHandleEvents flag keeps
 * programmatic field changes from being taken as user edits, and dataupdated decides whether
 * leaving the control broadcasts an attribute change.
 */
using System;
using System.Windows.Forms;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.configurator.daliforms.control103;
using mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst;

namespace mivanor.jalrevo.configurator.daliforms.control103
{
    public partial class DALI103InstanceBasic : UserControl, LanguagChangable
    {
        /// <summary>
        /// Runs as a wait-form process handler. pm.Cancel.Value is passed by reference, so each
        /// DALIQuicks load can set it when the user cancels, and this method sees the new value
        /// right after the call. Each step looks up the channel through the owner device's
        /// ChannelID, so actInstance must have an owner device by the time this runs.
        /// </summary>
        public void loadData(ProcessingMessage pm)
        {
            // With no gateway the method returns before any read, and no change notification is
            // sent.
            if (gateway == null)
                return;
            // Reset before reading, so a cancel left set by an earlier run does not cut this load
            // short.
            gateway.DALIQuicks.CancelReading = false;
            // Loads in order: instance, then type data, then features. Each step ends the load as
            // soon as the user cancels.
            gateway.DALIQuicks.loadDALI103Instance(gateway.Channels[actInstance.OwnerDevice.ChannelID], actInstance, ref pm.Cancel.Value);
            if (pm.Cancel.Value)
                return;
            gateway.DALIQuicks.loadDALI103InstanceTypeData(gateway.Channels[actInstance.OwnerDevice.ChannelID], actInstance, ref pm.Cancel.Value);
            if (pm.Cancel.Value)
                return;
            // No cancel check follows this last step, so the notification below is sent whenever
            // the first two steps were not cancelled.
            gateway.DALIQuicks.loadDALI103InstanceFeatures(gateway.Channels[actInstance.OwnerDevice.ChannelID], actInstance, ref pm.Cancel.Value);
            // The notification is marshalled to the UI thread through Invoke, because listeners
            // may touch controls.
            this.Invoke((Action)(() =>
            {
                // inform the auto programm for changes...
                NotifierManager.notifyAttributeChanges(this, actInstance, NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, actInstance.InstanceSequence);
            }));
        }

        #region Eventhandlers

        /// <summary>
        /// Starts uploadData behind a yes/no prompt. The prompt's message and caption come from the
        /// suplTexts keys msgK10 and msgK11, so both must exist in the loaded text set.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // The upload runs only after the user confirms.
            DialogResult dr = System.Windows.Forms.MessageBox.Show(this.suplTexts["msgK10"], this.suplTexts["msgK11"], MessageBoxButtons.YesNo);
            if (dr != System.Windows.Forms.DialogResult.Yes)
                return;
            // actInstance is passed as the process argument, but uploadData reads the actInstance
            // field itself, so the field must still hold the same instance when the job runs.
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(uploadData), null, actInstance, null, null);
        }

        /// <summary>
        /// Enables the instance. The model, the InstEnable checkbox and then the device are brought
        /// in line, in that order.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Handlers that check this flag skip the programmatic change to InstEnable below, so
            // the device is not written twice.
            this.stopHandleEvents = true;
            // The model is updated before queuing, because changeEnableness sends
            // actInstance.isEnabled() as it is when it runs.
            actInstance.setEnabled(true);
            // The checkbox is set from the model rather than to a literal, so it shows what
            // setEnabled actually stored.
            this.InstEnable.Checked = actInstance.isEnabled();
            // Cleared before the job is queued, so the user's next clicks and entries are handled
            // as edits again.
            this.stopHandleEvents = false;
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(changeEnableness), null, actInstance, null, null);
            // Marks the instance dirty, so leaving the control broadcasts the change.
            this.dataupdated = true;
        }

        /// <summary>
        /// Mirror of the enable handler with false. The same flag guard, model-first order and
        /// dirty marking apply.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.stopHandleEvents = true;
            actInstance.setEnabled(false);
            this.InstEnable.Checked = actInstance.isEnabled();
            this.stopHandleEvents = false;
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(changeEnableness), null, actInstance, null, null);
            this.dataupdated = true;
        }

        /// <summary>
        /// Sends the current enabled state of actInstance to the device. It uses the owner device's
        /// short address and the instance sequence on that device's channel. It reads the state at
        /// run time, so it sends whatever the button handler stored just before queuing.
        /// </summary>
        public void changeEnableness(ProcessingMessage pm)
        {
            // Without a gateway nothing is sent. The local enabled state stays as set.
            if (gateway == null)
                return;
            gateway.Channels[actInstance.OwnerDevice.ChannelID].CtrlInstance.setInstanceEnableness(actInstance.OwnerDevice.ShortAddress, actInstance.InstanceSequence, actInstance.isEnabled());
        }

        /// <summary>
        /// Process handler that asks the device to cancel the occupancy hold timer of this
        /// instance. It changes nothing in actInstance and does not set dataupdated, so leaving the
        /// control broadcasts nothing for it.
        /// </summary>
        public void cancelOccHoldTimer(ProcessingMessage pm)
        {
            if (gateway == null)
                return;
            gateway.Channels[actInstance.OwnerDevice.ChannelID].CtrlInstance.doOccupancyCancelHoldTimer(actInstance.OwnerDevice.ShortAddress, actInstance.InstanceSequence);
        }

        private void DALI103InstanceBasic_ParentChanged(object sender, EventArgs e)
        {
            // Listens only while the control sits in a parent, so a detached control receives no
            // data-change events.
            if (this.Parent == null)
                NotifierManager.removeListener(DataChangeEventHandler, 0);
            else
                NotifierManager.addListener(DataChangeEventHandler, 0);
        }

        /// <summary>
        /// Runs when focus leaves the whole control, not a single box. Edits made in several fields
        /// are therefore broadcast as one notification.
        /// </summary>
        private void DALI103InstanceBasic_Leave(object sender, EventArgs e)
        {
            // Broadcasts only when an edit happened since the last leave, then clears the flag.
            if (this.dataupdated)
                NotifierManager.notifyAttributeChanges(this, actInstance, NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, actInstance.InstanceSequence);
            // Cleared on every leave, whether or not a broadcast was sent.
            this.dataupdated = false;
        }

        /// <summary>
        /// Process handler for the confirmed upload button. Unlike loadData, it sends no change
        /// notification afterwards. The final false argument goes to uploadDALI103Instance
        /// unchanged.
        /// </summary>
        public void uploadData(ProcessingMessage pm)
        {
            if (gateway == null)
                return;
            // Reset here too, so a cancel left by an earlier load or upload does not stop this
            // upload at once.
            gateway.DALIQuicks.CancelReading = false;
            gateway.DALIQuicks.uploadDALI103Instance(gateway.Channels[actInstance.OwnerDevice.ChannelID], actInstance, ref pm.Cancel.Value, false);
        }

        #endregion

        #region GENERAL CONFIGURATION EVENT HANDLER

        /// <summary>
        /// Shared handler for the event-filter checkboxes. Each box's Tag holds the number of the
        /// EventFilter bit that the box controls.
        /// </summary>
        private void GSBit0_CheckedChanged(object sender, EventArgs e)
        {
            // Set while fields are filled from the model, so loading values does not queue device
            // writes.
            if (this.stopHandleEvents)
                return;
            if (actInstance == null)
                return;
            if (sender == null)
                return;
            // A box without a Tag, or with a Tag that is not an unsigned whole number, is ignored,
            // and no bit is touched.
            if (((CheckBox)sender).Tag == null)
                return;
            String str = ((CheckBox)sender).Tag.ToString();
            UInt32 iBit = 0;
            if (!UInt32.TryParse(str, out iBit))
                return;
            // For example, checking the box tagged "3" on a filter of 0x01 gives 0x09, and
            // unchecking it again gives 0x01.
            Boolean bValue = (((CheckBox)sender).Checked);
            // Tags must parse to 0–31. C# masks a uint shift count to its low five bits, so a tag
            // of 32 would land on bit 0.
            if (bValue)
                actInstance.EventFilter |= ((1u) << ((int)iBit));
            else
                actInstance.EventFilter &= ~((1u) << ((int)iBit));

            // 9001 selects the long event-filter write in BackendUpdateRoutine.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 9001, 0, 0);
            // Only marks the instance dirty. The broadcast itself waits until focus leaves the
            // control.
            this.dataupdated = true;
        }

        /// <summary>
        /// Dead-timer box. The user types the time in display units, and the instance keeps the
        /// step count.
        /// </summary>
        private void GSDeadTime_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
                return;
            if (actInstance == null)
                return;
            if (sender == null)
                return;
            // Text that is not a whole number, such as an empty box, a half-typed entry or one
            // with a unit, is skipped, so the stored value stays unchanged until the entry parses.
            String str = ((TextBox)sender).Text;
            int iValue = 0;
            if (!Int32.TryParse(str, out iValue))
                return;
            // Integer division stores the entry in steps of 50, truncating. For example, 275
            // stores 5. A negative entry or one above 65535 × 50 wraps in the UInt16 cast. For
            // example, -100 stores 65534.
            actInstance.GeneralDeadTimer = (UInt16)(iValue / 50);
            // Code 80002 makes BackendUpdateRoutine call setGeneralDeadTimer with the value read
            // when the job runs.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 80002, 0, 0);
            this.dataupdated = true;
        }

        /// <summary>
        /// Report-timer box. The same parse-then-scale pattern as the dead timer, with a step of 5.
        /// </summary>
        private void GSReportTime_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
                return;
            if (actInstance == null)
                return;
            if (sender == null)
                return;
            String str = ((TextBox)sender).Text;
            int iValue = 0;
            if (!Int32.TryParse(str, out iValue))
                return;
            // Steps of 5, truncating. For example, 23 stores 4. The UInt16 cast wraps outside the
            // range.
            actInstance.GeneralReportTimer = (UInt16)(iValue / 5);
            // Code 80001 leads to setGeneralReportTimer.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 80001, 0, 0);
            this.dataupdated = true;
        }

        /// <summary>
        /// Alarm-report-timer box. Same parse and scale steps as the report timer.
        /// </summary>
        private void GSAlarmReport_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
                return;
            if (actInstance == null)
                return;
            if (sender == null)
                return;
            String str = ((TextBox)sender).Text;
            int iValue = 0;
            if (!Int32.TryParse(str, out iValue))
                return;
            // Same steps of 5 as the report timer. For example, 23 stores 4.
            actInstance.GeneralAlarmReportTimer = (UInt16)(iValue / 5);
            // Code 80004 leads to setGeneralAlarmReportTimer.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 80004, 0, 0);
            this.dataupdated = true;
        }

        /// <summary>
        /// Hysteresis box. The entry is kept as typed, with no scaling.
        /// </summary>
        private void GSHysteresis_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
                return;
            if (actInstance == null)
                return;
            if (sender == null)
                return;
            String str = ((TextBox)sender).Text;
            int iValue = 0;
            if (!Int32.TryParse(str, out iValue))
                return;
            // Stored unscaled. Entries outside 0–65535 wrap in the cast.
            actInstance.GeneralHysteresis = (UInt16)(iValue);
            // Code 80003 leads to setGeneralHysteresis.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 80003, 0, 0);
            this.dataupdated = true;
        }

        /// <summary>
        /// Minimum-hysteresis box, stored unscaled like the hysteresis. Entries outside 0–65535
        /// wrap in the cast.
        /// </summary>
        private void GSHysMin_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
                return;
            if (actInstance == null)
                return;
            if (sender == null)
                return;
            String str = ((TextBox)sender).Text;
            int iValue = 0;
            if (!Int32.TryParse(str, out iValue))
                return;
            actInstance.GeneralHysteresisMin = (UInt16)(iValue);
            // Code 80005 leads to setGeneralHysteresisMinimum.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 80005, 0, 0);
            this.dataupdated = true;
        }

        /// <summary>
        /// Magnitude box. The user types a signed value, and the instance keeps it shifted into an
        /// unsigned range.
        /// </summary>
        private void GSMagVal_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
                return;
            if (actInstance == null)
                return;
            if (sender == null)
                return;
            String str = ((TextBox)sender).Text;
            int iValue = 0;
            // For example, 10 stores 137, and -128 gives -1, which the UInt16 cast wraps to 65535.
            if (!Int32.TryParse(str, out iValue))
                return;
            // Stored with an offset of 127. An entry of -127 stores 0, and 0 stores 127.
            actInstance.GeneralMagnitude = (UInt16)(iValue + 127);
            // Code 80006 leads to setGeneralMagnitude.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 80006, 0, 0);
            this.dataupdated = true;
        }

        /// <summary>
        /// Paired radio buttons share one alarm-type bit. Tag "n" sets bit n when checked, and tag
        /// "-n" sets bit n when unchecked. When one button of a pair checks and its partner
        /// unchecks, both handlers write the same bit value, so their firing order does not matter.
        /// </summary>
        private void GSArmTypH0_CheckedChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
                return;
            if (actInstance == null)
                return;
            if (sender == null)
                return;
            // The cast and the Tag reads below expect the sender to be a RadioButton with a Tag
            // set.
            RadioButton rbutton = ((RadioButton)sender);
            // Each mask also drops bits 8–15, so GeneralAlarmType leaves here as a single byte.
            if (rbutton.Tag.ToString() == "0")
                actInstance.GeneralAlarmType = (UInt16)((actInstance.GeneralAlarmType & 0xFE) | (rbutton.Checked ? 1 : 0));
            if (rbutton.Tag.ToString() == "1")
                actInstance.GeneralAlarmType = (UInt16)((actInstance.GeneralAlarmType & 0xFD) | (rbutton.Checked ? 2 : 0));
            if (rbutton.Tag.ToString() == "2")
                actInstance.GeneralAlarmType = (UInt16)((actInstance.GeneralAlarmType & 0xFB) | (rbutton.Checked ? 4 : 0));
            if (rbutton.Tag.ToString() == "3")
                actInstance.GeneralAlarmType = (UInt16)((actInstance.GeneralAlarmType & 0xF7) | (rbutton.Checked ? 8 : 0));
            if (rbutton.Tag.ToString() == "-0")
                actInstance.GeneralAlarmType = (UInt16)((actInstance.GeneralAlarmType & 0xFE) | (!rbutton.Checked ? 1 : 0));
            // For example, unchecking the button tagged "-1" sets bit 1 (value 2), and checking it
            // clears that bit.
            if (rbutton.Tag.ToString() == "-1")
                actInstance.GeneralAlarmType = (UInt16)((actInstance.GeneralAlarmType & 0xFD) | (rbutton.Checked ? 0 : 2));
            if (rbutton.Tag.ToString() == "-2")
                actInstance.GeneralAlarmType = (UInt16)((actInstance.GeneralAlarmType & 0xFB) | (rbutton.Checked ? 0 : 4));
            if (rbutton.Tag.ToString() == "-3")
                actInstance.GeneralAlarmType = (UInt16)((actInstance.GeneralAlarmType & 0xF7) | (rbutton.Checked ? 0 : 8));
            // Code 80007 leads to setGeneralAlarmType. The job is queued even when the Tag matched
            // none of the eight cases.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 80007, 0, 0);
            this.dataupdated = true;
        }

        private void GSArmVale0_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
                return;
            if (actInstance == null)
                return;
            if (sender == null)
                return;
            String sVal = ((TextBox)sender).Text;
            // The short unit text comes from the instance, so the suffix that is accepted follows
            // the instance's measurement unit.
            String strMUMS = actInstance.getGeneralMeasurementUnitInShort();
            // Accepts the value with or without the short unit appended. The unit text is removed
            // before parsing. Double.TryParse uses the current culture's decimal separator.
            if (sVal.EndsWith(strMUMS))
                sVal = sVal.Substring(0, sVal.Length - strMUMS.Length).Trim();
            double value = 0;
            // Text that still fails to parse after the unit is removed leaves all four alarm slots
            // untouched.
            if (!Double.TryParse(sVal, out value))
                return;
            // The tag selects the alarm slot. Slots 0–3 map to backend codes 80008–80011 in order.
            if (((TextBox)sender).Tag.ToString() == "0")
            {
                // parseGeneralAlarmXValue turns the entered value into the stored form, and the
                // result is cast to UInt32 before it is kept.
                actInstance.GeneralAlarm0 = (UInt32)(actInstance.parseGeneralAlarmXValue(value));
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 80008, 0, 0);
            }
            if (((TextBox)sender).Tag.ToString() == "1")
            {
                actInstance.GeneralAlarm1 = (UInt32)(actInstance.parseGeneralAlarmXValue(value));
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 80009, 0, 0);
            }
            if (((TextBox)sender).Tag.ToString() == "2")
            {
                actInstance.GeneralAlarm2 = (UInt32)(actInstance.parseGeneralAlarmXValue(value));
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 80010, 0, 0);
            }
            if (((TextBox)sender).Tag.ToString() == "3")
            {
                actInstance.GeneralAlarm3 = (UInt32)(actInstance.parseGeneralAlarmXValue(value));
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 80011, 0, 0);
            }
            // Set after any valid number, even when the Tag matched none of the four slots.
            this.dataupdated = true;
        }

        /// <summary>
        /// Alarm-hysteresis boxes. The unit removal and parsing match the alarm value handler, and
        /// only the conversion and the codes differ.
        /// </summary>
        private void GSArmHys0_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
                return;
            if (actInstance == null)
                return;
            if (sender == null)
                return;
            String sVal = ((TextBox)sender).Text;
            String strMUMS = actInstance.getGeneralMeasurementUnitInShort();
            if (sVal.EndsWith(strMUMS))
                sVal = sVal.Substring(0, sVal.Length - strMUMS.Length).Trim();
            double value = 0;
            // As with the alarm values, a failed parse changes nothing and queues nothing.
            if (!Double.TryParse(sVal, out value))
                return;
            // Slots 0–3 map to hysteresis codes 80012–80015 in order.
            if (((TextBox)sender).Tag.ToString() == "0")
            {
                // parseGeneralAlarmXHysteresisValue converts the entry, and the result is kept as
                // UInt32.
                actInstance.GeneralAlarmHysteresis0 = (UInt32)(actInstance.parseGeneralAlarmXHysteresisValue((value)));
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 80012, 0, 0);
            }
            if (((TextBox)sender).Tag.ToString() == "1")
            {
                actInstance.GeneralAlarmHysteresis1 = (UInt32)(actInstance.parseGeneralAlarmXHysteresisValue((value)));
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 80013, 0, 0);
            }
            if (((TextBox)sender).Tag.ToString() == "2")
            {
                actInstance.GeneralAlarmHysteresis2 = (UInt32)(actInstance.parseGeneralAlarmXHysteresisValue((value)));
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 80014, 0, 0);
            }
            if (((TextBox)sender).Tag.ToString() == "3")
            {
                actInstance.GeneralAlarmHysteresis3 = (UInt32)(actInstance.parseGeneralAlarmXHysteresisValue((value)));
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actInstance, 80015, 0, 0);
            }
            this.dataupdated = true;
        }

        /// <summary>
        /// Process handler that uploads the basic instance data first and then, where the instance
        /// has a suitable controller, its advanced application settings.
        /// </summary>
        public void uploadAdvData(ProcessingMessage pm)
        {
            if (gateway == null)
                return;
            gateway.DALIQuicks.CancelReading = false;
            // Same call and arguments as uploadData, so the basic part of both uploads matches.
            gateway.DALIQuicks.uploadDALI103Instance(gateway.Channels[actInstance.OwnerDevice.ChannelID], actInstance, ref pm.Cancel.Value, false);
            // The advanced part is uploaded only if the basic upload was not cancelled. It runs
            // only when the instance's advanced controller supports a full upload.
            if (pm.Cancel.Value)
                return;
            // A null result, or a controller that is not a ControlInstanceFullUploader, skips the
            // advanced step without error. The false argument goes to getInstanceAdvAppController
            // unchanged.
            UserControl uc = AGAdvInst.ControlInstanceParser.getInstanceAdvAppController(gateway, actInstance, false);
            if (uc != null)
                if (uc is ControlInstanceFullUploader)
                    ((ControlInstanceFullUploader)uc).doUploadInstanceAdvance(actInstance.OwnerDevice, actInstance.InstanceSequence, true, pm);

        }
        #endregion

        #region BACKEND UPDATER

        /// <summary>
        /// Writes one attribute of a DALI103InputInstance to the device. p2 picks the attribute:
        /// 9000/9001 event filter, 10xxx instance settings, 20xxx occupancy, 30xxx absolute, 40xxx
        /// light, 50xxx push button, 80xxx general. An unknown code, a null or foreign p1, or an
        /// instance without an owner device or channel does nothing. p3 and p4 are not read.
        /// </summary>
        public static void BackendUpdateRoutine(Object p1, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            // p1 arrives as a plain Object from the queue, so its type and ownership chain are
            // checked before any device access.
            if (p1 == null)
                return;
            if (!(p1 is DALI103InputInstance))
                return;
            DALI103InputInstance instance = (DALI103InputInstance)p1;
            DALI103Inputs devs = instance.OwnerDevice;
            if (devs == null)
                return;
            // The channel control is taken from the owner device, not from the gateway. The
            // routine is static and so works without a control instance.
            DALIChannelControl dcc = devs.OwnerChannel;
            if (dcc == null)
                return;
            // Codes 9000 and 9001 send the same EventFilter value, one through the byte call and
            // one through the long call, and the edit handlers here queue only 9001. For example,
            // a job queued with p2 80002 sends (int)GeneralDeadTimer through setGeneralDeadTimer,
            // and p2 12345 matches no branch and sends nothing.
            DALIAddress adr = devs.ShortAddress;
            // The instance sequence is passed as the Int16 index expected by the control calls.
            Int16 shAdr = (Int16)instance.InstanceSequence;
            // Each branch reads the value from the instance when the routine runs, not when the
            // job was queued. A queued write therefore sends the latest edit.
            if (p2 == 9000)
                dcc.CtrlInstance.setInstanceEventFilterByte(adr, shAdr, instance.EventFilter);
            else
                if (p2 == 9001)
                    dcc.CtrlInstance.setInstanceEventFilterLong(adr, shAdr, instance.EventFilter);
            else
                    if (p2 == 10001)
                    dcc.CtrlInstance.setInstanceEnableness(adr, shAdr, instance.isEnabled());
            else
                        if (p2 == 10002)
                    dcc.CtrlInstance.setInstancePrimaryGroup(adr, shAdr, (int)instance.PrimaryGroup);
            else
                            if (p2 == 10003)
                    dcc.CtrlInstance.setInstanceGroup1(adr, shAdr, (int)instance.Group1);
            else
                                if (p2 == 10004)
                    dcc.CtrlInstance.setInstanceGroup2(adr, shAdr, (int)instance.Group2);
            else
                                    if (p2 == 10005)
                    dcc.CtrlInstance.setInstanceEventScheme(adr, shAdr, (int)instance.EventScheme);
            else
                                        if (p2 == 20001)
                    dcc.CtrlInstance.setOccupanyDeadTimer(adr, shAdr, (int)instance.OccupancyDeadTimer);
            else
                                            if (p2 == 20002)
                    dcc.CtrlInstance.setOccupanyReportTimer(adr, shAdr, (int)instance.OccupancyReportTimer);
            else
                                                if (p2 == 20003)
                    dcc.CtrlInstance.setOccupanyHoldTimer(adr, shAdr, (int)instance.OccupancyHoldTimer);
            else
                                                    if (p2 == 20004)
                    dcc.CtrlInstance.setOccupanyDetectRange(adr, shAdr, (int)instance.OccupancyDetectRange);
            else
                                                        if (p2 == 20005)
                    dcc.CtrlInstance.setOccupanySensitive(adr, shAdr, (int)instance.OccupancySensitivity);
            else
                                                            if (p2 == 30001)
                    dcc.CtrlInstance.setAbsoluteDeadTimer(adr, shAdr, (int)instance.AbsoluteDeadTimer);
            else
                                                                if (p2 == 30002)
                    dcc.CtrlInstance.setAbsoluteReportTimer(adr, shAdr, (int)instance.AbsoluteReportTimer);
            else
                                                                    if (p2 == 40001)
                    dcc.CtrlInstance.setLightDeadTimer(adr, shAdr, (int)instance.LightDeadTimer);
            else
                                                                        if (p2 == 40002)
                    dcc.CtrlInstance.setLightReportTimer(adr, shAdr, (int)instance.LightReportTimer);
            else
                                                                            if (p2 == 40003)
                    dcc.CtrlInstance.setLightHysteresis(adr, shAdr, (int)instance.LightHysteresis);
            else
                                                                                if (p2 == 40004)
                    dcc.CtrlInstance.setLightHysteresisMinimum(adr, shAdr, (int)instance.LightHysteresisMin);
            else
                                                                                    if (p2 == 50001)
                    dcc.CtrlInstance.setPushButtonShortTimer(adr, shAdr, (int)instance.PushButtonShortTimer);
            else
                                                                                        if (p2 == 50002)
                    dcc.CtrlInstance.setPushButtonDoubleTimer(adr, shAdr, (int)instance.PushButtonDoubleTimer);
            else
                                                                                            if (p2 == 50003)
                    dcc.CtrlInstance.setPushButtonRepeatTimer(adr, shAdr, (int)instance.PushButtonRepeatTimer);
            else
                                                                                                if (p2 == 50004)
                    dcc.CtrlInstance.setPushButtonStuckTimer(adr, shAdr, (int)instance.PushButtonStuckTimer);
            else
                                                                                                    if (p2 == 80001)
                    dcc.CtrlInstance.setGeneralReportTimer(adr, shAdr, (int)instance.GeneralReportTimer);
            else
                                                                                                        if (p2 == 80002)
                    dcc.CtrlInstance.setGeneralDeadTimer(adr, shAdr, (int)instance.GeneralDeadTimer);
            else
                                                                                                            if (p2 == 80003)
                    dcc.CtrlInstance.setGeneralHysteresis(adr, shAdr, (int)instance.GeneralHysteresis);
            else
                                                                                                                if (p2 == 80004)
                    dcc.CtrlInstance.setGeneralAlarmReportTimer(adr, shAdr, (int)instance.GeneralAlarmReportTimer);
            else
                                                                                                                    if (p2 == 80005)
                    dcc.CtrlInstance.setGeneralHysteresisMinimum(adr, shAdr, (int)instance.GeneralHysteresisMin);
            else
                                                                                                                        if (p2 == 80006)
                    dcc.CtrlInstance.setGeneralMagnitude(adr, shAdr, (int)instance.GeneralMagnitude);
            else
                                                                                                                            if (p2 == 80007)
                    dcc.CtrlInstance.setGeneralAlarmType(adr, shAdr, (int)instance.GeneralAlarmType);
            else
                                                                                                                                if (p2 == 80008)
                    dcc.CtrlInstance.setGeneralAlarm0(adr, shAdr, (int)instance.GeneralAlarm0);
            else
                                                                                                                                    if (p2 == 80009)
                    dcc.CtrlInstance.setGeneralAlarm1(adr, shAdr, (int)instance.GeneralAlarm1);
            else
                                                                                                                                        if (p2 == 80010)
                    dcc.CtrlInstance.setGeneralAlarm2(adr, shAdr, (int)instance.GeneralAlarm2);
            else
                                                                                                                                            if (p2 == 80011)
                    dcc.CtrlInstance.setGeneralAlarm3(adr, shAdr, (int)instance.GeneralAlarm3);
            else
                                                                                                                                                if (p2 == 80012)
                    dcc.CtrlInstance.setGeneralAlarm0Hysteresis(adr, shAdr, (int)instance.GeneralAlarmHysteresis0);
            else
                                                                                                                                                    if (p2 == 80013)
                    dcc.CtrlInstance.setGeneralAlarm1Hysteresis(adr, shAdr, (int)instance.GeneralAlarmHysteresis1);
            else
                                                                                                                                                        if (p2 == 80014)
                    dcc.CtrlInstance.setGeneralAlarm2Hysteresis(adr, shAdr, (int)instance.GeneralAlarmHysteresis2);
            else
                                                                                                                                                            if (p2 == 80015)
                    dcc.CtrlInstance.setGeneralAlarm3Hysteresis(adr, shAdr, (int)instance.GeneralAlarmHysteresis3);
        }

        #endregion

        /// <summary>
        /// Applies the current display language to the control's own texts under the
        /// DALI103INSTANCE key. It then refreshes the six cached strings from suplTexts.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI103INSTANCE");
            // The text sets must be translated before Str1–Str6 are read from them.
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI103INSTANCE");
            // Str1–Str6 keep the strings read here, so they change with the language only when
            // this method runs again.
            Str1 = suplTexts["msgK01"];
            Str2 = suplTexts["msgK02"];
            Str3 = suplTexts["msgK03"];
            Str4 = suplTexts["msgK04"];
            Str5 = suplTexts["msgK05"];
            Str6 = suplTexts["msgK06"];
        }

        #region TOOL ROUTINES

        /// <summary>
        /// Shared Leave handler for the occupancy, push-button, light, absolute and filter boxes. A
        /// sender that matches none of them changes nothing, and the flag is simply set and
        /// cleared.
        /// </summary>
        private void txtBox_Leave(object sender, EventArgs e)
        {
            if (actInstance == null)
                return;
            // Rewrites the left box from the stored raw value in display units. Dead timers are
            // ×50, push-button short, double and repeat timers are ×20, and the hold timer is ×10.
            // For example, a dead timer of 6 shows "300". The flag keeps the TextChanged handlers
            // from parsing this rewrite back into the instance.
            stopHandleEvents = true;
            if (sender == OCPdeadTimer)
                this.OCPdeadTimer.Text = (actInstance.OccupancyDeadTimer * 50).ToString();
            // Only the hold timer has a special case, and only for a stored 0. A stored 1 shows
            // "10".
            if (sender == OCPholdTimer)
            {
                // A stored hold timer of 0 is shown as "1", not as 0 × 10.
                if (actInstance.OccupancyHoldTimer == 0)
                    this.OCPholdTimer.Text = "1";
                else
                    this.OCPholdTimer.Text = (actInstance.OccupancyHoldTimer * 10).ToString();
            }
            // Report timers, detect range, sensitivity, light hysteresis values and the stuck
            // timer are shown unscaled.
            if (sender == OCPreportTimer)
                this.OCPreportTimer.Text = actInstance.OccupancyReportTimer.ToString();
            if (sender == OCPdetRange)
                this.OCPdetRange.Text = actInstance.OccupancyDetectRange.ToString();
            if (sender == OCPdetSensitive)
                this.OCPdetSensitive.Text = actInstance.OccupancySensitivity.ToString();

            if (sender == BTNshortTimer)
                this.BTNshortTimer.Text = (actInstance.PushButtonShortTimer * 20).ToString();
            if (sender == BTNdoubleTimer)
                this.BTNdoubleTimer.Text = (actInstance.PushButtonDoubleTimer * 20).ToString();
            if (sender == BTNrepeatTimer)
                this.BTNrepeatTimer.Text = (actInstance.PushButtonRepeatTimer * 20).ToString();
            if (sender == BTNstuckTimer)
                this.BTNstuckTimer.Text = actInstance.PushButtonStuckTimer.ToString();

            if (sender == LTHdeadtimer)
                this.LTHdeadtimer.Text = (actInstance.LightDeadTimer * 50).ToString();
            if (sender == LTHreporttimer)
                this.LTHreporttimer.Text = actInstance.LightReportTimer.ToString();
            if (sender == LTHhyteresis)
                this.LTHhyteresis.Text = actInstance.LightHysteresis.ToString();
            if (sender == LTHhytmin)
                this.LTHhytmin.Text = actInstance.LightHysteresisMin.ToString();

            if (sender == ABSdeadTimer)
                this.ABSdeadTimer.Text = (actInstance.AbsoluteDeadTimer * 50).ToString();
            if (sender == ABSreportTimer)
                this.ABSreportTimer.Text = actInstance.AbsoluteReportTimer.ToString();

            // The event filter is shown as a plain decimal number, not bit by bit.
            if (sender == genFilter)
                this.genFilter.Text = actInstance.EventFilter.ToString();
            // Cleared after the rewrite, so the next typing in any box is handled as an edit
            // again.
            stopHandleEvents = false;
        }

        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts like leaving the box, so the entry is reformatted to the stored value at
            // once.
            if (e.KeyCode == Keys.Enter)
            {
                // Marks Enter as handled by this handler before the box is reformatted.
                e.Handled = true;
                // The KeyEventArgs goes in as the EventArgs parameter. txtBox_Leave reads only the
                // sender.
                this.txtBox_Leave(sender, e);

            }
        }
        #endregion

        /// <summary>
        /// Releases the designer components container when disposing, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // On a call with disposing false, only the base class runs, and components is left
            // alone.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
