/*
 * Edits a DALI gear's cached memory bank 3 through text boxes and sends each change to the device.
 * changeWorkingObject binds the control to a gateway, a gear and a base clock, chooses which group
 * boxes to show, and then UpdateDisplayContent fills the boxes from the cached bytes. Each
 * TextChanged handler parses its box, writes scaled bytes into the cache and queues
 * BackendUpdateRoutine with an offset code. txtBox_Leave then redraws the box from the bytes
 * actually stored. Download reloads the whole bank through loadData, and Upload writes the
 * frequency and special lamp bytes through saveData; all handlers share the stopHandleEvents and
 * unlocked flags.
 */
using mivanor.jalrevo.configurator.util;
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali;

namespace mivanor.jalrevo.configurator.daliforms.gear102.AGAdv {
    public partial class AG2GearFrequencyChangeable : UserControl {
        /// <summary>
        /// Gear whose bank 3 cache every handler reads and changes. It is null until
        /// changeWorkingObject runs, which is why the event handlers check it first.
        /// </summary>
        private DALI102Gear actDevice;
        private MivanorGateway gateway;
        /// <summary>
        /// Channel taken from gateway.Channels by the gear's channel id. saveData writes through
        /// it, while BackendUpdateRoutine uses the gear's own OwnerChannel instead.
        /// </summary>
        private DALIChannelControl tpChnl;

        private uint selChannel;
        /// <summary>
        /// Passed as the lock argument of each queued write. While it is false,
        /// BackendUpdateRoutine writes 85 to byte 2 of bank 3 before the data; every handler sets
        /// it true after queueing, and changeWorkingObject and loadData reset it.
        /// </summary>
        private bool unlocked;
        /// <summary>
        /// True while UpdateDisplayContent sets box texts. This makes the TextChanged handlers
        /// return at once instead of writing the shown values back into the cache and queueing
        /// device writes.
        /// </summary>
        private bool stopHandleEvents;
        /// <summary>
        /// The four arrays are the group box sets that changeWorkingObject picks from. Fre holds
        /// only the dimming box, FreSpelMd adds the special lamp box, FrePrt adds the protection
        /// box, and FreSMDPrt holds all three.
        /// </summary>
        private GroupBox[] grpBX_FreSpelMd;
        private GroupBox[] grpBX_FreSMDPrt;
        private GroupBox[] grpBX_FrePrt;
        private GroupBox[] grpBX_Fre;
        private GroupBoxReorder gboxReoder;

        /// <summary>
        /// Message texts keyed by id, handed to ToolDisplayLanguage with the control's texts.
        /// msgK03 is a template whose %1% to %5% are replaced with base MHz, clock divisor, divided
        /// MHz, PWM resolution and PWM frequency.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>() {
            { "msgK01", "Are you sure to upload this driver's advanced attributes? \r\nPlease, select Yes to continue." },
            { "msgK02", "Upload advance attributes" },
            { "msgK03", "Base Frequency: %1%MHz/%2% - %3%MHZ\r\nPWM Resolution: %4%\r\nPWM Frequency: %5%" }
        };

        /// <summary>
        /// Clock in Hz that the divisor and the resolution divide down to the PWM frequency.
        /// changeWorkingObject overwrites it and falls back to 16000000 for zero or negative
        /// values.
        /// </summary>
        private int BaseFrequency = 16000000;

        /// <summary>
        /// Bank 3 indices of the 16-bit PWM resolution (low byte 22, high byte 23) and of the scale
        /// byte 24, which holds the clock divisor minus one. BackendUpdateRoutine and saveData send
        /// these three bytes together.
        /// </summary>
        private readonly int PWMResolution_POS_L = 22;
        private readonly int PWMResolution_POS_H = 23;
        /// <summary>
        /// POS24
        /// </summary>
        private readonly int PWMScale_POS = 24;

        public delegate void SimpleHandler();

        /// <summary>
        /// Sets the texts for the current language before the arrays are built. The reorder helper
        /// starts with the dimming and special lamp set until changeWorkingObject picks the set for
        /// the gear's mode.
        /// </summary>
        public AG2GearFrequencyChangeable() {
            InitializeComponent();

            changeLanguageTextAtPost();

            grpBX_Fre = new GroupBox[] { gbp2_1 };

            grpBX_FreSpelMd = new GroupBox[] { gbp2_1, gbp2_2 };

            grpBX_FreSMDPrt = new GroupBox[] { gbp2_1, gbp2_2, gbp2_3 };

            grpBX_FrePrt = new GroupBox[] { gbp2_1, gbp2_3 };

            this.gboxReoder = new GroupBoxReorder(this.grpBX_FreSpelMd, this.panel2, this.components, this.lbTGFEQ, 0);

            this.gboxReoder.changeGroupBox(this.grpBX_FreSpelMd);
        }

        /// <summary>
        /// Applies translated texts both to this control's children by name and to suplTexts, using
        /// the same text group key. This way the msgK texts used later follow the chosen language.
        /// </summary>
        public void changeLanguageTextAtPost() {
            ToolDisplayLanguage.roundDisplayTextByName(this, "ADVCVMonoPWMDriver_A");
            ToolDisplayLanguage.roundDisplayTextOfSets(this.suplTexts, "ADVCVMonoPWMDriver_A");
        }

        /// <summary>
        /// Must run before the handlers can do anything: it sets gateway, gear, channel and clock,
        /// then redraws. The gear's ChannelID indexes gateway.Channels directly, so it has to be a
        /// valid index there.
        /// </summary>
        public void changeWorkingObject(MivanorGateway cnf, DALI102Gear g, int freq, int optMode) {
            this.gateway = cnf;
            this.actDevice = g;
            this.selChannel = g.ChannelID;
            this.BaseFrequency = freq;
            if (this.BaseFrequency <= 0) {
                this.BaseFrequency = 16000000;
            }

            this.tpChnl = this.gateway.Channels[(int)this.selChannel];

            //Check Mode
            if (optMode == 1) {
                // optMode 1 shows all three boxes, 2 shows dimming and protection, 3 shows dimming
                // and special lamp, and any other value shows only dimming.
                this.gboxReoder.changeGroupBox(this.grpBX_FreSMDPrt);
            } else if (optMode == 2) {
                this.gboxReoder.changeGroupBox(this.grpBX_FrePrt);
            } else if (optMode == 3) {
                this.gboxReoder.changeGroupBox(this.grpBX_FreSpelMd);
            } else {
                this.gboxReoder.changeGroupBox(this.grpBX_Fre);
            }
            // A newly bound gear starts locked, so its first queued write is preceded by the 85
            // write to byte 2.
            this.unlocked = false;
            this.UpdateDisplayContent();
        }

        /// <summary>
        /// Fills every box from the cached bank 3 bytes. It reads up to index 31, so with fewer
        /// than 32 bytes it leaves the boxes as they were. Example with the default clock: bytes 22
        /// = 128, 23 = 62 and 24 = 0 give resolution 16000 and divisor 1, so dmFGTxt shows 16000000
        /// / 1 / 16000 = 1000 Hz.
        /// </summary>
        public void UpdateDisplayContent() {
            this.stopHandleEvents = true;
            if (this.actDevice.Banks[3].Memory.Count >= 32) {
                string txtText = this.suplTexts["msgK03"];

                int valL = this.actDevice.Banks[3].Memory[PWMResolution_POS_H] & 0xFF;
                valL = (valL * 0x100) + (this.actDevice.Banks[3].Memory[PWMResolution_POS_L] & 0xFF);

                // The scale byte stores the divisor minus one, so a stored 2 divides the clock by
                // 3.
                int div = this.actDevice.Banks[3].Memory[PWMScale_POS];
                div++;
                if (div <= 0) {
                    div = 1;
                }

                // A zero resolution is raised to 1 so the frequency division below cannot divide
                // by zero.
                if (valL <= 0) {
                    valL = 1;
                }

                int RealFreq = this.BaseFrequency / div;
                int PWMFreq = RealFreq / valL;

                this.dmFGTxt.Text = PWMFreq.ToString();

                this.label1.Text = txtText
                    .Replace("%1%", (this.BaseFrequency / 1000000).ToString())
                    .Replace("%2%", div.ToString())
                    .Replace("%3%", (RealFreq / 1000000).ToString())
                    .Replace("%4%", valL.ToString())
                    .Replace("%5%", PWMFreq.ToString());

                // Speed limit at 27 is a single byte. The two dimming range values are 16-bit, low
                // byte first, at 28/29 and 30/31; for example, 64 and 156 read as 156 * 256 + 64 =
                // 40000.
                this.spLimit.Text = this.actDevice.Banks[3].Memory[27].ToString();
                valL = this.actDevice.Banks[3].Memory[29] & 0xFF;
                valL = (valL * 256) + (this.actDevice.Banks[3].Memory[28] & 0xFF);
                this.dmRange1.Text = valL.ToString();
                valL = this.actDevice.Banks[3].Memory[31] & 0xFF;
                valL = (valL * 256) + (this.actDevice.Banks[3].Memory[30] & 0xFF);
                this.dmRange2.Text = valL.ToString();

                this.phyMinLv.Text = this.actDevice.Banks[3].Memory[15].ToString();

                this.opnWLoop.Text = this.actDevice.Banks[3].Memory[12].ToString();
                // Open check period and both current limits are stored in steps of 50 and 100
                // respectively. A stored 4 therefore shows 200 in the period box and 400 in a
                // current box.
                this.opnChkPeriod.Text = (this.actDevice.Banks[3].Memory[13] * 50).ToString();
                this.otMxI.Text = (this.actDevice.Banks[3].Memory[16] * 100).ToString();
                this.otMxOffI.Text = (this.actDevice.Banks[3].Memory[17] * 100).ToString();
            }
            this.stopHandleEvents = false;
        }

        /// <summary>
        /// Download requires at least four banks. It hands loadData as the background work and
        /// UpdateDisplayContent as the follow-up to DaemonBackAccessManager.startProcessWaitForm.
        /// </summary>
        private void button52_Click(object sender, EventArgs e) {
            if (this.actDevice == null) {
                return;
            }
            if (this.actDevice.Banks.Count < 4) {
                return;
            }
            DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(this.loadData), new DaemonBackAccessManager.SimpleHandler(this.UpdateDisplayContent), this.actDevice);
        }

        /// <summary>
        /// Marks the bank invalid and locked before anything else. A lost connection or a null or
        /// empty read then leaves the old bytes in place but flagged invalid; on success the read
        /// bank replaces the whole cache and is marked valid.
        /// </summary>
        public void loadData(ProcessingMessage pm) {
            this.unlocked = false;
            this.actDevice.Banks[3].DataIsValid = false;
            if (!this.gateway.isConnected()) {
                return;
            }
            byte[] data = this.gateway.Channels[(int)this.selChannel].CtrlGear.readWholeBank(this.actDevice.ShortAddress, 3, 0xff);
            if (data == null) {
                return;
            }
            if (data.Length == 0) {
                return;
            }
            this.actDevice.Banks[3].Memory.Clear();
            this.actDevice.Banks[3].Memory.AddRange(data);
            this.actDevice.Banks[3].DataIsValid = true;
        }

        /// <summary>
        /// Asks for confirmation first, then requires four banks and at least 16 cached bytes.
        /// saveData itself returns unless there are 32 bytes. The bank is marked valid before the
        /// progress dialog runs saveData modally.
        /// </summary>
        private void button50_Click(object sender, EventArgs e) {
            if (MessageBox.Show(this.suplTexts["msgK01"], this.suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }
            if (this.actDevice == null) {
                return;
            }
            if (this.actDevice.Banks.Count < 4) {
                return;
            }
            if (this.actDevice.Banks[3].Memory.Count < 16) {
                return;
            }
            if (!this.actDevice.Banks[3].DataIsValid) {
                this.actDevice.Banks[3].DataIsValid = true;
            }
            ProcessingMessage ssmsg = new ProcessingMessage(new ProcessingMessage.ProcessHandler(this.saveData));
            ssmsg.ShowDialog();
        }

        /// <summary>
        /// Sends 85 to byte 2, then bytes 22 to 24 (resolution and scale) and 27 to 31 (speed limit
        /// and dimming ranges) as two block writes, checking pm.Cancel before each block.
        /// Protection bytes 12, 13, 15, 16 and 17 reach the device only through the queued
        /// per-field writes.
        /// </summary>
        public void saveData(ProcessingMessage pm) {
            if (this.actDevice == null) {
                return;
            }
            if (this.actDevice.Banks.Count < 4) {
                return;
            }
            if (this.actDevice.Banks[3].Memory.Count < 32) {
                return;
            }
            if (!this.gateway.isConnected()) {
                return;
            }

            DALIAddress shortAddress = this.actDevice.ShortAddress;
            byte[] alldata = this.actDevice.Banks[3].Memory.ToArray();

            this.tpChnl.CtrlGear.writeBankMemory(shortAddress, 3, 2, 85);
            int offset = 22;
            // 25 - 22 gives the three bytes 22, 23 and 24. The next block, 32 - 27, gives the five
            // bytes 27 to 31.
            byte[] dload = new byte[25 - offset];
            Array.Copy(alldata, offset, dload, 0, dload.Length);

            // Cancel is checked after the 85 write, so a cancel here leaves byte 2 written but no
            // data sent.
            if (pm.Cancel.Value) {
                return;
            }
            this.tpChnl.CtrlGear.writeBankMemory(shortAddress, 3, offset, dload);
            offset = 27;
            dload = new byte[(32 - offset)];
            Array.Copy(alldata, offset, dload, 0, dload.Length);
            if (pm.Cancel.Value) {
                return;
            }
            this.tpChnl.CtrlGear.writeBankMemory(shortAddress, 3, offset, dload);
        }

        /// <summary>
        /// Turns the typed frequency into a clock divisor and a 16-bit resolution no larger than
        /// 0xfffe, trying divisors 1, 2, 3 and so on until the resolution fits. Example at 16 MHz:
        /// 100 Hz needs 160000 at divisor 1 and 80000 at 2, then 53333 at 3, which fits. The label
        /// then shows 5333333 / 53333 = 100 Hz, and the scale byte stores 2.
        /// </summary>
        private void agontime_TextChanged(object sender, EventArgs e) {
            if (this.stopHandleEvents) {
                return;
            }
            if (this.actDevice == null) {
                return;
            }
            if (this.actDevice.Banks.Count < 4) {
                return;
            }
            if (this.actDevice.Banks[3].Memory.Count < 32) {
                return;
            }
            if (sender == null) {
                return;
            }
            int valL;

            // Unparsable text is ignored, and zero or negative values are treated as 1 Hz before
            // dividing.
            if (int.TryParse(this.dmFGTxt.Text, out valL) == false) {
                return;
            }
            if (valL <= 0) {
                valL = 1;
            }
            int div = this.BaseFrequency / valL;
            int idvs2 = 1;

            while (div > (0xfffe)) {
                idvs2++;
                div = this.BaseFrequency / (valL * idvs2);
            }
            if (div <= 0) {
                div = 1;
            }
            int RealFreq = BaseFrequency / idvs2;
            int PWMFreq = RealFreq / div;

            //Fill to UI
            string txtText = this.suplTexts["msgK03"];

            this.label1.Text = txtText
                .Replace("%1%", (this.BaseFrequency / 1000000).ToString())
                .Replace("%2%", idvs2.ToString())
                .Replace("%3%", (RealFreq / 1000000).ToString())
                .Replace("%4%", div.ToString())
                .Replace("%5%", PWMFreq.ToString());
            //end fill

            idvs2--;

            // The divisor is stored minus one, matching the increment applied when byte 24 is
            // read. The clamp keeps the stored byte at zero or above.
            if (idvs2 < 0) {
                idvs2 = 0;
            }

            // Resolution is split with the high byte at 23 and the low byte at 22; for example,
            // 16000 becomes 62 and 128.
            this.actDevice.Banks[3].Memory[PWMResolution_POS_H] = (byte)((div >> 8) & 0xff);
            this.actDevice.Banks[3].Memory[PWMResolution_POS_L] = (byte)(div & 0xff);
            this.actDevice.Banks[3].Memory[PWMScale_POS] = (byte)(idvs2);

            // Offset code DALI_WRITE_OFFSET with nothing added selects the three-byte write of
            // bytes 22 to 24 in BackendUpdateRoutine. The unlocked flag goes along as the lock
            // argument.
            DaemonBackAccessManager.addQueueControlNoRepeat(
                new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine),
                0,
                this.actDevice,
                MonoPWMWorker.DALI_WRITE_OFFSET,
                this.unlocked ? 1 : 0
                );
            // Later writes pass 1, so BackendUpdateRoutine skips the 85 write for them.
            this.unlocked = true;
        }

        /// <summary>
        /// Runs from the queue with the gear as p1, an offset code as p2 and a lock flag as p3. It
        /// relies only on its arguments, so it uses the gear's OwnerChannel and returns when p1 is
        /// not a DALI102Gear or has no channel.
        /// </summary>
        public static void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0) {
            if (p1 == null) {
                return;
            }
            if ((p1 is DALI102Gear) == false) {
                return;
            }
            DALI102Gear me = (DALI102Gear)p1;
            DALIChannelControl ctrlChnl = me.OwnerChannel;
            if (ctrlChnl == null) {
                return;
            }
            DALIAddress shortAddress = me.ShortAddress;
            // Any p3 above zero counts as already unlocked; at zero, 85 is written to byte 2
            // before the data.
            bool isLocked = p3 > 0;
            // The exact codes for 22 to 24, 28 and 30 are tested before the general range, because
            // codes +28 and +30 also fall inside it. Code DALI_WRITE_OFFSET itself means the
            // frequency block, so byte 0 cannot be sent on its own here.
            if (p2 == MonoPWMWorker.DALI_WRITE_OFFSET) {
                if (isLocked == false) {
                    ctrlChnl.CtrlGear.writeBankMemory(shortAddress, 3, 2, 85);
                }
                byte[] dt = new byte[3];

                dt[0] = me.Banks[3].Memory[22];
                dt[1] = me.Banks[3].Memory[23];
                dt[2] = me.Banks[3].Memory[24];

                ctrlChnl.CtrlGear.writeBankMemory(shortAddress, 3, 22, dt);
            } else if (p2 == (MonoPWMWorker.DALI_WRITE_OFFSET + 28)) {
                if (isLocked == false) {
                    ctrlChnl.CtrlGear.writeBankMemory(shortAddress, 3, 2, 85);
                }
                byte[] dt = new byte[2];

                dt[0] = me.Banks[3].Memory[28];
                dt[1] = me.Banks[3].Memory[29];

                ctrlChnl.CtrlGear.writeBankMemory(shortAddress, 3, 28, dt);
            } else if (p2 == (MonoPWMWorker.DALI_WRITE_OFFSET + 30)) {
                if (isLocked == false) {
                    ctrlChnl.CtrlGear.writeBankMemory(shortAddress, 3, 2, 85);
                }
                byte[] dt = new byte[2];

                dt[0] = me.Banks[3].Memory[30];
                dt[1] = me.Banks[3].Memory[31];

                ctrlChnl.CtrlGear.writeBankMemory(shortAddress, 3, 30, dt);
            } else if (p2 >= MonoPWMWorker.DALI_WRITE_OFFSET && p2 < (MonoPWMWorker.DALI_WRITE_OFFSET + 0x20)) {
                int ofe = p2 - MonoPWMWorker.DALI_WRITE_OFFSET;
                if (isLocked == false) {
                    ctrlChnl.CtrlGear.writeBankMemory(shortAddress, 3, 2, 85);
                }
                ctrlChnl.CtrlGear.writeBankMemory(shortAddress, 3, ofe, (int)me.Banks[3].Memory[ofe]);
            }
        }

        /// <summary>
        /// Stores the typed value at byte 27 through a byte cast that keeps only the low 8 bits, so
        /// 300 is stored as 44. Leaving the box then shows 44.
        /// </summary>
        private void spLimit_TextChanged(object sender, EventArgs e) {
            if (this.stopHandleEvents) {
                return;
            }
            if (this.actDevice == null) {
                return;
            }
            if (this.actDevice.Banks.Count < 4) {
                return;
            }
            if (this.actDevice.Banks[3].Memory.Count < 32) {
                return;
            }
            if (sender == null) {
                return;
            }
            int valL;

            if (int.TryParse(this.spLimit.Text, out valL) == false) {
                return;
            }
            this.actDevice.Banks[3].Memory[27] = (byte)valL;

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, this.actDevice, MonoPWMWorker.DALI_WRITE_OFFSET + 27, this.unlocked ? 1 : 0);
            this.unlocked = true;
        }

        private void dmRange1_TextChanged(object sender, EventArgs e) {
            if (this.stopHandleEvents) {
                return;
            }
            if (this.actDevice == null) {
                return;
            }
            if (this.actDevice.Banks.Count < 4) {
                return;
            }
            if (this.actDevice.Banks[3].Memory.Count < 32) {
                return;
            }
            if (sender == null) {
                return;
            }
            int valL;

            if (int.TryParse(this.dmRange1.Text, out valL) == false) {
                return;
            }
            // Stores the value low byte first: 40000 becomes 64 at 28 and 156 at 29, and bits
            // above 16 are dropped by the casts. Code + 28 makes BackendUpdateRoutine send both
            // bytes together.
            this.actDevice.Banks[3].Memory[28] = (byte)valL;
            this.actDevice.Banks[3].Memory[29] = (byte)(valL >> 8);

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, this.actDevice, MonoPWMWorker.DALI_WRITE_OFFSET + 28, this.unlocked ? 1 : 0);
            this.unlocked = true;
        }

        private void dmRange2_TextChanged(object sender, EventArgs e) {
            if (this.stopHandleEvents) {
                return;
            }
            if (this.actDevice == null) {
                return;
            }
            if (this.actDevice.Banks.Count < 4) {
                return;
            }
            if (this.actDevice.Banks[3].Memory.Count < 32) {
                return;
            }
            if (sender == null) {
                return;
            }
            int valL;

            if (int.TryParse(this.dmRange2.Text, out valL) == false) {
                return;
            }
            // Same layout as the first dimming range but at bytes 30 and 31; code + 30 sends the
            // pair together.
            this.actDevice.Banks[3].Memory[30] = (byte)valL;
            this.actDevice.Banks[3].Memory[31] = (byte)(valL >> 8);

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, this.actDevice, MonoPWMWorker.DALI_WRITE_OFFSET + 30, this.unlocked ? 1 : 0);
            this.unlocked = true;
        }

        private void opnWLoop_TextChanged(object sender, EventArgs e) {
            if (this.stopHandleEvents) {
                return;
            }
            if (this.actDevice == null) {
                return;
            }
            if (this.actDevice.Banks.Count < 4) {
                return;
            }
            if (this.actDevice.Banks[3].Memory.Count < 32) {
                return;
            }
            if (sender == null) {
                return;
            }
            int valL;

            if (int.TryParse(this.opnWLoop.Text, out valL) == false) {
                return;
            }
            // Values below 1 are raised to 1 before the byte cast stores them at byte 12.
            if (valL <= 0) {
                valL = 1;
            }
            this.actDevice.Banks[3].Memory[12] = (byte)valL;

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, this.actDevice, MonoPWMWorker.DALI_WRITE_OFFSET + 12, this.unlocked ? 1 : 0);
            this.unlocked = true;
        }

        private void opnChkPeriod_TextChanged(object sender, EventArgs e) {
            if (this.stopHandleEvents) {
                return;
            }
            if (this.actDevice == null) {
                return;
            }
            if (this.actDevice.Banks.Count < 4) {
                return;
            }
            if (this.actDevice.Banks[3].Memory.Count < 32) {
                return;
            }
            if (sender == null) {
                return;
            }
            int valL;

            if (int.TryParse(this.opnChkPeriod.Text, out valL) == false) {
                return;
            }
            // Integer division drops the remainder, so typing 230 stores 4, which txtBox_Leave
            // shows back as 200.
            valL = valL / 50;
            this.actDevice.Banks[3].Memory[13] = (byte)valL;

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, this.actDevice, MonoPWMWorker.DALI_WRITE_OFFSET + 13, this.unlocked ? 1 : 0);
            this.unlocked = true;
        }

        private void otMxI_TextChanged(object sender, EventArgs e) {
            if (this.stopHandleEvents) {
                return;
            }
            if (this.actDevice == null) {
                return;
            }
            if (this.actDevice.Banks.Count < 4) {
                return;
            }
            if (this.actDevice.Banks[3].Memory.Count < 32) {
                return;
            }
            if (sender == null) {
                return;
            }
            int valL;

            if (int.TryParse(this.otMxI.Text, out valL) == false) {
                return;
            }
            // Divided into steps of 100 and raised to at least 1, so typing 50 or 0 both store 1
            // and show back as 100.
            valL = valL / 100;
            if (valL <= 0) {
                valL = 1;
            }
            this.actDevice.Banks[3].Memory[16] = (byte)valL;

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, this.actDevice, MonoPWMWorker.DALI_WRITE_OFFSET + 16, this.unlocked ? 1 : 0);
            this.unlocked = true;
        }

        private void otMxOffI_TextChanged(object sender, EventArgs e) {
            if (this.stopHandleEvents) {
                return;
            }
            if (this.actDevice == null) {
                return;
            }
            if (this.actDevice.Banks.Count < 4) {
                return;
            }
            if (this.actDevice.Banks[3].Memory.Count < 32) {
                return;
            }
            if (sender == null) {
                return;
            }
            int valL;

            if (int.TryParse(this.otMxOffI.Text, out valL) == false) {
                return;
            }
            // Same rule of 100 steps with a minimum of 1 as the max current box, but at byte 17.
            valL = valL / 100;
            if (valL <= 0) {
                valL = 1;
            }
            this.actDevice.Banks[3].Memory[17] = (byte)valL;

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, this.actDevice, MonoPWMWorker.DALI_WRITE_OFFSET + 17, this.unlocked ? 1 : 0);
            this.unlocked = true;
        }

        private void phyMinLv_TextChanged(object sender, EventArgs e) {
            if (this.stopHandleEvents) {
                return;
            }
            if (this.actDevice == null) {
                return;
            }
            if (this.actDevice.Banks.Count < 4) {
                return;
            }
            if (this.actDevice.Banks[3].Memory.Count < 32) {
                return;
            }
            if (sender == null) {
                return;
            }
            int valL;

            if (int.TryParse(this.phyMinLv.Text, out valL) == false) {
                return;
            }
            // Clamped to 1 through 254 before being stored at byte 15, so 0 becomes 1 and 300
            // becomes 254.
            if (valL <= 0) {
                valL = 1;
            }
            if (valL > 0xfe) {
                valL = 0xfe;
            }
            this.actDevice.Banks[3].Memory[15] = (byte)valL;

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, this.actDevice, MonoPWMWorker.DALI_WRITE_OFFSET + 15, this.unlocked ? 1 : 0);
            this.unlocked = true;
        }

        /// <summary>
        /// Sets byte 4 to 1 and queues code + 4, which BackendUpdateRoutine sends as a single-byte
        /// write.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            if (this.stopHandleEvents) {
                return;
            }
            if (this.actDevice == null) {
                return;
            }
            if (this.actDevice.Banks.Count < 4) {
                return;
            }
            if (this.actDevice.Banks[3].Memory.Count < 32) {
                return;
            }
            if (sender == null) {
                return;
            }
            this.actDevice.Banks[3].Memory[4] = 1;

            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, this.actDevice, MonoPWMWorker.DALI_WRITE_OFFSET + 4, this.unlocked ? 1 : 0);
            this.unlocked = true;
        }

        /// <summary>
        /// Rewrites the box being left from the cached bytes, using the same scaling as
        /// UpdateDisplayContent. The user thus sees what was actually stored after rounding,
        /// clamping or the byte cast; for the frequency box that is the achieved frequency, not the
        /// typed one.
        /// </summary>
        private void txtBox_Leave(object sender, EventArgs e) {
            if (this.stopHandleEvents) {
                return;
            }
            if (this.actDevice == null) {
                return;
            }
            if (this.actDevice.Banks.Count < 4) {
                return;
            }
            if (this.actDevice.Banks[3].Memory.Count < 32) {
                return;
            }

            //2 pwm
            if (this.dmFGTxt == sender) {
                string txtText = this.suplTexts["msgK03"];

                int valL = this.actDevice.Banks[3].Memory[PWMResolution_POS_H] & 0xFF;
                valL = (valL * 0x100) + (this.actDevice.Banks[3].Memory[PWMResolution_POS_L] & 0xFF);

                int div = this.actDevice.Banks[3].Memory[PWMScale_POS];
                div++;
                if (div <= 0) {
                    div = 1;
                }

                if (valL <= 0) {
                    valL = 1;
                }

                int RealFreq = this.BaseFrequency / div;
                int PWMFreq = RealFreq / valL;

                this.dmFGTxt.Text = PWMFreq.ToString();

                this.label1.Text = txtText
                    .Replace("%1%", (this.BaseFrequency / 1000000).ToString())
                    .Replace("%2%", div.ToString())
                    .Replace("%3%", (RealFreq / 1000000).ToString())
                    .Replace("%4%", valL.ToString())
                    .Replace("%5%", PWMFreq.ToString());
            }

            //Protection
            if (this.spLimit == sender) {
                this.spLimit.Text = this.actDevice.Banks[3].Memory[27].ToString();
            }

            //Special Lamp
            if (this.dmRange1 == sender) {
                int valL = this.actDevice.Banks[3].Memory[29] & 0xFF;
                valL = (valL * 256) + (this.actDevice.Banks[3].Memory[28] & 0xFF);
                this.dmRange1.Text = valL.ToString();
            }
            if (this.dmRange2 == sender) {
                int valL = this.actDevice.Banks[3].Memory[31] & 0xFF;
                valL = (valL * 256) + (this.actDevice.Banks[3].Memory[30] & 0xFF);
                this.dmRange2.Text = valL.ToString();
            }

            if (this.phyMinLv == sender) {
                this.phyMinLv.Text = this.actDevice.Banks[3].Memory[15].ToString();
            }

            //Protection&Limitation
            if (this.opnWLoop == sender) {
                this.opnWLoop.Text = this.actDevice.Banks[3].Memory[12].ToString();
            }
            if (this.opnChkPeriod == sender) {
                this.opnChkPeriod.Text = (this.actDevice.Banks[3].Memory[13] * 50).ToString();
            }
            if (this.otMxI == sender) {
                this.otMxI.Text = (this.actDevice.Banks[3].Memory[16] * 100).ToString();
            }
            if (this.otMxOffI == sender) {
                this.otMxOffI.Text = (this.actDevice.Banks[3].Memory[17] * 100).ToString();
            }
        }

        /// <summary>
        /// Return is marked handled and runs the leave logic, so the box shows the stored value
        /// without focus moving away.
        /// </summary>
        private void txtBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                e.Handled = true;
                txtBox_Leave(sender, e);
            }
        }

    }
}
