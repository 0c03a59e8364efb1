/*
 * Shows and edits the DT8 colour state of one DALI102Gear in a UserControl. changeWorkingObject
 * must be called first: it sets the gateway, the device and that device's channel, hands the
 * device to the embedded colour picker, then fills the screen through updateDALIText. Ticking an
 * enabled-channel box or Auto Activation changes the in-memory DT8Color and queues a
 * BackendUpdateRoutine write. The bottom buttons run reads, writes, activation and calibration
 * through DaemonBackAccessManager wait forms. While the control has a parent it listens on
 * NotifierManager for changes that other views make to the same device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.configurator.daliforms.gear102.subform;

namespace mivanor.jalrevo.configurator.daliforms.gear102
{
    public partial class DALI209RGB : UserControl , LanguagChangable 
    {
        /// <summary>
        /// Keys msgK01 and msgK02 give the message and caption of the upload confirmation;
        /// changeLanguageTextAtPost replaces the values with the text for the current language.
        /// </summary>
        private Dictionary<String, String> suplTexts = new Dictionary<String, String>()
        {
            { "msgK01", "Are you sure to upload this luminaires' attributes? Select Yes to continue."},
            { "msgK02", "Upload attributes"},
        };

        /// <summary>
        /// The array lists the group boxes in the same order as their TabIndex values in the
        /// designer (1 to 6), and the same array is passed again on every changeWorkingObject.
        /// </summary>
        private GroupBox[] groupBoxs; private GroupBoxReorder gboxReoder;
        /// <summary>
        /// True while updateDALIText copies device values into the check boxes, so the
        /// CheckedChanged handlers neither write those values back into the model nor queue device
        /// writes.
        /// </summary>
        private bool stopHandleEvents;
        private MivanorGateway gateway;
        /// <summary>
        /// Starts as an empty gear so actDevice is not null before changeWorkingObject runs.
        /// </summary>
        private DALI102Gear actDevice = new DALI102Gear(null);
        /// <summary>
        /// Stays null until changeWorkingObject; activateChg, doCalibration and
        /// BackendUpdateRoutine return early while it is null.
        /// </summary>
        private DALIChannelControl tpChnl = null;

        public DALI209RGB()
        {
            InitializeComponent();
            this.changeLanguageTextAtPost();

            //===============================================
            // Group-Box 針對 Tab Index 排序
            groupBoxs = new GroupBox[] {gbp2_1, gbp2_2, gbp2_6, gbp2_3, gbp2_4, gbp2_5 };
            gboxReoder = new GroupBoxReorder(groupBoxs, panel1, components, csXYon, 2);
            //===============================================
        }

        //===============================================
        // Listen all attribute change.
        ~DALI209RGB() { NotifierManager.removeListener(onAGAttributeChange, 0); }
        /// <summary>
        /// Notifications sent with this control as the source are skipped, so the one loadData
        /// raises does not redraw here; the wait form's completion callback does that instead. Only
        /// events about actDevice are handled: a bank change refreshes every field, while an RGBWAF
        /// value change only recomputes the output text.
        /// </summary>
        private void onAGAttributeChange(object source, object p1, int p2, int p3, int p4)
        {
            if (source == this) return;
            if (p1 == actDevice)
            {
                if (p2 == NotifierManager.EVENT_P1_DALI_GEAR_CHANGED) {
                    if (p3 == NotifierManager.EVENT_P2_DALI_GEAR_BANK_CHANGED)
                    {
                        updateDALIText();
                    }
                    if (p3 == NotifierManager.EVENT_P2_DALI_GEAR_RGBWAF_VALUE_CHANGED)
                    {
                        updateLightOutputPercentage();
                    }
                }
            }
        }

        //===============================================
        // Change working object and upload data.
        public void changeWorkingObject(MivanorGateway daligateway, DALI102Gear acdev)
        {
            gateway = daligateway; 
            actDevice = acdev;
            // daligateway must not be null, and the channel is looked up by the device's
            // ChannelID.
            tpChnl = daligateway.Channels[actDevice.ChannelID];

            gboxReoder.changeGroupBox(groupBoxs);
            this.ignoreColorPicker.changeWorkingObject(daligateway, new DALI102Gear[] { acdev });

            updateDALIText();
        }
        
        //===============================================
        // Part-1 : Update all attributes from DALI-102-Gear
        public void updateDALIText()
        {
            // The finally block clears the flag even if reading a device property throws, so later
            // user edits are still handled.
            stopHandleEvents = true;
            try
            {
                this.SuspendLayout();
                
                csXYon.Checked = actDevice.DT8Color.ColorStatus.XYCordinationActive;
                csCTon.Checked = actDevice.DT8Color.ColorStatus.ColorTemperatureActive;
                csPCon.Checked = actDevice.DT8Color.ColorStatus.PrimaryNActive;
                csRGBWAFon.Checked = actDevice.DT8Color.ColorStatus.RGBWAFActive;
                csAutoon.Checked = actDevice.DT8Color.ColorStatus.AutoCalibrationRunning;
                csAutopass.Checked = actDevice.DT8Color.ColorStatus.AutoCalibrationSuccessful;

                tfXYava.Checked = actDevice.DT8Color.TypeFeatures.XYCordinationAvailable;
                tfCTava.Checked = actDevice.DT8Color.TypeFeatures.ColorTemperatureAvailable;
                tfPRNO.Text = actDevice.DT8Color.TypeFeatures.NumberOfPrimaries.ToString();
                tfRGBWAF.Text = actDevice.DT8Color.TypeFeatures.NumberOfChannels.ToString();

                gfAutoAct.Checked = actDevice.DT8Color.FeatureStatus.AutomaticActivation;
                gfPCTread.Checked = actDevice.DT8Color.FeatureStatus.PhysicalColorTemperatureReadOnly;
                gfAutoCal.Checked = actDevice.DT8Color.FeatureStatus.AutoCalibrationAvailable;
                gfAutoRec.Checked = actDevice.DT8Color.FeatureStatus.AutoCalibrationRecoveryAvailable;

                enColor0.Checked = actDevice.DT8Color.isChannelEnabled(0);
                enColor1.Checked = actDevice.DT8Color.isChannelEnabled(1);
                enColor2.Checked = actDevice.DT8Color.isChannelEnabled(2);
                enColor3.Checked = actDevice.DT8Color.isChannelEnabled(3);
                enColor4.Checked = actDevice.DT8Color.isChannelEnabled(4);
                enColor5.Checked = actDevice.DT8Color.isChannelEnabled(5);

                updateLightOutputPercentage();

                this.ResumeLayout();
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        //===============================================
        // Part-2 : calculate the light output percentage
        public void updateLightOutputPercentage()
        {
            // PowerRatio is shown divided by 32, e.g. 48 gives "1.500"; a derating factor of 0.85
            // is shown as "85.0%".
            pwrRatio.Text = (actDevice.DT8Color.PowerRatio / 32.0).ToString("0.000");
            derFactor.Text = (actDevice.DT8Color.getDeratingFactor() * 100.0).ToString("0.0") + "%";

            // Entries 0 to 5 match the channel boxes tagged 0 to 5 (Red, Green, Blue, White,
            // Amber, Free), and all six are read, so the array needs at least six values. The
            // result depends on the device's current ArcLevel.
            double[] dis = actDevice.DT8Color.getColorLightOutputPercentage(actDevice.ArcLevel);
            String txt = dis[0].ToString("0.000") + "%, " + dis[1].ToString("0.000") + "%, " +
                         dis[2].ToString("0.000") + "%, " + dis[3].ToString("0.000") + "%, " +
                         dis[4].ToString("0.000") + "%, " + dis[5].ToString("0.000") + "%";
            lgtOut.Text = txt;
        }

        //===============================================
        // TOOLS-A-1 : DALI-102-Gear Data Upload/Download.
        private void bDownloadAll_Click(object sender, EventArgs e)
        {
            // Wired to the "Activate Changes" button. No completion callback is passed, so the
            // screen is not refreshed afterwards.
            DaemonBackAccessManager.startProcessWaitForm(this.activateChg, null, actDevice);
        }
        public void activateChg(ProcessingMessage pm)
        {
            if (tpChnl == null) { return; }
            tpChnl.CtrlColor.activateChange(actDevice.ShortAddress);
        }
        
        private void bGetBankCount_Click(object sender, EventArgs e)
        {
            // Wired to the "Download" button: loadData reads the colour data from the device, then
            // updateDALIText refreshes the screen.
            DaemonBackAccessManager.startProcessWaitForm(this.loadData, this.updateDALIText, actDevice);
        }
        public void loadData(ProcessingMessage pm)
        {
            if (this.gateway == null) { return; }

            // CancelReading is cleared before each read, and pm.Cancel.Value is passed by
            // reference so the loader can see a cancel requested from the wait form.
            gateway.DALIQuicks.CancelReading = false;
            DALIQuickAccess.loadDALI209ColorData(tpChnl, (DALI102Gear)pm.Parameter1, ref pm.Cancel.Value);
            
            // The notification is raised through Invoke on the control's thread. Its source is
            // this control, so other listeners refresh and this one ignores it.
            Invoke( new Action(()=>{
                NotifierManager.notifyAttributeChanges(this, actDevice, NotifierManager.EVENT_P1_DALI_GEAR_CHANGED, NotifierManager.EVENT_P2_DALI_GEAR_ONE_STATUS_CHANGED, actDevice.ShortAddress.Address);
            }));
        }

        /// <summary>
        /// Wired to the "Upload" button. It asks for confirmation, then writes the in-memory
        /// attributes to the gear.
        /// </summary>
        private void bDownloadOne_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this.suplTexts["msgK01"], this.suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes) { return; }
            DaemonBackAccessManager.startProcessWaitForm(this.uploadAllData, this.updateDALIText, actDevice);
        }
        public void uploadAllData(ProcessingMessage pm)
        {
            if (this.gateway == null) { return; }

            // Writes run one at a time, with a cancel check between steps, so cancelling keeps any
            // writes already sent. Code 1 sends the gear features, codes 1000 to 1006 follow, code
            // 1 is sent again, and then code 100 sends the enabled channels.
            this.BackendUpdateRoutine(actDevice, 1);
            for (int i = 1000; i <= 1006; i++)
            {
                if (pm.isCancel()) { return; }
                this.BackendUpdateRoutine(actDevice, i);
            }

            if (pm.isCancel()) { return; }
            this.BackendUpdateRoutine(actDevice, 1);

            if (pm.isCancel()) { return; }
            this.BackendUpdateRoutine(actDevice, 100);
            if (pm.isCancel()) { return; }

            // The device's current colour type chooses which codes go to the colour picker's own
            // BackendUpdateRoutine, and each group is sent in the order listed.
            if (actDevice.DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_XY_COORDINATE)
            {
                ignoreColorPicker.BackendUpdateRoutine(actDevice, 2001);
                if (pm.isCancel()) { return; }
            }
            if (actDevice.DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE)
            {
                ignoreColorPicker.BackendUpdateRoutine(actDevice, 2005);
                if (pm.isCancel()) { return; }

                ignoreColorPicker.BackendUpdateRoutine(actDevice, 2006);
                if (pm.isCancel()) { return; }

                ignoreColorPicker.BackendUpdateRoutine(actDevice, 2007);
                if (pm.isCancel()) { return; }

                ignoreColorPicker.BackendUpdateRoutine(actDevice, 2003);
                if (pm.isCancel()) { return; }

                ignoreColorPicker.BackendUpdateRoutine(actDevice, 2004);
                if (pm.isCancel()) { return; }

                ignoreColorPicker.BackendUpdateRoutine(actDevice, 2002);
                if (pm.isCancel()) { return; }
            }
            if (actDevice.DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_RGBWAF)
            {
                ignoreColorPicker.BackendUpdateRoutine(actDevice, 2009);
                if (pm.isCancel()) { return; }

                ignoreColorPicker.BackendUpdateRoutine(actDevice, 2000);
                if (pm.isCancel()) { return; }
            }
            if (actDevice.DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_PRIMARY_NUMBER)
            {
                ignoreColorPicker.BackendUpdateRoutine(actDevice, 3010);
                if (pm.isCancel()) { return; }

                ignoreColorPicker.BackendUpdateRoutine(actDevice, 3011);
                if (pm.isCancel()) { return; }

                ignoreColorPicker.BackendUpdateRoutine(actDevice, 3012);
                if (pm.isCancel()) { return; }

                ignoreColorPicker.BackendUpdateRoutine(actDevice, 3013);
                if (pm.isCancel()) { return; }

                ignoreColorPicker.BackendUpdateRoutine(actDevice, 3014);
                if (pm.isCancel()) { return; }

                ignoreColorPicker.BackendUpdateRoutine(actDevice, 3015);
                if (pm.isCancel()) { return; }
            }
        }

        //===============================================
        // TOOLS-A-2 : Calibration routine
        private void button1_Click(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(this.doCalibration, null, actDevice);
        }
        public void doCalibration(ProcessingMessage pm)
        {
            if (tpChnl == null) { return; }
            tpChnl.CtrlColor.startCalibration(actDevice.ShortAddress);
        }

        //===============================================
        // TOOLS-B : Activate information.
        private void gfAutoAct_CheckedChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            // The model is updated first, because write code 1 sends FeatureStatus.ToAsByte(),
            // which is built from it.
            actDevice.DT8Color.FeatureStatus.AutomaticActivation = gfAutoAct.Checked;
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, actDevice, 1);
        }

        //===============================================
        // TOOLS-D : Do Attribute to Backend updating.
        public void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            if (actDevice == null) { return; }
            if (gateway == null) { return; }
            if (tpChnl == null) { return; }

            if (p2 == 1)
            {
                tpChnl.CtrlColor.setGearFeatures(actDevice.ShortAddress, actDevice.DT8Color.FeatureStatus.ToAsByte());
            }
            if (p2 == 100)
            {
                tpChnl.CtrlColor.setEnabledChannels(actDevice.ShortAddress, actDevice.DT8Color.EnabledChannels);
            }
        }

        //===============================================
        // LightOutPut Calculator Related Stuffs
        private void enColor0_CheckedChanged(object sender, EventArgs e)
        {
            // Handles all six enabled-channel boxes.
            if (this.stopHandleEvents) { return; }
            if (sender == null) { return; }

            int divt = 0;
            // Each box's Tag holds its channel index as text ("0" to "5"); a Tag that is not a
            // number is ignored.
            if (!int.TryParse(((Control)sender).Tag.ToString(), out divt)) { return; }

            actDevice.DT8Color.setChannelEnabled(divt, ((CheckBox)sender).Checked);
            // The output text is recomputed at once from the model, and the channel write (code
            // 100) is queued to run later.
            updateLightOutputPercentage();

            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, actDevice, 100);
        }

        //===============================================
        // Set Language at Post.
        public void changeLanguageTextAtPost()
        {
            // Control texts are looked up by control name in the "DALI209Color" text set.
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI209Color");
            ToolDisplayLanguage.roundDisplayTextOfSets(this.suplTexts, "DALI209Color");
        }

        //===============================================
        // Listen form all event.
        private void DALI209RGB_ParentChanged(object sender, EventArgs e)
        {
            // The listener is added when the control is attached to a parent and removed when it
            // is detached; the finalizer removes it too.
            if (this.Parent == null) { NotifierManager.removeListener(onAGAttributeChange, 0); }
            else { NotifierManager.addListener(onAGAttributeChange, 0); }
        }
    }
}
