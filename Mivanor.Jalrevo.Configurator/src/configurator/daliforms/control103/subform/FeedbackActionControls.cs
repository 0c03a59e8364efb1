/*
 * Edits the feedback settings of a DALI 103 input device or of one of its instances. The settings
 * are activation, a timing byte, active and inactive brightness, active volume and pitch, and
 * active and inactive colours packed two bits per channel. A setAccessDevice overload binds the
 * control to a gateway and a DALI103Feedback object, and updateFeedbackDisplayData then copies
 * that object into the combo boxes and colour labels while the stopHandleEvents guard is raised.
 * Each user edit writes the new value into the shared feedback object, then queues the static
 * BackendUpdateRoutine with a numeric code naming the field and an all-channels flag. That routine
 * sends the value on the device's channel or on every gateway channel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.configurator.util;

namespace mivanor.jalrevo.configurator.daliforms.control103.subform
{
    public partial class FeedbackActionControls : UserControl, mivanor.jalrevo.configurator.util.LanguagChangable
    {
        /// <summary>
        /// Raised while code sets controls itself, so the SelectedIndexChanged, CheckedChanged and
        /// Click handlers return at once and queue nothing; updateFeedbackDisplayData and the
        /// brightness mirroring both depend on it.
        /// </summary>
        private bool stopHandleEvents = false;
        /// <summary>
        /// When true, every send loop covers all gateway channels instead of only the channel whose
        /// index equals the device's ChannelID; it is handed to BackendUpdateRoutine as 1 or 0.
        /// </summary>
        private bool doAllChnls = false;

        //for data changing
        private MivanorGateway gateway = null;
        /// <summary>
        /// The device being edited; in instance mode it is the instance's OwnerDevice. Its
        /// ShortAddress and ChannelID address every send.
        /// </summary>
        private DALI103Inputs actDevice = null;
        /// <summary>
        /// Null in device mode. Whether it is set decides if queued updates carry the instance or
        /// the device, and it gates the device-wise brightness and colour mirroring.
        /// </summary>
        private DALI103InputInstance actInstance = null;
        /// <summary>
        /// The object every handler reads and writes before queuing a send; it comes from the
        /// instance in instance mode and from the device otherwise, and each handler returns early
        /// while it is null.
        /// </summary>
        private DALI103Feedback feedback = null;
        private DALIChannelControl tpChnl = null;
        #region control-array
        /// <summary>
        /// Each colour array holds one channel's four level labels in level order, so the array
        /// index equals the two-bit level value that setLabelHighLight marks.
        /// </summary>
        private Label[] FBACReds = null;
        private Label[] FBACGreens = null;
        private Label[] FBACBlues = null;
        private Label[] FBIAReds = null;
        private Label[] FBIAGreens = null;
        private Label[] FBIABlues = null;
        /// <summary>
        /// Groups of controls switched on or off together in updateFeedbackDisplayData, one
        /// capability bit per group.
        /// </summary>
        private Control[] FBBrightCtrls = null;
        private Control[] FBColorCtrls = null;
        private Control[] FBPitchCtrls = null;
        private Control[] FBVolumeCtrls = null;
        private Control[] FBTimerCtrls = null;
        #endregion
        public FeedbackActionControls()
        {
            // Layout must exist before the language texts are applied and before the arrays below
            // capture the designer's controls.
            InitializeComponent();

            //display by language_config
            this.changeLanguageTextAtPost();

            //added content for brightness, volume and pitch
            string[] vls = new string[256];
            // Items are "0" to "255" in order, so in the brightness, volume and pitch boxes the
            // selected index equals the value, and the handlers store SelectedIndex directly.
            for (int i = 0; i < 256; i++)
            {
                vls[i] = i.ToString();
            }
            this.FBIAbright.Items.AddRange(vls);
            this.FBACbright.Items.AddRange(vls);
            this.FBACavolume.Items.AddRange(vls);
            this.FBACapitch.Items.AddRange(vls);

            //prepare all controls' array
            FBACReds = new Label[] { FBACred0, FBACred1, FBACred2, FBACred3 };
            // The arrays must be filled before updateFeedbackDisplayData or any colour click runs,
            // since both index into them without null checks.
            FBACGreens = new Label[] { FBACgreen0, FBACgreen1, FBACgreen2, FBACgreen3 };
            FBACBlues = new Label[] { FBACblue0, FBACblue1, FBACblue2, FBACblue3 };
            FBIAReds = new Label[] { FBIAred0, FBIAred1, FBIAred2, FBIAred3 };
            FBIAGreens = new Label[] { FBIAgreen0, FBIAgreen1, FBIAgreen2, FBIAgreen3 };
            FBIABlues = new Label[] { FBIAblue0, FBIAblue1, FBIAblue2, FBIAblue3 };

            // The timing controls are enabled by CAPABLE_VISUAL, not by a timing bit of their own.
            FBTimerCtrls = new Control[] { lbDTY, lbPRD, lbCYC, FBTduty, FBTperiod, FBTcycle };
            FBBrightCtrls = new Control[] { lbBRT1, lbBRT2, FBACbright, FBIAbright };
            FBColorCtrls = new Control[] { lbRED, lbGRN, lbBLE, lbRED2, lbGRN2, lbBLE2 };
            FBPitchCtrls = new Control[] { lbADP, FBACapitch };
            FBVolumeCtrls = new Control[] { lbADV, FBACavolume };

        }

        /// <summary>
        /// for instance
        /// </summary>
        /// <param name="daligateway"></param>
        /// <param name="acIns"></param>
        public void setAccessDevice(MivanorGateway daligateway, DALI103InputInstance acIns)
        {
            // Instance mode: feedback is the instance's own object and queued updates carry the
            // instance. The controls are not refreshed here; updateFeedbackDisplayData loads them.
            // ChannelID is used directly as an index into Channels.
            this.gateway = daligateway;
            this.actInstance = acIns;
            this.actDevice = actInstance.OwnerDevice;
            this.tpChnl = daligateway.Channels[(int)actDevice.ChannelID];
            this.feedback = actInstance.Feedback;

            this.doAllChnls = false;
        }

        /// <summary>
        /// for device
        /// </summary>
        /// <param name="daligateway"></param>
        /// <param name="acdev"></param>
        public void setAccessDevice(MivanorGateway daligateway, DALI103Inputs acdev)
        {
            // Device mode: actInstance is cleared so queued updates carry the device, and feedback
            // is the device's object.
            this.gateway = daligateway;
            this.actDevice = acdev;
            this.actInstance = null;
            this.tpChnl = daligateway.Channels[(int)actDevice.ChannelID];
            this.feedback = actDevice.Feedback;

            this.doAllChnls = false;
        }
         /// <summary>
         /// for device at all channels
         /// </summary>
         /// <param name="daligateway"></param>
         /// <param name="acdev"></param>
        public void setAccessDeviceAtAllChannels(MivanorGateway daligateway, DALI103Inputs acdev)
        {
            // Same as device mode, but later sends go to every gateway channel at the device's
            // short address.
            this.gateway = daligateway;
            this.actDevice = acdev;
            this.actInstance = null;
            this.tpChnl = daligateway.Channels[(int)actDevice.ChannelID];
            this.feedback = actDevice.Feedback;

            this.doAllChnls = true;
        }
        /// <summary>
        /// for instance at all channels
        /// </summary>
        /// <param name="daligateway"></param>
        /// <param name="acIns"></param>
        public void setAccessDeviceAtAllChannels(MivanorGateway daligateway, DALI103InputInstance acIns)
        {
            // Same as instance mode, but later sends go to every gateway channel.
            this.gateway = daligateway;
            this.actInstance = acIns;
            this.actDevice = actInstance.OwnerDevice;
            this.tpChnl = daligateway.Channels[(int)actDevice.ChannelID];
            this.feedback = actInstance.Feedback;

            this.doAllChnls = true;
        }

        #region for_FeedbackActive
        /// <summary>
        /// Activate button: sets the flag, mirrors it into the check box, and runs
        /// changeFeedbackAct inside the wait form.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (feedback == null) return;
            feedback.Activated = true;
            this.FBact.Checked = feedback.Activated;
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(changeFeedbackAct), (DaemonBackAccessManager.SimpleHandler)null, this.actInstance, null, null);
        }

        /// <summary>
        /// Deactivate button: the same path as Activate with the flag cleared.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (feedback == null) return;
            feedback.Activated = false;
            this.FBact.Checked = feedback.Activated;
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(changeFeedbackAct), (DaemonBackAccessManager.SimpleHandler)null, this.actInstance, null, null);
        }

        /// <summary>
        /// Run through the wait form. It sends the activation flag on the device's channel, or on
        /// every channel when doAllChnls is set.
        /// </summary>
        public void changeFeedbackAct(mivanor.jalrevo.configurator.util.ProcessingMessage pm)
        {
            if (feedback == null) return;
            if (gateway == null) return;
            // The feedback's TargetAddress is used as the instance selector for the send. When it
            // equals the device-level value, the cached input on each channel is updated as well.
            int tp = feedback.TargetAddress;
            for (int i = 0; i < gateway.Channels.Length; i++)
            {
                if (this.doAllChnls || (i == this.actDevice.ChannelID))
                {
                    if (tp == DALI103Features.DALIINST_FEATURE_TODEVICE)
                    {
                        ((APIDALIChannelControl)gateway.Channels[i]).Cache.getInputAtSameAddresss(this.actDevice.ShortAddress).Feedback.Activated = feedback.Activated;
                    }
                    gateway.Channels[i].CtrlFeature.setFeabackActivateness(this.actDevice.ShortAddress, tp, feedback.Activated);
                }
            }
            if (pm.Cancel.Value) return;
        }
        #endregion

        #region timing_control
        private void FBTduty_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (feedback == null) return;
            if (sender == null) return;
            int dut = ((ComboBox)sender).SelectedIndex;
            // Duty occupies bits 0-2 of Timing. Example: Timing 0x5A with index 3 gives (0x5A &
            // 0xF8) | 3 = 0x5B, leaving period and cycle untouched.
            feedback.Timing = (ushort)((feedback.Timing & 0xF8) | (dut & 0x07));
            #region use_backaccessmanager
            DaemonBackAccessManager.SimpleParameterHandler bh = new DaemonBackAccessManager.SimpleParameterHandler(FeedbackActionControls.BackendUpdateRoutine);
            // Code 70001 selects the timing branch of BackendUpdateRoutine, and the 1/0 flag is
            // what it reads as p3 to choose all channels.
            DaemonBackAccessManager.addQueueControlNoRepeat(bh, 0, (this.actInstance != null) ?
                (object)this.actInstance : (object)this.actDevice, 70001, doAllChnls ? 1 : 0, 0);
            #endregion
        }

        private void FBTperiod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (feedback == null) return;
            if (sender == null) return;
            int dut = ((ComboBox)sender).SelectedIndex;
            // Period occupies bits 3-5; mask 0xC7 keeps duty and cycle. Example: index 5 becomes 5
            // << 3 = 0x28.
            feedback.Timing = (ushort)((feedback.Timing & 0xC7) | ((dut & 0x07) << 3));
            #region use_backaccessmanager
            DaemonBackAccessManager.SimpleParameterHandler bh = new DaemonBackAccessManager.SimpleParameterHandler(FeedbackActionControls.BackendUpdateRoutine);
            DaemonBackAccessManager.addQueueControlNoRepeat(bh, 0, (this.actInstance != null) ?
                (object)this.actInstance : (object)this.actDevice,
                70001, doAllChnls ? 1 : 0, 0);
            #endregion
        }

        private void FBTcycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (feedback == null) return;
            if (sender == null) return;
            int dut = ((ComboBox)sender).SelectedIndex;
            // Cycle occupies bits 6-7; mask 0x3F keeps duty and period. Example: "Endless" (index
            // 3) sets 0xC0. Duty, period and cycle share one timing code, so each edit sends the
            // whole byte.
            feedback.Timing = (ushort)((feedback.Timing & 0x3F) | ((dut & 0x03) << 6));
            #region use_backaccessmanager
            DaemonBackAccessManager.SimpleParameterHandler bh = new DaemonBackAccessManager.SimpleParameterHandler(FeedbackActionControls.BackendUpdateRoutine);
            DaemonBackAccessManager.addQueueControlNoRepeat(bh, 0, (this.actInstance != null) ?
                (object)this.actInstance : (object)this.actDevice,
                70001, doAllChnls ? 1 : 0, 0);
            #endregion 
        }
        #endregion

        #region brightness,volume and pitch
        private void FBACbright_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (feedback == null) return;
            if (sender == null) return;
            int dut = ((ComboBox)sender).SelectedIndex;
            // Index equals value because the items run 0 to 255.
            feedback.ActiveBrightness = (ushort)dut;
            // When the instance reports device-wise brightness, active and inactive brightness are
            // kept equal.
            if ((this.actInstance != null) &&
                ((actInstance.Feedback.Capability & DALI103Feedback.CAPABLE_BRIGHTNESS_DEVICEWISED) != 0))
            {
                feedback.InactiveBrightness = (ushort)dut;
                // The guard stops the inactive box's own handler from running and queuing a second
                // send while it is set programmatically.
                stopHandleEvents = true;
                this.FBIAbright.SelectedIndex = dut;
                stopHandleEvents = false;
            }
            #region use_backaccessmanager
            DaemonBackAccessManager.SimpleParameterHandler bh = new DaemonBackAccessManager.SimpleParameterHandler(FeedbackActionControls.BackendUpdateRoutine);
            // Code 70002 selects the active brightness branch in BackendUpdateRoutine.
            DaemonBackAccessManager.addQueueControlNoRepeat(bh, 0, (this.actInstance != null) ?
                (object)this.actInstance : (object)this.actDevice,
                70002, doAllChnls ? 1 : 0, 0);
            #endregion
        }

        private void FBACavolume_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (feedback == null) return;
            if (sender == null) return;
            int dut = ((ComboBox)sender).SelectedIndex;
            // Code 70003 below sends the active volume.
            feedback.ActiveVolume = (ushort)dut;
            #region use_backaccessmanager
            DaemonBackAccessManager.SimpleParameterHandler bh = new DaemonBackAccessManager.SimpleParameterHandler(FeedbackActionControls.BackendUpdateRoutine);
            DaemonBackAccessManager.addQueueControlNoRepeat(bh, 0, (this.actInstance != null) ?
                (object)this.actInstance : (object)this.actDevice,
                70003, doAllChnls ? 1 : 0, 0);
            #endregion
        }

        private void FBACapitch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (feedback == null) return;
            if (sender == null) return;
            int dut = ((ComboBox)sender).SelectedIndex;
            // Code 70004 below sends the active pitch.
            feedback.ActivePitch = (ushort)dut;
            #region use_backaccessmanager
            DaemonBackAccessManager.SimpleParameterHandler bh = new DaemonBackAccessManager.SimpleParameterHandler(FeedbackActionControls.BackendUpdateRoutine);
            DaemonBackAccessManager.addQueueControlNoRepeat(bh, 0, (this.actInstance != null) ?
                (object)this.actInstance : (object)this.actDevice,
                70004, doAllChnls ? 1 : 0, 0);
            #endregion
        }

        private void FBIAbright_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (feedback == null) return;
            if (sender == null) return;
            int dut = ((ComboBox)sender).SelectedIndex;
            // Mirror of the active brightness handler; code 70006 sends the inactive brightness.
            feedback.InactiveBrightness = (ushort)dut;
            if ((this.actInstance != null) &&
                ((actInstance.Feedback.Capability & DALI103Feedback.CAPABLE_BRIGHTNESS_DEVICEWISED) != 0))
            {
                feedback.ActiveBrightness = (ushort)dut;
                stopHandleEvents = true;
                this.FBACbright.SelectedIndex = dut;
                stopHandleEvents = false;
            }
            #region use_backaccessmanager
            DaemonBackAccessManager.SimpleParameterHandler bh = new DaemonBackAccessManager.SimpleParameterHandler(FeedbackActionControls.BackendUpdateRoutine);
            DaemonBackAccessManager.addQueueControlNoRepeat(bh, 0, (this.actInstance != null) ?
                (object)this.actInstance : (object)this.actDevice,
                70006, doAllChnls ? 1 : 0, 0);
            #endregion
        }

        /// <summary>
        /// Builds the preview colour for label43 or label44 by scaling the levels so the largest
        /// becomes 255. With two-level colour, each level is clamped to 0 or 1 first.
        /// </summary>
        private Color createColor(int r,int g,int b, bool FourLevels)
        {
            if(r<0) r=0;
            if (g < 0) g = 0;
            if (b < 0) b = 0;
            if (!FourLevels) {
                if (r > 1) r = 1;
                if (g > 1) g = 1;
                if (b > 1) b = 1;
            }
            int mx = r > g ? r : g;
            mx = mx > b ? mx : b;
            // All levels zero would divide by zero, so the preview falls back to pure red (255, 0,
            // 0).
            if (mx == 0)
            {
                mx = 1;
                r = 1;
            }
            // Example with four levels r=2, g=1, b=0: mx=2, giving 255, 127, 0. Integer division
            // truncates.
            r = 255 * r / mx;
            g = 255 * g / mx;
            b = 255 * b / mx;

            return Color.FromArgb(r,g,b);

        }

        /// <summary>
        /// Shared Click handler for all 24 colour level labels. Each label's Tag is a three-digit
        /// number: the hundreds digit picks active (1) or inactive (2), the tens digit the channel
        /// (1 red, 2 green, 3 blue), and the ones digit the level 0-3.
        /// </summary>
        private void FBACred0_Click(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (feedback == null) return;
            if (sender == null) return;
            string tg = ((Control)sender).Tag.ToString();
            int data = 0;
            if (!int.TryParse(tg, out data)) return;

            // Example: Tag "231" gives num 1, colGrp 3, feedGrp 2, meaning inactive blue at level
            // 1.
            int num = data % 10;
            int colGrp = (data/10) % 10;
            int feedGrp = (data / 100);
            //ui
            if (feedGrp == 1)
            {
                if (colGrp == 1)
                {
                    // Colour packs red in bits 0-1, green in bits 2-3 and blue in bits 4-5.
                    // Mixable devices keep the other two channels; otherwise a click replaces the
                    // whole colour with this one channel.
                    if ((this.feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_MIXABLE) != 0)
                    {
                        // Mask 0x3C keeps green and blue. Example: 0x2D with red level 2 gives
                        // 0x2C | 2 = 0x2E.
                        feedback.ActiveColor = (ushort)((feedback.ActiveColor & 0x3C) | (num & 0x03));
                    }
                    else
                    {
                        feedback.ActiveColor = (ushort)(num & 0x03);
                    }
                }
                if (colGrp == 2)
                {
                    if ((this.feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_MIXABLE) != 0)
                    {
                        // Example: ActiveColor 0x2D (blue 2, green 3, red 1) and a green-1 click:
                        // 0x2D & 0x33 = 0x21, then | 0x04 = 0x25. A non-mixable device would get
                        // 0x04.
                        feedback.ActiveColor = (ushort)((feedback.ActiveColor & 0x33) | ((num & 0x03) << 2));
                    }
                    else
                    {
                        feedback.ActiveColor = (ushort)((num & 0x03) << 2);
                    }
                }
                if (colGrp == 3)
                {
                    if ((this.feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_MIXABLE) != 0)
                    {
                        feedback.ActiveColor = (ushort)((feedback.ActiveColor & 0x0F) | ((num & 0x03) << 4));
                    }
                    else
                    {
                        feedback.ActiveColor = (ushort)((num & 0x03) << 4);
                    }
                }
                // The labels are redrawn from the stored value, not from the click, so the
                // non-mixable case visibly clears the other channels' highlights.
                setLabelHighLight(FBACReds, feedback.ActiveColor & 0x03, 0);
                setLabelHighLight(FBACGreens, (feedback.ActiveColor >> 2) & 0x03, 1);
                setLabelHighLight(FBACBlues, (feedback.ActiveColor >> 4) & 0x03, 2);
                Color bc = createColor(feedback.ActiveColor & 0x03, (feedback.ActiveColor >> 2) & 0x03, (feedback.ActiveColor >> 4) & 0x03,(feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_4LEVELS) != 0);
                this.label43.BackColor = bc;

                // Active and inactive colour are kept equal only for an instance whose owner
                // device has OperationMode 0 and whose colour capability is device-wise.
                if ((this.actInstance != null) && (this.actDevice.OperationMode == 0)
                && ((actInstance.Feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_COLOR_DEVICEWISED) != 0))
                {
                    this.feedback.InactiveColor = this.feedback.ActiveColor;
                    setLabelHighLight(FBIAReds, feedback.InactiveColor & 0x03, 0);
                    setLabelHighLight(FBIAGreens, (feedback.InactiveColor >> 2) & 0x03, 1);
                    setLabelHighLight(FBIABlues, (feedback.InactiveColor >> 4) & 0x03, 2);
                    bc = createColor(feedback.InactiveColor & 0x03, (feedback.InactiveColor >> 2) & 0x03, (feedback.InactiveColor >> 4) & 0x03, (feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_4LEVELS) != 0);
                    this.label44.BackColor = bc;
                }

                #region use_backaccessmanager
                DaemonBackAccessManager.SimpleParameterHandler bh = new DaemonBackAccessManager.SimpleParameterHandler(FeedbackActionControls.BackendUpdateRoutine);
                // Code 70005 sends the active colour.
                DaemonBackAccessManager.addQueueControlNoRepeat(bh, 0, (this.actInstance != null) ?
                    (object)this.actInstance : (object)this.actDevice,
                    70005, doAllChnls ? 1 : 0, 0);
                #endregion
                return;
            }
            // Inactive colour follows the same bit layout and masks as the active branch.
            if (feedGrp == 2)
            {
                if (colGrp == 1)
                {
                    if ((this.feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_MIXABLE) != 0)
                    {
                        feedback.InactiveColor = (ushort)((feedback.InactiveColor & 0x3C) | (num & 0x03));
                    }
                    else
                    {
                        feedback.InactiveColor = (ushort)(num & 0x03);
                    }
                }
                if (colGrp == 2)
                {
                    if ((this.feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_MIXABLE) != 0)
                    {
                        feedback.InactiveColor = (ushort)((feedback.InactiveColor & 0x33) | ((num & 0x03) << 2));
                    }
                    else
                    {
                        feedback.InactiveColor = (ushort)((num & 0x03) << 2);
                    }
                }
                if (colGrp == 3)
                {
                    if ((this.feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_MIXABLE) != 0)
                    {
                        feedback.InactiveColor = (ushort)((feedback.InactiveColor & 0x0F) | ((num & 0x03) << 4));
                    }
                    else
                    {
                        feedback.InactiveColor = (ushort)((num & 0x03) << 4);
                    }
                }
                setLabelHighLight(FBIAReds, feedback.InactiveColor & 0x03, 0);
                setLabelHighLight(FBIAGreens, (feedback.InactiveColor >> 2) & 0x03, 1);
                setLabelHighLight(FBIABlues, (feedback.InactiveColor >> 4) & 0x03, 2);
                Color bc = createColor(feedback.InactiveColor & 0x03, (feedback.InactiveColor >> 2) & 0x03, (feedback.InactiveColor >> 4) & 0x03, (feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_4LEVELS) != 0);
                this.label44.BackColor = bc;

                // Same mirroring condition as the active branch, in the other direction.
                if ((this.actInstance!=null) && (this.actDevice.OperationMode == 0)
                        && ((actInstance.Feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_COLOR_DEVICEWISED) != 0))
                {
                    this.feedback.ActiveColor = this.feedback.InactiveColor;
                    setLabelHighLight(FBACReds, feedback.ActiveColor & 0x03, 0);
                    setLabelHighLight(FBACGreens, (feedback.ActiveColor >> 2) & 0x03, 1);
                    setLabelHighLight(FBACBlues, (feedback.ActiveColor >> 4) & 0x03, 2);
                    bc = createColor(feedback.ActiveColor & 0x03, (feedback.ActiveColor >> 2) & 0x03, (feedback.ActiveColor >> 4) & 0x03, (feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_4LEVELS) != 0);
                    this.label43.BackColor = bc;
                }
                #region use_backaccessmanager
                DaemonBackAccessManager.SimpleParameterHandler bh = new DaemonBackAccessManager.SimpleParameterHandler(FeedbackActionControls.BackendUpdateRoutine);
                // Code 70007 sends the inactive colour.
                DaemonBackAccessManager.addQueueControlNoRepeat(bh, 0, (this.actInstance != null) ?
                    (object)this.actInstance : (object)this.actDevice,
                    70007, doAllChnls ? 1 : 0, 0);
                #endregion
                return;
            }

        }
        #endregion
        /// <summary>
        /// Selects val when it lies between -1 and the last index, where -1 clears the selection.
        /// Any other value falls back to the first item, or to no selection when the box is empty.
        /// Example: brightness 300 on the 256-item box selects "0".
        /// </summary>
        private void setCombobox(ComboBox cb,int val)
        {
            if ((val >= -1) && (val < cb.Items.Count))
            {
                cb.SelectedIndex = val;
            }
            else
            {
                if (cb.Items.Count > 0)
                {
                    cb.SelectedIndex = 0;
                }
                else
                {
                    cb.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Marks the one label whose index equals selinx with the channel colour (type 0 red, 1
        /// green, 2 blue) and white text; the rest take the control's own colours. An index outside
        /// the array highlights none.
        /// </summary>
        private void setLabelHighLight(Label[] opts,int selinx,int type)
        {
            Color hiColor = Color.Red;
            Color orColor = Color.Black;
            if (type == 0)
            {
                hiColor = Color.Red;
            }
            if (type == 1)
            {
                hiColor = Color.Green;
            }
            if (type == 2)
            {
                hiColor = Color.Blue;
            }
            for (int i = 0; i < opts.Length; i++)
            {
                if (i == selinx)
                {
                    opts[i].BackColor = hiColor;
                    opts[i].ForeColor = Color.White;
                }
                else
                {
                    opts[i].BackColor = this.BackColor;
                    opts[i].ForeColor = this.ForeColor;
                }
            }
        }

        /// <summary>
        /// get feedback data then show them
        /// </summary>
        public void updateFeedbackDisplayData()
        {
            // Raising the guard first lets the controls be set without their handlers writing back
            // to feedback or queuing sends. The finally block lowers it once loading ends.
            this.stopHandleEvents = true;
            if (feedback == null) return;
            try
            {
                this.FBact.Checked = feedback.Activated;
                //FBTimer
                setCombobox(this.FBTduty, (feedback.Timing & 0x07));
                // Decodes the same bit fields the timing handlers write. Example: Timing 0x5B
                // gives duty 3, period 3 and cycle 1. The masks keep each index within its box's
                // item count.
                setCombobox(this.FBTperiod, ((feedback.Timing >> 3) & 0x07));
                setCombobox(this.FBTcycle, ((feedback.Timing >> 6) & 0x03));

                //FBBrightPitch
                setCombobox(this.FBACbright, feedback.ActiveBrightness);
                setCombobox(this.FBACavolume, feedback.ActiveVolume);
                setCombobox(this.FBACapitch, feedback.ActivePitch);
                setCombobox(this.FBIAbright, feedback.InactiveBrightness);
                setLabelHighLight(FBACReds, (feedback.ActiveColor) & 0x03, 0);
                setLabelHighLight(FBACGreens, (feedback.ActiveColor >> 2) & 0x03, 1);
                setLabelHighLight(FBACBlues, (feedback.ActiveColor >> 4) & 0x03, 2);
                setLabelHighLight(FBIAReds, feedback.InactiveColor & 0x03, 0);
                setLabelHighLight(FBIAGreens, (feedback.InactiveColor >> 2) & 0x03, 1);
                setLabelHighLight(FBIABlues, (feedback.InactiveColor >> 4) & 0x03, 2);
                // label43 previews the active colour and label44 the inactive one, using the same
                // scaling as the click handler.
                Color bc = createColor(feedback.ActiveColor & 0x03, (feedback.ActiveColor >> 2) & 0x03, (feedback.ActiveColor >> 4) & 0x03,(feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_4LEVELS) != 0);
                this.label43.BackColor = bc;
                bc = createColor(feedback.InactiveColor & 0x03, (feedback.InactiveColor >> 2) & 0x03, (feedback.InactiveColor >> 4) & 0x03, (feedback.ColorCapability & DALI103Feedback.COLOR_CAPABLE_4LEVELS) != 0);
                this.label44.BackColor = bc;

                //check the capable
                for (int i = 0; i < FBBrightCtrls.Length; i++)
                {
                    // Each group follows one capability bit, so a device without that feature
                    // shows the values but cannot edit them.
                    FBBrightCtrls[i].Enabled = (feedback.Capability & DALI103Feedback.CAPABLE_BRIGHTNESS) != 0;
                }
                for (int i = 0; i < FBColorCtrls.Length; i++)
                {
                    FBColorCtrls[i].Enabled = (feedback.Capability & DALI103Feedback.CAPABLE_COLOR) != 0;
                }
                // The colour level labels are enabled by the same colour capability bit as the
                // channel captions.
                for (int i = 0; i < FBACReds.Length; i++)
                {
                    FBACReds[i].Enabled = (feedback.Capability & DALI103Feedback.CAPABLE_COLOR) != 0;
                    FBACGreens[i].Enabled = (feedback.Capability & DALI103Feedback.CAPABLE_COLOR) != 0;
                    FBACBlues[i].Enabled = (feedback.Capability & DALI103Feedback.CAPABLE_COLOR) != 0;
                    FBIAReds[i].Enabled = (feedback.Capability & DALI103Feedback.CAPABLE_COLOR) != 0;
                    FBIAGreens[i].Enabled = (feedback.Capability & DALI103Feedback.CAPABLE_COLOR) != 0;
                    FBIABlues[i].Enabled = (feedback.Capability & DALI103Feedback.CAPABLE_COLOR) != 0;
                }
                for (int i = 0; i < FBPitchCtrls.Length; i++)
                {
                    FBPitchCtrls[i].Enabled = (feedback.Capability & DALI103Feedback.CAPABLE_PITCH) != 0;
                }
                for (int i = 0; i < FBVolumeCtrls.Length; i++)
                {
                    FBVolumeCtrls[i].Enabled = (feedback.Capability & DALI103Feedback.CAPABLE_VOLUME) != 0;
                }
                for (int i = 0; i < FBTimerCtrls.Length; i++)
                {
                    FBTimerCtrls[i].Enabled = (feedback.Capability & DALI103Feedback.CAPABLE_VISUAL) != 0;
                }

            }
            finally
            {
                this.stopHandleEvents = false;
            }
        }

        /// <summary>
        /// Check box path for activation. It updates feedback and queues code 70008 instead of
        /// running the wait form used by the buttons.
        /// </summary>
        private void FBact_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (feedback == null) return;
            if (sender == null) return;
            bool dut = ((CheckBox)sender).Checked;
            feedback.Activated = dut;
            #region use_backaccessmanager
            DaemonBackAccessManager.SimpleParameterHandler bh = new DaemonBackAccessManager.SimpleParameterHandler(FeedbackActionControls.BackendUpdateRoutine);
            DaemonBackAccessManager.addQueueControlNoRepeat(bh, 0, (this.actInstance != null) ?
                (object)this.actInstance : (object)this.actDevice,
                70008, doAllChnls ? 1 : 0, 0);
            #endregion
        }

        /// <summary>
        /// Static so it can run from the queue without this control. p1 is the instance or device,
        /// p2 the field code, and p3 above zero means all channels. The gateway is reached through
        /// the device's OwnerChannel, not through this control's fields.
        /// </summary>
        public static void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            if (p1 == null) return;
            DALI103InputInstance acins = null;
            DALI103Inputs acdev = null;
            DALI103Feedback fdk = null;
            // Device-level sends keep this feature value; only an instance replaces it with its
            // own sequence.
            int iseq = DALI103Features.DALIINST_FEATURE_TODEVICE;
            if (p1 is DALI103InputInstance)
            {
                acins = (DALI103InputInstance)p1;
                acdev = acins.OwnerDevice;
                if (acdev == null) return;
                //need to set instance
                fdk = acins.Feedback;
                iseq = acins.InstanceSequence;
                // Two sequence forms are rewritten before sending: 0xFF becomes 0xFD, and any
                // value whose top three bits are 110 keeps its low five bits under prefix 0x60.
                if (iseq == 0xFF)
                {
                    iseq = 0xFD;
                }
                else
                if ((iseq & 0xE0) == 0xC0)
                {
                    // Example: 0xC5 has (0xC5 & 0xE0) == 0xC0, so it becomes 0x60 | 0x05 = 0x65.
                    iseq = 0x60 | (iseq & 0x1F);
                }
            }
            else if (p1 is DALI103Inputs)
            {
                acins = null;
                acdev = (DALI103Inputs)p1;
                fdk = acdev.Feedback;
                //need to set device
            }
            else return;

            if (acdev == null) return;
            if (fdk == null) return;
            // Any missing owner link ends the routine without sending anything.
            DALIChannelControl tp = acdev.OwnerChannel;
            if (tp == null) return;
            MivanorGateway gwk = tp.OwnerGateway;
            if (gwk == null) return;

            DALIAddress adr = acdev.ShortAddress;
            uint chnlid = acdev.ChannelID;
            // Without the flag, only the channel whose index equals the device's ChannelID is
            // written.
            bool alchnls = (p3 > 0);
            for (int i = 0; i < gwk.Channels.Length; i++)
            {
                if (alchnls || (i == chnlid))
                {
                    DALIChannelControl curc = gwk.Channels[i];
                    // An unknown code matches no branch, so nothing is sent on that channel.
                    if (p2 == 70001)
                    {
                        #region timer
                        // For device-level settings, each channel's cached input at the same short
                        // address is updated too, so the cache matches what was sent.
                        if (iseq == DALI103Features.DALIINST_FEATURE_TODEVICE)
                        {
                            ((APIDALIChannelControl)curc).Cache.getInputAtSameAddresss(adr).Feedback.Timing = fdk.Timing;
                        }
                        curc.CtrlFeature.setFeedbackTiming(adr, iseq, fdk.Timing);
                        #endregion
                    }
                    else if (p2 == 70002)
                    {
                        #region active brightness
                        if (iseq == DALI103Features.DALIINST_FEATURE_TODEVICE)
                        {
                            ((APIDALIChannelControl)curc).Cache.getInputAtSameAddresss(adr).Feedback.ActiveBrightness = fdk.ActiveBrightness;
                        }
                        curc.CtrlFeature.setFeedbackActiveBrightness(adr, iseq, fdk.ActiveBrightness);
                        #endregion
                    }
                    else if (p2 == 70003)
                    {
                        #region active Audio volume
                        if (iseq == DALI103Features.DALIINST_FEATURE_TODEVICE)
                        {
                            ((APIDALIChannelControl)curc).Cache.getInputAtSameAddresss(adr).Feedback.ActiveVolume = fdk.ActiveVolume;
                        }
                        curc.CtrlFeature.setFeedbackSoundVolume(adr, iseq, fdk.ActiveVolume);
                        #endregion
                    }
                    else if (p2 == 70004)
                    {
                        #region active Audio pitch
                        if (iseq == DALI103Features.DALIINST_FEATURE_TODEVICE)
                        {
                            ((APIDALIChannelControl)curc).Cache.getInputAtSameAddresss(adr).Feedback.ActivePitch = fdk.ActivePitch;
                        }
                        curc.CtrlFeature.setFeedbackSoundPitch(adr, iseq, fdk.ActivePitch);
                        #endregion
                    }
                    else if (p2 == 70005)
                    {
                        #region active color
                        if (iseq == DALI103Features.DALIINST_FEATURE_TODEVICE)
                        {
                            ((APIDALIChannelControl)curc).Cache.getInputAtSameAddresss(adr).Feedback.ActiveColor = fdk.ActiveColor;
                        }
                        curc.CtrlFeature.setFeedbackActiveColor(adr, iseq, fdk.ActiveColor);
                        #endregion
                    }
                    else if (p2 == 70006)
                    {
                        #region inactive brightness
                        if (iseq == DALI103Features.DALIINST_FEATURE_TODEVICE)
                        {
                            ((APIDALIChannelControl)curc).Cache.getInputAtSameAddresss(adr).Feedback.InactiveBrightness = fdk.InactiveBrightness;
                        }
                        curc.CtrlFeature.setFeedbackInactiveBrightness(adr, iseq, fdk.InactiveBrightness);
                        #endregion
                    }
                    else if (p2 == 70007)
                    {
                        #region inactive color
                        if (iseq == DALI103Features.DALIINST_FEATURE_TODEVICE)
                        {
                            ((APIDALIChannelControl)curc).Cache.getInputAtSameAddresss(adr).Feedback.InactiveColor = fdk.InactiveColor;
                        }
                        curc.CtrlFeature.setFeedbackInactiveColor(adr, iseq, fdk.InactiveColor);
                        #endregion
                    }
                    else if (p2 == 70008)
                    {
                        #region Activate/Deactivate
                        if (iseq == DALI103Features.DALIINST_FEATURE_TODEVICE)
                        {
                            ((APIDALIChannelControl)curc).Cache.getInputAtSameAddresss(adr).Feedback.Activated = fdk.Activated;
                        }
                        curc.CtrlFeature.setFeabackActivateness(adr, iseq, fdk.Activated);
                        #endregion
                    }
                }
            }
        }

        #region ILanguagChangable 成員

        public void changeLanguageTextAtPost()
        {
            // Texts are looked up under the "DALI103FEEDBACKS" key for this control's children.
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI103FEEDBACKS");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Button1 requests group 0; button1 and button2 both start hidden.
            selectFTGP(0);
        }
        /// <summary>
        /// Sends SelectByGroup to all short addresses for every feature with the given group, on
        /// the device's channel or on all channels. Nothing is sent until setAccessDevice has set
        /// the gateway and feedback.
        /// </summary>
        public void selectFTGP(int gp)
        {
            if (feedback == null) return;
            if (gateway == null) return;
            for (int i = 0; i < gateway.Channels.Length; i++)
            {
                if (this.doAllChnls || (i == this.actDevice.ChannelID))
                {
                    gateway.Channels[i].CtrlFeature.SelectByGroup(DALIAddress.fromAllShortAddress(), DALI103Features.DALIINST_FEATURE_ALL, gp);
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Button2 requests group 31.
            selectFTGP(31);
        }
        #endregion
    }
}
