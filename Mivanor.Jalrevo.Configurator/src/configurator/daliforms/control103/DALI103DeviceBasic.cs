/*
 * Shows one input device's cached attributes in a panel of group boxes and writes the user's edits
 * back to the device. setAccessDevice binds the gateway and device and resolves the channel, then
 * updateDALIText copies the device fields into the controls while stopHandleEvents keeps the
 * change handlers quiet. A single edit first changes the cached device, then queues
 * BackendUpdateRoutine with a FUNCTION_* code, and that routine reads the value back from the
 * device when it runs. Buttons start reads and uploads through startProcessWaitForm: the read
 * paths pass updateDALIText as the second argument, and the uploads pass null. Layout goes through
 * a GroupBoxReorder that switches between a five-box set and a seven-box set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.configurator.daliforms;
using mivanor.jalrevo.dali.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.configurator.daliforms.control103;
using mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst;
using mivanor.jalrevo.configurator.daliforms.control103.subform;

namespace mivanor.jalrevo.configurator.daliforms.control103 {
    /// <summary>
    /// Settings panel for one input device. It shows cached values from actDevice, sends
    /// single-setting changes through BackendUpdateRoutine, and runs bulk reads and uploads in a
    /// wait form.
    /// </summary>
    public class DALI103DeviceBasic : UserControl, LanguagChangable {
        /// <summary>
        /// Codes passed as p2 to BackendUpdateRoutine to pick the setting it writes. 1 sends the
        /// power-cycle notification switch, chosen from PowerNotificationOn.
        /// </summary>
        private const int FUNCTION_PWON = 1;
        /// <summary>
        /// Picks a quiescent (mute) start or stop, chosen from Status.QuiescentModeOn.
        /// </summary>
        private const int FUNCTION_QMTON = 2;
        /// <summary>
        /// Picks enabling or disabling the application controller, chosen from
        /// Status.ApplicationActive.
        /// </summary>
        private const int FUNCTION_APPON = 3;
        /// <summary>
        /// Picks the operation-mode write, which takes its value from OperationMode.
        /// </summary>
        private const int FUNCTION_OPMODE = 4;
        /// <summary>
        /// Group codes: 100 writes the whole membership, and 101 + n sets or clears group n alone,
        /// so 101..132 covers groups 0..31. These must not overlap codes 1..4.
        /// </summary>
        private const int FUNCTION_GROUPSSET = 100;
        private const int FUNCTION_GROUPSET = 101;

        /// <summary>
        /// The five standard boxes in layout order, used when the device lacks feature 32.
        /// </summary>
        private GroupBox[] groupBoxs;
        private GroupBox[] groupBoxs2;
        /// <summary>
        /// Places the group boxes inside panel1. updateDALIText gives it the set of boxes that
        /// matches the bound device each time it refreshes.
        /// </summary>
        private GroupBoxReorder gboxReoder;

        //user instance
        private MivanorGateway gateway;
        /// <summary>
        /// Channel used by the read, upload, mute and app-controller routines. It is null when the
        /// device's ChannelID is not an index into gateway.Channels. BackendUpdateRoutine does not
        /// use it and goes through the device's OwnerChannel.
        /// </summary>
        private DALIChannelControl tpChnl;

        //db instance
        private DALI103Inputs actDevice = new DALI103Inputs((DALIChannelControl)null);
        /// <summary>
        /// The 32 group checkboxes, indexed by group number.
        /// </summary>
        private AGCheckBox[] InpGroups;
        /// <summary>
        /// Set while the panel writes values into its own controls, or while a button ticks a
        /// checkbox. The change handlers then ignore those changes instead of queuing device
        /// writes.
        /// </summary>
        private bool stopHandleEvents;

        /// <summary>
        /// English defaults. changeLanguageTextAtPost replaces them by key. %1%, %2% and %3% are
        /// placeholders filled in by the reading routines.
        /// </summary>
        private Dictionary<String, String> suplTexts = new Dictionary<string, string>{
			{ "msgK01", "Are you sure to upload this controller's attributes? Select Yes to continue." },
			{ "msgK02", "Upload attributes" },
			{ "msgK03", "Are you sure to upload this controller's attributes and instances? Select Yes to continue." },
			{ "msgK04", "Upload attributes and instances" },
			{ "msgK05", "Are you sure to upload this controller's all parameters? Select Yes to continue." },
			{ "msgK06", "Upload all parameters" },
			{ "msgK09", "Read Input Device #%1%, Instance: #%2%/%3%" },
            { "msgK10", "Input Device #%1%, Load Banks: #%2%/%3%" },
        };

        /// <summary>
        /// Builds the controls, applies the display texts, wires each group checkbox to
        /// groups_CheckedChanged and shows the basic five boxes. No device is bound yet, so the
        /// fields keep their designer values until setAccessDevice is called.
        /// </summary>
        public DALI103DeviceBasic() {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            // Runs after InitializeComponent, so the named controls already exist when the texts
            // are looked up by name.
            changeLanguageTextAtPost();
            // Array position must equal the group number, because Groups[i] is shown on
            // InpGroups[i].
            InpGroups = new AGCheckBox[] { dlGP0, dlGP1, dlGP2, dlGP3, dlGP4, dlGP5, dlGP6, dlGP7, dlGP8, dlGP9
                , dlGP10, dlGP11, dlGP12, dlGP13, dlGP14, dlGP15, dlGP16, dlGP17, dlGP18, dlGP19
                , dlGP20, dlGP21, dlGP22, dlGP23, dlGP24, dlGP25, dlGP26, dlGP27, dlGP28, dlGP29
                , dlGP30, dlGP31, };
            // All 32 boxes share one handler, which tells them apart by their Tag and not by their
            // place in this array.
            foreach (AGCheckBox _chkbx in InpGroups) {
                _chkbx.CheckedChanged += groups_CheckedChanged;
            }
            groupBoxs = new GroupBox[] { gbp2_1, gbp2_2, gbp2_3, gbp2_4, gbp2_5 };
            // Same boxes as groupBoxs plus the two feedback boxes, used only for feature 32.
            groupBoxs2 = new GroupBox[] { gbp2_1, gbp2_2, gbp2_3, gbp2_4, gbp2_5, gbp2_6b, gbp2_6a };
            // Starts with an empty set of boxes, and the basic five are applied right after.
            gboxReoder = new GroupBoxReorder(new System.Windows.Forms.GroupBox[0], panel1, components, devChnl, 1);
            gboxReoder.changeGroupBox(groupBoxs);
        }

        //this method will let this control be able to access the gateway and the db instance
        public void setAccessDevice(MivanorGateway daligateway, DALI103Inputs acdev) {
            // Each call replaces both references, resolves the channel again and refreshes every
            // field, so the same panel can be pointed at another device.
            gateway = daligateway;
            actDevice = acdev;
            // tpChnl is set only when ChannelID is a valid index into gateway.Channels. Otherwise
            // it is null.
            if (gateway != null && actDevice != null && gateway.Channels != null && gateway.Channels.Length > actDevice.ChannelID && actDevice.ChannelID >= 0) {
                // ChannelID 0 maps to Channels[0], the same index that updateDALIText shows as the
                // letter A.
                tpChnl = gateway.Channels[(int)actDevice.ChannelID];
            }
            else {
                tpChnl = null;
            }
            // The feedback controls are bound only for devices that have feature 32.
            if (actDevice != null && actDevice.hasFeature(32)) {
                ignoreFeedbackCtrla.setAccessDevice(daligateway, acdev);
                ignoreFeedbackCtrlb.setAccessDevice(daligateway, acdev);
            }
            // The refresh runs here, so a caller that binds a device needs no separate
            // updateDALIText call.
            updateDALIText();
        }

        //this method will update the control data(also values) to be the same as the db instance values
        public void updateDALIText() {
            // Filling the controls below raises their CheckedChanged and TextChanged handlers. The
            // flag makes those handlers return, so a refresh never queues writes back to the
            // device. The finally block clears it even after the early return.
            stopHandleEvents = true;
            try {
                if (actDevice == null) {
                    // With no device, every group box is taken out of the layout, and the fields
                    // keep whatever they last showed.
                    gboxReoder.changeGroupBox(new GroupBox[0]);
                    return;
                }
                else {
                    // Layout is suspended while the fields are filled and the box set changes,
                    // then resumed once at the end.
                    SuspendLayout();

                    DALI103Inputs selDevice = actDevice;
                    // The channel is shown as a letter counted from 'A', then the short address.
                    // For example, ChannelID 2 and address 17 show "C.17".
                    devChnl.Text = ((char)('A' + selDevice.ChannelID)) + "." + selDevice.ShortAddress.Address;
                    devVersion.Text = selDevice.Version;
                    // Shown as plain text. DevOpMode_TextChanged parses it back as a short when
                    // the user edits it.
                    DevOpMode.Text = selDevice.OperationMode.ToString();
                    devName.Text = selDevice.DisplayName;
                    // Only the count is shown. The instances themselves are read and sent by the
                    // load and upload routines.
                    devNoInst.Text = selDevice.Instances.Count.ToString();

                    // The capability and status boxes mirror the cached flags. Only dCapPwrNotice,
                    // dlsAppOn and dlsQuiescent are editable, and only those three have change
                    // handlers.
                    dCapApp.Checked = selDevice.Capability.HasApplicationController;
                    dCapInput.Checked = selDevice.Capability.HasInputUnits;
                    dCapAlwayson.Checked = selDevice.Capability.ApplicationControllerAlwaysOn;
                    dCapPwrNotice.Checked = selDevice.PowerNotificationOn;

                    dlsAppError.Checked = selDevice.Status.ApplicationControlError;
                    dlsAppOn.Checked = selDevice.Status.ApplicationActive;
                    dlsDevError.Checked = selDevice.Status.InputDeviceError;
                    dlsNoAddr.Checked = selDevice.Status.NoShortAddr;
                    dlsQuiescent.Checked = selDevice.Status.QuiescentModeOn;
                    dlsRepowered.Checked = selDevice.Status.PowerCycleSeen;
                    dlsResetting.Checked = selDevice.Status.Resetting;
                    dlSTDuplicated.Checked = selDevice.Status.ReplyCorrupted;
                    dlSTNoDevice.Checked = selDevice.Status.NoReply;
                    // Ticked when FM105Version is greater than zero.
                    dlsSup105.Checked = selDevice.FM105Version > 0;

                    // Assumes Groups has no more entries than InpGroups (32), because entry i
                    // drives checkbox i.
                    for (int i = 0; i < selDevice.Groups.Length; i++) {
                        InpGroups[i].Checked = selDevice.Groups[i];
                    }

                    // The feature list is rebuilt on every refresh, one row per feature. The first
                    // column holds the display name and the second holds the feature value as
                    // text, under the Version header.
                    devFea.Items.Clear();
                    for (int i = 0; i < actDevice.Features.Length; i++) {
                        devFea.Items.Add(DALITypeTexts.getFeatureDisplayName(actDevice.Features[i])).SubItems.Add(actDevice.Features[i].ToString());
                    }
                    // Feature 32 switches to the layout that also holds the two feedback boxes,
                    // gbp2_6b and gbp2_6a. It also rebinds and refreshes their controls.
                    if (actDevice.hasFeature(32)) {
                        gboxReoder.changeGroupBox(groupBoxs2);
                        ignoreFeedbackCtrla.setAccessDevice(gateway, actDevice);
                        ignoreFeedbackCtrla.updateFeedbackDisplayData();
                        ignoreFeedbackCtrlb.setAccessDevice(gateway, actDevice);
                        ignoreFeedbackCtrlb.updateFeedbackDisplayData();
                    }
                    else {
                        // Without feature 32 the feedback boxes stay out of the layout, and their
                        // controls are not rebound.
                        gboxReoder.changeGroupBox(groupBoxs);
                    }
                    ResumeLayout();
                }
            }
            finally {
                stopHandleEvents = false;
            }
        }

        /// <summary>
        /// Renames the cached device only and queues nothing for the device. The change is
        /// announced through NotifierManager with the input-name event.
        /// </summary>
        void devName_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            actDevice.DisplayName = devName.Text;
            NotifierManager.notifyAttributeChanges(this, actDevice, NotifierManager.EVENT_P1_DALI_INPUT_CHANGED
                            , NotifierManager.EVENT_P2_DALI_INPUT_NAME_CHANGED);
        }

        void button1_Click(object sender, EventArgs e) {
            // Same sequence as button7_Click: loadAllData in the wait form, with updateDALIText as
            // the second argument.
            DaemonBackAccessManager.startProcessWaitForm(loadAllData, updateDALIText, actDevice);
        }

        /// <summary>
        /// Upload button. After a Yes, it sends the device attributes through uploadMostData.
        /// </summary>
        void button2_Click(object sender, EventArgs e) {
            // Device writes need an explicit Yes. Any other answer leaves the device untouched.
            if (MessageBox.Show(suplTexts["msgK01"], suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }
            // null is passed where the read buttons pass updateDALIText.
            DaemonBackAccessManager.startProcessWaitForm(uploadMostData, null, actDevice);
        }

        /// <summary>
        /// Power Notification checkbox. Stores the new flag in the cached device, then queues the
        /// write under FUNCTION_PWON.
        /// </summary>
        void dCapPwrNotice_CheckedChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            actDevice.PowerNotificationOn = ((CheckBox)sender).Checked;

            // Writes are queued in the background with the FUNCTION code as p2, rather than sent
            // from the UI thread.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, FUNCTION_PWON);
        }

        /// <summary>
        /// Download button. Reads the device's main data without instances or load banks, then
        /// refreshes the panel.
        /// </summary>
        void button12_Click(object sender, EventArgs e) {
            DaemonBackAccessManager.startProcessWaitForm(loadData, updateDALIText, actDevice);
        }

        /// <summary>
        /// Reads the main device data the same way loadData does and sends the same one-status
        /// notification.
        /// </summary>
        public void loadPartialData(ProcessingMessage pm) {
            if (gateway == null) {
                return;
            }
            // Clears any earlier cancel request so that this read can run.
            gateway.DALIQuicks.CancelReading = false;
            // Passing pm.Cancel.Value by ref lets the read see a cancel set on pm and also set one
            // itself.
            gateway.DALIQuicks.loadDALI103MostData(tpChnl, actDevice, ref pm.Cancel.Value);

            // Invoke moves the change notification onto the UI thread.
            Invoke(new Action(() => {
                NotifierManager.notifyAttributeChanges(this, actDevice, NotifierManager.EVENT_P1_DALI_INPUT_CHANGED
                    , NotifierManager.EVENT_P2_DALI_INPUT_ONE_STATUS_CHANGED, actDevice.ShortAddress.Address);
            }));
        }

        /// <summary>
        /// Background step for the Download button. It returns without reading when no gateway is
        /// bound.
        /// </summary>
        public void loadData(ProcessingMessage pm) {
            if (gateway == null) {
                return;
            }
            gateway.DALIQuicks.CancelReading = false;
            gateway.DALIQuicks.loadDALI103MostData(tpChnl, actDevice, ref pm.Cancel.Value);

            // The notification is sent even when the read was cancelled.
            Invoke(new Action(() => {
                NotifierManager.notifyAttributeChanges(this, actDevice, NotifierManager.EVENT_P1_DALI_INPUT_CHANGED
                    , NotifierManager.EVENT_P2_DALI_INPUT_ONE_STATUS_CHANGED, actDevice.ShortAddress.Address);
            }));
        }

        /// <summary>
        /// App. Control On checkbox. Changes Status.ApplicationActive and queues the enable or
        /// disable under FUNCTION_APPON.
        /// </summary>
        void dlsAppMode_CheckedChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            actDevice.Status.ApplicationActive = ((CheckBox)sender).Checked;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, FUNCTION_APPON);
        }

        /// <summary>
        /// Quiescent/Mute On checkbox. Changes Status.QuiescentModeOn and queues the start or stop
        /// under FUNCTION_QMTON.
        /// </summary>
        void dlsQuiescent_CheckedChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            actDevice.Status.QuiescentModeOn = ((CheckBox)sender).Checked;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, FUNCTION_QMTON);
        }

        /// <summary>
        /// Fires on every keystroke. While typing 12, "1" parses and then "12" parses, and each one
        /// updates OperationMode and asks for a queued mode write.
        /// </summary>
        void DevOpMode_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            // Text that does not parse is ignored, so OperationMode keeps its value and nothing is
            // queued for writing.
            short _mode;
            if (!short.TryParse(((TextBox)sender).Text, out _mode)) {
                return;
            }
            actDevice.OperationMode = _mode;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, FUNCTION_OPMODE);
        }

        /// <summary>
        /// Mute On button. Sets the cached quiescent flag to true and ticks the checkbox before the
        /// command is sent.
        /// </summary>
        void button3_Click(object sender, EventArgs e) {
            // The flag stops dlsQuiescent_CheckedChanged from queuing its own write when the box
            // is ticked below. The command goes out only through muteOnOff.
            stopHandleEvents = true;
            actDevice.Status.QuiescentModeOn = true;
            dlsQuiescent.Checked = actDevice.Status.QuiescentModeOn;
            DaemonBackAccessManager.startProcessWaitForm(muteOnOff, null, actDevice);
            stopHandleEvents = false;
        }

        /// <summary>
        /// Sends whichever mute state the button handler stored in Status.QuiescentModeOn, through
        /// this control's channel.
        /// </summary>
        public void muteOnOff(ProcessingMessage pm) {
            if (gateway == null) {
                return;
            }
            gateway.DALIQuicks.CancelReading = false;
            if (actDevice.Status.QuiescentModeOn == true) {
                tpChnl.CtrlInput.startQuiescent(actDevice.ShortAddress);
            }
            else {
                tpChnl.CtrlInput.stopQuiescent(actDevice.ShortAddress);
            }
        }

        /// <summary>
        /// Mute Off button. Works like button3_Click with the flag set to false, so muteOnOff sends
        /// stopQuiescent.
        /// </summary>
        void button4_Click(object sender, EventArgs e) {
            stopHandleEvents = true;
            actDevice.Status.QuiescentModeOn = false;
            dlsQuiescent.Checked = actDevice.Status.QuiescentModeOn;
            DaemonBackAccessManager.startProcessWaitForm(muteOnOff, null, actDevice);
            stopHandleEvents = false;
        }

        /// <summary>
        /// App. Ctrl. On button. Sets ApplicationActive to true and runs appOnOff, which enables
        /// the application controller.
        /// </summary>
        void button5_Click(object sender, EventArgs e) {
            stopHandleEvents = true;
            actDevice.Status.ApplicationActive = true;
            dlsAppOn.Checked = actDevice.Status.ApplicationActive;
            DaemonBackAccessManager.startProcessWaitForm(appOnOff, null, actDevice);
            stopHandleEvents = false;
        }

        /// <summary>
        /// Sends whichever state the button handler stored in Status.ApplicationActive, through
        /// this control's channel.
        /// </summary>
        public void appOnOff(ProcessingMessage pm) {
            if (gateway == null) {
                return;
            }
            gateway.DALIQuicks.CancelReading = false;
            if (actDevice.Status.ApplicationActive == true) {
                tpChnl.CtrlInput.enableAppController(actDevice.ShortAddress);
            }
            else {
                tpChnl.CtrlInput.disableAppController(actDevice.ShortAddress);
            }
        }

        /// <summary>
        /// App. Ctrl. Off button. Sets ApplicationActive to false, so appOnOff disables the
        /// application controller.
        /// </summary>
        void button6_Click(object sender, EventArgs e) {
            stopHandleEvents = true;
            actDevice.Status.ApplicationActive = false;
            dlsAppOn.Checked = actDevice.Status.ApplicationActive;
            DaemonBackAccessManager.startProcessWaitForm(appOnOff, null, actDevice);
            stopHandleEvents = false;
        }

        /// <summary>
        /// Handler shared by all 32 group checkboxes. It updates one entry of Groups and queues a
        /// write for that one group.
        /// </summary>
        void groups_CheckedChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            int grp = 0;
            // The Tag holds the group number as text, as set in setupGroupCheckBox. A checkbox
            // whose tag is not a number is ignored.
            if (!int.TryParse(((Control)sender).Tag.ToString(), out grp)) {
                return;
            }
            // The range check keeps the index inside Groups even if the device reports fewer than
            // 32 groups.
            if (grp >= 0 && grp < actDevice.Groups.Length) {
                actDevice.Groups[grp] = ((CheckBox)sender).Checked;
                // Each group gets its own code, so the routine knows which single bit to change
                // instead of rewriting all 32.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, FUNCTION_GROUPSET + grp);
            }
        }

        /// <summary>
        /// Queued worker that writes one setting of the device passed in p1, with p2 as the
        /// FUNCTION_* code. It is static and goes through the device's OwnerChannel, so it does not
        /// touch this control's fields. It does nothing on a null or wrong-typed p1, on a device
        /// with no channel, or on an unknown code.
        /// </summary>
        public static void BackendUpdateRoutine(Object p1, int p2 = 0, int p3 = 0, int p4 = 0) {
            // p1 arrives untyped from the queue, so the null and type checks come before any use.
            if (p1 == null) {
                return;
            }
            if (!(p1 is DALI103Inputs)) {
                return;
            }
            DALI103Inputs _device = (DALI103Inputs)p1;
            DALIChannelControl _ch = _device.OwnerChannel;
            if (_ch == null) {
                return;
            }
            DALIAddress _addr = _device.ShortAddress;

            // Each branch reads the cached device when the routine runs, so the write carries the
            // value stored at that moment, not the value at queue time.
            if (p2 == FUNCTION_PWON) {
                if (_device.PowerNotificationOn == true) {
                    _ch.CtrlInput.enablePowerCycleNotifier(_addr);
                }
                else {
                    _ch.CtrlInput.disablePowerCycleNotifier(_addr);
                }
            }
            else if (p2 == FUNCTION_QMTON) {
                if (_device.Status.QuiescentModeOn == true) {
                    _ch.CtrlInput.startQuiescent(_addr);
                }
                else {
                    _ch.CtrlInput.stopQuiescent(_addr);
                }
            }
            else if (p2 == FUNCTION_APPON) {
                if (_device.Status.ApplicationActive == true) {
                    _ch.CtrlInput.enableAppController(_addr);
                }
                else {
                    _ch.CtrlInput.disableAppController(_addr);
                }
            }
            else if (p2 == FUNCTION_OPMODE) {
                _ch.CtrlInput.setDeviceOperationMode(_addr, _device.OperationMode);
            }
            else if (p2 == FUNCTION_GROUPSSET) {
                // Writes the whole Groups array in one call.
                _ch.CtrlInput.setGroups(_addr, _device.Groups);
            }
            else if (p2 >= FUNCTION_GROUPSET && p2 <= FUNCTION_GROUPSET+31) {
                // For code 106, index 106 - 101 = 5 reads Groups[5], and the mask 1 << 5 = 32 goes
                // to addToGroups or removeFromGroups.
                bool _value = _device.Groups[p2-101];
                // Group 31 gives 1 << 31, which as a signed int is int.MinValue, so the mask has
                // only the top bit set.
                int _bit = (1<<(p2-101));
                if(_value) {
                    _ch.CtrlInput.addToGroups(_addr, _bit);
                }
                else {
                    _ch.CtrlInput.removeFromGroups(_addr, _bit);
                }
            }
        }

        /// <summary>
        /// Download+Memory button. Reads main data, instances and load banks, then refreshes the
        /// panel.
        /// </summary>
        void button7_Click(object sender, EventArgs e) {
            DaemonBackAccessManager.startProcessWaitForm(loadAllData, updateDALIText, actDevice);
        }

        /// <summary>
        /// Three-stage read. The instance and bank stages also get pm and the msgK09 or msgK10
        /// progress text, whose %n% placeholders they fill.
        /// </summary>
        public void loadAllData(ProcessingMessage pm) {
            if (gateway == null) {
                return;
            }
            gateway.DALIQuicks.CancelReading = false;
            gateway.DALIQuicks.loadDALI103MostData(tpChnl, actDevice, ref pm.Cancel.Value);
            // Each later stage runs only if the one before it was not cancelled. The notification
            // below is sent either way.
            if (!pm.Cancel.Value) {
                gateway.DALIQuicks.loadDALI103Instances(tpChnl, actDevice, pm, ref pm.Cancel.Value, suplTexts["msgK09"]);
            }
            if (!pm.Cancel.Value) {
                gateway.DALIQuicks.loadAllDALI103Banks(tpChnl, actDevice, pm, ref pm.Cancel.Value, suplTexts["msgK10"]);
            }
            // The event sent here is MULTIDATA, while the shorter reads send ONE_STATUS.
            Invoke(new Action(() => {
                NotifierManager.notifyAttributeChanges(this, actDevice
                    , NotifierManager.EVENT_P1_DALI_INPUT_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_MULTIDATA_CHANGED, actDevice.ShortAddress.Address);
            }));
        }

        /// <summary>
        /// Background step for the Upload button. It sends the device attributes only, without
        /// instances.
        /// </summary>
        public void uploadMostData(ProcessingMessage pm) {
            if (gateway == null) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            DALIAddress _sht = actDevice.ShortAddress;
            // Mute is re-sent only when the cached flag is on. The upload never stops mute.
            if (actDevice.Status.QuiescentModeOn == true) {
                tpChnl.CtrlInput.startQuiescent(_sht);
            }
            gateway.DALIQuicks.CancelReading = false;
            gateway.DALIQuicks.uploadDALI103Device(tpChnl, actDevice, ref pm.Cancel.Value, false);

        }

        /// <summary>
        /// Upload+Instances button. Asks with msgK03 and msgK04 before sending the device and all
        /// its instances.
        /// </summary>
        void button8_Click(object sender, EventArgs e) {
            if (MessageBox.Show(suplTexts["msgK03"], suplTexts["msgK04"], MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }
            DaemonBackAccessManager.startProcessWaitForm(uploadAllData, null, actDevice);
        }

        /// <summary>
        /// Starts like uploadMostData, including the conditional mute, then sends each instance in
        /// list order.
        /// </summary>
        public void uploadAllData(ProcessingMessage pm) {
            if (gateway == null) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            DALIAddress _sht = actDevice.ShortAddress;
            if (actDevice.Status.QuiescentModeOn == true) {
                tpChnl.CtrlInput.startQuiescent(_sht);
            }

            gateway.DALIQuicks.CancelReading = false;
            gateway.DALIQuicks.uploadDALI103Device(tpChnl, actDevice, ref pm.Cancel.Value, false);
            // A cancel during the device upload skips all instances.
            if (pm.Cancel.Value) {
                return;
            }

            // Instances are sent one by one. CancelReading is cleared before each one, and a
            // cancel skips every instance that follows.
            for (int i = 0; i < actDevice.Instances.Count; i++) {
                gateway.DALIQuicks.CancelReading = false;
                gateway.DALIQuicks.uploadDALI103Instance(tpChnl, actDevice.Instances[i], ref pm.Cancel.Value, false);
                if (pm.Cancel.Value) {
                    return;
                }
            }
        }

        /// <summary>
        /// Download+Instances button. Reads main data and instances, without load banks, then
        /// refreshes the panel.
        /// </summary>
        void button9_Click(object sender, EventArgs e) {
            DaemonBackAccessManager.startProcessWaitForm(loadInstanceData, updateDALIText, actDevice);
        }

        /// <summary>
        /// Two-stage form of loadAllData without the bank read. It sends the ONE_STATUS event, not
        /// MULTIDATA.
        /// </summary>
        public void loadInstanceData(ProcessingMessage pm) {
            if (gateway == null) {
                return;
            }
            gateway.DALIQuicks.CancelReading = false;
            gateway.DALIQuicks.loadDALI103MostData(tpChnl, actDevice, ref pm.Cancel.Value);
            if (!pm.Cancel.Value) {
                gateway.DALIQuicks.loadDALI103Instances(tpChnl, actDevice, pm, ref pm.Cancel.Value, suplTexts["msgK09"]);
            }
            Invoke(new Action(() => {
                NotifierManager.notifyAttributeChanges(this, actDevice
                    , NotifierManager.EVENT_P1_DALI_INPUT_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_ONE_STATUS_CHANGED, actDevice.ShortAddress.Address);
            }));
        }

        /// <summary>
        /// Upload+Advance button, confirmed with msgK05 and msgK06.
        /// </summary>
        void button1_Click_1(object sender, EventArgs e) {
            if (MessageBox.Show(suplTexts["msgK05"], suplTexts["msgK06"], MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }
            DaemonBackAccessManager.startProcessWaitForm(uploadAllAdvanceData, null, actDevice);
        }

        /// <summary>
        /// Uploads the device, then for each instance its basic data followed by the advanced data
        /// from its page. Unlike the other two uploads, it does not resend mute first.
        /// </summary>
        public void uploadAllAdvanceData(ProcessingMessage pm) {
            if (gateway == null) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            DALIAddress _sht = actDevice.ShortAddress;
            gateway.DALIQuicks.CancelReading = false;
            gateway.DALIQuicks.uploadDALI103Device(tpChnl, actDevice, ref pm.Cancel.Value, false);
            if (pm.Cancel.Value) {
                return;
            }

            for (int i = 0; i < actDevice.Instances.Count; i++) {
                gateway.DALIQuicks.CancelReading = false;
                gateway.DALIQuicks.uploadDALI103Instance(tpChnl, actDevice.Instances[i], ref pm.Cancel.Value, false);
                if (pm.Cancel.Value) {
                    return;
                }
                // Only instances whose controller implements ControlInstanceFullUploader get the
                // advanced upload. Others get only the basic instance upload above. The page
                // uploads the device it is bound to: bind it to this instance, on the UI thread.
                UserControl _ctrl = null;
                // Invoke waits for the lambda to finish, so _ctrl is already set, and i still
                // holds this loop's index, when it is checked below.
                Invoke(new Action(() => _ctrl = ControlInstanceParser.getInstanceAdvAppController(gateway, actDevice.Instances[i], true)));
                if (_ctrl != null && _ctrl is ControlInstanceFullUploader) {
                    ((ControlInstanceFullUploader)_ctrl).doUploadInstanceAdvance(actDevice, i, false, pm);
                }
                // A cancel raised during the advanced upload also stops the remaining instances.
                if (pm.Cancel.Value) {
                    return;
                }
            }
        }

        /// <summary>
        /// Context menu on the group box. Queues a write of the whole membership from whatever
        /// Groups holds now. A null actDevice reaches BackendUpdateRoutine, which then does
        /// nothing.
        /// </summary>
        void uploadGroupsToolStripMenuItem_Click(object sender, EventArgs e) {
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, FUNCTION_GROUPSSET);
        }

        /// <summary>
        /// Replaces the control texts and the suplTexts entries with the texts looked up under the
        /// DALI103BASIC key.
        /// </summary>
        public void changeLanguageTextAtPost() {
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI103BASIC");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI103BASIC");
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Container that owns the context menu and other components, so Dispose can release them.
        /// </summary>
        private IContainer components;
        private TextBox devVersion;
        private Label lbVer;
        private Button btnUPL;
        private GroupBox gbp2_4;
        private AGCheckBox dlGP31;
        private AGCheckBox dlGP30;
        private AGCheckBox dlGP29;
        private AGCheckBox dlGP28;
        private AGCheckBox dlGP27;
        private AGCheckBox dlGP26;
        private AGCheckBox dlGP25;
        private AGCheckBox dlGP24;
        private AGCheckBox dlGP23;
        private AGCheckBox dlGP22;
        private AGCheckBox dlGP21;
        private AGCheckBox dlGP20;
        private AGCheckBox dlGP19;
        private AGCheckBox dlGP18;
        private AGCheckBox dlGP17;
        private AGCheckBox dlGP16;
        private AGCheckBox dlGP15;
        private AGCheckBox dlGP14;
        private AGCheckBox dlGP13;
        private AGCheckBox dlGP12;
        private AGCheckBox dlGP11;
        private AGCheckBox dlGP10;
        private AGCheckBox dlGP9;
        private AGCheckBox dlGP8;
        private AGCheckBox dlGP7;
        private AGCheckBox dlGP6;
        private AGCheckBox dlGP5;
        private AGCheckBox dlGP4;
        private AGCheckBox dlGP3;
        private AGCheckBox dlGP2;
        private AGCheckBox dlGP1;
        private AGCheckBox dlGP0;
        private TextBox devName;
        private Label lbNAME;
        private TextBox devNoInst;
        private TextBox devChnl;
        private GroupBox gbp2_3;
        private AGCheckBox dlsResetting;
        private AGCheckBox dlsRepowered;
        private AGCheckBox dlsAppError;
        private AGCheckBox dlsNoAddr;
        private AGCheckBox dlsAppOn;
        private AGCheckBox dlsQuiescent;
        private AGCheckBox dlsDevError;
        private Label lbInst;
        private Label lbCHAd;
        private GroupBox gbp2_2;
        private AGCheckBox dCapInput;
        private AGCheckBox dCapApp;
        private AGCheckBox dCapPwrNotice;
        private Panel panel1;
        private GroupBox gbp2_1;
        private Panel panel2;
        private Button btnDWN;
        private GroupBox gbp2_5;
        private Label lbMDL;
        private TextBox DevOpMode;
        private AGCheckBox dCapAlwayson;
        private AGCheckBox dlSTNoDevice;
        private AGCheckBox dlSTDuplicated;
        /// <summary>
        /// Two columns, the feature name and then the feature value as text. updateDALIText
        /// rebuilds it.
        /// </summary>
        private ListView devFea;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Button btnMTOn;
        private Button btMTOff;
        private Button btnAppOn;
        private Button btnAppOff;
        private Button btnDWMM;
        private Button btnUPLIN;
        private Button btnDWINT;
        private Button btnUPADV;
        private ContextMenuStrip uploadGroups;
        private ToolStripMenuItem uploadGroupsToolStripMenuItem;
        private AGCheckBox dlsSup105;
        private GroupBox gbp2_6a;
        /// <summary>
        /// Bound to the device only when the device has feature 32, in setAccessDevice and in
        /// updateDALIText.
        /// </summary>
        private FeedbackActionControls ignoreFeedbackCtrla;
        private GroupBox gbp2_6b;
        private FeedbackCapabilityControls ignoreFeedbackCtrlb;

        /// <summary>
        /// Disposes the component container only on an explicit Dispose, not from a finalizer.
        /// base.Dispose then handles the control and its children.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Left x positions of the eight group-checkbox columns, about 57 pixels apart.
        /// </summary>
        private static readonly int[] groupColumnX = { 10, 67, 124, 181, 239, 296, 353, 410 };

        /// <summary>
        /// Gives one group checkbox the shared look and places it by index in a grid of eight per
        /// row. The indexes 0..31 used here give four rows.
        /// </summary>
        private static void setupGroupCheckBox(AGCheckBox box, int index) {
            box.EditableColor = Color.LightCyan;
            box.LeftAlight = true;
            // Eight checkboxes per row, 30 pixels apart. For example, index 11 sits in column 11 %
            // 8 = 3 (x = 181) and row 1 (y = 58).
            box.Location = new Point(groupColumnX[index % 8], 28 + 30 * (index / 8));
            // Name and Tag come from the same index, so dlGP11 carries the tag "11".
            box.Name = "dlGP" + index;
            box.ReadOnly = false;
            box.Size = new Size(42, 20);
            box.TabIndex = index;
            // groups_CheckedChanged reads this tag to find the group number.
            box.Tag = index.ToString();
            box.Text = index.ToString();
            box.TickColor = SystemColors.ControlText;
            box.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Shared settings for the capability and status checkboxes. The calls below pair readOnly
        /// true with SystemColors.Info for display-only boxes, and false with LightCyan for the
        /// boxes the user can change.
        /// </summary>
        private static void setupStatusCheckBox(AGCheckBox box, string name, Color editableColor, bool readOnly, Point location, Size size, int tabIndex, string text) {
            box.EditableColor = editableColor;
            box.LeftAlight = true;
            box.Location = location;
            box.Name = name;
            box.ReadOnly = readOnly;
            box.Size = size;
            box.TabIndex = tabIndex;
            box.Text = text;
            box.TickColor = SystemColors.ControlText;
            box.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Applies the flat style used by every button here and attaches the click handler, so each
        /// button is fully wired by its setup call.
        /// </summary>
        private static void setupButton(Button button, string name, Point location, Size size, int tabIndex, string text, EventHandler click) {
            button.FlatStyle = FlatStyle.Flat;
            button.Location = location;
            button.Name = name;
            button.Size = size;
            button.TabIndex = tabIndex;
            button.Text = text;
            button.UseVisualStyleBackColor = true;
            button.Click += click;
        }

        /// <summary>
        /// Creates every control, then fills the containers and sets properties between
        /// SuspendLayout and ResumeLayout. The two feedback boxes start hidden and sit to the right
        /// of the main column at x = 498.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            devVersion = new TextBox();
            lbVer = new Label();
            btnUPL = new Button();
            gbp2_4 = new GroupBox();
            uploadGroups = new ContextMenuStrip(components);
            uploadGroupsToolStripMenuItem = new ToolStripMenuItem();
            dlGP31 = new AGCheckBox();
            dlGP30 = new AGCheckBox();
            dlGP29 = new AGCheckBox();
            dlGP28 = new AGCheckBox();
            dlGP27 = new AGCheckBox();
            dlGP26 = new AGCheckBox();
            dlGP25 = new AGCheckBox();
            dlGP24 = new AGCheckBox();
            dlGP23 = new AGCheckBox();
            dlGP22 = new AGCheckBox();
            dlGP21 = new AGCheckBox();
            dlGP20 = new AGCheckBox();
            dlGP19 = new AGCheckBox();
            dlGP18 = new AGCheckBox();
            dlGP17 = new AGCheckBox();
            dlGP16 = new AGCheckBox();
            dlGP15 = new AGCheckBox();
            dlGP14 = new AGCheckBox();
            dlGP13 = new AGCheckBox();
            dlGP12 = new AGCheckBox();
            dlGP11 = new AGCheckBox();
            dlGP10 = new AGCheckBox();
            dlGP9 = new AGCheckBox();
            dlGP8 = new AGCheckBox();
            dlGP7 = new AGCheckBox();
            dlGP6 = new AGCheckBox();
            dlGP5 = new AGCheckBox();
            dlGP4 = new AGCheckBox();
            dlGP3 = new AGCheckBox();
            dlGP2 = new AGCheckBox();
            dlGP1 = new AGCheckBox();
            dlGP0 = new AGCheckBox();
            devName = new TextBox();
            lbNAME = new Label();
            devNoInst = new TextBox();
            devChnl = new TextBox();
            gbp2_3 = new GroupBox();
            dlsSup105 = new AGCheckBox();
            btnMTOn = new Button();
            btMTOff = new Button();
            btnAppOn = new Button();
            btnAppOff = new Button();
            dlSTNoDevice = new AGCheckBox();
            dlSTDuplicated = new AGCheckBox();
            dlsAppOn = new AGCheckBox();
            dlsDevError = new AGCheckBox();
            dlsQuiescent = new AGCheckBox();
            dlsResetting = new AGCheckBox();
            dlsRepowered = new AGCheckBox();
            dlsAppError = new AGCheckBox();
            dlsNoAddr = new AGCheckBox();
            lbInst = new Label();
            lbCHAd = new Label();
            gbp2_2 = new GroupBox();
            dCapAlwayson = new AGCheckBox();
            dCapPwrNotice = new AGCheckBox();
            dCapInput = new AGCheckBox();
            dCapApp = new AGCheckBox();
            panel1 = new Panel();
            gbp2_6a = new GroupBox();
            ignoreFeedbackCtrla = new FeedbackActionControls();
            gbp2_6b = new GroupBox();
            ignoreFeedbackCtrlb = new FeedbackCapabilityControls();
            gbp2_5 = new GroupBox();
            devFea = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            gbp2_1 = new GroupBox();
            lbMDL = new Label();
            DevOpMode = new TextBox();
            panel2 = new Panel();
            btnUPADV = new Button();
            btnDWINT = new Button();
            btnUPLIN = new Button();
            btnDWMM = new Button();
            btnDWN = new Button();
            gbp2_4.SuspendLayout();
            uploadGroups.SuspendLayout();
            gbp2_3.SuspendLayout();
            gbp2_2.SuspendLayout();
            panel1.SuspendLayout();
            gbp2_6a.SuspendLayout();
            gbp2_6b.SuspendLayout();
            gbp2_5.SuspendLayout();
            gbp2_1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            //
            // devVersion
            //
            devVersion.BackColor = SystemColors.Window;
            devVersion.BorderStyle = BorderStyle.FixedSingle;
            devVersion.Location = new Point(271, 25);
            devVersion.Name = "devVersion";
            devVersion.ReadOnly = true;
            devVersion.Size = new Size(60, 23);
            devVersion.TabIndex = 2;
            //
            // lbVer
            //
            lbVer.Location = new Point(188, 28);
            lbVer.Name = "lbVer";
            lbVer.Size = new Size(77, 16);
            lbVer.TabIndex = 46;
            lbVer.Text = "Version:";
            lbVer.TextAlign = ContentAlignment.MiddleRight;
            //
            // btnUPL
            //
            setupButton(btnUPL, "btnUPL", new Point(438, 6), new Size(110, 32), 4, "Upload", button2_Click);
            //
            // gbp2_4
            //
            gbp2_4.ContextMenuStrip = uploadGroups;
            gbp2_4.Controls.Add(dlGP31);
            gbp2_4.Controls.Add(dlGP30);
            gbp2_4.Controls.Add(dlGP29);
            gbp2_4.Controls.Add(dlGP28);
            gbp2_4.Controls.Add(dlGP27);
            gbp2_4.Controls.Add(dlGP26);
            gbp2_4.Controls.Add(dlGP25);
            gbp2_4.Controls.Add(dlGP24);
            gbp2_4.Controls.Add(dlGP23);
            gbp2_4.Controls.Add(dlGP22);
            gbp2_4.Controls.Add(dlGP21);
            gbp2_4.Controls.Add(dlGP20);
            gbp2_4.Controls.Add(dlGP19);
            gbp2_4.Controls.Add(dlGP18);
            gbp2_4.Controls.Add(dlGP17);
            gbp2_4.Controls.Add(dlGP16);
            gbp2_4.Controls.Add(dlGP15);
            gbp2_4.Controls.Add(dlGP14);
            gbp2_4.Controls.Add(dlGP13);
            gbp2_4.Controls.Add(dlGP12);
            gbp2_4.Controls.Add(dlGP11);
            gbp2_4.Controls.Add(dlGP10);
            gbp2_4.Controls.Add(dlGP9);
            gbp2_4.Controls.Add(dlGP8);
            gbp2_4.Controls.Add(dlGP7);
            gbp2_4.Controls.Add(dlGP6);
            gbp2_4.Controls.Add(dlGP5);
            gbp2_4.Controls.Add(dlGP4);
            gbp2_4.Controls.Add(dlGP3);
            gbp2_4.Controls.Add(dlGP2);
            gbp2_4.Controls.Add(dlGP1);
            gbp2_4.Controls.Add(dlGP0);
            gbp2_4.Location = new Point(3, 454);
            gbp2_4.Name = "gbp2_4";
            gbp2_4.Size = new Size(484, 150);
            gbp2_4.TabIndex = 4;
            gbp2_4.TabStop = false;
            gbp2_4.Text = "Group Members";
            //
            // uploadGroups
            //
            uploadGroups.Items.AddRange(new ToolStripItem[] { uploadGroupsToolStripMenuItem });
            uploadGroups.Name = "uploadGroups";
            uploadGroups.Size = new Size(154, 26);
            //
            // uploadGroupsToolStripMenuItem
            //
            uploadGroupsToolStripMenuItem.Name = "uploadGroupsToolStripMenuItem";
            uploadGroupsToolStripMenuItem.Size = new Size(153, 22);
            uploadGroupsToolStripMenuItem.Text = "Upload Groups";
            uploadGroupsToolStripMenuItem.Click += uploadGroupsToolStripMenuItem_Click;
            //
            // dlGP0 .. dlGP31
            //
            setupGroupCheckBox(dlGP31, 31);
            setupGroupCheckBox(dlGP30, 30);
            setupGroupCheckBox(dlGP29, 29);
            setupGroupCheckBox(dlGP28, 28);
            setupGroupCheckBox(dlGP27, 27);
            setupGroupCheckBox(dlGP26, 26);
            setupGroupCheckBox(dlGP25, 25);
            setupGroupCheckBox(dlGP24, 24);
            setupGroupCheckBox(dlGP23, 23);
            setupGroupCheckBox(dlGP22, 22);
            setupGroupCheckBox(dlGP21, 21);
            setupGroupCheckBox(dlGP20, 20);
            setupGroupCheckBox(dlGP19, 19);
            setupGroupCheckBox(dlGP18, 18);
            setupGroupCheckBox(dlGP17, 17);
            setupGroupCheckBox(dlGP16, 16);
            setupGroupCheckBox(dlGP15, 15);
            setupGroupCheckBox(dlGP14, 14);
            setupGroupCheckBox(dlGP13, 13);
            setupGroupCheckBox(dlGP12, 12);
            setupGroupCheckBox(dlGP11, 11);
            setupGroupCheckBox(dlGP10, 10);
            setupGroupCheckBox(dlGP9, 9);
            setupGroupCheckBox(dlGP8, 8);
            setupGroupCheckBox(dlGP7, 7);
            setupGroupCheckBox(dlGP6, 6);
            setupGroupCheckBox(dlGP5, 5);
            setupGroupCheckBox(dlGP4, 4);
            setupGroupCheckBox(dlGP3, 3);
            setupGroupCheckBox(dlGP2, 2);
            setupGroupCheckBox(dlGP1, 1);
            setupGroupCheckBox(dlGP0, 0);
            //
            // devName
            //
            devName.BackColor = Color.LightCyan;
            devName.BorderStyle = BorderStyle.FixedSingle;
            devName.Location = new Point(120, 85);
            devName.Name = "devName";
            devName.Size = new Size(358, 23);
            devName.TabIndex = 5;
            devName.TextChanged += devName_TextChanged;
            //
            // lbNAME
            //
            lbNAME.Location = new Point(10, 88);
            lbNAME.Name = "lbNAME";
            lbNAME.Size = new Size(104, 16);
            lbNAME.TabIndex = 41;
            lbNAME.Text = "Name:";
            lbNAME.TextAlign = ContentAlignment.MiddleRight;
            //
            // devNoInst
            //
            devNoInst.BackColor = SystemColors.Window;
            devNoInst.BorderStyle = BorderStyle.FixedSingle;
            devNoInst.Location = new Point(120, 55);
            devNoInst.Name = "devNoInst";
            devNoInst.ReadOnly = true;
            devNoInst.Size = new Size(79, 23);
            devNoInst.TabIndex = 4;
            //
            // devChnl
            //
            devChnl.BackColor = SystemColors.Window;
            devChnl.BorderStyle = BorderStyle.FixedSingle;
            devChnl.Location = new Point(120, 25);
            devChnl.Name = "devChnl";
            devChnl.ReadOnly = true;
            devChnl.Size = new Size(62, 23);
            devChnl.TabIndex = 1;
            //
            // gbp2_3
            //
            gbp2_3.Controls.Add(dlsSup105);
            gbp2_3.Controls.Add(btnMTOn);
            gbp2_3.Controls.Add(btMTOff);
            gbp2_3.Controls.Add(btnAppOn);
            gbp2_3.Controls.Add(btnAppOff);
            gbp2_3.Controls.Add(dlSTNoDevice);
            gbp2_3.Controls.Add(dlSTDuplicated);
            gbp2_3.Controls.Add(dlsAppOn);
            gbp2_3.Controls.Add(dlsDevError);
            gbp2_3.Controls.Add(dlsQuiescent);
            gbp2_3.Controls.Add(dlsResetting);
            gbp2_3.Controls.Add(dlsRepowered);
            gbp2_3.Controls.Add(dlsAppError);
            gbp2_3.Controls.Add(dlsNoAddr);
            gbp2_3.Location = new Point(3, 235);
            gbp2_3.Name = "gbp2_3";
            gbp2_3.Size = new Size(484, 195);
            gbp2_3.TabIndex = 3;
            gbp2_3.TabStop = false;
            gbp2_3.Text = "Status";
            //
            // dlsSup105
            //
            setupStatusCheckBox(dlsSup105, "dlsSup105", SystemColors.Info, true, new Point(164, 118), new Size(310, 20), 10, "Support 105");
            //
            // btnMTOn, btMTOff, btnAppOn, btnAppOff
            //
            setupButton(btnMTOn, "btnMTOn", new Point(10, 151), new Size(100, 32), 21, "Mute On", button3_Click);
            setupButton(btMTOff, "btMTOff", new Point(116, 151), new Size(100, 32), 22, "Mute Off", button4_Click);
            setupButton(btnAppOn, "btnAppOn", new Point(222, 151), new Size(120, 32), 23, "App. Ctrl. On", button5_Click);
            setupButton(btnAppOff, "btnAppOff", new Point(348, 151), new Size(120, 32), 24, "App. Ctrl. Off", button6_Click);
            //
            // dlSTNoDevice
            //
            dlSTNoDevice.BackColor = SystemColors.Window;
            setupStatusCheckBox(dlSTNoDevice, "dlSTNoDevice", SystemColors.Info, true, new Point(10, 28), new Size(150, 20), 1, "No Device");
            dlSTNoDevice.UseVisualStyleBackColor = false;
            //
            // dlSTDuplicated
            //
            dlSTDuplicated.BackColor = SystemColors.Window;
            setupStatusCheckBox(dlSTDuplicated, "dlSTDuplicated", SystemColors.Info, true, new Point(164, 28), new Size(150, 20), 2, "Duplicated");
            dlSTDuplicated.UseVisualStyleBackColor = false;
            //
            // dlsAppOn
            //
            setupStatusCheckBox(dlsAppOn, "dlsAppOn", Color.LightCyan, false, new Point(164, 88), new Size(150, 20), 8, "App. Control On");
            dlsAppOn.CheckedChanged += dlsAppMode_CheckedChanged;
            //
            // dlsDevError
            //
            setupStatusCheckBox(dlsDevError, "dlsDevError", SystemColors.Info, true, new Point(10, 58), new Size(150, 20), 4, "Device Error");
            //
            // dlsQuiescent
            //
            setupStatusCheckBox(dlsQuiescent, "dlsQuiescent", Color.LightCyan, false, new Point(10, 88), new Size(150, 20), 7, "Quiescent/Mute On");
            dlsQuiescent.CheckedChanged += dlsQuiescent_CheckedChanged;
            //
            // dlsResetting
            //
            setupStatusCheckBox(dlsResetting, "dlsResetting", SystemColors.Info, true, new Point(10, 118), new Size(150, 20), 9, "At Reset");
            //
            // dlsRepowered
            //
            setupStatusCheckBox(dlsRepowered, "dlsRepowered", SystemColors.Info, true, new Point(318, 58), new Size(150, 20), 6, "Re-powered Seen");
            //
            // dlsAppError
            //
            setupStatusCheckBox(dlsAppError, "dlsAppError", SystemColors.Info, true, new Point(164, 58), new Size(150, 20), 5, "App. Control Error");
            //
            // dlsNoAddr
            //
            setupStatusCheckBox(dlsNoAddr, "dlsNoAddr", SystemColors.Info, true, new Point(318, 28), new Size(150, 20), 3, "No Address");
            //
            // lbInst
            //
            lbInst.Location = new Point(10, 58);
            lbInst.Name = "lbInst";
            lbInst.Size = new Size(104, 16);
            lbInst.TabIndex = 34;
            lbInst.Text = "Instances:";
            lbInst.TextAlign = ContentAlignment.MiddleRight;
            //
            // lbCHAd
            //
            lbCHAd.Location = new Point(10, 28);
            lbCHAd.Name = "lbCHAd";
            lbCHAd.Size = new Size(104, 16);
            lbCHAd.TabIndex = 32;
            lbCHAd.Text = "Channel/Addr:";
            lbCHAd.TextAlign = ContentAlignment.MiddleRight;
            //
            // gbp2_2
            //
            gbp2_2.Controls.Add(dCapAlwayson);
            gbp2_2.Controls.Add(dCapPwrNotice);
            gbp2_2.Controls.Add(dCapInput);
            gbp2_2.Controls.Add(dCapApp);
            gbp2_2.Location = new Point(3, 135);
            gbp2_2.Name = "gbp2_2";
            gbp2_2.Size = new Size(484, 94);
            gbp2_2.TabIndex = 2;
            gbp2_2.TabStop = false;
            gbp2_2.Text = "Capability";
            //
            // dCapAlwayson
            //
            setupStatusCheckBox(dCapAlwayson, "dCapAlwayson", SystemColors.Info, true, new Point(10, 58), new Size(232, 20), 3, "App. Controller always on");
            //
            // dCapPwrNotice
            //
            setupStatusCheckBox(dCapPwrNotice, "dCapPwrNotice", Color.LightCyan, false, new Point(269, 58), new Size(209, 20), 4, "Power Notification");
            dCapPwrNotice.CheckedChanged += dCapPwrNotice_CheckedChanged;
            //
            // dCapInput
            //
            setupStatusCheckBox(dCapInput, "dCapInput", SystemColors.Info, true, new Point(269, 28), new Size(209, 20), 2, "Contains input units");
            //
            // dCapApp
            //
            setupStatusCheckBox(dCapApp, "dCapApp", SystemColors.Info, true, new Point(10, 28), new Size(232, 20), 1, "Application Controller");
            //
            // panel1
            //
            panel1.AutoScroll = true;
            panel1.AutoScrollMargin = new Size(6, 6);
            panel1.Controls.Add(gbp2_6a);
            panel1.Controls.Add(gbp2_6b);
            panel1.Controls.Add(gbp2_5);
            panel1.Controls.Add(gbp2_1);
            panel1.Controls.Add(gbp2_2);
            panel1.Controls.Add(gbp2_3);
            panel1.Controls.Add(gbp2_4);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(865, 517);
            panel1.TabIndex = 50;
            //
            // gbp2_6a
            //
            gbp2_6a.Controls.Add(ignoreFeedbackCtrla);
            gbp2_6a.Location = new Point(498, 272);
            gbp2_6a.Name = "gbp2_6a";
            gbp2_6a.Size = new Size(484, 353);
            gbp2_6a.TabIndex = 103;
            gbp2_6a.TabStop = false;
            gbp2_6a.Text = "Feedback Control";
            gbp2_6a.Visible = false;
            //
            // ignoreFeedbackCtrla
            //
            ignoreFeedbackCtrla.BackColor = SystemColors.Window;
            ignoreFeedbackCtrla.Dock = DockStyle.Fill;
            ignoreFeedbackCtrla.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ignoreFeedbackCtrla.Location = new Point(3, 19);
            ignoreFeedbackCtrla.Name = "ignoreFeedbackCtrla";
            ignoreFeedbackCtrla.Size = new Size(478, 331);
            ignoreFeedbackCtrla.TabIndex = 0;
            //
            // gbp2_6b
            //
            gbp2_6b.Controls.Add(ignoreFeedbackCtrlb);
            gbp2_6b.Location = new Point(498, 18);
            gbp2_6b.Name = "gbp2_6b";
            gbp2_6b.Size = new Size(484, 220);
            gbp2_6b.TabIndex = 102;
            gbp2_6b.TabStop = false;
            gbp2_6b.Text = "Feedback Capabilities";
            gbp2_6b.Visible = false;
            //
            // ignoreFeedbackCtrlb
            //
            ignoreFeedbackCtrlb.BackColor = SystemColors.Window;
            ignoreFeedbackCtrlb.Dock = DockStyle.Fill;
            ignoreFeedbackCtrlb.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ignoreFeedbackCtrlb.Location = new Point(3, 19);
            ignoreFeedbackCtrlb.Name = "ignoreFeedbackCtrlb";
            ignoreFeedbackCtrlb.Size = new Size(478, 198);
            ignoreFeedbackCtrlb.TabIndex = 0;
            //
            // gbp2_5
            //
            gbp2_5.Controls.Add(devFea);
            gbp2_5.Location = new Point(3, 620);
            gbp2_5.Name = "gbp2_5";
            gbp2_5.Size = new Size(484, 84);
            gbp2_5.TabIndex = 5;
            gbp2_5.TabStop = false;
            gbp2_5.Text = "Device Level Features";
            //
            // devFea
            //
            devFea.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2 });
            devFea.Dock = DockStyle.Fill;
            devFea.FullRowSelect = true;
            devFea.HeaderStyle = ColumnHeaderStyle.None;
            devFea.HideSelection = false;
            devFea.Location = new Point(3, 19);
            devFea.Name = "devFea";
            devFea.Size = new Size(478, 62);
            devFea.TabIndex = 2;
            devFea.UseCompatibleStateImageBehavior = false;
            devFea.View = View.Details;
            //
            // columnHeader1
            //
            columnHeader1.Text = "Type";
            columnHeader1.Width = 400;
            //
            // columnHeader2
            //
            columnHeader2.Text = "Version";
            columnHeader2.Width = 70;
            //
            // gbp2_1
            //
            gbp2_1.Controls.Add(lbMDL);
            gbp2_1.Controls.Add(DevOpMode);
            gbp2_1.Controls.Add(lbCHAd);
            gbp2_1.Controls.Add(lbNAME);
            gbp2_1.Controls.Add(devNoInst);
            gbp2_1.Controls.Add(lbInst);
            gbp2_1.Controls.Add(devName);
            gbp2_1.Controls.Add(devChnl);
            gbp2_1.Controls.Add(devVersion);
            gbp2_1.Controls.Add(lbVer);
            gbp2_1.Location = new Point(3, 3);
            gbp2_1.Name = "gbp2_1";
            gbp2_1.Size = new Size(484, 120);
            gbp2_1.TabIndex = 1;
            gbp2_1.TabStop = false;
            gbp2_1.Text = "Information";
            //
            // lbMDL
            //
            lbMDL.Location = new Point(337, 28);
            lbMDL.Name = "lbMDL";
            lbMDL.Size = new Size(75, 16);
            lbMDL.TabIndex = 45;
            lbMDL.Text = "Mode:";
            lbMDL.TextAlign = ContentAlignment.MiddleRight;
            //
            // DevOpMode
            //
            DevOpMode.BackColor = Color.LightCyan;
            DevOpMode.BorderStyle = BorderStyle.FixedSingle;
            DevOpMode.Location = new Point(417, 25);
            DevOpMode.Name = "DevOpMode";
            DevOpMode.Size = new Size(61, 23);
            DevOpMode.TabIndex = 3;
            DevOpMode.TextChanged += DevOpMode_TextChanged;
            //
            // panel2
            //
            panel2.Controls.Add(btnUPADV);
            panel2.Controls.Add(btnDWINT);
            panel2.Controls.Add(btnUPLIN);
            panel2.Controls.Add(btnDWMM);
            panel2.Controls.Add(btnDWN);
            panel2.Controls.Add(btnUPL);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new Point(0, 517);
            panel2.Name = "panel2";
            panel2.Size = new Size(865, 42);
            panel2.TabIndex = 51;
            //
            // btnUPADV, btnDWINT, btnUPLIN, btnDWMM, btnDWN
            //
            setupButton(btnUPADV, "btnUPADV", new Point(710, 6), new Size(150, 32), 6, "Upload+Advance", button1_Click_1);
            setupButton(btnDWINT, "btnDWINT", new Point(126, 6), new Size(150, 32), 2, "Download+Instances", button9_Click);
            setupButton(btnUPLIN, "btnUPLIN", new Point(554, 6), new Size(150, 32), 5, "Upload+Instances", button8_Click);
            setupButton(btnDWMM, "btnDWMM", new Point(282, 6), new Size(150, 32), 3, "Download+Memory", button7_Click);
            setupButton(btnDWN, "btnDWN", new Point(10, 6), new Size(110, 32), 1, "Download", button12_Click);
            //
            // DALI103DeviceBasic
            //
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = SystemColors.Window;
            Controls.Add(panel1);
            Controls.Add(panel2);
            Font = new Font("Microsoft JhengHei", 9F);
            Name = "DALI103DeviceBasic";
            Size = new Size(865, 559);
            gbp2_4.ResumeLayout(false);
            uploadGroups.ResumeLayout(false);
            gbp2_3.ResumeLayout(false);
            gbp2_2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            gbp2_6a.ResumeLayout(false);
            gbp2_6b.ResumeLayout(false);
            gbp2_5.ResumeLayout(false);
            gbp2_1.ResumeLayout(false);
            gbp2_1.PerformLayout();
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
