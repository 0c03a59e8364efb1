/*
 * Provides a Windows Forms panel that shows and edits the light-sensor settings of one input
 * instance. changeEngagedDevice binds the panel to a device and instance number, and
 * updateInstData then copies the cached bank bytes (bank INP_CTRL_BANK + instance) and the
 * instance timer fields into the controls while stopHandleEvents is raised, so loading queues no
 * writes. The edit handlers guard against a missing or short bank, change the cache, and queue a
 * numbered code to the static BackendUpdateRoutine, which reads the cache when it runs and sends
 * one byte or one instance command. The unlocked flag is threaded through these calls so the 0x55
 * byte at offset 2 goes out once per editing session, and leaving the panel clears it and notifies
 * other listeners. Download, Upload and the lux measurement run inside wait forms through
 * loadData, doUploadInstanceAdvance and checkLumens.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
    /// <summary>
    /// Edits the light-sensor settings of one instance of a DALI103Inputs device. Each edit first
    /// changes the cached bank bytes or instance fields, then queues a write through
    /// BackendUpdateRoutine. Upload resends the whole set, and Download reloads it.
    /// </summary>
    public class AG2CtrlInst_LightSensor_MD1 : UserControl, ControlInstanceFullUploader, LanguagChangable
    {
        /// <summary>
        /// Set by changeEngagedDevice. It supplies the channel list the target list is built from
        /// and the DALIQuicks helpers that loadData and checkLumens use. loadData returns while it
        /// is null.
        /// </summary>
        private MivanorGateway gateway;
        /// <summary>
        /// Owner device of the engaged instance. Its Banks and Instances lists are the cache that
        /// every handler reads and writes, so the panel keeps no separate copy of the values it
        /// shows.
        /// </summary>
        private DALI103Inputs actDevice;
        /// <summary>
        /// Channel of actDevice as last taken from gateway.Channels. It also acts as the key for
        /// the target list, which is rebuilt only when the channel changes. Uploads, downloads and
        /// lux measurement send through it, while queued writes go through the device's own
        /// OwnerChannel.
        /// </summary>
        private DALIChannelControl tpChnl;
        /// <summary>
        /// Zero-based instance index. It selects both actDevice.Instances[InstNo] and bank
        /// INP_CTRL_BANK + InstNo, and it is queued with every write so BackendUpdateRoutine finds
        /// the same bank, e.g. InstNo 1 → bank 5.
        /// </summary>
        private int InstNo;
        /// <summary>
        /// True once the 0x55 write to offset 2 has been queued in this session. It is passed as
        /// p3, so BackendUpdateRoutine skips that write afterwards.
        /// </summary>
        private bool unlocked = false;
        /// <summary>
        /// Either 0 or 1 from changeEngagedDevice. It picks the work-mode byte (5 or 71), which
        /// sensitivity row is visible, and which formula checkRange uses. Any other value loads
        /// work mode 0, writes no mode byte and shows Unknown for the range.
        /// </summary>
        private int displayType = 0;

        /// <summary>
        /// Lays out the active group boxes inside panel1. It starts with no boxes, and
        /// changeGroupBox later hands it thshldList or smrtadjList depending on the selected work
        /// mode.
        /// </summary>
        private GroupBoxReorder reorder;
        /// <summary>
        /// Boxes shown for the level modes, indices 0–7 of InstWorkMode, ending with the action and
        /// threshold table gbp2_5a.
        /// </summary>
        private GroupBox[] thshldList;
        /// <summary>
        /// Boxes shown for mode 8. The first four match thshldList in the same order, and the
        /// adjustor box gbp2_5b takes the place of gbp2_5a.
        /// </summary>
        private GroupBox[] smrtadjList;
        /// <summary>
        /// Lens-derate row for byte 25. Only display type 0 shows it.
        /// </summary>
        private Control[] ctlsT;
        /// <summary>
        /// Report-range row for bytes 60–63. Only display type 1 shows it, and the constructor
        /// moves it up into the slot used by ctlsT.
        /// </summary>
        private Control[] ctlsB;
        #region Language Supporatable
        /// <summary>
        /// Default English texts looked up by message id. The placeholders %0%, %1% and %2% in
        /// msgK08 and msgK32 are filled with String.Replace in set2ByteCMDList and checkRange, so a
        /// translation must keep those markers for the values to appear.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>() {
              {"msgK01", "Group #" },
              {"msgK02", "Instance #" },
              {"msgK03", "Device #" },
              {"msgK04", "Luminaire #" },
              {"msgK05", "To All" },
              {"msgK06", "To Unaddressed" },
              {"msgK07", "To Event" },
              {"msgK08", "Level: %0% (%1%/254)" },
              {"msgK09", "0xff, immediately apply" },
              {"msgK10", "Turn On" },
              {"msgK11", "Turn Off" },
              {"msgK12", "Dim Up" },
              {"msgK13", "Dim Down" },
              {"msgK14", "Step Up" },
              {"msgK15", "Step Down" },
              {"msgK16", "Power Step Up" },
              {"msgK17", "Power Step Down" },
              {"msgK18", "Goto Scene #" },
              {"msgK27", "NONE"},
              {"msgK28", "Are you sure to upload this controller's all advance parameters? Select Yes to continue."},
              {"msgK29", "Upload advance parameters" },
              {"msgK30", "Unknown" },
              {"msgK31", "Max Lux: "},
              {"msgK32", "Sensor Range: %0%lx ~ %1%lx\r\nValue per reported point: %2%lx" }
        };
        #endregion

        #region Defining
        /// <summary>
        /// Instance n keeps its settings in bank 4 + n, e.g. instance 2 in bank 6.
        /// </summary>
        public static int INP_CTRL_BANK = 0x4;
        /// <summary>
        /// Every handler requires this many bytes of bank memory before touching it. The highest
        /// offset used is 79 (the last threshold low byte), so 0x50 = 80 bytes covers offsets 0–79.
        /// </summary>
        public static int ExpectBankSize = 0x50;
        /// <summary>
        /// Disposed in Dispose only when not null. It is also handed to GroupBoxReorder in the
        /// constructor.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Table of eight actions with eight thresholds. It is used by the level modes and swapped
        /// out for gbp2_5b in mode 8.
        /// </summary>
        private GroupBox gbp2_5a;
        /// <summary>
        /// Action list for slot 0 once the constructor has replaced its Tag. Its items are the 281
        /// entries built by set2ByteCMDList, not the designer placeholders.
        /// </summary>
        private ComboBox InstAG2byte1;
        private Label lbACT8;
        private ComboBox InstAG2byte2;
        private Label lbACT2;
        private Label lbACT7;
        private Label lbACT1;
        private ComboBox InstAG2byte8;
        private ComboBox InstAG2byte7;
        private Label lbACT6;
        private ComboBox InstAG2byte3;
        private ComboBox InstAG2byte4;
        private Label lbACT5;
        private ComboBox InstAG2byte5;
        private ComboBox InstAG2byte6;
        private Label lbACT4;
        private Label lbACT3;
        private AGCheckBox InstAG2Byte;
        private AGCheckBox InstAG3Byte;
        /// <summary>
        /// Nine entries. Indices 0–7 are the level modes and 8 is the adjustor, and the index
        /// itself is stored as the mode byte without any translation.
        /// </summary>
        private ComboBox InstWorkMode;
        private GroupBox gbp2_2;
        private TextBox InstAGTH8;
        private TextBox InstAGTH7;
        private TextBox InstAGTH6;
        private TextBox InstAGTH5;
        private TextBox InstAGTH4;
        private TextBox InstAGTH3;
        private TextBox InstAGTH2;
        private Label lbTHD;
        private Label lbCMDS;
        private TextBox InstAGTH1;
        private GroupBox gbp2_1;
        private GroupBox gbp2_5b;
        private Label lbTONA;
        private Label lbTGLV;
        private Label lbDDTMER;
        private Label lbHTSMIN;
        /// <summary>
        /// Shown in milliseconds, while LightDeadTimer stores 50 ms units, so the box and the
        /// instance field differ by a factor of 50.
        /// </summary>
        private TextBox deadTimer;
        private TextBox HytsMin;
        private Label label14;
        private Label label15;
        private Label lbHTSS;
        private Label lbRPTMER;
        private TextBox Hysteresis;
        private TextBox reportTimer;
        private Label label33;
        private Panel panel7;
        private Button btnDWN;
        private Button btnUPL;
        private Button btnCLN;
        private Panel panel1;
        private GroupBox gbp2_3;
        private GroupBox gbp2_4;
        private ComboBox InstAG2ByteTarget;
        private Label lbDMTG;
        private AGCheckBox InstOnOffByDim;
        /// <summary>
        /// Eight sensitivity entries whose index is stored in bits 2–4 of byte 23. Entries 4 and 5
        /// are reserved and give multiplier 1 in checkRange.
        /// </summary>
        private ComboBox litSenSv;
        private Label lbSSTV;
        private Label label10;
        private Label lbLSDE;
        /// <summary>
        /// Lens-derate percentage kept in byte 25. checkRange reads this text, not the byte, when
        /// display type is 0.
        /// </summary>
        private TextBox textBox3;
        private Label lbTTOFF;
        private Label label21;
        /// <summary>
        /// Byte 40, one byte, edited as a plain number.
        /// </summary>
        private TextBox toofftime;
        private AGCheckBox InstDimOffBy103;
        private AGCheckBox Inst10Bit;
        private AGCheckBox InstAdjOnUp;
        /// <summary>
        /// Luminaire lux as a 16-bit value in bytes 44–45. checkLumens fills it after a
        /// measurement.
        /// </summary>
        private TextBox lmLuxnss;
        private Label lbLMLUX;
        private Label label34;
        private TextBox ajSTP3;
        private TextBox ajRate3;
        private TextBox ajSTP2;
        private TextBox ajRate2;
        private TextBox ajSTP1;
        private TextBox ajRate1;
        private Label lbADRT;
        private Label lbADSTP;
        private TextBox adjTurnOnLv;
        private TextBox adjTargetLevel;
        private Button btnGLMLX;
        private TextBox adjMinLv;
        private Label lbMINA;
        private Label lbCTLMD;
        private Label lbLXNTE;
        private Label label7;
        /// <summary>
        /// Upper report bound, bytes 60–61.
        /// </summary>
        private TextBox textBox11;
        private Label lbRPRNG;
        /// <summary>
        /// Lower report bound, bytes 62–63.
        /// </summary>
        private TextBox textBox10;
        private Label lbRNG;
        private Label lbMXLX;
        /// <summary>
        /// Bit 7 of byte 3. It is hidden when the panel is built but is still loaded from and
        /// written to that bit.
        /// </summary>
        private AGCheckBox instRepWhDisabled;
        #endregion

        public delegate void SimpleHandler();

        /// <summary>
        /// All handlers return while actDevice is null, so nothing reaches a device until
        /// changeEngagedDevice has run.
        /// </summary>
        public AG2CtrlInst_LightSensor_MD1()
        {
            // Creates every control and wires the handlers. The designer gives the threshold and
            // action boxes the Tags "1"–"8", which the loop below rewrites.
            InitializeComponent();
            // Translation must come before set2ByteCMDList and the target list in
            // changeEngagedDevice. Both copy strings out of suplTexts when they build their items.
            changeLanguageTextAtPost();

            // Starts with an empty box list inside panel1. updateInstData or the work-mode handler
            // passes the real list once a device is engaged.
            reorder = new GroupBoxReorder(new GroupBox[0], panel1, this.components, InstAG3Byte, 0);
            // Both lists share gbp2_1 to gbp2_4 in the same order, so switching modes changes only
            // the last box.
            thshldList = new GroupBox[] {gbp2_1, gbp2_2, gbp2_3, gbp2_4, gbp2_5a};
            smrtadjList = new GroupBox[] {gbp2_1, gbp2_2, gbp2_3, gbp2_4, gbp2_5b};

            // Replaces the fifteen designer placeholder items in each action list, so that the
            // list index matches the stored action encoding.
            set2ByteCMDList();
            // Index i of cmboxs and of thvalus is the same slot, so the two arrays must stay in
            // matching order here and in updateInstData.
            ComboBox[] cmboxs = new ComboBox[] { InstAG2byte1, InstAG2byte2, InstAG2byte3, InstAG2byte4, InstAG2byte5, InstAG2byte6, InstAG2byte7, InstAG2byte8 };
            TextBox[] thvalus = new TextBox[] { InstAGTH1, InstAGTH2, InstAGTH3, InstAGTH4, InstAGTH5, InstAGTH6, InstAGTH7, InstAGTH8 };

            // Replaces the designer Tags "1"–"8" with 0–7. The action and threshold handlers use
            // the Tag as a zero-based offset (bytes 32 + i, 50 + i, 72 + i and bit i of byte 49),
            // so this loop must run after InitializeComponent.
            for (int i = 0; i < 8; i++)
            {
                thvalus[i].Tag = i;
                cmboxs[i].Tag = i;
            }

            // gbp2_5b sits exactly on top of gbp2_5a. The work mode decides which one is used.
            gbp2_5b.Left = gbp2_5a.Left;
            gbp2_5b.Top = gbp2_5a.Top;

            ctlsT = new Control[] {textBox3, lbLSDE, label10 };
            ctlsB = new Control[] { lbRPRNG, textBox10, textBox11, label7, lbRNG };
            // Moves the report-range row up onto the lens-derate row so the two share one slot.
            // With the designer positions, h = 88 − 58 = 30 px, and gbp2_3 shrinks by the same
            // amount.
            int h = lbRPRNG.Top - lbLSDE.Top;
            for (int i = 0; i < ctlsB.Length; i++)
            {
                // Each moved control is also hidden here. changeEngagedDevice shows the row again
                // for display type 1.
                ctlsB[i].Top -= h;
                ctlsB[i].Visible = false;
            }
            // The note label moves up with the row so that no empty band is left above it.
            lbLXNTE.Top -= h;
            gbp2_3.Height -= h;
        }
        ~AG2CtrlInst_LightSensor_MD1()
        {
            // Runs on the finalizer thread at a time the runtime chooses. ParentChanged normally
            // removes the listener earlier, when the panel is detached.
            NotifierManager.removeListener(onAGAttributeChange, 0);
        }

        /// <summary>
        /// Binds the panel to one instance. Handlers are muted while the fields are switched.
        /// unlocked and dataupdated are reset, so the first write to the new device sends the 0x55
        /// byte again.
        /// </summary>
        public void changeEngagedDevice(MivanorGateway cnf, DALI103InputInstance acdev, int type)
        {
            // Muted so that clearing the target list and toggling row visibility cannot fire a
            // handler against a half-switched instance.
            this.stopHandleEvents = true;
            this.gateway = cnf;
            // The panel keeps the owner device rather than the instance object, so every later
            // access indexes Instances by InstNo again.
            this.actDevice = acdev.OwnerDevice;
            this.InstNo = acdev.InstanceSequence;
            displayType = type;
            unlocked = false;
            dataupdated = false;
            // A ChannelID at or beyond the channel count skips the block, and tpChnl then keeps
            // the channel of the previous device.
            if (this.actDevice.ChannelID < gateway.Channels.Length)
            {
                // The list holds 3 fixed entries, 16 groups and 64 luminaires, 83 in all. The byte
                // 48 encoders rely on these index ranges (0–2, 3–18, 19–82). It is rebuilt only
                // when the channel differs from the last one, and a ChannelID beyond
                // gateway.Channels leaves it as it was.
                if (tpChnl != gateway.Channels[actDevice.ChannelID])
                {
                    tpChnl = gateway.Channels[actDevice.ChannelID];
                    // Clearing drops the current selection. updateInstData selects it again from
                    // byte 48 once the fields are reloaded.
                    InstAG2ByteTarget.Items.Clear();
                    InstAG2ByteTarget.Items.Add(suplTexts["msgK05"]);
                    InstAG2ByteTarget.Items.Add(suplTexts["msgK06"]);
                    InstAG2ByteTarget.Items.Add(suplTexts["msgK07"]);
                    for (int i = 0; i < 16; i++)
                    {
                        // Group g lands at index 3 + g, e.g. group 5 at index 8, which is the
                        // offset the byte 48 encoder subtracts.
                        InstAG2ByteTarget.Items.Add(suplTexts["msgK01"] + i);
                    }
                    for (int i = 0; i < 64; i++)
                    {
                        // Without a channel, the luminaire names from the gear cache are left out.
                        if (tpChnl != null)
                            InstAG2ByteTarget.Items.Add(suplTexts["msgK04"] + i + " - " + ((APIDALIChannelControl)tpChnl).Cache.Gears[i].DisplayName);
                        else
                            InstAG2ByteTarget.Items.Add(suplTexts["msgK04"] + i );
                    }

                }
            }
            // Display type 1 shows the report-range row (bytes 60–63), and type 0 shows the
            // lens-derate row (byte 25). checkRange reads whichever one matches.
            for (int i = 0; i < ctlsB.Length; i++)
            {
                ctlsB[i].Visible = (type == 1);
            }
            for (int i = 0; i < ctlsT.Length; i++)
            {
                ctlsT[i].Visible = (type == 0);
            }
            

            // Events are re-enabled before updateInstData. That method raises the mute again for
            // its own refresh.
            stopHandleEvents = false;
            // If the cached bank is missing or shorter than ExpectBankSize, this returns without
            // loading, and the fields keep the values of the instance shown before.
            updateInstData();
            // Runs after the load so the range text reflects the new sensitivity, derate and
            // bounds, and the row visibility set above.
            checkRange();
        }

        /// <summary>
        /// Loads every field from the cached bank and instance values. It does nothing unless the
        /// bank exists and holds at least ExpectBankSize bytes.
        /// </summary>
        public void updateInstData()
        {
            // Same guard chain as the edit handlers: a device, an instance index in range, a bank
            // list, bank memory, and at least ExpectBankSize bytes.
            if (actDevice == null == true)
                return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;           
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;

            //Refresh
            stopHandleEvents = true;

            // The work mode sits in byte 5 for display type 0 and in byte 71 for type 1. A stored
            // value of 9 or more has no entry and clears the selection.
            int tmp = 0;
            if (displayType == 0) tmp = actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[5];
            if (displayType == 1) tmp = actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[71];
            if (InstWorkMode.Items.Count > tmp)
            {
                // Setting the index raises InstWorkMode_SelectedIndexChanged. That handler swaps
                // the group list, then stops at the mute check before writing.
                InstWorkMode.SelectedIndex = tmp;
            }
            else
            {
                InstWorkMode.SelectedIndex = -1;
            }
            // Mode 8 ("Light Level Adjustor") uses the group list containing gbp2_5b. Every other
            // mode uses the one containing gbp2_5a.
            if (InstWorkMode.SelectedIndex == 8)
            {
                reorder.changeGroupBox(smrtadjList);
            }
            else
            {
                reorder.changeGroupBox(thshldList);
            }

            // Byte 3 holds flags: bit 1 InstAG3Byte, bit 2 InstAG2Byte, bit 4 InstAdjOnUp, bit 5
            // InstDimOffBy103, bit 6 Inst10Bit, bit 7 instRepWhDisabled. Each checkbox handler
            // clears and sets only its own bit, then queues code 103.
            InstAG2Byte.Checked = (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] & (1 << 2)) != 0;
            InstAG3Byte.Checked = (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] & (1 << 1)) != 0;
            instRepWhDisabled.Checked = (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] & (1 << 7)) != 0;
            // deadTimer                                             
            deadTimer.Text = (actDevice.Instances[InstNo].LightDeadTimer * 50).ToString();
            // The other three timers show the stored value without scaling.
            reportTimer.Text = actDevice.Instances[InstNo].LightReportTimer.ToString();
            Hysteresis.Text = actDevice.Instances[InstNo].LightHysteresis.ToString();
            HytsMin.Text = actDevice.Instances[InstNo].LightHysteresisMin.ToString();
           
            // Byte 48 encodes the dimming target: 0xFE all (index 0), 0xFC unaddressed (1), 0xFF
            // event (2), 0x80 + 2g group g (index 3 + g), and 2a luminaire a (index 19 + a). E.g.
            // 0x8A → group 5, index 8; 0x14 → luminaire 10, index 29. Any other value clears the
            // selection.
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[48] == 0xFF) InstAG2ByteTarget.SelectedIndex = 2;
            else if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[48] == 0xFE) InstAG2ByteTarget.SelectedIndex = 0;
            else if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[48] == 0xFC) InstAG2ByteTarget.SelectedIndex = 1;
            else if ((actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[48] & 0b1110_0000) == 0b1000_0000) InstAG2ByteTarget.SelectedIndex = (3) + (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[48] >> 1 & 0xf);
            else if ((actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[48] & 0b1000_0000) == 0b0000_0000) InstAG2ByteTarget.SelectedIndex = (3 + 16) + (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[48] >> 1 & 0x3f);
            else InstAG2ByteTarget.SelectedIndex = -1;

            ComboBox[] cmboxs = new ComboBox[] { InstAG2byte1, InstAG2byte2, InstAG2byte3, InstAG2byte4, InstAG2byte5, InstAG2byte6, InstAG2byte7, InstAG2byte8 };
            TextBox[] thvalus = new TextBox[] { InstAGTH1, InstAGTH2, InstAGTH3, InstAGTH4, InstAGTH5, InstAGTH6, InstAGTH7, InstAGTH8 };
            for (int i = 0; i < 8; i++)
            {
                // Bit i of byte 49 says how to read byte 50 + i. Clear means a level used directly
                // as the list index. Set means a command code translated by parseCMDIndex.
                if ((actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[49] & (1 << i)) == 0x00)
                    cmboxs[i].SelectedIndex = (int)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[50 + i];
                else
                    cmboxs[i].SelectedIndex = parseCMDIndex(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[50 + i]);

                // Each threshold is 16 bits split across two regions: high byte at 32 + i, low
                // byte at 72 + i. E.g. 0x03 and 0xE8 give 1000.
                uint val = (uint)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[32 + i];
                val = (val << 8) | ((uint)(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[72 + i] & 0xff));
                thvalus[i].Text = val.ToString();
            }

            // Target level (41–42) and luminaire lux (44–45) are big-endian 16-bit values, as are
            // the report-range bounds below.
            ulong uval = (ulong)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[41];
            // Big-endian, e.g. 0x01 and 0xF4 give 500.
            uval = (uval << 8) + actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[42];
            adjTargetLevel.Text = uval.ToString();
            // Byte 43 is shown as arc text. adjTurnOnLv_TextUpdate parses it back with
            // parseDALIArcLevelByString.
            adjTurnOnLv.Text = DALITypeTexts.getArcDisplayText((int)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[43]);
            adjMinLv.Text = actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[46].ToString();
            uval = (ulong)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[44];
            uval = (uval << 8) + actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[45];
            lmLuxnss.Text = uval.ToString();

            // Rate n sits at 64 + 2n and step n at 65 + 2n, matching the Tags "0"–"2" on the
            // ajRate and ajSTP boxes.
            ajRate1.Text = actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[64].ToString();
            ajSTP1.Text = actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[65].ToString();
            ajRate2.Text = actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[66].ToString();
            ajSTP2.Text = actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[67].ToString();
            ajRate3.Text = actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[68].ToString();
            ajSTP3.Text = actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[69].ToString();

            // Only 255 counts as checked. The handler writes 255 or 0.
            InstOnOffByDim.Checked = ((actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[58]) == 255);

            InstAdjOnUp.Checked = (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] & (1 << 4)) != 0;
            InstDimOffBy103.Checked = (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] & (1 << 5)) != 0;
            Inst10Bit.Checked = (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] & (1 << 6)) != 0;

            //toofftime
            toofftime.Text = ("" + actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[40]);
            // Loaded for both display types, though only type 0 shows the row.
            textBox3.Text = ("" + actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[25]);

            // The sensitivity index is bits 2–4 of byte 23, so 0–7 always fits the eight entries.
            uval = (ulong)((actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[23] >> 2) & 0x07);
            litSenSv.SelectedIndex = (int)uval;

            // textBox10 (bytes 62–63) is the lower report bound and textBox11 (bytes 60–61) the
            // upper one, which is how checkRange reads them.
            uval = (ulong)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[62];
            uval = (uval << 8) + actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[63];
            textBox10.Text = uval.ToString();

            uval = (ulong)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[60];
            uval = (uval << 8) + actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[61];
            textBox11.Text = uval.ToString();

            // Events resume only after every field has been set, so none of the assignments above
            // queued a write.
            stopHandleEvents = false;
        }

        /// <summary>
        /// Maps a stored command code to its index in the lists built by set2ByteCMDList. It must
        /// stay the exact inverse of the mapping in InstAG2byte1_SelectedIndexChanged. E.g. 0x13 →
        /// 264 + 3 = 267 ("Goto Scene #3"), and 0xFE → 280 ("NONE"). Codes with no entry return -1,
        /// which leaves the list unselected.
        /// </summary>
        public int parseCMDIndex(int cinx)
        {
            // The eight fixed commands map onto indices 256–263 in list order, but the codes are
            // not in that order, e.g. 0x05 → 256 and 0x00 → 257.
            if (cinx == 0x05) return 256;
            if (cinx == 0x00) return 257;
            if (cinx == 0x01) return 258;
            if (cinx == 0x02) return 259;
            if (cinx == 0x03) return 260;
            if (cinx == 0x04) return 261;
            if (cinx == 0x08) return 262;
            if (cinx == 0x07) return 263;
            if (cinx == 0xFE) return 280;
            // Scene codes 0x10–0x1F: the low nibble is the scene, e.g. 0x1F → 15 + 8 + 256 = 279.
            if (cinx >= 0x10 && cinx <= 0x1f) return (cinx & 0x0F) + 8 + 256;
            return -1;
        }
        #region Reuse
        /// <summary>
        /// Replaces the designer items with 281 entries per list. Indices 0–254 are levels, 255 is
        /// the 0xff entry, 256–263 the eight commands, 264–279 scenes 0–15, and 280 NONE.
        /// parseCMDIndex and the action handler depend on this order.
        /// </summary>
        private void set2ByteCMDList()
        {
            ComboBox[] cmboxs = new ComboBox[] { InstAG2byte1, InstAG2byte2, InstAG2byte3, InstAG2byte4, InstAG2byte5, InstAG2byte6, InstAG2byte7, InstAG2byte8 };
            string stx = "";
            string ctx = suplTexts["msgK08"];
            string mtx = suplTexts["msgK18"];
            for (int i = 0; i < cmboxs.Length; i++)
            {
                cmboxs[i].Items.Clear();
                // 255 level entries for j = 0–254, so a level's list index equals its stored
                // value.
                for (int j = 0; j < 255; j++)
                {
                    // j is formatted once as a percentage and once as the raw value, filling %0%
                    // and %1% of msgK08.
                    string bright = DALI102Gear.getDimmingPercentageInText(j);

                    stx = ctx.Replace("%0%", bright).Replace("%1%", j.ToString());
                    cmboxs[i].Items.Add(stx);
                }
                // Index 255. It is stored as the raw value 0xff with the command bit cleared, like
                // the levels.
                cmboxs[i].Items.Add(suplTexts["msgK09"]);
                // Indices 256–263, in the order parseCMDIndex and the action handler expect.
                cmboxs[i].Items.Add(suplTexts["msgK10"]);
                cmboxs[i].Items.Add(suplTexts["msgK11"]);
                cmboxs[i].Items.Add(suplTexts["msgK12"]);
                cmboxs[i].Items.Add(suplTexts["msgK13"]);
                cmboxs[i].Items.Add(suplTexts["msgK14"]);
                cmboxs[i].Items.Add(suplTexts["msgK15"]);
                cmboxs[i].Items.Add(suplTexts["msgK16"]);
                cmboxs[i].Items.Add(suplTexts["msgK17"]);
                // Indices 264–279, scenes 0–15.
                for (int j = 0; j < 16; j++)
                {
                    stx = mtx + j;
                    cmboxs[i].Items.Add(stx);
                }
                stx = suplTexts["msgK27"];
                // Index 280, stored as code 0xFE.
                cmboxs[i].Items.Add(stx);
            }
        }

        /// <summary>
        /// The group list follows the selection before the mute check, so the layout also switches
        /// during loading. Only user changes go on to write the mode byte.
        /// </summary>
        private void InstWorkMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no device engaged, the layout is left as it is.
            if (actDevice == null) return;
            if (InstWorkMode.SelectedIndex == 8)//Light Lv Adjustor
            {
                reorder.changeGroupBox(smrtadjList);
            }
            else
            {
                reorder.changeGroupBox(thshldList);
            }

            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;

            int comInx = InstWorkMode.SelectedIndex;
            // When InstWorkMode raises the event, both reads give the same index.
            if (sender is ComboBox)
                comInx = ((ComboBox)sender).SelectedIndex;
            // Same byte choice as in updateInstData: code 105 writes byte 5, and code 171 writes
            // byte 71.
            if (displayType == 0)
            {
                // The index is stored as the byte unchanged, e.g. "Light Level Adjustor" stores 8.
                actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[5] = (byte)comInx;
                // unlocked is read before it is set, so only the first write queued in a session
                // carries 0 and gets the 0x55 byte ahead of it.
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 105, unlocked ? 1 : 0, InstNo);
                unlocked = true;
                // Returns so that type 0 never also writes byte 71.
                return;
            }
            if (displayType == 1)
            {
                actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[71] = (byte)comInx;
                DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 171, unlocked ? 1 : 0, InstNo);
                unlocked = true;
            }
                
        }


        private void InstAG2Byte_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;
            // 0xFB clears only bit 2, so the other flags in byte 3 keep their loaded values.
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] &= 0xFB;
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] |= (byte)(InstAG2Byte.Checked ? (1 << 2) : 0);
            // Code 103 sends the whole of byte 3 as cached when it runs, so changes to other flags
            // in that byte go out with it.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 103, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        private void InstAG3Byte_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;
            // 0xFD clears only bit 1.
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] &= 0xFD;
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] |= (byte)(InstAG3Byte.Checked ? (1 << 1) : 0);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 103, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        private void InstAG2ByteTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;

            // When InstAG2ByteTarget raises the event, both reads give the same index.
            int comInx = InstAG2ByteTarget.SelectedIndex;
            if (sender is ComboBox)
                comInx = ((ComboBox)sender).SelectedIndex;
            // Inverse of the decoding in updateInstData. E.g. index 8 → 0x80 + 5 × 2 = 0x8A, and
            // index 29 → (29 − 19) × 2 = 0x14. An index past the 83 entries falls back to "all"
            // (0xFE).
            if (comInx == 0)
            {
                actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[48] = (0xFE);
            }
            else if (comInx == 1)
            {
                actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[48] = (0xFC);
            }
            else if (comInx == 2)
            {
                actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[48] = (0xFF);
            }
            else if (comInx < 19)
            {
                // E.g. index 3 → 0x80 (group 0), and index 18 → 0x80 + 30 = 0x9E (group 15).
                actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[48] = (byte)(0x80 + ((comInx - 3) * 2));
            }
            else if (comInx < 83)
            {
                // E.g. index 82 → (82 − 19) × 2 = 126 = 0x7E, luminaire 63.
                actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[48] = (byte)(((comInx - 3) - 16) * 2);
            }
            else
            {
                actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[48] = (0xFE);
            }
            // Code 148 maps to bank offset 48.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 148, unlocked ? 1 : 0, InstNo);
             unlocked = true;
        }

        private void InstAG2byte1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;


            // sender is one of the eight action lists. Its Tag, 0–7 after the constructor, picks
            // the slot.
            int comInx = ((ComboBox)sender).SelectedIndex;
            object tgstr = ((ComboBox)sender).Tag;
            int numval = 0;
            if (tgstr != null)
                int.TryParse(tgstr.ToString(), out numval);
            // Indices below 256 (levels 0–254 and the 0xff entry) are stored as the raw value with
            // bit i of byte 49 cleared. Higher indices become command codes with the bit set.
            if (comInx < 256)
            {
                // E.g. slot 3 clears bit 3 with the mask ~0x08 = 0xF7.
                actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[49] &= (byte)(~((1 << numval) & 0xff));
            }
            else
            {
                // The codes are not in index order, e.g. index 256 gives 0x05 and 257 gives 0x00,
                // so each case is listed on its own.
                if (comInx == 256)
                {
                    comInx = 0x05;
                }
                else if (comInx == 257)
                {
                    comInx = 0x00;
                }
                else if (comInx == 258)
                {
                    comInx = 0x01;
                }
                else if (comInx == 259)
                {
                    comInx = 0x02;
                }
                else if (comInx == 260)
                {
                    comInx = 0x03;
                }
                else if (comInx == 261)
                {
                    comInx = 0x04;
                }
                else if (comInx == 262)
                {
                    comInx = 0x08;
                }
                else if (comInx == 263)
                {
                    comInx = 0x07;
                }
                else if (comInx == 280)
                {
                    comInx = 0xFE;
                }
                else if (comInx >= 264 && comInx <= 279)
                {
                    // Scene n: index 264 + n becomes 0x10 + n, e.g. 267 → 0x13.
                    comInx = 0x10 + comInx - 8 - 256;
                }
                // Sets bit i so that readers treat byte 50 + i as a command code rather than a
                // level.
                actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[49] |= (byte)((1 << numval) & 0xff);
            }
            // For indices below 256 the index itself is the stored value, e.g. index 128 stores
            // 0x80.
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[50 + numval] = (byte)comInx;

            // Byte 49 is queued before byte 50 + i, so the flag that says how to read the action
            // goes out ahead of the action.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 149, unlocked ? 1 : 0, InstNo);
            unlocked = true;

            // Code 150 + i maps to offset 50 + i, e.g. slot 7 queues 157 for byte 57.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 150 + numval, unlocked ? 1 : 0, InstNo);
            unlocked = true;

        }

        /// <summary>
        /// Resets unlocked so the next edit after reloading sends 0x55 again. loadData is passed to
        /// the wait form together with updateInstData.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            // The bank checks are left to loadData, which runs inside the wait form.
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;

            unlocked = false;
            DaemonBackAccessManager.startProcessWaitForm(loadData, updateInstData, actDevice, null, null);
        }

        public void loadData(ProcessingMessage pm)
        {
            // Runs inside the wait form. pm.Cancel.Value is passed by reference so the bank load
            // can see a cancel.
            if (gateway == null) return;
            if (actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;

            // Short address of the device, also used for the four timer queries below.
            DALIAddress tp102 = actDevice.ShortAddress;
            // Marked invalid first, so a failed or cancelled load leaves the bank flagged invalid.
            actDevice.Banks[INP_CTRL_BANK + InstNo].DataIsValid = false;
            // Bank index INP_CTRL_BANK + InstNo, e.g. 6 for instance 2. A false result stops
            // before the timers are read.
            if (gateway.DALIQuicks.loadDALI103Banks(tpChnl, actDevice, INP_CTRL_BANK + InstNo, ref pm.Cancel.Value) == false)
            {
                return;
            }
            actDevice.Banks[INP_CTRL_BANK + InstNo].DataIsValid = true;

            // The timers are not bank bytes. They come from separate instance queries and are kept
            // on the instance object.
            actDevice.Instances[InstNo].LightDeadTimer = (ushort)tpChnl.CtrlInstance.getLightDeadTimer(tp102, InstNo);
            // Each query result is cast to ushort before it is stored.
            actDevice.Instances[InstNo].LightReportTimer = (ushort)tpChnl.CtrlInstance.getLightReportTimer(tp102, InstNo);
            actDevice.Instances[InstNo].LightHysteresis = (ushort)tpChnl.CtrlInstance.getLightHysteresis(tp102, InstNo);
            actDevice.Instances[InstNo].LightHysteresisMin = (ushort)tpChnl.CtrlInstance.getLightHysteresisMinimum(tp102, InstNo);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // The confirmation comes first, even when no device is engaged.
            if (MessageBox.Show(suplTexts["msgK28"], suplTexts["msgK29"], MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            if (actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            // Marks the cached bank valid before the upload starts, without reloading it.
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].DataIsValid == false)
            {
                actDevice.Banks[INP_CTRL_BANK + InstNo].DataIsValid = true;
            }

            // No completion handler is passed, so the fields are not refreshed after the upload.
            DaemonBackAccessManager.startProcessWaitForm(
                saveData,
                (DaemonBackAccessManager.SimpleHandler)null,
                actDevice,
                null,
                null
                );
        }

        public void saveData(ProcessingMessage pm)
        {
            // Passes alsoDALI2 = true, so the timers and the enable state go out together with the
            // bank bytes.
            doUploadInstanceAdvance(actDevice, InstNo, true, pm);
        }

        /// <summary>
        /// Writes 0x55 to offset 2, then bytes 3 and 5, then offsets 20–59 and 60–79 as two blocks.
        /// Together these carry sensitivity, thresholds, actions, target, adjustor settings, report
        /// range and the alternate mode byte 71. With alsoDALI2, the timers and the enable state go
        /// out as instance commands.
        /// </summary>
        public void doUploadInstanceAdvance(DALI103Inputs dev, int inst, bool alsoDALI2, ProcessingMessage pm)
        {
            // Nothing is sent if the wait form was cancelled before this began.
            if (pm.Cancel.Value) return;

            if (actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;
            // Short address used for every bank write and instance command below.
            DALIAddress tp102 = actDevice.ShortAddress;
            // Written directly rather than queued, so it comes before the bank writes below
            // whatever the state of unlocked.
            tpChnl.CtrlInput.writeBankMemory(tp102, INP_CTRL_BANK + InstNo, 2, 0x55);
            byte[] wbt = actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.ToArray();

            int ridx;

            // Bytes 3 and 5 go one at a time, and byte 4 is not written.
            ridx = 3;
            tpChnl.CtrlInput.writeBankMemory(tp102, INP_CTRL_BANK + InstNo, ridx, wbt[ridx]);

            ridx = 5;
            tpChnl.CtrlInput.writeBankMemory(tp102, INP_CTRL_BANK + InstNo, ridx, wbt[ridx]);
            //Thhld
            byte[] thds = new byte[8 * 5];
            // 8 × 5 = 40 bytes, offsets 20–59. They cover sensitivity at 23, derate at 25,
            // threshold high bytes at 32–39, bytes 40–46, target at 48, action flags at 49,
            // actions at 50–57 and byte 58.
            Array.Copy(wbt, 20, thds, 0, thds.Length);
            tpChnl.CtrlInput.writeBankMemory(tp102, INP_CTRL_BANK + InstNo, 20, thds);
            thds = new byte[4 * 5];
            // 4 × 5 = 20 bytes, offsets 60–79. They cover the report range at 60–63, rates and
            // steps at 64–69, the alternate mode byte 71 and threshold low bytes 72–79.
            Array.Copy(wbt, 0x0000 + 60, thds, 0, thds.Length);
            tpChnl.CtrlInput.writeBankMemory(tp102, INP_CTRL_BANK + InstNo, 0x0000 + 60, thds);

            if (alsoDALI2)
            {
                // The timers are sent from the instance fields, not from the bank.
                tpChnl.CtrlInstance.setLightDeadTimer(tp102, InstNo, actDevice.Instances[InstNo].LightDeadTimer);
                tpChnl.CtrlInstance.setLightHysteresis(tp102, InstNo, actDevice.Instances[InstNo].LightHysteresis);
                tpChnl.CtrlInstance.setLightHysteresisMinimum(tp102, InstNo, actDevice.Instances[InstNo].LightHysteresisMin);
                tpChnl.CtrlInstance.setLightReportTimer(tp102, InstNo, actDevice.Instances[InstNo].LightReportTimer);
                // The enable state comes from the instance's isEnabled. No control on this panel
                // edits it.
                tpChnl.CtrlInstance.setInstanceEnableness(tp102, InstNo, actDevice.Instances[InstNo].isEnabled());
            }
        }

        private void InstAGTH1_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;

            int val;
            // Empty or non-numeric text is ignored. The cache keeps the last parsed value until
            // txtBox_Leave shows it again.
            if (int.TryParse(((TextBox)sender).Text, out val) == false) return;
            object tgstr = ((TextBox)sender).Tag;
            int numval = 0;
            if (tgstr != null)
                int.TryParse(tgstr.ToString(), out numval);
            // Split big-endian across the two regions. E.g. 1000 stores 0x03 at 32 + i and 0xE8 at
            // 72 + i, queued as codes 132 + i and 172 + i.
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[32 + numval] = (byte)(val >> 8);
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[72 + numval] = (byte)(val);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 132 + numval, unlocked ? 1 : 0, InstNo);
            unlocked = true;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 172 + numval, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        private void deadTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;
            int val;
            if (int.TryParse(deadTimer.Text, out val) == false) return;
            // The box shows milliseconds, while the instance stores 50 ms units. Integer division
            // truncates, e.g. 120 → 2, which the box redisplays as 100 when left.
            val /= 50;
            // The ushort cast keeps the low 16 bits, e.g. 3,500,000 ms → 70000 units → 4464.
            actDevice.Instances[InstNo].LightDeadTimer = (ushort)val;
            // Code 80 sends an instance command from LightDeadTimer, not a bank byte.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 80, unlocked ? 1 : 0, InstNo);
            unlocked = true;
            dataupdated = true;
        }

        private void reportTimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;
            int val;
            if (int.TryParse(reportTimer.Text, out val) == false) return;
            // No scaling: the box and the field use the same unit.
            actDevice.Instances[InstNo].LightReportTimer = (ushort)val;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 81, unlocked ? 1 : 0, InstNo);
            unlocked = true;
            dataupdated = true;
        }

        private void Hysteresis_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;
            int val;
            if (int.TryParse(Hysteresis.Text, out val) == false) return;
            actDevice.Instances[InstNo].LightHysteresis = (ushort)val;
            // Code 82 sends LightHysteresis as an instance command.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 82, unlocked ? 1 : 0, InstNo);
            unlocked = true;
            dataupdated = true;
        }

        private void HytsMin_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;
            int val;
            if (int.TryParse(HytsMin.Text, out val) == false) return;
            actDevice.Instances[InstNo].LightHysteresisMin = (ushort)val;
            // Code 83 sends LightHysteresisMin as an instance command.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 83, unlocked ? 1 : 0, InstNo);
            unlocked = true;
            dataupdated = true;
        }

        private void adjTargetLevel_TextUpdate(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;
            int val;
            // Negative input stores two's-complement bytes, e.g. −1 → 0xFF 0xFF, which is shown
            // again as 65535.
            if (int.TryParse(adjTargetLevel.Text, out val) == false) return;
            // Queued as codes 141 and 142, high byte first.
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[41] = (byte)(val >> 8);
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[42] = (byte)(val);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 141, unlocked ? 1 : 0, InstNo);
            unlocked = true;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 142, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        private void adjTurnOnLv_TextUpdate(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;
            int val;
            // The parsed level is clamped to 0–255 to fit the single byte 43.
            if (DALI102Gear.parseDALIArcLevelByString(adjTurnOnLv.Text, out val) == false) return;
            if (val > 255) val = 255;
            if (val < 0) val = 0;
            // After clamping, the level fits byte 43 unchanged.
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[43] = (byte)(val);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 143, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        private void agCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;

            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[58] = (byte)(InstOnOffByDim.Checked ? 255 : 0);

            // Code 158 writes byte 58.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 158, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;

            int val;
            if (int.TryParse(textBox3.Text, out val) == false) return;
            // Zero and negative values are ignored, leaving the stored byte unchanged.
            if (val <= 0) return;

            // Values above 255 wrap in the byte cast, e.g. 300 → 44. checkRange still reads the
            // text and shows Unknown for it.
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[25] = (byte)val;
            // Refreshes the range from the text box, not from byte 25.
            checkRange();
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 125, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;

            // Returns if the sender is not a ComboBox, because the index is read from the sender.
            if ((sender is ComboBox) == false) return;
            int val = ((ComboBox)sender).SelectedIndex;
            // The index goes into bits 2–4, e.g. index 6 → 0x18.
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[23] = (byte)((actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[23] & 0xE3) | ((val << 2) & 0x1C));
            // Runs before the write is queued. checkRange only updates labels.
            checkRange();
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 123, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        private void agCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;

            // 0xDF clears only bit 5.
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] &= 0xDF;
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] |= (byte)(InstDimOffBy103.Checked ? (1 << 5) : 0);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 103, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        private void agCheckBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;

            // 0xBF clears only bit 6.
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] &= 0xBF;
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] |= (byte)(Inst10Bit.Checked ? (1 << 6) : 0);
            // Inst10Bit changes the per-point divisor in checkRange, so the range text is
            // recomputed.
            checkRange();
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 103, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        private void holdtimer_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;
            int val;
            if (int.TryParse(toofftime.Text, out val) == false) return;
            // Only the low eight bits are kept, e.g. 300 → 44. Code 140 writes byte 40.
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[40] = (byte)(val);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 140, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        private void agCheckBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;

            // 0xEF clears only bit 4.
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] &= 0xEF;
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] |= (byte)(InstAdjOnUp.Checked ? (1 << 4) : 0);

            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 103, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }
        #endregion
        public void onConfigurationChanges(Object sender, int eventType, Object daliUnit)
        {
            // Ignores its own events and events for other devices. Only the four timer fields are
            // refreshed, not the bank-backed ones.
            if (sender == this) return;
            if (daliUnit != actDevice) return;
            deadTimer.Text = (actDevice.Instances[InstNo].LightDeadTimer * 50).ToString();
            reportTimer.Text = actDevice.Instances[InstNo].LightReportTimer.ToString();
            Hysteresis.Text = actDevice.Instances[InstNo].LightHysteresis.ToString();
            HytsMin.Text = actDevice.Instances[InstNo].LightHysteresisMin.ToString();
        }

        private void textBox9_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;
            int val;
            if (int.TryParse(lmLuxnss.Text, out val) == false) return;
            // Same big-endian split as the target level, e.g. 505 → 0x01 and 0xF9, queued as codes
            // 144 and 145.
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[44] = (byte)(val >> 8);
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[45] = (byte)(val);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 144, unlocked ? 1 : 0, InstNo);
            unlocked = true;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 145, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            // Returns before the other guards when the Tag is missing, because the Tag is parsed
            // below.
            if (((TextBox)sender).Tag == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;
            int val;
            if (int.TryParse(((TextBox)sender).Text, out val) == false) return;
            int numval;
            // A non-numeric Tag skips the edit entirely.
            if (int.TryParse(((TextBox)sender).Tag.ToString(), out numval) == false) return;

            // Rates sit at the even offsets 64, 66, 68, and steps sit at the odd offset after
            // each. Tag 0–2 picks the pair, e.g. ajRate2 (Tag "1") → byte 66, queued as code 166.
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[64 + (numval << 1)] = (byte)(val);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 164 + (numval << 1), unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        private void textBox4_TextChanged(object sender, EventArgs e)
        {

            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (((TextBox)sender).Tag == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;
            int val;
            if (int.TryParse(((TextBox)sender).Text, out val) == false) return;
            int numval;
            if (int.TryParse(((TextBox)sender).Tag.ToString(), out numval) == false) return;
            // The step for Tag n goes to byte 65 + 2n, e.g. ajSTP3 (Tag "2") → byte 69.
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[65 + (numval << 1)] = (byte)(val);
            // Code 165 + 2n writes byte 65 + 2n.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 165 + (numval << 1), unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;


            // The measurement runs as checkLumens under this dialog, which also supplies the
            // cancel flag.
            ProcessingMessage pmg = new ProcessingMessage(checkLumens);
            pmg.ShowDialog();
        }

        /// <summary>
        /// Measures how much light the target gear adds at the sensor. It reads the sensor with the
        /// gear off, then at max, and stores the difference in bytes 44–45. The gear stays at max
        /// afterwards, and a cancel after the turn-off leaves it off.
        /// </summary>
        public void checkLumens(ProcessingMessage pm)
        {
            if (actDevice == null) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;

            DALIAddress tgadr;
            // Decodes byte 48 back to an address. The 0xFE mask sends both 0xFE and the event
            // value 0xFF to all gear. The 0xFC test must come before the final else, which would
            // otherwise read it as luminaire 62.
            if ((actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[48] & 0xFE) == 0xFE)
            {
                tgadr = DALIAddress.fromAllShortAddress();
            }
            else if ((actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[48] & 0xFE) == 0xFC)//To Unassigned
            {
                tgadr = DALIAddress.fromUnaddressedShortAddress();
            }
            else if ((actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[48] & 0xC0) == 0x80) //To group
            {
                // The 0xC0 mask accepts only codes with bit 7 set and bit 6 clear, e.g. 0x8A →
                // group 5.
                tgadr = DALIAddress.fromGroupShortAddress((actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[48] >> 1) & 0x0f);
            }
            else //To device
            {
                // E.g. 0x14 → luminaire 10.
                tgadr = DALIAddress.fromIndividualShortAddress((actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[48] >> 1) & 0x3f);
            }

            // A cancel here returns before any command reaches the gear.
            if (true == pm.isCancel())
            {
                return;
            }
            // The gear is turned off first, so the off reading excludes its light.
            tpChnl.CtrlGear.turnOff(tgadr);
            // 30 × 200 ms gives the light about 6 s to settle, with a cancel check between sleeps.
            for (int i = 0; i < 30; i++)
            {
                if (true == pm.isCancel())
                {
                    return;
                }
                Thread.Sleep(200);
            }
            // offvalue and offvalue1 hold the latest pair of readings with the gear off.
            long offvalue = 0, offvalue1 = 0;
            offvalue = (long)gateway.DALIQuicks.getDALI103InstanceInputValue(tpChnl, actDevice.Instances[InstNo], ref pm.Cancel.Value);
            if (true == pm.isCancel())
            {
                return;
            }
            offvalue1 = (long)gateway.DALIQuicks.getDALI103InstanceInputValue(tpChnl, actDevice.Instances[InstNo], ref pm.Cancel.Value);
            if (true == pm.isCancel())
            {
                return;
            }
            for (int i = 0; i < 10; i++)
            {
                // A pair of readings counts as settled when the two differ by less than a tenth of
                // each. Up to 10 more pairs are taken 200 ms apart, and after that the last pair
                // is used anyway. Below 10 the integer tenth is 0, so such readings never settle
                // and all 10 retries run.
                if (Math.Abs(offvalue - offvalue1) < (offvalue / 10) && Math.Abs(offvalue - offvalue1) < (offvalue1 / 10))
                {
                    break;
                }
                Thread.Sleep(200);
                // Both readings of the pair are replaced on each retry, not just one.
                offvalue = (long)gateway.DALIQuicks.getDALI103InstanceInputValue(tpChnl, actDevice.Instances[InstNo], ref pm.Cancel.Value);
                if (true == pm.isCancel())
                {
                    return;
                }
                offvalue1 = (long)gateway.DALIQuicks.getDALI103InstanceInputValue(tpChnl, actDevice.Instances[InstNo], ref pm.Cancel.Value);
                if (true == pm.isCancel())
                {
                    return;
                }
            }


            tpChnl.CtrlGear.recallMax(tgadr);
            // Same settle time of 30 × 200 ms as for the off reading.
            for (int i = 0; i < 30; i++)
            {
                if (true == pm.isCancel())
                {
                    return;
                }
                Thread.Sleep(200);
            }
            long onvalue1 = 0, onvalue2 = 0;

            // Same pair-and-retry scheme as the off reading.
            onvalue1 = (long)gateway.DALIQuicks.getDALI103InstanceInputValue(tpChnl, actDevice.Instances[InstNo], ref pm.Cancel.Value);
            if (true == pm.isCancel())
            {
                return;
            }
            onvalue2 = (long)gateway.DALIQuicks.getDALI103InstanceInputValue(tpChnl, actDevice.Instances[InstNo], ref pm.Cancel.Value);
            if (true == pm.isCancel())
            {
                return;
            }
            for (int i = 0; i < 10; i++)
            {
                if (Math.Abs(onvalue1 - onvalue2) < (onvalue1 / 10) && Math.Abs(onvalue1 - onvalue2) < (onvalue2 / 10))
                {
                    break;
                }
                Thread.Sleep(200);
                onvalue1 = (long)gateway.DALIQuicks.getDALI103InstanceInputValue(tpChnl, actDevice.Instances[InstNo], ref pm.Cancel.Value);
                if (true == pm.isCancel())
                {
                    return;
                }
                onvalue2 = (long)gateway.DALIQuicks.getDALI103InstanceInputValue(tpChnl, actDevice.Instances[InstNo], ref pm.Cancel.Value);
                if (true == pm.isCancel())
                {
                    return;
                }
            }

            // Each level is the mean of its last pair. E.g. off 120 and 130 → 125, on 620 and 640
            // → 630, so 505 is stored as 0x01, 0xF9.
            offvalue = (offvalue + offvalue1) / 2;
            onvalue1 = (onvalue1 + onvalue2) / 2;

            // A darker reading at max gives a negative result. It is stored and shown as its low
            // 16 bits, e.g. −5 → 65531.
            onvalue1 -= offvalue;
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[44] = (byte)(onvalue1 >> 8);
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[45] = (byte)(onvalue1);
            // Invoke runs the update on the control's thread. When events are not muted, setting
            // the text fires textBox9_TextChanged, which queues bytes 44 and 45 to the device.
            this.Invoke(new Action(() =>
            {
                // Masked to 16 bits to match the two stored bytes.
                lmLuxnss.Text = ((onvalue1) & 0xffff).ToString();
            }));
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;
            int val;
            // Parsed as arc-level text like the turn-on level, then clamped to a byte.
            if (DALI102Gear.parseDALIArcLevelByString(adjMinLv.Text, out val) == false) return;
            if (val > 255) val = 255;
            if (val < 0) val = 0;

            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[46] = (byte)(val);
            // Code 146 writes byte 46.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 146, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }
        /// <summary>
        /// Fills lbMXLX and lbLXNTE with the lux range for the current sensitivity. Unparsable
        /// input shows "Unknown" in both. Nothing is written to the device.
        /// </summary>
        private void checkRange()
        {
            // −1 when nothing is selected, which keeps multiplier 1.
            int bt = litSenSv.SelectedIndex;
            int mt = 1;//multiplier
            long mx = 1;
            long mn = 1;
            // Collects every parse result. A single failure is enough to show Unknown.
            bool sccs = true;
            // Sensitivity index → multiplier: 0–3 give 1, 2, 4, 8; 6 gives 48; 7 gives 96. The
            // reserved entries 4 and 5 keep 1.
            if (bt == 0x01) mt = 2;
            if (bt == 0x02) mt = 4;
            if (bt == 0x03) mt = 8;
            if (bt == 0x06) mt = 48;
            if (bt == 0x07) mt = 96;

            if (displayType == 0)
            {
                int mxlx = 1;
                // A failed parse leaves mxlx at 0, and sccs then sends the code to the Unknown
                // branch.
                sccs &= int.TryParse(textBox3.Text, out mxlx);
                // Zero or negative text passes this check, e.g. 0 gives Max Lux 0.00, even though
                // textBox3_TextChanged rejects it for byte 25.
                if (mxlx > 255 || sccs == false)
                {
                    lbMXLX.Text = suplTexts["msgK30"];
                    lbLXNTE.Text = suplTexts["msgK30"];
                    return;
                }
                // Display type 0: full scale is 2^Resolution − 2, and the lens derate scales it.
                // E.g. resolution 10, derate 50 %, multiplier 4: msx = 1022, mti = 1022 × 50 / 100
                // / 4 = 127.75, and per point 127.75 / 1022 = 0.125 lx.
                double msx = (Math.Pow(2, actDevice.Instances[InstNo].Resolution)-2);
                double mti = (double)((msx * mxlx / 100)) / mt;
                double stv = (double)(mti / (msx));
                double offset = (double)(mti / (1024));
                msx = Math.Round(msx, 2);
                mti = Math.Round(mti, 2);
                stv = Math.Round(stv, 5);
                offset = Math.Round(offset, 5);
                lbMXLX.Text = suplTexts["msgK31"] + mti.ToString("0.00");
                lbLXNTE.Text = suplTexts["msgK32"].Replace("%0%", "0.00").Replace("%1%", mti.ToString("0.00")).Replace("%2%", (stv).ToString("0.00000"));
                return;
            }
            else if (displayType == 1)
            {
                // A failed parse still overwrites mn or mx with 0, but sccs stops the calculation.
                sccs &= long.TryParse(textBox10.Text, out mn);
                sccs &= long.TryParse(textBox11.Text, out mx);
                if (sccs == false)
                {
                    lbMXLX.Text = suplTexts["msgK30"];
                    lbLXNTE.Text = suplTexts["msgK30"];
                    return;
                }
                // Display type 1: both bounds are capped at 65534, and the lower one is pulled
                // down to the upper. The per-point value divides the span by 1023 when Inst10Bit
                // is checked, else by 65534. E.g. 0–2000 at multiplier 2 gives 0–1000 lx and 1000
                // / 1023 ≈ 0.97752 lx, or ≈ 0.01526 without 10-bit.
                if (mn > 65534) mn = 65534;
                if (mx > 65534) mx = 65534;
                if (mn > mx) mn = mx;
                double msx = (double)(65534);
                msx /= mt;
                double mi = (double)(mn)/ mt;
                double ty = (double)(mx)/ mt;
                double stv = (double)(ty - mi) / (Inst10Bit.Checked ? 1023 : 65534);
                double offset = (double)(ty - mi) / 1024;
                msx = Math.Round(msx, 2);
                mi = Math.Round(mi, 2);
                ty = Math.Round(ty, 2);
                stv = Math.Round(stv, 5);
                offset = Math.Round(offset, 5);
                // Here max lux is the full scale 65534 divided by the multiplier, independent of
                // the bounds, e.g. 32767.00 at multiplier 2.
                lbMXLX.Text = suplTexts["msgK31"] + msx.ToString("0.00");
                lbLXNTE.Text = suplTexts["msgK32"].Replace("%0%", mi.ToString("0.00")).Replace("%1%", ty.ToString("0.00")).Replace("%2%", (stv).ToString("0.00000"));
                return;
            }
              
            // Any other display type has no range to show.
            lbMXLX.Text = suplTexts["msgK30"];
            lbLXNTE.Text = suplTexts["msgK30"];
        }


        private void textBox10_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;
            int val;
            // Split big-endian, e.g. 2000 → 0x07 and 0xD0.
            if (int.TryParse(textBox10.Text, out val) == false) return;
            // The range text is refreshed before the two bytes are queued as codes 162 and 163.
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[62] = (byte)(val >> 8);
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[63] = (byte)(val);
            checkRange();
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 162, unlocked ? 1 : 0, InstNo);
            unlocked = true;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 163, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        private void textBox11_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;
            int val;
            if (int.TryParse(textBox11.Text, out val) == false) return;
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[60] = (byte)(val >> 8);
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[61] = (byte)(val);
            checkRange();
            // Codes 160 and 161 write bytes 60 and 61.
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 160, unlocked ? 1 : 0, InstNo);
            unlocked = true;
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 161, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Static, so a queued write needs nothing from the panel. The channel comes from the
        /// device, and data is read from the device's cached bank or instance fields when the
        /// routine runs. It therefore sends what the cache holds at that moment, not what it held
        /// when the write was queued.
        /// </summary>
        public static void BackendUpdateRoutine(Object p1, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            // p1 must be a DALI103Inputs, and anything else returns without sending.
            if (p1 == null) return;
            if (p1 is DALI103Inputs == false) return;
            DALI103Inputs dev = (DALI103Inputs)p1;
            // Uses the device's OwnerChannel, so a queued write does not depend on the panel's
            // tpChnl.
            DALIChannelControl tpChnl = dev.OwnerChannel;
            if (tpChnl == null) return;
            DALIAddress tp102 = dev.ShortAddress;
            // p4 is the instance number. Its bank is INP_CTRL_BANK + p4.
            bool first = p3 > 0;
            int tinst = p4;

            // Codes of 100 (0x64) and above are bank byte writes. The byte at offset code − 100 is
            // copied from the cached bank, so 148 writes byte 48 and 172 + i writes byte 72 + i.
            // Lower codes are separate commands.
            if (p2 >= 0x64)
            {
                // p3 carries the panel's unlocked flag. When it is 0, 0x55 goes to offset 2 of the
                // same bank before the requested byte. Callers pass 1 for every later write in the
                // session, so 0x55 is sent once per session.
                if (first == false)
                {
                    tpChnl.CtrlInput.writeBankMemory(tp102, tinst + INP_CTRL_BANK, 2, 0x55);
                    first = true;
                }
                // Bank and offset come from p4 and p2, e.g. p4 = 2 and p2 = 148 → bank 6, offset
                // 48. The value is read from the cache at this moment.
                tpChnl.CtrlInput.writeBankMemory(tp102, tinst + INP_CTRL_BANK, p2 - 0x64, dev.Banks[tinst + INP_CTRL_BANK].Memory[p2 - 0x64]);
            }
            else
            {
                // Codes 2, 3 and 4 act on device-wide status. Codes 80–83 push one instance timer
                // from dev.Instances. Any other code below 100 does nothing.
                if (p2 == 2)
                {
                    // None of the handlers in this class queues codes 2–4.
                    if (dev.Status.QuiescentModeOn)
                        tpChnl.CtrlInput.startQuiescent(tp102);
                    else
                        tpChnl.CtrlInput.stopQuiescent(tp102);
                }
                else if (p2 == 3)
                {
                    if (dev.Status.ApplicationActive)
                        tpChnl.CtrlInput.enableAppController(tp102);
                    else
                        tpChnl.CtrlInput.disableAppController(tp102);
                }
                else if (p2 == 4)
                {
                    tpChnl.CtrlInput.setDeviceOperationMode(tp102, (int)dev.OperationMode);
                }
                else if (p2 == 80) //Dead Timer
                {
                    tpChnl.CtrlInstance.setLightDeadTimer(tp102, tinst, dev.Instances[tinst].LightDeadTimer);
                }
                else if (p2 == 81) //Report TImer
                {
                    tpChnl.CtrlInstance.setLightReportTimer(tp102, tinst, dev.Instances[tinst].LightReportTimer);
                }
                else if (p2 == 82) //Hytsteresis
                {
                    tpChnl.CtrlInstance.setLightHysteresis(tp102, tinst, dev.Instances[tinst].LightHysteresis);
                }
                else if (p2 == 83) //HytsMin
                {
                    tpChnl.CtrlInstance.setLightHysteresisMinimum(tp102, tinst, dev.Instances[tinst].LightHysteresisMin);
                }
            }
        }

        public void changeLanguageTextAtPost()
        {
            // Control texts are translated first, then the lookup strings in suplTexts. Lists
            // already built from suplTexts keep the texts they were built with.
            ToolDisplayLanguage.roundDisplayTextByName(this, "ADVLightSensor");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "ADVLightSensor");
        }

        private void instRepWhDisabled_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;
            // 0x7F clears only bit 7.
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] &= 0x7F;
            actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[3] |= (byte)(instRepWhDisabled.Checked ? (1 << 7) : 0);
            DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice, 103, unlocked ? 1 : 0, InstNo);
            unlocked = true;
        }

        /// <summary>
        /// Set when a timer changes. Timers go out as instance commands and never set unlocked, so
        /// the Leave handler checks both.
        /// </summary>
        bool dataupdated = false;
        /// <summary>
        /// Reloads when another sender reports an attribute change for this exact instance object.
        /// The panel's own notifications (source == this) are skipped.
        /// </summary>
        private void onAGAttributeChange(Object source, Object p1, int p2, int p3, int p4)
        {
            if (source == this) return;
            // p2 is the event kind, and other kinds are ignored.
            if (p2 != NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED) return;

            if (p3 != this.InstNo) return;
            if (actDevice == null || actDevice.Instances == null || actDevice.Instances.Count <= this.InstNo) return;
            // Compares references, so a notification for the same index on a different device is
            // ignored.
            if (actDevice.Instances[this.InstNo] != p1) return;

            // Reloads from the cache only. Nothing is read from the device.
            updateInstData();
        }

        /// <summary>
        /// Subscribes while the panel has a parent and unsubscribes when it is detached. The
        /// finalizer repeats the removal.
        /// </summary>
        private void AG2CtrlInst_LightSensor_MD1_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent == null)
            {
                NotifierManager.removeListener(onAGAttributeChange, 0);
            }
            else
            {
                NotifierManager.addListener(onAGAttributeChange, 0);
            }
        }

        /// <summary>
        /// Sends one notification per editing session, only if a bank write was queued (unlocked)
        /// or a timer changed (dataupdated). Clearing unlocked here means the next edit sends the
        /// 0x55 byte again.
        /// </summary>
        private void AG2CtrlInst_LightSensor_MD1_Leave(object sender, EventArgs e)
        {
            // Runs when focus leaves the whole panel, not each box.
            if (this.unlocked || this.dataupdated)
            {
                // actDevice is used without a null check. Both flags are set only by handlers that
                // passed the device guards, and changeEngagedDevice clears them.
                NotifierManager.notifyAttributeChanges(this, actDevice.Instances[this.InstNo], NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED, this.InstNo);
            }
            this.unlocked = false;
            this.dataupdated = false;
        }

        /// <summary>
        /// True while the code itself fills controls. Every change handler returns at once, so
        /// loaded values are not written back.
        /// </summary>
        bool stopHandleEvents = false;

        /// <summary>
        /// Replaces the text of the box that lost focus with the stored value while events are
        /// muted. Unparsable or truncated input shows what was actually kept.
        /// </summary>
        private void txtBox_Leave(object sender, EventArgs e)
        {
            if (stopHandleEvents == true) return;
            if (actDevice == null == true) return;
            if (InstNo < 0 || InstNo >= actDevice.Instances.Count) return;
            if (actDevice.Banks == null == true) return;
            if (actDevice.Banks.Count <= INP_CTRL_BANK + InstNo) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory == null == true) return;
            if (actDevice.Banks[INP_CTRL_BANK + InstNo].Memory.Count < ExpectBankSize) return;
            stopHandleEvents = true;
            if (deadTimer == sender)
                deadTimer.Text = (actDevice.Instances[InstNo].LightDeadTimer * 50).ToString();
            if (reportTimer == sender)
                reportTimer.Text = actDevice.Instances[InstNo].LightReportTimer.ToString();
            if (Hysteresis == sender)
                Hysteresis.Text = actDevice.Instances[InstNo].LightHysteresis.ToString();
            if (HytsMin == sender)
                HytsMin.Text = actDevice.Instances[InstNo].LightHysteresisMin.ToString();

            if (adjTargetLevel == sender)
            {
                ulong uval = (ulong)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[41];
                uval = (uval << 8) + actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[42];
                adjTargetLevel.Text = uval.ToString();
            }
            if (adjTurnOnLv == sender)
            {
                // Shown as arc text, as in updateInstData.
                adjTurnOnLv.Text = DALITypeTexts.getArcDisplayText((int)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[43]);
            }
            if (adjMinLv == sender)
            {
                adjMinLv.Text = actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[46].ToString();
            }
            if (lmLuxnss == sender)
            {
                ulong uval = (ulong)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[44];
                uval = (uval << 8) + actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[45];
                lmLuxnss.Text = uval.ToString();
            }
            if (ajRate1 == sender)
            {
                ajRate1.Text = actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[64].ToString();
            }
            if (ajSTP1 == sender)
            {
                ajSTP1.Text = actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[65].ToString();
            }
            if (ajRate2 == sender)
            {
                ajRate2.Text = actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[66].ToString();
            }
            if (ajSTP2 == sender)
            {
                ajSTP2.Text = actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[67].ToString();
            }
            if (ajRate3 == sender)
            {
                ajRate3.Text = actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[68].ToString();
            }
            if (ajSTP3 == sender)
            {
                ajSTP3.Text = actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[69].ToString();
            }
            if (InstOnOffByDim == sender)
            {
                InstOnOffByDim.Checked = ((actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[58]) == 255);
            }
            if (toofftime == sender)
            {
                toofftime.Text = ("" + actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[40]);
            }
            if (textBox3 == sender)
            {
                // Byte 25 can differ from the typed text after zero, negative or overflowing
                // input, e.g. 300 shows as 44.
                textBox3.Text = ("" + actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[25]);
            }
            if (textBox10 == sender)
            {
                ulong uval = (ulong)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[62];
                uval = (uval << 8) + actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[63];
                textBox10.Text = uval.ToString();
            }

            if (textBox11 == sender)
            {
                ulong uval = (ulong)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[60];
                uval = (uval << 8) + actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[61];
                textBox11.Text = uval.ToString();
            }

            // Each of the eight threshold branches rebuilds slot i from bytes 32 + i and 72 + i,
            // as updateInstData does.
            if (InstAGTH1 == sender)
            {
                uint val = (uint)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[32];
                val = (val << 8) | ((uint)(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[72] & 0xff));
                InstAGTH1.Text = val.ToString();
            }
            if (InstAGTH2 == sender)
            {
                uint val = (uint)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[33];
                val = (val << 8) | ((uint)(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[73] & 0xff));
                InstAGTH2.Text = val.ToString();
            }
            if (InstAGTH3 == sender)
            {
                uint val = (uint)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[34];
                val = (val << 8) | ((uint)(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[74] & 0xff));
                InstAGTH3.Text = val.ToString();
            }
            if (InstAGTH4 == sender)
            {
                uint val = (uint)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[35];
                val = (val << 8) | ((uint)(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[75] & 0xff));
                InstAGTH4.Text = val.ToString();
            }
            if (InstAGTH5 == sender)
            {
                uint val = (uint)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[36];
                val = (val << 8) | ((uint)(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[76] & 0xff));
                InstAGTH5.Text = val.ToString();
            }
            if (InstAGTH6 == sender)
            {
                uint val = (uint)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[37];
                val = (val << 8) | ((uint)(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[77] & 0xff));
                InstAGTH6.Text = val.ToString();
            }
            if (InstAGTH7 == sender)
            {
                uint val = (uint)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[38];
                val = (val << 8) | ((uint)(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[78] & 0xff));
                InstAGTH7.Text = val.ToString();
            }
            if (InstAGTH8 == sender)
            {
                uint val = (uint)actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[39];
                val = (val << 8) | ((uint)(actDevice.Banks[INP_CTRL_BANK + InstNo].Memory[79] & 0xff));
                InstAGTH8.Text = val.ToString();
            }
            // Handling resumes even when no branch matched the sender.
            stopHandleEvents = false;
        }

        /// <summary>
        /// Enter triggers the same rewrite as leaving the box.
        /// </summary>
        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                // The KeyEventArgs is passed on as plain EventArgs. txtBox_Leave uses only the
                // sender.
                txtBox_Leave(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.gbp2_5a = new GroupBox();
            this.InstAGTH8 = new TextBox();
            this.InstAGTH7 = new TextBox();
            this.InstAGTH6 = new TextBox();
            this.InstAGTH5 = new TextBox();
            this.InstAGTH4 = new TextBox();
            this.InstAGTH3 = new TextBox();
            this.InstAGTH2 = new TextBox();
            this.InstAGTH1 = new TextBox();
            this.InstAG2byte1 = new ComboBox();
            this.lbACT8 = new Label();
            this.InstAG2byte2 = new ComboBox();
            this.lbACT2 = new Label();
            this.lbACT7 = new Label();
            this.lbACT1 = new Label();
            this.InstAG2byte8 = new ComboBox();
            this.InstAG2byte7 = new ComboBox();
            this.lbACT6 = new Label();
            this.InstAG2byte3 = new ComboBox();
            this.InstAG2byte4 = new ComboBox();
            this.lbACT5 = new Label();
            this.InstAG2byte5 = new ComboBox();
            this.InstAG2byte6 = new ComboBox();
            this.lbACT4 = new Label();
            this.lbACT3 = new Label();
            this.lbCMDS = new Label();
            this.lbTHD = new Label();
            this.InstWorkMode = new ComboBox();
            this.gbp2_2 = new GroupBox();
            this.lbDDTMER = new Label();
            this.lbHTSMIN = new Label();
            this.deadTimer = new TextBox();
            this.HytsMin = new TextBox();
            this.label14 = new Label();
            this.label15 = new Label();
            this.lbHTSS = new Label();
            this.lbRPTMER = new Label();
            this.label33 = new Label();
            this.Hysteresis = new TextBox();
            this.reportTimer = new TextBox();
            this.litSenSv = new ComboBox();
            this.lbSSTV = new Label();
            this.label10 = new Label();
            this.lbLSDE = new Label();
            this.textBox3 = new TextBox();
            this.gbp2_1 = new GroupBox();
            this.Inst10Bit = new AGCheckBox();
            this.InstAG3Byte = new AGCheckBox();
            this.InstAG2Byte = new AGCheckBox();
            this.gbp2_5b = new GroupBox();
            this.instRepWhDisabled = new AGCheckBox();
            this.adjMinLv = new TextBox();
            this.lbMINA = new Label();
            this.btnGLMLX = new Button();
            this.lmLuxnss = new TextBox();
            this.adjTurnOnLv = new TextBox();
            this.lbLMLUX = new Label();
            this.adjTargetLevel = new TextBox();
            this.InstAdjOnUp = new AGCheckBox();
            this.InstDimOffBy103 = new AGCheckBox();
            this.label34 = new Label();
            this.lbTTOFF = new Label();
            this.ajSTP3 = new TextBox();
            this.label21 = new Label();
            this.ajRate3 = new TextBox();
            this.toofftime = new TextBox();
            this.ajSTP2 = new TextBox();
            this.InstOnOffByDim = new AGCheckBox();
            this.ajRate2 = new TextBox();
            this.lbTGLV = new Label();
            this.ajSTP1 = new TextBox();
            this.lbTONA = new Label();
            this.ajRate1 = new TextBox();
            this.lbADRT = new Label();
            this.lbADSTP = new Label();
            this.panel7 = new Panel();
            this.btnDWN = new Button();
            this.btnUPL = new Button();
            this.btnCLN = new Button();
            this.panel1 = new Panel();
            this.gbp2_4 = new GroupBox();
            this.lbCTLMD = new Label();
            this.InstAG2ByteTarget = new ComboBox();
            this.lbDMTG = new Label();
            this.gbp2_3 = new GroupBox();
            this.lbMXLX = new Label();
            this.lbRNG = new Label();
            this.lbLXNTE = new Label();
            this.label7 = new Label();
            this.textBox11 = new TextBox();
            this.lbRPRNG = new Label();
            this.textBox10 = new TextBox();
            this.gbp2_5a.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            this.gbp2_1.SuspendLayout();
            this.gbp2_5b.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbp2_4.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbp2_5a
            // 
            this.gbp2_5a.Controls.Add(this.InstAGTH8);
            this.gbp2_5a.Controls.Add(this.InstAGTH7);
            this.gbp2_5a.Controls.Add(this.InstAGTH6);
            this.gbp2_5a.Controls.Add(this.InstAGTH5);
            this.gbp2_5a.Controls.Add(this.InstAGTH4);
            this.gbp2_5a.Controls.Add(this.InstAGTH3);
            this.gbp2_5a.Controls.Add(this.InstAGTH2);
            this.gbp2_5a.Controls.Add(this.InstAGTH1);
            this.gbp2_5a.Controls.Add(this.InstAG2byte1);
            this.gbp2_5a.Controls.Add(this.lbACT8);
            this.gbp2_5a.Controls.Add(this.InstAG2byte2);
            this.gbp2_5a.Controls.Add(this.lbACT2);
            this.gbp2_5a.Controls.Add(this.lbACT7);
            this.gbp2_5a.Controls.Add(this.lbACT1);
            this.gbp2_5a.Controls.Add(this.InstAG2byte8);
            this.gbp2_5a.Controls.Add(this.InstAG2byte7);
            this.gbp2_5a.Controls.Add(this.lbACT6);
            this.gbp2_5a.Controls.Add(this.InstAG2byte3);
            this.gbp2_5a.Controls.Add(this.InstAG2byte4);
            this.gbp2_5a.Controls.Add(this.lbACT5);
            this.gbp2_5a.Controls.Add(this.InstAG2byte5);
            this.gbp2_5a.Controls.Add(this.InstAG2byte6);
            this.gbp2_5a.Controls.Add(this.lbACT4);
            this.gbp2_5a.Controls.Add(this.lbACT3);
            this.gbp2_5a.Controls.Add(this.lbCMDS);
            this.gbp2_5a.Controls.Add(this.lbTHD);
            this.gbp2_5a.Location = new Point(3, 511);
            this.gbp2_5a.Name = "gbp2_5a";
            this.gbp2_5a.Size = new Size(484, 306);
            this.gbp2_5a.TabIndex = 400;
            this.gbp2_5a.TabStop = false;
            this.gbp2_5a.Text = "Smart Dimmer Action";
            // 
            // InstAGTH8
            // 
            this.InstAGTH8.BackColor = Color.LightCyan;
            this.InstAGTH8.BorderStyle = BorderStyle.FixedSingle;
            this.InstAGTH8.Location = new Point(370, 256);
            this.InstAGTH8.Name = "InstAGTH8";
            this.InstAGTH8.Size = new Size(94, 23);
            this.InstAGTH8.TabIndex = 416;
            this.InstAGTH8.Tag = "8";
            this.InstAGTH8.TextChanged += new EventHandler(this.InstAGTH1_TextChanged);
            this.InstAGTH8.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.InstAGTH8.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // InstAGTH7
            // 
            this.InstAGTH7.BackColor = Color.LightCyan;
            this.InstAGTH7.BorderStyle = BorderStyle.FixedSingle;
            this.InstAGTH7.Location = new Point(370, 227);
            this.InstAGTH7.Name = "InstAGTH7";
            this.InstAGTH7.Size = new Size(94, 23);
            this.InstAGTH7.TabIndex = 414;
            this.InstAGTH7.Tag = "7";
            this.InstAGTH7.TextChanged += new EventHandler(this.InstAGTH1_TextChanged);
            this.InstAGTH7.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.InstAGTH7.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // InstAGTH6
            // 
            this.InstAGTH6.BackColor = Color.LightCyan;
            this.InstAGTH6.BorderStyle = BorderStyle.FixedSingle;
            this.InstAGTH6.Location = new Point(370, 198);
            this.InstAGTH6.Name = "InstAGTH6";
            this.InstAGTH6.Size = new Size(94, 23);
            this.InstAGTH6.TabIndex = 412;
            this.InstAGTH6.Tag = "6";
            this.InstAGTH6.TextChanged += new EventHandler(this.InstAGTH1_TextChanged);
            this.InstAGTH6.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.InstAGTH6.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // InstAGTH5
            // 
            this.InstAGTH5.BackColor = Color.LightCyan;
            this.InstAGTH5.BorderStyle = BorderStyle.FixedSingle;
            this.InstAGTH5.Location = new Point(370, 169);
            this.InstAGTH5.Name = "InstAGTH5";
            this.InstAGTH5.Size = new Size(94, 23);
            this.InstAGTH5.TabIndex = 410;
            this.InstAGTH5.Tag = "5";
            this.InstAGTH5.TextChanged += new EventHandler(this.InstAGTH1_TextChanged);
            this.InstAGTH5.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.InstAGTH5.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // InstAGTH4
            // 
            this.InstAGTH4.BackColor = Color.LightCyan;
            this.InstAGTH4.BorderStyle = BorderStyle.FixedSingle;
            this.InstAGTH4.Location = new Point(370, 140);
            this.InstAGTH4.Name = "InstAGTH4";
            this.InstAGTH4.Size = new Size(94, 23);
            this.InstAGTH4.TabIndex = 408;
            this.InstAGTH4.Tag = "4";
            this.InstAGTH4.TextChanged += new EventHandler(this.InstAGTH1_TextChanged);
            this.InstAGTH4.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.InstAGTH4.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // InstAGTH3
            // 
            this.InstAGTH3.BackColor = Color.LightCyan;
            this.InstAGTH3.BorderStyle = BorderStyle.FixedSingle;
            this.InstAGTH3.Location = new Point(370, 111);
            this.InstAGTH3.Name = "InstAGTH3";
            this.InstAGTH3.Size = new Size(94, 23);
            this.InstAGTH3.TabIndex = 406;
            this.InstAGTH3.Tag = "3";
            this.InstAGTH3.TextChanged += new EventHandler(this.InstAGTH1_TextChanged);
            this.InstAGTH3.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.InstAGTH3.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // InstAGTH2
            // 
            this.InstAGTH2.BackColor = Color.LightCyan;
            this.InstAGTH2.BorderStyle = BorderStyle.FixedSingle;
            this.InstAGTH2.Location = new Point(370, 82);
            this.InstAGTH2.Name = "InstAGTH2";
            this.InstAGTH2.Size = new Size(94, 23);
            this.InstAGTH2.TabIndex = 404;
            this.InstAGTH2.Tag = "2";
            this.InstAGTH2.TextChanged += new EventHandler(this.InstAGTH1_TextChanged);
            this.InstAGTH2.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.InstAGTH2.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // InstAGTH1
            // 
            this.InstAGTH1.BackColor = Color.LightCyan;
            this.InstAGTH1.BorderStyle = BorderStyle.FixedSingle;
            this.InstAGTH1.Location = new Point(370, 53);
            this.InstAGTH1.Name = "InstAGTH1";
            this.InstAGTH1.Size = new Size(94, 23);
            this.InstAGTH1.TabIndex = 402;
            this.InstAGTH1.Tag = "1";
            this.InstAGTH1.TextChanged += new EventHandler(this.InstAGTH1_TextChanged);
            this.InstAGTH1.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.InstAGTH1.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // InstAG2byte1
            // 
            this.InstAG2byte1.BackColor = Color.LightCyan;
            this.InstAG2byte1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.InstAG2byte1.FlatStyle = FlatStyle.Popup;
            this.InstAG2byte1.FormattingEnabled = true;
            this.InstAG2byte1.Items.AddRange(new object[] {
            "Turn On",
            "Turn Off",
            "Dim Up",
            "Dim Down",
            "Step Up",
            "Step Down",
            "Power&Step Up",
            "Power&Step Down",
            "Recall Max",
            "Recall Min",
            "Goto Scene 0",
            "...",
            "Direct Dim 0/254",
            "...",
            "Direct Dim Now (255)"});
            this.InstAG2byte1.Location = new Point(91, 54);
            this.InstAG2byte1.Name = "InstAG2byte1";
            this.InstAG2byte1.Size = new Size(261, 24);
            this.InstAG2byte1.TabIndex = 401;
            this.InstAG2byte1.Tag = "1";
            this.InstAG2byte1.SelectedIndexChanged += new EventHandler(this.InstAG2byte1_SelectedIndexChanged);
            // 
            // lbACT8
            // 
            this.lbACT8.Location = new Point(9, 259);
            this.lbACT8.Name = "lbACT8";
            this.lbACT8.Size = new Size(70, 16);
            this.lbACT8.TabIndex = 39;
            this.lbACT8.Text = "Action 8:";
            this.lbACT8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // InstAG2byte2
            // 
            this.InstAG2byte2.BackColor = Color.LightCyan;
            this.InstAG2byte2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.InstAG2byte2.FlatStyle = FlatStyle.Popup;
            this.InstAG2byte2.FormattingEnabled = true;
            this.InstAG2byte2.Items.AddRange(new object[] {
            "Turn On",
            "Turn Off",
            "Dim Up",
            "Dim Down",
            "Step Up",
            "Step Down",
            "Power&Step Up",
            "Power&Step Down",
            "Recall Max",
            "Recall Min",
            "Goto Scene 0",
            "...",
            "Direct Dim 0/254",
            "...",
            "Direct Dim Now (255)"});
            this.InstAG2byte2.Location = new Point(91, 83);
            this.InstAG2byte2.Name = "InstAG2byte2";
            this.InstAG2byte2.Size = new Size(261, 24);
            this.InstAG2byte2.TabIndex = 403;
            this.InstAG2byte2.Tag = "2";
            this.InstAG2byte2.SelectedIndexChanged += new EventHandler(this.InstAG2byte1_SelectedIndexChanged);
            // 
            // lbACT2
            // 
            this.lbACT2.Location = new Point(9, 85);
            this.lbACT2.Name = "lbACT2";
            this.lbACT2.Size = new Size(70, 16);
            this.lbACT2.TabIndex = 12;
            this.lbACT2.Text = "Action 2:";
            this.lbACT2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbACT7
            // 
            this.lbACT7.Location = new Point(9, 230);
            this.lbACT7.Name = "lbACT7";
            this.lbACT7.Size = new Size(70, 16);
            this.lbACT7.TabIndex = 38;
            this.lbACT7.Text = "Action 7:";
            this.lbACT7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbACT1
            // 
            this.lbACT1.Location = new Point(9, 56);
            this.lbACT1.Name = "lbACT1";
            this.lbACT1.Size = new Size(70, 16);
            this.lbACT1.TabIndex = 11;
            this.lbACT1.Text = "Action 1:";
            this.lbACT1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // InstAG2byte8
            // 
            this.InstAG2byte8.BackColor = Color.LightCyan;
            this.InstAG2byte8.DropDownStyle = ComboBoxStyle.DropDownList;
            this.InstAG2byte8.FlatStyle = FlatStyle.Popup;
            this.InstAG2byte8.FormattingEnabled = true;
            this.InstAG2byte8.Items.AddRange(new object[] {
            "Turn On",
            "Turn Off",
            "Dim Up",
            "Dim Down",
            "Step Up",
            "Step Down",
            "Power&Step Up",
            "Power&Step Down",
            "Recall Max",
            "Recall Min",
            "Goto Scene 0",
            "...",
            "Direct Dim 0/254",
            "...",
            "Direct Dim Now (255)"});
            this.InstAG2byte8.Location = new Point(91, 256);
            this.InstAG2byte8.Name = "InstAG2byte8";
            this.InstAG2byte8.Size = new Size(261, 24);
            this.InstAG2byte8.TabIndex = 415;
            this.InstAG2byte8.Tag = "8";
            this.InstAG2byte8.SelectedIndexChanged += new EventHandler(this.InstAG2byte1_SelectedIndexChanged);
            // 
            // InstAG2byte7
            // 
            this.InstAG2byte7.BackColor = Color.LightCyan;
            this.InstAG2byte7.DropDownStyle = ComboBoxStyle.DropDownList;
            this.InstAG2byte7.FlatStyle = FlatStyle.Popup;
            this.InstAG2byte7.FormattingEnabled = true;
            this.InstAG2byte7.Items.AddRange(new object[] {
            "Turn On",
            "Turn Off",
            "Dim Up",
            "Dim Down",
            "Step Up",
            "Step Down",
            "Power&Step Up",
            "Power&Step Down",
            "Recall Max",
            "Recall Min",
            "Goto Scene 0",
            "...",
            "Direct Dim 0/254",
            "...",
            "Direct Dim Now (255)"});
            this.InstAG2byte7.Location = new Point(91, 228);
            this.InstAG2byte7.Name = "InstAG2byte7";
            this.InstAG2byte7.Size = new Size(261, 24);
            this.InstAG2byte7.TabIndex = 413;
            this.InstAG2byte7.Tag = "7";
            this.InstAG2byte7.SelectedIndexChanged += new EventHandler(this.InstAG2byte1_SelectedIndexChanged);
            // 
            // lbACT6
            // 
            this.lbACT6.Location = new Point(9, 201);
            this.lbACT6.Name = "lbACT6";
            this.lbACT6.Size = new Size(70, 16);
            this.lbACT6.TabIndex = 35;
            this.lbACT6.Text = "Action 6:";
            this.lbACT6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // InstAG2byte3
            // 
            this.InstAG2byte3.BackColor = Color.LightCyan;
            this.InstAG2byte3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.InstAG2byte3.FlatStyle = FlatStyle.Popup;
            this.InstAG2byte3.FormattingEnabled = true;
            this.InstAG2byte3.Items.AddRange(new object[] {
            "Turn On",
            "Turn Off",
            "Dim Up",
            "Dim Down",
            "Step Up",
            "Step Down",
            "Power&Step Up",
            "Power&Step Down",
            "Recall Max",
            "Recall Min",
            "Goto Scene 0",
            "...",
            "Direct Dim 0/254",
            "...",
            "Direct Dim Now (255)"});
            this.InstAG2byte3.Location = new Point(91, 111);
            this.InstAG2byte3.Name = "InstAG2byte3";
            this.InstAG2byte3.Size = new Size(261, 24);
            this.InstAG2byte3.TabIndex = 405;
            this.InstAG2byte3.Tag = "3";
            this.InstAG2byte3.SelectedIndexChanged += new EventHandler(this.InstAG2byte1_SelectedIndexChanged);
            // 
            // InstAG2byte4
            // 
            this.InstAG2byte4.BackColor = Color.LightCyan;
            this.InstAG2byte4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.InstAG2byte4.FlatStyle = FlatStyle.Popup;
            this.InstAG2byte4.FormattingEnabled = true;
            this.InstAG2byte4.Items.AddRange(new object[] {
            "Turn On",
            "Turn Off",
            "Dim Up",
            "Dim Down",
            "Step Up",
            "Step Down",
            "Power&Step Up",
            "Power&Step Down",
            "Recall Max",
            "Recall Min",
            "Goto Scene 0",
            "...",
            "Direct Dim 0/254",
            "...",
            "Direct Dim Now (255)"});
            this.InstAG2byte4.Location = new Point(91, 141);
            this.InstAG2byte4.Name = "InstAG2byte4";
            this.InstAG2byte4.Size = new Size(261, 24);
            this.InstAG2byte4.TabIndex = 407;
            this.InstAG2byte4.Tag = "4";
            this.InstAG2byte4.SelectedIndexChanged += new EventHandler(this.InstAG2byte1_SelectedIndexChanged);
            // 
            // lbACT5
            // 
            this.lbACT5.Location = new Point(9, 172);
            this.lbACT5.Name = "lbACT5";
            this.lbACT5.Size = new Size(70, 16);
            this.lbACT5.TabIndex = 34;
            this.lbACT5.Text = "Action 5:";
            this.lbACT5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // InstAG2byte5
            // 
            this.InstAG2byte5.BackColor = Color.LightCyan;
            this.InstAG2byte5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.InstAG2byte5.FlatStyle = FlatStyle.Popup;
            this.InstAG2byte5.FormattingEnabled = true;
            this.InstAG2byte5.Items.AddRange(new object[] {
            "Turn On",
            "Turn Off",
            "Dim Up",
            "Dim Down",
            "Step Up",
            "Step Down",
            "Power&Step Up",
            "Power&Step Down",
            "Recall Max",
            "Recall Min",
            "Goto Scene 0",
            "...",
            "Direct Dim 0/254",
            "...",
            "Direct Dim Now (255)"});
            this.InstAG2byte5.Location = new Point(91, 170);
            this.InstAG2byte5.Name = "InstAG2byte5";
            this.InstAG2byte5.Size = new Size(261, 24);
            this.InstAG2byte5.TabIndex = 409;
            this.InstAG2byte5.Tag = "5";
            this.InstAG2byte5.SelectedIndexChanged += new EventHandler(this.InstAG2byte1_SelectedIndexChanged);
            // 
            // InstAG2byte6
            // 
            this.InstAG2byte6.BackColor = Color.LightCyan;
            this.InstAG2byte6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.InstAG2byte6.FlatStyle = FlatStyle.Popup;
            this.InstAG2byte6.FormattingEnabled = true;
            this.InstAG2byte6.Items.AddRange(new object[] {
            "Turn On",
            "Turn Off",
            "Dim Up",
            "Dim Down",
            "Step Up",
            "Step Down",
            "Power&Step Up",
            "Power&Step Down",
            "Recall Max",
            "Recall Min",
            "Goto Scene 0",
            "...",
            "Direct Dim 0/254",
            "...",
            "Direct Dim Now (255)"});
            this.InstAG2byte6.Location = new Point(91, 199);
            this.InstAG2byte6.Name = "InstAG2byte6";
            this.InstAG2byte6.Size = new Size(261, 24);
            this.InstAG2byte6.TabIndex = 411;
            this.InstAG2byte6.Tag = "6";
            this.InstAG2byte6.SelectedIndexChanged += new EventHandler(this.InstAG2byte1_SelectedIndexChanged);
            // 
            // lbACT4
            // 
            this.lbACT4.Location = new Point(9, 144);
            this.lbACT4.Name = "lbACT4";
            this.lbACT4.Size = new Size(70, 16);
            this.lbACT4.TabIndex = 33;
            this.lbACT4.Text = "Action 4:";
            this.lbACT4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbACT3
            // 
            this.lbACT3.Location = new Point(9, 114);
            this.lbACT3.Name = "lbACT3";
            this.lbACT3.Size = new Size(70, 16);
            this.lbACT3.TabIndex = 32;
            this.lbACT3.Text = "Action 3:";
            this.lbACT3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbCMDS
            // 
            this.lbCMDS.BorderStyle = BorderStyle.FixedSingle;
            this.lbCMDS.Location = new Point(82, 29);
            this.lbCMDS.Name = "lbCMDS";
            this.lbCMDS.Size = new Size(280, 260);
            this.lbCMDS.TabIndex = 55;
            this.lbCMDS.Text = "Command";
            this.lbCMDS.TextAlign = ContentAlignment.TopCenter;
            // 
            // lbTHD
            // 
            this.lbTHD.BorderStyle = BorderStyle.FixedSingle;
            this.lbTHD.Location = new Point(366, 29);
            this.lbTHD.Name = "lbTHD";
            this.lbTHD.Size = new Size(105, 260);
            this.lbTHD.TabIndex = 56;
            this.lbTHD.Text = "Threshold";
            this.lbTHD.TextAlign = ContentAlignment.TopCenter;
            // 
            // InstWorkMode
            // 
            this.InstWorkMode.BackColor = Color.LightCyan;
            this.InstWorkMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.InstWorkMode.FlatStyle = FlatStyle.Popup;
            this.InstWorkMode.FormattingEnabled = true;
            this.InstWorkMode.Items.AddRange(new object[] {
            "1 Level Mode",
            "2 Levels Mode",
            "3 Levels Mode",
            "4 Levels Mode",
            "5 Levels Mode",
            "6 Levels Mode",
            "7 Levels Mode",
            "8 Levels Mode",
            "Light Level Adjustor"});
            this.InstWorkMode.Location = new Point(146, 25);
            this.InstWorkMode.Name = "InstWorkMode";
            this.InstWorkMode.Size = new Size(325, 24);
            this.InstWorkMode.TabIndex = 301;
            this.InstWorkMode.SelectedIndexChanged += new EventHandler(this.InstWorkMode_SelectedIndexChanged);
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.lbDDTMER);
            this.gbp2_2.Controls.Add(this.lbHTSMIN);
            this.gbp2_2.Controls.Add(this.deadTimer);
            this.gbp2_2.Controls.Add(this.HytsMin);
            this.gbp2_2.Controls.Add(this.label14);
            this.gbp2_2.Controls.Add(this.label15);
            this.gbp2_2.Controls.Add(this.lbHTSS);
            this.gbp2_2.Controls.Add(this.lbRPTMER);
            this.gbp2_2.Controls.Add(this.label33);
            this.gbp2_2.Controls.Add(this.Hysteresis);
            this.gbp2_2.Controls.Add(this.reportTimer);
            this.gbp2_2.Location = new Point(3, 139);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new Size(484, 89);
            this.gbp2_2.TabIndex = 100;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Sensor Controls";
            // 
            // lbDDTMER
            // 
            this.lbDDTMER.Location = new Point(4, 28);
            this.lbDDTMER.Name = "lbDDTMER";
            this.lbDDTMER.Size = new Size(117, 16);
            this.lbDDTMER.TabIndex = 82;
            this.lbDDTMER.Text = "Dead Timer:";
            this.lbDDTMER.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbHTSMIN
            // 
            this.lbHTSMIN.Location = new Point(226, 58);
            this.lbHTSMIN.Name = "lbHTSMIN";
            this.lbHTSMIN.Size = new Size(114, 16);
            this.lbHTSMIN.TabIndex = 91;
            this.lbHTSMIN.Text = "Hysteresis Min:";
            this.lbHTSMIN.TextAlign = ContentAlignment.MiddleRight;
            // 
            // deadTimer
            // 
            this.deadTimer.BackColor = Color.LightCyan;
            this.deadTimer.BorderStyle = BorderStyle.FixedSingle;
            this.deadTimer.Location = new Point(126, 24);
            this.deadTimer.Name = "deadTimer";
            this.deadTimer.Size = new Size(63, 23);
            this.deadTimer.TabIndex = 101;
            this.deadTimer.TextChanged += new EventHandler(this.deadTimer_TextChanged);
            this.deadTimer.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.deadTimer.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // HytsMin
            // 
            this.HytsMin.BackColor = Color.LightCyan;
            this.HytsMin.BorderStyle = BorderStyle.FixedSingle;
            this.HytsMin.Location = new Point(344, 54);
            this.HytsMin.Name = "HytsMin";
            this.HytsMin.Size = new Size(95, 23);
            this.HytsMin.TabIndex = 104;
            this.HytsMin.TextChanged += new EventHandler(this.HytsMin_TextChanged);
            this.HytsMin.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.HytsMin.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // label14
            // 
            this.label14.Location = new Point(192, 54);
            this.label14.Name = "label14";
            this.label14.Size = new Size(25, 24);
            this.label14.TabIndex = 90;
            this.label14.Text = "%";
            this.label14.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.Location = new Point(192, 24);
            this.label15.Name = "label15";
            this.label15.Size = new Size(28, 24);
            this.label15.TabIndex = 84;
            this.label15.Text = "mS";
            this.label15.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbHTSS
            // 
            this.lbHTSS.Location = new Point(4, 58);
            this.lbHTSS.Name = "lbHTSS";
            this.lbHTSS.Size = new Size(117, 16);
            this.lbHTSS.TabIndex = 88;
            this.lbHTSS.Text = "Hysteresis:";
            this.lbHTSS.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbRPTMER
            // 
            this.lbRPTMER.Location = new Point(223, 28);
            this.lbRPTMER.Name = "lbRPTMER";
            this.lbRPTMER.Size = new Size(117, 16);
            this.lbRPTMER.TabIndex = 85;
            this.lbRPTMER.Text = "Report Timer:";
            this.lbRPTMER.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label33
            // 
            this.label33.Location = new Point(411, 25);
            this.label33.Name = "label33";
            this.label33.Size = new Size(28, 24);
            this.label33.TabIndex = 87;
            this.label33.Text = "S";
            this.label33.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Hysteresis
            // 
            this.Hysteresis.BackColor = Color.LightCyan;
            this.Hysteresis.BorderStyle = BorderStyle.FixedSingle;
            this.Hysteresis.Location = new Point(126, 54);
            this.Hysteresis.Name = "Hysteresis";
            this.Hysteresis.Size = new Size(63, 23);
            this.Hysteresis.TabIndex = 103;
            this.Hysteresis.TextChanged += new EventHandler(this.Hysteresis_TextChanged);
            this.Hysteresis.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.Hysteresis.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // reportTimer
            // 
            this.reportTimer.BackColor = Color.LightCyan;
            this.reportTimer.BorderStyle = BorderStyle.FixedSingle;
            this.reportTimer.Location = new Point(344, 24);
            this.reportTimer.Name = "reportTimer";
            this.reportTimer.Size = new Size(63, 23);
            this.reportTimer.TabIndex = 102;
            this.reportTimer.TextChanged += new EventHandler(this.reportTimer_TextChanged);
            this.reportTimer.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.reportTimer.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // litSenSv
            // 
            this.litSenSv.BackColor = Color.LightCyan;
            this.litSenSv.DropDownStyle = ComboBoxStyle.DropDownList;
            this.litSenSv.FlatStyle = FlatStyle.Popup;
            this.litSenSv.FormattingEnabled = true;
            this.litSenSv.Items.AddRange(new object[] {
            "1x, 1 per 1 lux",
            "2x, 1 per 0.5 lux",
            "4x, 1 per 0.25 lux",
            "8x, 1 per 0.125 lxux",
            "Reserved",
            "Reserved",
            "48x, 1 per ~0.02 lux",
            "96x, 1 per ~0.01 lux"});
            this.litSenSv.Location = new Point(126, 25);
            this.litSenSv.Name = "litSenSv";
            this.litSenSv.Size = new Size(195, 24);
            this.litSenSv.TabIndex = 201;
            this.litSenSv.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // lbSSTV
            // 
            this.lbSSTV.Location = new Point(5, 28);
            this.lbSSTV.Name = "lbSSTV";
            this.lbSSTV.Size = new Size(117, 16);
            this.lbSSTV.TabIndex = 90;
            this.lbSSTV.Text = "Sensitivity:";
            this.lbSSTV.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Location = new Point(209, 58);
            this.label10.Name = "label10";
            this.label10.Size = new Size(50, 16);
            this.label10.TabIndex = 94;
            this.label10.Text = "%";
            this.label10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbLSDE
            // 
            this.lbLSDE.Location = new Point(5, 58);
            this.lbLSDE.Name = "lbLSDE";
            this.lbLSDE.Size = new Size(117, 16);
            this.lbLSDE.TabIndex = 92;
            this.lbLSDE.Text = "Lense Derate:";
            this.lbLSDE.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = Color.LightCyan;
            this.textBox3.BorderStyle = BorderStyle.FixedSingle;
            this.textBox3.Location = new Point(128, 55);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(77, 23);
            this.textBox3.TabIndex = 202;
            this.textBox3.TextChanged += new EventHandler(this.textBox3_TextChanged);
            this.textBox3.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.textBox3.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.Inst10Bit);
            this.gbp2_1.Controls.Add(this.InstAG3Byte);
            this.gbp2_1.Controls.Add(this.InstAG2Byte);
            this.gbp2_1.Location = new Point(3, 5);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new Size(484, 118);
            this.gbp2_1.TabIndex = 1;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Application Controller (Smart Engine)";
            // 
            // Inst10Bit
            // 
            this.Inst10Bit.EditableColor = Color.LightCyan;
            this.Inst10Bit.FocusedColor = Color.Transparent;
            this.Inst10Bit.LeftAlight = true;
            this.Inst10Bit.Location = new Point(8, 88);
            this.Inst10Bit.Name = "Inst10Bit";
            this.Inst10Bit.ReadOnly = false;
            this.Inst10Bit.Size = new Size(450, 20);
            this.Inst10Bit.TabIndex = 13;
            this.Inst10Bit.Text = "Sensor Resolution: 10 bits";
            this.Inst10Bit.TickColor = SystemColors.ControlText;
            this.Inst10Bit.UseVisualStyleBackColor = true;
            this.Inst10Bit.CheckedChanged += new EventHandler(this.agCheckBox3_CheckedChanged);
            // 
            // InstAG3Byte
            // 
            this.InstAG3Byte.EditableColor = Color.LightCyan;
            this.InstAG3Byte.FocusedColor = Color.Transparent;
            this.InstAG3Byte.LeftAlight = true;
            this.InstAG3Byte.Location = new Point(8, 28);
            this.InstAG3Byte.Name = "InstAG3Byte";
            this.InstAG3Byte.ReadOnly = false;
            this.InstAG3Byte.Size = new Size(450, 20);
            this.InstAG3Byte.TabIndex = 11;
            this.InstAG3Byte.Text = "Stop 3-byte events on Activation";
            this.InstAG3Byte.TickColor = SystemColors.ControlText;
            this.InstAG3Byte.UseVisualStyleBackColor = true;
            this.InstAG3Byte.CheckedChanged += new EventHandler(this.InstAG3Byte_CheckedChanged);
            // 
            // InstAG2Byte
            // 
            this.InstAG2Byte.EditableColor = Color.LightCyan;
            this.InstAG2Byte.FocusedColor = Color.Transparent;
            this.InstAG2Byte.LeftAlight = true;
            this.InstAG2Byte.Location = new Point(8, 58);
            this.InstAG2Byte.Name = "InstAG2Byte";
            this.InstAG2Byte.ReadOnly = false;
            this.InstAG2Byte.Size = new Size(450, 20);
            this.InstAG2Byte.TabIndex = 12;
            this.InstAG2Byte.Text = "Send DALI Dimming actions on Activation";
            this.InstAG2Byte.TickColor = SystemColors.ControlText;
            this.InstAG2Byte.UseVisualStyleBackColor = true;
            this.InstAG2Byte.CheckedChanged += new EventHandler(this.InstAG2Byte_CheckedChanged);
            // 
            // gbp2_5b
            // 
            this.gbp2_5b.Controls.Add(this.instRepWhDisabled);
            this.gbp2_5b.Controls.Add(this.adjMinLv);
            this.gbp2_5b.Controls.Add(this.lbMINA);
            this.gbp2_5b.Controls.Add(this.btnGLMLX);
            this.gbp2_5b.Controls.Add(this.lmLuxnss);
            this.gbp2_5b.Controls.Add(this.adjTurnOnLv);
            this.gbp2_5b.Controls.Add(this.lbLMLUX);
            this.gbp2_5b.Controls.Add(this.adjTargetLevel);
            this.gbp2_5b.Controls.Add(this.InstAdjOnUp);
            this.gbp2_5b.Controls.Add(this.InstDimOffBy103);
            this.gbp2_5b.Controls.Add(this.label34);
            this.gbp2_5b.Controls.Add(this.lbTTOFF);
            this.gbp2_5b.Controls.Add(this.ajSTP3);
            this.gbp2_5b.Controls.Add(this.label21);
            this.gbp2_5b.Controls.Add(this.ajRate3);
            this.gbp2_5b.Controls.Add(this.toofftime);
            this.gbp2_5b.Controls.Add(this.ajSTP2);
            this.gbp2_5b.Controls.Add(this.InstOnOffByDim);
            this.gbp2_5b.Controls.Add(this.ajRate2);
            this.gbp2_5b.Controls.Add(this.lbTGLV);
            this.gbp2_5b.Controls.Add(this.ajSTP1);
            this.gbp2_5b.Controls.Add(this.lbTONA);
            this.gbp2_5b.Controls.Add(this.ajRate1);
            this.gbp2_5b.Controls.Add(this.lbADRT);
            this.gbp2_5b.Controls.Add(this.lbADSTP);
            this.gbp2_5b.Location = new Point(3, 823);
            this.gbp2_5b.Name = "gbp2_5b";
            this.gbp2_5b.Size = new Size(484, 263);
            this.gbp2_5b.TabIndex = 500;
            this.gbp2_5b.TabStop = false;
            this.gbp2_5b.Text = "Light Level Adjustor Parameters";
            // 
            // instRepWhDisabled
            // 
            this.instRepWhDisabled.EditableColor = Color.LightCyan;
            this.instRepWhDisabled.FocusedColor = Color.Transparent;
            this.instRepWhDisabled.LeftAlight = true;
            this.instRepWhDisabled.Location = new Point(7, 225);
            this.instRepWhDisabled.Name = "instRepWhDisabled";
            this.instRepWhDisabled.ReadOnly = false;
            this.instRepWhDisabled.Size = new Size(470, 20);
            this.instRepWhDisabled.TabIndex = 516;
            this.instRepWhDisabled.Text = "Repeat dimming off while the instance is disabled.";
            this.instRepWhDisabled.TickColor = SystemColors.ControlText;
            this.instRepWhDisabled.UseVisualStyleBackColor = true;
            this.instRepWhDisabled.Visible = false;
            this.instRepWhDisabled.CheckedChanged += new EventHandler(this.instRepWhDisabled_CheckedChanged);
            // 
            // adjMinLv
            // 
            this.adjMinLv.BackColor = Color.LightCyan;
            this.adjMinLv.BorderStyle = BorderStyle.FixedSingle;
            this.adjMinLv.Location = new Point(374, 57);
            this.adjMinLv.Name = "adjMinLv";
            this.adjMinLv.Size = new Size(96, 23);
            this.adjMinLv.TabIndex = 509;
            this.adjMinLv.Text = "100";
            this.adjMinLv.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.adjMinLv.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.adjMinLv.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbMINA
            // 
            this.lbMINA.Location = new Point(253, 58);
            this.lbMINA.Name = "lbMINA";
            this.lbMINA.Size = new Size(117, 16);
            this.lbMINA.TabIndex = 156;
            this.lbMINA.Text = "Minimum Arc:";
            this.lbMINA.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnGLMLX
            // 
            this.btnGLMLX.FlatStyle = FlatStyle.Flat;
            this.btnGLMLX.Location = new Point(312, 116);
            this.btnGLMLX.Name = "btnGLMLX";
            this.btnGLMLX.Size = new Size(159, 33);
            this.btnGLMLX.TabIndex = 511;
            this.btnGLMLX.Text = "Get Luminaire Lux";
            this.btnGLMLX.UseVisualStyleBackColor = true;
            this.btnGLMLX.Click += new EventHandler(this.button1_Click);
            // 
            // lmLuxnss
            // 
            this.lmLuxnss.BackColor = Color.LightCyan;
            this.lmLuxnss.BorderStyle = BorderStyle.FixedSingle;
            this.lmLuxnss.Location = new Point(374, 87);
            this.lmLuxnss.Name = "lmLuxnss";
            this.lmLuxnss.Size = new Size(96, 23);
            this.lmLuxnss.TabIndex = 510;
            this.lmLuxnss.Text = "0";
            this.lmLuxnss.TextChanged += new EventHandler(this.textBox9_TextChanged);
            this.lmLuxnss.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.lmLuxnss.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // adjTurnOnLv
            // 
            this.adjTurnOnLv.BackColor = Color.LightCyan;
            this.adjTurnOnLv.BorderStyle = BorderStyle.FixedSingle;
            this.adjTurnOnLv.Location = new Point(374, 27);
            this.adjTurnOnLv.Name = "adjTurnOnLv";
            this.adjTurnOnLv.Size = new Size(96, 23);
            this.adjTurnOnLv.TabIndex = 508;
            this.adjTurnOnLv.Text = "0";
            this.adjTurnOnLv.TextChanged += new EventHandler(this.adjTurnOnLv_TextUpdate);
            this.adjTurnOnLv.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.adjTurnOnLv.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbLMLUX
            // 
            this.lbLMLUX.Location = new Point(253, 88);
            this.lbLMLUX.Name = "lbLMLUX";
            this.lbLMLUX.Size = new Size(117, 16);
            this.lbLMLUX.TabIndex = 151;
            this.lbLMLUX.Text = "Luminaire Lux:";
            this.lbLMLUX.TextAlign = ContentAlignment.MiddleRight;
            // 
            // adjTargetLevel
            // 
            this.adjTargetLevel.BackColor = Color.LightCyan;
            this.adjTargetLevel.BorderStyle = BorderStyle.FixedSingle;
            this.adjTargetLevel.Location = new Point(126, 27);
            this.adjTargetLevel.Name = "adjTargetLevel";
            this.adjTargetLevel.Size = new Size(96, 23);
            this.adjTargetLevel.TabIndex = 501;
            this.adjTargetLevel.Text = "0";
            this.adjTargetLevel.TextChanged += new EventHandler(this.adjTargetLevel_TextUpdate);
            this.adjTargetLevel.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.adjTargetLevel.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // InstAdjOnUp
            // 
            this.InstAdjOnUp.EditableColor = Color.LightCyan;
            this.InstAdjOnUp.FocusedColor = Color.Transparent;
            this.InstAdjOnUp.LeftAlight = true;
            this.InstAdjOnUp.Location = new Point(7, 135);
            this.InstAdjOnUp.Name = "InstAdjOnUp";
            this.InstAdjOnUp.ReadOnly = false;
            this.InstAdjOnUp.Size = new Size(236, 20);
            this.InstAdjOnUp.TabIndex = 512;
            this.InstAdjOnUp.Text = "Quick Adjust on Dim-Up only";
            this.InstAdjOnUp.TickColor = SystemColors.ControlText;
            this.InstAdjOnUp.UseVisualStyleBackColor = true;
            this.InstAdjOnUp.CheckedChanged += new EventHandler(this.agCheckBox4_CheckedChanged);
            // 
            // InstDimOffBy103
            // 
            this.InstDimOffBy103.EditableColor = Color.LightCyan;
            this.InstDimOffBy103.FocusedColor = Color.Transparent;
            this.InstDimOffBy103.LeftAlight = true;
            this.InstDimOffBy103.Location = new Point(7, 165);
            this.InstDimOffBy103.Name = "InstDimOffBy103";
            this.InstDimOffBy103.ReadOnly = false;
            this.InstDimOffBy103.Size = new Size(236, 20);
            this.InstDimOffBy103.TabIndex = 513;
            this.InstDimOffBy103.Text = "Dim to off when disabled by 103";
            this.InstDimOffBy103.TickColor = SystemColors.ControlText;
            this.InstDimOffBy103.UseVisualStyleBackColor = true;
            this.InstDimOffBy103.CheckedChanged += new EventHandler(this.agCheckBox2_CheckedChanged);
            // 
            // label34
            // 
            this.label34.Location = new Point(223, 57);
            this.label34.Name = "label34";
            this.label34.Size = new Size(25, 24);
            this.label34.TabIndex = 150;
            this.label34.Text = "%";
            this.label34.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbTTOFF
            // 
            this.lbTTOFF.Location = new Point(251, 169);
            this.lbTTOFF.Name = "lbTTOFF";
            this.lbTTOFF.Size = new Size(117, 16);
            this.lbTTOFF.TabIndex = 146;
            this.lbTTOFF.Text = "Time to off:";
            this.lbTTOFF.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ajSTP3
            // 
            this.ajSTP3.BackColor = Color.LightCyan;
            this.ajSTP3.BorderStyle = BorderStyle.FixedSingle;
            this.ajSTP3.Location = new Point(208, 87);
            this.ajSTP3.Name = "ajSTP3";
            this.ajSTP3.Size = new Size(24, 23);
            this.ajSTP3.TabIndex = 507;
            this.ajSTP3.Tag = "2";
            this.ajSTP3.Text = "5";
            this.ajSTP3.TextChanged += new EventHandler(this.textBox4_TextChanged);
            this.ajSTP3.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.ajSTP3.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // label21
            // 
            this.label21.Location = new Point(439, 169);
            this.label21.Name = "label21";
            this.label21.Size = new Size(28, 16);
            this.label21.TabIndex = 148;
            this.label21.Text = "S";
            this.label21.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ajRate3
            // 
            this.ajRate3.BackColor = Color.LightCyan;
            this.ajRate3.BorderStyle = BorderStyle.FixedSingle;
            this.ajRate3.Location = new Point(194, 57);
            this.ajRate3.Name = "ajRate3";
            this.ajRate3.Size = new Size(24, 23);
            this.ajRate3.TabIndex = 506;
            this.ajRate3.Tag = "2";
            this.ajRate3.Text = "25";
            this.ajRate3.TextChanged += new EventHandler(this.textBox2_TextChanged);
            this.ajRate3.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.ajRate3.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // toofftime
            // 
            this.toofftime.BackColor = Color.LightCyan;
            this.toofftime.BorderStyle = BorderStyle.FixedSingle;
            this.toofftime.Location = new Point(373, 165);
            this.toofftime.Name = "toofftime";
            this.toofftime.Size = new Size(63, 23);
            this.toofftime.TabIndex = 514;
            this.toofftime.TextChanged += new EventHandler(this.holdtimer_TextChanged);
            this.toofftime.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.toofftime.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // ajSTP2
            // 
            this.ajSTP2.BackColor = Color.LightCyan;
            this.ajSTP2.BorderStyle = BorderStyle.FixedSingle;
            this.ajSTP2.Location = new Point(174, 87);
            this.ajSTP2.Name = "ajSTP2";
            this.ajSTP2.Size = new Size(24, 23);
            this.ajSTP2.TabIndex = 505;
            this.ajSTP2.Tag = "1";
            this.ajSTP2.Text = "1";
            this.ajSTP2.TextChanged += new EventHandler(this.textBox4_TextChanged);
            this.ajSTP2.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.ajSTP2.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // InstOnOffByDim
            // 
            this.InstOnOffByDim.EditableColor = Color.LightCyan;
            this.InstOnOffByDim.FocusedColor = Color.Transparent;
            this.InstOnOffByDim.LeftAlight = true;
            this.InstOnOffByDim.Location = new Point(7, 195);
            this.InstOnOffByDim.Name = "InstOnOffByDim";
            this.InstOnOffByDim.ReadOnly = false;
            this.InstOnOffByDim.Size = new Size(470, 20);
            this.InstOnOffByDim.TabIndex = 515;
            this.InstOnOffByDim.Text = "Start/Stop by external dimming commands. (lv 0 = stop, lv 254 = start)";
            this.InstOnOffByDim.TickColor = SystemColors.ControlText;
            this.InstOnOffByDim.UseVisualStyleBackColor = true;
            this.InstOnOffByDim.CheckedChanged += new EventHandler(this.agCheckBox1_CheckedChanged);
            // 
            // ajRate2
            // 
            this.ajRate2.BackColor = Color.LightCyan;
            this.ajRate2.BorderStyle = BorderStyle.FixedSingle;
            this.ajRate2.Location = new Point(160, 57);
            this.ajRate2.Name = "ajRate2";
            this.ajRate2.Size = new Size(24, 23);
            this.ajRate2.TabIndex = 504;
            this.ajRate2.Tag = "1";
            this.ajRate2.Text = "10";
            this.ajRate2.TextChanged += new EventHandler(this.textBox2_TextChanged);
            this.ajRate2.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.ajRate2.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbTGLV
            // 
            this.lbTGLV.Location = new Point(6, 28);
            this.lbTGLV.Name = "lbTGLV";
            this.lbTGLV.Size = new Size(117, 16);
            this.lbTGLV.TabIndex = 137;
            this.lbTGLV.Text = "Target Level:";
            this.lbTGLV.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ajSTP1
            // 
            this.ajSTP1.BackColor = Color.LightCyan;
            this.ajSTP1.BorderStyle = BorderStyle.FixedSingle;
            this.ajSTP1.Location = new Point(140, 87);
            this.ajSTP1.Name = "ajSTP1";
            this.ajSTP1.Size = new Size(24, 23);
            this.ajSTP1.TabIndex = 503;
            this.ajSTP1.Tag = "0";
            this.ajSTP1.Text = "0";
            this.ajSTP1.TextChanged += new EventHandler(this.textBox4_TextChanged);
            this.ajSTP1.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.ajSTP1.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbTONA
            // 
            this.lbTONA.Location = new Point(253, 28);
            this.lbTONA.Name = "lbTONA";
            this.lbTONA.Size = new Size(117, 16);
            this.lbTONA.TabIndex = 127;
            this.lbTONA.Text = "Turn On Arc:";
            this.lbTONA.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ajRate1
            // 
            this.ajRate1.BackColor = Color.LightCyan;
            this.ajRate1.BorderStyle = BorderStyle.FixedSingle;
            this.ajRate1.Location = new Point(126, 57);
            this.ajRate1.Name = "ajRate1";
            this.ajRate1.Size = new Size(24, 23);
            this.ajRate1.TabIndex = 502;
            this.ajRate1.Tag = "0";
            this.ajRate1.Text = "3";
            this.ajRate1.TextChanged += new EventHandler(this.textBox2_TextChanged);
            this.ajRate1.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.ajRate1.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbADRT
            // 
            this.lbADRT.Location = new Point(5, 58);
            this.lbADRT.Name = "lbADRT";
            this.lbADRT.Size = new Size(117, 16);
            this.lbADRT.TabIndex = 140;
            this.lbADRT.Text = "Adjust at Rate:";
            this.lbADRT.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbADSTP
            // 
            this.lbADSTP.Location = new Point(5, 88);
            this.lbADSTP.Name = "lbADSTP";
            this.lbADSTP.Size = new Size(117, 16);
            this.lbADSTP.TabIndex = 141;
            this.lbADSTP.Text = "Adjust Steps:";
            this.lbADSTP.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnDWN);
            this.panel7.Controls.Add(this.btnUPL);
            this.panel7.Controls.Add(this.btnCLN);
            this.panel7.Dock = DockStyle.Bottom;
            this.panel7.Location = new Point(0, 503);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(690, 42);
            this.panel7.TabIndex = 2000;
            // 
            // btnDWN
            // 
            this.btnDWN.FlatStyle = FlatStyle.Flat;
            this.btnDWN.Location = new Point(10, 6);
            this.btnDWN.Name = "btnDWN";
            this.btnDWN.Size = new Size(110, 32);
            this.btnDWN.TabIndex = 2001;
            this.btnDWN.Text = "Download";
            this.btnDWN.UseVisualStyleBackColor = true;
            this.btnDWN.Click += new EventHandler(this.button8_Click);
            // 
            // btnUPL
            // 
            this.btnUPL.FlatStyle = FlatStyle.Flat;
            this.btnUPL.Location = new Point(126, 6);
            this.btnUPL.Name = "btnUPL";
            this.btnUPL.Size = new Size(110, 32);
            this.btnUPL.TabIndex = 2002;
            this.btnUPL.Text = "Upload";
            this.btnUPL.UseVisualStyleBackColor = true;
            this.btnUPL.Click += new EventHandler(this.button5_Click);
            // 
            // btnCLN
            // 
            this.btnCLN.FlatStyle = FlatStyle.Flat;
            this.btnCLN.Location = new Point(242, 6);
            this.btnCLN.Name = "btnCLN";
            this.btnCLN.Size = new Size(110, 32);
            this.btnCLN.TabIndex = 2003;
            this.btnCLN.Text = "Clone";
            this.btnCLN.UseVisualStyleBackColor = true;
            this.btnCLN.Visible = false;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.gbp2_4);
            this.panel1.Controls.Add(this.gbp2_3);
            this.panel1.Controls.Add(this.gbp2_1);
            this.panel1.Controls.Add(this.gbp2_5a);
            this.panel1.Controls.Add(this.gbp2_5b);
            this.panel1.Controls.Add(this.gbp2_2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(690, 503);
            this.panel1.TabIndex = 1000;
            // 
            // gbp2_4
            // 
            this.gbp2_4.Controls.Add(this.lbCTLMD);
            this.gbp2_4.Controls.Add(this.InstWorkMode);
            this.gbp2_4.Controls.Add(this.InstAG2ByteTarget);
            this.gbp2_4.Controls.Add(this.lbDMTG);
            this.gbp2_4.Location = new Point(3, 414);
            this.gbp2_4.Name = "gbp2_4";
            this.gbp2_4.Size = new Size(484, 91);
            this.gbp2_4.TabIndex = 300;
            this.gbp2_4.TabStop = false;
            this.gbp2_4.Text = "Smart Engine";
            // 
            // lbCTLMD
            // 
            this.lbCTLMD.Location = new Point(10, 28);
            this.lbCTLMD.Name = "lbCTLMD";
            this.lbCTLMD.Size = new Size(130, 16);
            this.lbCTLMD.TabIndex = 301;
            this.lbCTLMD.Text = "Control Mode:";
            this.lbCTLMD.TextAlign = ContentAlignment.MiddleRight;
            // 
            // InstAG2ByteTarget
            // 
            this.InstAG2ByteTarget.BackColor = Color.LightCyan;
            this.InstAG2ByteTarget.DropDownStyle = ComboBoxStyle.DropDownList;
            this.InstAG2ByteTarget.FlatStyle = FlatStyle.Popup;
            this.InstAG2ByteTarget.FormattingEnabled = true;
            this.InstAG2ByteTarget.Items.AddRange(new object[] {
            "All",
            "Unaddressed",
            "Group 0",
            "Group 1",
            "...",
            "Device 0",
            "Device 1",
            "..."});
            this.InstAG2ByteTarget.Location = new Point(146, 55);
            this.InstAG2ByteTarget.Name = "InstAG2ByteTarget";
            this.InstAG2ByteTarget.Size = new Size(325, 24);
            this.InstAG2ByteTarget.TabIndex = 302;
            this.InstAG2ByteTarget.SelectedIndexChanged += new EventHandler(this.InstAG2ByteTarget_SelectedIndexChanged);
            // 
            // lbDMTG
            // 
            this.lbDMTG.Location = new Point(10, 58);
            this.lbDMTG.Name = "lbDMTG";
            this.lbDMTG.Size = new Size(130, 16);
            this.lbDMTG.TabIndex = 9;
            this.lbDMTG.Text = "Dimming target:";
            this.lbDMTG.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.lbMXLX);
            this.gbp2_3.Controls.Add(this.lbRNG);
            this.gbp2_3.Controls.Add(this.lbLXNTE);
            this.gbp2_3.Controls.Add(this.label7);
            this.gbp2_3.Controls.Add(this.textBox11);
            this.gbp2_3.Controls.Add(this.lbRPRNG);
            this.gbp2_3.Controls.Add(this.litSenSv);
            this.gbp2_3.Controls.Add(this.textBox3);
            this.gbp2_3.Controls.Add(this.label10);
            this.gbp2_3.Controls.Add(this.textBox10);
            this.gbp2_3.Controls.Add(this.lbLSDE);
            this.gbp2_3.Controls.Add(this.lbSSTV);
            this.gbp2_3.Location = new Point(3, 234);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Size = new Size(484, 170);
            this.gbp2_3.TabIndex = 200;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Light Sensor Sentive";
            // 
            // lbMXLX
            // 
            this.lbMXLX.Location = new Point(325, 28);
            this.lbMXLX.Name = "lbMXLX";
            this.lbMXLX.Size = new Size(154, 16);
            this.lbMXLX.TabIndex = 101;
            this.lbMXLX.Text = "Max Lux: ";
            // 
            // lbRNG
            // 
            this.lbRNG.Location = new Point(327, 89);
            this.lbRNG.Name = "lbRNG";
            this.lbRNG.Size = new Size(154, 16);
            this.lbRNG.TabIndex = 100;
            this.lbRNG.Text = "(Rang: 0 ~ 65534)";
            // 
            // lbLXNTE
            // 
            this.lbLXNTE.Location = new Point(128, 117);
            this.lbLXNTE.Name = "lbLXNTE";
            this.lbLXNTE.Size = new Size(353, 45);
            this.lbLXNTE.TabIndex = 99;
            this.lbLXNTE.Text = "...";
            // 
            // label7
            // 
            this.label7.Location = new Point(209, 89);
            this.label7.Name = "label7";
            this.label7.Size = new Size(33, 16);
            this.label7.TabIndex = 98;
            this.label7.Text = "...";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBox11
            // 
            this.textBox11.BackColor = Color.LightCyan;
            this.textBox11.BorderStyle = BorderStyle.FixedSingle;
            this.textBox11.Location = new Point(246, 85);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new Size(77, 23);
            this.textBox11.TabIndex = 204;
            this.textBox11.TextChanged += new EventHandler(this.textBox11_TextChanged);
            this.textBox11.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.textBox11.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // lbRPRNG
            // 
            this.lbRPRNG.Location = new Point(6, 88);
            this.lbRPRNG.Name = "lbRPRNG";
            this.lbRPRNG.Size = new Size(117, 16);
            this.lbRPRNG.TabIndex = 93;
            this.lbRPRNG.Text = "Report Range:";
            this.lbRPRNG.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBox10
            // 
            this.textBox10.BackColor = Color.LightCyan;
            this.textBox10.BorderStyle = BorderStyle.FixedSingle;
            this.textBox10.Location = new Point(128, 85);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new Size(77, 23);
            this.textBox10.TabIndex = 203;
            this.textBox10.TextChanged += new EventHandler(this.textBox10_TextChanged);
            this.textBox10.KeyDown += new KeyEventHandler(this.txtBox_KeyDown);
            this.textBox10.Leave += new EventHandler(this.txtBox_Leave);
            // 
            // AG2CtrlInst_LightSensor_MD1
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel7);
            this.Font = new Font("Microsoft JhengHei", 9F);
            this.Name = "AG2CtrlInst_LightSensor_MD1";
            this.Size = new Size(690, 545);
            this.Leave += new EventHandler(this.AG2CtrlInst_LightSensor_MD1_Leave);
            this.ParentChanged += new EventHandler(this.AG2CtrlInst_LightSensor_MD1_ParentChanged);
            this.gbp2_5a.ResumeLayout(false);
            this.gbp2_5a.PerformLayout();
            this.gbp2_2.ResumeLayout(false);
            this.gbp2_2.PerformLayout();
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_5b.ResumeLayout(false);
            this.gbp2_5b.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbp2_4.ResumeLayout(false);
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_3.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
