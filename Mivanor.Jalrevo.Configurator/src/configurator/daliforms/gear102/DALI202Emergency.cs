/*
 * Shows and edits the DALI emergency (device type 1) data of one selected control gear, and sends
 * emergency commands to it through the gateway channel the gear sits on. changeWorkingObject has
 * to run first: it stores the gateway, the gear and its channel, which every background routine
 * reads, and then repaints the fields. Download reads all values into actDevice.DT1Emergency and
 * Upload writes the editable ones; each runs inside a wait form with updateDALIText as the
 * follow-up step. Editing a cyan textbox parses its text into actDevice, and for level, prolong
 * time and the two intervals it also queues BackendUpdateRoutine with a code that picks which
 * value to send. The stopHandleEvents flag keeps those edit handlers quiet while updateDALIText
 * fills the boxes.
 */
using System;
using System.Windows.Forms;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;

using mivanor.jalrevo.configurator.util;
using System.Collections.Generic;

namespace mivanor.jalrevo.configurator.daliforms.gear102
{
    public partial class DALI202Emergency : UserControl, LanguagChangable
    {
        #region "Work with DALI Chip and Control"

		// select Gear controlled by Control gear
        private MivanorGateway gateway = null;
        /// <summary>
        /// Channel of the selected gear, taken from the gateway's channel list in
        /// changeWorkingObject. Every device command in this control goes through its
        /// CtrlEmergency.
        /// </summary>
        private DALIChannelControl tpChnl = null;

        public delegate void SimpleHandler();
        #endregion

        /// <summary>
        /// Starts as a placeholder gear with no gateway. Until changeWorkingObject runs, edits land
        /// on this placeholder, and the background routines stop at their gateway null check.
        /// </summary>
        private DALI102Gear actDevice = new DALI102Gear(null);
        /// <summary>
        /// Holds all eight group boxes in the order gbp2_1 to gbp2_8. The array is handed to
        /// GroupBoxReorder in the constructor and again each time the working object changes.
        /// </summary>
        private System.Windows.Forms.GroupBox[] groupBoxs;
        private GroupBoxReorder gboxReoder = null;

        /// <summary>
        /// Set while updateDALIText writes the textboxes. Their TextChanged handlers then return at
        /// once instead of treating text filled in by the program as user edits and queuing device
        /// writes.
        /// </summary>
        private bool stopHandleEvents = false;

        public DALI202Emergency() {
            // default UI event functions
            InitializeComponent();

            // Field initializers, including suplTexts, have already run at this point, so the
            // language pass can replace the upload prompt texts as well as the control captions.
            changeLanguageTextAtPost();
            groupBoxs = new System.Windows.Forms.GroupBox[] { gbp2_1, gbp2_2, gbp2_3, 
                gbp2_4, gbp2_5, gbp2_6, gbp2_7, gbp2_8};

            gboxReoder = new GroupBoxReorder(groupBoxs, dt1EmgLv, components, dt1ST0, 2);
        }

        #region "Process for update selected device object and Display Render"

        /// <summary>
        /// update the work DALIGatewat object and DALIGear object
        /// </summary>
        /// <param name="daligateway">current DALI Gateway</param>
        /// <param name="acdev">selected DALI Gear</param>
        public void changeWorkingObject(MivanorGateway daligateway, DALI102Gear acdev)
        {
            gateway = daligateway;

            actDevice = acdev;
            // The channel is chosen by using the gear's ChannelID as an index into the gateway's
            // channel list, so that ID has to be a valid index into the list.
            tpChnl = daligateway.Channels[(int)actDevice.ChannelID];
            gboxReoder.changeGroupBox(groupBoxs);
            // The repaint uses whatever actDevice already holds. Nothing is read from the device
            // until Download is pressed.
            updateDALIText();
            
        }

        /// <summary>
        /// Update the displaying fields
        /// </summary>
        public void updateDALIText() {
            // mask user to modify text
            stopHandleEvents = true;
            // The finally block clears stopHandleEvents on every exit, including the early return
            // below and any exception, so later user edits are handled again.
            try
            {
                #region "Basic display"

                if (actDevice == null) return;  // exception handle

                // Status tab
                dt1ST0.Checked = actDevice.DT1Emergency.Status.InhibitMode;
                dt1ST1.Checked = actDevice.DT1Emergency.Status.FunctionTestPassed;
                dt1ST2.Checked = actDevice.DT1Emergency.Status.DurationTestPassed;
                dt1ST3.Checked = actDevice.DT1Emergency.Status.BatteryFullyCharged;
                dt1ST4.Checked = actDevice.DT1Emergency.Status.FunctionTestPending;
                dt1ST5.Checked = actDevice.DT1Emergency.Status.DurationTestPending;
                dt1ST6.Checked = actDevice.DT1Emergency.Status.IdentificationActive;
                dt1ST7.Checked = actDevice.DT1Emergency.Status.PhysicalSelected;
                // Feature tab
                dt1FT0.Checked = actDevice.DT1Emergency.Features.IntegralEmergencyGear;
                dt1FT1.Checked = actDevice.DT1Emergency.Features.MaintainedControlGear;
                dt1FT2.Checked = actDevice.DT1Emergency.Features.SwitchedMaintainedGear;
                dt1FT3.Checked = actDevice.DT1Emergency.Features.AutoTestCapability;
                dt1FT4.Checked = actDevice.DT1Emergency.Features.AdjustableEmergencyLevel;
                dt1FT5.Checked = actDevice.DT1Emergency.Features.HardwiredInhibitSupported;
                dt1FT6.Checked = actDevice.DT1Emergency.Features.PhysicalSelectionSupported;
                dt1FT7.Checked = actDevice.DT1Emergency.Features.RelightInRestSupported;
                // failure status tab
                dt1ERR0.Checked = actDevice.DT1Emergency.FailureStatus.CircuitFailure;
                dt1ERR1.Checked = actDevice.DT1Emergency.FailureStatus.BatteryDurationFailure;
                dt1ERR2.Checked = actDevice.DT1Emergency.FailureStatus.BatteryFailure;
                dt1ERR3.Checked = actDevice.DT1Emergency.FailureStatus.EmergencyLampFailure;
                dt1ERR4.Checked = actDevice.DT1Emergency.FailureStatus.FunctionTestMaxExceeded;
                dt1ERR5.Checked = actDevice.DT1Emergency.FailureStatus.DurationTestMaxExceeded;
                dt1ERR6.Checked = actDevice.DT1Emergency.FailureStatus.FunctionTestFailed;
                dt1ERR7.Checked = actDevice.DT1Emergency.FailureStatus.DurationTestFailed;
                // emergency mode
                dt1MD0.Checked = actDevice.DT1Emergency.EmergencyMode.ResetModeActive;
                dt1MD1.Checked = actDevice.DT1Emergency.EmergencyMode.NormalModeActive;
                dt1MD2.Checked = actDevice.DT1Emergency.EmergencyMode.EmergencyModeActive;
                dt1MD3.Checked = actDevice.DT1Emergency.EmergencyMode.ExtendedEmergencyActive;
                dt1MD4.Checked = actDevice.DT1Emergency.EmergencyMode.FunctionTestInProgress;
                dt1MD5.Checked = actDevice.DT1Emergency.EmergencyMode.DurationTestInProgress;
                dt1MD6.Checked = actDevice.DT1Emergency.EmergencyMode.HardwiredInhibitActive;
                dt1MD7.Checked = actDevice.DT1Emergency.EmergencyMode.HardwiredSwitchOn;
                // Emergency 
                dt1PlgTime.Text = (((double)actDevice.DT1Emergency.ProlongTime) / 2d).ToString("0.0") + " m";
                dt1EmLv.Text = actDevice.DT1Emergency.EmergencyLevel.ToString();
                dt1PhMax.Text = actDevice.DT1Emergency.EmergencyMaxLevel.ToString();
                dt1PhMin.Text = actDevice.DT1Emergency.EmergencyMinLevel.ToString();
                dt1EmTime.Text = actDevice.DT1Emergency.LampEmergencyTime.ToString() + " h";
                // Total operation time is stored in steps of four hours and rated duration in
                // steps of two minutes. A stored 10 shows as "40 h", and a stored 60 in the next
                // line shows as "120 m".
                dt1LampTime.Text = (((uint)actDevice.DT1Emergency.LampTotalOperationTime) * 4).ToString() + " h";
                dt1RtDur.Text = (((uint)actDevice.DT1Emergency.RatedDuration) * 2).ToString() + " m";
                dt1DurRes.Text = actDevice.DT1Emergency.DurationTestResult.ToString();
                // A charge of 255 or more shows as Unknown. Otherwise the value is scaled against
                // 254 with integer division, so 254 gives 100% and 127 gives 127 * 100 / 254 =
                // 50%.
                if (actDevice.DT1Emergency.BatteryCharge >= 255) dt1BtChar.Text = "Unknown";
                else dt1BtChar.Text = (actDevice.DT1Emergency.BatteryCharge * 100 / 254).ToString() + "%";

                // Auto Testing
                dt1FuncNext.Text = actDevice.DT1Emergency.NextFunctionTestTime.ToString();
                dt1DurNext.Text = actDevice.DT1Emergency.NextDurationTestTime.ToString();
                // Writing the interval boxes raises their TextChanged handlers, which return early
                // here because stopHandleEvents is still set.
                dt1FunInter.Text = actDevice.DT1Emergency.FunctionTestInterval.ToString();
                dt1DurInter.Text = actDevice.DT1Emergency.DurationTestInterval.ToString();


            #endregion

            } finally
            {
                stopHandleEvents = false;
            }
        }

        #endregion

        /// <summary>
        /// Download the details
        /// </summary>
        /// <param name="sender">the onject which triggles the event</param>
        /// <param name="e">the event parameters</param>
        private void button3_Click(object sender, EventArgs e) {
            // loadData runs as the background job and updateDALIText as the follow-up, so the
            // fields are repainted only after all reads have finished.
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(loadData), 
                new DaemonBackAccessManager.SimpleHandler(updateDALIText), actDevice, null, null);
            // reload data afterwards
        }

        # region "Subprogram for Background Job"
        /// <summary>
        /// Download data from EEPROM
        /// </summary>
        public void loadData(ProcessingMessage pm) {
            // Without a gateway nothing is read, and actDevice keeps its previous values, which
            // the follow-up repaint shows again.
            if (gateway == null) return;
            // Get Current Emergency Status and mode
            actDevice.DT1Emergency.Status = tpChnl.CtrlEmergency.getEmergencyStatus(actDevice.ShortAddress);
            actDevice.DT1Emergency.EmergencyMode = tpChnl.CtrlEmergency.getEmergencyMode(actDevice.ShortAddress);
            actDevice.DT1Emergency.Features = tpChnl.CtrlEmergency.getFeatures(actDevice.ShortAddress);
            actDevice.DT1Emergency.FailureStatus = tpChnl.CtrlEmergency.getFailureStatus(actDevice.ShortAddress);
            actDevice.DT1Emergency.BatteryCharge = (short)tpChnl.CtrlEmergency.getBatteryCharge(actDevice.ShortAddress);
            actDevice.DT1Emergency.DurationTestResult = (short)tpChnl.CtrlEmergency.getDurationTestResult(actDevice.ShortAddress);
            actDevice.DT1Emergency.LampEmergencyTime = (short)tpChnl.CtrlEmergency.getLampEmergencyTime(actDevice.ShortAddress);
            actDevice.DT1Emergency.LampTotalOperationTime = (short)tpChnl.CtrlEmergency.getLampTotalOperationTime(actDevice.ShortAddress);
            actDevice.DT1Emergency.EmergencyLevel = (short)tpChnl.CtrlEmergency.getEmergencyLevel(actDevice.ShortAddress);
            actDevice.DT1Emergency.EmergencyMinLevel  = (short)tpChnl.CtrlEmergency.getEmergencyMinLevel(actDevice.ShortAddress);
            actDevice.DT1Emergency.EmergencyMaxLevel = (short)tpChnl.CtrlEmergency.getEmergencyMaxLevel(actDevice.ShortAddress);
            actDevice.DT1Emergency.RatedDuration = (short)tpChnl.CtrlEmergency.getRatedDuration(actDevice.ShortAddress);
            // The next-test times are stored without a cast and shown with plain ToString in the
            // Auto Testing box.
            actDevice.DT1Emergency.NextDurationTestTime = tpChnl.CtrlEmergency.getNextDurationTestTime(actDevice.ShortAddress);
            actDevice.DT1Emergency.NextFunctionTestTime = tpChnl.CtrlEmergency.getNextFunctionTestTime(actDevice.ShortAddress);
            actDevice.DT1Emergency.FunctionTestInterval = (short)tpChnl.CtrlEmergency.getFunctionTestInterval(actDevice.ShortAddress);
            actDevice.DT1Emergency.DurationTestInterval = (short)tpChnl.CtrlEmergency.getDurationTestInterval(actDevice.ShortAddress);
            actDevice.DT1Emergency.ProlongTime = (short)tpChnl.CtrlEmergency.getProlongTime(actDevice.ShortAddress);
            // TestExecutionTimeout is read and stored, but no field of this control displays it.
            actDevice.DT1Emergency.TestExecutionTimeout = (short)tpChnl.CtrlEmergency.getTestExecutionTimeout(actDevice.ShortAddress);

        }

        #endregion


        /// <summary>
        /// Upload details
        /// </summary>
        /// <param name="sender">the onject which triggles the event</param>
        /// <param name="e">the event parameters</param>
        private void button4_Click(object sender, EventArgs e) {
            // Messsage box pops
            if (!(MessageBox.Show(suplTexts["msgK01"], suplTexts["msgK02"], MessageBoxButtons.YesNo) == DialogResult.Yes)) return;
            // after upload, start a new thread to reload all data
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(saveData), 
                new DaemonBackAccessManager.SimpleHandler(updateDALIText), actDevice, null, null);
            // Reload all

        }

        # region "Subprogram for Background Job"

        /// <summary>
        /// Save all changed data to EEPROM
        /// </summary>
        public void saveData(ProcessingMessage pm)
        {
            // Error handle
            if (gateway == null) return;
            // upload Emergency properties
            tpChnl.CtrlEmergency.setEmergencyLevel(actDevice.ShortAddress, actDevice.DT1Emergency.EmergencyLevel);
            // ProlongTime is sent in the same half-minute units it is stored in.
            tpChnl.CtrlEmergency.setProlongTime(actDevice.ShortAddress, (int)actDevice.DT1Emergency.ProlongTime);
            // Both delays go through the same setTestDelayTime command. Each is sent directly
            // before the interval it belongs to, which matches the form's note that the delay is
            // used when the test interval is updated.
            tpChnl.CtrlEmergency.setTestDelayTime(actDevice.ShortAddress, actDevice.DT1Emergency.FunctionTestDelayTime);
            tpChnl.CtrlEmergency.setFunctionTestInterval(actDevice.ShortAddress, actDevice.DT1Emergency.FunctionTestInterval);
            tpChnl.CtrlEmergency.setTestDelayTime(actDevice.ShortAddress, actDevice.DT1Emergency.DurationTestDelayTime);
            tpChnl.CtrlEmergency.setDurationTestInterval(actDevice.ShortAddress, actDevice.DT1Emergency.DurationTestInterval);
        }

        #endregion

        #region "Subprogram for background launch"
        /// <summary>
        /// update the backend information. This subprogram is called by background manager.
        /// </summary>
        /// <param name="p1">Not used</param>
        /// <param name="p2">Type of updating</param>
        /// <param name="p3"></param>
        /// <param name="p4"></param>
        public void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            // Error handle

            if (actDevice == null) return;
            // These null checks turn a queued update into a no-op when no gear, gateway or channel
            // has been set.
            if (gateway == null) return;
            if (tpChnl == null) return;
            // p2 picks the value to send: 1 is the emergency level, 2 the prolong time, 3 the
            // function-test delay and interval, and 4 the duration-test delay and interval. Any
            // other code sends nothing, and p1, p3 and p4 are not read.
            if (p2 == 1) // emergency level
            {
                tpChnl.CtrlEmergency.setEmergencyLevel(actDevice.ShortAddress, actDevice.DT1Emergency.EmergencyLevel);
            }
            else if(p2 == 2) // Prolong Time
            {
                tpChnl.CtrlEmergency.setProlongTime(actDevice.ShortAddress, (int)actDevice.DT1Emergency.ProlongTime);
            }
            else if(p2 == 3) // Function Test
            {
                // The delay textbox only stores its value, so the delay reaches the device here,
                // ahead of the interval, whenever the interval is edited.
                tpChnl.CtrlEmergency.setTestDelayTime(actDevice.ShortAddress, actDevice.DT1Emergency.FunctionTestDelayTime);
                tpChnl.CtrlEmergency.setFunctionTestInterval(actDevice.ShortAddress, (int)actDevice.DT1Emergency.FunctionTestInterval);
            }else if(p2 == 4) // Duration Test
            {
                tpChnl.CtrlEmergency.setTestDelayTime(actDevice.ShortAddress, actDevice.DT1Emergency.DurationTestDelayTime);
                tpChnl.CtrlEmergency.setDurationTestInterval(actDevice.ShortAddress, (int)actDevice.DT1Emergency.DurationTestInterval);
            }
        }

        #endregion

        /// <summary>
        /// To be called when changes occur
        /// </summary>
        public void changeLanguageTextAtPost() {

            // Change the word
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI202Emergency");
            // suplTexts is translated in place under the same section name, so the upload
            // confirmation follows the chosen language.
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI202Emergency");
        }

        // message for uploading
        private Dictionary<string, string> suplTexts = new Dictionary<string, string> {
            { "msgK01", "Are you sure to upload this luminaires' attributes? Select Yes to continue."},
            { "msgK02",  "Upload attributes"}
        };

        private void button1_Click(object sender, EventArgs e)
        {
            // The reset runs in the background and is followed by a repaint, so the new lamp times
            // appear without a separate download.
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(resetTimerAndLoad),
        new DaemonBackAccessManager.SimpleHandler(updateDALIText), actDevice, null, null);
        
        }

        private void resetTimerAndLoad(ProcessingMessage pm)
        {
            if (gateway == null) return;
            // Only the two lamp times are read back after the reset; the rest of actDevice is left
            // as it was.
            tpChnl.CtrlEmergency.resetLampTime(actDevice.ShortAddress);
            actDevice.DT1Emergency.LampEmergencyTime = (short)tpChnl.CtrlEmergency.getLampEmergencyTime(actDevice.ShortAddress);
            actDevice.DT1Emergency.LampTotalOperationTime = (short)tpChnl.CtrlEmergency.getLampTotalOperationTime(actDevice.ShortAddress);

        }

        private void button2_Click(object sender, EventArgs e)
        {
            // No follow-up handler is passed, so the fields are not repainted after the command.
            // Status and mode changes show only after the next download.
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(runRestFunc),
          null, actDevice, null, null);
        }

        private void runRestFunc(ProcessingMessage pm)
        {
            if (gateway == null) return;
            tpChnl.CtrlEmergency.sendRest(actDevice.ShortAddress);
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(runInhibitFunc),
         null, actDevice, null, null);
        }

        private void runInhibitFunc(ProcessingMessage pm)
        {
            if (gateway == null) return;
            tpChnl.CtrlEmergency.sendInhibit(actDevice.ShortAddress);
        }

        private void button4_Click_1(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(runRelightFunc),
         null, actDevice, null, null);
        }

        private void runRelightFunc(ProcessingMessage pm)
        {
            if (gateway == null) return;
            tpChnl.CtrlEmergency.relightAndResetInihibit(actDevice.ShortAddress);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // This follows the same pattern as the Rest button: one command in a wait form and no
            // repaint afterwards.
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(runStartFuncTest),
         null, actDevice, null, null);
        }

        private void runStartFuncTest(ProcessingMessage pm)
        {
            if (gateway == null) return;
            tpChnl.CtrlEmergency.startFunctionTest(actDevice.ShortAddress);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(runStartDuraTest),
                         null, actDevice, null, null);
        }

        private void runStartDuraTest(ProcessingMessage pm)
        {
            if (gateway == null) return;
            tpChnl.CtrlEmergency.startDurationTest(actDevice.ShortAddress);
        }

        private void button9_Click(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(runResetFuncFlag),
                         null, actDevice, null, null);
        }

        private void runResetFuncFlag(ProcessingMessage pm)
        {
            if (gateway == null) return;
            tpChnl.CtrlEmergency.resetFunctionTestFlag(actDevice.ShortAddress);
        }

        private void button11_Click(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(runResetDuraFlag),
                         null, actDevice, null, null);
        }

        private void runResetDuraFlag(ProcessingMessage pm)
        {
            if (gateway == null) return;
            tpChnl.CtrlEmergency.resetDurationTestFlag(actDevice.ShortAddress);
        }

        private void button7_Click(object sender, EventArgs e)
        {
            // Stop Test also sends one command without a repaint, so the test-in-progress boxes
            // keep their old state until the next download.
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(runStopTest),
                         null, actDevice, null, null);
        }

        private void runStopTest(ProcessingMessage pm)
        {
            if (gateway == null) return;
            tpChnl.CtrlEmergency.stopTest(actDevice.ShortAddress);
        }

        private void dt1EmLv_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            // Error handle
            if (actDevice == null) return;
            string str = ((TextBox)sender).Text;
            // The text is converted by DALI102Gear.getDALIArcLevelByString and narrowed to short
            // before it is stored as the emergency level.
            actDevice.DT1Emergency.EmergencyLevel = (short)DALI102Gear.getDALIArcLevelByString(str);

            // The trailing 1 matches the emergency-level branch of BackendUpdateRoutine, so only
            // that value is sent to the gear.
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, null, 1);
        
        }

        private void dt1PlgTime_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            // Error handle
            if (actDevice == null) return;
            double dval;
            // The box is filled as "2.5 m", and text carrying that unit suffix does not parse as a
            // double, so the user must type a bare number. Any text that fails to parse is ignored
            // and nothing is sent.
            if (!double.TryParse(((TextBox)sender).Text, out dval)) {
                return;
            }
            // Minutes are turned back into half-minute units: 2.5 becomes 5, while 2.7 gives 5.4,
            // which the short cast truncates to 5.
            actDevice.DT1Emergency.ProlongTime = (short)(dval * 2);

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, null, 2);
        }

        private void dt1FunDelay_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            // Error handle
            if (actDevice == null) return;
            int ints;
            if (!int.TryParse(((TextBox)sender).Text, out ints))
            {
                return;
            }
            // The value is only stored and no update is queued. It reaches the device when the
            // function test interval is next edited or on Upload.
            actDevice.DT1Emergency.FunctionTestDelayTime = ints;
        }

        private void dt1DurDelay_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            // Error handle
            if (actDevice == null) return;
            int ints;
            if (!int.TryParse(((TextBox)sender).Text, out ints))
            {
                return;
            }
            // The value is only stored and no update is queued. It reaches the device when the
            // duration test interval is next edited or on Upload.
            actDevice.DT1Emergency.DurationTestDelayTime = ints;
        }

        private void dt1FunInter_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            // Error handle
            if (actDevice == null) return;
            int ints;
            if (!int.TryParse(((TextBox)sender).Text, out ints))
            {
                return;
            }
            // The cast to short wraps values above 32767; for example, 40000 becomes -25536.
            actDevice.DT1Emergency.FunctionTestInterval = (short)ints;

            // Code 3 sends the stored function-test delay followed by this interval.
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, null, 3);
        }

        private void dt1DurInter_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            // Error handle
            if (actDevice == null) return;
            int ints;
            if (!int.TryParse(((TextBox)sender).Text, out ints))
            {
                return;
            }
            actDevice.DT1Emergency.DurationTestInterval = (short)ints;
            // Code 4 sends the stored duration-test delay followed by this interval.
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, null, 4);

        }
    }
}
