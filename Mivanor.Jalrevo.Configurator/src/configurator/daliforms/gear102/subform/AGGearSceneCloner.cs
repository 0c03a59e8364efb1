/*
 * Provides a modal WinForms dialog that copies DALI scene levels and colour settings between gear
 * on one gateway channel, plus a user control that only lays out a picture box and scroll bars.
 * AGGearSceneCloner.showDialog sets the gateway and channel, empties both input boxes and shows
 * the form modally. Start Copy asks for confirmation, snapshots the two text boxes and the
 * hardware-copy checkbox into fields, and hands uploadData to a wait-form runner. uploadData
 * parses every device line against every scene line. For each valid pair it either copies cached
 * scene data and writes it to gear, or makes the gear recall and re-store a scene itself. The res
 * field records which button acted last and decides whether showDialog returns the form.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.objs;
using sonic.Debugger;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.gear102.subform
{
    /// <summary>
    /// Docks the picture box to fill the control, a vertical scroll bar on the right, and a bottom
    /// panel holding a horizontal scroll bar with a small corner label beside it.
    /// </summary>
    public class DALILightDistribution : UserControl, LanguagChangable
    {
        public DALI102Gear actDevice;
        /// <summary>
        /// True only while updateDisplay runs; the finally block resets it, so an exception in the
        /// update cannot leave it set.
        /// </summary>
        private bool stopHandleEvents = false;
        private IContainer components = null;
        private PictureBox pictureBox1;
        private VScrollBar vScrollBar1;
        private HScrollBar hScrollBar1;
        private Panel panel1;
        private Label label1;
        private Dictionary<String, String> suplTexts = new Dictionary<String, String>
        {
            {"msgK01", "Mirek"},
            { "msgK02", "Kelvin" },
            { "msgK03", "Color Editor: Power On Color" },
            { "msgK04", "Color Editor: System Failure Color" },
            { "msgK05", "Color Editor: Scene #%0% Color" },
            { "msgK06", "Color Editor" }
        };

        public DALILightDistribution()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Drops the current device reference, then refreshes the display through updateDisplay.
        /// </summary>
        public void changeWorkingObject(MivanorGateway gwy, UICnfRegionUserInputControl gr, int tcode, bool hideOnLeave)
        {
            actDevice = null;
            updateDisplay();
        }

        public void updateDisplay()
        {
            stopHandleEvents = true;
            try
            {
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        public void changeLanguageTextAtPost()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.vScrollBar1 = new VScrollBar();
            this.hScrollBar1 = new HScrollBar();
            this.panel1 = new Panel();
            this.label1 = new Label();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(397, 333);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = DockStyle.Right;
            this.vScrollBar1.Location = new Point(397, 0);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new Size(18, 333);
            this.vScrollBar1.TabIndex = 1;
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Dock = DockStyle.Fill;
            this.hScrollBar1.Location = new Point(0, 0);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new Size(397, 18);
            this.hScrollBar1.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.hScrollBar1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 333);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(415, 18);
            this.panel1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Right;
            this.label1.Location = new Point(397, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(18, 18);
            this.label1.TabIndex = 3;
            // 
            // DALILightDistribution
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Microsoft JhengHei", 9F);
            this.Name = "DALILightDistribution";
            this.Size = new Size(415, 351);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    public class AGGearSceneCloner : Form, LanguagChangable
    {
        /// <summary>
        /// Holds the confirmation text and caption for the Start Copy prompt;
        /// changeLanguageTextAtPost passes this set to the translation helper under the
        /// DALISceneCopy key.
        /// </summary>
        private Dictionary<String, String> suplTexts = new Dictionary<String, String>
        {
            {"msgK01", "Click on Yes to start copying scene data." },
            {"msgK02", "Copy Scenes"},
        };
        /// <summary>
        /// Start Copy sets this to Yes after launching a copy, and Close sets it to No; showDialog
        /// returns the form only when it is Yes once the modal loop ends.
        /// </summary>
        public DialogResult res;
        private MivanorGateway gateway;
        private IContainer components = null;
        private Button btnCPY;
        private Button btnCLOS;
        private Label lbPSDDSC;
        public AGCheckBox hwclone;
        private GroupBox gb2_1;
        private TextBox textBox1;
        private GroupBox gb2_2;
        private TextBox textBox2;
        /// <summary>
        /// Emptying both text boxes replaces the designer's sample lines, so the user starts from
        /// blank input.
        /// </summary>
        public static AGGearSceneCloner showDialog(MivanorGateway daligateway, int chnl)
        {
            AGGearSceneCloner pg = new AGGearSceneCloner();
            pg.gateway = daligateway;
            pg.textBox1.Text = "";
            pg.textBox2.Text = "";
            pg.channelNo = chnl;
            pg.ShowDialog();
            if (pg.res != DialogResult.Yes)
                return null;
            return pg;
        }
        public AGGearSceneCloner()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it relabels controls created there.
            changeLanguageTextAtPost();
        }

        /// <summary>
        /// Start Copy takes these snapshots, and uploadData reads them instead of the controls.
        /// </summary>
        private string devs = "";
        private string sces = "";
        /// <summary>
        /// Splitting on CR and LF separately leaves empty entries between them; uploadData skips
        /// those.
        /// </summary>
        private char[] splitlist = new char[] { '\r', '\n' };
        private bool oHWClone;
        private char[] trimlist = new char[] { '\r', '\n', ' ', '\t' };
        private int channelNo;
        private void button1_Click(object sender, EventArgs e)
        {
            // Answering No returns before anything is captured or started, and res keeps its
            // previous value.
            if (MessageBox.Show(suplTexts["msgK01"], suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            devs = textBox1.Text;
            sces = textBox2.Text;
            oHWClone = hwclone.Checked;

            // uploadData receives a ProcessingMessage, and each scene load passes on its cancel
            // object.
            DaemonBackAccessManager.startProcessWaitForm(
                        new ProcessingMessage.ProcessHandler(uploadData),
                        null, null, null, null);
            // The form is not closed here and stays open until Close.
            res = DialogResult.Yes;
        }

        /// <summary>
        /// True when &gt;&gt;, .., -- or -&gt; appears after the first character; index 0 does not
        /// count, so "&gt;&gt;5" gives false and "4&gt;&gt;5" gives true, while "4-5" gives false
        /// and then fails to parse as a number.
        /// </summary>
        private bool containMoverSymbol(string txt)
        {
            return (txt.IndexOf(">>") > 0 |
                            txt.IndexOf("..") > 0 |
                            txt.IndexOf("--") > 0 |
                            txt.IndexOf("->") > 0);
        }

        /// <summary>
        /// Splits on any separator and drops empty parts, so "4&gt;&gt;5", "4..5", "4--5" and
        /// "4-&gt;5" all give {"4","5"}; callers read only the first two parts.
        /// </summary>
        private string[] splitMoverSymbol(string txt)
        {
            return txt.Split(new string[] { ">", ".", "->", "-" },
                StringSplitOptions.RemoveEmptyEntries);

        }
        public void uploadData(ProcessingMessage pm)
        {
            // Without a gateway, nothing is parsed or sent.
            if (gateway == null)
                return;
           
            try
            {
                int value;
                string[] devsv = devs.Split(splitlist);
                string[] scesv = sces.Split(splitlist);
                // An exception anywhere below, including this channel lookup, goes to the catch
                // and ends processing of all remaining lines.
                DALIChannelControl chnl = gateway.Channels[channelNo];
                for (int j = 0; j < devsv.Length; j++)
                {
                    if (devsv[j] !=null && devsv[j].Length > 0)
                    {
                        // Upper-casing lets "g5" select group 5 just as "G5" does.
                        devsv[j] = devsv[j].Trim(trimlist).ToUpper();
                        if (devsv[j].Length <= 0)
                            continue;
                        DALI102Gear dev = null;
                        DALI102Gear dev2 = null;
                        // "a>>b" names source gear a and target gear b in the Gears cache; if
                        // either index is out of range, the whole line is skipped, and "4>>"
                        // splits into one part and is skipped too.
                        if (containMoverSymbol(devsv[j]))
                        { //copy from 1 >> 2
                            string[] vls = splitMoverSymbol(devsv[j]);
                            if (int.TryParse(vls[0], out value))
                            {
                                if (value >= 0 && value < chnl.Cache.Gears.Length)
                                {
                                    dev = chnl.Cache.Gears[value];
                                }
                                else
                                    continue;
                            }
                            else
                                continue;
                            if (vls.Length >= 2 && int.TryParse(vls[1], out value))
                            {
                                if (value >= 0 && value < chnl.Cache.Gears.Length)
                                {
                                    dev2 = chnl.Cache.Gears[value];
                                }
                                else
                                    continue;
                            }
                            else
                                continue;
                        }
                        else
                        {
                            // "Gn" selects entry n of GearGroups; with no mover symbol, dev2 stays
                            // null, so only same-device or hardware copies can follow.
                            if (devsv[j].StartsWith("G"))
                            {
                                if (int.TryParse(devsv[j].Substring(1), out value))
                                {
                                    if (value >= 0 && value < chnl.Cache.GearGroups.Length)
                                        dev = chnl.Cache.GearGroups[value];
                                    else
                                        continue;
                                }
                                else
                                    continue;
                            }
                            else
                            {
                                // A bare number selects that gear, with no target.
                                if (int.TryParse(devsv[j], out value))
                                {
                                    if (value >= 0 && value < chnl.Cache.Gears.Length)
                                        dev = chnl.Cache.Gears[value];
                                    else
                                        continue;
                                }
                                else
                                    continue;
                            }
                        }
                        // Group entries are processed only when hardware copy is on; otherwise the
                        // line is dropped before any scene parsing.
                        if (dev.ShortAddress.Type != DALIAddress.ADDRESS_TYPE.GROUP || oHWClone)
                        {
                            for (int i = 0; i < scesv.Length; i++)
                            {
                                int scen0 = -1;
                                int scen1 = -1;
                                // "a>>b" maps scene a to scene b; a bare number leaves scen1 at
                                // -1, meaning the same scene number on the target.
                                if (containMoverSymbol(scesv[i]))
                                {
                                    string[] vls = splitMoverSymbol(scesv[i]);
                                    if (vls.Length >= 2)
                                    {
                                        if (int.TryParse(vls[0], out scen0))
                                        {
                                            if (!int.TryParse(vls[1], out scen1))
                                                continue;
                                        }
                                        else
                                            continue;
                                    }
                                    else
                                        continue;
                                }
                                else
                                {
                                    if (!int.TryParse(scesv[i], out scen0))
                                        continue;
                                }
                                if (scen1 < 0)
                                {
                                    // A bare scene number copies scene n of dev into scene n of
                                    // dev2; without dev2, the line has no effect.
                                    if (dev.ShortAddress.Type != DALIAddress.ADDRESS_TYPE.GROUP && dev2 != null)
                                    {
                                        // DALI gear holds 16 scenes, numbered 0 to 15.
                                        if (scen0 < 16 && scen0 >= 0)
                                        {
                                            // The copy runs only when loading scen0 from dev
                                            // returns true; otherwise this scene is skipped.
                                            if (DALIQuickAccess.loadDALI102OneSceneLevel(chnl, dev, scen0, ref pm.getCancelObject()))
                                            {
                                                dev2.DT8Color.Scenes[scen0].copyFrom(dev.DT8Color.Scenes[scen0]);
                                                dev2.Scenes[scen0] = dev.Scenes[scen0];
                                                // The target's temporary colour is set before its
                                                // scene level is written.
                                                dev2.DT8Color.Scenes[scen0].setTempOutput(chnl, dev2.ShortAddress);
                                                chnl.CtrlGear.setDeviceSceneLevel(dev2.ShortAddress, scen0, dev2.Scenes[scen0]);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Both numbers must lie in 0 to 15: "4>>6" passes and "4>>16"
                                    // is skipped.
                                    if (scen0 < 16 && scen0 >= 0 && scen1 < 16 && scen1 >= 0)
                                    {
                                        // A target gear always means a cached copy, even with
                                        // hardware copy checked; hardware copy applies only when
                                        // there is no target.
                                        if (dev2 != null)
                                        {
                                            if ((dev.ShortAddress.Type != DALIAddress.ADDRESS_TYPE.GROUP) && DALIQuickAccess.loadDALI102OneSceneLevel(chnl, dev, scen0, ref pm.getCancelObject()))
                                            {
                                                dev2.DT8Color.Scenes[scen1].copyFrom(dev.DT8Color.Scenes[scen0]);
                                                dev2.Scenes[scen1] = dev.Scenes[scen0];
                                                dev2.DT8Color.Scenes[scen1].setTempOutput(chnl, dev2.ShortAddress);
                                                chnl.CtrlGear.setDeviceSceneLevel(dev2.ShortAddress, scen1, dev2.Scenes[scen1]);
                                            }
                                        }
                                        else if (oHWClone)
                                        {
                                            // Fade time 0 makes the recall jump straight to scene
                                            // scen0, so the level read into DTR0 is the scene
                                            // level. The colour report then becomes the temporary
                                            // colour, DTR0 is stored as scene scen1, and the
                                            // cached FadeTime is written back.
                                            chnl.CtrlGear.setFadeTime(dev.ShortAddress, 0);
                                            chnl.CtrlGear.recallScene(dev.ShortAddress, scen0);
                                            chnl.CtrlGear.copyCurrentLevelToDTR0(dev.ShortAddress);
                                            chnl.CtrlColor.copyReportToTemp(dev.ShortAddress);
                                            chnl.CtrlGear.setDeviceCurrntDTR0ToSceneLevel(dev.ShortAddress, scen1);
                                            chnl.CtrlGear.setFadeTime(dev.ShortAddress,dev.FadeTime);
                                        }
                                        else
                                        {
                                            // With no target and no hardware copy, the copy stays
                                            // within dev: device line "2" with scene line "4>>6"
                                            // copies gear 2's scene 4 into its scene 6.
                                            if (DALIQuickAccess.loadDALI102OneSceneLevel(chnl, dev, scen0, ref pm.getCancelObject()))
                                            {
                                                dev.DT8Color.Scenes[scen1].copyFrom(dev.DT8Color.Scenes[scen0]);
                                                dev.Scenes[scen1] = dev.Scenes[scen0];
                                                dev.DT8Color.Scenes[scen1].setTempOutput(chnl, dev.ShortAddress);
                                                chnl.CtrlGear.setDeviceSceneLevel(dev.ShortAddress, scen1, dev.Scenes[scen1]);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ecc)
            {
                // The error is logged and not shown; lines after the failing one are not
                // processed.
                SingleLogger.getInstance().appendLog2File(ecc, sonic.Debugger.ExecuteTimeStamper.TimeStampMode.DATA_TIME);
            }
        }
        private void button2_Click(object sender, EventArgs e)
        {
            // Sets res to No, replacing any earlier Yes from Start Copy.
            res = DialogResult.No;
            Close();
        }

        public void changeLanguageTextAtPost()
        {
            // Translates the form's control texts first, then the message set used by the
            // confirmation prompt.
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALISceneCopy");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALISceneCopy");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With ControlBox turned off, btnCLOS is the on-form way to close the dialog; showDialog
        /// replaces the sample lines in both text boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCPY = new Button();
            this.btnCLOS = new Button();
            this.lbPSDDSC = new Label();
            this.gb2_1 = new GroupBox();
            this.textBox1 = new TextBox();
            this.gb2_2 = new GroupBox();
            this.textBox2 = new TextBox();
            this.hwclone = new AGCheckBox();
            this.gb2_1.SuspendLayout();
            this.gb2_2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCPY
            // 
            this.btnCPY.FlatStyle = FlatStyle.Flat;
            this.btnCPY.Location = new Point(10, 352);
            this.btnCPY.Name = "btnCPY";
            this.btnCPY.Size = new Size(110, 32);
            this.btnCPY.TabIndex = 104;
            this.btnCPY.Text = "Start Copy";
            this.btnCPY.UseVisualStyleBackColor = false;
            this.btnCPY.Click += new EventHandler(this.button1_Click);
            // 
            // btnCLOS
            // 
            this.btnCLOS.FlatStyle = FlatStyle.Flat;
            this.btnCLOS.Location = new Point(464, 352);
            this.btnCLOS.Name = "btnCLOS";
            this.btnCLOS.Size = new Size(110, 32);
            this.btnCLOS.TabIndex = 105;
            this.btnCLOS.Text = "Close";
            this.btnCLOS.UseVisualStyleBackColor = false;
            this.btnCLOS.Click += new EventHandler(this.button2_Click);
            // 
            // lbPSDDSC
            // 
            this.lbPSDDSC.Location = new Point(10, 16);
            this.lbPSDDSC.Name = "lbPSDDSC";
            this.lbPSDDSC.Size = new Size(562, 29);
            this.lbPSDDSC.TabIndex = 2;
            this.lbPSDDSC.Text = "Please, select the devices and DALI scenes to copy.";
            this.lbPSDDSC.TextAlign = ContentAlignment.TopCenter;
            // 
            // gb2_1
            // 
            this.gb2_1.Controls.Add(this.textBox1);
            this.gb2_1.Location = new Point(10, 48);
            this.gb2_1.Name = "gb2_1";
            this.gb2_1.Size = new Size(564, 128);
            this.gb2_1.TabIndex = 101;
            this.gb2_1.TabStop = false;
            this.gb2_1.Text = "Luminaires or Groups to copy";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = Color.LightCyan;
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.Location = new Point(6, 22);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(552, 94);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "G5\r\n4>>5\r\n";
            // 
            // gb2_2
            // 
            this.gb2_2.Controls.Add(this.textBox2);
            this.gb2_2.Location = new Point(10, 182);
            this.gb2_2.Name = "gb2_2";
            this.gb2_2.Size = new Size(564, 128);
            this.gb2_2.TabIndex = 102;
            this.gb2_2.TabStop = false;
            this.gb2_2.Text = "Scene number to copy";
            // 
            // textBox2
            // 
            this.textBox2.BackColor = Color.LightCyan;
            this.textBox2.BorderStyle = BorderStyle.FixedSingle;
            this.textBox2.Location = new Point(6, 22);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(552, 94);
            this.textBox2.TabIndex = 1;
            this.textBox2.Text = "4>>6\r\n7>>8";
            // 
            // hwclone
            // 
            this.hwclone.EditableColor = Color.LightCyan;
            this.hwclone.LeftAlight = true;
            this.hwclone.Location = new Point(10, 321);
            this.hwclone.Name = "hwclone";
            this.hwclone.ReadOnly = false;
            this.hwclone.Size = new Size(564, 20);
            this.hwclone.TabIndex = 103;
            this.hwclone.Text = "Hardward copy (Light will flick, and the fading time will be changed!)";
            this.hwclone.TickColor = SystemColors.ControlText;
            this.hwclone.UseVisualStyleBackColor = true;
            // 
            // AGGearSceneCloner
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(584, 400);
            this.ControlBox = false;
            this.Controls.Add(this.gb2_2);
            this.Controls.Add(this.gb2_1);
            this.Controls.Add(this.hwclone);
            this.Controls.Add(this.lbPSDDSC);
            this.Controls.Add(this.btnCLOS);
            this.Controls.Add(this.btnCPY);
            this.Font = new Font("Microsoft JhengHei UI", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AGGearSceneCloner";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Advance DALI Scene Copier";
            this.gb2_1.ResumeLayout(false);
            this.gb2_1.PerformLayout();
            this.gb2_2.ResumeLayout(false);
            this.gb2_2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
