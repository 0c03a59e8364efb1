/*
 * Backs a DALI 103 input-instance editor. Button handlers and field edits change values on
 * actInstance, then either run a gateway operation inside a wait form or queue
 * BackendUpdateRoutine with a numeric attribute code. BackendUpdateRoutine walks from the instance
 * up to its device, channel and gateway, and sends the chosen attribute to the device's own
 * channel or to every channel. Each GS field handler returns early while stopHandleEvents is set,
 * and the code sets it whenever it writes control values itself. loadData, uploadData,
 * changeEnableness and cancelOccHoldTimer take a ProcessingMessage, whose Cancel flag is passed by
 * reference to the gateway reads and checked between steps.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.util;
using mivanor.jalrevo.dali;


namespace mivanor.jalrevo.configurator.daliforms.control103
{
    public partial class DALI103IstanceGroupBasic : UserControl, LanguagChangable
    {
        #region engine commands

        /// <summary>
        /// Reads the instance from its owner device's channel in three steps (base data, type data,
        /// features). All three use the same channel, chosen by actInstance.OwnerDevice.ChannelID,
        /// and each read can set pm.Cancel.
        /// </summary>
        public void loadData(ProcessingMessage pm)
        {
            // With no gateway there is nothing to read from, so the instance is left as it is and
            // no change is announced.
            if (gateway == null) { return; }
            // Clears any earlier cancel request on the shared reader so that this load is not
            // stopped at once.
            gateway.DALIQuicks.CancelReading = false;
            gateway.DALIQuicks.loadDALI103Instance(gateway.Channels[actInstance.OwnerDevice.ChannelID], actInstance, ref pm.Cancel.Value);
            // A cancel after any step skips the remaining reads and also the change notification,
            // so listeners are told only after all three reads have run.
            if (pm.Cancel.Value) { return; }
            gateway.DALIQuicks.loadDALI103InstanceTypeData(gateway.Channels[actInstance.OwnerDevice.ChannelID], actInstance, ref pm.Cancel.Value);
            if (pm.Cancel.Value) { return; }
            gateway.DALIQuicks.loadDALI103InstanceFeatures(gateway.Channels[actInstance.OwnerDevice.ChannelID], actInstance, ref pm.Cancel.Value);

            // Invoke runs the notification on the thread that owns this control, so loadData can
            // be called from a background thread while listeners still update controls safely.
            this.Invoke((new System.Action(() =>
            {
                // Announces that the input instance's attributes changed, tagged with its sequence
                // number, so views that listen through NotifierManager can refresh from the loaded
                // values.
                NotifierManager.notifyAttributeChanges(
                        this, actInstance, NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED,
                        NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED,
                        actInstance.InstanceSequence);
            })));
        }

        /// <summary>
        /// Upload runs only after the user answers Yes to two dialogs in a row. Any other answer to
        /// either dialog returns without touching the device.
        /// </summary>
        private void button4_Click(object sender, EventArgs e) {
            if (MessageBox.Show(suplTexts["msgK17"], suplTexts["msgK11"], MessageBoxButtons.YesNo) != DialogResult.Yes) { return; }
            if (MessageBox.Show(suplTexts["msgK18"], suplTexts["msgK11"], MessageBoxButtons.YesNo) != DialogResult.Yes) { return; }
            
            // uploadData runs inside a wait form that owns the ProcessingMessage, so the user can
            // cancel it while it runs.
            DaemonBackAccessManager.startProcessWaitForm(
                new ProcessingMessage.ProcessHandler(this.uploadData),
                null, actInstance, null, null);
        }

        /// <summary>
        /// Enables the instance locally, then pushes the new state to the device in a wait form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // stopHandleEvents is held while the checkbox is synced, so handlers that check it do
            // not react to this programmatic change. It is cleared before the upload starts.
            stopHandleEvents = true;
            actInstance.setEnabled(true);
            // The checkbox is read back from the model rather than set to true directly, so it
            // shows whatever state setEnabled actually stored.
            InstEnable.Checked   = actInstance.isEnabled();
            stopHandleEvents = false;
            DaemonBackAccessManager.startProcessWaitForm(
                new ProcessingMessage.ProcessHandler(this.changeEnableness),
                null, actInstance, null, null);
        }

        /// <summary>
        /// Mirror of button1_Click that disables the instance, then sends the state with
        /// changeEnableness.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            stopHandleEvents = true;
            actInstance.setEnabled(false);
            InstEnable.Checked = actInstance.isEnabled();
            stopHandleEvents = false;
            DaemonBackAccessManager.startProcessWaitForm(
                new ProcessingMessage.ProcessHandler(this.changeEnableness),
                null, actInstance, null, null);
        }

        /// <summary>
        /// Sends the instance's current enabled flag, addressed by device short address and
        /// instance sequence. It goes to the device's own channel, or to every gateway channel when
        /// doAllChnls is set.
        /// </summary>
        public void changeEnableness(ProcessingMessage pm)
        {
            if (gateway == null) { return; }

            // Address and sequence are taken once before the loop, so every channel gets the same
            // target. For example, sequence 2 at short address 5 is written as (5, 2) on each
            // channel that is selected.
            DALIAddress devAddr = actDevice.ShortAddress;
            short instSeq = (short)actInstance.InstanceSequence;
            for (int c=0; c<gateway.Channels.Length; c++) {
                // With doAllChnls false, only the channel whose index equals actDevice.ChannelID
                // is written, so exactly one channel gets the command when that index is in range.
                if (doAllChnls || (c == actDevice.ChannelID)) {
                    gateway.Channels[c].CtrlInstance.setInstanceEnableness(
                            devAddr, instSeq, actInstance.isEnabled()
                        );
                }
            }

            if (pm.Cancel.Value) { return; }
        }
        #endregion

        #region changer

        /// <summary>
        /// Ties the listener's lifetime to the control's place in the form. It registers when the
        /// control gets a parent and unregisters when the parent is cleared, so a removed control
        /// stops getting data-change events.
        /// </summary>
        private void DALI103IstanceGroupBasic_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent == null) {
                NotifierManager.removeListener(DataChangeEventHandler, 0);
            } else {
                NotifierManager.addListener(DataChangeEventHandler, 0);
            }
        }

        /// <summary>
        /// Asks the device's occupancy input to cancel its hold timer, on the owner channel or on
        /// all channels when doAllChnls is set, using the same channel selection as
        /// changeEnableness.
        /// </summary>
        public void cancelOccHoldTimer(ProcessingMessage pm)
        {
            if (gateway == null) { return; }

            DALIAddress devAddr = actDevice.ShortAddress;
            short instSeq = (short)actInstance.InstanceSequence;
            for (int c = 0; c < gateway.Channels.Length; c++) {
                if (doAllChnls || (c == actDevice.ChannelID)) {
                    gateway.Channels[c].CtrlInstance.doOccupancyCancelHoldTimer(devAddr, instSeq);
                }
            }
            if (pm.Cancel.Value) { return; }
        }

        #endregion

        //--<< text change events >>--

        private void GSMagVal_TextChanged(object sender, EventArgs e)
        {
            // Every GS handler starts with the same three guards: stopHandleEvents suppresses
            // reactions to values the code writes itself, and a null instance or sender means
            // there is nothing to update.
            if (stopHandleEvents) { return; }
            if (actInstance == null) { return; }
            if (sender == null) { return; }

            string txt = ((TextBox)sender).Text;

            int val = 0;
            // Text that does not parse as an integer (empty, partly typed, or with letters) is
            // ignored, and the stored value stays as it was until valid text arrives.
            if (!int.TryParse(txt, out val)) { return; }

            // The typed value is stored with an offset of 127. For example, "-20" becomes 107 and
            // "0" becomes 127. Values below -127 give a negative sum that wraps when cast to
            // ushort.
            actInstance.GeneralMagnitude = (ushort)(val + 127);

            // Queues the send rather than calling the device at once. The code 80006 matches the
            // case in BackendUpdateRoutine that writes GeneralMagnitude.
            DaemonBackAccessManager.addQueueControlNoRepeat(
                new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                0, actInstance, 80006, 0, 0);
        }
        /// <summary>
        /// Shared handler for the event-filter checkboxes. Each checkbox's Tag holds the bit number
        /// it controls.
        /// </summary>
        private void GSBit0_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (actInstance == null) { return; }
            // A checkbox without a Tag cannot name a bit, so it is ignored.
            if ((sender == null) || (((Control)sender).Tag == null)) { return; }

            string txt = ((Control)sender).Tag.ToString();
            uint bit = 0;
            // A Tag that is not an unsigned integer is ignored as well.
            if (!uint.TryParse(txt, out bit)) { return; }

            bool chkd = ((CheckBox)sender).Checked;

            // Checking sets the bit and unchecking clears it, and other bits are kept. For
            // example, Tag "3" checked ORs in 0x8, and unchecked ANDs with ~0x8. C# uses only the
            // low five bits of an int shift count, so Tag "33" acts like bit 1.
            if (chkd) {
                actInstance.EventFilter = actInstance.EventFilter | (uint)(1 << (int)bit);
            } else {
                actInstance.EventFilter = actInstance.EventFilter & ~(uint)(1 << (int)bit);
            }

            // The code 9001 selects the case in BackendUpdateRoutine that writes the whole filter
            // with setInstanceEventFilterLong.
            DaemonBackAccessManager.addQueueControlNoRepeat(
                new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                0, actInstance, 9001, 0, 0);
        }
        private void GSDeadTime_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (actInstance == null) { return; }
            if (sender == null) { return; }

            string txt = ((TextBox)sender).Text;

            int val = 0;
            if (!int.TryParse(txt, out val)) { return; }

            // The field takes a count of 50-unit steps, and integer division drops any remainder.
            // For example, "175" stores 3 and "49" stores 0.
            actInstance.GeneralDeadTimer = (ushort)(val / 50);

            DaemonBackAccessManager.addQueueControlNoRepeat(
                new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                0, actInstance, 80002, 0, 0);
        }
        private void GSReportTime_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (actInstance == null) { return; }
            if (sender == null) { return; }

            string txt = ((TextBox)sender).Text;

            int val = 0;
            if (!int.TryParse(txt, out val)) { return; }

            // Stored in 5-unit steps with integer division. For example, "12" stores 2 and "4"
            // stores 0.
            actInstance.GeneralReportTimer = (ushort)(val / 5);

            DaemonBackAccessManager.addQueueControlNoRepeat(
                new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                0, actInstance, 80001, 0, 0);
        }
        private void GSHysteresis_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (actInstance == null) { return; }
            if (sender == null) { return; }

            string txt = ((TextBox)sender).Text;

            int val = 0;
            if (!int.TryParse(txt, out val)) { return; }

            // Hysteresis is stored exactly as typed, with no scaling. A negative entry wraps when
            // cast to ushort.
            actInstance.GeneralHysteresis = (ushort)val;

            DaemonBackAccessManager.addQueueControlNoRepeat(
                new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                0, actInstance, 80003, 0, 0);
        }
        private void GSHysMin_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (actInstance == null) { return; }
            if (sender == null) { return; }

            string txt = ((TextBox)sender).Text;

            int val = 0;
            if (!int.TryParse(txt, out val)) { return; }

            // The hysteresis minimum is stored unscaled too, and the code 80005 selects its case
            // in BackendUpdateRoutine.
            actInstance.GeneralHysteresisMin = (ushort)val;

            DaemonBackAccessManager.addQueueControlNoRepeat(
                new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                0, actInstance, 80005, 0, 0);
        }
        private void GSAlarmReport_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (actInstance == null) { return; }
            if (sender == null) { return; }

            string txt = ((TextBox)sender).Text;

            int val = 0;
            if (!int.TryParse(txt, out val)) { return; }

            // The alarm report timer uses the same 5-unit steps as the report timer. For example,
            // "23" stores 4.
            actInstance.GeneralAlarmReportTimer = (ushort)(val / 5);

            DaemonBackAccessManager.addQueueControlNoRepeat(
                new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                0, actInstance, 80004, 0, 0);
        }
        /// <summary>
        /// Shared handler for the four alarm threshold boxes. Each box's Tag ("0" to "3") picks
        /// which GeneralAlarm field is set and which code (80008 to 80011) is queued.
        /// </summary>
        private void GSArmVale0_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (actInstance == null) { return; }
            if (sender == null) { return; }

            string txt = ((TextBox)sender).Text;
            // The box may show the value followed by the instance's short unit text. That suffix
            // and the spaces before it are removed so that only the number is parsed.
            string unit = actInstance.getGeneralMeasurementUnitInShort();
            if (txt.EndsWith(unit)) {
                txt = txt.Substring(0, txt.Length - unit.Length).Trim();
            }

            double d = 0;
            // Text that is not a number, after the unit is removed, leaves the stored alarm value
            // as it was.
            if (!double.TryParse(txt, out d)) { return; }

            if (((TextBox)sender).Tag.ToString() == "0") {
                // parseGeneralAlarmXValue turns the displayed number into the raw stored value,
                // and the result is cast to uint before it is stored.
                actInstance.GeneralAlarm0 = (uint)actInstance.parseGeneralAlarmXValue(d);

                DaemonBackAccessManager.addQueueControlNoRepeat(
                    new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                    0, actInstance, 80008, 0, 0);
            }
            if (((TextBox)sender).Tag.ToString() == "1") {
                actInstance.GeneralAlarm1 = (uint)actInstance.parseGeneralAlarmXValue(d);

                DaemonBackAccessManager.addQueueControlNoRepeat(
                    new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                    0, actInstance, 80009, 0, 0);
            }
            if (((TextBox)sender).Tag.ToString() == "2") {
                actInstance.GeneralAlarm2 = (uint)actInstance.parseGeneralAlarmXValue(d);

                DaemonBackAccessManager.addQueueControlNoRepeat(
                    new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                    0, actInstance, 80010, 0, 0);
            }
            if (((TextBox)sender).Tag.ToString() == "3") {
                actInstance.GeneralAlarm3 = (uint)actInstance.parseGeneralAlarmXValue(d);

                DaemonBackAccessManager.addQueueControlNoRepeat(
                    new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                    0, actInstance, 80011, 0, 0);
            }
        }
        /// <summary>
        /// Same shape as the threshold handler, but for alarm hysteresis. Tags "0" to "3" map to
        /// GeneralAlarmHysteresis0 to 3 and to the codes 80012 to 80015, and the value goes through
        /// parseGeneralAlarmXHysteresisValue.
        /// </summary>
        private void GSArmHys0_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (actInstance == null) { return; }
            if (sender == null) { return; }

            string txt = ((TextBox)sender).Text;
            string unit = actInstance.getGeneralMeasurementUnitInShort();
            if (txt.EndsWith(unit)) {
                txt = txt.Substring(0, txt.Length - unit.Length).Trim();
            }

            double d = 0;
            if (!double.TryParse(txt, out d)) { return; }

            if (((TextBox)sender).Tag.ToString() == "0") {
                actInstance.GeneralAlarmHysteresis0 = (uint)actInstance.parseGeneralAlarmXHysteresisValue(d);

                DaemonBackAccessManager.addQueueControlNoRepeat(
                    new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                    0, actInstance, 80012, 0, 0);
            }
            if (((TextBox)sender).Tag.ToString() == "1") {
                actInstance.GeneralAlarmHysteresis1 = (uint)actInstance.parseGeneralAlarmXHysteresisValue(d);

                DaemonBackAccessManager.addQueueControlNoRepeat(
                    new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                    0, actInstance, 80013, 0, 0);
            }
            if (((TextBox)sender).Tag.ToString() == "2") {
                actInstance.GeneralAlarmHysteresis2 = (uint)actInstance.parseGeneralAlarmXHysteresisValue(d);

                DaemonBackAccessManager.addQueueControlNoRepeat(
                    new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                    0, actInstance, 80014, 0, 0);
            }
            if (((TextBox)sender).Tag.ToString() == "3") {
                actInstance.GeneralAlarmHysteresis3 = (uint)actInstance.parseGeneralAlarmXHysteresisValue(d);

                DaemonBackAccessManager.addQueueControlNoRepeat(
                    new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                    0, actInstance, 80015, 0, 0);
            }
        }
        /// <summary>
        /// Shared handler for the alarm type radio buttons, where alarm n owns bit n of
        /// GeneralAlarmType. Tag "n" sets the bit when its button is checked. Tag "-n" sets the bit
        /// when its button is unchecked, so a pair of buttons with tags "2" and "-2" gives the same
        /// result. For example, checking "-2" clears 0x4 and checking "2" sets it.
        /// </summary>
        private void GSArmTypH0_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) { return; }
            if (actInstance == null) { return; }
            if (sender == null) { return; }

            RadioButton rd = (RadioButton)sender;

            if (rd.Tag.ToString() == "0") {
                actInstance.GeneralAlarmType = (ushort)((actInstance.GeneralAlarmType & 0xFE) | (rd.Checked ? 0x0001 : 0x0000));
            }
            if (rd.Tag.ToString() == "1") {
                actInstance.GeneralAlarmType = (ushort)((actInstance.GeneralAlarmType & 0xFD) | (rd.Checked ? 0x0002 : 0x0000));
            }
            if (rd.Tag.ToString() == "2") {
                actInstance.GeneralAlarmType = (ushort)((actInstance.GeneralAlarmType & 0xFB) | (rd.Checked ? 0x0004 : 0x0000));
            }
            if (rd.Tag.ToString() == "3") {
                actInstance.GeneralAlarmType = (ushort)((actInstance.GeneralAlarmType & 0xF7) | (rd.Checked ? 0x0008 : 0x0000));
            }
            if (rd.Tag.ToString() == "-0") {
                actInstance.GeneralAlarmType = (ushort)((actInstance.GeneralAlarmType & 0xFE) | (!rd.Checked ? 0x0001 : 0x0000));
            }
            if (rd.Tag.ToString() == "-1") {
                actInstance.GeneralAlarmType = (ushort)((actInstance.GeneralAlarmType & 0xFD) | (rd.Checked ? 0x0000 : 0x0002));
            }
            if (rd.Tag.ToString() == "-2") {
                actInstance.GeneralAlarmType = (ushort)((actInstance.GeneralAlarmType & 0xFB) | (rd.Checked ? 0x0000 : 0x0004));
            }
            if (rd.Tag.ToString() == "-3") {
                actInstance.GeneralAlarmType = (ushort)((actInstance.GeneralAlarmType & 0xF7) | (rd.Checked ? 0x0000 : 0x0008));
            }

            // Whichever button fired, the whole alarm type value is queued under 80007.
            DaemonBackAccessManager.addQueueControlNoRepeat(
                new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                0, actInstance, 80007, 0, 0);
        }

        #region events and general methods

        /// <summary>
        /// Writes the instance to its owner device's channel. Like loadData, it clears
        /// CancelReading first, and pm.Cancel is passed by reference so the wait form can stop the
        /// upload.
        /// </summary>
        public void uploadData(ProcessingMessage pm)
        {
            if (gateway == null) { return; }

            gateway.DALIQuicks.CancelReading = false;
            gateway.DALIQuicks.uploadDALI103Instance(gateway.Channels[actInstance.OwnerDevice.ChannelID], actInstance, ref pm.Cancel.Value, true);            
        }

        /// <summary>
        /// Sends one attribute of an instance to the device. p1 is the instance, p2 the attribute
        /// code, and p3 &gt; 0 means every gateway channel instead of only the device's own
        /// channel. Unknown codes fall through to default and send nothing.
        /// </summary>
        public static void BackendUpdateRoutine(Object p1, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            // Anything that is not a DALI 103 input instance is ignored, as is an instance whose
            // owner chain (device, channel, gateway) is broken at any link.
            if (p1 == null) { return; }

            if (!(p1 is DALI103InputInstance)) { return; }

            DALI103InputInstance inst = (DALI103InputInstance)p1;
            DALI103Inputs dev = inst.OwnerDevice;
            if (dev == null) { return; }
            DALIChannelControl chnl = dev.OwnerChannel;
            if (chnl == null) { return; }
            MivanorGateway gw = chnl.OwnerGateway;
            if (gw == null) { return; }

            // The address and sequence of the source instance are used on every channel, so all
            // channels address the same short address and instance number.
            DALIAddress devAddr = dev.ShortAddress;
            short instSeq = (short)inst.InstanceSequence;
            uint devChnlID = dev.ChannelID;
            bool doAllChnls = p3 > 0;

            for (int c = 0; c < gw.Channels.Length; c++) {
                if (doAllChnls || (c == devChnlID)) {
                    DALIChannelControl tchnl = gw.Channels[c];
                    // Every target channel is looked up by the same short address. Each cached
                    // device is forced to hold an instance at index 0. The cache mirror below
                    // targets the cached instance with the same sequence, or a detached one if
                    // the cache holds none.
                    DALI103Inputs tdev = ((APIDALIChannelControl)tchnl).Cache.getInputAtSameAddresss(devAddr);
                    // A cached device with no instances gets one with sequence 0, so the lookup
                    // below has a list to search.
                    if (tdev.Instances.Count <= 0) {
                        tdev.Instances.Add(new DALI103InputInstance(tdev, 0));
                    }
                    // If no cached instance has the source's sequence, a new one is created for
                    // tdev. Only the cached instances found by sequence keep the values written to
                    // tinst.
                    DALI103InputInstance tinst = tdev.Instances.FirstOrDefault(i => i.InstanceSequence == inst.InstanceSequence)
                        ?? new DALI103InputInstance(tdev, 0);

                    // Cases from 9000 to 50004 copy the value into tinst and then send it through
                    // the target channel's CtrlInstance. The number tells which setter runs.
                    switch (p2) {
                        // 9000 and 9001 both send EventFilter, through setInstanceEventFilterByte
                        // and setInstanceEventFilterLong.
                        case 9000:
                            tinst.EventFilter = inst.EventFilter;
                            tchnl.CtrlInstance.setInstanceEventFilterByte(devAddr, instSeq, inst.EventFilter);
                            break;

                        case 9001:
                            tinst.EventFilter = inst.EventFilter;
                            tchnl.CtrlInstance.setInstanceEventFilterLong(devAddr, instSeq, inst.EventFilter);
                            break;

                        // 10001 sends the enabled flag, the same call changeEnableness makes.
                        case 10001:
                            tinst.setEnabled(inst.isEnabled());
                            tchnl.CtrlInstance.setInstanceEnableness(devAddr, instSeq, inst.isEnabled());
                            break;

                        case 10002:
                            tinst.PrimaryGroup = inst.PrimaryGroup;
                            tchnl.CtrlInstance.setInstancePrimaryGroup(devAddr, instSeq, (int)inst.PrimaryGroup);
                            break;

                        case 10003:
                            tinst.Group1 = inst.Group1;
                            tchnl.CtrlInstance.setInstanceGroup1(devAddr, instSeq, (int)inst.Group1);
                            break;

                        case 10004:
                            tinst.Group2 = inst.Group2;
                            tchnl.CtrlInstance.setInstanceGroup2(devAddr, instSeq, (int)inst.Group2);
                            break;

                        case 10005:
                            tinst.EventScheme = inst.EventScheme;
                            tchnl.CtrlInstance.setInstanceEventScheme(devAddr, instSeq, (int)inst.EventScheme);
                            break;

                        case 20001:
                            tinst.OccupancyDeadTimer = inst.OccupancyDeadTimer;
                            tchnl.CtrlInstance.setOccupanyDeadTimer(devAddr, instSeq, (int)inst.OccupancyDeadTimer);
                            break;

                        case 20002:
                            tinst.OccupancyReportTimer = inst.OccupancyReportTimer;
                            tchnl.CtrlInstance.setOccupanyReportTimer(devAddr, instSeq, (int)inst.OccupancyReportTimer);
                            break;

                        case 20003:
                            tinst.OccupancyHoldTimer = inst.OccupancyHoldTimer;
                            tchnl.CtrlInstance.setOccupanyHoldTimer(devAddr, instSeq, (int)inst.OccupancyHoldTimer);
                            break;

                        case 20004:
                            tinst.OccupancyDetectRange = inst.OccupancyDetectRange;
                            tchnl.CtrlInstance.setOccupanyDetectRange(devAddr, instSeq, (int)inst.OccupancyDetectRange);
                            break;

                        case 20005:
                            tinst.OccupancySensitivity = inst.OccupancySensitivity;
                            tchnl.CtrlInstance.setOccupanySensitive(devAddr, instSeq, (int)inst.OccupancySensitivity);
                            break;

                        case 30001:
                            tinst.AbsoluteDeadTimer = inst.AbsoluteDeadTimer;
                            tchnl.CtrlInstance.setAbsoluteDeadTimer(devAddr, instSeq, (int)inst.AbsoluteDeadTimer);
                            break;

                        case 30002:
                            tinst.AbsoluteReportTimer = inst.AbsoluteReportTimer;
                            tchnl.CtrlInstance.setAbsoluteReportTimer(devAddr, instSeq, (int)inst.AbsoluteReportTimer);
                            break;

                        case 40001:
                            tinst.LightDeadTimer = inst.LightDeadTimer;
                            tchnl.CtrlInstance.setLightDeadTimer(devAddr, instSeq, (int)inst.LightDeadTimer);
                            break;

                        case 40002:
                            tinst.LightReportTimer = inst.LightReportTimer;
                            tchnl.CtrlInstance.setLightReportTimer(devAddr, instSeq, (int)inst.LightReportTimer);
                            break;

                        case 40003:
                            tinst.LightHysteresis = inst.LightHysteresis;
                            tchnl.CtrlInstance.setLightHysteresis(devAddr, instSeq, (int)inst.LightHysteresis);
                            break;

                        case 40004:
                            tinst.LightHysteresisMin = inst.LightHysteresisMin;
                            tchnl.CtrlInstance.setLightHysteresisMinimum(devAddr, instSeq, (int)inst.LightHysteresisMin);
                            break;

                        case 50001:
                            tinst.PushButtonShortTimer = inst.PushButtonShortTimer;
                            tchnl.CtrlInstance.setPushButtonShortTimer(devAddr, instSeq, (int)inst.PushButtonShortTimer);
                            break;

                        case 50002:
                            tinst.PushButtonDoubleTimer = inst.PushButtonDoubleTimer;
                            tchnl.CtrlInstance.setPushButtonDoubleTimer(devAddr, instSeq, (int)inst.PushButtonDoubleTimer);
                            break;

                        case 50003:
                            tinst.PushButtonRepeatTimer = inst.PushButtonRepeatTimer;
                            tchnl.CtrlInstance.setPushButtonRepeatTimer(devAddr, instSeq, (int)inst.PushButtonRepeatTimer);
                            break;

                        case 50004:
                            tinst.PushButtonStuckTimer = inst.PushButtonStuckTimer;
                            tchnl.CtrlInstance.setPushButtonStuckTimer(devAddr, instSeq, (int)inst.PushButtonStuckTimer);
                            break;

                        // Cases from 80001 to 80015 hold the general settings queued by the GS
                        // handlers. Each passes its stored field, cast to int, to a matching
                        // setter.
                        case 80001:
                            chnl.CtrlInstance.setGeneralReportTimer(devAddr, instSeq, (int)inst.GeneralReportTimer);
                            break;

                        case 80002:
                            chnl.CtrlInstance.setGeneralDeadTimer(devAddr, instSeq, (int)inst.GeneralDeadTimer);
                            break;

                        case 80003:
                            chnl.CtrlInstance.setGeneralHysteresis(devAddr, instSeq, (int)inst.GeneralHysteresis);
                            break;

                        case 80004:
                            chnl.CtrlInstance.setGeneralAlarmReportTimer(devAddr, instSeq, (int)inst.GeneralAlarmReportTimer);
                            break;

                        case 80005:
                            chnl.CtrlInstance.setGeneralHysteresisMinimum(devAddr, instSeq, (int)inst.GeneralHysteresisMin);
                            break;

                        case 80006:
                            chnl.CtrlInstance.setGeneralMagnitude(devAddr, instSeq, (int)inst.GeneralMagnitude);
                            break;

                        case 80007:
                            chnl.CtrlInstance.setGeneralAlarmType(devAddr, instSeq, (int)inst.GeneralAlarmType);
                            break;

                        case 80008:
                            chnl.CtrlInstance.setGeneralAlarm0(devAddr, instSeq, (int)inst.GeneralAlarm0);
                            break;

                        case 80009:
                            chnl.CtrlInstance.setGeneralAlarm1(devAddr, instSeq, (int)inst.GeneralAlarm1);
                            break;

                        case 80010:
                            chnl.CtrlInstance.setGeneralAlarm2(devAddr, instSeq, (int)inst.GeneralAlarm2);
                            break;

                        case 80011:
                            chnl.CtrlInstance.setGeneralAlarm3(devAddr, instSeq, (int)inst.GeneralAlarm3);
                            break;

                        case 80012:
                            chnl.CtrlInstance.setGeneralAlarm0Hysteresis(devAddr, instSeq, (int)inst.GeneralAlarmHysteresis0);
                            break;

                        case 80013:
                            chnl.CtrlInstance.setGeneralAlarm1Hysteresis(devAddr, instSeq, (int)inst.GeneralAlarmHysteresis1);
                            break;

                        case 80014:
                            chnl.CtrlInstance.setGeneralAlarm2Hysteresis(devAddr, instSeq, (int)inst.GeneralAlarmHysteresis2);
                            break;

                        case 80015:
                            chnl.CtrlInstance.setGeneralAlarm3Hysteresis(devAddr, instSeq, (int)inst.GeneralAlarmHysteresis3);
                            break;

                        default:
                            break;
                    }                    
                } // if (doAllChnls || (c == devChnlID))
            } // for (int c = 0; c < gw.Channels.Length; c++)
        }

        /// <summary>
        /// Reapplies translated texts. Controls get their text by name first, then suplTexts is
        /// filled for the same key, and only after that are the Str fields copied from it.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI103INSTANCE");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI103INSTANCE");
            // Str1 to Str6 take msgK01 to msgK06 and Str7 to Str10 take msgK12 to msgK15, so these
            // fields hold the current language only after roundDisplayTextOfSets has run.
            Str1 = suplTexts["msgK01"];
            Str2 = suplTexts["msgK02"];
            Str3 = suplTexts["msgK03"];
            Str4 = suplTexts["msgK04"];
            Str5 = suplTexts["msgK05"];
            Str6 = suplTexts["msgK06"];
            Str7 = suplTexts["msgK12"];
            Str8 = suplTexts["msgK13"];
            Str9 = suplTexts["msgK14"];
            Str10 = suplTexts["msgK15"];
        }

        #endregion

        //--< event handling >>--

        private void txtBox_Leave(object sender, EventArgs e)
        {
            // Shared leave handler that rewrites the box just left from the stored value, scaled
            // back to display units, so the box shows what was actually kept after the integer
            // division on input.
            if ((actDevice == null) || (actInstance == null)) { return; }
            // Set while texts are rewritten, so handlers that check stopHandleEvents do not parse
            // the reformatted text and queue the same value again.
            stopHandleEvents = true;

            if (sender == OCPdeadTimer)
            {
                // The dead timer is shown as steps times 50. For example, a stored 4 shows "200".
                OCPdeadTimer.Text = (actInstance.OccupancyDeadTimer * 50).ToString();
            }
            if (sender == OCPholdTimer)
            {
                // A stored hold timer of 0 is shown as "1" rather than "0". Other values are shown
                // as steps times 10, so 6 shows "60".
                if (actInstance.OccupancyHoldTimer == 0)
                {
                    OCPholdTimer.Text = "1";
                }
                else
                {
                    OCPholdTimer.Text = (actInstance.OccupancyHoldTimer * 10).ToString();
                }
            }
            if (sender == OCPreportTimer)
            {
                OCPreportTimer.Text = actInstance.OccupancyReportTimer.ToString();
            }
            if (sender == OCPdetRange)
            {
                OCPdetRange.Text = actInstance.OccupancyDetectRange.ToString();
            }
            if (sender == OCPdetSensitive)
            {
                OCPdetSensitive.Text = actInstance.OccupancySensitivity.ToString();
            }

            if (sender == BTNshortTimer)
            {
                // Push-button timers are shown as steps times 20. For example, a stored 25 shows
                // "500".
                BTNshortTimer.Text = (actInstance.PushButtonShortTimer * 20).ToString();
            }
            if (sender == BTNdoubleTimer)
            {
                BTNdoubleTimer.Text = (actInstance.PushButtonDoubleTimer * 20).ToString();
            }
            if (sender == BTNrepeatTimer)
            {
                BTNrepeatTimer.Text = (actInstance.PushButtonRepeatTimer * 20).ToString();
            }
            if (sender == BTNstuckTimer)
            {
                // The stuck timer is shown unscaled, unlike the other three push-button timers.
                BTNstuckTimer.Text = actInstance.PushButtonStuckTimer.ToString();
            }

            if (sender == LTHdeadtimer)
            {
                // The light and absolute dead timers use the same times 50 display as the
                // occupancy dead timer. Their report timers and the hysteresis values are shown
                // unscaled.
                LTHdeadtimer.Text = (actInstance.LightDeadTimer * 50).ToString();
            }
            if (sender == LTHreporttimer)
            {
                LTHreporttimer.Text = actInstance.LightReportTimer.ToString();
            }
            if (sender == LTHhyteresis)
            {
                LTHhyteresis.Text = actInstance.LightHysteresis.ToString();
            }
            if (sender == LTHhytmin)
            {
                LTHhytmin.Text = actInstance.LightHysteresisMin.ToString();
            }

            if (sender == ABSdeadTimer)
            {
                ABSdeadTimer.Text = (actInstance.AbsoluteDeadTimer * 50).ToString();
            }
            if (sender == ABSreportTimer)
            {
                ABSreportTimer.Text = actInstance.AbsoluteReportTimer.ToString();
            }
            if (sender == genFilter)
            {
                // The event filter is shown as its plain decimal value.
                genFilter.Text = actInstance.EventFilter.ToString();
            }

            // Cleared at the end, so edits the user makes later are handled again.
            stopHandleEvents = false;
        }

        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reformats the box the same way as leaving it. Handled is set first so the key
            // is marked as dealt with.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                this.txtBox_Leave(sender, e);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here, and only on an explicit
            // dispose (disposing true), before the base class cleanup.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
