/*
 * Edits the settings of one input instance of a DALI 103 input device, kept as a parsed model
 * (AGExt2) of that instance's memory bank, which is bank INP_CTRL_BANK plus the instance number.
 * changeEngagedDevice binds a device and instance, parses the locally cached bank and fills every
 * control through updateInstData while stopHandleEvents is set. Each edit handler then copies one
 * field into AGExt2 and repacks the model into the cached bank bytes; the two delay boxes instead
 * write raw bytes 16 to 19 directly. Download reads the bank from the device and refreshes the
 * controls. Upload unlocks the bank and writes chosen byte ranges from the cache.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.configurator.util;


namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
    public partial class OLDAGCtrlInst_Button : UserControl
    {
        /// <summary>
        /// Instance n keeps its settings in bank 4 + n, so instance 0 uses bank 4 and instance 2
        /// uses bank 6.
        /// </summary>
        public static int INP_CTRL_BANK = 4;
        MivanorGateway gateway;
        DALI103Inputs actDevice;
        /// <summary>
        /// Channel whose CtrlInput performs the bank reads and writes in loadData and saveData.
        /// </summary>
        DALIChannelControl tpChnl;
        /// <summary>
        /// While true, every edit handler returns at once, so selections set by code are not
        /// written back into AGExt2 or the bank.
        /// </summary>
        bool stopHandleEvents;
        bool unlocked;
        /// <summary>
        /// Instance sequence of the engaged input; added to INP_CTRL_BANK to pick the bank.
        /// </summary>
        int InstNo;
        /// <summary>
        /// One checkbox per DALI group 0..15, built in the constructor; array index, Tag and
        /// caption are all the group number.
        /// </summary>
        AGCheckBox[] GPCBox = new AGCheckBox[16];
        /// <summary>
        /// One checkbox per short address 0..63, laid out like the group boxes.
        /// </summary>
        AGCheckBox[] MMBsCBox = new AGCheckBox[64];
        /// <summary>
        /// Parsed model of the instance's bank; parseMemorBank fills it from bytes and
        /// repackMemorBank writes it back, so it must be re-parsed whenever the cached bytes are
        /// replaced.
        /// </summary>
        DALIAGControlInstanceButtonAModelExt AGExt2 = new DALIAGControlInstanceButtonAModelExt();
        /// <summary>
        /// The five group boxes in display order, handed to the reorder helper.
        /// </summary>
        System.Windows.Forms.GroupBox[] AdvAList;
        util. GroupBoxReorder reorder;
        public OLDAGCtrlInst_Button()
        {
            InitializeComponent();

            // Replaces the designer's sample items with 82 real targets: 0 All, 1 Unaddressed,
            // 2..17 groups 0..15, 18..81 devices 0..63; InstAG2ByteTarget_SelectedIndexChanged and
            // updateInstData rely on this exact order.
            InstAG2ByteTarget.Items.Clear();
            InstAG2ByteTarget.Items.Add("To All");
            InstAG2ByteTarget.Items.Add("To Unaddressed");
            for (int i = 0; i < 16; i++)
            {
                InstAG2ByteTarget.Items.Add("To Group #" + i);
            }
            for (int i = 0; i < 64; i++)
            {
                InstAG2ByteTarget.Items.Add("To Device #" + i);
            }
            // Must run before any event selection is set, because the selection indexes point into
            // the 281-entry list built there.
            set2ByteCMDList();
            // Checkboxes are placed 8 per row; at the designer width of 483 each column is (483 -
            // 32) / 8 = 56 px wide.
            int wdh = 8;
            int aw = (this.groupBox6.Width - 32) / wdh;
            for (int j = 0; j < GPCBox.Length; j++)
            {
                var acb = new AGCheckBox();
                acb.Text = j.ToString();
                acb.BackColor = this.BackColor;
                acb.Height = InstAGTrack.Height;
                acb.Width = aw;
                acb.Left = InstAGTrack.Left + (j % wdh) * aw;
                // Each row is 1.5 checkbox heights below the previous one; with height 20 that is
                // 30 px, so group 11 lands at column 3, row 1: left 5 + 3 * 56 = 173, top 26 + 30
                // = 56.
                acb.Top = InstAGTrack.Top + j / wdh * (acb.Height * 3 / 2);
                // The handler reads this Tag back to find which group bit to change.
                acb.Tag = j;
                acb.CheckedChanged += InstAGEffGPs_ItemChecked;
                acb.EditableColor = InstAG2Byte.EditableColor;
                GPCBox[j] = acb;
                this.groupBox6.Controls.Add(acb);
            }
            // (483 - 35) / 8 also gives 56 px; the 64 boxes fill 8 rows, the last at top 26 + 7 *
            // 30 = 236.
            aw = (this.groupBox14.Width - 35) / wdh;
            for (int j = 0; j < MMBsCBox.Length; j++)
            {
                var acb = new AGCheckBox();
                acb.Text = j.ToString();
                acb.BackColor = this.BackColor;
                acb.Height = InstAGTrack.Height;
                acb.Width = aw;
                acb.Left = InstAGTrack.Left + (j % wdh) * aw;
                acb.Top = InstAGTrack.Top + j / wdh * (acb.Height * 3 / 2);
                acb.Tag = j;
                acb.CheckedChanged += InstAGEffUnits_ItemChecked;
                acb.EditableColor = InstAG2Byte.EditableColor;
                MMBsCBox[j] = acb;
                this.groupBox14.Controls.Add(acb);
            }

            AdvAList = new System.Windows.Forms.GroupBox[] { gb2_ex1, gb2_1, gb2_2, gb2_3, gb2_4 };
            // label10 and 0 are passed to GroupBoxReorder together with the panel and the boxes.
            reorder = new GroupBoxReorder(AdvAList, panel1, components, label10, 0);
        }

        /// <summary>
        /// Call this before any edit; until it runs actDevice is null and every handler returns
        /// early.
        /// </summary>
        public void changeEngagedDevice(MivanorGateway cnf, DALI103InputInstance acdev)
        {
            gateway = cnf;
            actDevice = acdev.OwnerDevice;
            // Selects which bank is used: instance 1 reads and writes bank 5.
            InstNo = acdev.InstanceSequence;
            unlocked = false;
            // Raised before the controls are filled so their change events do not feed the
            // half-loaded values back into AGExt2.
            stopHandleEvents = true;
            // Parses only the locally cached bytes; nothing is read from the device here.
            AGExt2.parseMemorBank(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory);

            updateInstData();

            reorder.changeGroupBox(AdvAList);

            // Cleared only after the controls and the group box order are updated.
            stopHandleEvents = false;
        }
        public void reloadDisplayString()
        {
        }
        /// <summary>
        /// Copies AGExt2 and the cached delay bytes into the controls; it does not guard itself, so
        /// callers set stopHandleEvents around it.
        /// </summary>
        public void updateInstData()
        {
            if (actDevice == null) return;
            if (this.InstNo < 0 || this.InstNo >= this.actDevice.Instances.Count) return;

            // A stored mode beyond the list leaves the combo with no selection rather than
            // throwing.
            if (InstWorkMode.Items.Count > AGExt2.AGWorkMode)
            {
                InstWorkMode.SelectedIndex = AGExt2.AGWorkMode;
            }
            else InstWorkMode.SelectedIndex = -1;

            if (InstAGIndicator.Items.Count > AGExt2.IndicatorType)
            {
                InstAGIndicator.SelectedIndex = AGExt2.IndicatorType;
            }
            else InstAGIndicator.SelectedIndex = -1;

            // A default index past the list falls back to the last item, "Unchanged"; a stored 9
            // or more therefore shows index 8.
            if (InstAGDefault.Items.Count > AGExt2.TrackerDefaultIndex)
            {
                InstAGDefault.SelectedIndex = AGExt2.TrackerDefaultIndex;
            }
            else InstAGDefault.SelectedIndex = InstAGDefault.Items.Count - 1;
            InstAGReversed.Checked = AGExt2.IndicatorReversed;
            InstAG2Byte.Checked = AGExt2.Enable2ByteCommand;
            InstAG3Byte.Checked = AGExt2.Enable3ByteCommand;
            InstAGTrack.Checked = AGExt2.TrackerEnable;
            InstAGTrackEff.Checked = AGExt2.TrackerAddressEffectiveMode;
            InstAGEffForce.Checked = AGExt2.TrackerForceToDefaultIndex;
            for (int j = 0; j < 16; j++)
            {
                GPCBox[j].Checked = AGExt2.TrackerGroups[j];
            }
            for (int j = 0; j < 64; j++)
            {
                MMBsCBox[j].Checked = AGExt2.TrackerUnitAddrs[j];
            }

            // Decodes the target byte into the 82-entry list; 0xFE/0xFF show All and 0xFC/0xFD
            // show Unaddressed, and these are tested before the group and device ranges.
            if ((AGExt2.TwoByteCMDTarget & 0xFE) == 0xFE)
            {
                this.InstAG2ByteTarget.SelectedIndex = 0;
            }
            else if ((AGExt2.TwoByteCMDTarget & 0xFE) == 0xFC)
            {
                this.InstAG2ByteTarget.SelectedIndex = 1;
            }
            else if ((AGExt2.TwoByteCMDTarget & 0xE0) == 0x80)
            {
                // Bytes 0x80..0x9F are groups; bits 1..4 give the group, so 0x86 gives group 3 and
                // index 5.
                this.InstAG2ByteTarget.SelectedIndex = 2 + ((AGExt2.TwoByteCMDTarget >> 1) & 0xf);
            }
            else if ((AGExt2.TwoByteCMDTarget & 0x80) == 0x00)
            {
                // Bytes below 0x80 are devices; bits 1..6 give the address, so 0x04 gives device 2
                // and index 2 + 16 + 2 = 20.
                this.InstAG2ByteTarget.SelectedIndex = 2 + 16 + ((AGExt2.TwoByteCMDTarget >> 1) & 0x3f);
            }
            else this.InstAG2ByteTarget.SelectedIndex = -1;
            // Bit n-1 of TwoByteEventType marks event n as a mapped command; when clear the stored
            // byte is used as the list index directly, so 0..254 show as levels and 255 as
            // immediate apply.
            if ((AGExt2.TwoByteEventType & 1) == 0)//normal CMD
            {
                this.InstAG2byte1.SelectedIndex = AGExt2.TwoByteEvent1;
            }
            else
            {
                // With the bit set the byte is a command code and is mapped to the command section
                // of the list.
                this.InstAG2byte1.SelectedIndex = parseCMDIndex(AGExt2.TwoByteEvent1);
            }
            if ((AGExt2.TwoByteEventType & 2) == 0)//normal CMD
            {
                this.InstAG2byte2.SelectedIndex = AGExt2.TwoByteEvent2;
            }
            else
            {
                this.InstAG2byte2.SelectedIndex = parseCMDIndex(AGExt2.TwoByteEvent2);
            }
            if ((AGExt2.TwoByteEventType & 4) == 0)//normal CMD
            {
                this.InstAG2byte3.SelectedIndex = AGExt2.TwoByteEvent3;
            }
            else
            {
                this.InstAG2byte3.SelectedIndex = parseCMDIndex(AGExt2.TwoByteEvent3);
            }
            if ((AGExt2.TwoByteEventType & 8) == 0)//normal CMD
            {
                this.InstAG2byte4.SelectedIndex = AGExt2.TwoByteEvent4;
            }
            else
            {
                this.InstAG2byte4.SelectedIndex = parseCMDIndex(AGExt2.TwoByteEvent4);
            }
            if ((AGExt2.TwoByteEventType & 16) == 0)//normal CMD
            {
                this.InstAG2byte5.SelectedIndex = AGExt2.TwoByteEvent5;
            }
            else
            {
                this.InstAG2byte5.SelectedIndex = parseCMDIndex(AGExt2.TwoByteEvent5);
            }
            if ((AGExt2.TwoByteEventType & 32) == 0)//normal CMD
            {
                this.InstAG2byte6.SelectedIndex = AGExt2.TwoByteEvent6;
            }
            else
            {
                this.InstAG2byte6.SelectedIndex = parseCMDIndex(AGExt2.TwoByteEvent6);
            }
            if ((AGExt2.TwoByteEventType & 64) == 0)//normal CMD
            {
                this.InstAG2byte7.SelectedIndex = AGExt2.TwoByteEvent7;
            }
            else
            {
                this.InstAG2byte7.SelectedIndex = parseCMDIndex(AGExt2.TwoByteEvent7);
            }
            if ((AGExt2.TwoByteEventType & 128) == 0)//normal CMD
            {
                this.InstAG2byte8.SelectedIndex = AGExt2.TwoByteEvent8;
            }
            else
            {
                this.InstAG2byte8.SelectedIndex = parseCMDIndex(AGExt2.TwoByteEvent8);
            }
            for (int j = 0; j < GPCBox.Length; j++)
            {
                GPCBox[j].Checked = AGExt2.TrackerGroups[j];
            }
            for (int j = 0; j < MMBsCBox.Length; j++)
            {
                MMBsCBox[j].Checked = AGExt2.TrackerUnitAddrs[j];
            }
            InstAGEffALL.Checked = AGExt2.TrackerOnAll;
            InstAGEffUNADDR.Checked = AGExt2.TrackerOnUnaddr;
            // Delays are shown only when the bank exists and holds at least 32 cached bytes.
            if (actDevice.Banks.Count > OLDAGCtrlInst_Button.INP_CTRL_BANK + InstNo
                  && actDevice.Banks[OLDAGCtrlInst_Button.INP_CTRL_BANK + InstNo].Memory.Count >= 32)
            {
                double s;
                // Bytes 16 and 17 form a big-endian count of 64/2400 s units; 0x00 0x96 = 150
                // gives 150 * 64 / 2400 = 4.000 s.
                s = (uint)((actDevice.Banks[OLDAGCtrlInst_Button.INP_CTRL_BANK + InstNo].Memory[16] << 8) + actDevice.Banks[OLDAGCtrlInst_Button.INP_CTRL_BANK + InstNo].Memory[17]) * 64.0 / 2400;
                this.delay0.Text = s.ToString("0.000");
                // Bytes 18 and 19 hold the down delay in the same units.
                s = (uint)((actDevice.Banks[OLDAGCtrlInst_Button.INP_CTRL_BANK + InstNo].Memory[18] << 8) + actDevice.Banks[OLDAGCtrlInst_Button.INP_CTRL_BANK + InstNo].Memory[19]) * 64.0 / 2400;
                this.delay1.Text = s.ToString("0.000");
            }
        }

        /// <summary>
        /// Maps a stored command code to its index in the 281-entry event list;
        /// InstAG2byte1_SelectedIndexChanged performs the reverse mapping and both must change
        /// together.
        /// </summary>
        public int parseCMDIndex(int cinx)
        {
            // Code 0x05 is shown as "Turn On" at index 256, and 0x00 as "Turn Off" at 257.
            if (cinx == 0x05)
            {
                return 256;
            }
            else if (cinx == 0x00)
            {
                return 257;

            }
            else if (cinx == 0x01)
            {
                return 258;
            }
            else if (cinx == 0x02)
            {
                return 259;
            }
            else if (cinx == 0x03)
            {
                return 260;

            }
            else if (cinx == 0x04)
            {
                return 261;
            }
            else if (cinx == 0x08)
            {
                return 262;

            }
            else if (cinx == 0x07)
            {
                return 263;
            }
            else if (cinx == 0xFE)//254
            {
                // Code 0xFE maps to the final "NONE" entry at index 280.
                return 280;
            }
            else if (cinx >= 16 && cinx <= 31)//SCENE
            {
                // Codes 16..31 are scenes; 0x13 gives (3 + 8 + 256) = 267, "Goto Scene #3".
                return ((cinx & 0x0f) + 8 + 256);
            }
            // Unknown codes return -1, which leaves the combo empty.
            return -1;
        }
        /// <summary>
        /// Fills all eight event combos with the same 281 entries, whose positions match
        /// parseCMDIndex.
        /// </summary>
        private void set2ByteCMDList()
        {
            System.Windows.Forms.ComboBox[] aggs = {
                this.InstAG2byte1,
                this.InstAG2byte2,
                this.InstAG2byte3,
                this.InstAG2byte4,
                this.InstAG2byte5,
                this.InstAG2byte6,
                this.InstAG2byte7,
                this.InstAG2byte8};
            for (int i = 0; i < aggs.Length; i++)
            {
                aggs[i].Items.Clear();
                const string lvstring = "Level: ";
                string dd;
                // Indexes 0..254 are the levels, so a level's index equals its value.
                for (int j = 0; j < 255; j++)
                {
                    dd = lvstring + j.ToString() + " / 254";
                    aggs[i].Items.Add(dd);
                }
                // Index 255, still stored as a plain byte because it is below 256.
                dd = "0xff, immediately apply";
                aggs[i].Items.Add(dd);
                // Indexes 256 to 263 run from "Turn On" to "Power Step Down", in the order
                // parseCMDIndex uses.
                dd = "Turn On";
                aggs[i].Items.Add(dd);
                dd = "Turn Off";
                aggs[i].Items.Add(dd);
                dd = "Dim Up";
                aggs[i].Items.Add(dd);
                dd = "Dim Down";
                aggs[i].Items.Add(dd);
                dd = "Step Up";
                aggs[i].Items.Add(dd);
                dd = "Step Down";
                aggs[i].Items.Add(dd);
                dd = "Power Step Up";
                aggs[i].Items.Add(dd);

                dd = "Power Step Down";
                aggs[i].Items.Add(dd);


                // Indexes 264..279 are scenes 0..15.
                for (int j = 0; j < 16; j++)
                {
                    dd = "Goto Scene #" + j.ToString();
                    aggs[i].Items.Add(dd);
                }
                // Index 280, stored as code 0xFE.
                dd = "NONE";
                aggs[i].Items.Add(dd);

            }
        }
        /// <summary>
        /// Every edit handler follows the same steps: return while loading or without a valid
        /// instance, copy one value into AGExt2, then repack the model into the cached bank.
        /// </summary>
        private void InstWorkMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (this.InstNo < 0 || this.InstNo >= this.actDevice.Instances.Count) return;

            int tomode = this.InstWorkMode.SelectedIndex;
            // The sender's selection is used whenever the event comes from a ComboBox.
            if (sender is ComboBox) tomode = ((ComboBox)sender).SelectedIndex;
            AGExt2.AGWorkMode = (ushort)tomode;

            // Repacks only when the device has banks for all its instances, for example at least 7
            // banks for 3 instances.
            if (actDevice.Banks.Count >= INP_CTRL_BANK + actDevice.Instances.Count)
                AGExt2.repackMemorBank(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory);
        }

        private void InstAGIndicator_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (this.InstNo < 0 || this.InstNo >= this.actDevice.Instances.Count) return;
            int tomode = this.InstAGIndicator.SelectedIndex;
            AGExt2.IndicatorType = (ushort)tomode;


            if (actDevice.Banks.Count >= INP_CTRL_BANK + actDevice.Instances.Count)
                AGExt2.repackMemorBank(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory);
        }

        private void InstAGReversed_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (this.InstNo < 0 || this.InstNo >= this.actDevice.Instances.Count) return;
            AGExt2.IndicatorReversed = InstAGReversed.Checked;

            if (actDevice.Banks.Count >= INP_CTRL_BANK + actDevice.Instances.Count)
                AGExt2.repackMemorBank(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory);
        }

        private void InstAG2Byte_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (this.InstNo < 0 || this.InstNo >= this.actDevice.Instances.Count) return;
            AGExt2.Enable2ByteCommand = InstAG2Byte.Checked;
            // The sender's Checked state wins when the event comes from a CheckBox.
            if (sender is CheckBox) AGExt2.Enable2ByteCommand = ((CheckBox)sender).Checked;
            if (actDevice.Banks.Count >= INP_CTRL_BANK + actDevice.Instances.Count)
                AGExt2.repackMemorBank(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory);
        }

        private void InstAG3Byte_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (this.InstNo < 0 || this.InstNo >= this.actDevice.Instances.Count) return;
            AGExt2.Enable3ByteCommand = InstAG3Byte.Checked;
            if (sender is CheckBox) AGExt2.Enable3ByteCommand = ((CheckBox)sender).Checked;
            if (actDevice.Banks.Count >= INP_CTRL_BANK + actDevice.Instances.Count)
                AGExt2.repackMemorBank(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory);
        }

        /// <summary>
        /// Encodes the chosen target as the byte that updateInstData decodes.
        /// </summary>
        private void InstAG2ByteTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (this.InstNo < 0 || this.InstNo >= this.actDevice.Instances.Count) return;
            int s = this.InstAG2ByteTarget.SelectedIndex;
            if (sender is ComboBox)
                s = ((ComboBox)sender).SelectedIndex;
            if (s == 0)
            {
                // All is stored as 0xFE and Unaddressed as 0xFC; bit 0 is cleared in both.
                this.AGExt2.TwoByteCMDTarget = (byte)(0xFF & 0xfe);
            }
            else if (s == 1)
            {
                this.AGExt2.TwoByteCMDTarget = (byte)(0xFF & 0xfc);
            }
            else if (s < 2 + 16)//[2+00..2+15]
            {
                // Groups set bit 7 with the group number shifted left by one: index 5 (group 3)
                // gives 0x80 + 3 * 2 = 0x86.
                this.AGExt2.TwoByteCMDTarget = (byte)(0x80 + (s - 2) * 2);
            }
            else if (s < 2 + 64 + 16)//[2+16..2+79]
            {
                // Devices store the short address shifted left by one: index 20 (device 2) gives
                // 0x04.
                this.AGExt2.TwoByteCMDTarget = (byte)((s - 2 - 16) * 2);
            }
            else this.AGExt2.TwoByteCMDTarget = 0xfe;

            if (actDevice.Banks.Count >= INP_CTRL_BANK + actDevice.Instances.Count)
                AGExt2.repackMemorBank(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory);
        }

        /// <summary>
        /// Shared by all eight event combos; the combo's Tag, "1" to "8" from the designer, says
        /// which event field and which type bit to update.
        /// </summary>
        private void InstAG2byte1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (this.InstNo < 0 || this.InstNo >= this.actDevice.Instances.Count) return;
            int s = ((ComboBox)sender).SelectedIndex;
            object obj = ((ComboBox)sender).Tag;
            int ind = 0;
            if (obj != null)
            {
                int.TryParse(obj.ToString(), out ind);

            }
            // Indexes below 256, including 255, are stored unchanged and mark the event as a plain
            // value by clearing its type bit.
            if (s < 256)//normal ctrl gear CMD
            {
                // For Tag "3" this clears bit 2 (value 4), the bit updateInstData tests for event
                // 3.
                AGExt2.TwoByteEventType &= (byte)(~(1 << (ind - 1)));
            }
            else
            {
                // Converts a command-section index back to its code, the reverse of parseCMDIndex.
                if (s == 256)
                {
                    s = 0x05;
                }
                else if (s == 257)
                {
                    s = 0x00;
                }
                else if (s == 258)
                {
                    s = 0x01;
                }
                else if (s == 259)
                {
                    s = 0x02;
                }
                else if (s == 260)
                {
                    s = 0x03;
                }
                else if (s == 261)
                {
                    s = 0x04;
                }
                else if (s == 262)
                {
                    s = 0x08;
                }
                else if (s == 263)
                {
                    s = 0x07;
                }
                else if (s == 280)
                {
                    s = 0xfe;//254
                }
                else if (s >= 264 && s <= 279)
                {
                    // Scene indexes map back to 0x10 + scene number: 267 gives 0x13.
                    s = 0x10 + (s - 8 - 256);
                }
                // Sets the event's type bit so updateInstData maps the code through parseCMDIndex
                // when it reloads.
                AGExt2.TwoByteEventType |= (byte)(1 << (ind - 1));
            }
            // The value, converted to a byte, goes to the event slot named by the Tag.
            if (ind == 1)
            {
                AGExt2.TwoByteEvent1 = (byte)s;
            }
            else if (ind == 2)
            {
                AGExt2.TwoByteEvent2 = (byte)s;
            }
            else if (ind == 3)
            {
                AGExt2.TwoByteEvent3 = (byte)s;
            }
            else if (ind == 4)
            {
                AGExt2.TwoByteEvent4 = (byte)s;
            }
            else if (ind == 5)
            {
                AGExt2.TwoByteEvent5 = (byte)s;
            }
            else if (ind == 6)
            {
                AGExt2.TwoByteEvent6 = (byte)s;
            }
            else if (ind == 7)
            {
                AGExt2.TwoByteEvent7 = (byte)s;
            }
            else if (ind == 8)
            {
                AGExt2.TwoByteEvent8 = (byte)s;
            }
            if (actDevice.Banks.Count >= INP_CTRL_BANK + actDevice.Instances.Count)
                AGExt2.repackMemorBank(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory);
        }

        private void InstAGTrack_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (this.InstNo < 0 || this.InstNo >= this.actDevice.Instances.Count) return;
            AGExt2.TrackerEnable = InstAGTrack.Checked;


            if (actDevice.Banks.Count >= INP_CTRL_BANK + actDevice.Instances.Count)
                AGExt2.repackMemorBank(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory);
        }

        private void InstAGDefault_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (this.InstNo < 0 || this.InstNo >= this.actDevice.Instances.Count) return;
            int s = this.InstAGDefault.SelectedIndex;
            // The index becomes the stored default; 8 is "Unchanged".
            AGExt2.TrackerDefaultIndex = (byte)s;


            if (actDevice.Banks.Count >= INP_CTRL_BANK + actDevice.Instances.Count)
                AGExt2.repackMemorBank(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory);
        }

        private void InstAGTrackEff_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (this.InstNo < 0 || this.InstNo >= this.actDevice.Instances.Count) return;
            AGExt2.TrackerAddressEffectiveMode = InstAGTrackEff.Checked;

            if (actDevice.Banks.Count >= INP_CTRL_BANK + actDevice.Instances.Count)
                AGExt2.repackMemorBank(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory);
        }

        private void InstAGEffForce_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (this.InstNo < 0 || this.InstNo >= this.actDevice.Instances.Count) return;
            AGExt2.TrackerForceToDefaultIndex = InstAGEffForce.Checked;

            if (actDevice.Banks.Count >= INP_CTRL_BANK + actDevice.Instances.Count)
                AGExt2.repackMemorBank(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory);
        }

        private void InstAGEffALL_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (this.InstNo < 0 || this.InstNo >= this.actDevice.Instances.Count) return;
            AGExt2.TrackerOnAll = InstAGEffALL.Checked;

            if (actDevice.Banks.Count >= INP_CTRL_BANK + actDevice.Instances.Count)
                AGExt2.repackMemorBank(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory);
        }

        private void InstAGEffUNADDR_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (this.InstNo < 0 || this.InstNo >= this.actDevice.Instances.Count) return;
            AGExt2.TrackerOnUnaddr = InstAGEffUNADDR.Checked;

            if (actDevice.Banks.Count >= INP_CTRL_BANK + actDevice.Instances.Count)
                AGExt2.repackMemorBank(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory);
        }

        /// <summary>
        /// Shared by the 16 group checkboxes; the Tag set in the constructor picks the
        /// TrackerGroups entry.
        /// </summary>
        private void InstAGEffGPs_ItemChecked(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (this.InstNo < 0 || this.InstNo >= this.actDevice.Instances.Count) return;
            var acb = (AGCheckBox)sender;
            bool ic = acb.Checked;
            object obj = acb.Tag;
            int ind = 0;
            if (obj != null)
            {
                int.TryParse(obj.ToString(), out ind);

            }
            AGExt2.TrackerGroups[ind] = ic;

            if (actDevice.Banks.Count >= INP_CTRL_BANK + actDevice.Instances.Count)
                AGExt2.repackMemorBank(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory);
        }

        /// <summary>
        /// Shared by the 64 address checkboxes; the Tag picks the TrackerUnitAddrs entry.
        /// </summary>
        private void InstAGEffUnits_ItemChecked(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (this.InstNo < 0 || this.InstNo >= this.actDevice.Instances.Count) return;
            var acb = (AGCheckBox)sender;
            bool ic = acb.Checked;
            object obj = acb.Tag;
            int ind = 0;
            if (obj != null)
            {
                int.TryParse(obj.ToString(), out ind);

            }
            AGExt2.TrackerUnitAddrs[ind] = ic;

            if (actDevice.Banks.Count >= INP_CTRL_BANK + actDevice.Instances.Count)
                AGExt2.repackMemorBank(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory);
        }

        /// <summary>
        /// Download: passes loadData to a ProcessingMessage and shows it modally.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            if (this.InstNo < 0 || this.InstNo >= this.actDevice.Instances.Count) return;
            ProcessingMessage pm = new ProcessingMessage(loadData);
            pm.ShowDialog();
        }

        /// <summary>
        /// Used to wrap updateInstData for Invoke.
        /// </summary>
        public delegate void SimpleHandler();
        public void loadData(ProcessingMessage pm)
        {
            // Without a bank for this instance there is nothing to refresh.
            if (actDevice.Banks == null || actDevice.Banks.Count <= INP_CTRL_BANK + this.InstNo) return;
            // Reads the whole bank for this instance from the device at its short address.
            byte[] btary = tpChnl.CtrlInput.readWholeBank(actDevice.ShortAddress, INP_CTRL_BANK + this.InstNo, (byte)255);
            // The cached bytes are replaced only when the read returned data; otherwise the old
            // cache is parsed again.
            if (null != btary && btary.Length > 0)
            {
                actDevice.Banks[INP_CTRL_BANK + this.InstNo].Memory.Clear();
                actDevice.Banks[INP_CTRL_BANK + this.InstNo].Memory.AddRange(btary);
            }
            AGExt2.parseMemorBank(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory);
            // Set before the controls are refreshed so their change events do not repack the
            // freshly loaded bank.
            stopHandleEvents = true;
            try
            {
                // Invoke runs updateInstData on the control's UI thread and waits for it, so the
                // flag stays set for the whole refresh.
                this.Invoke(new SimpleHandler(updateInstData));
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        /// <summary>
        /// Upload: checks the bank exists before saveData indexes into it.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            if (this.InstNo < 0 || this.InstNo >= this.actDevice.Instances.Count) return;
            if (actDevice.Banks == null || actDevice.Banks.Count <= INP_CTRL_BANK + this.InstNo) return;
            ProcessingMessage pm = new ProcessingMessage(saveData);
            pm.ShowDialog();
        }
        public void saveData(ProcessingMessage pm)
        {
            // Writes 0x55 to offset 2, the DALI memory bank lock byte, so the writes that follow
            // are accepted.
            tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, INP_CTRL_BANK + InstNo, 2, 0x55);
            // Byte 3 is refreshed from the device before repacking, so the loop below sends back
            // the device's current value at that offset.
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] = (byte)tpChnl.CtrlInput.readBankMemoryByte(actDevice.ShortAddress, INP_CTRL_BANK + InstNo, 3);
            // Repacks the model so the cache matches the controls before it is sent.
            AGExt2.repackMemorBank(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory);
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[12] = 0x02;

            // Sends offsets 3 through 19, covering the delay bytes 16 to 19.
            for (int i = 3; i < 20; i++)
            {
                tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, INP_CTRL_BANK + InstNo, i, actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[i]);
            }
            // Then sends offsets 23 through 46 (24 bytes).
            for (int i = 35 - 12; i < 59 - 12; i++)
            {
                tpChnl.CtrlInput.writeBankMemory(actDevice.ShortAddress, INP_CTRL_BANK + InstNo, i, actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[i]);
            }
        }

        /// <summary>
        /// Stores the up delay straight into cached bytes 16 and 17; text that does not parse
        /// leaves them unchanged.
        /// </summary>
        private void delay0_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            double t;
            if (!double.TryParse(delay0.Text, out t))
            {
                return;
            }
            // Seconds times 2400 / 64 (37.5 units per second), truncated: 4 s gives 150 and 0.03 s
            // gives 1.
            int wvl = (int)((t * 2400 / 64));
            // High byte first, matching how updateInstData reads it.
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[16] = ((byte)(wvl >> 8));
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[17] = ((byte)(wvl));
        }

        /// <summary>
        /// Same conversion as the up delay, written to cached bytes 18 and 19.
        /// </summary>
        private void delay1_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            double t;
            if (!double.TryParse(delay1.Text, out t))
            {
                return;
            }
            int wvl = (int)((t * 2400 / 64));
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[18] = ((byte)(wvl >> 8));
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[19] = ((byte)(wvl));
        }
    }
}
