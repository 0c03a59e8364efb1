/*
 * Edits the advanced settings of a DALI103Inputs device with at least two instances: its operation
 * mode, the group or device each instance targets, and option bank bytes holding the CCT range,
 * levels, scene values, sensor hold time, sensitivity and repeat count. changeEngagedDevice binds
 * a gateway and device, then updateInstData copies the device's cached instances and option bank
 * into the controls while event handling is suspended. Each edit handler updates the cache and
 * queues a job with DaemonBackAccessManager, which later calls BackendUpdateRoutine to send that
 * one change to the device. Download refills the cache from the bus through loadData, and Upload
 * sends the whole cached set through doUploadInstanceAdvance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvDev {
    //Switch pad
    public partial class AG2CtrlDevice_AdvWallSwitchPad : UserControl, LanguagChangable {
        /// <summary>
        /// Layout for operation mode 0: mode choice, control target and scene parameters. It is
        /// passed to reorder.changeGroupBox when mode 0 is shown.
        /// </summary>
        private GroupBox[] AdvAList = null;
        /// <summary>
        /// Layout for operation mode 128 (0x80): mode choice, control target and sensor parameters
        /// in place of the scene group.
        /// </summary>
        private GroupBox[] AdvBList = null;
        //DALI gateway API pointer.
        private MivanorGateway gateway;
        //Actived device.
        private DALI103Inputs actDevice;
        //Actived channel.        
        private DALIChannelControl tpChnl;
        //The device form reorder object.
        private GroupBoxReorder reorder;

        /// <summary>
        /// Index into actDevice.Banks of the option bank that every byte offset in this control
        /// refers to.
        /// </summary>
        public static int OPTION_BANK = 3;
        /// <summary>
        /// Smallest option bank length accepted before bytes are read or written; the highest
        /// offset used is 24, the repeat count.
        /// </summary>
        public static int OPTION_BANK_SIZE = 25;
        public delegate void SimpleHandler();

        /// <summary>
        /// Operation ids for BackendUpdateRoutine. Option bank writes use 0x3000 plus the offset and
        /// input control bank writes 0x4000 plus the offset; both are recognised by masking with
        /// 0xFF00, so named ids must stay outside 0x3000 to 0x30FF and 0x4000 to 0x40FF.
        /// </summary>
        private const int INPUT_NODE_FUNCTION_OP_ID_INPUT_INST_PRIMARY_GROUP = 1000;
        private const int INPUT_NODE_FUNCTION_OP_ID_INPUT_INST_GROUP1 = 1001;
        private const int INPUT_NODE_FUNCTION_OP_ID_OCCUP_SEN = 1002;
        private const int INPUT_NODE_FUNCTION_OP_ID_OCCUP_HT = 1003;
        private const int INPUT_NODE_FUNCTION_OP_ID_OPMODE = 1004;
        private const int INPUT_NODE_FUNCTION_OP_ID_WRITE_REACCKLN = 1005;
        private const int INPUT_NODE_FUNCTION_OP_ID_WRITE_INITPB = 1006;
        private const int INPUT_NODE_FUNCTION_OP_ID_WRITE_INITLV = 1007;
        private const int INPUT_NODE_FUNCTION_OP_ID_WRITE_INITCCT = 1008;
        private const int INPUT_NODE_FUNCTION_OP_ID_WRITE_INITCTC = 1009;
        /// <summary>
        /// Writes instance 0's push button repeat timer through CtrlInstance rather than through
        /// bank memory.
        /// </summary>
        private const int INPUT_NODE_FUNCTION_OP_ID_RPPHTM = 1010;
        private const int INPUT_NODE_FUNCTION_OP_ID_DALI20_BANK_MEMORY = 0x3000;
        /// <summary>
        /// For this range p4 carries the input instance number, so the bank written is
        /// INP_CTRL_BANK plus p4.
        /// </summary>
        private const int INPUT_NODE_FUNCTION_OP_ID_DALI20_INPCTRL_BANK_MEMORY = 0x4000;

        //According to the process treatment priority, here are assigned value.
        private bool stopHandleEvents = false;
        /// <summary>
        /// False until a bank byte write has been queued since the device was engaged or
        /// downloaded. Queued writes carry it as p3, and only a write queued while it is false
        /// makes BackendUpdateRoutine first put 0x55 at bank offset 2. One flag serves both the
        /// option bank and the input control banks.
        /// </summary>
        private bool unlocked = false;

        #region Languag control
        /// <summary>
        /// Default texts for list prefixes, dialogs and the count shown for zero; the dictionary
        /// goes to ToolDisplayLanguage.roundDisplayTextOfSets under the same set name as the
        /// controls.
        /// </summary>
        Dictionary<string, string> suplTexts = new Dictionary<string, string> {
            { "msgK01", "Group #" }, { "msgK02", "Luminaire #" }, { "msgK03", "To All" },
            { "msgK28", "Are you sure to upload this controller's all advance parameters? Select Yes to continue." },
            { "msgK29", "Upload advance parameters" }, { "msgK30", "Infinitive" }
        };
        #endregion

        /// <summary>
        /// Builds the lists of both target combo boxes with 81 entries each: index 0 is "to all", 1
        /// to 16 are groups 0 to 15, and 17 to 80 are luminaires 0 to 63. updateInstData and the
        /// two SelectedIndexChanged handlers depend on this exact order.
        /// </summary>
        public AG2CtrlDevice_AdvWallSwitchPad() {
            InitializeComponent();

            // Runs before the combo lists are built, so the prefixes read from suplTexts below are
            // whatever it leaves there.
            changeLanguageTextAtPost();
            AdvAList = new GroupBox[] { gbp2_1, gbp2_2, gbp2_3 };
            AdvBList = new GroupBox[] { gbp2_1, gbp2_2, gbp2_4 };

            // The design-time placeholder items are dropped and replaced with the full list.
            smpAsso.Items.Clear();
            smpTarget.Items.Clear();
            smpTarget.Items.Add(suplTexts["msgK03"]);
            smpAsso.Items.Add(suplTexts["msgK03"]);
            for (int i = 0; i < 16; i++) {
                smpTarget.Items.Add(suplTexts["msgK01"] + i.ToString());
                smpAsso.Items.Add(suplTexts["msgK01"] + i.ToString());
            }
            string inst = suplTexts["msgK02"];
            for (int i = 0; i < 64; i++) {
                string ss;
                // tpChnl is assigned only in changeEngagedDevice, so while the constructor runs it
                // is still null and each entry is just the prefix and number.
                if (tpChnl != null) {
                    ss = inst + i.ToString() + " - " + ((APIDALIChannelControl)tpChnl).Cache.Gears[i].DisplayName;
                } else {
                    ss = inst + i.ToString();
                }
                smpTarget.Items.Add(ss);
                smpAsso.Items.Add(ss);
            }

            // Created with no group boxes, then switched to the mode 0 layout until a device sets
            // its own mode.
            reorder = new GroupBoxReorder(new GroupBox[] { }, lbMDPBTN, components, this, 0);
            reorder.changeGroupBox(AdvAList);
        }

        /// <summary>
        /// Removes the data change listener if the control is collected while still registered.
        /// </summary>
        ~AG2CtrlDevice_AdvWallSwitchPad () {
            NotifierManager.removeListener(DataChangeEventHandler, 0);
        }
        
        /// <summary>
        /// Listener for NotifierManager events. Events raised by this control are ignored, and only
        /// input instance attribute changes whose payload is a DALI103InputInstance get past the
        /// checks.
        /// </summary>
        private void DataChangeEventHandler(object source, object p1, int p2, int p3, int p4) {
            if (source == this) {
                return;
            } else {
                if(p2 == NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED) {
                    if(p3 == NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED) {
                        if(!(p1 is DALI103InputInstance)) {
                            return;
                        } else {
                            DALI103InputInstance inst = (DALI103InputInstance)p1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Binds a gateway and device. The channel is taken from the device, and unlocked is
        /// cleared so the first queued bank write for this device sends the 0x55 preamble again.
        /// </summary>
        public void changeEngagedDevice (MivanorGateway cnf, DALI103Inputs acdev) {
            gateway = cnf;
            actDevice = acdev;
            tpChnl = actDevice.OwnerChannel;
            unlocked = false;

            // Suppresses the edit handlers while updateInstData sets text and selections, so
            // filling the controls queues no writes to the device.
            stopHandleEvents = true;
            updateInstData();
            stopHandleEvents = false;
        }

        /// <summary>
        /// Copies the cached mode, instance targets and option bank bytes into the controls. It
        /// returns without touching anything if the bank is missing or shorter than
        /// OPTION_BANK_SIZE, or fewer than two instances exist.
        /// </summary>
        public void updateInstData() {
            if(actDevice == null) {
                return;
            }
            if(actDevice.Banks == null || actDevice.Banks.Count <= OPTION_BANK
                || actDevice.Banks[OPTION_BANK].Memory == null || actDevice.Banks[OPTION_BANK].Memory.Count < OPTION_BANK_SIZE
                || actDevice.Instances == null || actDevice.Instances.Count < 2
                ) {
                return;
            }

            stopHandleEvents = true;
            if (CommonAttributes.DALI_DisplayInMireds) {
                lbCCTUNIT.Text = "/Mired";
            }
            else {
                lbCCTUNIT.Text = "/Kelvin";
            }

            // Checking a radio button raises CheckedChanged, which stopHandleEvents turns into a
            // no-op here.
            if (actDevice.OperationMode == 128) {
                reorder.changeGroupBox(AdvBList);
                agMde128.Checked = true;
            }
            else {
                reorder.changeGroupBox(AdvAList);
                agMde0.Checked = true;
            }
            // Inverse of smpTarget_SelectedIndexChanged. PrimaryGroup 0 to 15 selects entries 1 to
            // 16, 16 selects luminaire Group1 from entry 17, 17 selects luminaire 32 plus Group1
            // from entry 49, and anything else selects "to all". Example: PrimaryGroup 17 with
            // Group1 1 gives index 50, luminaire 33; the 0x1F mask keeps the index within 80.
            if (actDevice.Instances[0].PrimaryGroup < 16) {
                smpTarget.SelectedIndex = 1 + actDevice.Instances[0].PrimaryGroup;
            } else if (actDevice.Instances[0].PrimaryGroup < 17) {
                smpTarget.SelectedIndex = 17 + (actDevice.Instances[0].Group1 & 0x1F);
            } else if (actDevice.Instances[0].PrimaryGroup < 18) {
                smpTarget.SelectedIndex = 49 + (actDevice.Instances[0].Group1 & 0x1F);
            } else {
                smpTarget.SelectedIndex = 0;
            }

            // Same mapping for instance 1, shown in the associated target list.
            if (actDevice.Instances[1].PrimaryGroup < 16) {
                smpAsso.SelectedIndex = 1 + actDevice.Instances[1].PrimaryGroup;
            }
            else if (actDevice.Instances[1].PrimaryGroup < 17) {
                smpAsso.SelectedIndex = 17 + (actDevice.Instances[1].Group1 & 0x1F);
            }
            else if (actDevice.Instances[1].PrimaryGroup < 18) {
                smpAsso.SelectedIndex = 49 + (actDevice.Instances[1].Group1 & 0x1F);
            }
            else {
                smpAsso.SelectedIndex = 0;
            }

            // Byte 11 holds the minimum arc level.
            uint lv = actDevice.Banks[OPTION_BANK].Memory[11];
            tgrMinLv.Text = DALITypeTexts.getArcDisplayText((int)lv);
            // CCT values are two bytes, high byte first. Example: bytes 7 and 8 of 0x0F and 0xA0
            // give 0x0FA0, 4000, for the lower bound; bytes 9 and 10 hold the upper bound.
            lv = actDevice.Banks[OPTION_BANK].Memory[7];
            lv = (lv << 8) + actDevice.Banks[OPTION_BANK].Memory[8];
            uint lv2 = actDevice.Banks[OPTION_BANK].Memory[9];
            lv2 = (lv2 << 8) + actDevice.Banks[OPTION_BANK].Memory[10];
            tgrCCTMin.Text = DALITypeTexts.getCCTDisplayText((int)lv);
            tgrCCTMax.Text = DALITypeTexts.getCCTDisplayText((int)lv2);

            // Scene levels are bytes 13, 14 and 15; the scene CCT pairs are bytes 16-17, 18-19 and
            // 20-21.
            lv = actDevice.Banks[OPTION_BANK].Memory[13];
            lv2 = actDevice.Banks[OPTION_BANK].Memory[16];
            lv2 = (lv2 << 8) + actDevice.Banks[OPTION_BANK].Memory[17];
            sce1Lv.Text = DALITypeTexts.getArcDisplayText((int)lv);
            sce1CCT.Text = DALITypeTexts.getCCTDisplayText((int)lv2);
            lv = actDevice.Banks[OPTION_BANK].Memory[14];
            lv2 = actDevice.Banks[OPTION_BANK].Memory[18];
            lv2 = (lv2 << 8) + actDevice.Banks[OPTION_BANK].Memory[19];
            sce2Lv.Text = DALITypeTexts.getArcDisplayText((int)lv);
            sce2CCT.Text = DALITypeTexts.getCCTDisplayText((int)lv2);
            lv = actDevice.Banks[OPTION_BANK].Memory[15];
            lv2 = actDevice.Banks[OPTION_BANK].Memory[20];
            lv2 = (lv2 << 8) + actDevice.Banks[OPTION_BANK].Memory[21];
            sce3Lv.Text = DALITypeTexts.getArcDisplayText((int)lv);
            sce3CCT.Text = DALITypeTexts.getCCTDisplayText((int)lv2);

            // Byte 22 is an index into the 16 hold time entries; an out-of-range value leaves the
            // current selection unchanged.
            lv = actDevice.Banks[OPTION_BANK].Memory[22];
            if (lv < tgrIRHoldTm.Items.Count && lv >= 0) {
                tgrIRHoldTm.SelectedIndex = (int)lv;
            }
            // Byte 23 is the sensitivity index. The bound uses the hold time list, which also has
            // 16 entries.
            lv = actDevice.Banks[OPTION_BANK].Memory[23];
            if (lv < tgrIRHoldTm.Items.Count && lv >= 0) {
                tgrIRSen.SelectedIndex = (int)lv;
            }
            lv = actDevice.Banks[OPTION_BANK].Memory[12];
            tgrIdlLv.Text = DALITypeTexts.getArcDisplayText((int)lv);

            // Repeat timer values under 5 or from 100 up are shown as "0"; values 5 to 99 are
            // shown as they are.
            if(actDevice.Instances[0].PushButtonRepeatTimer < 5 || actDevice.Instances[0].PushButtonRepeatTimer >= 100) {
                rsdTime.Text = "0";
            } else {
                rsdTime.Text = ((uint)actDevice.Instances[0].PushButtonRepeatTimer & 0xFF).ToString();
            }
            // Byte 24 is the repeat count; zero is shown as the msgK30 text instead of a number.
            lv = (uint)(actDevice.Banks[OPTION_BANK].Memory[24] & 0xFF);
            if (lv <= 0) {
                rsdCounts.Text = suplTexts["msgK30"];
            } else {
                rsdCounts.Text = lv.ToString();
            }

            stopHandleEvents = false;
        }

        /// <summary>
        /// Download button. It needs two instances and an option bank before it starts.
        /// </summary>
        private void button8_Click(object sender, EventArgs e) {
            if(stopHandleEvents) {
                return;
            }
            if(actDevice == null) {
                return;
            }
            if(actDevice.Instances.Count < 2) {
                return;
            }
            if (actDevice.Banks == null || actDevice.Banks.Count <= OPTION_BANK || actDevice.Banks[OPTION_BANK] == null) {
                return;
            }
            // Reset so that after reloading, the next queued bank write sends the 0x55 preamble
            // again.
            unlocked = false;
            // loadData is the work step, and updateInstData is passed as well; it rebuilds the
            // controls from the cache that loadData fills.
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(loadData), updateInstData, actDevice, null, null);
        }

        /// <summary>
        /// Reads the option bank and the instance settings from the device into the cache. The bank
        /// is marked invalid before the read and valid only if loadDALI103Banks succeeds, so a
        /// failed or cancelled read leaves it marked invalid and skips the instance reads.
        /// </summary>
        public void loadData(ProcessingMessage pm) {
            if(actDevice == null) {
                return;
            }
            if(actDevice.Instances.Count < 2) {
                return;
            }
            if (actDevice.Banks == null || actDevice.Banks.Count <= OPTION_BANK) {
                return;
            }
            DALIAddress shtaddr = actDevice.ShortAddress;
            actDevice.Banks[OPTION_BANK].DataIsValid = false;
            if (!gateway.DALIQuicks.loadDALI103Banks(tpChnl, actDevice, OPTION_BANK, ref pm.Cancel.Value)) {
                return;
            }
            actDevice.Banks[OPTION_BANK].DataIsValid = true;
            // Instance 0 also gets its occupancy hold timer and sensitivity; instance 1 only gets
            // its group settings.
            actDevice.Instances[0].OccupancyHoldTimer = (ushort)tpChnl.CtrlInstance.getOccupancyHoldTimer(shtaddr, 0);
            actDevice.Instances[0].OccupancySensitivity = (ushort)tpChnl.CtrlInstance.getOccupancySensitive(shtaddr, 0);
            actDevice.Instances[0].PrimaryGroup = (ushort)tpChnl.CtrlInstance.getInstancePrimaryGroup(shtaddr, 0);
            actDevice.Instances[0].Group1 = (ushort)tpChnl.CtrlInstance.getInstanceGroup1(shtaddr, 0);
            actDevice.Instances[1].PrimaryGroup = (ushort)tpChnl.CtrlInstance.getInstancePrimaryGroup(shtaddr, 1);
            actDevice.Instances[1].Group1 = (ushort)tpChnl.CtrlInstance.getInstanceGroup1(shtaddr, 1);
        }

        /// <summary>
        /// Upload button. The dialog runs saveData with the dialog's cancel flag available to it.
        /// </summary>
        private void button5_Click(object sender, EventArgs e) {
            // The confirmation is shown before any other check.
            if (MessageBox.Show(suplTexts["msgK28"], suplTexts["msgK29"], MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            if (actDevice.Instances.Count < 2) {
                return;
            }
            if (actDevice.Banks == null || actDevice.Banks.Count <= OPTION_BANK || actDevice.Banks[OPTION_BANK] == null) {
                return;
            }
            ProcessingMessage pm = new ProcessingMessage(saveData);
            pm.ShowDialog();
        }

        /// <summary>
        /// Uploads from instance 0 of the engaged device with alsoDALI2 set.
        /// </summary>
        public void saveData(ProcessingMessage pm) {
            if(actDevice == null) {
                return;
            }
            doUploadInstanceAdvance(actDevice, 0, true, pm);
        }
        
        /// <summary>
        /// Sends the cached mode, both instances' groups and option bank bytes 6 to 24 in that
        /// order. pm.Cancel is checked between the steps, so a cancel stops the upload after the
        /// current write and leaves the later ones unsent.
        /// </summary>
        public void doUploadInstanceAdvance(DALI103Inputs dev, int inst, bool alsoDALI2, ProcessingMessage pm) {
            if(pm.Cancel.Value) {
                return;
            }
            if (dev == null) {
                return;
            }
            if (inst < 0 || inst >= dev.Instances.Count) {
                return;
            }
            if (dev.Banks == null || dev.Banks.Count <= OPTION_BANK
                || dev.Banks[OPTION_BANK].Memory == null || dev.Banks[OPTION_BANK].Memory.Count < OPTION_BANK_SIZE) {
                return;
            }
            // This "if" statement should not exist, but preventing unknown data.
            if(pm.Cancel.Value) {
                return;
            }

            // The bank is copied to an array before any write, so edits made while the upload runs
            // do not change the bytes sent in this pass.
            DALIAddress shtaddr = actDevice.ShortAddress;
            byte[] rdb = dev.Banks[OPTION_BANK].Memory.ToArray();

            // The operation mode goes first, ahead of the group and bank writes.
            tpChnl.CtrlInput.setDeviceOperationMode(shtaddr, (int)dev.OperationMode);
            if(pm.Cancel.Value) {
                return;
            }

            // Both instances are written: 0 is the control target and 1 the associated target.
            for (int i = 0; i < 2; i++) {
                //Setting Primary groups.
                tpChnl.CtrlInstance.setInstancePrimaryGroup(shtaddr, i, (int)dev.Instances[i].PrimaryGroup);
                if (pm.Cancel.Value) {
                    return;
                }
                //Setting group1&2 because of all sensors waiting in state of going to install groups precisely.                
                tpChnl.CtrlInstance.setInstanceGroup1(shtaddr, i, (int)dev.Instances[i].Group1);
                if (pm.Cancel.Value) {
                    return;
                }
            }

            // 0x55 goes to offset 2 before the block write, the same step BackendUpdateRoutine
            // takes before a bank write when it is not yet unlocked.
            tpChnl.CtrlInput.writeBankMemory(shtaddr, OPTION_BANK, 2, 0x55);
            if (pm.Cancel.Value) {
                return;
            }
            // Bank bytes 6 to 24 (19 bytes) go out in one write starting at offset 6. This covers
            // the CCT range, the levels, the scene values, hold time, sensitivity and repeat count.
            byte[] data = new byte[19];
            Array.Copy(rdb, 6, data, 0, data.Length);
            //This line should be keep lasted.
            if (pm.Cancel.Value) {
                return;
            }
            tpChnl.CtrlInput.writeBankMemory(shtaddr, OPTION_BANK, 6, data);
        }

        /// <summary>
        /// Stores one option bank byte in the cache and queues its write only when the byte
        /// changes. data is cut to its low byte, so 0x0FA0 is stored and compared as 0xA0. The
        /// first change queued since engaging carries p3 0, so the backend sends the 0x55 preamble;
        /// the flag is then set and later changes carry p3 1.
        /// </summary>
        private void updateMemoryBank(int addr, int data) {            
            if (actDevice == null) {
                return;
            }
            if (actDevice.Instances.Count < 2) {
                return;
            }
            if (actDevice.Banks == null || actDevice.Banks.Count <= OPTION_BANK || actDevice.Banks[OPTION_BANK] == null) {
                return;
            }
            if (actDevice.Banks[OPTION_BANK].Memory[addr] != (byte)data) {
                actDevice.Banks[OPTION_BANK].Memory[addr] = (byte)data;
                // The op id is 0x3000 plus the offset, for example 0x300C for byte 12.
                // BackendUpdateRoutine recovers the offset with the 0xFF mask.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0,
                    actDevice, INPUT_NODE_FUNCTION_OP_ID_DALI20_BANK_MEMORY + addr, unlocked ? 1 : 0, 0
                );
                unlocked = true;
            }
        }

        /// <summary>
        /// Runs queued jobs: p1 is the device, p2 the op id, p3 the unlocked flag and p4 the
        /// instance number, bank instance or command data depending on the op. Bank jobs read the
        /// byte from the cache when they run, so they send the value current at that time.
        /// </summary>
        public void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0) {
            if (p1 == null) { return; }
            if (!(p1 is DALI103Inputs)) { return; }
            DALI103Inputs dselect = (DALI103Inputs)p1;
            DALIChannelControl chnCtrl = dselect.OwnerChannel;
            if (chnCtrl == null) { return; }
            DALIAddress srtaddr = dselect.ShortAddress;
            // This local copy shadows the field; it comes only from the job's p3.
            bool unlocked = p3 > 0;
            int inst = p4;
            // Address byte for the direct commands, built from instance 0's target. Example:
            // PrimaryGroup 3 gives 0x80 | 6 = 0x86, and PrimaryGroup 17 with Group1 1 gives 33
            // shifted left, 0x42; any other PrimaryGroup gives 0xBE.
            int sad1;
            if (dselect.Instances[0].PrimaryGroup < 16) {
                sad1 = 0x80 | (dselect.Instances[0].PrimaryGroup << 1);
            } else if (dselect.Instances[0].PrimaryGroup == 16) {
                sad1 = 0x7E & (dselect.Instances[0].Group1 << 1);
            } else if (dselect.Instances[0].PrimaryGroup == 17) {
                sad1 = 0x7E & ((dselect.Instances[0].Group1 + 32) << 1);
            } else {
                sad1 = 0xBE;
            }

            if (p2 == INPUT_NODE_FUNCTION_OP_ID_INPUT_INST_PRIMARY_GROUP) {
                chnCtrl.CtrlInstance.setInstancePrimaryGroup(srtaddr, inst, (int)dselect.Instances[inst].PrimaryGroup);
                return;
            } else if (p2 == INPUT_NODE_FUNCTION_OP_ID_INPUT_INST_GROUP1) {
                chnCtrl.CtrlInstance.setInstanceGroup1(srtaddr, inst, (int)dselect.Instances[inst].Group1);
                return;
            } else if (p2 == INPUT_NODE_FUNCTION_OP_ID_OCCUP_SEN) {
                chnCtrl.CtrlInstance.setOccupanySensitive(srtaddr, inst, (int)dselect.Instances[inst].OccupancySensitivity);
                return;
            } else if (p2 == INPUT_NODE_FUNCTION_OP_ID_OCCUP_HT) {
                chnCtrl.CtrlInstance.setOccupanyHoldTimer(srtaddr, inst, (int)dselect.Instances[inst].OccupancyHoldTimer);
                return;
            } else if (p2 == INPUT_NODE_FUNCTION_OP_ID_OPMODE) {
                chnCtrl.CtrlInput.setDeviceOperationMode(srtaddr, (int)dselect.OperationMode);
                return;
            } else if (p2 == INPUT_NODE_FUNCTION_OP_ID_WRITE_REACCKLN) {
                // The direct command ops send the given bytes as they are to the sad1 address; p4
                // supplies the data byte where one is used.
                chnCtrl.CtrlInput.directCommand((byte)sad1, (byte)0x78, (byte)0x82, false);
                return;
            } else if (p2 == INPUT_NODE_FUNCTION_OP_ID_WRITE_INITPB) {
                chnCtrl.CtrlInput.directCommand((byte)sad1, (byte)0x79, (byte)p4, false);
                return;
            } else if (p2 == INPUT_NODE_FUNCTION_OP_ID_WRITE_INITLV) {
                chnCtrl.CtrlInput.directCommand((byte)sad1, (byte)0x7A, (byte)p4, false);
                return;
            } else if (p2 == INPUT_NODE_FUNCTION_OP_ID_WRITE_INITCCT) {
                chnCtrl.CtrlInput.directCommand((byte)sad1, (byte)0x7A, (byte)p4, false);
                return;
            } else if (p2 == INPUT_NODE_FUNCTION_OP_ID_WRITE_INITCTC) {
                // Only the low four bits of p4 are kept under a fixed 0xB0 top: p4 0x13 becomes
                // 0xB3.
                p4 = 0xB0 | (p4 & 0x0F);
                chnCtrl.CtrlInput.directCommand((byte)sad1, (byte)0x78, (byte)p4, false);
                return;
            } else if (p2 == INPUT_NODE_FUNCTION_OP_ID_RPPHTM) {
                chnCtrl.CtrlInstance.setPushButtonRepeatTimer(srtaddr, 0, (int)dselect.Instances[0].PushButtonRepeatTimer);
                return;
            } else if ((p2 & 0xFF00) == INPUT_NODE_FUNCTION_OP_ID_DALI20_BANK_MEMORY) {
                int locaddr = p2 & 0xFF;
                if (!unlocked) {
                    gateway.Channels[(int)dselect.ChannelID].CtrlInput.writeBankMemory(srtaddr, OPTION_BANK, 2, 0x55);
                }
                gateway.Channels[(int)dselect.ChannelID].CtrlInput.writeBankMemory(srtaddr, OPTION_BANK,
                    locaddr, (int)dselect.Banks[OPTION_BANK].Memory[locaddr]
                );
                unlocked = true;
                return;
            } else if ((p2 & 0xFF00) == INPUT_NODE_FUNCTION_OP_ID_DALI20_INPCTRL_BANK_MEMORY) {
                // The same for input control bank INP_CTRL_BANK + p4, which p4 carries.
                int locaddr = p2 & 0xFF;
                // p4 selects which input control bank, counted from INP_CTRL_BANK.
                int bankNo = AdvanceButtonOptions.INP_CTRL_BANK + p4;
                if (!unlocked) {
                    gateway.Channels[(int)dselect.ChannelID].CtrlInput.writeBankMemory(srtaddr, bankNo, 2, 0x55);
                }
                gateway.Channels[(int)dselect.ChannelID].CtrlInput.writeBankMemory(srtaddr, bankNo,
                    locaddr, (int)dselect.Banks[bankNo].Memory[locaddr]
                );
                return;
            }
        }

        /// <summary>
        /// Applies the language texts to the controls and to suplTexts under the same set name.
        /// </summary>
        public void changeLanguageTextAtPost() {
            ToolDisplayLanguage.roundDisplayTextByName(this, "ADVWallSwitchA01");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "ADVWallSwitchA01");
        }

        /// <summary>
        /// Stores one byte of input control bank INP_CTRL_BANK plus isNo and, if mkUpd is true,
        /// queues its write with isNo as p4. An equal value returns at once. The flag is set even
        /// when mkUpd is false, so the next queued write of either bank is marked as unlocked.
        /// </summary>
        public void updateAndSendMemoryIfNeeded(int isNo, int loc, int data, bool mkUpd = true) {
            if(actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + isNo].Memory[loc] == data) {
                return;
            }
            actDevice.Banks[AdvanceButtonOptions.INP_CTRL_BANK + isNo].Memory[loc] = (byte)data;
            if(mkUpd) {
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0,
                    actDevice, INPUT_NODE_FUNCTION_OP_ID_DALI20_INPCTRL_BANK_MEMORY + loc, unlocked ? 1 : 0, isNo
                );
            }
            unlocked = true;
        }

        /// <summary>
        /// The listener is held only while the control has a parent, so removing it from a form
        /// unregisters it and adding it again registers it again.
        /// </summary>
        private void AG2CtrlDevice_AdvDimmer_MD1_ParentChanged(object sender, EventArgs e) {
            if(this.Parent == null) {
                NotifierManager.removeListener(DataChangeEventHandler, 0);
            } else {
                NotifierManager.addListener(DataChangeEventHandler, 0);
            }
        }

        /// <summary>
        /// Maps the chosen entry back to instance 0's group fields. Entry 0 sets both to 0xFF;
        /// entries 1 to 16 set PrimaryGroup 0 to 15 and Group1 0xFF; a luminaire entry sets
        /// PrimaryGroup 16 or 17 and Group1 0 to 31. Example: index 50 gives 33, so PrimaryGroup 17
        /// and Group1 1.
        /// </summary>
        private void smpTarget_SelectedIndexChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            int sel = smpTarget.SelectedIndex;
            if(sel == 0) {
                actDevice.Instances[0].PrimaryGroup = 0xFF;
                actDevice.Instances[0].Group1 = 0xFF;
            } else if (sel <= 16) {
                actDevice.Instances[0].PrimaryGroup = (ushort)(sel - 1);
                actDevice.Instances[0].Group1 = 0xFF;
            } else {
                sel -= 17;
                actDevice.Instances[0].PrimaryGroup = (ushort)(16 + (sel / 32));
                actDevice.Instances[0].Group1 = (ushort)(sel % 32);
            }
            // Primary group and Group1 are queued as two jobs; p4 0 makes both apply to instance
            // 0.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0,
                actDevice, INPUT_NODE_FUNCTION_OP_ID_INPUT_INST_PRIMARY_GROUP, 0, 0
            );
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0,
                actDevice, INPUT_NODE_FUNCTION_OP_ID_INPUT_INST_GROUP1, 0, 0
            );
        }

        /// <summary>
        /// Same mapping as the control target, applied to instance 1.
        /// </summary>
        private void smpAsso_SelectedIndexChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            int sel = smpAsso.SelectedIndex;
            if (sel == 0) {
                actDevice.Instances[1].PrimaryGroup = 0xFF;
                actDevice.Instances[1].Group1 = 0xFF;
            }
            else if (sel <= 16) {
                actDevice.Instances[1].PrimaryGroup = (ushort)(sel - 1);
                actDevice.Instances[1].Group1 = 0xFF;
            }
            else {
                sel -= 17;
                actDevice.Instances[1].PrimaryGroup = (ushort)(16 + (sel / 32));
                actDevice.Instances[1].Group1 = (ushort)(sel % 32);
            }
            // p4 1 makes the backend write instance 1's group fields.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0,
                actDevice, INPUT_NODE_FUNCTION_OP_ID_INPUT_INST_PRIMARY_GROUP, 0, 1
            );
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0,
                actDevice, INPUT_NODE_FUNCTION_OP_ID_INPUT_INST_GROUP1, 0, 1
            );
        }

        private void tgrAmbient_SelectedIndexChanged(object sender, EventArgs e) {

        }

        private void tgrMinLv_TextChanged(object sender, EventArgs e) {
        }

        private void tgrIdlLv_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            // The typed text is parsed to an arc level and stored in byte 12, the idle level.
            int data = DALI102Gear.getDALIArcLevelByString(tgrIdlLv.Text);
            updateMemoryBank(12, data);
        }

        private void tgrMinLv_TextChanged_1(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            // Byte 11 holds the minimum level.
            int data = DALI102Gear.getDALIArcLevelByString(tgrMinLv.Text);
            updateMemoryBank(11, data);
        }

        private void tgrCCTMin_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            // Split into two bytes with the high byte first. Example: 0x0FA0 stores 0x0F at byte 7
            // and 0xA0 at byte 8, each queued as a separate job only if it changed.
            int data = DALITypeTexts.getCCTByString(tgrCCTMin.Text);
            updateMemoryBank(7, data >> 8);
            updateMemoryBank(8, data);
        }

        private void tgrCCTMax_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            // Upper CCT bound, bytes 9 and 10, with the high byte first.
            int data = DALITypeTexts.getCCTByString(tgrCCTMax.Text);
            updateMemoryBank(9, data >> 8);
            updateMemoryBank(10, data);
        }

        private void sce1Lv_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            // Scene 1 level, byte 13; scenes 2 and 3 use bytes 14 and 15.
            int data = DALI102Gear.getDALIArcLevelByString(sce1Lv.Text);
            updateMemoryBank(13, data);
        }

        private void sce2Lv_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            int data = DALI102Gear.getDALIArcLevelByString(sce2Lv.Text);
            updateMemoryBank(14, data);
        }

        private void sce3Lv_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            int data = DALI102Gear.getDALIArcLevelByString(sce3Lv.Text);
            updateMemoryBank(15, data);
        }

        private void sce1CCT_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            // Scene 1 CCT, bytes 16 and 17, with the high byte first; scenes 2 and 3 use 18-19 and
            // 20-21.
            int data = DALITypeTexts.getCCTByString(sce1CCT.Text);
            updateMemoryBank(16, data >> 8);
            updateMemoryBank(17, data);
        }

        private void sce2CCT_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            int data = DALITypeTexts.getCCTByString(sce2CCT.Text);
            updateMemoryBank(18, data >> 8);
            updateMemoryBank(19, data);
        }

        private void sce3CCT_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            int data = DALITypeTexts.getCCTByString(sce3CCT.Text);
            updateMemoryBank(20, data >> 8);
            updateMemoryBank(21, data);
        }

        private void tgrIRSen_SelectedIndexChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            // The list index itself is the stored sensitivity value, byte 23.
            int data = tgrIRSen.SelectedIndex;
            updateMemoryBank(23, data);
        }

        private void tgrIRHoldTm_SelectedIndexChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            // The list index itself is the stored hold time value, byte 22.
            int data = tgrIRHoldTm.SelectedIndex;
            updateMemoryBank(22, data);
        }

        /// <summary>
        /// Both radio buttons use this handler, so one click can run it once for each button. Each
        /// run reads agMde128.Checked, so both runs pick the same layout and mode, 0x80 or 0x00,
        /// and queue the same OPMODE job.
        /// </summary>
        private void agMde128_CheckedChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            if (agMde128.Checked) {
                reorder.changeGroupBox(AdvBList);
                actDevice.OperationMode = 0x80;
            } else {
                reorder.changeGroupBox(AdvAList);
                actDevice.OperationMode = 0x00;
            }
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0,
                actDevice, INPUT_NODE_FUNCTION_OP_ID_OPMODE, 0, 0
            );
        }

        /// <summary>
        /// Text that does not parse is ignored. Parsed values are clamped before being stored: -3
        /// becomes 100, 2 becomes 5, 250 becomes 100, and 5 to 100 stay as typed. The value is
        /// stored in instance 0 and queued as an RPPHTM job.
        /// </summary>
        private void rsdTime_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            if(! int.TryParse(rsdTime.Text, out int data)) {
                return;
            }
            if(data < 0) {
                data = 100;
            } else if(data < 5) {
                data = 5;
            } else if(data > 100) {
                data = 100;
            }
            actDevice.Instances[0].PushButtonRepeatTimer = (ushort)data;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0,
                actDevice, INPUT_NODE_FUNCTION_OP_ID_RPPHTM, 0, 0
            );
        }

        /// <summary>
        /// Accepts a number or, ignoring case, the msgK30 text, which means 0. Negative numbers
        /// become 0, and updateMemoryBank keeps only the low byte, so 300 is stored as 44.
        /// </summary>
        private void rsdCounts_TextChanged(object sender, EventArgs e) {
            if (stopHandleEvents) {
                return;
            }
            if (actDevice == null) {
                return;
            }
            if (!int.TryParse(rsdCounts.Text, out int data)) {
                if(rsdCounts.Text.ToUpper().Equals(suplTexts["msgK30"].ToUpper())) {
                    data = 0;
                } else {
                    return;
                }
            }
            if (data < 0) {
                data = 0;
            }
            updateMemoryBank(24, data);
        }

        // The text box for the program part, if data is edited then the focus changed, it will redraw typing result.
        private void txtBox_Leave(object sender, EventArgs e) {
            // Shows the stored value again in the box that lost focus, so text that did not parse
            // or was clamped reverts to what the cache holds. Example: 250 typed into the repeat
            // period is stored as 100 and shown as "0".
            if (actDevice == null) {
                return;
            }
            if (OPTION_BANK < 0 || OPTION_BANK >= actDevice.Banks.Count
                || actDevice.Banks[OPTION_BANK].Memory == null || actDevice.Banks[OPTION_BANK].Memory.Count < OPTION_BANK_SIZE) {
                return;
            }
            // Writing Text here would otherwise run the TextChanged handlers and parse the display
            // text back into the cache.
            stopHandleEvents = true;
            uint lv;
            if (sender == tgrMinLv) {
                lv = actDevice.Banks[OPTION_BANK].Memory[11];
                tgrMinLv.Text = DALITypeTexts.getArcDisplayText((int)lv);
            }
            if (sender == tgrCCTMin) {
                lv = actDevice.Banks[OPTION_BANK].Memory[7];
                lv = (lv << 8) + actDevice.Banks[OPTION_BANK].Memory[8];
                tgrCCTMin.Text = DALITypeTexts.getCCTDisplayText((int)lv);
            }
            if (sender == tgrCCTMax) {
                lv = actDevice.Banks[OPTION_BANK].Memory[9];
                lv = (lv << 8) + actDevice.Banks[OPTION_BANK].Memory[10];
                tgrCCTMax.Text = DALITypeTexts.getCCTDisplayText((int)lv);
            }
            if (sender == sce1Lv) {
                lv = actDevice.Banks[OPTION_BANK].Memory[13];
                sce1Lv.Text = DALITypeTexts.getArcDisplayText((int)lv);
            }
            if (sender == sce1CCT) {
                lv = actDevice.Banks[OPTION_BANK].Memory[16];
                lv = (lv << 8) + actDevice.Banks[OPTION_BANK].Memory[17];
                sce1CCT.Text = DALITypeTexts.getCCTDisplayText((int)lv);
            }
            if (sender == sce2Lv) {
                lv = actDevice.Banks[OPTION_BANK].Memory[14];
                sce2Lv.Text = DALITypeTexts.getArcDisplayText((int)lv);
            }
            if (sender == sce2CCT) {
                lv = actDevice.Banks[OPTION_BANK].Memory[18];
                lv = (lv << 8) + actDevice.Banks[OPTION_BANK].Memory[19];
                sce2CCT.Text = DALITypeTexts.getCCTDisplayText((int)lv);
            }
            if (sender == sce3Lv) {
                lv = actDevice.Banks[OPTION_BANK].Memory[15];
                sce3Lv.Text = DALITypeTexts.getArcDisplayText((int)lv);
            }
            if (sender == sce3CCT) {
                lv = actDevice.Banks[OPTION_BANK].Memory[20];
                lv = (lv << 8) + actDevice.Banks[OPTION_BANK].Memory[21];
                sce3CCT.Text = DALITypeTexts.getCCTDisplayText((int)lv);
            }
            if (sender == tgrIdlLv) {
                lv = actDevice.Banks[OPTION_BANK].Memory[12];
                tgrIdlLv.Text = DALITypeTexts.getArcDisplayText((int)lv);
            }
            if (sender == rsdTime) {
                // Same display rule as updateInstData: a value under 5 or from 100 up shows as
                // "0".
                if (actDevice.Instances[0].PushButtonRepeatTimer < 5 || actDevice.Instances[0].PushButtonRepeatTimer >= 100) {
                    rsdTime.Text = "0";
                }
                else {
                    rsdTime.Text = ((uint)actDevice.Instances[0].PushButtonRepeatTimer & 0xFF).ToString();
                }
            }
            if (sender == rsdCounts) {
                lv = (uint)(actDevice.Banks[OPTION_BANK].Memory[24] & 0xFF);
                if (lv <= 0) {
                    rsdCounts.Text = suplTexts["msgK30"];
                }
                else {
                    rsdCounts.Text = lv.ToString();
                }
            }
            stopHandleEvents = false;
        }


        // This method is for the value change behavior control
        private void txtBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // Enter re-displays the stored value without leaving the box, and Handled stops the
            // key from being handled any further.
            if (e.KeyCode == System.Windows.Forms.Keys.Return) {
                e.Handled = true;
                // Recapture the data and re-display it.
                this.txtBox_Leave(sender, e);
            }
        }
    }
}
