/*
 * Edits three dry-switch settings and a short period time held in bank 3 of a DALI102Gear, both in
 * local memory and on the device. changeWorkingObject binds the gear and its channel and fills the
 * controls from bank 3 memory, while Download reads the whole bank behind a wait form and
 * refreshes the controls. Each edit writes its byte into bank 3 memory and queues
 * BackendUpdateRoutine with 0x3000 plus the byte offset, which sends that one byte to the device.
 * Upload writes offsets 5–6 and 8–10 in one pass. The stopHandleEvents flag keeps programmatic
 * control updates from queuing writes.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.gear102.AGAdv
{
    public partial class AG2GearDrySwitch3 : UserControl
    {

        public delegate void SimpleHandler();

        /// <summary>
        /// Dialog texts by key. changeLanguageTextAtPost passes this dictionary to
        /// ToolDisplayLanguage under the form's entry name, and button50_Click reads msgK01 and
        /// msgK02 for the upload confirmation.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>
        {
            {"msgK01" , "Are you sure to upload this driver's advanced attributes? \r\nPlease, select Yes to continue." },
            {"msgK02" , "Upload advance attributes" },
            {"msgK03" , "Please, make sure that the connected LED module can be operated at this driver's max output!\r\nPlease, select Yes to continue" },
            {"msgK04" , "Warning" }
        };
        
        
        //****** Operation Mode ***
        private readonly int SW1_POS = 9;
        /// <summary>
        /// Bank 3 byte offsets of the switch settings. Switch 3 at 8 sits below switch 1 (9) and
        /// switch 2 (10), so offsets 8–10 form the single block that saveData uploads.
        /// </summary>
        private readonly int SW2_POS = 10;
        private readonly int SW3_POS = 8;

        /// <summary>
        /// Gear being edited. Its Banks[3].Memory is the local copy every handler reads and writes,
        /// and each handler needs at least four banks and 16 bytes in bank 3 before touching it.
        /// </summary>
        private DALI102Gear actDevice;
        private MivanorGateway gateway;
        /// <summary>
        /// Picked from gateway by the gear's ChannelID in changeWorkingObject. saveData writes
        /// through it, while BackendUpdateRoutine uses the gear's OwnerChannel instead.
        /// </summary>
        private DALIChannelControl tpChnl;
        private UInt32 selChannel;
        /// <summary>
        /// False until the first queued write for the current gear. That write is queued with 0, so
        /// BackendUpdateRoutine writes 0x55 to bank offset 2 before the value; later writes pass 1
        /// and skip that step. changeWorkingObject resets the flag.
        /// </summary>
        private Boolean unlocked = false;

        /// <summary>
        /// Set while code fills the controls, so the change handlers return without touching memory
        /// or queuing writes.
        /// </summary>
        private Boolean stopHandleEvents;
        
        //Control Group Box
        private GroupBox[] groupBoxs;
        private GroupBoxReorder gboxReoder;

        /// <summary>
        /// Language texts are applied after InitializeComponent so the controls already exist; the
        /// reorder helper is built over the single group box.
        /// </summary>
        public AG2GearDrySwitch3()
        {
            InitializeComponent();
            changeLanguageTextAtPost();
            groupBoxs = new GroupBox[] { gbp2_1 };
            gboxReoder = new GroupBoxReorder(groupBoxs, panel2, components, lbDMAct, 0);
        }

        public void changeLanguageTextAtPost()
        {
            string funcEntryNamePath = "ADVDrySwitchDriver_A";
            ToolDisplayLanguage.roundDisplayTextByName(this, funcEntryNamePath);
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, funcEntryNamePath);
        }

        /// <summary>
        /// Until this runs, actDevice is null and every handler returns early.
        /// </summary>
        public void changeWorkingObject(MivanorGateway cnf, DALI102Gear g)
        {
            gateway = cnf;
            actDevice = g;
            selChannel = g.ChannelID;          
            tpChnl = gateway.Channels[(Int32)selChannel];            
            unlocked = false;
            updateMivanorModeDataASDS();
        }

        /// <summary>
        /// Decodes each switch byte as action = value % 3 and mode = value / 3. For example, 7
        /// gives action 1 (Light On) and mode 2 (Short On). A byte of 12 or more gives a mode past
        /// the four list entries, so that combo keeps its old selection.
        /// </summary>
        public void updateMivanorModeDataASDS()
        {
            stopHandleEvents = true;

            if (actDevice.Banks[3].Memory.Count >= 16)
            {
                int action = actDevice.Banks[3].Memory[SW1_POS] % 3;
                int mode = actDevice.Banks[3].Memory[SW1_POS] / 3;

                if (action < this.agDS1Action.Items.Count)
                    this.agDS1Action.SelectedIndex = action;
                if (mode < this.agDS1Mode.Items.Count)
                    this.agDS1Mode.SelectedIndex = mode;

                action = actDevice.Banks[3].Memory[SW2_POS] % 3;
                mode = actDevice.Banks[3].Memory[SW2_POS] / 3;

                if (action < this.agDS1Action.Items.Count)
                    this.agDS2Action.SelectedIndex = action;
                if (mode < this.agDS1Mode.Items.Count)
                    this.agDS2Mode.SelectedIndex = mode;

                action = actDevice.Banks[3].Memory[SW3_POS] % 3;
                mode = actDevice.Banks[3].Memory[SW3_POS] / 3;

                if (action < this.agDS1Action.Items.Count)
                    this.agDS3Action.SelectedIndex = action;
                if (mode < this.agDS1Mode.Items.Count)
                    this.agDS3Mode.SelectedIndex = mode;

                // The short period time is stored big-endian in offsets 5 and 6; bytes 1 and 44
                // show as 1*256+44 = 300.
                this.agontime.Text = (actDevice.Banks[3].Memory[5] * 256 + actDevice.Banks[3].Memory[6])
                    + "";
            }

            stopHandleEvents = false;
        }

        private void button52_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            if (actDevice.Banks.Count < 4) return;

            // loadData runs behind the wait form, then updateMivanorModeDataASDS refreshes the
            // controls from the new memory.
            DaemonBackAccessManager
                    .startProcessWaitForm(new ProcessingMessage.ProcessHandler(this.loadData),
                                            new DaemonBackAccessManager.SimpleHandler(this.updateMivanorModeDataASDS),
                                            actDevice, null, null);
        }

        /// <summary>
        /// Marks bank 3 invalid first, so it stays invalid when the gateway is disconnected or the
        /// read returns null or no bytes, and the old memory is kept. Only a non-empty read
        /// replaces the memory and marks it valid.
        /// </summary>
        public void loadData(ProcessingMessage pm)
        {
            actDevice.Banks[3].DataIsValid = false;

            if (!gateway.isConnected()) return;

            byte[] dimLog = gateway.Channels[(Int32)selChannel]
                                .CtrlGear.readWholeBank(actDevice.ShortAddress, 3,255);

            if (dimLog != null)
            {
                if (dimLog.Length > 0)
                {
                    actDevice.Banks[3].Memory.Clear();
                    actDevice.Banks[3].Memory.AddRange(dimLog);
                    actDevice.Banks[3].DataIsValid = true;

                }
            }

        }
        /// <summary>
        /// Shared by switch 1's action and mode combos. It re-encodes both selections as action +
        /// mode*3; for example, Pause (2) with Stay Off (1) stores 5 at offset 9.
        /// </summary>
        private void agDSMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (actDevice.Banks.Count < 4) return;
            if (actDevice.Banks[3].Memory.Count < 16) return;

            if (sender == null) return;

            int posMem = agDS1Action.SelectedIndex % 3 +
                agDS1Mode.SelectedIndex * 3;

            actDevice.Banks[3].Memory[SW1_POS] = (byte)posMem;

            // 0x3000 | 9 tells BackendUpdateRoutine to write bank 3 offset 9. unlocked is set only
            // after queuing, so only the first write for this gear asks for the 0x55 step.
            DaemonBackAccessManager
                    .addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice,
                        0x3000 | SW1_POS, unlocked ? 1 : 0);

            unlocked = true;
        }

        /// <summary>
        /// Asks for confirmation before any check, then runs saveData modally behind a
        /// ProcessingMessage. A bank not marked valid is flagged valid here, and the upload sends
        /// whatever memory holds.
        /// </summary>
        private void button50_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK01"],
                                    suplTexts["msgK02"],
                                    MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            if (actDevice == null) return;
            if (actDevice.Banks.Count < 4) return;
            if (actDevice.Banks[3].Memory.Count < 16) return;
            if (actDevice.Banks[3].DataIsValid == false)
            {
                actDevice.Banks[3].DataIsValid = true;
            }

            ProcessingMessage waitMsg
                       = new ProcessingMessage(new ProcessingMessage.ProcessHandler(this.saveData));
            waitMsg.ShowDialog();
        }

        /// <summary>
        /// Writes 0x55 to offset 2 first, then offsets 5–6 (short period time) and 8–10 (switches
        /// 3, 1, 2) as two block writes. Cancellation is checked only before each block, so the
        /// 0x55 write goes out once the guards pass.
        /// </summary>
        public void saveData(ProcessingMessage pm)
        {
            if (actDevice == null) return;
            if (actDevice.Banks.Count < 4) return;
            if (actDevice.Banks[3].Memory.Count < 16) return;
            if (!gateway.isConnected()) return;

            DALIAddress getAddr = actDevice.ShortAddress;

            byte[] values = actDevice.Banks[3].Memory.ToArray();

            this.tpChnl.CtrlGear.writeBankMemory(getAddr, 3, 2, 0x55);

            Int32 sp = 5;
            // 7 - 5 = 2 bytes: offsets 5 and 6.
            byte[] spwrite = new byte[7 - sp];
            Array.Copy(values, sp, spwrite, 0, spwrite.Length);
            if (pm.Cancel.Value == true) return;
            this.tpChnl.CtrlGear.writeBankMemory(getAddr, 3, sp, spwrite);

            sp = 8;
            // 11 - 8 = 3 bytes: offsets 8, 9 and 10.
            spwrite = new byte[11 - sp];
            Array.Copy(values, sp, spwrite, 0, spwrite.Length);
            if (pm.Cancel.Value == true) return;
            this.tpChnl.CtrlGear.writeBankMemory(getAddr, 3, sp, spwrite);


        }

        /// <summary>
        /// Runs on each text change; text that does not parse as Int32 leaves memory unchanged.
        /// Only the low 16 bits are kept, with the high byte going to offset 5 and the low byte to
        /// offset 6; for example, 300 gives 1 and 44.
        /// </summary>
        private void agontime_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (actDevice.Banks.Count < 4) return;
            if (actDevice.Banks[3].Memory.Count < 16) return;

            if (sender == null) return;

            Int32 inValue;
            if (!Int32.TryParse(this.agontime.Text, out inValue)) return;
            actDevice.Banks[3].Memory[5] = (byte)(inValue >> 8);
            actDevice.Banks[3].Memory[6] = (byte)inValue;

            // Each byte is queued separately. unlocked is true after the first call, so at most
            // the offset 5 write carries the 0x55 step.
            DaemonBackAccessManager
                    .addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice,
                        0x3000 | 5, unlocked ? 1 : 0);
            unlocked = true;
            DaemonBackAccessManager
                    .addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice,
                        0x3000 | 6, unlocked ? 1 : 0);
            unlocked = true;

        }




        /// <summary>
        /// Same encoding as switch 1, stored at offset 10.
        /// </summary>
        private void agDS2Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (actDevice.Banks.Count < 4) return;
            if (actDevice.Banks[3].Memory.Count < 16) return;

            if (sender == null) return;
            int posMem = agDS2Action.SelectedIndex % 3 +
                agDS2Mode.SelectedIndex * 3;

            actDevice.Banks[3].Memory[SW2_POS] = (byte)posMem;

            DaemonBackAccessManager
                    .addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice,
                        0x3000 | SW2_POS, unlocked ? 1 : 0);

            unlocked = true;
        }

        /// <summary>
        /// Same encoding as switch 1, stored at offset 8.
        /// </summary>
        private void agDS3Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (actDevice.Banks.Count < 4) return;
            if (actDevice.Banks[3].Memory.Count < 16) return;
            if (sender == null) return;

            int posMem = agDS3Action.SelectedIndex % 3 +
                agDS3Mode.SelectedIndex * 3;

            actDevice.Banks[3].Memory[SW3_POS] = (byte)posMem;

            DaemonBackAccessManager
                    .addQueueControlNoRepeat(BackendUpdateRoutine, 0, actDevice,
                        0x3000 | SW3_POS, unlocked ? 1 : 0);


            unlocked = true;

        }

        /// <summary>
        /// Runs queued work. p1 must be a DALI102Gear with an OwnerChannel, p2 holds 0x30 in bits
        /// 8–15 and the bank 3 offset in its low byte, and p3 &gt; 0 skips the 0x55 write to offset
        /// 2. For 0x3009 the mask 65280 (0xFF00) yields 0x30 and offset 9 is written. The byte sent
        /// is read from memory when the routine runs, not when it was queued.
        /// </summary>
        public static void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            if (p1 == null) return;
            if (!(p1 is DALI102Gear)) return;
            DALI102Gear td = (DALI102Gear)p1;

            DALIChannelControl chCtr = td.OwnerChannel;
            if (chCtr == null) return;
            DALIAddress getAddr = td.ShortAddress;

            Boolean uld = p3 > 0 ? true : false;

            // Codes without 0x30 in bits 8–15 are ignored.
            if (((p2 & 65280) >> 8) == 0x30) //Gear Bank Option
            {
                int channel = p2 & 0xff;

                if (!uld) chCtr.CtrlGear.writeBankMemory(getAddr, 3, 2, 0x55);
                chCtr.CtrlGear.writeBankMemory(getAddr, 3, channel,
                                    (int)td.Banks[3].Memory[channel]);
            }
        }

        /// <summary>
        /// Rewrites the box from offsets 5 and 6, so unparsable text is replaced by the stored
        /// value, and a number beyond 65535 shows only its low 16 bits. stopHandleEvents keeps this
        /// rewrite from re-entering agontime_TextChanged.
        /// </summary>
        private void txtBox_Leave(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            if (actDevice.Banks.Count < 4) return;
            if (actDevice.Banks[3].Memory.Count < 16) return;

            stopHandleEvents = true;
            DALI102Gear td = actDevice;
            if ((object)agontime == sender) agontime.Text =
                (td.Banks[3].Memory[5] * 256 + td.Banks[3].Memory[6]) + "";
            stopHandleEvents = false;
        }

        /// <summary>
        /// Enter applies the same reset as leaving the box and marks the key handled.
        /// </summary>
        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                txtBox_Leave(sender, e);
            }
        }
    }
}
