/*
 * Shows and edits the cached settings of one DALI input-device entry on a gateway: the All entry,
 * the Unaddressed entry or one of 32 group entries. It works on one channel, or on every channel
 * when no channel is given. setAccessDevice binds the gateway and channel and resolves the entry
 * from the channel cache, and changeTargetDevice and the selector switch to another entry; each
 * path ends in updateInputData, which fills the controls while stopHandleEvents is set. A user
 * edit writes the cached field and then queues a numeric command code for BackendUpdateRoutine,
 * which sends it to the owner channel or to every channel and mirrors most codes into each target
 * channel's cache. Reads, bulk uploads and the mute and application-controller buttons run on wait
 * forms and read the same actDevice, gateway and doAllChnls fields.
 */
using mivanor.jalrevo.configurator.daliforms.control103.subform;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.control103
{

    /// <summary>
    /// The constructor localises all texts once through changeLanguageTextAtPost, which also serves
    /// as the language refresh entry point.
    /// </summary>
    public class DALI103DeviceGroupBasic : UserControl, LanguagChangable
    {

        public delegate void SimpleHandler();

        /// <summary>
        /// The instance panel that is told about selector changes. It may be null, which is why
        /// selDGrp_SelectedIndexChanged calls it through the null-conditional operator.
        /// </summary>
        private DALI103IstanceGroupBasic associator;
        /// <summary>
        /// Set only by setAccessDevice. muteOnOff, appOnOff, loadData and uploadData return early
        /// while it is null, and their all-channel loops walk its Channels array.
        /// </summary>
        private MivanorGateway gateway;
        /// <summary>
        /// The cache entry that is shown and edited. Handlers write its fields before queuing a
        /// code, and BackendUpdateRoutine reads those fields when the queued code runs, so the
        /// cached value is what reaches the bus. It stays null until setAccessDevice or
        /// changeTargetDevice sets it.
        /// </summary>
        public DALI103Inputs actDevice = null;
        /// <summary>
        /// The channel whose cache supplies entries for the selector; in all-channels mode this is
        /// channel 0. loadData and uploadData talk only to this channel, whatever doAllChnls is.
        /// </summary>
        private DALIChannelControl tpChnl;
        /// <summary>
        /// When true, event handlers ignore control changes, because those changes come from code
        /// and not from the user.
        /// </summary>
        private bool stopHandleEvents = false;
        /// <summary>
        /// True when no single channel was given to setAccessDevice; edits then go to all channels.
        /// </summary>
        public bool doAllChnls;

        /// <summary>
        /// The six group boxes in panel1 that the reorderer lays out at construction.
        /// updateInputData swaps them for an empty set when no device is bound.
        /// </summary>
        private GroupBox[] gBox_None;
        /// <summary>
        /// Built in the constructor over panel1 and the shared components container; changeGroupBox
        /// is its only call in this class.
        /// </summary>
        private GroupBoxReorder gboxReoder;
        /// <summary>
        /// Position i holds the checkbox whose Tag is "i", so updateInputData can copy Groups[i]
        /// straight to InpGroups[i].
        /// </summary>
        private AGCheckBox[] InpGroups;

        /// <summary>
        /// Starts as an instance with a null owner so that button3_Click has an argument before any
        /// device is bound; changeTargetDevice and setAccessDevice replace it with the entry's
        /// Instances[0].
        /// </summary>
        private DALI103InputInstance actInstance = new DALI103InputInstance(null, 0);

        /// <summary>
        /// The order matters: the designer controls must exist before localisation, the reorderer
        /// and the group-checkbox wiring touch them.
        /// </summary>
        public DALI103DeviceGroupBasic()
        {
            // Must come first, because every control named in the lines below is created here.
            InitializeComponent();
            // Field initializers run before the constructor body, so suplTexts is already filled
            // when its texts are localised here.
            changeLanguageTextAtPost();
            // These are the boxes handed to the reorderer inside panel1.
            gBox_None = new GroupBox[] { gbp2_1, gbp2_2, gbp2_3, gbp2_4, gbp2_6b, gbp2_6a };
            // Built with an empty box set and then filled through changeGroupBox, the same call
            // that updateInputData uses to clear the layout.
            gboxReoder = new GroupBoxReorder(new GroupBox[0], panel1, components, lbCHAd, 1);
            gboxReoder.changeGroupBox(gBox_None);
            InpGroups = new AGCheckBox[] {
                dlGP0 , dlGP1 , dlGP2 , dlGP3 , dlGP4 , dlGP5 , dlGP6 , dlGP7 , dlGP8 , dlGP9 , dlGP10, dlGP11, dlGP12, dlGP13, dlGP14, dlGP15,
                dlGP16, dlGP17, dlGP18, dlGP19, dlGP20, dlGP21, dlGP22, dlGP23, dlGP24, dlGP25, dlGP26, dlGP27, dlGP28, dlGP29, dlGP30, dlGP31,
            };
            // All 32 group checkboxes share one handler, which finds the group number from the
            // Tag.
            for (int i = 0; i < InpGroups.Length; i++)
            {
                this.InpGroups[i].CheckedChanged += new System.EventHandler(this.groups_CheckedChanged);
            }
        }

        /// <summary>
        /// Removes the notifier listener if the control is collected without being detached from
        /// its parent.
        /// </summary>
        ~DALI103DeviceGroupBasic()
        {
            NotifierManager.removeListener(new NotifierManager.SimpleParameterHandler(this.DataChangeEventHandler));
        }

        /// <summary>
        /// Switches the shown entry to dev without echoing the change back. dev must be non-null,
        /// because its ShortAddress is read at once. Unlike setAccessDevice, it takes dev as given
        /// instead of re-resolving it from tpChnl's cache, and it leaves the Feedback capability
        /// fields as they are.
        /// </summary>
        public void changeTargetDevice(DALI103Inputs dev)
        {
            actDevice = dev;
            this.stopHandleEvents = true;
            // Selector layout is 0 for All, 1 for Unaddressed and 2 + n for group n. For example,
            // group 3 is index 5. stopHandleEvents is already set, so this does not call back into
            // the associator through selDGrp_SelectedIndexChanged.
            if (actDevice.ShortAddress.Type == DALIAddress.ADDRESS_TYPE.GROUP)
            {
                // The address must be 0 to 31, because the selector holds 34 fixed items and a
                // larger index makes SelectedIndex throw ArgumentOutOfRangeException.
                this.selDGrp.SelectedIndex = ((int)actDevice.ShortAddress.Address) + 2;
            }
            else if (actDevice.ShortAddress.Type == DALIAddress.ADDRESS_TYPE.UNADDRESSED)
            {
                this.selDGrp.SelectedIndex = 1;
            }
            else
            {
                this.selDGrp.SelectedIndex = 0;
            }
            // Guarantees that Instances[0] exists for actInstance.
            if (actDevice.Instances.Count <= 0)
            {
                actDevice.Instances.Add(new DALI103InputInstance(actDevice, -1));
            }
            actInstance = actDevice.Instances[0];
            // The feedback sub-controls are rebound so that they edit the new entry; the
            // all-channels variant is chosen to match doAllChnls.
            if (doAllChnls)
            {
                this.ignoreFeedbackCtrla.setAccessDeviceAtAllChannels(gateway, actDevice);
                this.ignoreFeedbackCtrlb.setAccessDeviceAtAllChannels(gateway, actDevice);
            }
            else
            {
                this.ignoreFeedbackCtrla.setAccessDevice(gateway, actDevice);
                this.ignoreFeedbackCtrlb.setAccessDevice(gateway, actDevice);
            }
            // updateInputData clears stopHandleEvents in its finally block, so events are already
            // live again when it returns.
            this.updateInputData();
            this.stopHandleEvents = false;
        }

        /// <summary>
        /// Binds the panel to a gateway and a channel, or to all channels when chnl is null. Until
        /// this runs, gateway and tpChnl are null and nothing reaches the bus. daligateway must be
        /// non-null, because its Channels array is read before any check.
        /// </summary>
        public void setAccessDevice(DALI103IstanceGroupBasic assc, MivanorGateway daligateway, DALIChannelControl chnl)
        {
            this.associator = assc;
            gateway = daligateway;
            this.tpChnl = chnl;
            // A null channel means all channels. Channel 0's cache then serves as the source for
            // display and edits, and every write is sent to every channel.
            this.doAllChnls = (chnl == null);
            // With no channels the method stops here, leaving actDevice and the display unchanged.
            if (gateway.Channels.Length == 0)
            {
                return;
            }
            if (this.doAllChnls)
            {
                // Index 0 is certain to exist, because the empty-channels case returned above.
                tpChnl = gateway.Channels[0];
            }
            // Re-resolves the device in the new channel's cache by address type, so the current
            // selection (All, Unaddressed or group n) carries over to the new channel.
            if (actDevice == null)
            {
                actDevice = tpChnl.Cache.InputAll;
            }
            else if (actDevice.ShortAddress.Type == DALIAddress.ADDRESS_TYPE.GROUP)
            {
                // The group number indexes InputGroups directly, so a group entry carried over
                // from another channel maps to the same group here. For example, group 5 on
                // channel B becomes tpChnl.Cache.InputGroups[5].
                actDevice = tpChnl.Cache.InputGroups[actDevice.ShortAddress.Address];
            }
            else if (actDevice.ShortAddress.Type == DALIAddress.ADDRESS_TYPE.UNADDRESSED)
            {
                actDevice = tpChnl.Cache.InputUnaddr;
            }
            else
            {
                actDevice = tpChnl.Cache.InputAll;
            }
            // Unlike changeTargetDevice, this selector update is not guarded by stopHandleEvents.
            // When the index actually changes, selDGrp_SelectedIndexChanged runs, re-reads
            // actDevice from tpChnl's cache and notifies the associator.
            if (actDevice.ShortAddress.Type == DALIAddress.ADDRESS_TYPE.GROUP)
            {
                this.selDGrp.SelectedIndex = ((int)actDevice.ShortAddress.Address) + 2;
            }
            else if (actDevice.ShortAddress.Type == DALIAddress.ADDRESS_TYPE.UNADDRESSED)
            {
                this.selDGrp.SelectedIndex = 1;
            }
            else
            {
                this.selDGrp.SelectedIndex = 0;
            }
            // Guarantees that Instances[0] exists for actInstance.
            if (actDevice.Instances.Count <= 0)
            {
                actDevice.Instances.Add(new DALI103InputInstance(actDevice, 0));
            }
            actInstance = actDevice.Instances[0];
            // Capability and ColorCapability are overwritten on every call, replacing any cached
            // values, before the feedback sub-controls are bound to the device.
            actDevice.Feedback.Capability = (ushort)(
                    DALI103Feedback.CAPABLE_COLOR |
                    DALI103Feedback.CAPABLE_BRIGHTNESS |
                    DALI103Feedback.CAPABLE_VISUAL |
                    DALI103Feedback.CAPABLE_PITCH |
                    DALI103Feedback.CAPABLE_VOLUME |
                    DALI103Feedback.CAPABLE_AUDIO);
            actDevice.Feedback.ColorCapability = 63;
            if (doAllChnls)
            {
                this.ignoreFeedbackCtrla.setAccessDeviceAtAllChannels(gateway, actDevice);
                this.ignoreFeedbackCtrlb.setAccessDeviceAtAllChannels(gateway, actDevice);
            }
            else
            {
                this.ignoreFeedbackCtrla.setAccessDevice(gateway, actDevice);
                this.ignoreFeedbackCtrlb.setAccessDevice(gateway, actDevice);
            }
            // Runs last, so the display shows the re-resolved entry with its rewritten Feedback
            // capabilities and the rebound sub-controls.
            this.updateInputData();
        }

        /// <summary>
        /// Shared handler for all 32 group checkboxes. For example, ticking dlGP7 (Tag "7") sets
        /// Groups[7] to true and queues code 117, which adds the device to group 7 only.
        /// </summary>
        private void groups_CheckedChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
            {
                return;
            }
            if (this.actDevice == null)
            {
                return;
            }
            int index = 0;
            // The designer sets each group checkbox's Tag to its group number "0" to "31". A
            // missing or non-numeric Tag means the click is ignored.
            if (!int.TryParse(((Control)sender).Tag.ToString(), out index))
            {
                return;
            }
            // An index at or beyond Groups.Length is dropped, so a shorter Groups array ignores
            // the extra checkboxes instead of throwing.
            if ((index >= 0) && (index < actDevice.Groups.Length))
            {
                // The cache is written before queuing because BackendUpdateRoutine reads
                // dev.Groups when the code runs, not when it is queued.
                actDevice.Groups[index] = ((CheckBox)sender).Checked;
                // Queues command 110 + index, which BackendUpdateRoutine turns into an add or
                // remove of that single group bit.
                DaemonBackAccessManager.addQueueControlNoRepeat(
                     new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                     0, actDevice, 110 + index, this.doAllChnls ? 1 : 0, 0);
            }
        }

        private void DataChangeEventHandler(object source, object p1, int p2, int p3, int p4)
        {
        }

        /// <summary>
        /// Copies every displayed field of actDevice into the controls and asks both feedback
        /// sub-controls to redraw. It is called directly and also as the completion callback of
        /// button3_Click's wait form. It always ends with stopHandleEvents false, so a caller that
        /// set the flag beforehand finds it cleared afterwards.
        /// </summary>
        private void updateInputData()
        {
            // Set while controls are filled from the cache, so their CheckedChanged and
            // TextChanged handlers do not queue the displayed values back to the bus.
            stopHandleEvents = true;
            try
            {
                if (this.actDevice == null)
                {
                    // With no device, all group boxes are removed from the layout.
                    this.gboxReoder.changeGroupBox(new GroupBox[0]);
                    return;
                }
                // Layout is suspended while about thirty controls change and resumed after both
                // sub-controls have refreshed, so panel1 is laid out once.
                this.SuspendLayout();
                var dev = actDevice;
                if (doAllChnls)
                {
                    // In all-channels mode the entry comes from channel 0, but writes go to every
                    // channel, so no single letter is shown.
                    this.dlChannel.Text = "ALL";
                }
                else
                {
                    // Channel IDs are shown as letters: 0 becomes "A" and 2 becomes "C".
                    this.dlChannel.Text = ((char)('A' + dev.ChannelID)).ToString();
                }
                // Shown as a plain number, which DevOpMode_TextChanged parses back as a short when
                // the user edits it.
                this.DevOpMode.Text = dev.OperationMode.ToString();
                this.devName.Text = dev.DisplayName;
                // Most of these checkboxes are read-only in the designer. Only dCapPwrNotice,
                // dlsQuiescent and dlsAppOn are editable and have handlers that write back to the
                // bus.
                this.dCapApp.Checked = dev.Capability.HasApplicationController;
                this.dCapInput.Checked = dev.Capability.HasInputUnits;
                this.dCapAlwayson.Checked = dev.Capability.ApplicationControllerAlwaysOn;
                this.dCapPwrNotice.Checked = dev.PowerNotificationOn;
                this.dlsAppError.Checked = dev.Status.ApplicationControlError;
                this.dlsAppOn.Checked = dev.Status.ApplicationActive;
                this.dlsDevError.Checked = dev.Status.InputDeviceError;
                this.dlsNoAddr.Checked = dev.Status.NoShortAddr;
                this.dlsQuiescent.Checked = dev.Status.QuiescentModeOn;
                this.dlsRepowered.Checked = dev.Status.PowerCycleSeen;
                this.dlsResetting.Checked = dev.Status.Resetting;
                this.dlSTDuplicated.Checked = dev.Status.ReplyCorrupted;
                this.dlSTNoDevice.Checked = dev.Status.NoReply;
                // Groups must not hold more than the 32 checkboxes in InpGroups.
                for (int i = 0; i < dev.Groups.Length; i++)
                {
                    this.InpGroups[i].Checked = dev.Groups[i];
                }
                // Both sub-controls were bound to this entry by setAccessDevice or
                // setAccessDeviceAtAllChannels before this runs.
                this.ignoreFeedbackCtrla.updateFeedbackDisplayData();
                this.ignoreFeedbackCtrlb.updateFeedbackDisplayData();
                this.ResumeLayout();
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        #region "初始化及更新設定"

        /// <summary>
        /// actInstance is handed to the wait form as its argument, while loadData itself works from
        /// the actDevice and tpChnl fields.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Reads the device from the bus under a wait form, then refreshes the controls with
            // updateInputData once the read ends.
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(this.loadData)
                , new DaemonBackAccessManager.SimpleHandler(this.updateInputData), this.actInstance);
        }

        /// <summary>
        /// Rebinds everything to the entry chosen in the selector, taken from tpChnl's cache. It
        /// runs on user picks and on setAccessDevice's unguarded selector update, but not during
        /// changeTargetDevice, which holds stopHandleEvents.
        /// </summary>
        private void selDGrp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            // Until setAccessDevice has supplied a channel there is no cache to pick from.
            if (this.tpChnl == null)
            {
                return;
            }
            // Index 0 is All and index 1 is Unaddressed; index 2 and above maps to group index -
            // 2. Index -1 (no selection) leaves actDevice unchanged.
            if (this.selDGrp.SelectedIndex == 0)
            {
                actDevice = this.tpChnl.Cache.InputAll;
            }
            else if (this.selDGrp.SelectedIndex == 1)
            {
                actDevice = this.tpChnl.Cache.InputUnaddr;
            }
            else if (this.selDGrp.SelectedIndex > 0)
            {
                // For example, index 9 selects InputGroups[7].
                actDevice = this.tpChnl.Cache.InputGroups[this.selDGrp.SelectedIndex - 2];
            }
            if (doAllChnls)
            {
                this.ignoreFeedbackCtrla.setAccessDeviceAtAllChannels(gateway, actDevice);
                this.ignoreFeedbackCtrlb.setAccessDeviceAtAllChannels(gateway, actDevice);
            }
            else
            {
                this.ignoreFeedbackCtrla.setAccessDevice(gateway, actDevice);
                this.ignoreFeedbackCtrlb.setAccessDevice(gateway, actDevice);
            }
            this.updateInputData();
            // Lets the associated instance panel follow the newly selected device.
            this.associator?.changeTargetDevice(actDevice);
        }

        #endregion

        #region "事件處理函式"

        /// <summary>
        /// Queues code 1. BackendUpdateRoutine then enables or disables the power-cycle notifier on
        /// each target channel according to PowerNotificationOn.
        /// </summary>
        private void dCapPwrNotice_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (this.actDevice == null)
            {
                return;
            }
            actDevice.PowerNotificationOn = ((CheckBox)sender).Checked;
            // actDevice, the code and the channel flag are the values that BackendUpdateRoutine
            // receives as p1, p2 and p3.
            DaemonBackAccessManager.addQueueControlNoRepeat(
                 new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                 0, actDevice, 1, this.doAllChnls ? 1 : 0, 0);
        }

        /// <summary>
        /// Queues code 2, which starts or stops quiescent mode on each target channel according to
        /// the cached flag.
        /// </summary>
        private void dlsQuiescent_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (this.actDevice == null)
            {
                return;
            }
            actDevice.Status.QuiescentModeOn = ((CheckBox)sender).Checked;
            DaemonBackAccessManager.addQueueControlNoRepeat(
                 new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                 0, actDevice, 2, this.doAllChnls ? 1 : 0, 0);
        }

        /// <summary>
        /// Queues code 3, which enables or disables the application controller on each target
        /// channel.
        /// </summary>
        private void dlsAppOn_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (this.actDevice == null)
            {
                return;
            }
            actDevice.Status.ApplicationActive = ((CheckBox)sender).Checked;
            DaemonBackAccessManager.addQueueControlNoRepeat(
                 new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                 0, actDevice, 3, this.doAllChnls ? 1 : 0, 0);
        }

        #endregion

        #region "額外功能按鈕：send On/Off命令到DALI匯流排"

        /// <summary>
        /// Needs a bound device, because actDevice is dereferenced without a check. Unlike the
        /// checkbox, the Mute On button sends at once through muteOnOff on a wait form and updates
        /// only actDevice, not the matching entries in other channels' caches.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            // Set before the send because muteOnOff reads this flag to choose start or stop.
            this.actDevice.Status.QuiescentModeOn = true;
            // Blocks dlsQuiescent_CheckedChanged while the checkbox is synced. Otherwise the same
            // change would also be queued as command 2 on top of the direct send below.
            this.stopHandleEvents = true;
            dlsQuiescent.Checked = this.actDevice.Status.QuiescentModeOn;
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(this.muteOnOff)
                , null, this.actDevice);
            this.stopHandleEvents = false;
        }

        /// <summary>
        /// Mute Off counterpart of button9_Click; muteOnOff sees the cleared flag and sends stop
        /// quiescent.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            this.actDevice.Status.QuiescentModeOn = false;
            // Blocks dlsQuiescent_CheckedChanged while the checkbox is synced, so the change is
            // not also queued as command 2.
            this.stopHandleEvents = true;
            dlsQuiescent.Checked = this.actDevice.Status.QuiescentModeOn;
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(this.muteOnOff)
                , null, this.actDevice);
            this.stopHandleEvents = false;
        }

        /// <summary>
        /// App. Ctrl. On button; appOnOff reads the flag set here and sends enable.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            this.actDevice.Status.ApplicationActive = true;
            // Blocks dlsAppOn_CheckedChanged while the checkbox is synced, so the change is not
            // also queued as command 3.
            this.stopHandleEvents = true;
            dlsAppOn.Checked = this.actDevice.Status.ApplicationActive;
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(this.appOnOff)
                , null, this.actDevice);
            this.stopHandleEvents = false;
        }

        /// <summary>
        /// App. Ctrl. Off button; appOnOff reads the cleared flag and sends disable.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            this.actDevice.Status.ApplicationActive = false;
            // Blocks dlsAppOn_CheckedChanged while the checkbox is synced, so the change is not
            // also queued as command 3.
            this.stopHandleEvents = true;
            dlsAppOn.Checked = this.actDevice.Status.ApplicationActive;
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(this.appOnOff),
                                                         null, this.actDevice);
            this.stopHandleEvents = false;
        }

        /// <summary>
        /// Sends start or stop quiescent for the cached flag to the selected device's address. In
        /// all-channels mode it goes to every channel, otherwise only to the device's own channel.
        /// </summary>
        public void muteOnOff(ProcessingMessage pm)
        {
            if (gateway == null)
            {
                return;
            }

            // Cleared before bus traffic so that an earlier cancel does not stop these commands.
            gateway.DALIQuicks.CancelReading = false;
            // For example, with three channels and actDevice.ChannelID 1, only Channels[1]
            // receives the command unless doAllChnls is set.
            for (int i = 0; i < gateway.Channels.Length; i++)
            {
                //send to bus
                if (doAllChnls || (i == actDevice.ChannelID))
                {
                    if (this.actDevice.Status.QuiescentModeOn)
                    {
                        gateway.Channels[i].CtrlInput.startQuiescent(this.actDevice.ShortAddress);
                    }
                    else
                    {
                        gateway.Channels[i].CtrlInput.stopQuiescent(this.actDevice.ShortAddress);
                    }
                }
            }
        }

        /// <summary>
        /// Enables or disables the application controller according to the cached flag. It follows
        /// the same channel rule as muteOnOff.
        /// </summary>
        public void appOnOff(ProcessingMessage pm)
        {
            if (gateway == null)
            {
                return;
            }

            // Cleared for the same reason as in muteOnOff, so that an earlier cancelled read does
            // not block these sends.
            gateway.DALIQuicks.CancelReading = false;
            for (int i = 0; i < gateway.Channels.Length; i++)
            {
                //send to bus
                if (doAllChnls || (i == actDevice.ChannelID))
                {
                    if (this.actDevice.Status.ApplicationActive)
                    {
                        gateway.Channels[i].CtrlInput.enableAppController(this.actDevice.ShortAddress);
                    }
                    else
                    {
                        gateway.Channels[i].CtrlInput.disableAppController(this.actDevice.ShortAddress);
                    }
                }
            }
        }

        #endregion

        #region "檔案上下傳及各種確認程序"

        private void DevOpMode_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (this.actDevice == null)
            {
                return;
            }
            // Runs on every text edit, so each keystroke that leaves a valid number in the mode box
            // queues command 4.
            short mode;
            if (!short.TryParse(((TextBox)sender).Text, out mode))
            {
                return;
            }
            // Text that fails to parse, such as an empty box or a value above 32767, returns
            // before this line and leaves both the cache and the bus unchanged.
            this.actDevice.OperationMode = mode;
            DaemonBackAccessManager.addQueueControlNoRepeat(
                 new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                 0, actDevice, 4, this.doAllChnls ? 1 : 0, 0);
        }

        /// <summary>
        /// Runs as the wait form's work. It touches no controls itself; the redraw is left to the
        /// updateInputData callback that button3_Click registers.
        /// </summary>
        public void loadData(ProcessingMessage pm)
        {
            if (gateway == null)
            {
                return;
            }
            gateway.DALIQuicks.CancelReading = false;
            // The read runs on the wait form's worker, and the cancel flag is passed by reference
            // so the user can stop it part way.
            gateway.DALIQuicks.loadDALI103MostData((DALIChannelControl)this.tpChnl, this.actDevice, ref pm.Cancel.Value);
            // The change notification is marshalled to the UI thread because listeners may touch
            // controls.
            this.Invoke((Action)delegate
            {
                // The entry's address is passed as the last notifier argument, so listeners can
                // tell which entry was reloaded.
                NotifierManager.notifyAttributeChanges(this, this.actDevice, NotifierManager.EVENT_P1_DALI_INPUT_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_ONE_STATUS_CHANGED, this.actDevice.ShortAddress.Address);
            });
        }

        private void button4_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK07"],
                         suplTexts["msgK02"],
                         MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            if (MessageBox.Show(suplTexts["msgK08"],
                         suplTexts["msgK02"],
                         MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
        }

        /// <summary>
        /// Uploads the cached entry to tpChnl only, whatever doAllChnls is, and passes the wait
        /// form's cancel flag by reference so the upload can stop part way.
        /// </summary>
        public void uploadData(ProcessingMessage pm)
        {
            if (gateway == null)
            {
                return;
            }
            if (this.actDevice == null)
            {
                return;
            }
            DALIAddress addr = actDevice.ShortAddress;
            // Quiescent mode is started on the bus before the upload when the cached flag is set.
            if (this.actDevice.Status.QuiescentModeOn)
            {
                this.tpChnl.CtrlInput.startQuiescent(addr);
            }
            gateway.DALIQuicks.CancelReading = false;
            // CancelReading is reset just before the upload, after the optional quiescent start.
            gateway.DALIQuicks.uploadDALI103Device(this.tpChnl, this.actDevice, ref pm.Cancel.Value, true);
        }

        /// <summary>
        /// Applies one cached setting of an input device to the bus. p2 selects the command: 1
        /// power notification, 2 quiescent mode, 3 application controller, 4 operation mode, 5 to
        /// 12 one feedback field each, 100 the whole group set, and 110 to 141 one group bit. p3
        /// &gt; 0 sends to every channel of the gateway; otherwise only the device's own channel is
        /// written. It returns silently when the device, its owner channel or that channel's
        /// gateway is missing.
        /// </summary>
        public static void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            if (p1 == null)
            {
                return;
            }
            // Any object can be queued; anything that is not a DALI103Inputs is ignored here.
            if (!(p1 is DALI103Inputs))
            {
                return;
            }
            var dev = (DALI103Inputs)p1;
            var chnl = dev.OwnerChannel;
            if (chnl == null)
            {
                return;
            }
            var gtwy = chnl.OwnerGateway;
            if (gtwy == null)
            {
                return;
            }
            var addr = dev.ShortAddress;
            // Compared with the loop index, so ChannelID is treated as a position in
            // gtwy.Channels.
            uint chnid = dev.ChannelID;
            bool doAll = p3 > 0;
            for (int i = 0; i < gtwy.Channels.Length; i++)
            {
                //send to bus
                if (doAll || (i == chnid))
                {
                    var ctrl = gtwy.Channels[i];
                    // On each target channel, the cache entry at the same address is updated for
                    // codes 1 to 4 and the single-group codes, so every channel's cache matches
                    // what was sent.
                    var dev2 = ctrl.Cache.getInputAtSameAddresss(addr);
                    if (p2 == 1)
                    {
                        dev2.PowerNotificationOn = dev.PowerNotificationOn;
                        if (dev.PowerNotificationOn)
                        {
                            ctrl.CtrlInput.enablePowerCycleNotifier(addr);
                        }
                        else
                        {
                            ctrl.CtrlInput.disablePowerCycleNotifier(addr);
                        }
                    }
                    else if (p2 == 2)
                    {
                        dev2.Status.QuiescentModeOn = dev.Status.QuiescentModeOn;
                        if (dev.Status.QuiescentModeOn)
                        {
                            ctrl.CtrlInput.startQuiescent(addr);
                        }
                        else
                        {
                            ctrl.CtrlInput.stopQuiescent(addr);
                        }
                    }
                    else if (p2 == 3)
                    {
                        dev2.Status.ApplicationActive = dev.Status.ApplicationActive;
                        if (dev.Status.ApplicationActive)
                        {
                            ctrl.CtrlInput.enableAppController(addr);
                        }
                        else
                        {
                            ctrl.CtrlInput.disableAppController(addr);
                        }
                    }
                    else if (p2 == 4)
                    {
                        dev2.OperationMode = dev.OperationMode;
                        ctrl.CtrlInput.setDeviceOperationMode(addr, dev.OperationMode);
                    }
                    else if (p2 == 5)
                    {
                        // Each feedback code from 5 to 12 sends one field of dev.Feedback with the
                        // same DALI103Features.DALIINST_FEATURE_TODEVICE target.
                        int targetGroup = DALI103Features.DALIINST_FEATURE_TODEVICE;
                        DALI103Feedback fb = dev.Feedback;
                        ctrl.CtrlFeature.setFeabackActivateness(addr, targetGroup, fb.Activated);
                    }
                    else if (p2 == 6)
                    {
                        int targetGroup = DALI103Features.DALIINST_FEATURE_TODEVICE;
                        DALI103Feedback fb = dev.Feedback;
                        ctrl.CtrlFeature.setFeedbackActiveBrightness(addr, targetGroup, fb.ActiveBrightness);
                    }
                    else if (p2 == 7)
                    {
                        int targetGroup = DALI103Features.DALIINST_FEATURE_TODEVICE;
                        DALI103Feedback fb = dev.Feedback;
                        ctrl.CtrlFeature.setFeedbackInactiveBrightness(addr, targetGroup, fb.InactiveBrightness);
                    }
                    else if (p2 == 8)
                    {
                        int targetGroup = DALI103Features.DALIINST_FEATURE_TODEVICE;
                        DALI103Feedback fb = dev.Feedback;
                        ctrl.CtrlFeature.setFeedbackActiveColor(addr, targetGroup, fb.ActiveColor);
                    }
                    else if (p2 == 9)
                    {
                        int targetGroup = DALI103Features.DALIINST_FEATURE_TODEVICE;
                        DALI103Feedback fb = dev.Feedback;
                        ctrl.CtrlFeature.setFeedbackInactiveColor(addr, targetGroup, fb.InactiveColor);
                    }
                    else if (p2 == 10)
                    {
                        int targetGroup = DALI103Features.DALIINST_FEATURE_TODEVICE;
                        DALI103Feedback fb = dev.Feedback;
                        ctrl.CtrlFeature.setFeedbackSoundPitch(addr, targetGroup, fb.ActivePitch);
                    }
                    else if (p2 == 11)
                    {
                        int targetGroup = DALI103Features.DALIINST_FEATURE_TODEVICE;
                        DALI103Feedback fb = dev.Feedback;
                        ctrl.CtrlFeature.setFeedbackSoundVolume(addr, targetGroup, fb.ActiveVolume);
                    }
                    else if (p2 == 12)
                    {
                        int targetGroup = DALI103Features.DALIINST_FEATURE_TODEVICE;
                        DALI103Feedback fb = dev.Feedback;
                        ctrl.CtrlFeature.setFeedbackTiming(addr, targetGroup, fb.Timing);
                    }
                    else if (p2 == 100)
                    {
                        // Sends the whole Groups array in one call. Unlike the single-group codes,
                        // it does not copy the array into dev2.
                        ctrl.CtrlInput.setGroups(addr, dev.Groups);
                    }
                    else if ((p2 >= 110) && (p2 < 110 + 32))
                    {
                        dev2.Groups[p2 - 110] = dev.Groups[p2 - 110];
                        if (dev.Groups[p2 - 110])
                        {
                            // For example, code 117 gives group 7 and the mask 1 << 7 = 128, so
                            // only that one group membership is added or removed. A code outside
                            // every branch sends nothing.
                            ctrl.CtrlInput.addToGroups(addr, 1 << (p2 - 110));
                        }
                        else
                        {
                            ctrl.CtrlInput.removeFromGroups(addr, 1 << (p2 - 110));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The context-menu path asks for no confirmation and goes through the queue with
        /// doAllChnls, unlike btnUPLa, which confirms twice and writes only the owner channel.
        /// </summary>
        private void uploadGroupsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Queues command 100, which writes the whole group set in one call.
            DaemonBackAccessManager.addQueueControlNoRepeat(
                 new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                 0, actDevice, 100, this.doAllChnls ? 1 : 0, 0);
        }

        #endregion

        #region "語系處理與回呼"

        /// <summary>
        /// Localises the control tree and the suplTexts messages; both calls look texts up under
        /// the same "DALI103BASIC" key.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI103BASIC");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI103BASIC");
        }

        /// <summary>
        /// The English defaults here are replaced by changeLanguageTextAtPost through
        /// roundDisplayTextOfSets.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>()
        {
            { "msgK02" , "Upload attributes" },
            { "msgK07" , "GROUP ACTION!! Apply to multiple input devices!!\r\n" +
                         "You are updating multiple input devices with the unique" +
                         " attributes? Select Yes to continue." },
            { "msgK08" , "GROUP ACTION!! RECONFIRM!!\r\n" +
                         "Click Yes to update all input devices with the same" +
                         " attributes." },
        };

        #endregion

        private void button2_Click(object sender, EventArgs e)
        {
            // Two confirmations are required, because with a group or broadcast address the change
            // reaches many devices at once.
            if (MessageBox.Show(suplTexts["msgK07"],
                         suplTexts["msgK02"],
                         MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            if (MessageBox.Show(suplTexts["msgK08"],
                         suplTexts["msgK02"],
                         MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // actDevice is handed to the wait form as its argument, but uploadGroupings reads the
            // field itself.
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(uploadGroupings),
                                                         null, this.actDevice);
        }

        private void uploadGroupings(ProcessingMessage pm)
        {
            // A cancel raised before the work starts skips the write altogether.
            if (pm.isCancel())
            {
                return;
            }
            // The p3 argument is omitted here, so it defaults to 0 and only the device's own
            // channel is written, whatever doAllChnls is.
            BackendUpdateRoutine(actDevice, 100);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Two confirmations are required, because with a group or broadcast address the change
            // reaches many devices at once.
            if (MessageBox.Show(suplTexts["msgK07"],
                         suplTexts["msgK02"],
                         MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            if (MessageBox.Show(suplTexts["msgK08"],
                         suplTexts["msgK02"],
                         MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // Runs uploadFeedbacks on a wait form after both confirmations.
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(uploadFeedbacks),
                                                         null, this.actDevice);
        }

        /// <summary>
        /// For example, a cancel that arrives while code 7 is being sent stops the loop before code
        /// 8, so codes 5 to 7 are written and codes 8 to 12 are not.
        /// </summary>
        private void uploadFeedbacks(ProcessingMessage pm)
        {
            for (int i = 5; i <= 12; i++)
            {
                if (pm.isCancel())
                {
                    return;
                }
                // Runs the feedback codes 5 to 12 in order, checking for cancel before each one.
                // As with uploadGroupings, p3 is left at 0.
                BackendUpdateRoutine(actDevice, i);
            }
        }

        /// <summary>
        /// Wired to ParentChanged in InitializeComponent.
        /// </summary>
        private void DALI103DeviceGroupBasic_ParentChanged(object sender, EventArgs e)
        {
            // The notifier listener is registered only while the control has a parent, so a
            // detached panel receives no change events.
            if (this.Parent == null)
            {
                NotifierManager.removeListener(new NotifierManager.SimpleParameterHandler(this.DataChangeEventHandler));
            }
            else
            {
                NotifierManager.addListener(new NotifierManager.SimpleParameterHandler(this.DataChangeEventHandler));
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Owns the uploadGroups context menu, which is created with it, and is also handed to
        /// GroupBoxReorder in the constructor.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only components is disposed here; the child controls in Controls are disposed by the
        /// base UserControl.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. panel1 fills the control and scrolls, and holds six group boxes, both
        /// feedback boxes starting hidden; panel2, docked at the bottom, holds Download and a
        /// hidden Upload button. Handlers are wired here for the selector, the mode box, three
        /// editable checkboxes, the buttons, the context menu and ParentChanged, while the 32 group
        /// checkboxes are wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnUPL = new System.Windows.Forms.Button();
            this.btnDWN = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbp2_6a = new System.Windows.Forms.GroupBox();
            this.ignoreFeedbackCtrla = new mivanor.jalrevo.configurator.daliforms.control103.subform.FeedbackActionControls();
            this.gbp2_6b = new System.Windows.Forms.GroupBox();
            this.ignoreFeedbackCtrlb = new mivanor.jalrevo.configurator.daliforms.control103.subform.FeedbackCapabilityControls();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.selDGrp = new System.Windows.Forms.ComboBox();
            this.dlChannel = new System.Windows.Forms.TextBox();
            this.lbCHAd = new System.Windows.Forms.Label();
            this.lbMDL = new System.Windows.Forms.Label();
            this.DevOpMode = new System.Windows.Forms.TextBox();
            this.lbNAME = new System.Windows.Forms.Label();
            this.devName = new System.Windows.Forms.TextBox();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.dCapAlwayson = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dCapPwrNotice = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dCapInput = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dCapApp = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.gbp2_3 = new System.Windows.Forms.GroupBox();
            this.btnMTOn = new System.Windows.Forms.Button();
            this.btMTOff = new System.Windows.Forms.Button();
            this.btnAppOn = new System.Windows.Forms.Button();
            this.btnAppOff = new System.Windows.Forms.Button();
            this.dlSTNoDevice = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTDuplicated = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlsResetting = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlsRepowered = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlsAppError = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlsNoAddr = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlsAppOn = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlsQuiescent = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlsDevError = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.gbp2_4 = new System.Windows.Forms.GroupBox();
            this.uploadGroups = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uploadGroupsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUPLa = new System.Windows.Forms.Button();
            this.dlGP31 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP30 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP29 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP28 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP27 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP26 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP25 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP24 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP23 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP22 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP21 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP20 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP19 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP18 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP17 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP16 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP15 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP14 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP13 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP12 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP11 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP10 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP9 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP8 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP7 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP6 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP5 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP4 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP3 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP0 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.gbp2_6a.SuspendLayout();
            this.gbp2_6b.SuspendLayout();
            this.gbp2_1.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.gbp2_4.SuspendLayout();
            this.uploadGroups.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUPL
            // 
            this.btnUPL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPL.Location = new System.Drawing.Point(126, 6);
            this.btnUPL.Name = "btnUPL";
            this.btnUPL.Size = new System.Drawing.Size(110, 32);
            this.btnUPL.TabIndex = 48;
            this.btnUPL.Text = "Upload";
            this.btnUPL.UseVisualStyleBackColor = true;
            this.btnUPL.Visible = false;
            this.btnUPL.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnDWN
            // 
            this.btnDWN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDWN.Location = new System.Drawing.Point(10, 6);
            this.btnDWN.Name = "btnDWN";
            this.btnDWN.Size = new System.Drawing.Size(110, 32);
            this.btnDWN.TabIndex = 47;
            this.btnDWN.Text = "Download";
            this.btnDWN.UseVisualStyleBackColor = true;
            this.btnDWN.Click += new System.EventHandler(this.button3_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.gbp2_6a);
            this.panel1.Controls.Add(this.gbp2_6b);
            this.panel1.Controls.Add(this.gbp2_1);
            this.panel1.Controls.Add(this.gbp2_2);
            this.panel1.Controls.Add(this.gbp2_3);
            this.panel1.Controls.Add(this.gbp2_4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1015, 623);
            this.panel1.TabIndex = 96;
            // 
            // gbp2_6a
            // 
            this.gbp2_6a.Controls.Add(this.ignoreFeedbackCtrla);
            this.gbp2_6a.Location = new System.Drawing.Point(500, 238);
            this.gbp2_6a.Name = "gbp2_6a";
            this.gbp2_6a.Size = new System.Drawing.Size(484, 353);
            this.gbp2_6a.TabIndex = 105;
            this.gbp2_6a.TabStop = false;
            this.gbp2_6a.Text = "Feedback Control";
            this.gbp2_6a.Visible = false;
            // 
            // ignoreFeedbackCtrla
            // 
            this.ignoreFeedbackCtrla.BackColor = System.Drawing.SystemColors.Window;
            this.ignoreFeedbackCtrla.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoreFeedbackCtrla.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ignoreFeedbackCtrla.Location = new System.Drawing.Point(3, 19);
            this.ignoreFeedbackCtrla.Name = "ignoreFeedbackCtrla";
            this.ignoreFeedbackCtrla.Size = new System.Drawing.Size(478, 331);
            this.ignoreFeedbackCtrla.TabIndex = 0;
            // 
            // gbp2_6b
            // 
            this.gbp2_6b.Controls.Add(this.ignoreFeedbackCtrlb);
            this.gbp2_6b.Location = new System.Drawing.Point(500, 12);
            this.gbp2_6b.Name = "gbp2_6b";
            this.gbp2_6b.Size = new System.Drawing.Size(484, 220);
            this.gbp2_6b.TabIndex = 104;
            this.gbp2_6b.TabStop = false;
            this.gbp2_6b.Text = "Feedback Capabilities";
            this.gbp2_6b.Visible = false;
            // 
            // ignoreFeedbackCtrlb
            // 
            this.ignoreFeedbackCtrlb.BackColor = System.Drawing.SystemColors.Window;
            this.ignoreFeedbackCtrlb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoreFeedbackCtrlb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ignoreFeedbackCtrlb.Location = new System.Drawing.Point(3, 19);
            this.ignoreFeedbackCtrlb.Name = "ignoreFeedbackCtrlb";
            this.ignoreFeedbackCtrlb.Size = new System.Drawing.Size(478, 198);
            this.ignoreFeedbackCtrlb.TabIndex = 0;
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.selDGrp);
            this.gbp2_1.Controls.Add(this.dlChannel);
            this.gbp2_1.Controls.Add(this.lbCHAd);
            this.gbp2_1.Controls.Add(this.lbMDL);
            this.gbp2_1.Controls.Add(this.DevOpMode);
            this.gbp2_1.Controls.Add(this.lbNAME);
            this.gbp2_1.Controls.Add(this.devName);
            this.gbp2_1.Location = new System.Drawing.Point(10, 12);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 91);
            this.gbp2_1.TabIndex = 1;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Input Device - Information";
            // 
            // selDGrp
            // 
            this.selDGrp.BackColor = System.Drawing.Color.LightCyan;
            this.selDGrp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selDGrp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selDGrp.FormattingEnabled = true;
            this.selDGrp.Items.AddRange(new object[] {
            "All",
            "Unaddressed",
            "Group 0",
            "Group 1",
            "Group 2",
            "Group 3",
            "Group 4",
            "Group 5",
            "Group 6",
            "Group 7",
            "Group 8",
            "Group 9",
            "Group 10",
            "Group 11",
            "Group 12",
            "Group 13",
            "Group 14",
            "Group 15",
            "Group 16",
            "Group 17",
            "Group 18",
            "Group 19",
            "Group 20",
            "Group 21",
            "Group 22",
            "Group 23",
            "Group 24",
            "Group 25",
            "Group 26",
            "Group 27",
            "Group 28",
            "Group 29",
            "Group 30",
            "Group 31"});
            this.selDGrp.Location = new System.Drawing.Point(188, 25);
            this.selDGrp.Name = "selDGrp";
            this.selDGrp.Size = new System.Drawing.Size(143, 24);
            this.selDGrp.TabIndex = 85;
            this.selDGrp.SelectedIndexChanged += new System.EventHandler(this.selDGrp_SelectedIndexChanged);
            // 
            // dlChannel
            // 
            this.dlChannel.BackColor = System.Drawing.SystemColors.Window;
            this.dlChannel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlChannel.Location = new System.Drawing.Point(120, 25);
            this.dlChannel.Name = "dlChannel";
            this.dlChannel.ReadOnly = true;
            this.dlChannel.Size = new System.Drawing.Size(62, 23);
            this.dlChannel.TabIndex = 84;
            // 
            // lbCHAd
            // 
            this.lbCHAd.Location = new System.Drawing.Point(10, 28);
            this.lbCHAd.Name = "lbCHAd";
            this.lbCHAd.Size = new System.Drawing.Size(104, 16);
            this.lbCHAd.TabIndex = 83;
            this.lbCHAd.Text = "Channel/Addr:";
            this.lbCHAd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMDL
            // 
            this.lbMDL.Location = new System.Drawing.Point(337, 27);
            this.lbMDL.Name = "lbMDL";
            this.lbMDL.Size = new System.Drawing.Size(75, 16);
            this.lbMDL.TabIndex = 45;
            this.lbMDL.Text = "Mode:";
            this.lbMDL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DevOpMode
            // 
            this.DevOpMode.BackColor = System.Drawing.Color.LightCyan;
            this.DevOpMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DevOpMode.Location = new System.Drawing.Point(417, 24);
            this.DevOpMode.Name = "DevOpMode";
            this.DevOpMode.Size = new System.Drawing.Size(61, 23);
            this.DevOpMode.TabIndex = 3;
            this.DevOpMode.TextChanged += new System.EventHandler(this.DevOpMode_TextChanged);
            // 
            // lbNAME
            // 
            this.lbNAME.Location = new System.Drawing.Point(10, 58);
            this.lbNAME.Name = "lbNAME";
            this.lbNAME.Size = new System.Drawing.Size(104, 16);
            this.lbNAME.TabIndex = 41;
            this.lbNAME.Text = "Name:";
            this.lbNAME.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // devName
            // 
            this.devName.BackColor = System.Drawing.Color.LightCyan;
            this.devName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.devName.Location = new System.Drawing.Point(120, 55);
            this.devName.Name = "devName";
            this.devName.Size = new System.Drawing.Size(358, 23);
            this.devName.TabIndex = 5;
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.dCapAlwayson);
            this.gbp2_2.Controls.Add(this.dCapPwrNotice);
            this.gbp2_2.Controls.Add(this.dCapInput);
            this.gbp2_2.Controls.Add(this.dCapApp);
            this.gbp2_2.Location = new System.Drawing.Point(10, 109);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new System.Drawing.Size(484, 94);
            this.gbp2_2.TabIndex = 2;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Input Device - Capability";
            // 
            // dCapAlwayson
            // 
            this.dCapAlwayson.EditableColor = System.Drawing.SystemColors.Info;
            this.dCapAlwayson.LeftAlight = true;
            this.dCapAlwayson.Location = new System.Drawing.Point(10, 58);
            this.dCapAlwayson.Name = "dCapAlwayson";
            this.dCapAlwayson.ReadOnly = true;
            this.dCapAlwayson.Size = new System.Drawing.Size(232, 20);
            this.dCapAlwayson.TabIndex = 3;
            this.dCapAlwayson.Text = "App. Controller always on";
            this.dCapAlwayson.TickColor = System.Drawing.SystemColors.ControlText;
            this.dCapAlwayson.UseVisualStyleBackColor = true;
            // 
            // dCapPwrNotice
            // 
            this.dCapPwrNotice.EditableColor = System.Drawing.Color.LightCyan;
            this.dCapPwrNotice.LeftAlight = true;
            this.dCapPwrNotice.Location = new System.Drawing.Point(269, 58);
            this.dCapPwrNotice.Name = "dCapPwrNotice";
            this.dCapPwrNotice.ReadOnly = false;
            this.dCapPwrNotice.Size = new System.Drawing.Size(209, 20);
            this.dCapPwrNotice.TabIndex = 4;
            this.dCapPwrNotice.Text = "Power Notification";
            this.dCapPwrNotice.TickColor = System.Drawing.SystemColors.ControlText;
            this.dCapPwrNotice.UseVisualStyleBackColor = true;
            this.dCapPwrNotice.CheckedChanged += new System.EventHandler(this.dCapPwrNotice_CheckedChanged);
            // 
            // dCapInput
            // 
            this.dCapInput.EditableColor = System.Drawing.SystemColors.Info;
            this.dCapInput.LeftAlight = true;
            this.dCapInput.Location = new System.Drawing.Point(269, 28);
            this.dCapInput.Name = "dCapInput";
            this.dCapInput.ReadOnly = true;
            this.dCapInput.Size = new System.Drawing.Size(209, 20);
            this.dCapInput.TabIndex = 2;
            this.dCapInput.Text = "Contains input units";
            this.dCapInput.TickColor = System.Drawing.SystemColors.ControlText;
            this.dCapInput.UseVisualStyleBackColor = true;
            // 
            // dCapApp
            // 
            this.dCapApp.EditableColor = System.Drawing.SystemColors.Info;
            this.dCapApp.LeftAlight = true;
            this.dCapApp.Location = new System.Drawing.Point(10, 28);
            this.dCapApp.Name = "dCapApp";
            this.dCapApp.ReadOnly = true;
            this.dCapApp.Size = new System.Drawing.Size(232, 20);
            this.dCapApp.TabIndex = 1;
            this.dCapApp.Text = "Application Controller";
            this.dCapApp.TickColor = System.Drawing.SystemColors.ControlText;
            this.dCapApp.UseVisualStyleBackColor = true;
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.btnMTOn);
            this.gbp2_3.Controls.Add(this.btMTOff);
            this.gbp2_3.Controls.Add(this.btnAppOn);
            this.gbp2_3.Controls.Add(this.btnAppOff);
            this.gbp2_3.Controls.Add(this.dlSTNoDevice);
            this.gbp2_3.Controls.Add(this.dlSTDuplicated);
            this.gbp2_3.Controls.Add(this.dlsResetting);
            this.gbp2_3.Controls.Add(this.dlsRepowered);
            this.gbp2_3.Controls.Add(this.dlsAppError);
            this.gbp2_3.Controls.Add(this.dlsNoAddr);
            this.gbp2_3.Controls.Add(this.dlsAppOn);
            this.gbp2_3.Controls.Add(this.dlsQuiescent);
            this.gbp2_3.Controls.Add(this.dlsDevError);
            this.gbp2_3.Location = new System.Drawing.Point(10, 209);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new System.Drawing.Size(484, 170);
            this.gbp2_3.TabIndex = 3;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Input Device - Status";
            // 
            // btnMTOn
            // 
            this.btnMTOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMTOn.Location = new System.Drawing.Point(10, 127);
            this.btnMTOn.Name = "btnMTOn";
            this.btnMTOn.Size = new System.Drawing.Size(100, 32);
            this.btnMTOn.TabIndex = 10;
            this.btnMTOn.Text = "Mute On";
            this.btnMTOn.UseVisualStyleBackColor = true;
            this.btnMTOn.Click += new System.EventHandler(this.button9_Click);
            // 
            // btMTOff
            // 
            this.btMTOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btMTOff.Location = new System.Drawing.Point(116, 127);
            this.btMTOff.Name = "btMTOff";
            this.btMTOff.Size = new System.Drawing.Size(100, 32);
            this.btMTOff.TabIndex = 11;
            this.btMTOff.Text = "Mute Off";
            this.btMTOff.UseVisualStyleBackColor = true;
            this.btMTOff.Click += new System.EventHandler(this.button10_Click);
            // 
            // btnAppOn
            // 
            this.btnAppOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAppOn.Location = new System.Drawing.Point(222, 127);
            this.btnAppOn.Name = "btnAppOn";
            this.btnAppOn.Size = new System.Drawing.Size(120, 32);
            this.btnAppOn.TabIndex = 12;
            this.btnAppOn.Text = "App. Ctrl. On";
            this.btnAppOn.UseVisualStyleBackColor = true;
            this.btnAppOn.Click += new System.EventHandler(this.button11_Click);
            // 
            // btnAppOff
            // 
            this.btnAppOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAppOff.Location = new System.Drawing.Point(348, 127);
            this.btnAppOff.Name = "btnAppOff";
            this.btnAppOff.Size = new System.Drawing.Size(120, 32);
            this.btnAppOff.TabIndex = 13;
            this.btnAppOff.Text = "App. Ctrl. Off";
            this.btnAppOff.UseVisualStyleBackColor = true;
            this.btnAppOff.Click += new System.EventHandler(this.button12_Click);
            // 
            // dlSTNoDevice
            // 
            this.dlSTNoDevice.BackColor = System.Drawing.SystemColors.Window;
            this.dlSTNoDevice.EditableColor = System.Drawing.SystemColors.Info;
            this.dlSTNoDevice.LeftAlight = true;
            this.dlSTNoDevice.Location = new System.Drawing.Point(318, 88);
            this.dlSTNoDevice.Name = "dlSTNoDevice";
            this.dlSTNoDevice.ReadOnly = true;
            this.dlSTNoDevice.Size = new System.Drawing.Size(150, 20);
            this.dlSTNoDevice.TabIndex = 9;
            this.dlSTNoDevice.Text = "No Device";
            this.dlSTNoDevice.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTNoDevice.UseVisualStyleBackColor = false;
            // 
            // dlSTDuplicated
            // 
            this.dlSTDuplicated.BackColor = System.Drawing.SystemColors.Window;
            this.dlSTDuplicated.EditableColor = System.Drawing.SystemColors.Info;
            this.dlSTDuplicated.LeftAlight = true;
            this.dlSTDuplicated.Location = new System.Drawing.Point(164, 88);
            this.dlSTDuplicated.Name = "dlSTDuplicated";
            this.dlSTDuplicated.ReadOnly = true;
            this.dlSTDuplicated.Size = new System.Drawing.Size(150, 20);
            this.dlSTDuplicated.TabIndex = 8;
            this.dlSTDuplicated.Text = "Duplicated";
            this.dlSTDuplicated.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTDuplicated.UseVisualStyleBackColor = false;
            // 
            // dlsResetting
            // 
            this.dlsResetting.EditableColor = System.Drawing.SystemColors.Info;
            this.dlsResetting.LeftAlight = true;
            this.dlsResetting.Location = new System.Drawing.Point(164, 58);
            this.dlsResetting.Name = "dlsResetting";
            this.dlsResetting.ReadOnly = true;
            this.dlsResetting.Size = new System.Drawing.Size(150, 20);
            this.dlsResetting.TabIndex = 5;
            this.dlsResetting.Text = "At Reset";
            this.dlsResetting.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlsResetting.UseVisualStyleBackColor = true;
            // 
            // dlsRepowered
            // 
            this.dlsRepowered.EditableColor = System.Drawing.SystemColors.Info;
            this.dlsRepowered.LeftAlight = true;
            this.dlsRepowered.Location = new System.Drawing.Point(318, 58);
            this.dlsRepowered.Name = "dlsRepowered";
            this.dlsRepowered.ReadOnly = true;
            this.dlsRepowered.Size = new System.Drawing.Size(150, 20);
            this.dlsRepowered.TabIndex = 6;
            this.dlsRepowered.Text = "Re-powered Seen";
            this.dlsRepowered.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlsRepowered.UseVisualStyleBackColor = true;
            // 
            // dlsAppError
            // 
            this.dlsAppError.EditableColor = System.Drawing.SystemColors.Info;
            this.dlsAppError.LeftAlight = true;
            this.dlsAppError.Location = new System.Drawing.Point(10, 88);
            this.dlsAppError.Name = "dlsAppError";
            this.dlsAppError.ReadOnly = true;
            this.dlsAppError.Size = new System.Drawing.Size(150, 20);
            this.dlsAppError.TabIndex = 7;
            this.dlsAppError.Text = "App. Control Error";
            this.dlsAppError.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlsAppError.UseVisualStyleBackColor = true;
            // 
            // dlsNoAddr
            // 
            this.dlsNoAddr.EditableColor = System.Drawing.SystemColors.Info;
            this.dlsNoAddr.LeftAlight = true;
            this.dlsNoAddr.Location = new System.Drawing.Point(10, 58);
            this.dlsNoAddr.Name = "dlsNoAddr";
            this.dlsNoAddr.ReadOnly = true;
            this.dlsNoAddr.Size = new System.Drawing.Size(150, 20);
            this.dlsNoAddr.TabIndex = 4;
            this.dlsNoAddr.Text = "No Address";
            this.dlsNoAddr.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlsNoAddr.UseVisualStyleBackColor = true;
            // 
            // dlsAppOn
            // 
            this.dlsAppOn.EditableColor = System.Drawing.Color.LightCyan;
            this.dlsAppOn.LeftAlight = true;
            this.dlsAppOn.Location = new System.Drawing.Point(318, 28);
            this.dlsAppOn.Name = "dlsAppOn";
            this.dlsAppOn.ReadOnly = false;
            this.dlsAppOn.Size = new System.Drawing.Size(150, 20);
            this.dlsAppOn.TabIndex = 3;
            this.dlsAppOn.Text = "App. Control On";
            this.dlsAppOn.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlsAppOn.UseVisualStyleBackColor = true;
            this.dlsAppOn.CheckedChanged += new System.EventHandler(this.dlsAppOn_CheckedChanged);
            // 
            // dlsQuiescent
            // 
            this.dlsQuiescent.EditableColor = System.Drawing.Color.LightCyan;
            this.dlsQuiescent.LeftAlight = true;
            this.dlsQuiescent.Location = new System.Drawing.Point(164, 28);
            this.dlsQuiescent.Name = "dlsQuiescent";
            this.dlsQuiescent.ReadOnly = false;
            this.dlsQuiescent.Size = new System.Drawing.Size(150, 20);
            this.dlsQuiescent.TabIndex = 2;
            this.dlsQuiescent.Text = "Quiescent/Mute On";
            this.dlsQuiescent.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlsQuiescent.UseVisualStyleBackColor = true;
            this.dlsQuiescent.CheckedChanged += new System.EventHandler(this.dlsQuiescent_CheckedChanged);
            // 
            // dlsDevError
            // 
            this.dlsDevError.EditableColor = System.Drawing.SystemColors.Info;
            this.dlsDevError.LeftAlight = true;
            this.dlsDevError.Location = new System.Drawing.Point(10, 28);
            this.dlsDevError.Name = "dlsDevError";
            this.dlsDevError.ReadOnly = true;
            this.dlsDevError.Size = new System.Drawing.Size(150, 20);
            this.dlsDevError.TabIndex = 1;
            this.dlsDevError.Text = "Device Error";
            this.dlsDevError.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlsDevError.UseVisualStyleBackColor = true;
            // 
            // gbp2_4
            // 
            this.gbp2_4.ContextMenuStrip = this.uploadGroups;
            this.gbp2_4.Controls.Add(this.btnUPLa);
            this.gbp2_4.Controls.Add(this.dlGP31);
            this.gbp2_4.Controls.Add(this.dlGP30);
            this.gbp2_4.Controls.Add(this.dlGP29);
            this.gbp2_4.Controls.Add(this.dlGP28);
            this.gbp2_4.Controls.Add(this.dlGP27);
            this.gbp2_4.Controls.Add(this.dlGP26);
            this.gbp2_4.Controls.Add(this.dlGP25);
            this.gbp2_4.Controls.Add(this.dlGP24);
            this.gbp2_4.Controls.Add(this.dlGP23);
            this.gbp2_4.Controls.Add(this.dlGP22);
            this.gbp2_4.Controls.Add(this.dlGP21);
            this.gbp2_4.Controls.Add(this.dlGP20);
            this.gbp2_4.Controls.Add(this.dlGP19);
            this.gbp2_4.Controls.Add(this.dlGP18);
            this.gbp2_4.Controls.Add(this.dlGP17);
            this.gbp2_4.Controls.Add(this.dlGP16);
            this.gbp2_4.Controls.Add(this.dlGP15);
            this.gbp2_4.Controls.Add(this.dlGP14);
            this.gbp2_4.Controls.Add(this.dlGP13);
            this.gbp2_4.Controls.Add(this.dlGP12);
            this.gbp2_4.Controls.Add(this.dlGP11);
            this.gbp2_4.Controls.Add(this.dlGP10);
            this.gbp2_4.Controls.Add(this.dlGP9);
            this.gbp2_4.Controls.Add(this.dlGP8);
            this.gbp2_4.Controls.Add(this.dlGP7);
            this.gbp2_4.Controls.Add(this.dlGP6);
            this.gbp2_4.Controls.Add(this.dlGP5);
            this.gbp2_4.Controls.Add(this.dlGP4);
            this.gbp2_4.Controls.Add(this.dlGP3);
            this.gbp2_4.Controls.Add(this.dlGP2);
            this.gbp2_4.Controls.Add(this.dlGP1);
            this.gbp2_4.Controls.Add(this.dlGP0);
            this.gbp2_4.Location = new System.Drawing.Point(10, 385);
            this.gbp2_4.Name = "gbp2_4";
            this.gbp2_4.Size = new System.Drawing.Size(484, 188);
            this.gbp2_4.TabIndex = 4;
            this.gbp2_4.TabStop = false;
            this.gbp2_4.Text = "Input Device - Group Members";
            // 
            // uploadGroups
            // 
            this.uploadGroups.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uploadGroupsToolStripMenuItem});
            this.uploadGroups.Name = "uploadGroups";
            this.uploadGroups.Size = new System.Drawing.Size(154, 26);
            // 
            // uploadGroupsToolStripMenuItem
            // 
            this.uploadGroupsToolStripMenuItem.Name = "uploadGroupsToolStripMenuItem";
            this.uploadGroupsToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.uploadGroupsToolStripMenuItem.Text = "Upload Groups";
            this.uploadGroupsToolStripMenuItem.Click += new System.EventHandler(this.uploadGroupsToolStripMenuItem_Click);
            // 
            // btnUPLa
            // 
            this.btnUPLa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPLa.Location = new System.Drawing.Point(368, 148);
            this.btnUPLa.Name = "btnUPLa";
            this.btnUPLa.Size = new System.Drawing.Size(110, 32);
            this.btnUPLa.TabIndex = 49;
            this.btnUPLa.Text = "Upload";
            this.btnUPLa.UseVisualStyleBackColor = true;
            this.btnUPLa.Click += new System.EventHandler(this.button2_Click);
            // 
            // dlGP31
            // 
            this.dlGP31.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP31.LeftAlight = true;
            this.dlGP31.Location = new System.Drawing.Point(410, 118);
            this.dlGP31.Name = "dlGP31";
            this.dlGP31.ReadOnly = false;
            this.dlGP31.Size = new System.Drawing.Size(42, 20);
            this.dlGP31.TabIndex = 31;
            this.dlGP31.Tag = "31";
            this.dlGP31.Text = "31";
            this.dlGP31.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP31.UseVisualStyleBackColor = true;
            // 
            // dlGP30
            // 
            this.dlGP30.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP30.LeftAlight = true;
            this.dlGP30.Location = new System.Drawing.Point(353, 118);
            this.dlGP30.Name = "dlGP30";
            this.dlGP30.ReadOnly = false;
            this.dlGP30.Size = new System.Drawing.Size(42, 20);
            this.dlGP30.TabIndex = 30;
            this.dlGP30.Tag = "30";
            this.dlGP30.Text = "30";
            this.dlGP30.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP30.UseVisualStyleBackColor = true;
            // 
            // dlGP29
            // 
            this.dlGP29.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP29.LeftAlight = true;
            this.dlGP29.Location = new System.Drawing.Point(296, 118);
            this.dlGP29.Name = "dlGP29";
            this.dlGP29.ReadOnly = false;
            this.dlGP29.Size = new System.Drawing.Size(42, 20);
            this.dlGP29.TabIndex = 29;
            this.dlGP29.Tag = "29";
            this.dlGP29.Text = "29";
            this.dlGP29.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP29.UseVisualStyleBackColor = true;
            // 
            // dlGP28
            // 
            this.dlGP28.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP28.LeftAlight = true;
            this.dlGP28.Location = new System.Drawing.Point(239, 118);
            this.dlGP28.Name = "dlGP28";
            this.dlGP28.ReadOnly = false;
            this.dlGP28.Size = new System.Drawing.Size(42, 20);
            this.dlGP28.TabIndex = 28;
            this.dlGP28.Tag = "28";
            this.dlGP28.Text = "28";
            this.dlGP28.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP28.UseVisualStyleBackColor = true;
            // 
            // dlGP27
            // 
            this.dlGP27.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP27.LeftAlight = true;
            this.dlGP27.Location = new System.Drawing.Point(181, 118);
            this.dlGP27.Name = "dlGP27";
            this.dlGP27.ReadOnly = false;
            this.dlGP27.Size = new System.Drawing.Size(42, 20);
            this.dlGP27.TabIndex = 27;
            this.dlGP27.Tag = "27";
            this.dlGP27.Text = "27";
            this.dlGP27.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP27.UseVisualStyleBackColor = true;
            // 
            // dlGP26
            // 
            this.dlGP26.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP26.LeftAlight = true;
            this.dlGP26.Location = new System.Drawing.Point(124, 118);
            this.dlGP26.Name = "dlGP26";
            this.dlGP26.ReadOnly = false;
            this.dlGP26.Size = new System.Drawing.Size(42, 20);
            this.dlGP26.TabIndex = 26;
            this.dlGP26.Tag = "26";
            this.dlGP26.Text = "26";
            this.dlGP26.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP26.UseVisualStyleBackColor = true;
            // 
            // dlGP25
            // 
            this.dlGP25.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP25.LeftAlight = true;
            this.dlGP25.Location = new System.Drawing.Point(67, 118);
            this.dlGP25.Name = "dlGP25";
            this.dlGP25.ReadOnly = false;
            this.dlGP25.Size = new System.Drawing.Size(42, 20);
            this.dlGP25.TabIndex = 25;
            this.dlGP25.Tag = "25";
            this.dlGP25.Text = "25";
            this.dlGP25.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP25.UseVisualStyleBackColor = true;
            // 
            // dlGP24
            // 
            this.dlGP24.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP24.LeftAlight = true;
            this.dlGP24.Location = new System.Drawing.Point(10, 118);
            this.dlGP24.Name = "dlGP24";
            this.dlGP24.ReadOnly = false;
            this.dlGP24.Size = new System.Drawing.Size(42, 20);
            this.dlGP24.TabIndex = 24;
            this.dlGP24.Tag = "24";
            this.dlGP24.Text = "24";
            this.dlGP24.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP24.UseVisualStyleBackColor = true;
            // 
            // dlGP23
            // 
            this.dlGP23.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP23.LeftAlight = true;
            this.dlGP23.Location = new System.Drawing.Point(410, 88);
            this.dlGP23.Name = "dlGP23";
            this.dlGP23.ReadOnly = false;
            this.dlGP23.Size = new System.Drawing.Size(42, 20);
            this.dlGP23.TabIndex = 23;
            this.dlGP23.Tag = "23";
            this.dlGP23.Text = "23";
            this.dlGP23.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP23.UseVisualStyleBackColor = true;
            // 
            // dlGP22
            // 
            this.dlGP22.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP22.LeftAlight = true;
            this.dlGP22.Location = new System.Drawing.Point(353, 88);
            this.dlGP22.Name = "dlGP22";
            this.dlGP22.ReadOnly = false;
            this.dlGP22.Size = new System.Drawing.Size(42, 20);
            this.dlGP22.TabIndex = 22;
            this.dlGP22.Tag = "22";
            this.dlGP22.Text = "22";
            this.dlGP22.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP22.UseVisualStyleBackColor = true;
            // 
            // dlGP21
            // 
            this.dlGP21.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP21.LeftAlight = true;
            this.dlGP21.Location = new System.Drawing.Point(296, 88);
            this.dlGP21.Name = "dlGP21";
            this.dlGP21.ReadOnly = false;
            this.dlGP21.Size = new System.Drawing.Size(42, 20);
            this.dlGP21.TabIndex = 21;
            this.dlGP21.Tag = "21";
            this.dlGP21.Text = "21";
            this.dlGP21.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP21.UseVisualStyleBackColor = true;
            // 
            // dlGP20
            // 
            this.dlGP20.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP20.LeftAlight = true;
            this.dlGP20.Location = new System.Drawing.Point(239, 88);
            this.dlGP20.Name = "dlGP20";
            this.dlGP20.ReadOnly = false;
            this.dlGP20.Size = new System.Drawing.Size(42, 20);
            this.dlGP20.TabIndex = 20;
            this.dlGP20.Tag = "20";
            this.dlGP20.Text = "20";
            this.dlGP20.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP20.UseVisualStyleBackColor = true;
            // 
            // dlGP19
            // 
            this.dlGP19.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP19.LeftAlight = true;
            this.dlGP19.Location = new System.Drawing.Point(181, 88);
            this.dlGP19.Name = "dlGP19";
            this.dlGP19.ReadOnly = false;
            this.dlGP19.Size = new System.Drawing.Size(42, 20);
            this.dlGP19.TabIndex = 19;
            this.dlGP19.Tag = "19";
            this.dlGP19.Text = "19";
            this.dlGP19.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP19.UseVisualStyleBackColor = true;
            // 
            // dlGP18
            // 
            this.dlGP18.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP18.LeftAlight = true;
            this.dlGP18.Location = new System.Drawing.Point(124, 88);
            this.dlGP18.Name = "dlGP18";
            this.dlGP18.ReadOnly = false;
            this.dlGP18.Size = new System.Drawing.Size(42, 20);
            this.dlGP18.TabIndex = 18;
            this.dlGP18.Tag = "18";
            this.dlGP18.Text = "18";
            this.dlGP18.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP18.UseVisualStyleBackColor = true;
            // 
            // dlGP17
            // 
            this.dlGP17.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP17.LeftAlight = true;
            this.dlGP17.Location = new System.Drawing.Point(67, 88);
            this.dlGP17.Name = "dlGP17";
            this.dlGP17.ReadOnly = false;
            this.dlGP17.Size = new System.Drawing.Size(42, 20);
            this.dlGP17.TabIndex = 17;
            this.dlGP17.Tag = "17";
            this.dlGP17.Text = "17";
            this.dlGP17.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP17.UseVisualStyleBackColor = true;
            // 
            // dlGP16
            // 
            this.dlGP16.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP16.LeftAlight = true;
            this.dlGP16.Location = new System.Drawing.Point(10, 88);
            this.dlGP16.Name = "dlGP16";
            this.dlGP16.ReadOnly = false;
            this.dlGP16.Size = new System.Drawing.Size(42, 20);
            this.dlGP16.TabIndex = 16;
            this.dlGP16.Tag = "16";
            this.dlGP16.Text = "16";
            this.dlGP16.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP16.UseVisualStyleBackColor = true;
            // 
            // dlGP15
            // 
            this.dlGP15.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP15.LeftAlight = true;
            this.dlGP15.Location = new System.Drawing.Point(410, 58);
            this.dlGP15.Name = "dlGP15";
            this.dlGP15.ReadOnly = false;
            this.dlGP15.Size = new System.Drawing.Size(42, 20);
            this.dlGP15.TabIndex = 15;
            this.dlGP15.Tag = "15";
            this.dlGP15.Text = "15";
            this.dlGP15.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP15.UseVisualStyleBackColor = true;
            // 
            // dlGP14
            // 
            this.dlGP14.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP14.LeftAlight = true;
            this.dlGP14.Location = new System.Drawing.Point(353, 58);
            this.dlGP14.Name = "dlGP14";
            this.dlGP14.ReadOnly = false;
            this.dlGP14.Size = new System.Drawing.Size(42, 20);
            this.dlGP14.TabIndex = 14;
            this.dlGP14.Tag = "14";
            this.dlGP14.Text = "14";
            this.dlGP14.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP14.UseVisualStyleBackColor = true;
            // 
            // dlGP13
            // 
            this.dlGP13.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP13.LeftAlight = true;
            this.dlGP13.Location = new System.Drawing.Point(296, 58);
            this.dlGP13.Name = "dlGP13";
            this.dlGP13.ReadOnly = false;
            this.dlGP13.Size = new System.Drawing.Size(42, 20);
            this.dlGP13.TabIndex = 13;
            this.dlGP13.Tag = "13";
            this.dlGP13.Text = "13";
            this.dlGP13.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP13.UseVisualStyleBackColor = true;
            // 
            // dlGP12
            // 
            this.dlGP12.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP12.LeftAlight = true;
            this.dlGP12.Location = new System.Drawing.Point(239, 58);
            this.dlGP12.Name = "dlGP12";
            this.dlGP12.ReadOnly = false;
            this.dlGP12.Size = new System.Drawing.Size(42, 20);
            this.dlGP12.TabIndex = 12;
            this.dlGP12.Tag = "12";
            this.dlGP12.Text = "12";
            this.dlGP12.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP12.UseVisualStyleBackColor = true;
            // 
            // dlGP11
            // 
            this.dlGP11.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP11.LeftAlight = true;
            this.dlGP11.Location = new System.Drawing.Point(181, 58);
            this.dlGP11.Name = "dlGP11";
            this.dlGP11.ReadOnly = false;
            this.dlGP11.Size = new System.Drawing.Size(42, 20);
            this.dlGP11.TabIndex = 11;
            this.dlGP11.Tag = "11";
            this.dlGP11.Text = "11";
            this.dlGP11.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP11.UseVisualStyleBackColor = true;
            // 
            // dlGP10
            // 
            this.dlGP10.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP10.LeftAlight = true;
            this.dlGP10.Location = new System.Drawing.Point(124, 58);
            this.dlGP10.Name = "dlGP10";
            this.dlGP10.ReadOnly = false;
            this.dlGP10.Size = new System.Drawing.Size(42, 20);
            this.dlGP10.TabIndex = 10;
            this.dlGP10.Tag = "10";
            this.dlGP10.Text = "10";
            this.dlGP10.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP10.UseVisualStyleBackColor = true;
            // 
            // dlGP9
            // 
            this.dlGP9.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP9.LeftAlight = true;
            this.dlGP9.Location = new System.Drawing.Point(67, 58);
            this.dlGP9.Name = "dlGP9";
            this.dlGP9.ReadOnly = false;
            this.dlGP9.Size = new System.Drawing.Size(42, 20);
            this.dlGP9.TabIndex = 9;
            this.dlGP9.Tag = "9";
            this.dlGP9.Text = "9";
            this.dlGP9.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP9.UseVisualStyleBackColor = true;
            // 
            // dlGP8
            // 
            this.dlGP8.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP8.LeftAlight = true;
            this.dlGP8.Location = new System.Drawing.Point(10, 58);
            this.dlGP8.Name = "dlGP8";
            this.dlGP8.ReadOnly = false;
            this.dlGP8.Size = new System.Drawing.Size(42, 20);
            this.dlGP8.TabIndex = 8;
            this.dlGP8.Tag = "8";
            this.dlGP8.Text = "8";
            this.dlGP8.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP8.UseVisualStyleBackColor = true;
            // 
            // dlGP7
            // 
            this.dlGP7.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP7.LeftAlight = true;
            this.dlGP7.Location = new System.Drawing.Point(410, 28);
            this.dlGP7.Name = "dlGP7";
            this.dlGP7.ReadOnly = false;
            this.dlGP7.Size = new System.Drawing.Size(42, 20);
            this.dlGP7.TabIndex = 7;
            this.dlGP7.Tag = "7";
            this.dlGP7.Text = "7";
            this.dlGP7.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP7.UseVisualStyleBackColor = true;
            // 
            // dlGP6
            // 
            this.dlGP6.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP6.LeftAlight = true;
            this.dlGP6.Location = new System.Drawing.Point(353, 28);
            this.dlGP6.Name = "dlGP6";
            this.dlGP6.ReadOnly = false;
            this.dlGP6.Size = new System.Drawing.Size(42, 20);
            this.dlGP6.TabIndex = 6;
            this.dlGP6.Tag = "6";
            this.dlGP6.Text = "6";
            this.dlGP6.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP6.UseVisualStyleBackColor = true;
            // 
            // dlGP5
            // 
            this.dlGP5.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP5.LeftAlight = true;
            this.dlGP5.Location = new System.Drawing.Point(296, 28);
            this.dlGP5.Name = "dlGP5";
            this.dlGP5.ReadOnly = false;
            this.dlGP5.Size = new System.Drawing.Size(42, 20);
            this.dlGP5.TabIndex = 5;
            this.dlGP5.Tag = "5";
            this.dlGP5.Text = "5";
            this.dlGP5.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP5.UseVisualStyleBackColor = true;
            // 
            // dlGP4
            // 
            this.dlGP4.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP4.LeftAlight = true;
            this.dlGP4.Location = new System.Drawing.Point(239, 28);
            this.dlGP4.Name = "dlGP4";
            this.dlGP4.ReadOnly = false;
            this.dlGP4.Size = new System.Drawing.Size(42, 20);
            this.dlGP4.TabIndex = 4;
            this.dlGP4.Tag = "4";
            this.dlGP4.Text = "4";
            this.dlGP4.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP4.UseVisualStyleBackColor = true;
            // 
            // dlGP3
            // 
            this.dlGP3.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP3.LeftAlight = true;
            this.dlGP3.Location = new System.Drawing.Point(181, 28);
            this.dlGP3.Name = "dlGP3";
            this.dlGP3.ReadOnly = false;
            this.dlGP3.Size = new System.Drawing.Size(42, 20);
            this.dlGP3.TabIndex = 3;
            this.dlGP3.Tag = "3";
            this.dlGP3.Text = "3";
            this.dlGP3.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP3.UseVisualStyleBackColor = true;
            // 
            // dlGP2
            // 
            this.dlGP2.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP2.LeftAlight = true;
            this.dlGP2.Location = new System.Drawing.Point(124, 28);
            this.dlGP2.Name = "dlGP2";
            this.dlGP2.ReadOnly = false;
            this.dlGP2.Size = new System.Drawing.Size(42, 20);
            this.dlGP2.TabIndex = 2;
            this.dlGP2.Tag = "2";
            this.dlGP2.Text = "2";
            this.dlGP2.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP2.UseVisualStyleBackColor = true;
            // 
            // dlGP1
            // 
            this.dlGP1.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP1.LeftAlight = true;
            this.dlGP1.Location = new System.Drawing.Point(67, 28);
            this.dlGP1.Name = "dlGP1";
            this.dlGP1.ReadOnly = false;
            this.dlGP1.Size = new System.Drawing.Size(42, 20);
            this.dlGP1.TabIndex = 1;
            this.dlGP1.Tag = "1";
            this.dlGP1.Text = "1";
            this.dlGP1.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP1.UseVisualStyleBackColor = true;
            // 
            // dlGP0
            // 
            this.dlGP0.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP0.LeftAlight = true;
            this.dlGP0.Location = new System.Drawing.Point(10, 28);
            this.dlGP0.Name = "dlGP0";
            this.dlGP0.ReadOnly = false;
            this.dlGP0.Size = new System.Drawing.Size(42, 20);
            this.dlGP0.TabIndex = 0;
            this.dlGP0.Tag = "0";
            this.dlGP0.Text = "0";
            this.dlGP0.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP0.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDWN);
            this.panel2.Controls.Add(this.btnUPL);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 623);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1015, 42);
            this.panel2.TabIndex = 97;
            // 
            // DALI103DeviceGroupBasic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "DALI103DeviceGroupBasic";
            this.Size = new System.Drawing.Size(1015, 665);
            this.ParentChanged += new System.EventHandler(this.DALI103DeviceGroupBasic_ParentChanged);
            this.panel1.ResumeLayout(false);
            this.gbp2_6a.ResumeLayout(false);
            this.gbp2_6b.ResumeLayout(false);
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_1.PerformLayout();
            this.gbp2_2.ResumeLayout(false);
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_4.ResumeLayout(false);
            this.uploadGroups.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Starts hidden (Visible is false) and is wired to button4_Click.
        /// </summary>
        private System.Windows.Forms.Button btnUPL;
        /// <summary>
        /// Download button, wired to button3_Click, which reads the entry from the bus and then
        /// redraws.
        /// </summary>
        private System.Windows.Forms.Button btnDWN;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gbp2_1;
        private System.Windows.Forms.Label lbMDL;
        /// <summary>
        /// The only editable text box with a handler; each change that parses as a short queues
        /// code 4.
        /// </summary>
        private System.Windows.Forms.TextBox DevOpMode;
        private System.Windows.Forms.Label lbNAME;
        /// <summary>
        /// Shows DisplayName; it has no change handler, so edits stay in the box and do not reach
        /// the cache.
        /// </summary>
        private System.Windows.Forms.TextBox devName;
        private System.Windows.Forms.GroupBox gbp2_2;
        private mivanor.jalrevo.configurator.util.AGCheckBox dCapAlwayson;
        /// <summary>
        /// The only editable checkbox in the capability group; it queues code 1.
        /// </summary>
        private mivanor.jalrevo.configurator.util.AGCheckBox dCapPwrNotice;
        private mivanor.jalrevo.configurator.util.AGCheckBox dCapInput;
        private mivanor.jalrevo.configurator.util.AGCheckBox dCapApp;
        private System.Windows.Forms.GroupBox gbp2_3;
        /// <summary>
        /// Mute On, wired to button9_Click.
        /// </summary>
        private System.Windows.Forms.Button btnMTOn;
        /// <summary>
        /// Mute Off, wired to button10_Click.
        /// </summary>
        private System.Windows.Forms.Button btMTOff;
        /// <summary>
        /// App. Ctrl. On, wired to button11_Click.
        /// </summary>
        private System.Windows.Forms.Button btnAppOn;
        /// <summary>
        /// App. Ctrl. Off, wired to button12_Click.
        /// </summary>
        private System.Windows.Forms.Button btnAppOff;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlSTNoDevice;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlSTDuplicated;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlsResetting;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlsRepowered;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlsAppError;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlsNoAddr;
        /// <summary>
        /// Editable; it queues code 3 and is also set by the App. Ctrl. buttons while events are
        /// blocked.
        /// </summary>
        private mivanor.jalrevo.configurator.util.AGCheckBox dlsAppOn;
        /// <summary>
        /// Editable; it queues code 2 and is also set by the Mute buttons while events are blocked.
        /// </summary>
        private mivanor.jalrevo.configurator.util.AGCheckBox dlsQuiescent;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlsDevError;
        /// <summary>
        /// Carries the uploadGroups context menu, so a right click inside the box offers Upload
        /// Groups.
        /// </summary>
        private System.Windows.Forms.GroupBox gbp2_4;
        /// <summary>
        /// Each dlGP checkbox has a Tag equal to its group number, which groups_CheckedChanged
        /// parses to find the group.
        /// </summary>
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP31;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP30;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP29;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP28;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP27;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP26;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP25;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP24;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP23;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP22;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP21;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP20;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP19;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP18;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP17;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP16;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP15;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP14;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP13;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP12;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP11;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP10;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP9;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP8;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP7;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP6;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP5;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP4;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP3;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP2;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP1;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP0;
        /// <summary>
        /// A drop-down list of 34 fixed items, All, Unaddressed and Group 0 to Group 31, whose
        /// order defines the index mapping used throughout the class.
        /// </summary>
        private System.Windows.Forms.ComboBox selDGrp;
        /// <summary>
        /// Read-only; it shows the channel letter, or ALL in all-channels mode.
        /// </summary>
        private System.Windows.Forms.TextBox dlChannel;
        private System.Windows.Forms.Label lbCHAd;
        private System.Windows.Forms.ContextMenuStrip uploadGroups;
        private System.Windows.Forms.ToolStripMenuItem uploadGroupsToolStripMenuItem;
        /// <summary>
        /// Upload button in the group box, wired to button2_Click, which confirms twice before
        /// writing the whole group set.
        /// </summary>
        private System.Windows.Forms.Button btnUPLa;
        /// <summary>
        /// Starts hidden and sits to the right of the device boxes, holding ignoreFeedbackCtrla.
        /// </summary>
        private System.Windows.Forms.GroupBox gbp2_6a;
        /// <summary>
        /// Rebound on every entry change and redrawn by updateInputData through
        /// updateFeedbackDisplayData.
        /// </summary>
        private mivanor.jalrevo.configurator.daliforms.control103.subform.FeedbackActionControls ignoreFeedbackCtrla;
        private System.Windows.Forms.GroupBox gbp2_6b;
        /// <summary>
        /// Bound and redrawn alongside ignoreFeedbackCtrla; setAccessDevice rewrites the Feedback
        /// capability fields before binding it.
        /// </summary>
        private mivanor.jalrevo.configurator.daliforms.control103.subform.FeedbackCapabilityControls ignoreFeedbackCtrlb;
    }
}
