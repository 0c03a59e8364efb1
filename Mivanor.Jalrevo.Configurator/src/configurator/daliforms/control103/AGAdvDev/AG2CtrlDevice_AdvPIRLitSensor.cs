/*
 * Edits the option bank and two instances of a sensor input device, keeping form controls, an
 * in-memory device model and the device on the bus in step. changeEngagedDevice binds a gateway
 * and device, picks the group-box layout and the light-sensing preset table from option byte 0x01,
 * then fills the controls through updateInstData and draws the trigger logs. Each edit handler
 * writes the new value into the model and queues a coded request through DaemonBackAccessManager,
 * which BackendUpdateRoutine later turns into the matching bus call. The stopHandleEvents flag
 * mutes those handlers while the code itself sets control values, and txtBox_Leave redraws an
 * edited box from the model. Download reloads bank and instance data behind a wait form; Upload
 * writes everything back in one pass through doUploadInstanceAdvance.
 */
namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvDev
{
    #region Local Files

    using mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst;
    using mivanor.jalrevo.configurator.util;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;
    using mivanor.jalrevo.dali;
    using mivanor.jalrevo.dali.api;
    using mivanor.jalrevo.dali.objs;

    #endregion

    public partial class AG2CtrlDevice_AdvPIRLitSensor : UserControl, LanguagChangable
    {
        /*************************************************************************/
        private static int STATIC_LOGS_OFFSET = 0x1A/*26*/;
        /*************************************************************************/
        public static int OPTION_BANK = 3;
        /// <summary>
        /// Minimum option-bank length that updateInstData, doUploadInstanceAdvance and txtBox_Leave
        /// need before indexing; their fixed reads stop at offset 0x12, while the thermal fields
        /// from 0x13 up sit behind their own length checks.
        /// </summary>
        public static int OPTION_BANK_SIZE = 24;
        /*************************************************************************/
        private static string[] OptionsOne = new string[9]{
            "0: 0~2728.000 (ICx8)", "1: 0~1364.000 (ICx8)", "2: 0~ 654.720 (ICx48)", "3: 0~ 327.360 (ICx48)",
            "4: 0~ 163.680 (ICx96)", "5: 0~  81.840 (ICx96)", "6: 0~  40.960 (ICx96)", "7: 0~  10.230 (ICx96)", "Other" };
        /*************************************************************************/
        private static string[] OptionsTwo = new string[9]{
            "0: 0~7500.00 (ICx2)", "1: 0~3750.00 (ICx2)", "2: 0~1875.00 (ICx64)", "3: 0~ 937.50 (ICx64)",
            "4: 0~ 468.75 (ICx64)", "5: 0~ 234.38 (ICx128)", "6: 0~ 118.19 (ICx128)", "7: 0~  58.60 (ICx128)", "Other" };
        /*************************************************************************/
        public delegate void SimpleHandler();
        /*************************************************************************/
        private GroupBox[] AdvAList;
        /// <summary>
        /// AdvBList is AdvAList plus the thermal compensation box gbp2_3b; changeEngagedDevice
        /// hands one of the two arrays to reorder depending on bit 0 of option byte 0x01.
        /// </summary>
        private GroupBox[] AdvBList;
        /*************************************************************************/
        private MivanorGateway gateway;
        /// <summary>
        /// Bound device model, null until changeEngagedDevice runs; every handler here writes into
        /// its option-bank list directly before queueing the matching bus write.
        /// </summary>
        private DALI103Inputs actDevice;
        /// <summary>
        /// Owner channel of actDevice, taken in changeEngagedDevice and used by loadData, the
        /// upload path and the log reader; BackendUpdateRoutine instead looks the channel up from
        /// the queued device.
        /// </summary>
        private DALIChannelControl tpChnl;
        /// <summary>
        /// Lays the group boxes out inside the scrolling panel lbMDPBTN; changeGroupBox swaps the
        /// visible set.
        /// </summary>
        private GroupBoxReorder reorder;
        /*************************************************************************/
        private bool stopHandleEvents = false;
        /// <summary>
        /// stopHandleEvents is raised while code fills controls so their change handlers return at
        /// once. unlocked stays false until the first bank write is queued after a bind or
        /// download; it travels as p3, so BackendUpdateRoutine writes 0x55 to offset 0x02 ahead of
        /// that first write only.
        /// </summary>
        private bool unlocked = false;
        /*************************************************************************/
        #region additional language text support
        Dictionary<string, string> suplTexts = new Dictionary<string, string>() {
            { "msgK01", "Group #" },
            { "msgK02", "Luminaire #" },
            { "msgK03", "To All" },

            { "msgK28", "Are you sure to upload this controller's all advance parameters? Select Yes to continue." },
            { "msgK29", "Upload advance parameters" },
        };
        #endregion
        /*************************************************************************/
        public AG2CtrlDevice_AdvPIRLitSensor()
        {
            // InitializeComponent must come first because everything below fills the controls it
            // creates; the language pass then replaces the suplTexts entries before they become
            // combo item text.
            InitializeComponent();
            ///////////
            this.changeLanguageTextAtPost();
            ///////////
            this.AdvAList = new GroupBox[] { this.gbp2_1, this.gbp2_2, this.gbp2_3, this.gbp2_4 };
            this.AdvBList = new GroupBox[] { this.gbp2_1, this.gbp2_2, this.gbp2_3, this.gbp2_3b, this.gbp2_4 };
            ///////////
            smpAsso.Items.Clear();
            // The designer placeholder items are replaced by 81 entries: index 0 is "To All", 1 to
            // 16 are groups 0 to 15, and 17 to 80 are luminaires 0 to 63. updateInstData and both
            // target SelectedIndexChanged handlers translate to and from these exact offsets.
            smpTarget.Items.Clear();
            smpTarget.Items.Add(suplTexts["msgK03"]);
            smpAsso.Items.Add(suplTexts["msgK03"]);
            for (int i = 0; i < 16; ++i)
            {
                smpTarget.Items.Add(suplTexts["msgK01"] + i.ToString());
                smpAsso.Items.Add(suplTexts["msgK01"] + i.ToString());
            }
            string display = suplTexts["msgK02"];
            for (int i = 0; i < 64; ++i)
            {
                string add;
                // With a bound channel each luminaire entry also carries the gear display name
                // from the channel cache; otherwise only the number is shown.
                if (this.tpChnl != null)
                { add = display + i.ToString() + " - " + ((APIDALIChannelControl)this.tpChnl).Cache.Gears[i].DisplayName; }
                else
                { add = display + i.ToString(); }
                smpTarget.Items.Add(add);
                smpAsso.Items.Add(add);
            }
            ///////////
            tgrAmbient.Items.Clear();
            // Builds 22 entries, "0/21" to "21/21", so the selected index equals the byte kept at
            // option offset 0x04.
            for (int i = 0; i < 22; ++i) { tgrAmbient.Items.Add(i.ToString() + "/21"); }
            ///////////
            reorder = new GroupBoxReorder(new GroupBox[0], this.lbMDPBTN, this.components, this, 0);
            reorder.changeGroupBox(AdvAList);
        }
        /***************************************************************************/
        ~AG2CtrlDevice_AdvPIRLitSensor()
        {
            // Drops the notifier listener if the control is collected while still registered;
            // ParentChanged normally adds and removes it.
            NotifierManager.removeListener(this.DataChangeEventHandler);
        }
        /***************************************************************************/
        private void DataChangeEventHandler(object source, object p1, int p2, int p3, int p4)
        {
            // Skips notifications this control raised itself; the checks below narrow the rest to
            // instance attribute changes carrying a DALI103InputInstance.
            if (source == this) { return; }
            if (p2 == NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED)
            {
                if (p3 == NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED)
                {
                    if (!(p1 is DALI103InputInstance)) { return; }
                    DALI103InputInstance inst = (DALI103InputInstance)p1;
                }
            }
        }
        /***************************************************************************/
        public void changeEngagedDevice(MivanorGateway cnf, DALI103Inputs acdev)
        {
            this.gateway = cnf;
            this.actDevice = acdev;
            this.tpChnl = this.actDevice.OwnerChannel;
            // Reset so the first queued bank write for the new device is again preceded by the
            // 0x55 write to offset 0x02.
            unlocked = false;
            // Clearing and refilling ssnLTSen and switching layouts below would otherwise fire
            // change handlers and queue writes of stale values.
            stopHandleEvents = true;
            //////////////
            this.ignoretbx01.Text = "";
            this.tbx02.Text = "";
            //////////////
            if (this.actDevice.Banks.Count > OPTION_BANK && this.actDevice.Banks[OPTION_BANK].Memory.Count > 1)
            {
                if ((this.actDevice.Banks[OPTION_BANK].Memory[0x01] & 0x01) == 0x01)
                { reorder.changeGroupBox(AdvBList); }
                else
                { reorder.changeGroupBox(AdvAList); }
                if ((this.actDevice.Banks[OPTION_BANK].Memory[0x01] & 0x02) == 0x02)
                {
                    ssnLTSen.Items.Clear();
                    ssnLTSen.Items.AddRange(OptionsTwo);
                    // Tag stores the array itself; updateInstData and
                    // ssnLTSen_SelectedIndexChanged compare Tag with OptionsTwo by reference to
                    // know which preset table is in force.
                    ssnLTSen.Tag = OptionsTwo;
                }
                else
                {
                    ssnLTSen.Items.Clear();
                    ssnLTSen.Items.AddRange(OptionsOne);
                    ssnLTSen.Tag = OptionsOne;
                }

            }
            else
            {
                // Without a usable option bank the basic layout and the first preset table are
                // used.
                reorder.changeGroupBox(AdvAList);
                ssnLTSen.Items.Clear();
                ssnLTSen.Items.AddRange(OptionsOne);
                ssnLTSen.Tag = OptionsOne;
            }
            //////////////
            updateInstData();
            displayTriggerLogs();
            /**********************************************************************/
            stopHandleEvents = false;
        }
        /***************************************************************************/
        public void updateInstData()
        {
            // The bank must reach OPTION_BANK_SIZE bytes because the reads below index fixed
            // offsets up to 0x12.
            if (this.actDevice == null) { return; }
            if (this.actDevice.Banks == null
                || this.actDevice.Banks.Count <= OPTION_BANK
                || this.actDevice.Banks[OPTION_BANK].Memory == null
                || this.actDevice.Banks[OPTION_BANK].Memory.Count < OPTION_BANK_SIZE)
            { return; }
            // Muted so that setting Checked, SelectedIndex and Text below does not echo back as
            // queued writes. Modes 0, 128, 129 and 130 check the matching radio; any other value
            // leaves the radios as they are. A PrimaryGroup below 16 selects index 1 plus the
            // group, 16 selects 0x11 plus Group1, 17 selects 0x31 plus Group1, anything else "To
            // All"; PrimaryGroup 17 with Group1 5 gives index 54, luminaire 37.
            stopHandleEvents = true;
            /*************************SENSOR MODE*********************************/
            if (this.actDevice.OperationMode == 0) { this.agMde0.Checked = true; }
            else if (this.actDevice.OperationMode == 128) { this.agMde128.Checked = true; }
            else if (this.actDevice.OperationMode == 129) { this.agMde129.Checked = true; }
            else if (this.actDevice.OperationMode == 130) { this.agMde130.Checked = true; }
            /***************************Dimming Target*****2***********************/
            if (this.actDevice.Instances[0].PrimaryGroup < 16)
            { this.smpTarget.SelectedIndex = 0x01 + this.actDevice.Instances[0].PrimaryGroup; }
            else if (this.actDevice.Instances[0].PrimaryGroup < 17)
            { this.smpTarget.SelectedIndex = 0x11 + (this.actDevice.Instances[0].Group1 & 0x1F); }
            else if (this.actDevice.Instances[0].PrimaryGroup < 18)
            { this.smpTarget.SelectedIndex = 0x31 + (this.actDevice.Instances[0].Group1 & 0x1F); }
            else { this.smpTarget.SelectedIndex = 0x00; }
            /**************************Association Target*************************/
            if (this.actDevice.Instances[1].PrimaryGroup < 16)
            { this.smpAsso.SelectedIndex = 0x01 + this.actDevice.Instances[1].PrimaryGroup; }
            else if (this.actDevice.Instances[1].PrimaryGroup < 17)
            { this.smpAsso.SelectedIndex = 0x11 + (this.actDevice.Instances[1].Group1 & 0x1F); }
            else if (this.actDevice.Instances[1].PrimaryGroup < 18)
            { this.smpAsso.SelectedIndex = 0x31 + (this.actDevice.Instances[1].Group1 & 0x1F); }
            else { this.smpAsso.SelectedIndex = 0x00; }
            /*************************PIRSen***********************************2**/
            if (this.actDevice.Instances[0].OccupancyHoldTimer == 0) { this.tgrHoldTime.Text = "1"; }
            else { this.tgrHoldTime.Text = (this.actDevice.Instances[0].OccupancyHoldTimer * 10).ToString(); }
            //
            if (this.actDevice.Instances[0].OccupancySensitivity <= 100 && this.actDevice.Instances[0].OccupancySensitivity >= 0)
            { this.ssnPIRSen.Value = (int)this.actDevice.Instances[0].OccupancySensitivity; }
            else { this.ssnPIRSen.Value = 0; }
            //
            this.label5.Text = this.ssnPIRSen.Value.ToString() + "%";
            //
            UInt32 tempui32 = (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x12];
            // The hold time box shows the stored timer times ten, with a stored 0 shown as 1; a
            // sensitivity outside 0 to 100 puts the slider at 0. Byte 0x12 is shown unscaled as
            // the dim-to-off time.
            this.tgrDimOffTime.Text = tempui32.ToString();
            // The light-sensor minimum is bytes 0x0F and 0x10, high byte first, the maximum bytes
            // 0x0D and 0x0E, and amplify the single byte 0x0B; bytes 0x55 then 0x4A give 21834.
            tempui32 = (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x0F];
            tempui32 = (tempui32 << 8) + (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x10];
            UInt32 ltsMax = (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x0D];
            ltsMax = (ltsMax << 8) + (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x0E];
            UInt32 ltsAmpl = (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x0B];
            this.ssnLTSMx.Text = ltsMax.ToString();
            this.ssnLTSMin.Text = tempui32.ToString();
            this.ssnLTSAmp.Text = ltsAmpl.ToString();
            // A preset is recognised only when the minimum is exactly 10 and the amplify and
            // maximum pair matches one row of the active table; every other combination selects
            // index 8, "Other".
            if (tempui32 == 10)
            {
                // These rows mirror the values ssnLTSen_SelectedIndexChanged writes for
                // OptionsTwo, so amplify 2 with maximum 30000 reads back as index 4.
                if (this.ssnLTSen.Tag == OptionsTwo)
                {
                    if (ltsAmpl == 1 && ltsMax == 15000) { this.ssnLTSen.SelectedIndex = 0; }
                    else if (ltsAmpl == 1 && ltsMax == 7500) { this.ssnLTSen.SelectedIndex = 1; }
                    else if (ltsAmpl == 1 && ltsMax == 3750) { this.ssnLTSen.SelectedIndex = 2; }
                    else if (ltsAmpl == 2 && ltsMax == 60000) { this.ssnLTSen.SelectedIndex = 3; }
                    else if (ltsAmpl == 2 && ltsMax == 30000) { this.ssnLTSen.SelectedIndex = 4; }
                    else if (ltsAmpl == 3 && ltsMax == 30000) { this.ssnLTSen.SelectedIndex = 5; }
                    else if (ltsAmpl == 3 && ltsMax == 15000) { this.ssnLTSen.SelectedIndex = 6; }
                    else if (ltsAmpl == 3 && ltsMax == 7500) { this.ssnLTSen.SelectedIndex = 7; }
                    else { this.ssnLTSen.SelectedIndex = 8; }
                }
                else
                {
                    // OptionsOne rows, e.g. amplify 6 with maximum 32746 selects index 2; each
                    // pair must equal the one written in ssnLTSen_SelectedIndexChanged or a chosen
                    // preset reads back as "Other".
                    if (ltsAmpl == 3 && ltsMax == 21834) { this.ssnLTSen.SelectedIndex = 0; }
                    else if (ltsAmpl == 3 && ltsMax == 10922) { this.ssnLTSen.SelectedIndex = 1; }
                    else if (ltsAmpl == 6 && ltsMax == 32746) { this.ssnLTSen.SelectedIndex = 2; }
                    else if (ltsAmpl == 6 && ltsMax == 16378) { this.ssnLTSen.SelectedIndex = 3; }
                    else if (ltsAmpl == 7 && ltsMax == 16378) { this.ssnLTSen.SelectedIndex = 4; }
                    else if (ltsAmpl == 7 && ltsMax == 8194) { this.ssnLTSen.SelectedIndex = 5; }
                    else if (ltsAmpl == 7 && ltsMax == 4106) { this.ssnLTSen.SelectedIndex = 6; }
                    else if (ltsAmpl == 7 && ltsMax == 1033) { this.ssnLTSen.SelectedIndex = 7; }
                    else { this.ssnLTSen.SelectedIndex = 8; }
                }
            }
            else { this.ssnLTSen.SelectedIndex = 8; }
            //
            tempui32 = (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x07];
            // The PIR window limits are also 16-bit, high byte first: minimum from 0x07 and 0x08,
            // maximum from 0x09 and 0x0A. displayTriggerLogs reads the same four bytes to form its
            // threshold.
            tempui32 = (tempui32 << 8) + (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x08];
            ltsMax = (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x09];
            ltsMax = (ltsMax << 8) + (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x0A];
            // The hidden pirSenMd box shows byte 0x03 whole, the same byte whose bit 6 the
            // resolution radios control.
            this.pirSenMd.Text = this.actDevice.Banks[OPTION_BANK].Memory[0x03].ToString();
            this.pirWnMin.Text = tempui32.ToString();
            this.pirWnMx.Text = ltsMax.ToString();
            //
            tempui32 = (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x04];
            // Only a byte inside the 22 ambient entries changes the selection; a larger value
            // leaves the previous choice showing.
            if (tempui32 < this.tgrAmbient.Items.Count && tempui32 >= 0)
            { this.tgrAmbient.SelectedIndex = (int)tempui32; }
            // Minimum and idle levels are bytes 0x05 and 0x06, formatted as arc levels by
            // DALITypeTexts.
            this.tgrMinLv.Text = DALITypeTexts.getArcDisplayText(actDevice.Banks[OPTION_BANK].Memory[0x05]);
            this.tgrIdlLv.Text = DALITypeTexts.getArcDisplayText(actDevice.Banks[OPTION_BANK].Memory[0x06]);
            //
            this.tgrResendTime.Text = actDevice.Instances[1].LightReportTimer.ToString();
            this.tgrIdleRepeatTime.Text = actDevice.Instances[0].OccupancyReportTimer.ToString();
            //
            this.rbRes16.Checked = ((this.actDevice.Banks[OPTION_BANK].Memory[0x03] & 0x40) == 0);
            this.rbRes10.Checked = ((this.actDevice.Banks[OPTION_BANK].Memory[0x03] & 0x40) != 0);
            //////////////
            if (this.actDevice.Banks[OPTION_BANK].Memory.Count >= 0x28)
            {
                // Thermal fields need at least 0x28 bytes. Temperatures at 0x13 to 0x16 and the
                // current reading at 0x20 are stored doubled and shown with one decimal, so a byte
                // of 45 shows as 22.5; percentages at 0x17 to 0x19 are shown as stored.
                this.thmlVL1.Text = (this.actDevice.Banks[OPTION_BANK].Memory[0x13] / 2.0).ToString("0.0");
                this.thmlVL2.Text = (this.actDevice.Banks[OPTION_BANK].Memory[0x14] / 2.0).ToString("0.0");
                this.thmlVL3.Text = (this.actDevice.Banks[OPTION_BANK].Memory[0x15] / 2.0).ToString("0.0");
                this.thmlVL4.Text = (this.actDevice.Banks[OPTION_BANK].Memory[0x16] / 2.0).ToString("0.0");
                this.thmlCps1.Text = this.actDevice.Banks[OPTION_BANK].Memory[0x17].ToString();
                this.thmlCps2.Text = this.actDevice.Banks[OPTION_BANK].Memory[0x18].ToString();
                this.thmlCps3.Text = this.actDevice.Banks[OPTION_BANK].Memory[0x19].ToString();
                this.thmlCurr.Text = (this.actDevice.Banks[OPTION_BANK].Memory[0x20] / 2.0).ToString("0.0");
            }
            //////////////
            //////////////
            this.stopHandleEvents = false;
        }
        /***************************************************************************/
        private void button8_Click(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            if (this.actDevice.Instances.Count < 2) { return; }
            if (this.actDevice.Banks == null || this.actDevice.Banks.Count <= OPTION_BANK
                || this.actDevice.Banks[OPTION_BANK] == null) { return; }
            // The reload replaces the model's bank values, so the next queued write must again be
            // preceded by the 0x55 write.
            unlocked = false;
            // Hands loadData and updateInstData to the wait-form helper along with the device:
            // loadData reads from the bus into the model, and updateInstData redraws the controls
            // from it.
            DaemonBackAccessManager.startProcessWaitForm(loadData, updateInstData, this.actDevice);
        }
        /***************************************************************************/
        public void loadData(ProcessingMessage pm)
        {
            if (this.actDevice == null) { return; }
            if (this.actDevice.Instances.Count < 2) { return; }
            if (this.actDevice.Banks == null || this.actDevice.Banks.Count <= OPTION_BANK) { return; }
            DALIAddress addr = this.actDevice.ShortAddress;
            // Marked invalid first, so a failed or cancelled load leaves the bank flagged as not
            // valid.
            this.actDevice.Banks[OPTION_BANK].DataIsValid = false;
            //
            if (!this.gateway.DALIQuicks.loadDALI103Banks(this.tpChnl, this.actDevice,
                OPTION_BANK, ref pm.Cancel.Value)) { return; }
            // Reached only when loadDALI103Banks reports success; the instance fields below are
            // then queried one at a time and cast to ushort: hold timer, sensitivity and both
            // groups for instance 0, only the groups for instance 1.
            this.actDevice.Banks[OPTION_BANK].DataIsValid = true;
            //
            this.actDevice.Instances[0].OccupancyHoldTimer =
                (ushort)this.tpChnl.CtrlInstance.getOccupancyHoldTimer(addr, 0);
            this.actDevice.Instances[0].OccupancySensitivity =
                (ushort)this.tpChnl.CtrlInstance.getOccupancySensitive(addr, 0);
            this.actDevice.Instances[0].PrimaryGroup =
                (ushort)this.tpChnl.CtrlInstance.getInstancePrimaryGroup(addr, 0);
            this.actDevice.Instances[0].Group1 =
                (ushort)this.tpChnl.CtrlInstance.getInstanceGroup1(addr, 0);
            //
            this.actDevice.Instances[1].PrimaryGroup =
                (ushort)this.tpChnl.CtrlInstance.getInstancePrimaryGroup(addr, 1);
            this.actDevice.Instances[1].Group1 =
                (ushort)this.tpChnl.CtrlInstance.getInstanceGroup1(addr, 1);
        }
        /***************************************************************************/
        private void button5_Click(object sender, EventArgs e)
        {
            // The confirmation comes before any checks, so answering No ends the upload without
            // touching the device.
            if (MessageBox.Show(suplTexts["msgK28"], suplTexts["msgK29"],
                MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            //
            if (this.actDevice == null) { return; }
            if (this.actDevice.Instances.Count < 2) { return; }
            if (this.actDevice.Banks == null || this.actDevice.Banks.Count <= OPTION_BANK
                || this.actDevice.Banks[OPTION_BANK] == null) { return; }
            // The ProcessingMessage dialog runs saveData, whose Cancel flag is passed down through
            // doUploadInstanceAdvance.
            ProcessingMessage pm = new ProcessingMessage(saveData);
            pm.ShowDialog();
        }

        /***************************************************************************/
        public void saveData(ProcessingMessage pm)
        {
            if (this.actDevice == null) { return; }
            doUploadInstanceAdvance(this.actDevice, 0, true, pm);
        }
        /***************************************************************************/
        public void doUploadInstanceAdvance(DALI103Inputs dev, int inst, bool alsoDALI2, ProcessingMessage pm)
        {
            // Cancel is checked before and between bus calls, so a cancel stops after the call in
            // progress and leaves the remaining values unwritten.
            if (pm.Cancel.Value) { return; }
            if (dev == null) { return; }
            if (inst < 0 || inst >= dev.Instances.Count) { return; }
            if (dev.Banks == null || dev.Banks.Count <= OPTION_BANK
                || dev.Banks[OPTION_BANK].Memory == null
                || dev.Banks[OPTION_BANK].Memory.Count < OPTION_BANK_SIZE) { return; }
            if (pm.Cancel.Value) { return; }
            DALIAddress addr = this.actDevice.ShortAddress;
            //
            byte[] contents = dev.Banks[OPTION_BANK].Memory.ToArray();
            // Order on the bus: operation mode, primary group and group 1 of instances 0 and 1,
            // instance 0 sensitivity, hold and occupancy report timers, instance 1 light report
            // timer, then the option bank.
            this.tpChnl.CtrlInput.setDeviceOperationMode(addr, (int)dev.OperationMode);
            if (pm.Cancel.Value) { return; }
            //
            for (int i = 0; i < 2; ++i)
            {
                this.tpChnl.CtrlInstance.setInstancePrimaryGroup(addr, i,
                    (int)dev.Instances[i].PrimaryGroup);
                if (pm.Cancel.Value) { return; }
                this.tpChnl.CtrlInstance.setInstanceGroup1(addr, i,
                    (int)dev.Instances[i].Group1);
                if (pm.Cancel.Value) { return; }
            }
            this.tpChnl.CtrlInstance.setOccupanySensitive(addr, 0, (int)dev.Instances[0].OccupancySensitivity);
            if (pm.Cancel.Value) { return; }
            this.tpChnl.CtrlInstance.setOccupanyHoldTimer(addr, 0, (int)dev.Instances[0].OccupancyHoldTimer);
            if (pm.Cancel.Value) { return; }
            this.tpChnl.CtrlInstance.setOccupanyReportTimer(addr, 0, (int)dev.Instances[0].OccupancyReportTimer);
            if (pm.Cancel.Value) { return; }
            this.tpChnl.CtrlInstance.setLightReportTimer(addr, 1, (int)dev.Instances[1].LightReportTimer);
            if (pm.Cancel.Value) { return; }
            // The same 0x55 write to offset 0x02 that BackendUpdateRoutine sends before its first
            // bank write comes ahead of the bank block here.
            this.tpChnl.CtrlInput.writeBankMemory(addr, OPTION_BANK, 0x02, 0x55);
            if (pm.Cancel.Value) { return; }
            // Bytes 0x03 to 0x10 go in one 14-byte write, then byte 0x12 as a single write.
            byte[] shortArry = new byte[14];
            Array.Copy(contents, 0x03, shortArry, 0, shortArry.Length);
            if (pm.Cancel.Value) { return; }
            this.tpChnl.CtrlInput.writeBankMemory(addr, OPTION_BANK, 0x03, shortArry);
            this.tpChnl.CtrlInput.writeBankMemory(addr, OPTION_BANK, 0x12, contents[0x12]);
        }
        /***************************************************************************/
        private void updateMemoryBank(int addr, int data)
        {
            // Single-byte write path for the edit handlers. data is cast to byte, so 300 stores
            // 44. Nothing is queued when the byte is unchanged, so re-entering the same value
            // costs no bus traffic.
            if (this.actDevice == null) { return; }
            if (this.actDevice.Instances.Count < 2) { return; }
            if (this.actDevice.Banks == null || this.actDevice.Banks.Count <= OPTION_BANK
                || this.actDevice.Banks[OPTION_BANK] == null
                || this.actDevice.Banks[OPTION_BANK].Memory.Count <= addr) { return; }
            if (this.actDevice.Banks[OPTION_BANK].Memory[addr] != (byte)data)
            {
                this.actDevice.Banks[OPTION_BANK].Memory[addr] = ((byte)data);
                // The code 0x3000 | offset tells BackendUpdateRoutine to write that option byte;
                // offset 0x0B becomes 0x300B. p3 carries the current unlocked state, which is then
                // raised so later writes skip the 0x55 step.
                DaemonBackAccessManager.addQueueControlNoRepeat(
                    this.BackendUpdateRoutine, 0, this.actDevice, (addr | 0x3000), unlocked ? 1 : 0, 0);
                unlocked = true;
            }
        }
        /***************************************************************************/
        private void changeLocalMemoryBank(int addr, int data)
        {
            // Model-only variant with the same guards and no queueing; renewLocalBank uses it
            // because a preset choice reaches the device as one 0x03F1 request instead of byte
            // writes.
            if (this.actDevice == null) { return; }
            if (this.actDevice.Instances.Count < 2) { return; }
            if (this.actDevice.Banks == null || this.actDevice.Banks.Count <= OPTION_BANK
                || this.actDevice.Banks[OPTION_BANK] == null
                || this.actDevice.Banks[OPTION_BANK].Memory.Count <= addr) { return; }
            if (this.actDevice.Banks[OPTION_BANK].Memory[addr] != (byte)data)
            { this.actDevice.Banks[OPTION_BANK].Memory[addr] = ((byte)data); }
        }
        /***************************************************************************/
        public void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            // Runs from the DaemonBackAccessManager queue: p1 is the device, p2 the command code,
            // p3 the unlock flag and p4 an instance index or extra argument. Values sent are read
            // from the model when this runs, not when queued.
            if (p1 == null) { return; }
            if (!(p1 is DALI103Inputs)) { return; }
            DALI103Inputs dev = (DALI103Inputs)p1;
            DALIChannelControl channel = dev.OwnerChannel;
            if (channel == null) { return; }
            DALIAddress addr = dev.ShortAddress;
            bool unlock = p3 > 0;
            // Codes 0x03E8 to 0x03F3 each map to one call, with who as the instance index for the
            // instance setters. Codes 0x03ED to 0x03F1 send direct commands to instaddr; 0x03F1
            // folds the preset index into 0xB0 | (p4 & 0x0F), so index 3 sends 0xB3. Codes in the
            // 0x3000 and 0x4000 ranges are byte writes.
            int who = p4;
            /*****************AG2 unordered instance address***********************/
            int instaddr;
            // Direct commands address through instance 0's groups whatever who is. A primary group
            // g below 16 gives 0x80 | (g << 1), so group 3 gives 0x86; primary group 16 gives
            // (Group1 << 1) & 0x7E, so Group1 5 gives 0x0A; 17 adds 32 first, so Group1 5 gives
            // 0x4A; anything else gives 0xBE.
            if (dev.Instances[0].PrimaryGroup < 16)
            { instaddr = 0x80 | dev.Instances[0].PrimaryGroup << 1; }
            else if (dev.Instances[0].PrimaryGroup == 16)
            { instaddr = 0x7E & dev.Instances[0].Group1 << 1; }
            else if (dev.Instances[0].PrimaryGroup == 17)
            { instaddr = 0x7E & (dev.Instances[0].Group1 + 32) << 1; }
            else { instaddr = 0xBE; }
            /*************************Real Update call on device********************/
            if (p2 == 0x03E8) { channel.CtrlInstance.setInstancePrimaryGroup(addr, who, (int)dev.Instances[who].PrimaryGroup); }
            else if (p2 == 0x03E9) { channel.CtrlInstance.setInstanceGroup1(addr, who, (int)dev.Instances[who].Group1); }
            else if (p2 == 0x03EA) { channel.CtrlInstance.setOccupanySensitive(addr, who, (int)dev.Instances[who].OccupancySensitivity); }
            else if (p2 == 0x03EB) { channel.CtrlInstance.setOccupanyHoldTimer(addr, who, (int)dev.Instances[who].OccupancyHoldTimer); }
            else if (p2 == 0x03EC) { channel.CtrlInput.setDeviceOperationMode(addr, (int)dev.OperationMode); }
            else if (p2 == 0x03ED) { channel.CtrlInput.directCommand((byte)instaddr, 0x78, 0x82, false); }
            else if (p2 == 0x03EE) { channel.CtrlInput.directCommand((byte)instaddr, 0x79, (byte)p4, false); }
            else if (p2 == 0x03EF) { channel.CtrlInput.directCommand((byte)instaddr, 0x7A, (byte)p4, false); }
            else if (p2 == 0x03F0) { channel.CtrlInput.directCommand((byte)instaddr, 0x7A, (byte)p4, false); }
            else if (p2 == 0x03F1) { p4 = 0xB0 | (p4 & 0x0F); channel.CtrlInput.directCommand((byte)instaddr, 0x78, (byte)p4, false); }
            else if (p2 == 0x03F2) { channel.CtrlInstance.setLightReportTimer(addr, who, (int)dev.Instances[who].LightReportTimer); }
            else if (p2 == 0x03F3) { channel.CtrlInstance.setOccupanyReportTimer(addr, who, (int)dev.Instances[who].OccupancyReportTimer); }
            else if ((p2 & 0xFF00) == 0x3000)
            {
                // The low byte is the option offset; 0x300B writes byte 0x0B with the bank value
                // as it stands when this runs.
                int memaddr = p2 & 0xFF;
                // Without the unlock flag, offset 0x02 first gets 0x55, as in the upload path.
                if (!unlock) { this.gateway.Channels[dev.ChannelID].CtrlInput.writeBankMemory(addr, OPTION_BANK, 0x02, 0x55); }
                this.gateway.Channels[dev.ChannelID].CtrlInput.writeBankMemory(addr, OPTION_BANK, memaddr,
                    dev.Banks[OPTION_BANK].Memory[memaddr]);
            }
            else if ((p2 & 0xFF00) == 0x4000)
            {
                // Input-control bank writes are queued as 0x4000 | offset, with the bank index in p4.
                int memaddr = p2 & 0xFF;
                // Same write pattern as the option bank, but on bank INP_CTRL_BANK plus p4, with
                // the 0x55 step also sent to that bank.
                int bankNo = AdvanceButtonOptions.INP_CTRL_BANK + p4;
                if (!unlock) { this.gateway.Channels[dev.ChannelID].CtrlInput.writeBankMemory(addr, bankNo, 0x02, 0x55); }
                this.gateway.Channels[dev.ChannelID].CtrlInput.writeBankMemory(addr, bankNo, memaddr,
                    dev.Banks[bankNo].Memory[memaddr]);
            }
        }
        /***************************************************************************/
        public void changeLanguageTextAtPost()
        {
            // Applies the translation set "ADVPIRLITA01" to the controls by name and to the
            // suplTexts entries.
            ToolDisplayLanguage.roundDisplayTextByName(this, "ADVPIRLITA01");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "ADVPIRLITA01");
        }
        /***************************************************************************/
        public void updateAndSendMemoryIfNeeded(int isNo, int loc, int data, bool mkUpd = true)
        {
            // Input-control counterpart of updateMemoryBank: bank INP_CTRL_BANK + isNo, offset
            // loc. An unchanged byte returns early; a changed one is stored and, unless mkUpd is
            // false, queued as 0x4000 | loc with isNo in p4.
            if (this.actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK +
                isNo].Memory[loc] == data) { return; }
            this.actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK +
                isNo].Memory[loc] = ((byte)data);
            if (mkUpd)
            {
                DaemonBackAccessManager.addQueueControlNoRepeat(
                    BackendUpdateRoutine, 0, this.actDevice,
                    (loc | 0x4000), unlocked ? 1 : 0, isNo);
            }
            unlocked = true;
        }

        private void AG2CtrlDevice_AdvDimmer_MD1_ParentChanged(object sender, EventArgs e)
        {
            // Registers for notifications while hosted and deregisters once removed from a parent,
            // so a detached control stops receiving events.
            if (this.Parent == null)
            { NotifierManager.removeListener(this.DataChangeEventHandler); }
            else
            { NotifierManager.addListener(this.DataChangeEventHandler); }
        }

        private void ssnLTSen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            // Muted so the three text assignments below do not each queue their own byte writes;
            // renewLocalBank updates the model quietly and one 0x03F1 request carries the choice.
            stopHandleEvents = true;
            int sel = this.ssnLTSen.SelectedIndex;
            if (this.ssnLTSen.Tag == OptionsTwo)
            {
                // OptionsTwo rows: index 3 fills amplify 2, minimum 10 and maximum 60000. Index 8,
                // "Other", matches no row and leaves the boxes and model as they were, yet still
                // queues 0x03F1 with 8.
                if (sel == 0) { ssnLTSAmp.Text = "1"; ssnLTSMin.Text = "10"; ssnLTSMx.Text = "15000"; }
                else if (sel == 1) { ssnLTSAmp.Text = "1"; ssnLTSMin.Text = "10"; ssnLTSMx.Text = "7500"; }
                else if (sel == 2) { ssnLTSAmp.Text = "1"; ssnLTSMin.Text = "10"; ssnLTSMx.Text = "3750"; }
                else if (sel == 3) { ssnLTSAmp.Text = "2"; ssnLTSMin.Text = "10"; ssnLTSMx.Text = "60000"; }
                else if (sel == 4) { ssnLTSAmp.Text = "2"; ssnLTSMin.Text = "10"; ssnLTSMx.Text = "30000"; }
                else if (sel == 5) { ssnLTSAmp.Text = "3"; ssnLTSMin.Text = "10"; ssnLTSMx.Text = "30000"; }
                else if (sel == 6) { ssnLTSAmp.Text = "3"; ssnLTSMin.Text = "10"; ssnLTSMx.Text = "15000"; }
                else if (sel == 7) { ssnLTSAmp.Text = "3"; ssnLTSMin.Text = "10"; ssnLTSMx.Text = "7500"; }
                this.renewLocalBank();
            }
            else
            {
                // OptionsOne rows: index 0 fills amplify 3, minimum 10 and maximum 21834, which
                // renewLocalBank stores as 0x03 at 0x0B, 0x00 0x0A at 0x0F, and 0x55 0x4A at 0x0D.
                if (sel == 0) { ssnLTSAmp.Text = "3"; ssnLTSMin.Text = "10"; ssnLTSMx.Text = "21834"; }
                else if (sel == 1) { ssnLTSAmp.Text = "3"; ssnLTSMin.Text = "10"; ssnLTSMx.Text = "10922"; }
                else if (sel == 2) { ssnLTSAmp.Text = "6"; ssnLTSMin.Text = "10"; ssnLTSMx.Text = "32746"; }
                else if (sel == 3) { ssnLTSAmp.Text = "6"; ssnLTSMin.Text = "10"; ssnLTSMx.Text = "16378"; }
                else if (sel == 4) { ssnLTSAmp.Text = "7"; ssnLTSMin.Text = "10"; ssnLTSMx.Text = "16378"; }
                else if (sel == 5) { ssnLTSAmp.Text = "7"; ssnLTSMin.Text = "10"; ssnLTSMx.Text = "8194"; }
                else if (sel == 6) { ssnLTSAmp.Text = "7"; ssnLTSMin.Text = "10"; ssnLTSMx.Text = "4106"; }
                else if (sel == 7) { ssnLTSAmp.Text = "7"; ssnLTSMin.Text = "10"; ssnLTSMx.Text = "1033"; }
                this.renewLocalBank();
            }
            // sel travels as p4 and BackendUpdateRoutine turns it into the second direct-command
            // byte.
            DaemonBackAccessManager.addQueueControlNoRepeat(
                BackendUpdateRoutine, 0, this.actDevice, 0x03F1, 0, sel);
            ///////////
            stopHandleEvents = false;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (this.actDevice == null) { return; }
            if (this.gateway == null)  { return; }
            if (this.actDevice.Banks == null || this.actDevice.Banks.Count <= 3) { return; }
            bool logsReadSuccess = false;
            // With no cached bank, or one too short for the six log bytes at 0x1A to 0x1F, the
            // whole bank is read and replaces the cache.
            if (this.actDevice.Banks[3].Memory == null || 
                this.actDevice.Banks[3].Memory.Count < STATIC_LOGS_OFFSET + 6)
            {
                byte[] bank = this.tpChnl.CtrlInput.readWholeBank(
                    this.actDevice.ShortAddress, 3, 255);
                if(bank != null && bank.Length >= STATIC_LOGS_OFFSET + 6)
                { 
                    // Creates the list when absent so the read result has somewhere to go.
                    if (this.actDevice.Banks[3].Memory == null) { this.actDevice.Banks[3].Memory = new List<byte>(); }
                    this.actDevice.Banks[3].Memory.Clear();
                    this.actDevice.Banks[3].Memory.AddRange(bank);
                    logsReadSuccess = true;
                }
            }
            else if (this.actDevice.Banks[3].Memory.Count >= 0x28)
            {
                // A bank of 0x28 bytes or more also refreshes byte 0x20, the current temperature
                // caculateCompensation uses, so seven bytes 0x1A to 0x20 are read. Each byte is
                // copied only if its offset exists in the cache.
                byte[] bank = this.tpChnl.CtrlInput.readBankMemoryRange(
                    this.actDevice.ShortAddress, 3, STATIC_LOGS_OFFSET, 7, 255);
                if (bank != null && bank.Length >= 7)
                {
                    for (int i = 0; i < 7; ++i)
                    {
                        if ((STATIC_LOGS_OFFSET + i) < this.actDevice.Banks[3].Memory.Count)
                        { this.actDevice.Banks[3].Memory[STATIC_LOGS_OFFSET + i] = bank[i]; }
                    }
                    logsReadSuccess = true;
                }
                else { logsReadSuccess = false; }
            }
            else
            {
                // Shorter banks read only the six log bytes.
                byte[] bank = this.tpChnl.CtrlInput.readBankMemoryRange(
                    this.actDevice.ShortAddress, 3, STATIC_LOGS_OFFSET, 6, 255);
                if (bank != null && bank.Length >= 6)
                {
                    for (int i = 0; i < 6; ++i)
                    {
                        if ((STATIC_LOGS_OFFSET + i) < this.actDevice.Banks[3].Memory.Count)
                        { this.actDevice.Banks[3].Memory[STATIC_LOGS_OFFSET + i] = bank[i]; }
                    }
                    logsReadSuccess = true;
                }
                else { logsReadSuccess = false; }
            }
            // A failed read shows ERROR in both boxes and leaves the cached bank as it was.
            if (!logsReadSuccess) { this.ignoretbx01.Text = "ERROR"; this.tbx02.Text= "ERROR"; return; }
            this.displayTriggerLogs();
        }

        private void smpTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            // Inverse of the mapping in updateInstData, for instance 0. Index 0 stores 255 in both
            // group fields; 1 to 16 store the group index minus one with Group1 255; from 17 on, n
            // = index - 17 gives PrimaryGroup 16 + n / 32 and Group1 n % 32, so index 54 gives n
            // 37, PrimaryGroup 17, Group1 5.
            int grp = this.smpTarget.SelectedIndex;
            if (grp == 0) 
            { this.actDevice.Instances[0].PrimaryGroup = 255; this.actDevice.Instances[0].Group1 = 255; }
            else if (grp <= 16) 
            { this.actDevice.Instances[0].PrimaryGroup = (UInt16)(grp - 1); this.actDevice.Instances[0].Group1 = 255; }
            else
            {
                grp = grp - 17;
                this.actDevice.Instances[0].PrimaryGroup = (UInt16)(16 + (grp / 32));
                this.actDevice.Instances[0].Group1 = (UInt16)(grp % 32);
            }
            // Two requests, 0x03E8 for the primary group and 0x03E9 for group 1, both with p4 0 so
            // the setters target instance 0.
            DaemonBackAccessManager.addQueueControlNoRepeat(
                BackendUpdateRoutine, 0, this.actDevice, 0x03E8, 0, 0);
            DaemonBackAccessManager.addQueueControlNoRepeat(
                BackendUpdateRoutine, 0, this.actDevice, 0x03E9, 0, 0);
        }

        private void smpAsso_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            // Same index mapping for the associated target, stored on instance 1.
            int grp = this.smpAsso.SelectedIndex;
            if (grp == 0)
            { this.actDevice.Instances[1].PrimaryGroup = 255; this.actDevice.Instances[1].Group1 = 255; }
            else if (grp <= 16)
            { this.actDevice.Instances[1].PrimaryGroup = (UInt16)(grp - 1); this.actDevice.Instances[1].Group1 = 255; }
            else
            {
                grp = grp - 17;
                this.actDevice.Instances[1].PrimaryGroup = (UInt16)(16 + (grp / 32));
                this.actDevice.Instances[1].Group1 = (UInt16)(grp % 32);
            }
            // p4 is 1 here, so both setters target instance 1.
            DaemonBackAccessManager.addQueueControlNoRepeat(
                BackendUpdateRoutine, 0, this.actDevice, 0x03E8, 0, 1);
            DaemonBackAccessManager.addQueueControlNoRepeat(
                BackendUpdateRoutine, 0, this.actDevice, 0x03E9, 0, 1);
        }

        private void tgrAmbient_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            int val = this.tgrAmbient.SelectedIndex;
            // SelectedIndex is -1 while the combo has no selection, which must not reach the bank.
            if (val < 0) { return; }
            this.updateMemoryBank(0x04, val);
        }

        private void ssnPIRSen_Scroll(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            int val = this.ssnPIRSen.Value;
            this.label5.Text = this.ssnPIRSen.Value.ToString() + "%";
            // The slider range 0 to 100 keeps this value inside what updateInstData accepts back.
            this.actDevice.Instances[0].OccupancySensitivity = (ushort)val;
            DaemonBackAccessManager.addQueueControlNoRepeat(
                BackendUpdateRoutine, 0, this.actDevice, 0x03EA, 0, 0);
            // The trigger-log threshold depends on sensitivity, so the comparison is redrawn at
            // once from cached bank data.
            this.displayTriggerLogs();
        }

        private void tgrHoldTime_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            int val; 
            if (!int.TryParse(this.tgrHoldTime.Text, out val)) { return; }
            // The box holds ten times the stored timer and integer division drops the remainder:
            // "25" stores 2, and txtBox_Leave later shows 20. Entries below 10 store 0, which is
            // shown back as 1.
            val = val / 10;
            this.actDevice.Instances[0].OccupancyHoldTimer = (ushort)val;
            DaemonBackAccessManager.addQueueControlNoRepeat(
                BackendUpdateRoutine, 0, this.actDevice, 0x03EB, 0, 0);
        }

        private void tgrMinLv_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            int val = DALI102Gear.getDALIArcLevelByString(this.tgrMinLv.Text);
            // Clamped to 1 to 0xFE: a result of 0 or below stores 1 and 0xFF or above stores 0xFE,
            // so this byte never holds 0 or 0xFF.
            if (val >= 0xFF) { val = 0xFE; }
            if (val <= 0) { val = 1; }
            this.updateMemoryBank(0x05, val);
        }

        private void tgrIdlLv_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            int val = DALI102Gear.getDALIArcLevelByString(this.tgrIdlLv.Text);
            // Same clamping for the idle level at offset 0x06.
            if (val >= 0xFF) { val = 0xFE; }
            if (val <= 0) { val = 1; }
            this.updateMemoryBank(0x06, val);
        }

        private void tgrDimOffTime_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            int val;
            if (!int.TryParse(this.tgrDimOffTime.Text, out val)) { return; }
            // Stored modulo 256 by the byte cast in updateMemoryBank, so 300 stores 44.
            this.updateMemoryBank(0x12, val);
        }

        private void agMde128_CheckedChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            // Shared by the four mode radios; the mode follows whichever is checked, none of 128,
            // 129 or 130 meaning 0, and one 0x03EC request sends it.
            if (this.agMde128.Checked)
            { this.actDevice.OperationMode = 128; }
            else if (this.agMde129.Checked)
            { this.actDevice.OperationMode = 129; }
            else if (this.agMde130.Checked)
            { this.actDevice.OperationMode = 130; }
            else
            { this.actDevice.OperationMode = 0; }
            DaemonBackAccessManager.addQueueControlNoRepeat(
                BackendUpdateRoutine, 0, this.actDevice, 0x03EC, 0, 0);
        }

        private void renewLocalBank()
        {
            if (this.actDevice == null) { return; }
            ///////////
            int val;
            // Parses amplify, minimum and maximum in that order; the first box that fails to parse
            // stops the rest. Minimum and maximum are split into high and low bytes, so 7500
            // stores 0x1D and 0x4C.
            if (!int.TryParse(this.ssnLTSAmp.Text, out val)) { return; }
            this.changeLocalMemoryBank(0x0B, val);
            ///////////
            if (!int.TryParse(this.ssnLTSMin.Text, out val)) { return; }
            this.changeLocalMemoryBank(0x0F, ((val >> 8) & 0xFF));
            this.changeLocalMemoryBank(0x10, ((val) & 0xFF));
            ///////////
            if (!int.TryParse(this.ssnLTSMx.Text, out val)) { return; }
            this.changeLocalMemoryBank(0x0D, ((val >> 8) & 0xFF));
            this.changeLocalMemoryBank(0x0E, ((val) & 0xFF));
        }

        private void ssnLTSAmp_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            int val;
            if (!int.TryParse(this.ssnLTSAmp.Text, out val)) { return; }
            // Amplify is the single byte at 0x0B.
            this.updateMemoryBank(0x0B, val);
        }

        private void ssnLTSMin_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            int val;
            if (!int.TryParse(this.ssnLTSMin.Text, out val)) { return; }
            // Each half goes through updateMemoryBank, so only halves that changed are queued;
            // going from 10 to 300 changes both bytes, 0x00 0x0A to 0x01 0x2C.
            this.updateMemoryBank(0x0F, ((val >> 8) & 0xFF));
            this.updateMemoryBank(0x10, ((val) & 0xFF));
        }

        private void ssnLTSMx_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            int val;
            if (!int.TryParse(this.ssnLTSMx.Text, out val)) { return; }
            // Maximum uses the same high-then-low split at 0x0D and 0x0E.
            this.updateMemoryBank(0x0D, ((val >> 8) & 0xFF));
            this.updateMemoryBank(0x0E, ((val) & 0xFF));
        }

        private void pirSenMd_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            int val;
            if (!int.TryParse(this.pirSenMd.Text, out val)) { return; }
            // Writes the whole byte 0x03, including bit 6 that the resolution radios manage.
            this.updateMemoryBank(0x03, val);
        }

        private void pirWnMin_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            int val;
            if (!int.TryParse(this.pirWnMin.Text, out val)) { return; }
            // PIR window minimum split into 0x07 and 0x08; displayTriggerLogs takes its threshold
            // from this window.
            this.updateMemoryBank(0x07, ((val >> 8) & 0xFF));
            this.updateMemoryBank(0x08, ((val) & 0xFF));
        }

        private void pirWnMx_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            int val;
            if (!int.TryParse(this.pirWnMx.Text, out val)) { return; }
            // Window maximum at 0x09 and 0x0A, same split.
            this.updateMemoryBank(0x09, ((val >> 8) & 0xFF));
            this.updateMemoryBank(0x0A, ((val) & 0xFF));
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (this.actDevice == null) { return; }
            // 0x03ED makes BackendUpdateRoutine send direct command bytes 0x78 and 0x82 to the
            // instance address.
            DaemonBackAccessManager.addQueueControlNoRepeat(
                BackendUpdateRoutine, 0, this.actDevice, 0x03ED, 0, 0);
        }

        private void displayTriggerLogs()
        {
            // Works only from cached model data; button2_Click refreshes the log bytes from the
            // bus first.
            if (this.actDevice == null || this.actDevice.Banks == null 
                || this.actDevice.Banks.Count <= OPTION_BANK) { return; }
            List<Byte> bank = this.actDevice.Banks[OPTION_BANK].Memory;
            // Needs bytes up to 0x1F, the log offset plus 5.
            if (bank.Count <= STATIC_LOGS_OFFSET + 5) { return; }
            ////////////////
            StringBuilder bt = new StringBuilder();
            // Bytes 0x1A to 0x1D form a 32-bit mask with 0x1A as its lowest byte; bit i becomes
            // character i, "I" for set and "_" for clear, so a 0x1A byte of 0x06 starts the strip
            // with "_II_".
            ulong logs = (UInt64)(bank[STATIC_LOGS_OFFSET + 3] & 0xFF);
            logs = (logs << 8) | (UInt64)(bank[STATIC_LOGS_OFFSET + 2] & 0xFF);
            logs = (logs << 8) | (UInt64)(bank[STATIC_LOGS_OFFSET + 1] & 0xFF);
            logs = (logs << 8) | (UInt64)(bank[STATIC_LOGS_OFFSET + 0] & 0xFF);
            for (int i = 0; i < 32; ++i)
            {
                Boolean newline = ((logs & (1UL << i)) != 0);
                bt.Append(newline ? "I" : "_");
            }
            // Bytes 0x1E and 0x1F give the measured value, high byte first, compared below with
            // the threshold.
            UInt32 valAmpl= (UInt32)bank[STATIC_LOGS_OFFSET + 4];
            valAmpl = (valAmpl << 8) + (UInt32)bank[STATIC_LOGS_OFFSET + 5];
            UInt32 threshold = (UInt32)bank[0x07];
            threshold = (threshold << 8) + (UInt32)bank[0x08];
            UInt32 temp = (UInt32)bank[0x09];
            temp = (temp << 8) + (UInt32)bank[0x0A];
            // The threshold sits inside the window by sensitivity: min + (max - min) * (100 -
            // sensitivity) / 100. Limits 100 and 300 with sensitivity 75 give 100 + 200 * 25 / 100
            // = 150; sensitivity 100 gives the minimum, 0 the maximum.
            threshold = threshold + (UInt32)((int)(temp - threshold) * 
                (100 - this.actDevice.Instances[0].OccupancySensitivity)) / 100;
            // Compensation applies only when byte 0x01 equals 1 exactly; a value such as 3, with
            // bit 0 set, leaves the threshold uncompensated.
            if (bank[0x01] == 0x01)
                threshold = caculateCompensation(threshold);
            this.ignoretbx01.Text = bt.ToString();
            // Shows for example "180 > 150 = Yes".
            this.tbx02.Text = valAmpl.ToString() + " > " + 
                threshold.ToString() + ((valAmpl > threshold) ? " = Yes" : " = No");
        }

        private void tgrResendTime_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            int val;
            if (!int.TryParse(this.tgrResendTime.Text, out val)) { return; }
            // Instance 1 light report timer, cast to ushort; the 0x03F2 request carries p4 1 so
            // the setter targets instance 1.
            this.actDevice.Instances[1].LightReportTimer = (ushort)val;
            DaemonBackAccessManager.addQueueControlNoRepeat(
                BackendUpdateRoutine, 0, this.actDevice, 0x03F2, 0, 1);
        }

        private void tgrIdleRepeatTime_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            int val;
            if (!int.TryParse(this.tgrIdleRepeatTime.Text, out val)) { return; }
            // Instance 0 occupancy report timer, sent by 0x03F3 with p4 0.
            this.actDevice.Instances[0].OccupancyReportTimer = (ushort)val;
            DaemonBackAccessManager.addQueueControlNoRepeat(
                BackendUpdateRoutine, 0, this.actDevice, 0x03F3, 0, 0);
        }

        private void thmlVL1_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            if (this.actDevice.Banks == null || this.actDevice.Banks.Count <= OPTION_BANK 
                || this.actDevice.Banks[OPTION_BANK].Memory == null
                || this.actDevice.Banks[OPTION_BANK].Memory.Count < 0x20) { return; }
            int val; double cval;
            // Shared by the four temperature boxes, which need at least 0x20 bank bytes. Tag 0 to
            // 3 selects offsets 0x13 to 0x16; the value is doubled and cast to byte, truncating,
            // so "22.5" and "22.7" both store 45.
            if (!double.TryParse((((TextBox)sender).Text), out cval)) { return; }
            if (!int.TryParse((((TextBox)sender).Tag.ToString()), out val)) { return; }
            this.updateMemoryBank(0x13 + val, (byte)(cval * 2));
        }

        private void thmlCps1_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            if (this.actDevice.Banks == null || this.actDevice.Banks.Count <= OPTION_BANK 
                || this.actDevice.Banks[OPTION_BANK].Memory == null
                || this.actDevice.Banks[OPTION_BANK].Memory.Count < 0x20) { return; }
            int val, cval;
            // Shared by the three compensation boxes; Tag 0 to 2 selects offsets 0x17 to 0x19 and
            // the entry is stored as a byte.
            if (!int.TryParse((((TextBox)sender).Text), out cval)) { return; }
            if (!int.TryParse((((TextBox)sender).Tag.ToString()), out val)) { return; }
            this.updateMemoryBank(0x17 + val, (byte)cval);
        }

        private void rbRes16_CheckedChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) { return; }
            if (this.actDevice == null) { return; }
            if (this.actDevice.Banks == null || this.actDevice.Banks.Count <= OPTION_BANK 
                || this.actDevice.Banks[OPTION_BANK].Memory == null
                || this.actDevice.Banks[OPTION_BANK].Memory.Count < 0x08) { return; }
            // Shared by both resolution radios: masking with 0xBF clears bit 6 and choosing 10-bit
            // sets it again, keeping the other bits, so 0x43 with 16-bit chosen stores 0x03.
            int temp = this.actDevice.Banks[OPTION_BANK].Memory[0x03] & 0xBF;
            if (this.rbRes10.Checked) { temp |= 0x40; }
            this.updateMemoryBank(0x03, (byte)temp);
        }

        private UInt32 caculateCompensation(UInt32 PIRADCSensitive)
        {
            // Scales the PIR threshold by a percentage picked from the current temperature;
            // returns the input unchanged when no device or a bank shorter than 0x28 bytes is
            // present.
            if (this.actDevice == null) { return PIRADCSensitive; }
            if (this.actDevice.Banks == null || this.actDevice.Banks.Count <= OPTION_BANK 
                || this.actDevice.Banks[OPTION_BANK].Memory == null
                || this.actDevice.Banks[OPTION_BANK].Memory.Count < 0x28) {
                return PIRADCSensitive; }
            // The current temperature, four breakpoints and three percentages are all kept in
            // stored units, so the comparisons need no conversion.
            UInt32 temp = (UInt32)(this.actDevice.Banks[OPTION_BANK].Memory[0x20]) & 0xFF;
            UInt32[] tempTemperature = new UInt32[4]{
                (UInt32)(this.actDevice.Banks[OPTION_BANK].Memory[0x13]) & 0xFF,
                (UInt32)(this.actDevice.Banks[OPTION_BANK].Memory[0x14]) & 0xFF,
                (UInt32)(this.actDevice.Banks[OPTION_BANK].Memory[0x15]) & 0xFF,
                (UInt32)(this.actDevice.Banks[OPTION_BANK].Memory[0x16]) & 0xFF };
            UInt32[] tempCompensation = new UInt32[3]{
                (UInt32)(this.actDevice.Banks[OPTION_BANK].Memory[0x17]) & 0xFF,
                (UInt32)(this.actDevice.Banks[OPTION_BANK].Memory[0x18]) & 0xFF,
                (UInt32)(this.actDevice.Banks[OPTION_BANK].Memory[0x19]) & 0xFF };
            UInt32 PIRADCCompensation = 0;
            // Tests run in order: at or below the first breakpoint uses the first percentage, at
            // or above the last uses the third, between the second and third uses the second.
            if (temp <= tempTemperature[0])
            {
                PIRADCCompensation = (PIRADCSensitive * tempCompensation[0]) / 100;
            }
            else if (temp >= tempTemperature[3])
            {
                PIRADCCompensation = (PIRADCSensitive * tempCompensation[2]) / 100;
            }
            else if(temp >= tempTemperature[1] && temp <= tempTemperature[2])
            {
                PIRADCCompensation = (PIRADCSensitive * tempCompensation[1]) / 100;
            }
            else if (temp >= tempTemperature[0] && temp <= tempTemperature[1])
            {
                // Between the first two breakpoints the percentage moves linearly from the first
                // to the second. Breakpoints 40 and 50, percentages 80 and 100, current 45:
                // difference 20, distance 5 of 10, offset 10, percentage 90, so a threshold of 150
                // becomes 135. Each integer division truncates.
                UInt32 tempCompa, tempTemp, tempSize, tempCompb;
                if (tempCompensation[1] > tempCompensation[0])
                {
                    tempCompa = tempCompensation[1] - tempCompensation[0];
                    tempTemp = tempTemperature[1] - temp;
                    tempSize = tempTemperature[1] - tempTemperature[0];
                    tempCompb = (tempTemp * tempCompa) / tempSize;
                    tempCompa = tempCompensation[1] - tempCompb;
                }
                else
                {
                    tempCompa = tempCompensation[0] - tempCompensation[1];
                    tempTemp = tempTemperature[1] - temp;
                    tempSize = tempTemperature[1] - tempTemperature[0];
                    tempCompb = (tempTemp * tempCompa) / tempSize;
                    tempCompa = tempCompensation[1] + tempCompb;
                }
                PIRADCCompensation = (PIRADCSensitive * tempCompa) / 100;
            }
            else if (temp >= tempTemperature[2] && temp <= tempTemperature[3])
            {
                // Same interpolation between the third and fourth breakpoints, from the second
                // percentage to the third; testing which percentage is larger keeps the unsigned
                // subtraction from going negative.
                UInt32 tempCompa, tempTemp, tempSize, tempCompb;
                if (tempCompensation[2] > tempCompensation[1])
                {
                    tempCompa = tempCompensation[2] - tempCompensation[1];
                    tempTemp = tempTemperature[3] - temp;
                    tempSize = tempTemperature[3] - tempTemperature[2];
                    tempCompb = (tempTemp * tempCompa) / tempSize;
                    tempCompa = tempCompensation[2] - tempCompb;
                }
                else
                {
                    tempCompa = tempCompensation[1] - tempCompensation[2];
                    tempTemp = tempTemperature[3] - temp;
                    tempSize = tempTemperature[3] - tempTemperature[2];
                    tempCompb = (tempTemp * tempCompa) / tempSize;
                    tempCompa = tempCompensation[2] + tempCompb;
                }
                PIRADCCompensation = (PIRADCSensitive * tempCompa) / 100;
            }
            // When no branch matches, for example with breakpoints not in ascending order, the
            // result stays 0.
            return PIRADCCompensation;
        }

        private void txtBox_Leave(object sender, EventArgs e)
        {
            // Rewrites the box that lost focus from the model, so the user sees what was actually
            // stored: "25" in hold time becomes "20" and an unparsable entry reverts.
            if (this.actDevice == null) { return; }
            if (2 > this.actDevice.Instances.Count) { return; }
            if (OPTION_BANK < 0 ||
                OPTION_BANK >= this.actDevice.Banks.Count ||
                this.actDevice.Banks[OPTION_BANK].Memory == null ||
                this.actDevice.Banks[OPTION_BANK].Memory.Count < OPTION_BANK_SIZE) { return; }
            // Muted so rewriting the text does not fire TextChanged and queue the value again.
            this.stopHandleEvents = true;
            /**************************PIRSen**********************************3**/
            if (this.tgrHoldTime == sender)
            {
                // Same display rule as updateInstData: stored timer times ten, 0 shown as 1.
                if (this.actDevice.Instances[0].OccupancyHoldTimer == 0)
                { this.tgrHoldTime.Text = "1"; }
                else { this.tgrHoldTime.Text = (this.actDevice.Instances[0].OccupancyHoldTimer * 10).ToString(); }
            }
            UInt32 tempui32;
            if (this.tgrDimOffTime == sender)
            {
                tempui32 = (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x12];
                this.tgrDimOffTime.Text = tempui32.ToString();
            }
            if (this.tgrResendTime == sender)
            { this.tgrResendTime.Text = this.actDevice.Instances[1].LightReportTimer.ToString(); }
            if (this.tgrMinLv == sender)
            { this.tgrMinLv.Text = DALITypeTexts.getArcDisplayText(this.actDevice.Banks[OPTION_BANK].Memory[0x05]); }
            if (this.tgrIdlLv == sender)
            { this.tgrIdlLv.Text = DALITypeTexts.getArcDisplayText(this.actDevice.Banks[OPTION_BANK].Memory[0x06]); }
            if (this.tgrIdleRepeatTime == sender)
            { this.tgrIdleRepeatTime.Text = this.actDevice.Instances[0].OccupancyReportTimer.ToString(); }
            /*************************LIGHTSEN*********************************4**/
            if (this.ssnLTSMin == sender)
            {
                // The light-sensor and PIR window boxes rebuild their 16-bit values from high and
                // low bytes, as in updateInstData.
                tempui32 = (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x0F];
                tempui32 = (tempui32 << 8) + (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x10];
                this.ssnLTSMin.Text = tempui32.ToString();
            }
            if (this.ssnLTSMx == sender)
            {
                tempui32 = (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x0D];
                tempui32 = (tempui32 << 8) + (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x0E];
                this.ssnLTSMx.Text = tempui32.ToString();
            }
            if (this.ssnLTSAmp == sender)
            {
                tempui32 = (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x0B];
                this.ssnLTSAmp.Text = tempui32.ToString();
            }
            /************************SDIPIR************************************7**/
            if (this.pirWnMin == sender)
            {
                tempui32 = (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x07];
                tempui32 = (tempui32 << 8) + (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x08];
                this.pirWnMin.Text = tempui32.ToString();
            }
            if (this.pirWnMx == sender)
            {
                tempui32 = (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x09];
                tempui32 = (tempui32 << 8) + (UInt32)this.actDevice.Banks[OPTION_BANK].Memory[0x0A];
                this.pirWnMx.Text = tempui32.ToString();
            }
            /**************************Thermal***************************8**/
            if (this.actDevice.Banks[OPTION_BANK].Memory.Count >= 0x20)
            {
                // The thermal boxes are redrawn only when the bank holds 0x20 bytes, the same
                // guard their edit handlers use.
                if (this.thmlVL1 == sender)
                { this.thmlVL1.Text = (this.actDevice.Banks[OPTION_BANK].Memory[0x13] / 2.0).ToString("0.0"); }
                if (this.thmlVL2 == sender)
                { this.thmlVL2.Text = (this.actDevice.Banks[OPTION_BANK].Memory[0x14] / 2.0).ToString("0.0"); }
                if (this.thmlVL3 == sender)
                { this.thmlVL3.Text = (this.actDevice.Banks[OPTION_BANK].Memory[0x15] / 2.0).ToString("0.0"); }
                if (this.thmlVL4 == sender)
                { this.thmlVL4.Text = (this.actDevice.Banks[OPTION_BANK].Memory[0x16] / 2.0).ToString("0.0"); }
                if (this.thmlCps1 == sender)
                { this.thmlCps1.Text = this.actDevice.Banks[OPTION_BANK].Memory[0x17].ToString(); }
                if (this.thmlCps2 == sender)
                { this.thmlCps2.Text = this.actDevice.Banks[OPTION_BANK].Memory[0x18].ToString(); }
                if (this.thmlCps3 == sender)
                { this.thmlCps3.Text = this.actDevice.Banks[OPTION_BANK].Memory[0x19].ToString(); }
            }
            this.stopHandleEvents = false;
        }

        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter is marked handled and runs the Leave logic, so the box shows the stored
                // value without losing focus.
                e.Handled = true;
                this.txtBox_Leave(sender, e);
            }
        } 
    }
}
