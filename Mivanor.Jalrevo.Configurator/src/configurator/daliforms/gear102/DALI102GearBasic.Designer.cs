using mivanor.jalrevo.configurator.daliforms.gear102.subform;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.Drawing;
using Size = System.Drawing.Size;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.gear102
{
    public class DALI102GearBasic : UserControl, LanguagChangable
    {
        public delegate void SimpleHandler();
        public delegate void Simple102DeviceHandler(DALI102Gear dev);



        private mivanor.jalrevo.dali.MivanorGateway gateway = null;
        private mivanor.jalrevo.dali.DALIChannelControl tpChnl = null;

        private bool stopHandleEvents = false;

        private CheckBox[] Groups;
        private TextBox[] Scenes;
        private GroupBox[] groupBoxs;
        private GroupBox[] groupBoxsDT8;
        private GroupBoxReorder gboxReoder;

        public void changeWorkingObject(mivanor.jalrevo.dali.MivanorGateway daligateway, DALI102Gear acdev)
        {
            this.gateway = daligateway;
            this.actDevice = acdev;
            this.tpChnl = daligateway.Channels[(int)this.actDevice.ChannelID];
            updateDALIText();
        }

        public string[] addAndSort(bool t1, bool t2)
        {
            List<string> Lvs = new List<string>();
            Lvs.AddRange(FadingTimeCalculator.FadingTimeLv);
            if (t1)
            {
                double lv, tmps;
                bool bfd;
                for (int i = 0; i < FadingTimeCalculator.FastFadeTimeLv.Length; i++)
                {
                    Double.TryParse(FadingTimeCalculator.FastFadeTimeLv[i], out lv);
                    bfd = false;
                    for (int j = 0; j < Lvs.Count; j++)
                    {
                        Double.TryParse(Lvs[j], out tmps);
                        if (lv == tmps)
                        {
                            bfd = true;
                            break;
                        }
                    }
                    if (!bfd) Lvs.Add(FadingTimeCalculator.FastFadeTimeLv[i]);
                }
            }
            if (t2)
            {
                double lv1, lv2, lv3, lv4;
                bool fd1, fd2, fd3, fd4;
                double tmps;
                for (int i = 1; i < 17; i++)
                {
                    lv1 = 0.1 * i;
                    lv2 = i;
                    lv3 = 10 * i;
                    lv4 = 60 * i;

                    fd1 = fd2 = fd3 = fd4 = false;
                    for (int j = 0; j < Lvs.Count; j++)
                    {
                        Double.TryParse(Lvs[j], out tmps);
                        if (lv1 == tmps) fd1 = true;
                        if (lv2 == tmps) fd2 = true;
                        if (lv3 == tmps) fd3 = true;
                        if (lv4 == tmps) fd4 = true;
                    }
                    if (!fd1) Lvs.Add(lv1.ToString());
                    if (!fd2) Lvs.Add(lv2.ToString());
                    if (!fd3) Lvs.Add(lv3.ToString());
                    if (!fd4) Lvs.Add(lv4.ToString());
                }
            }
            //Sort lv
            for (int i = 0; i < Lvs.Count; i++)
                for (int j = (i + 1); j < Lvs.Count; j++)
                {
                    double svi, svj;
                    Double.TryParse(Lvs[i], out svi);
                    Double.TryParse(Lvs[j], out svj);
                    if (svi > svj)
                    {
                        string tmp = Lvs[i];
                        Lvs[i] = Lvs[j];
                        Lvs[j] = tmp;
                    }
                }

            return Lvs.ToArray();
        }

        public string[] FadeRate = new string[]
        {
            "0 (N/A)",
            "1 (357 steps/s)",
            "2 (253 steps/s)",
            "3 (178 steps/s)",
            "4 (126 steps/s)",
            "5 (89 steps/s)",
            "6 (63 steps/s)",
            "7 (44 steps/s)",
            "8 (31 steps/s)",
            "9 (22 steps/s)",
            "10 (15.8 steps/s)",
            "11 (11.18 steps/s)",
            "12 (7.90 steps/s)",
            "13 (5.59 steps/s)",
            "14 (3.95 steps/s)",
            "15 (2.79 steps/s)"
        };

        private DALI102Gear actDevice = new DALI102Gear(null); //Empty, Opps!!
        public DALI102GearBasic()
        {
            InitializeComponent();
            changeLanguageTextAtPost();
            this.dalitypes.Columns[0].Text = suplTexts["msgK04"];
            this.dalitypes.Columns[1].Text = suplTexts["msgK05"];
            this.DoubleBuffered = true; //Set Double buffered to true
            this.groupBoxs = new GroupBox[]{
                this.gbp2_1, this.gbp2_2, this.gbp2_3, this.gbp2_4, this.gbp2_5,
                this.gbp2_7, this.gbp2_8, this.gbp2_9, this.gbp2_10
                };
            this.groupBoxsDT8 = new GroupBox[]{this.gbp2_1, this.gbp2_2, this.gbpCl1, this.gbp2_3, this.gbp2_4, this.gbp2_5,
                this.gbp2_7, this.gbp2_8, this.gbp2_9, this.gbp2_10
                };

            this.Groups = new CheckBox[]{
                this.dlGP0, this.dlGP1, this.dlGP2, this.dlGP3, this.dlGP4, this.dlGP5, this.dlGP6, this.dlGP7,
                this.dlGP8, this.dlGP9, this.dlGP10, this.dlGP11, this.dlGP12, this.dlGP13, this.dlGP14, this.dlGP15
                };
            this.Scenes = new TextBox[]{
                this.dlSC0, this.dlSC1, this.dlSC2, this.dlSC3, this.dlSC4, this.dlSC5, this.dlSC6, this.dlSC7,
                this.dlSC8, this.dlSC9, this.dlSC10, this.dlSC11, this.dlSC12, this.dlSC13, this.dlSC14, this.dlSC15
                };
            this.gboxReoder = new GroupBoxReorder(new GroupBox[0], this.panel1, this.components, this.dlChannel, 2);
            gboxReoder.OnGroupBoxResize = this.OnGroupBoxResize;

            //Groups Checkbox
            for (int i = 0; i < this.Groups.Length; i++)
            {
                this.Groups[i].Tag = i;
                this.Groups[i].CheckedChanged += this.dlGP0_CheckedChanged;
            }

            //Scene TextBox
            for (int i = 0; i < this.Scenes.Length; i++)
            {
                this.Scenes[i].Tag = i;
                this.Scenes[i].Enter += this.slSC0_Enter;
                this.Scenes[i].TextChanged += this.dlSC0_TextChanged;
                this.Scenes[i].MouseDoubleClick += this.dlSC0_MouseDoubleClick;
            }
        }

        Dictionary<string, string> suplTexts = new Dictionary<string, string>()
        {
            { "msgK01", "Are you sure to upload this luminaires' attributes? Select Yes to continue." },
            { "msgK02", "Upload attributes" },
            { "msgK04", "Type" },
            { "msgK05", "Version" },
            { "msgK08", "Luminaire #%1%, Load Banks: #%2%/%3%" }
        };

        private void OnGroupBoxResize()
        {
            this.ignoreColoscenes2.Visible = false;
        }



        private void slSC0_Leave(object sender, EventArgs e)
        {
            TextBox p = (TextBox)sender;
        }

        private void slSC0_Enter(object sender, EventArgs e)
        {
            if (this.actDevice == null) return;
            //Only Cyan DT8 device, can handle an switch into the color recall mode.
            if (!this.actDevice.hasDeviceType(DALI102Gear.DEVICE_TYPE_DT8)) return;
            foreach (TextBox tb in this.Scenes) if (tb != sender) tb.BackColor = System.Drawing.Color.LightCyan;
            this.ignoreColoscenes.Visible = true;

            TextBox txt = (TextBox)sender;
            txt.BackColor = System.Drawing.Color.Cyan;
            int sceneIndex = 0;
            Int32.TryParse(txt.Tag.ToString(), out sceneIndex);

            this.ignoreColoscenes.changeWorkingObject(this.gateway, new DALI102Gear[] { this.actDevice }, 10 + sceneIndex, false);
        }

        private void dlGP0_CheckedChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) return;
            if (this.actDevice == null) return;
            int idx = 0;
            Int32.TryParse(((CheckBox)sender).Tag.ToString(), out idx);
            this.actDevice.Groups[idx] = ((CheckBox)sender).Checked;
            //Download and update to the device.
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null, 11000 + idx);
        }

        private void dlSC0_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) return;
            if (this.actDevice == null) return;
            int idx = 0;
            Int32.TryParse(((TextBox)sender).Tag.ToString(), out idx);
            string value = ((TextBox)sender).Text;
            this.actDevice.Scenes[idx] = (short)DALI102Gear.getDALIArcLevelByString(value);
            //Download and update to the device.
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null, 12100 + idx);
        }

        private void dlSC0_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.stopHandleEvents) return;
            if (this.actDevice == null) return;
            int idx = 0;
            Int32.TryParse(((TextBox)sender).Tag.ToString(), out idx);
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null, 12000 + idx);
        }

        public void showDALIArcLevelText(DALI102Gear gr)
        {
            string sunlight = DALI102Gear.getDimmingPercentageInText((int)gr.ArcLevel);
            if ((gr.ArcLevel >= 0) && (gr.ArcLevel < 255))
            {
                this.dlArcLevel.Text = gr.ArcLevel.ToString() + " / " + "254" + " - " + sunlight;
                this.dlArcLvTracker.Value = gr.ArcLevel;
            }
            else
            {
                this.dlArcLevel.Text = "--" + " / " + "254" + " - " + "Unknown";
                this.dlArcLvTracker.Value = 0;
            }
        }
        /// <summary>
        /// Check all elements listed 
        /// </summary>
        public void updateDALIText()
        {
            this.stopHandleEvents = true;
            try
            {
                if (this.actDevice == null)
                {
                    this.ignoreColoscenes.Visible = false;
                    this.label1.Enabled = false;
                    this.label50.Enabled = false;
                    this.gboxReoder.changeGroupBox(new GroupBox[0]);
                    return;
                }
                this.SuspendLayout();

                bool digitalcolor = this.actDevice.hasDeviceType(DALI102Gear.DEVICE_TYPE_DT8);
                this.ignoreColoscenes.Visible = digitalcolor;
                this.label1.Enabled = digitalcolor;
                this.label50.Enabled = digitalcolor;
                if (digitalcolor)
                {
                    this.gboxReoder.changeGroupBox(this.groupBoxsDT8);
                    //Show the scense color
                    this.slSC0_Enter(this.dlSC0, null);
                }
                else
                {
                    this.gboxReoder.changeGroupBox(this.groupBoxs);
                }

                DALI102Gear dev = this.actDevice;
                this.dlChannel.Text = ((char)((int)'A' + (int)dev.ChannelID)).ToString() + "." + dev.ShortAddress.Address.ToString();
                this.dlVersions.Text = dev.Version;
                this.dlDisName.Text = dev.DisplayName;
                this.showDALIArcLevelText(dev);

                //Checkbox Status
                this.dlSTFading.Checked = dev.Status.ArcFading;
                this.dlSTLimit.Checked = dev.Status.LimitError;
                this.dlSTNoAddr.Checked = dev.Status.MissingShortAddr;
                this.dlSTRepower.Checked = dev.Status.PowerCycleSeen;
                this.dlSTON.Checked = dev.Status.ArcPowerOn;
                this.dlSTReset.Checked = dev.Status.ResetState;
                this.dlSTGearError.Checked = dev.Status.GearFailure;
                this.dlSTLamp.Checked = dev.Status.LampFailure;
                this.dlSTDuplicated.Checked = dev.Status.ReplyCorrupted;
                this.dlSTNoDevice.Checked = dev.Status.NoReply;
                this.dlsSup105.Checked = dev.FM105Version > 0;

                //Levels MXLV, MILV, ONAL, SFLV, PMINLV
                this.dlMaxLv.Text = DALITypeTexts.getArcDisplayText(dev.MaxLevel);
                this.dlMinLv.Text = DALITypeTexts.getArcDisplayText(dev.MinLevel);
                this.dlPhyMin.Text = DALITypeTexts.getArcDisplayText(dev.PhysicalMinLevel);
                this.dlOnLv.Text = DALITypeTexts.getPowerOnDisplayText(dev.PowerOnLevel);
                this.dlErrorLv.Text = DALITypeTexts.getPowerOnDisplayText(dev.SystemFailureLevel);

                //Device Operation Mode
                this.dlOpMode.Text = dev.OperationMode.ToString();

                //Groups and Scens
                for (int i = 0; i < 16; i++)
                {
                    this.Groups[i].Checked = dev.Groups[i];
                    this.Scenes[i].Text = DALITypeTexts.getArcDisplayText(dev.Scenes[i]);
                }

                //Device Type & Version
                this.dalitypes.Items.Clear();
                this.dlightsrc.Items.Clear();
                for (int i = 0; i < this.actDevice.DeviceTypes.Length; i++)
                {
                    string tp = this.actDevice.DeviceTypes[i].ToString() + " - " + DALITypeTexts.getGearTypeName(this.actDevice.DeviceTypes[i]);
                    var t = this.dalitypes.Items.Add(tp);
                    if (i < this.actDevice.DeviceTypeVersions.Length) t.SubItems.Add(this.actDevice.DeviceTypeVersions[i]);
                    else t.SubItems.Add("");
                }
                for (int i = 0; i < this.actDevice.LightSourcces.Length; i++)
                {
                    string tp = this.actDevice.LightSourcces[i].ToString() + " - " + DALITypeTexts.getLightSourceName(this.actDevice.LightSourcces[i]);
                    this.dlightsrc.Items.Add(tp);
                }

                this.ignoreDaliFadingEditor.changeWorkingObject(this.gateway, new DALI102Gear[] { this.actDevice });
                this.ignoreDaliFullColorPicker.changeWorkingObject(this.gateway, new DALI102Gear[] { this.actDevice });
                this.ResumeLayout();
            }
            finally
            {
                this.stopHandleEvents = false;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(this.loadData, this.updateDALIText, this.actDevice);
        }

        public void loadData(ProcessingMessage pm)
        {
            if (this.gateway == null) return;
            this.gateway.DALIQuicks.CancelReading = false;
            this.gateway.DALIQuicks.loadDALI102AllAttributes(this.tpChnl, (DALI102Gear)pm.Parameter1, ref pm.Cancel.Value);
            this.Invoke(new Action(() =>
            {
                NotifierManager.notifyAttributeChanges(this, this.actDevice, NotifierManager.EVENT_P1_DALI_GEAR_CHANGED, NotifierManager.EVENT_P2_DALI_GEAR_ONE_STATUS_CHANGED, this.actDevice.ShortAddress.Address);
            }));
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK01"], suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            DaemonBackAccessManager.startProcessWaitForm(this.uploadAllData, this.updateDALIText, this.actDevice);
        }
        public void uploadAllData(ProcessingMessage pm)
        {
            if (this.gateway == null) return;
            this.BackendUpdateRoutine(this.actDevice, 1);
            //10001-10004
            for (int i = 10001; i <= 10004; i++)
            {
                if (pm.isCancel()) return;
                this.BackendUpdateRoutine(this.actDevice, i);
            }
            //11000-11015
            for (int i = 11000; i <= 11015; i++)
            {
                if (pm.isCancel()) return;
                this.BackendUpdateRoutine(this.actDevice, i);
            }
            //12100-12115
            for (int i = 12100; i <= 12115; i++)
            {
                if (pm.isCancel()) return;
                this.BackendUpdateRoutine(this.actDevice, i);
            }
            //60010-60013
            for (int i = 60010; i <= 60013; i++)
            {
                if (pm.isCancel()) return;
                this.BackendUpdateRoutine(this.actDevice, i);
            }
            if (pm.isCancel()) return;
            this.BackendUpdateRoutine(this.actDevice, 60001);
        }


        private void dlDisName_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) return;
            this.actDevice.DisplayName = ((Control)sender).Text;
            NotifierManager.notifyAttributeChanges(this, this.actDevice, NotifierManager.EVENT_P1_DALI_GEAR_CHANGED, NotifierManager.EVENT_P2_DALI_GEAR_NAME_CHANGED, 0);
        }

        private void dlArcLvTracker_Scroll(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) return;
            if (this.actDevice == null) return;
            this.actDevice.ArcLevel = (short)((TrackBar)sender).Value;//Sending arc level to devices.
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null, 1);
            this.showDALIArcLevelText(this.actDevice);
        }

        private void button15_Click(object sender, EventArgs e)
        {
            //Stop
            if (this.actDevice == null) return;
            this.actDevice.ArcLevel = 255;
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null, 2);
        }

        private void dlOnLv_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) return;
            if (this.actDevice == null) return;
            string txt = ((Control)sender).Text;
            this.actDevice.PowerOnLevel = (short)DALI102Gear.getDALIArcLevelByString(txt);
            //Download and update to the device.
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null, 10001);
        }

        private void dlMinLv_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) return;
            if (this.actDevice == null) return;
            string txt = ((Control)sender).Text;
            this.actDevice.MinLevel = (short)DALI102Gear.getDALIArcLevelByString(txt);
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null, 10004);
        }

        private void dlMaxLv_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) return;
            if (this.actDevice == null) return;
            string txt = ((Control)sender).Text;
            this.actDevice.MaxLevel = (short)DALI102Gear.getDALIArcLevelByString(txt);
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null, 10003);
        }

        private void dlErrorLv_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) return;
            if (this.actDevice == null) return;
            string txt = ((Control)sender).Text;
            this.actDevice.SystemFailureLevel = (short)DALI102Gear.getDALIArcLevelByString(txt);
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null, 10002);
        }

        private void Button8_Click(object sender, EventArgs e)
        {
            if (this.actDevice == null) return;
            this.actDevice.ArcLevel = 0;
            this.dlArcLvTracker.Value = this.actDevice.ArcLevel;
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null, 1);
            this.showDALIArcLevelText(this.actDevice);
        }

        private void Button9_Click(object sender, EventArgs e)
        {
            if (this.actDevice == null) return;
            this.actDevice.ArcLevel = 254;
            this.dlArcLvTracker.Value = this.actDevice.ArcLevel;
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null, 1);
            this.showDALIArcLevelText(this.actDevice);
        }

        private void Button10_Click(object sender, EventArgs e)
        {
            if (this.actDevice == null) return;
            if (this.actDevice.ArcLevel == 0)
            {
                this.actDevice.ArcLevel = 254;
            }
            else
            {
                this.actDevice.ArcLevel = 0;
            }
            this.dlArcLvTracker.Value = this.actDevice.ArcLevel;
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null, 1);
            this.showDALIArcLevelText(this.actDevice);
        }

        private void button11_Click(object sender, EventArgs e)
        {
            AGGearBasicCloneSelector.showDialog(this.gateway, this.actDevice);
        }

        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) return;
            if (!short.TryParse(((Control)sender).Text, out short mode)) return;
            this.actDevice.OperationMode = mode;
            DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null, 60001);
        }

        private void button14_Click(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(this.loadAllData, this.updateDALIText, this.actDevice);
        }

        private void label1_Click(object sender, EventArgs e)
        {
            if (this.actDevice == null) return;
            if (!this.actDevice.hasDeviceType(DALI102Gear.DEVICE_TYPE_DT8)) return;
            Control ctr = this.lbPOAL;
            this.ignoreColoscenes2.Left = this.gbp2_8.Left + ctr.Left;
            this.ignoreColoscenes2.Top = this.gbp2_8.Top + this.dlOnLv.Top + this.dlOnLv.Height + this.dlOnLv.Margin.Bottom;
            this.ignoreColoscenes2.Visible = true;
            this.ignoreColoscenes2.changeWorkingObject(this.gateway, new DALI102Gear[] { this.actDevice }, 1, true);
            this.ignoreColoscenes2.BringToFront();
        }

        private void label50_Click(object sender, EventArgs e)
        {
            if (this.actDevice == null) return;
            if (!this.actDevice.hasDeviceType(DALI102Gear.DEVICE_TYPE_DT8)) return;
            this.ignoreColoscenes2.Left = this.gbp2_8.Left + this.label50.Left + this.label50.Width - this.ignoreColoscenes2.Width;
            this.ignoreColoscenes2.Top = this.gbp2_8.Top + this.dlErrorLv.Top + this.dlErrorLv.Height + this.dlErrorLv.Margin.Bottom;
            this.ignoreColoscenes2.Visible = true;
            this.ignoreColoscenes2.changeWorkingObject(this.gateway, new DALI102Gear[] { this.actDevice }, 2, true);
            this.ignoreColoscenes2.BringToFront();
        }

        public void loadAllData(ProcessingMessage pm)
        {
            if (this.gateway == null) return;
            this.gateway.DALIQuicks.CancelReading = false;
            this.gateway.DALIQuicks.loadDALI102MostData(this.tpChnl, (DALI102Gear)pm.Parameter1, ref pm.Cancel.Value);
            DALIQuickAccess.loadAllDALI102Banks(this.tpChnl, (DALI102Gear)pm.Parameter1, CommonAttributes.DALI_102LoadAllBanks, pm, ref pm.Cancel.Value, this.suplTexts["msgK08"]);
            this.Invoke(new Action(() =>
            {
                NotifierManager.notifyAttributeChanges(this, this.actDevice, NotifierManager.EVENT_P1_DALI_GEAR_CHANGED, NotifierManager.EVENT_P2_DALI_GEAR_MULTIDATA_CHANGED, this.actDevice.ShortAddress.Address);
            }));
        }

        private void LightUpload_Click(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(this.uploadDimLv, null, this.actDevice);
        }

        public void uploadDimLv(ProcessingMessage pm)
        {
            if (this.gateway == null) return;
            this.tpChnl.CtrlGear.dimDirectly(this.actDevice.ShortAddress, this.actDevice.ArcLevel);
        }

        private void uploadGroupsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 16; i++)
            {
                DaemonBackAccessManager.addQueueControlNoRepeat(this.BackendUpdateRoutine, 0, null, 11000 + i);
            }
        }

        public void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            DALI102Gear acdev = this.actDevice;
            if (acdev == null) return;
            if (this.gateway == null) return;
            if (acdev.ChannelID >= this.gateway.Channels.Length) return;
            DALIChannelControl ac = this.tpChnl;
            if (ac == null) return;

            DALIAddress sd = acdev.ShortAddress;
            if (p2 == 1)
            {
                ac.CtrlGear.dimDirectly(sd, this.actDevice.ArcLevel);
                return;
            }
            else if (p2 == 2)
            {
                ac.CtrlGear.dimDirectly(sd, 255);
                this.actDevice.ArcLevel = (short)ac.CtrlGear.getDeviceArcLevel(sd);
                this.Invoke(new Simple102DeviceHandler(showDALIArcLevelText), this.actDevice);
                return;
            }
            else if (p2 == 10001)
            {
                //Auto memory recored the last values.
                if (this.actDevice.hasDeviceType(DALI102Gear.DEVICE_TYPE_DT8)) { this.actDevice.DT8Color.PowerOnLevel.setTempOutput(ac, sd); }
                ac.CtrlGear.setPowerOnLevel(sd, this.actDevice.PowerOnLevel);
                return;
            }
            else if (p2 == 10002)
            {
                //Auto memory recored the last values.
                if (this.actDevice.hasDeviceType(DALI102Gear.DEVICE_TYPE_DT8)) { this.actDevice.DT8Color.SystemFailureLevel.setTempOutput(ac, sd); }
                ac.CtrlGear.setSystemFailureLevel(sd, this.actDevice.SystemFailureLevel);
                return;
            }
            else if (p2 == 10003) //Maximal
            {
                ac.CtrlGear.setMaxLevel(sd, this.actDevice.MaxLevel);
                return;
            }
            else if (p2 == 10004) //Minimial
            {
                ac.CtrlGear.setMinLevel(sd, this.actDevice.MinLevel);
                return;
            }
            else if ((p2 >= 11000) && (p2 <= 11000 + 15)) //Group 0 -> Group 15
            {
                if (this.actDevice.Groups[p2 - 11000] == true)
                {
                    ac.CtrlGear.joinDeviceGroup(sd, p2 - 11000);
                    return;
                }
                else
                {
                    ac.CtrlGear.leaveDeviceGroup(sd, p2 - 11000);
                    return;
                }
            }
            else if ((p2 >= 12000) && (p2 <= 12000 + 15)) //0~15 Recall Scene
            {
                ac.CtrlGear.recallScene(sd, p2 - 12000);
            }
            else if ((p2 >= 12100) && (p2 <= 12100 + 15)) //Scene 0 -> Scene 15
            {
                //Auto memory recored the last values.
                if (this.actDevice.hasDeviceType(DALI102Gear.DEVICE_TYPE_DT8)) { this.actDevice.DT8Color.Scenes[p2 - 12100].setTempOutput(ac, sd); }
                ac.CtrlGear.setDeviceSceneLevel(sd, p2 - 12100, this.actDevice.Scenes[p2 - 12100]);
                return;
            }
            else if (p2 == 60001)
            {
                ac.CtrlGear.setOperationMode(sd, this.actDevice.OperationMode);
                return;
            }
            else if (p2 == 60010)
            {
                ac.CtrlGear.setFadeRate(sd, this.actDevice.FadeRate);
                return;
            }
            else if (p2 == 60011)
            {
                ac.CtrlGear.setFadeTime(sd, this.actDevice.FadeTime);
                return;
            }
            else if (p2 == 60012)
            {
                return;
            }
            else if (p2 == 60013)
            {
                ac.CtrlGear.setExtFadeTime(sd, (this.actDevice.ExtFadeTimeBase & 0x000f) | (this.actDevice.ExtFadeTimeMultiplier << 4));
                return;
            }
        }

        private void downloadStatus_Click(object sender, EventArgs e)
        {
            if (this.gateway == null) return;
            this.actDevice.Status = this.tpChnl.CtrlGear.getDeviceStatus(this.actDevice.ShortAddress);
            this.updateDALIText();
            this.Invoke(new Action(() =>
            {
                NotifierManager.notifyAttributeChanges(this, this.actDevice, NotifierManager.EVENT_P1_DALI_GEAR_CHANGED, NotifierManager.EVENT_P2_DALI_GEAR_ONE_STATUS_CHANGED, this.actDevice.ShortAddress.Address);
            }));
        }

        private void txtBox_Leave(object sender, EventArgs e)
        {
            if (this.stopHandleEvents) return;
            if (this.actDevice == null) return;
            this.stopHandleEvents = true;
            DALI102Gear gear = this.actDevice;
            if (this.dlMaxLv == sender) this.dlMaxLv.Text = DALITypeTexts.getArcDisplayText(gear.MaxLevel);
            if (this.dlMinLv == sender) this.dlMinLv.Text = DALITypeTexts.getArcDisplayText(gear.MinLevel);
            if (this.dlPhyMin == sender) this.dlPhyMin.Text = DALITypeTexts.getArcDisplayText(gear.PhysicalMinLevel);
            if (this.dlOnLv == sender) this.dlOnLv.Text = DALITypeTexts.getPowerOnDisplayText(gear.PowerOnLevel);
            if (this.dlErrorLv == sender) this.dlErrorLv.Text = DALITypeTexts.getPowerOnDisplayText(gear.SystemFailureLevel);
            if (this.dlOpMode == sender) this.dlOpMode.Text = gear.OperationMode.ToString();

            for (int i = 0; i < 16; i++) if (this.Scenes[i] == sender) this.Scenes[i].Text = DALITypeTexts.getArcDisplayText(gear.Scenes[i]);
            this.stopHandleEvents = false;
        }

        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                this.txtBox_Leave(sender, e);
            }
        }

        private void LightDownload_Click(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(this.downloadDimLv, null, this.actDevice);
        }
        private void downloadDimLv(ProcessingMessage pm)
        {
            if (this.gateway == null) return;
            this.actDevice.ArcLevel = (short)this.tpChnl.CtrlGear.getDeviceArcLevel(this.actDevice.ShortAddress);
            this.Invoke(new Simple102DeviceHandler(showDALIArcLevelText), this.actDevice);
        }

        private void label6_Click(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(this.downloadCtrlLevels, this.updateDALIText, this.actDevice);
        }
        private void downloadCtrlLevels(ProcessingMessage pm)
        {
            if (this.gateway == null) return;
            this.gateway.DALIQuicks.CancelReading = false;
            this.gateway.DALIQuicks.loadDALI102CtrlLevels(this.tpChnl, (DALI102Gear)pm.Parameter1, ref pm.Cancel.Value);
        }

        private void label5_Click(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(this.uploadCtrlLevels, null, this.actDevice);
        }
        private void uploadCtrlLevels(ProcessingMessage pm)
        {
            if (this.gateway == null) return;
            for (int p2 = 10001; p2 <= 10004; p2++)
            {
                //10001-10004
                if (pm.isCancel()) return;
                this.BackendUpdateRoutine(this.actDevice, p2);
            }
        }

        private void em() { NotifierManager.notifyAttributeChanges(this, this.actDevice, NotifierManager.EVENT_P1_DALI_GEAR_CHANGED, NotifierManager.EVENT_P2_DALI_GEAR_MULTIDATA_CHANGED, this.actDevice.ShortAddress.Address); }
        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI102Basics");
            ToolDisplayLanguage.roundDisplayTextOfSets(this.suplTexts, "DALI102Basics");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.btnSTOP = new System.Windows.Forms.Button();
            this.dlDisName = new System.Windows.Forms.TextBox();
            this.lbNAM = new System.Windows.Forms.Label();
            this.dlArcLevel = new System.Windows.Forms.Label();
            this.btnUPL2 = new System.Windows.Forms.Button();
            this.btnDWN = new System.Windows.Forms.Button();
            this.gbp2_10 = new System.Windows.Forms.GroupBox();
            this.ignoreColoscenes = new mivanor.jalrevo.configurator.daliforms.gear102.subform.DALIColorPicker();
            this.dlSC15 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.dlSC14 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.dlSC13 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.dlSC12 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.dlSC11 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.dlSC10 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.dlSC9 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.dlSC8 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.dlSC7 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.dlSC6 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.dlSC5 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.dlSC4 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.dlSC3 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.dlSC2 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.dlSC1 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dlSC0 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.gbp2_9 = new System.Windows.Forms.GroupBox();
            this.uploadGroups = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uploadGroupsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dlGP15 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP14 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP13 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP12 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP11 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP10 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP9 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP8 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP7 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP6 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP5 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP4 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP3 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlGP0 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlVersions = new System.Windows.Forms.TextBox();
            this.lbVER = new System.Windows.Forms.Label();
            this.dlChannel = new System.Windows.Forms.TextBox();
            this.gbp2_5 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dlsSup105 = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTNoDevice = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTLamp = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTDuplicated = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTFading = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTON = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTReset = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTNoAddr = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTLimit = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTRepower = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTGearError = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlErrorLv = new System.Windows.Forms.TextBox();
            this.dlOnLv = new System.Windows.Forms.TextBox();
            this.dlPhyMin = new System.Windows.Forms.TextBox();
            this.dlMaxLv = new System.Windows.Forms.TextBox();
            this.dlMinLv = new System.Windows.Forms.TextBox();
            this.lbSFLV = new System.Windows.Forms.Label();
            this.lbPOAL = new System.Windows.Forms.Label();
            this.lbPMINLV = new System.Windows.Forms.Label();
            this.lbMXLV = new System.Windows.Forms.Label();
            this.lbMILV = new System.Windows.Forms.Label();
            this.dlArcLvTracker = new System.Windows.Forms.TrackBar();
            this.lbCNAD = new System.Windows.Forms.Label();
            this.gbp2_8 = new System.Windows.Forms.GroupBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbp2_7 = new System.Windows.Forms.GroupBox();
            this.ignoreDaliFadingEditor = new mivanor.jalrevo.configurator.daliforms.gear102.subform.DALIFadingEditor();
            this.gbp2_3 = new System.Windows.Forms.GroupBox();
            this.dalitypes = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnONOFF = new System.Windows.Forms.Button();
            this.btnON = new System.Windows.Forms.Button();
            this.btnOFF = new System.Windows.Forms.Button();
            this.gbp2_4 = new System.Windows.Forms.GroupBox();
            this.dlightsrc = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btnCLN = new System.Windows.Forms.Button();
            this.lbMDL = new System.Windows.Forms.Label();
            this.dlOpMode = new System.Windows.Forms.TextBox();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbpCl1 = new System.Windows.Forms.GroupBox();
            this.ignoreDaliFullColorPicker = new mivanor.jalrevo.configurator.daliforms.gear102.subform.DALIFullColorPicker();
            this.ignoreColoscenes2 = new mivanor.jalrevo.configurator.daliforms.gear102.subform.DALIColorPicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDWMM = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.gbp2_10.SuspendLayout();
            this.gbp2_9.SuspendLayout();
            this.uploadGroups.SuspendLayout();
            this.gbp2_5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlArcLvTracker)).BeginInit();
            this.gbp2_8.SuspendLayout();
            this.gbp2_7.SuspendLayout();
            this.gbp2_3.SuspendLayout();
            this.gbp2_2.SuspendLayout();
            this.gbp2_4.SuspendLayout();
            this.gbp2_1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbpCl1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSTOP
            // 
            this.btnSTOP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSTOP.Location = new System.Drawing.Point(183, 74);
            this.btnSTOP.Name = "btnSTOP";
            this.btnSTOP.Size = new System.Drawing.Size(70, 32);
            this.btnSTOP.TabIndex = 205;
            this.btnSTOP.Text = "Stop";
            this.btnSTOP.UseVisualStyleBackColor = true;
            this.btnSTOP.Click += new System.EventHandler(this.button15_Click);
            // 
            // dlDisName
            // 
            this.dlDisName.BackColor = System.Drawing.Color.LightCyan;
            this.dlDisName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlDisName.Location = new System.Drawing.Point(120, 56);
            this.dlDisName.Name = "dlDisName";
            this.dlDisName.Size = new System.Drawing.Size(358, 23);
            this.dlDisName.TabIndex = 104;
            this.dlDisName.TextChanged += new System.EventHandler(this.dlDisName_TextChanged);
            // 
            // lbNAM
            // 
            this.lbNAM.Location = new System.Drawing.Point(10, 58);
            this.lbNAM.Name = "lbNAM";
            this.lbNAM.Size = new System.Drawing.Size(104, 16);
            this.lbNAM.TabIndex = 66;
            this.lbNAM.Text = "Name:";
            this.lbNAM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlArcLevel
            // 
            this.dlArcLevel.Location = new System.Drawing.Point(259, 74);
            this.dlArcLevel.Name = "dlArcLevel";
            this.dlArcLevel.Size = new System.Drawing.Size(123, 32);
            this.dlArcLevel.TabIndex = 65;
            this.dlArcLevel.Text = "--";
            this.dlArcLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnUPL2
            // 
            this.btnUPL2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPL2.Location = new System.Drawing.Point(282, 6);
            this.btnUPL2.Name = "btnUPL2";
            this.btnUPL2.Size = new System.Drawing.Size(110, 32);
            this.btnUPL2.TabIndex = 17;
            this.btnUPL2.Text = "Upload";
            this.btnUPL2.UseVisualStyleBackColor = true;
            this.btnUPL2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnDWN
            // 
            this.btnDWN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDWN.Location = new System.Drawing.Point(10, 6);
            this.btnDWN.Name = "btnDWN";
            this.btnDWN.Size = new System.Drawing.Size(110, 32);
            this.btnDWN.TabIndex = 16;
            this.btnDWN.Text = "Download";
            this.btnDWN.UseVisualStyleBackColor = true;
            this.btnDWN.Click += new System.EventHandler(this.button1_Click);
            // 
            // gbp2_10
            // 
            this.gbp2_10.Controls.Add(this.ignoreColoscenes);
            this.gbp2_10.Controls.Add(this.dlSC15);
            this.gbp2_10.Controls.Add(this.label24);
            this.gbp2_10.Controls.Add(this.dlSC14);
            this.gbp2_10.Controls.Add(this.label25);
            this.gbp2_10.Controls.Add(this.dlSC13);
            this.gbp2_10.Controls.Add(this.label26);
            this.gbp2_10.Controls.Add(this.dlSC12);
            this.gbp2_10.Controls.Add(this.label27);
            this.gbp2_10.Controls.Add(this.dlSC11);
            this.gbp2_10.Controls.Add(this.label20);
            this.gbp2_10.Controls.Add(this.dlSC10);
            this.gbp2_10.Controls.Add(this.label21);
            this.gbp2_10.Controls.Add(this.dlSC9);
            this.gbp2_10.Controls.Add(this.label22);
            this.gbp2_10.Controls.Add(this.dlSC8);
            this.gbp2_10.Controls.Add(this.label23);
            this.gbp2_10.Controls.Add(this.dlSC7);
            this.gbp2_10.Controls.Add(this.label16);
            this.gbp2_10.Controls.Add(this.dlSC6);
            this.gbp2_10.Controls.Add(this.label17);
            this.gbp2_10.Controls.Add(this.dlSC5);
            this.gbp2_10.Controls.Add(this.label18);
            this.gbp2_10.Controls.Add(this.dlSC4);
            this.gbp2_10.Controls.Add(this.label19);
            this.gbp2_10.Controls.Add(this.dlSC3);
            this.gbp2_10.Controls.Add(this.label15);
            this.gbp2_10.Controls.Add(this.dlSC2);
            this.gbp2_10.Controls.Add(this.label14);
            this.gbp2_10.Controls.Add(this.dlSC1);
            this.gbp2_10.Controls.Add(this.label13);
            this.gbp2_10.Controls.Add(this.dlSC0);
            this.gbp2_10.Controls.Add(this.label12);
            this.gbp2_10.Location = new System.Drawing.Point(10, 1144);
            this.gbp2_10.Name = "gbp2_10";
            this.gbp2_10.Size = new System.Drawing.Size(484, 284);
            this.gbp2_10.TabIndex = 900;
            this.gbp2_10.TabStop = false;
            this.gbp2_10.Text = "Scene Arc Levels:";
            this.gbp2_10.Visible = false;
            // 
            // ignoreColoscenes
            // 
            this.ignoreColoscenes.BackColor = System.Drawing.SystemColors.Window;
            this.ignoreColoscenes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ignoreColoscenes.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.ignoreColoscenes.Location = new System.Drawing.Point(37, 159);
            this.ignoreColoscenes.Name = "ignoreColoscenes";
            this.ignoreColoscenes.Size = new System.Drawing.Size(409, 118);
            this.ignoreColoscenes.TabIndex = 85;
            this.ignoreColoscenes.Visible = false;
            // 
            // dlSC15
            // 
            this.dlSC15.BackColor = System.Drawing.Color.LightCyan;
            this.dlSC15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlSC15.Location = new System.Drawing.Point(378, 130);
            this.dlSC15.Name = "dlSC15";
            this.dlSC15.Size = new System.Drawing.Size(68, 23);
            this.dlSC15.TabIndex = 31;
            this.dlSC15.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlSC15.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(348, 132);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(28, 20);
            this.label24.TabIndex = 30;
            this.label24.Text = "15:";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlSC14
            // 
            this.dlSC14.BackColor = System.Drawing.Color.LightCyan;
            this.dlSC14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlSC14.Location = new System.Drawing.Point(264, 130);
            this.dlSC14.Name = "dlSC14";
            this.dlSC14.Size = new System.Drawing.Size(68, 23);
            this.dlSC14.TabIndex = 29;
            this.dlSC14.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlSC14.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(233, 132);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(28, 20);
            this.label25.TabIndex = 28;
            this.label25.Text = "14:";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlSC13
            // 
            this.dlSC13.BackColor = System.Drawing.Color.LightCyan;
            this.dlSC13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlSC13.Location = new System.Drawing.Point(148, 130);
            this.dlSC13.Name = "dlSC13";
            this.dlSC13.Size = new System.Drawing.Size(68, 23);
            this.dlSC13.TabIndex = 27;
            this.dlSC13.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlSC13.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(118, 132);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(28, 20);
            this.label26.TabIndex = 26;
            this.label26.Text = "13:";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlSC12
            // 
            this.dlSC12.BackColor = System.Drawing.Color.LightCyan;
            this.dlSC12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlSC12.Location = new System.Drawing.Point(37, 130);
            this.dlSC12.Name = "dlSC12";
            this.dlSC12.Size = new System.Drawing.Size(68, 23);
            this.dlSC12.TabIndex = 25;
            this.dlSC12.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlSC12.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(7, 132);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(28, 20);
            this.label27.TabIndex = 24;
            this.label27.Text = "12:";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlSC11
            // 
            this.dlSC11.BackColor = System.Drawing.Color.LightCyan;
            this.dlSC11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlSC11.Location = new System.Drawing.Point(378, 96);
            this.dlSC11.Name = "dlSC11";
            this.dlSC11.Size = new System.Drawing.Size(68, 23);
            this.dlSC11.TabIndex = 23;
            this.dlSC11.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlSC11.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(348, 100);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(28, 20);
            this.label20.TabIndex = 22;
            this.label20.Text = "11:";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlSC10
            // 
            this.dlSC10.BackColor = System.Drawing.Color.LightCyan;
            this.dlSC10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlSC10.Location = new System.Drawing.Point(264, 96);
            this.dlSC10.Name = "dlSC10";
            this.dlSC10.Size = new System.Drawing.Size(68, 23);
            this.dlSC10.TabIndex = 21;
            this.dlSC10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlSC10.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(233, 100);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(28, 20);
            this.label21.TabIndex = 20;
            this.label21.Text = "10:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlSC9
            // 
            this.dlSC9.BackColor = System.Drawing.Color.LightCyan;
            this.dlSC9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlSC9.Location = new System.Drawing.Point(148, 96);
            this.dlSC9.Name = "dlSC9";
            this.dlSC9.Size = new System.Drawing.Size(68, 23);
            this.dlSC9.TabIndex = 19;
            this.dlSC9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlSC9.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(118, 100);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(28, 20);
            this.label22.TabIndex = 18;
            this.label22.Text = "9:";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlSC8
            // 
            this.dlSC8.BackColor = System.Drawing.Color.LightCyan;
            this.dlSC8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlSC8.Location = new System.Drawing.Point(37, 96);
            this.dlSC8.Name = "dlSC8";
            this.dlSC8.Size = new System.Drawing.Size(68, 23);
            this.dlSC8.TabIndex = 17;
            this.dlSC8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlSC8.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(7, 100);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(28, 20);
            this.label23.TabIndex = 16;
            this.label23.Text = "8:";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlSC7
            // 
            this.dlSC7.BackColor = System.Drawing.Color.LightCyan;
            this.dlSC7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlSC7.Location = new System.Drawing.Point(378, 62);
            this.dlSC7.Name = "dlSC7";
            this.dlSC7.Size = new System.Drawing.Size(68, 23);
            this.dlSC7.TabIndex = 15;
            this.dlSC7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlSC7.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(348, 66);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(28, 20);
            this.label16.TabIndex = 14;
            this.label16.Text = "7:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlSC6
            // 
            this.dlSC6.BackColor = System.Drawing.Color.LightCyan;
            this.dlSC6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlSC6.Location = new System.Drawing.Point(264, 62);
            this.dlSC6.Name = "dlSC6";
            this.dlSC6.Size = new System.Drawing.Size(68, 23);
            this.dlSC6.TabIndex = 13;
            this.dlSC6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlSC6.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(233, 66);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(28, 20);
            this.label17.TabIndex = 12;
            this.label17.Text = "6:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlSC5
            // 
            this.dlSC5.BackColor = System.Drawing.Color.LightCyan;
            this.dlSC5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlSC5.Location = new System.Drawing.Point(148, 62);
            this.dlSC5.Name = "dlSC5";
            this.dlSC5.Size = new System.Drawing.Size(68, 23);
            this.dlSC5.TabIndex = 11;
            this.dlSC5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlSC5.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(118, 66);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(28, 20);
            this.label18.TabIndex = 10;
            this.label18.Text = "5:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlSC4
            // 
            this.dlSC4.BackColor = System.Drawing.Color.LightCyan;
            this.dlSC4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlSC4.Location = new System.Drawing.Point(37, 62);
            this.dlSC4.Name = "dlSC4";
            this.dlSC4.Size = new System.Drawing.Size(68, 23);
            this.dlSC4.TabIndex = 9;
            this.dlSC4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlSC4.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(7, 66);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(28, 20);
            this.label19.TabIndex = 8;
            this.label19.Text = "4:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlSC3
            // 
            this.dlSC3.BackColor = System.Drawing.Color.LightCyan;
            this.dlSC3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlSC3.Location = new System.Drawing.Point(378, 30);
            this.dlSC3.Name = "dlSC3";
            this.dlSC3.Size = new System.Drawing.Size(68, 23);
            this.dlSC3.TabIndex = 7;
            this.dlSC3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlSC3.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(348, 34);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(28, 20);
            this.label15.TabIndex = 6;
            this.label15.Text = "3:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlSC2
            // 
            this.dlSC2.BackColor = System.Drawing.Color.LightCyan;
            this.dlSC2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlSC2.Location = new System.Drawing.Point(264, 30);
            this.dlSC2.Name = "dlSC2";
            this.dlSC2.Size = new System.Drawing.Size(68, 23);
            this.dlSC2.TabIndex = 5;
            this.dlSC2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlSC2.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(233, 34);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(28, 20);
            this.label14.TabIndex = 4;
            this.label14.Text = "2:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlSC1
            // 
            this.dlSC1.BackColor = System.Drawing.Color.LightCyan;
            this.dlSC1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlSC1.Location = new System.Drawing.Point(148, 30);
            this.dlSC1.Name = "dlSC1";
            this.dlSC1.Size = new System.Drawing.Size(68, 23);
            this.dlSC1.TabIndex = 3;
            this.dlSC1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlSC1.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(118, 34);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(28, 20);
            this.label13.TabIndex = 2;
            this.label13.Text = "1:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlSC0
            // 
            this.dlSC0.BackColor = System.Drawing.Color.LightCyan;
            this.dlSC0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlSC0.Location = new System.Drawing.Point(37, 30);
            this.dlSC0.Name = "dlSC0";
            this.dlSC0.Size = new System.Drawing.Size(68, 23);
            this.dlSC0.TabIndex = 1;
            this.dlSC0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlSC0.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(7, 34);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(28, 20);
            this.label12.TabIndex = 0;
            this.label12.Text = "0:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbp2_9
            // 
            this.gbp2_9.ContextMenuStrip = this.uploadGroups;
            this.gbp2_9.Controls.Add(this.dlGP15);
            this.gbp2_9.Controls.Add(this.dlGP14);
            this.gbp2_9.Controls.Add(this.dlGP13);
            this.gbp2_9.Controls.Add(this.dlGP12);
            this.gbp2_9.Controls.Add(this.dlGP11);
            this.gbp2_9.Controls.Add(this.dlGP10);
            this.gbp2_9.Controls.Add(this.dlGP9);
            this.gbp2_9.Controls.Add(this.dlGP8);
            this.gbp2_9.Controls.Add(this.dlGP7);
            this.gbp2_9.Controls.Add(this.dlGP6);
            this.gbp2_9.Controls.Add(this.dlGP5);
            this.gbp2_9.Controls.Add(this.dlGP4);
            this.gbp2_9.Controls.Add(this.dlGP3);
            this.gbp2_9.Controls.Add(this.dlGP2);
            this.gbp2_9.Controls.Add(this.dlGP1);
            this.gbp2_9.Controls.Add(this.dlGP0);
            this.gbp2_9.Location = new System.Drawing.Point(10, 1038);
            this.gbp2_9.Name = "gbp2_9";
            this.gbp2_9.Size = new System.Drawing.Size(484, 95);
            this.gbp2_9.TabIndex = 800;
            this.gbp2_9.TabStop = false;
            this.gbp2_9.Text = "Group Members";
            this.gbp2_9.Visible = false;
            // 
            // uploadGroups
            // 
            this.uploadGroups.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uploadGroupsToolStripMenuItem});
            this.uploadGroups.Name = "uploadGroups";
            this.uploadGroups.Size = new System.Drawing.Size(154, 26);
            // 
            // uploadGroupsToolStripMenuItem
            // 
            this.uploadGroupsToolStripMenuItem.Name = "uploadGroupsToolStripMenuItem";
            this.uploadGroupsToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.uploadGroupsToolStripMenuItem.Text = "Upload Groups";
            this.uploadGroupsToolStripMenuItem.Click += new System.EventHandler(this.uploadGroupsToolStripMenuItem_Click);
            // 
            // dlGP15
            // 
            this.dlGP15.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP15.FocusedColor = System.Drawing.Color.Transparent;
            this.dlGP15.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlGP15.LeftAlight = true;
            this.dlGP15.Location = new System.Drawing.Point(406, 58);
            this.dlGP15.Name = "dlGP15";
            this.dlGP15.ReadOnly = false;
            this.dlGP15.Size = new System.Drawing.Size(49, 20);
            this.dlGP15.TabIndex = 15;
            this.dlGP15.Text = "15";
            this.dlGP15.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP15.UseVisualStyleBackColor = true;
            // 
            // dlGP14
            // 
            this.dlGP14.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP14.FocusedColor = System.Drawing.Color.Transparent;
            this.dlGP14.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlGP14.LeftAlight = true;
            this.dlGP14.Location = new System.Drawing.Point(349, 58);
            this.dlGP14.Name = "dlGP14";
            this.dlGP14.ReadOnly = false;
            this.dlGP14.Size = new System.Drawing.Size(49, 20);
            this.dlGP14.TabIndex = 14;
            this.dlGP14.Text = "14";
            this.dlGP14.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP14.UseVisualStyleBackColor = true;
            // 
            // dlGP13
            // 
            this.dlGP13.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP13.FocusedColor = System.Drawing.Color.Transparent;
            this.dlGP13.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlGP13.LeftAlight = true;
            this.dlGP13.Location = new System.Drawing.Point(293, 58);
            this.dlGP13.Name = "dlGP13";
            this.dlGP13.ReadOnly = false;
            this.dlGP13.Size = new System.Drawing.Size(49, 20);
            this.dlGP13.TabIndex = 13;
            this.dlGP13.Text = "13";
            this.dlGP13.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP13.UseVisualStyleBackColor = true;
            // 
            // dlGP12
            // 
            this.dlGP12.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP12.FocusedColor = System.Drawing.Color.Transparent;
            this.dlGP12.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlGP12.LeftAlight = true;
            this.dlGP12.Location = new System.Drawing.Point(234, 58);
            this.dlGP12.Name = "dlGP12";
            this.dlGP12.ReadOnly = false;
            this.dlGP12.Size = new System.Drawing.Size(49, 20);
            this.dlGP12.TabIndex = 12;
            this.dlGP12.Text = "12";
            this.dlGP12.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP12.UseVisualStyleBackColor = true;
            // 
            // dlGP11
            // 
            this.dlGP11.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP11.FocusedColor = System.Drawing.Color.Transparent;
            this.dlGP11.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlGP11.LeftAlight = true;
            this.dlGP11.Location = new System.Drawing.Point(177, 58);
            this.dlGP11.Name = "dlGP11";
            this.dlGP11.ReadOnly = false;
            this.dlGP11.Size = new System.Drawing.Size(49, 20);
            this.dlGP11.TabIndex = 11;
            this.dlGP11.Text = "11";
            this.dlGP11.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP11.UseVisualStyleBackColor = true;
            // 
            // dlGP10
            // 
            this.dlGP10.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP10.FocusedColor = System.Drawing.Color.Transparent;
            this.dlGP10.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlGP10.LeftAlight = true;
            this.dlGP10.Location = new System.Drawing.Point(120, 58);
            this.dlGP10.Name = "dlGP10";
            this.dlGP10.ReadOnly = false;
            this.dlGP10.Size = new System.Drawing.Size(49, 20);
            this.dlGP10.TabIndex = 10;
            this.dlGP10.Text = "10";
            this.dlGP10.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP10.UseVisualStyleBackColor = true;
            // 
            // dlGP9
            // 
            this.dlGP9.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP9.FocusedColor = System.Drawing.Color.Transparent;
            this.dlGP9.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlGP9.LeftAlight = true;
            this.dlGP9.Location = new System.Drawing.Point(63, 58);
            this.dlGP9.Name = "dlGP9";
            this.dlGP9.ReadOnly = false;
            this.dlGP9.Size = new System.Drawing.Size(49, 20);
            this.dlGP9.TabIndex = 9;
            this.dlGP9.Text = "9";
            this.dlGP9.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP9.UseVisualStyleBackColor = true;
            // 
            // dlGP8
            // 
            this.dlGP8.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP8.FocusedColor = System.Drawing.Color.Transparent;
            this.dlGP8.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlGP8.LeftAlight = true;
            this.dlGP8.Location = new System.Drawing.Point(6, 58);
            this.dlGP8.Name = "dlGP8";
            this.dlGP8.ReadOnly = false;
            this.dlGP8.Size = new System.Drawing.Size(49, 20);
            this.dlGP8.TabIndex = 8;
            this.dlGP8.Text = "8";
            this.dlGP8.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP8.UseVisualStyleBackColor = true;
            // 
            // dlGP7
            // 
            this.dlGP7.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP7.FocusedColor = System.Drawing.Color.Transparent;
            this.dlGP7.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlGP7.LeftAlight = true;
            this.dlGP7.Location = new System.Drawing.Point(406, 28);
            this.dlGP7.Name = "dlGP7";
            this.dlGP7.ReadOnly = false;
            this.dlGP7.Size = new System.Drawing.Size(49, 20);
            this.dlGP7.TabIndex = 7;
            this.dlGP7.Text = "7";
            this.dlGP7.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP7.UseVisualStyleBackColor = true;
            // 
            // dlGP6
            // 
            this.dlGP6.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP6.FocusedColor = System.Drawing.Color.Transparent;
            this.dlGP6.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlGP6.LeftAlight = true;
            this.dlGP6.Location = new System.Drawing.Point(349, 28);
            this.dlGP6.Name = "dlGP6";
            this.dlGP6.ReadOnly = false;
            this.dlGP6.Size = new System.Drawing.Size(49, 20);
            this.dlGP6.TabIndex = 6;
            this.dlGP6.Text = "6";
            this.dlGP6.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP6.UseVisualStyleBackColor = true;
            // 
            // dlGP5
            // 
            this.dlGP5.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP5.FocusedColor = System.Drawing.Color.Transparent;
            this.dlGP5.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlGP5.LeftAlight = true;
            this.dlGP5.Location = new System.Drawing.Point(293, 28);
            this.dlGP5.Name = "dlGP5";
            this.dlGP5.ReadOnly = false;
            this.dlGP5.Size = new System.Drawing.Size(49, 20);
            this.dlGP5.TabIndex = 5;
            this.dlGP5.Text = "5";
            this.dlGP5.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP5.UseVisualStyleBackColor = true;
            // 
            // dlGP4
            // 
            this.dlGP4.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP4.FocusedColor = System.Drawing.Color.Transparent;
            this.dlGP4.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlGP4.LeftAlight = true;
            this.dlGP4.Location = new System.Drawing.Point(234, 28);
            this.dlGP4.Name = "dlGP4";
            this.dlGP4.ReadOnly = false;
            this.dlGP4.Size = new System.Drawing.Size(49, 20);
            this.dlGP4.TabIndex = 4;
            this.dlGP4.Text = "4";
            this.dlGP4.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP4.UseVisualStyleBackColor = true;
            // 
            // dlGP3
            // 
            this.dlGP3.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP3.FocusedColor = System.Drawing.Color.Transparent;
            this.dlGP3.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlGP3.LeftAlight = true;
            this.dlGP3.Location = new System.Drawing.Point(177, 28);
            this.dlGP3.Name = "dlGP3";
            this.dlGP3.ReadOnly = false;
            this.dlGP3.Size = new System.Drawing.Size(49, 20);
            this.dlGP3.TabIndex = 3;
            this.dlGP3.Text = "3";
            this.dlGP3.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP3.UseVisualStyleBackColor = true;
            // 
            // dlGP2
            // 
            this.dlGP2.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP2.FocusedColor = System.Drawing.Color.Transparent;
            this.dlGP2.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlGP2.LeftAlight = true;
            this.dlGP2.Location = new System.Drawing.Point(120, 28);
            this.dlGP2.Name = "dlGP2";
            this.dlGP2.ReadOnly = false;
            this.dlGP2.Size = new System.Drawing.Size(49, 20);
            this.dlGP2.TabIndex = 2;
            this.dlGP2.Text = "2";
            this.dlGP2.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP2.UseVisualStyleBackColor = true;
            // 
            // dlGP1
            // 
            this.dlGP1.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP1.FocusedColor = System.Drawing.Color.Transparent;
            this.dlGP1.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlGP1.LeftAlight = true;
            this.dlGP1.Location = new System.Drawing.Point(63, 28);
            this.dlGP1.Name = "dlGP1";
            this.dlGP1.ReadOnly = false;
            this.dlGP1.Size = new System.Drawing.Size(49, 20);
            this.dlGP1.TabIndex = 1;
            this.dlGP1.Text = "1";
            this.dlGP1.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP1.UseVisualStyleBackColor = true;
            // 
            // dlGP0
            // 
            this.dlGP0.EditableColor = System.Drawing.Color.LightCyan;
            this.dlGP0.FocusedColor = System.Drawing.Color.Transparent;
            this.dlGP0.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlGP0.LeftAlight = true;
            this.dlGP0.Location = new System.Drawing.Point(6, 28);
            this.dlGP0.Name = "dlGP0";
            this.dlGP0.ReadOnly = false;
            this.dlGP0.Size = new System.Drawing.Size(49, 20);
            this.dlGP0.TabIndex = 0;
            this.dlGP0.Text = "0";
            this.dlGP0.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlGP0.UseVisualStyleBackColor = true;
            // 
            // dlVersions
            // 
            this.dlVersions.BackColor = System.Drawing.SystemColors.Window;
            this.dlVersions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlVersions.Location = new System.Drawing.Point(271, 26);
            this.dlVersions.Name = "dlVersions";
            this.dlVersions.ReadOnly = true;
            this.dlVersions.Size = new System.Drawing.Size(60, 23);
            this.dlVersions.TabIndex = 102;
            // 
            // lbVER
            // 
            this.lbVER.Location = new System.Drawing.Point(188, 28);
            this.lbVER.Name = "lbVER";
            this.lbVER.Size = new System.Drawing.Size(77, 16);
            this.lbVER.TabIndex = 57;
            this.lbVER.Text = "Version:";
            this.lbVER.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlChannel
            // 
            this.dlChannel.BackColor = System.Drawing.SystemColors.Window;
            this.dlChannel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlChannel.Location = new System.Drawing.Point(120, 26);
            this.dlChannel.Name = "dlChannel";
            this.dlChannel.ReadOnly = true;
            this.dlChannel.Size = new System.Drawing.Size(62, 23);
            this.dlChannel.TabIndex = 101;
            // 
            // gbp2_5
            // 
            this.gbp2_5.Controls.Add(this.label2);
            this.gbp2_5.Controls.Add(this.dlsSup105);
            this.gbp2_5.Controls.Add(this.dlSTNoDevice);
            this.gbp2_5.Controls.Add(this.dlSTLamp);
            this.gbp2_5.Controls.Add(this.dlSTDuplicated);
            this.gbp2_5.Controls.Add(this.dlSTFading);
            this.gbp2_5.Controls.Add(this.dlSTON);
            this.gbp2_5.Controls.Add(this.dlSTReset);
            this.gbp2_5.Controls.Add(this.dlSTNoAddr);
            this.gbp2_5.Controls.Add(this.dlSTLimit);
            this.gbp2_5.Controls.Add(this.dlSTRepower);
            this.gbp2_5.Controls.Add(this.dlSTGearError);
            this.gbp2_5.Location = new System.Drawing.Point(10, 485);
            this.gbp2_5.Name = "gbp2_5";
            this.gbp2_5.Size = new System.Drawing.Size(484, 152);
            this.gbp2_5.TabIndex = 500;
            this.gbp2_5.TabStop = false;
            this.gbp2_5.Text = "Status";
            this.gbp2_5.Visible = false;
            // 
            // label2
            // 
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Image = mivanor.jalrevo.Properties.Resources.tbl_up_down_2;
            this.label2.Location = new System.Drawing.Point(412, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 30);
            this.label2.TabIndex = 83;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Click += new System.EventHandler(this.downloadStatus_Click);
            // 
            // dlsSup105
            // 
            this.dlsSup105.EditableColor = System.Drawing.SystemColors.Info;
            this.dlsSup105.FocusedColor = System.Drawing.Color.Transparent;
            this.dlsSup105.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlsSup105.LeftAlight = true;
            this.dlsSup105.Location = new System.Drawing.Point(164, 118);
            this.dlsSup105.Name = "dlsSup105";
            this.dlsSup105.ReadOnly = true;
            this.dlsSup105.Size = new System.Drawing.Size(212, 20);
            this.dlsSup105.TabIndex = 11;
            this.dlsSup105.Text = "Support 105";
            this.dlsSup105.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlsSup105.UseVisualStyleBackColor = true;
            // 
            // dlSTNoDevice
            // 
            this.dlSTNoDevice.BackColor = System.Drawing.SystemColors.Window;
            this.dlSTNoDevice.EditableColor = System.Drawing.SystemColors.Info;
            this.dlSTNoDevice.FocusedColor = System.Drawing.Color.Transparent;
            this.dlSTNoDevice.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlSTNoDevice.LeftAlight = true;
            this.dlSTNoDevice.Location = new System.Drawing.Point(10, 28);
            this.dlSTNoDevice.Name = "dlSTNoDevice";
            this.dlSTNoDevice.ReadOnly = true;
            this.dlSTNoDevice.Size = new System.Drawing.Size(112, 20);
            this.dlSTNoDevice.TabIndex = 1;
            this.dlSTNoDevice.Text = "No Device";
            this.dlSTNoDevice.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTNoDevice.UseVisualStyleBackColor = false;
            // 
            // dlSTLamp
            // 
            this.dlSTLamp.BackColor = System.Drawing.SystemColors.Window;
            this.dlSTLamp.EditableColor = System.Drawing.SystemColors.Info;
            this.dlSTLamp.FocusedColor = System.Drawing.Color.Transparent;
            this.dlSTLamp.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlSTLamp.LeftAlight = true;
            this.dlSTLamp.Location = new System.Drawing.Point(164, 58);
            this.dlSTLamp.Name = "dlSTLamp";
            this.dlSTLamp.ReadOnly = true;
            this.dlSTLamp.Size = new System.Drawing.Size(112, 20);
            this.dlSTLamp.TabIndex = 5;
            this.dlSTLamp.Text = "Lamp Error";
            this.dlSTLamp.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTLamp.UseVisualStyleBackColor = false;
            // 
            // dlSTDuplicated
            // 
            this.dlSTDuplicated.BackColor = System.Drawing.SystemColors.Window;
            this.dlSTDuplicated.EditableColor = System.Drawing.SystemColors.Info;
            this.dlSTDuplicated.FocusedColor = System.Drawing.Color.Transparent;
            this.dlSTDuplicated.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlSTDuplicated.LeftAlight = true;
            this.dlSTDuplicated.Location = new System.Drawing.Point(164, 28);
            this.dlSTDuplicated.Name = "dlSTDuplicated";
            this.dlSTDuplicated.ReadOnly = true;
            this.dlSTDuplicated.Size = new System.Drawing.Size(112, 20);
            this.dlSTDuplicated.TabIndex = 2;
            this.dlSTDuplicated.Text = "Duplicated";
            this.dlSTDuplicated.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTDuplicated.UseVisualStyleBackColor = false;
            // 
            // dlSTFading
            // 
            this.dlSTFading.BackColor = System.Drawing.SystemColors.Window;
            this.dlSTFading.EditableColor = System.Drawing.SystemColors.Info;
            this.dlSTFading.FocusedColor = System.Drawing.Color.Transparent;
            this.dlSTFading.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlSTFading.LeftAlight = true;
            this.dlSTFading.Location = new System.Drawing.Point(318, 88);
            this.dlSTFading.Name = "dlSTFading";
            this.dlSTFading.ReadOnly = true;
            this.dlSTFading.Size = new System.Drawing.Size(112, 20);
            this.dlSTFading.TabIndex = 9;
            this.dlSTFading.Text = "Arc Fading";
            this.dlSTFading.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTFading.UseVisualStyleBackColor = false;
            // 
            // dlSTON
            // 
            this.dlSTON.BackColor = System.Drawing.SystemColors.Window;
            this.dlSTON.EditableColor = System.Drawing.SystemColors.Info;
            this.dlSTON.FocusedColor = System.Drawing.Color.Transparent;
            this.dlSTON.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlSTON.LeftAlight = true;
            this.dlSTON.Location = new System.Drawing.Point(9, 88);
            this.dlSTON.Name = "dlSTON";
            this.dlSTON.ReadOnly = true;
            this.dlSTON.Size = new System.Drawing.Size(112, 20);
            this.dlSTON.TabIndex = 7;
            this.dlSTON.Text = "Output On";
            this.dlSTON.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTON.UseVisualStyleBackColor = false;
            // 
            // dlSTReset
            // 
            this.dlSTReset.BackColor = System.Drawing.SystemColors.Window;
            this.dlSTReset.EditableColor = System.Drawing.SystemColors.Info;
            this.dlSTReset.FocusedColor = System.Drawing.Color.Transparent;
            this.dlSTReset.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlSTReset.LeftAlight = true;
            this.dlSTReset.Location = new System.Drawing.Point(9, 118);
            this.dlSTReset.Name = "dlSTReset";
            this.dlSTReset.ReadOnly = true;
            this.dlSTReset.Size = new System.Drawing.Size(112, 20);
            this.dlSTReset.TabIndex = 10;
            this.dlSTReset.Text = "At Reset Status";
            this.dlSTReset.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTReset.UseVisualStyleBackColor = false;
            // 
            // dlSTNoAddr
            // 
            this.dlSTNoAddr.BackColor = System.Drawing.SystemColors.Window;
            this.dlSTNoAddr.EditableColor = System.Drawing.SystemColors.Info;
            this.dlSTNoAddr.FocusedColor = System.Drawing.Color.Transparent;
            this.dlSTNoAddr.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlSTNoAddr.LeftAlight = true;
            this.dlSTNoAddr.Location = new System.Drawing.Point(318, 28);
            this.dlSTNoAddr.Name = "dlSTNoAddr";
            this.dlSTNoAddr.ReadOnly = true;
            this.dlSTNoAddr.Size = new System.Drawing.Size(112, 20);
            this.dlSTNoAddr.TabIndex = 3;
            this.dlSTNoAddr.Text = "No Addr";
            this.dlSTNoAddr.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTNoAddr.UseVisualStyleBackColor = false;
            // 
            // dlSTLimit
            // 
            this.dlSTLimit.BackColor = System.Drawing.SystemColors.Window;
            this.dlSTLimit.EditableColor = System.Drawing.SystemColors.Info;
            this.dlSTLimit.FocusedColor = System.Drawing.Color.Transparent;
            this.dlSTLimit.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlSTLimit.LeftAlight = true;
            this.dlSTLimit.Location = new System.Drawing.Point(318, 58);
            this.dlSTLimit.Name = "dlSTLimit";
            this.dlSTLimit.ReadOnly = true;
            this.dlSTLimit.Size = new System.Drawing.Size(112, 20);
            this.dlSTLimit.TabIndex = 6;
            this.dlSTLimit.Text = "Limit Error";
            this.dlSTLimit.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTLimit.UseVisualStyleBackColor = false;
            // 
            // dlSTRepower
            // 
            this.dlSTRepower.BackColor = System.Drawing.SystemColors.Window;
            this.dlSTRepower.EditableColor = System.Drawing.SystemColors.Info;
            this.dlSTRepower.FocusedColor = System.Drawing.Color.Transparent;
            this.dlSTRepower.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlSTRepower.LeftAlight = true;
            this.dlSTRepower.Location = new System.Drawing.Point(164, 88);
            this.dlSTRepower.Name = "dlSTRepower";
            this.dlSTRepower.ReadOnly = true;
            this.dlSTRepower.Size = new System.Drawing.Size(112, 20);
            this.dlSTRepower.TabIndex = 8;
            this.dlSTRepower.Text = "Power Restart";
            this.dlSTRepower.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTRepower.UseVisualStyleBackColor = false;
            // 
            // dlSTGearError
            // 
            this.dlSTGearError.BackColor = System.Drawing.SystemColors.Window;
            this.dlSTGearError.EditableColor = System.Drawing.SystemColors.Info;
            this.dlSTGearError.FocusedColor = System.Drawing.Color.Transparent;
            this.dlSTGearError.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlSTGearError.LeftAlight = true;
            this.dlSTGearError.Location = new System.Drawing.Point(10, 58);
            this.dlSTGearError.Name = "dlSTGearError";
            this.dlSTGearError.ReadOnly = true;
            this.dlSTGearError.Size = new System.Drawing.Size(112, 20);
            this.dlSTGearError.TabIndex = 4;
            this.dlSTGearError.Text = "Driver Error";
            this.dlSTGearError.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTGearError.UseVisualStyleBackColor = false;
            // 
            // dlErrorLv
            // 
            this.dlErrorLv.BackColor = System.Drawing.Color.LightCyan;
            this.dlErrorLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlErrorLv.Location = new System.Drawing.Point(382, 26);
            this.dlErrorLv.Name = "dlErrorLv";
            this.dlErrorLv.Size = new System.Drawing.Size(69, 23);
            this.dlErrorLv.TabIndex = 703;
            this.dlErrorLv.Tag = "3";
            this.dlErrorLv.TextChanged += new System.EventHandler(this.dlErrorLv_TextChanged);
            this.dlErrorLv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlErrorLv.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // dlOnLv
            // 
            this.dlOnLv.BackColor = System.Drawing.Color.LightCyan;
            this.dlOnLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlOnLv.Location = new System.Drawing.Point(144, 26);
            this.dlOnLv.Name = "dlOnLv";
            this.dlOnLv.Size = new System.Drawing.Size(69, 23);
            this.dlOnLv.TabIndex = 701;
            this.dlOnLv.Tag = "1";
            this.dlOnLv.TextChanged += new System.EventHandler(this.dlOnLv_TextChanged);
            this.dlOnLv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlOnLv.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // dlPhyMin
            // 
            this.dlPhyMin.BackColor = System.Drawing.SystemColors.Window;
            this.dlPhyMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlPhyMin.Location = new System.Drawing.Point(382, 86);
            this.dlPhyMin.Name = "dlPhyMin";
            this.dlPhyMin.ReadOnly = true;
            this.dlPhyMin.Size = new System.Drawing.Size(95, 23);
            this.dlPhyMin.TabIndex = 707;
            // 
            // dlMaxLv
            // 
            this.dlMaxLv.BackColor = System.Drawing.Color.LightCyan;
            this.dlMaxLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlMaxLv.Location = new System.Drawing.Point(144, 56);
            this.dlMaxLv.Name = "dlMaxLv";
            this.dlMaxLv.Size = new System.Drawing.Size(94, 23);
            this.dlMaxLv.TabIndex = 705;
            this.dlMaxLv.TextChanged += new System.EventHandler(this.dlMaxLv_TextChanged);
            this.dlMaxLv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlMaxLv.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // dlMinLv
            // 
            this.dlMinLv.BackColor = System.Drawing.Color.LightCyan;
            this.dlMinLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlMinLv.Location = new System.Drawing.Point(144, 86);
            this.dlMinLv.Name = "dlMinLv";
            this.dlMinLv.Size = new System.Drawing.Size(95, 23);
            this.dlMinLv.TabIndex = 706;
            this.dlMinLv.TextChanged += new System.EventHandler(this.dlMinLv_TextChanged);
            this.dlMinLv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlMinLv.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // lbSFLV
            // 
            this.lbSFLV.Location = new System.Drawing.Point(248, 28);
            this.lbSFLV.Name = "lbSFLV";
            this.lbSFLV.Size = new System.Drawing.Size(130, 16);
            this.lbSFLV.TabIndex = 46;
            this.lbSFLV.Text = "System Failure Lv:";
            this.lbSFLV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPOAL
            // 
            this.lbPOAL.Location = new System.Drawing.Point(10, 28);
            this.lbPOAL.Name = "lbPOAL";
            this.lbPOAL.Size = new System.Drawing.Size(130, 16);
            this.lbPOAL.TabIndex = 45;
            this.lbPOAL.Text = "Power On Arc Lv:";
            this.lbPOAL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPMINLV
            // 
            this.lbPMINLV.Location = new System.Drawing.Point(248, 88);
            this.lbPMINLV.Name = "lbPMINLV";
            this.lbPMINLV.Size = new System.Drawing.Size(130, 16);
            this.lbPMINLV.TabIndex = 44;
            this.lbPMINLV.Text = "Phy. Min Arc Lv:";
            this.lbPMINLV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMXLV
            // 
            this.lbMXLV.Location = new System.Drawing.Point(10, 58);
            this.lbMXLV.Name = "lbMXLV";
            this.lbMXLV.Size = new System.Drawing.Size(130, 16);
            this.lbMXLV.TabIndex = 43;
            this.lbMXLV.Text = "Max Arc Lv:";
            this.lbMXLV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMILV
            // 
            this.lbMILV.Location = new System.Drawing.Point(10, 88);
            this.lbMILV.Name = "lbMILV";
            this.lbMILV.Size = new System.Drawing.Size(130, 16);
            this.lbMILV.TabIndex = 42;
            this.lbMILV.Text = "Min Arc Lv:";
            this.lbMILV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlArcLvTracker
            // 
            this.dlArcLvTracker.Location = new System.Drawing.Point(8, 23);
            this.dlArcLvTracker.Maximum = 254;
            this.dlArcLvTracker.Name = "dlArcLvTracker";
            this.dlArcLvTracker.Size = new System.Drawing.Size(466, 45);
            this.dlArcLvTracker.TabIndex = 201;
            this.dlArcLvTracker.TickFrequency = 10;
            this.dlArcLvTracker.Scroll += new System.EventHandler(this.dlArcLvTracker_Scroll);
            // 
            // lbCNAD
            // 
            this.lbCNAD.Location = new System.Drawing.Point(10, 28);
            this.lbCNAD.Name = "lbCNAD";
            this.lbCNAD.Size = new System.Drawing.Size(104, 16);
            this.lbCNAD.TabIndex = 36;
            this.lbCNAD.Text = "Channel/Addr:";
            this.lbCNAD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbp2_8
            // 
            this.gbp2_8.Controls.Add(this.label5);
            this.gbp2_8.Controls.Add(this.label6);
            this.gbp2_8.Controls.Add(this.label50);
            this.gbp2_8.Controls.Add(this.label1);
            this.gbp2_8.Controls.Add(this.lbPOAL);
            this.gbp2_8.Controls.Add(this.lbMILV);
            this.gbp2_8.Controls.Add(this.lbMXLV);
            this.gbp2_8.Controls.Add(this.lbPMINLV);
            this.gbp2_8.Controls.Add(this.lbSFLV);
            this.gbp2_8.Controls.Add(this.dlMinLv);
            this.gbp2_8.Controls.Add(this.dlMaxLv);
            this.gbp2_8.Controls.Add(this.dlPhyMin);
            this.gbp2_8.Controls.Add(this.dlOnLv);
            this.gbp2_8.Controls.Add(this.dlErrorLv);
            this.gbp2_8.Location = new System.Drawing.Point(10, 846);
            this.gbp2_8.Name = "gbp2_8";
            this.gbp2_8.Size = new System.Drawing.Size(484, 154);
            this.gbp2_8.TabIndex = 700;
            this.gbp2_8.TabStop = false;
            this.gbp2_8.Text = "Arc Level Controls";
            this.gbp2_8.Visible = false;
            // 
            // label50
            // 
            this.label50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label50.Location = new System.Drawing.Point(457, 27);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(21, 21);
            this.label50.TabIndex = 704;
            this.label50.Text = "C";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label50.Click += new System.EventHandler(this.label50_Click);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(219, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 21);
            this.label1.TabIndex = 702;
            this.label1.Text = "C";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // gbp2_7
            // 
            this.gbp2_7.Controls.Add(this.ignoreDaliFadingEditor);
            this.gbp2_7.Location = new System.Drawing.Point(10, 702);
            this.gbp2_7.Name = "gbp2_7";
            this.gbp2_7.Size = new System.Drawing.Size(484, 138);
            this.gbp2_7.TabIndex = 600;
            this.gbp2_7.TabStop = false;
            this.gbp2_7.Text = "Fading Controls";
            this.gbp2_7.Visible = false;
            // 
            // ignoreDaliFadingEditor
            // 
            this.ignoreDaliFadingEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoreDaliFadingEditor.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.ignoreDaliFadingEditor.Location = new System.Drawing.Point(3, 19);
            this.ignoreDaliFadingEditor.Name = "ignoreDaliFadingEditor";
            this.ignoreDaliFadingEditor.Size = new System.Drawing.Size(478, 116);
            this.ignoreDaliFadingEditor.TabIndex = 87;
            // 
            // gbp2_3
            // 
            this.gbp2_3.Controls.Add(this.dalitypes);
            this.gbp2_3.Location = new System.Drawing.Point(10, 257);
            this.gbp2_3.Name = "gbp2_3";
            this.gbp2_3.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.gbp2_3.Size = new System.Drawing.Size(484, 122);
            this.gbp2_3.TabIndex = 300;
            this.gbp2_3.TabStop = false;
            this.gbp2_3.Text = "Supported Types";
            this.gbp2_3.Visible = false;
            // 
            // dalitypes
            // 
            this.dalitypes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.dalitypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dalitypes.FullRowSelect = true;
            this.dalitypes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.dalitypes.HideSelection = false;
            this.dalitypes.Location = new System.Drawing.Point(3, 25);
            this.dalitypes.Name = "dalitypes";
            this.dalitypes.Size = new System.Drawing.Size(478, 94);
            this.dalitypes.TabIndex = 1;
            this.dalitypes.UseCompatibleStateImageBehavior = false;
            this.dalitypes.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Type";
            this.columnHeader1.Width = 385;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Version";
            this.columnHeader2.Width = 65;
            // 
            // gbp2_2
            // 
            this.gbp2_2.Controls.Add(this.label4);
            this.gbp2_2.Controls.Add(this.label3);
            this.gbp2_2.Controls.Add(this.btnONOFF);
            this.gbp2_2.Controls.Add(this.btnON);
            this.gbp2_2.Controls.Add(this.btnOFF);
            this.gbp2_2.Controls.Add(this.dlArcLvTracker);
            this.gbp2_2.Controls.Add(this.dlArcLevel);
            this.gbp2_2.Controls.Add(this.btnSTOP);
            this.gbp2_2.Location = new System.Drawing.Point(10, 136);
            this.gbp2_2.Name = "gbp2_2";
            this.gbp2_2.Size = new System.Drawing.Size(484, 115);
            this.gbp2_2.TabIndex = 200;
            this.gbp2_2.TabStop = false;
            this.gbp2_2.Text = "Dimming Bar";
            this.gbp2_2.Visible = false;
            // 
            // label4
            // 
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Image = mivanor.jalrevo.Properties.Resources.tbl_up_down_2Rev;
            this.label4.Location = new System.Drawing.Point(448, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 30);
            this.label4.TabIndex = 208;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Click += new System.EventHandler(this.LightUpload_Click);
            // 
            // label3
            // 
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Image = mivanor.jalrevo.Properties.Resources.tbl_up_down_2;
            this.label3.Location = new System.Drawing.Point(412, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 30);
            this.label3.TabIndex = 207;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Click += new System.EventHandler(this.LightDownload_Click);
            // 
            // btnONOFF
            // 
            this.btnONOFF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnONOFF.Location = new System.Drawing.Point(107, 74);
            this.btnONOFF.Name = "btnONOFF";
            this.btnONOFF.Size = new System.Drawing.Size(70, 32);
            this.btnONOFF.TabIndex = 204;
            this.btnONOFF.Text = "On/Off";
            this.btnONOFF.UseVisualStyleBackColor = true;
            this.btnONOFF.Click += new System.EventHandler(this.Button10_Click);
            // 
            // btnON
            // 
            this.btnON.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnON.Location = new System.Drawing.Point(59, 74);
            this.btnON.Name = "btnON";
            this.btnON.Size = new System.Drawing.Size(42, 32);
            this.btnON.TabIndex = 203;
            this.btnON.Text = "On";
            this.btnON.UseVisualStyleBackColor = true;
            this.btnON.Click += new System.EventHandler(this.Button9_Click);
            // 
            // btnOFF
            // 
            this.btnOFF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOFF.Location = new System.Drawing.Point(11, 74);
            this.btnOFF.Name = "btnOFF";
            this.btnOFF.Size = new System.Drawing.Size(42, 32);
            this.btnOFF.TabIndex = 202;
            this.btnOFF.Text = "Off";
            this.btnOFF.UseVisualStyleBackColor = true;
            this.btnOFF.Click += new System.EventHandler(this.Button8_Click);
            // 
            // gbp2_4
            // 
            this.gbp2_4.Controls.Add(this.dlightsrc);
            this.gbp2_4.Location = new System.Drawing.Point(10, 385);
            this.gbp2_4.Name = "gbp2_4";
            this.gbp2_4.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.gbp2_4.Size = new System.Drawing.Size(484, 94);
            this.gbp2_4.TabIndex = 400;
            this.gbp2_4.TabStop = false;
            this.gbp2_4.Text = "Light Source Type";
            this.gbp2_4.Visible = false;
            // 
            // dlightsrc
            // 
            this.dlightsrc.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.dlightsrc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlightsrc.FullRowSelect = true;
            this.dlightsrc.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.dlightsrc.HideSelection = false;
            this.dlightsrc.Location = new System.Drawing.Point(3, 25);
            this.dlightsrc.Name = "dlightsrc";
            this.dlightsrc.Size = new System.Drawing.Size(478, 66);
            this.dlightsrc.TabIndex = 1;
            this.dlightsrc.UseCompatibleStateImageBehavior = false;
            this.dlightsrc.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Type";
            this.columnHeader3.Width = 400;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Version";
            this.columnHeader4.Width = 70;
            // 
            // btnCLN
            // 
            this.btnCLN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCLN.Location = new System.Drawing.Point(396, 6);
            this.btnCLN.Name = "btnCLN";
            this.btnCLN.Size = new System.Drawing.Size(110, 32);
            this.btnCLN.TabIndex = 80;
            this.btnCLN.Text = "Clone";
            this.btnCLN.UseVisualStyleBackColor = true;
            this.btnCLN.Click += new System.EventHandler(this.button11_Click);
            // 
            // lbMDL
            // 
            this.lbMDL.Location = new System.Drawing.Point(337, 28);
            this.lbMDL.Name = "lbMDL";
            this.lbMDL.Size = new System.Drawing.Size(75, 16);
            this.lbMDL.TabIndex = 45;
            this.lbMDL.Text = "Mode:";
            this.lbMDL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlOpMode
            // 
            this.dlOpMode.BackColor = System.Drawing.Color.LightCyan;
            this.dlOpMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlOpMode.Location = new System.Drawing.Point(417, 26);
            this.dlOpMode.Name = "dlOpMode";
            this.dlOpMode.Size = new System.Drawing.Size(61, 23);
            this.dlOpMode.TabIndex = 103;
            this.dlOpMode.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            this.dlOpMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.dlOpMode.Leave += new System.EventHandler(this.txtBox_Leave);
            // 
            // gbp2_1
            // 
            this.gbp2_1.Controls.Add(this.lbMDL);
            this.gbp2_1.Controls.Add(this.dlChannel);
            this.gbp2_1.Controls.Add(this.lbCNAD);
            this.gbp2_1.Controls.Add(this.dlOpMode);
            this.gbp2_1.Controls.Add(this.lbVER);
            this.gbp2_1.Controls.Add(this.dlVersions);
            this.gbp2_1.Controls.Add(this.lbNAM);
            this.gbp2_1.Controls.Add(this.dlDisName);
            this.gbp2_1.Location = new System.Drawing.Point(10, 41);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 89);
            this.gbp2_1.TabIndex = 100;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Information";
            this.gbp2_1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMargin = new System.Drawing.Size(6, 6);
            this.panel1.Controls.Add(this.gbpCl1);
            this.panel1.Controls.Add(this.ignoreColoscenes2);
            this.panel1.Controls.Add(this.gbp2_1);
            this.panel1.Controls.Add(this.gbp2_5);
            this.panel1.Controls.Add(this.gbp2_9);
            this.panel1.Controls.Add(this.gbp2_10);
            this.panel1.Controls.Add(this.gbp2_4);
            this.panel1.Controls.Add(this.gbp2_8);
            this.panel1.Controls.Add(this.gbp2_2);
            this.panel1.Controls.Add(this.gbp2_7);
            this.panel1.Controls.Add(this.gbp2_3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 578);
            this.panel1.TabIndex = 84;
            // 
            // gbpCl1
            // 
            this.gbpCl1.Controls.Add(this.ignoreDaliFullColorPicker);
            this.gbpCl1.Location = new System.Drawing.Point(500, 41);
            this.gbpCl1.Name = "gbpCl1";
            this.gbpCl1.Size = new System.Drawing.Size(484, 536);
            this.gbpCl1.TabIndex = 250;
            this.gbpCl1.TabStop = false;
            this.gbpCl1.Text = "Color Editor";
            this.gbpCl1.Visible = false;
            // 
            // ignoreDaliFullColorPicker
            // 
            this.ignoreDaliFullColorPicker.BackColor = System.Drawing.SystemColors.Window;
            this.ignoreDaliFullColorPicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoreDaliFullColorPicker.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.ignoreDaliFullColorPicker.Location = new System.Drawing.Point(3, 19);
            this.ignoreDaliFullColorPicker.Name = "ignoreDaliFullColorPicker";
            this.ignoreDaliFullColorPicker.Size = new System.Drawing.Size(478, 514);
            this.ignoreDaliFullColorPicker.TabIndex = 0;
            // 
            // ignoreColoscenes2
            // 
            this.ignoreColoscenes2.BackColor = System.Drawing.SystemColors.Window;
            this.ignoreColoscenes2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ignoreColoscenes2.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.ignoreColoscenes2.Location = new System.Drawing.Point(500, 851);
            this.ignoreColoscenes2.Name = "ignoreColoscenes2";
            this.ignoreColoscenes2.Size = new System.Drawing.Size(409, 118);
            this.ignoreColoscenes2.TabIndex = 86;
            this.ignoreColoscenes2.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDWMM);
            this.panel2.Controls.Add(this.btnDWN);
            this.panel2.Controls.Add(this.btnUPL2);
            this.panel2.Controls.Add(this.btnCLN);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 578);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1024, 42);
            this.panel2.TabIndex = 85;
            // 
            // btnDWMM
            // 
            this.btnDWMM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDWMM.Location = new System.Drawing.Point(126, 6);
            this.btnDWMM.Name = "btnDWMM";
            this.btnDWMM.Size = new System.Drawing.Size(150, 32);
            this.btnDWMM.TabIndex = 81;
            this.btnDWMM.Text = "Download+Memory";
            this.btnDWMM.UseVisualStyleBackColor = true;
            this.btnDWMM.Click += new System.EventHandler(this.button14_Click);
            // 
            // label5
            // 
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Image = mivanor.jalrevo.Properties.Resources.tbl_up_down_2Rev;
            this.label5.Location = new System.Drawing.Point(448, 117);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 30);
            this.label5.TabIndex = 709;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // label6
            // 
            this.label6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label6.Image = mivanor.jalrevo.Properties.Resources.tbl_up_down_2;
            this.label6.Location = new System.Drawing.Point(412, 117);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 30);
            this.label6.TabIndex = 708;
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Click += new System.EventHandler(this.label6_Click);
            // 
            // DALI102GearBasic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "DALI102GearBasic";
            this.Size = new System.Drawing.Size(1024, 620);
            this.gbp2_10.ResumeLayout(false);
            this.gbp2_10.PerformLayout();
            this.gbp2_9.ResumeLayout(false);
            this.uploadGroups.ResumeLayout(false);
            this.gbp2_5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlArcLvTracker)).EndInit();
            this.gbp2_8.ResumeLayout(false);
            this.gbp2_8.PerformLayout();
            this.gbp2_7.ResumeLayout(false);
            this.gbp2_3.ResumeLayout(false);
            this.gbp2_2.ResumeLayout(false);
            this.gbp2_2.PerformLayout();
            this.gbp2_4.ResumeLayout(false);
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.gbpCl1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSTOP;
        private System.Windows.Forms.TextBox dlDisName;
        private System.Windows.Forms.Label lbNAM;
        private System.Windows.Forms.Label dlArcLevel;
        private System.Windows.Forms.Button btnUPL2;
        private System.Windows.Forms.Button btnDWN;
        private System.Windows.Forms.GroupBox gbp2_10;
        private System.Windows.Forms.TextBox dlSC15;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox dlSC14;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox dlSC13;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox dlSC12;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox dlSC11;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox dlSC10;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox dlSC9;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox dlSC8;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox dlSC7;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox dlSC6;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox dlSC5;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox dlSC4;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox dlSC3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox dlSC2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox dlSC1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox dlSC0;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox gbp2_9;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP15;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP14;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP13;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP12;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP11;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP10;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP9;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP8;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP7;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP6;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP5;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP4;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP3;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP2;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP1;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlGP0;
        private System.Windows.Forms.TextBox dlVersions;
        private System.Windows.Forms.Label lbVER;
        private System.Windows.Forms.TextBox dlChannel;
        private System.Windows.Forms.GroupBox gbp2_5;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlSTLamp;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlSTFading;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlSTON;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlSTReset;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlSTNoAddr;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlSTLimit;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlSTRepower;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlSTGearError;
        private System.Windows.Forms.TextBox dlErrorLv;
        private System.Windows.Forms.TextBox dlOnLv;
        private System.Windows.Forms.TextBox dlPhyMin;
        private System.Windows.Forms.TextBox dlMaxLv;
        private System.Windows.Forms.TextBox dlMinLv;
        private System.Windows.Forms.Label lbSFLV;
        private System.Windows.Forms.Label lbPOAL;
        private System.Windows.Forms.Label lbPMINLV;
        private System.Windows.Forms.Label lbMXLV;
        private System.Windows.Forms.Label lbMILV;
        private System.Windows.Forms.TrackBar dlArcLvTracker;
        private System.Windows.Forms.Label lbCNAD;
        private System.Windows.Forms.GroupBox gbp2_8;
        private System.Windows.Forms.GroupBox gbp2_7;
        private System.Windows.Forms.GroupBox gbp2_3;
        private System.Windows.Forms.ListView dalitypes;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.GroupBox gbp2_2;
        private System.Windows.Forms.GroupBox gbp2_4;
        private System.Windows.Forms.ListView dlightsrc;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button btnON;
        private System.Windows.Forms.Button btnOFF;
        private System.Windows.Forms.Button btnONOFF;
        private System.Windows.Forms.Button btnCLN;
        private System.Windows.Forms.Label lbMDL;
        private System.Windows.Forms.TextBox dlOpMode;
        private System.Windows.Forms.GroupBox gbp2_1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnDWMM;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label1;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlSTNoDevice;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlSTDuplicated;
        private mivanor.jalrevo.configurator.daliforms.gear102.subform.DALIColorPicker ignoreColoscenes;
        private mivanor.jalrevo.configurator.daliforms.gear102.subform.DALIColorPicker ignoreColoscenes2;
        private mivanor.jalrevo.configurator.daliforms.gear102.subform.DALIFadingEditor ignoreDaliFadingEditor;
        private System.Windows.Forms.GroupBox gbpCl1;
        private mivanor.jalrevo.configurator.daliforms.gear102.subform.DALIFullColorPicker ignoreDaliFullColorPicker;
        private System.Windows.Forms.ContextMenuStrip uploadGroups;
        private System.Windows.Forms.ToolStripMenuItem uploadGroupsToolStripMenuItem;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlsSup105;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
    }
}
