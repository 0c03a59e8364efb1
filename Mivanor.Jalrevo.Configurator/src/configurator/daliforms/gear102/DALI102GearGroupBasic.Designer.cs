using mivanor.jalrevo.configurator.daliforms.gear102.subform;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.gear102
{
    public class DALI102GearGroupBasic : UserControl, LanguagChangable
    {

        #region "Class Variants"

        /// <summary>
        /// working channel control
        /// </summary>
        private DALIChannelControl tpChnl;

        /// <summary>
        /// gateway instances
        /// </summary>
        private MivanorGateway gateway;

        /// <summary>
        /// working device
        /// </summary>
        public DALI102Gear actDevice;

        private bool stopHandleEvents;

        public bool doAllChnls;

        private CheckBox[] Groups;

        private TextBox[] Scenes;

        private GroupBox[] groupBoxs;

        private GroupBox[] groupBoxsDT8;

        GroupBoxReorder gboxReoder;

        #endregion

        #region "Class Instances"

        /// <summary>
        /// change working objects
        /// </summary>
        /// <param name="daligateway">working gateway</param>
        /// <param name="chnl">working channel - null to do all channels</param>
        public void changeWorkingObject(MivanorGateway daligateway, DALIChannelControl chnl)
        {
            gateway = daligateway;
            tpChnl = chnl;
            doAllChnls = chnl == null;
            if (gateway.Channels.Length == 0) return;
            if (doAllChnls) tpChnl = gateway.Channels[0];
            if (actDevice == null)
                actDevice = ((APIDALIChannelControl)tpChnl).Cache.GearAll;
            else
            {
                if (actDevice.ShortAddress.Type == DALIAddress.ADDRESS_TYPE.GROUP)
                    actDevice = ((APIDALIChannelControl)tpChnl).Cache.GearGroups[actDevice.ShortAddress.Address];
                else if (actDevice.ShortAddress.Type == DALIAddress.ADDRESS_TYPE.UNADDRESSED)
                    actDevice = ((APIDALIChannelControl)tpChnl).Cache.GearUnaddr;
                else
                    actDevice = ((APIDALIChannelControl)tpChnl).Cache.GearAll;
            }

            if (actDevice.ShortAddress.Type == DALIAddress.ADDRESS_TYPE.GROUP)
            {
                selDGrp.SelectedIndex = actDevice.ShortAddress.Address + 2;
            }
            else if (actDevice.ShortAddress.Type == DALIAddress.ADDRESS_TYPE.UNADDRESSED)
            {
                selDGrp.SelectedIndex = 1;
            }
            else
            {
                selDGrp.SelectedIndex = 0;
            }

            updateDALIText();
        }

        #endregion

        #region  "Language Property"

        private Dictionary<string, string> suplTexts = new Dictionary<string, string> {
            {"msgK02" , "Upload attributes"},
            {"msgK03" , "ALL"},
            {"msgK06" , "GROUP ACTION!! Apply to multiple luminaires!!" + Environment.NewLine + "You are updating multiple luminaires " +
                        "with the unique attributes? Select Yes to continue."},
            {"msgK07","GROUP ACTION!! RECONFIRM!!"+Environment.NewLine +
            "Click Yes to update all luminaire with the same attributes."}
        };

        #endregion

        public string[] FadeRate = new string[] { "0 (N/A)", "1 (357 steps/s)", "2 (253 steps/s)", "3 (178 steps/s)", "4 (126 steps/s)", "5 (89 steps/s)", "6 (63 steps/s)", "7 (44 steps/s)", "8 (31 steps/s)", "9 (22 steps/s)", "10 (15.8 steps/s)", "11 (11.18 steps/s)", "12 (7.90 steps/s)", "13 (5.59 steps/s)", "14 (3.95 steps/s)", "15 (2.79 steps/s)" };

        #region "Initializations"

        /// <summary>
        /// constructor
        /// </summary>
        public DALI102GearGroupBasic()
        {
            InitializeComponent();
            changeLanguageTextAtPost();
            this.DoubleBuffered = true;

            groupBoxs = new GroupBox[] { gbp2_1, gbp2_2, gbp2_5, gbp2_7, gbp2_8, gbp2_9, gbp2_10 };
            groupBoxsDT8 = new GroupBox[] { gbp2_1, gbp2_2, gbpCl1, gbp2_5, gbp2_7, gbp2_8, gbp2_9, gbp2_10 };

            Groups = new CheckBox[] { dlGP0, dlGP1, dlGP2, dlGP3, dlGP4, dlGP5, dlGP6, dlGP7, dlGP8, dlGP9, dlGP10, dlGP11, dlGP12, dlGP13, dlGP14, dlGP15 };

            Scenes = new TextBox[] { dlSC0, dlSC1, dlSC2, dlSC3, dlSC4, dlSC5, dlSC6, dlSC7, dlSC8, dlSC9, dlSC10, dlSC11, dlSC12, dlSC13, dlSC14, dlSC15 };

            gboxReoder = new GroupBoxReorder(new GroupBox[0], panel1, components, dlChannel, 2);
            gboxReoder.OnGroupBoxResize = OnGroupBoxResize;


            //set tags
            for (int g = 0; g < Groups.Length; g++)
            {
                Groups[g].Tag = g;
                Groups[g].CheckedChanged += dlGP0_CheckedChanged;
            }

            for (int e = 0; e < Scenes.Length; e++)
            {
                Scenes[e].Tag = e;
                Scenes[e].Enter += slSC0_Enter;
                Scenes[e].TextChanged += dlSC0_TextChanged;
                Scenes[e].MouseDoubleClick += dlSC0_MouseDoubleClick;
            }
        }

        private void OnGroupBoxResize()
        {
            ignoreColoscenes2.Visible = false;
        }

        void slSC0_Enter(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            if (!actDevice.hasDeviceType(8)) return;
            foreach (TextBox txt in Scenes)
            {
                if (txt != sender) txt.BackColor = Color.LightCyan;
            }

            ignoreColoscenes.Visible = true;
            TextBox txt3 = (TextBox)sender;
            txt3.BackColor = Color.Cyan;

            int d = 0;
            Int32.TryParse(txt3.Tag.ToString(), out d);

            //set the current clicked channel
            if (doAllChnls)
            {
                DALI102Gear[] gears = new DALI102Gear[gateway.Channels.Length];
                for (int g = 0; g < gears.Length; g++)
                    gears[g] = ((APIDALIChannelControl)gateway.Channels[g]).Cache.getGearAtSameAddresss(actDevice.ShortAddress);

                ignoreColoscenes.changeWorkingObject(gateway, gears, (10 + d), false);
            }
            else
            {
                ignoreColoscenes.changeWorkingObject(gateway, new DALI102Gear[] { actDevice }, (10 + d), false);
            }
        }

        void dlGP0_CheckedChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;

            int d = 0;
            Int32.TryParse(((CheckBox)sender).Tag.ToString(), out d);
            actDevice.Groups[d] = ((CheckBox)sender).Checked;

            util.DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, null, 11000 + d);
        }

        void dlSC0_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;

            int d = 0;
            Int32.TryParse(((TextBox)sender).Tag.ToString(), out d);
            string p = ((Control)sender).Text;

            actDevice.Scenes[d] = (short)DALI102Gear.getDALIArcLevelByString(p);
            util.DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, null, 12100 + d);
        }

        void dlSC0_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;

            int d = 0;
            Int32.TryParse(((TextBox)sender).Tag.ToString(), out d);

            util.DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, null, 12000 + d);
        }

        public void showDALIArcLevelText(DALI102Gear gr)
        {
            string p = DALI102Gear.getDimmingPercentageInText(gr.ArcLevel);
            if (gr.ArcLevel >= 0 && gr.ArcLevel < 255)
            {
                dlArcLevel.Text = gr.ArcLevel + " / 254 - " + p;
                dlArcLvTracker.Value = gr.ArcLevel;
            }
            else
            {
                dlArcLevel.Text = "-- / 254 - Unknown";
                dlArcLvTracker.Value = 0;
            }
        }

        public delegate void SimpleHandler();
        public delegate void Simple102DeviceHandler(DALI102Gear dev);

        public void updateDALIText()
        {
            stopHandleEvents = true;
            try
            {
                if (actDevice == null)
                {
                    ignoreColoscenes.Visible = false;
                    label1.Enabled = false;
                    label50.Enabled = false;
                    gboxReoder.changeGroupBox(new GroupBox[0]);
                    return;
                }
                this.SuspendLayout();
                var isDT8 = actDevice.hasDeviceType(8);
                ignoreColoscenes.Visible = isDT8;
                label1.Enabled = isDT8;
                label50.Enabled = isDT8;

                if (isDT8)
                {
                    gboxReoder.changeGroupBox(groupBoxsDT8);
                    slSC0_Enter(dlSC0, null);
                }
                else
                {
                    gboxReoder.changeGroupBox(groupBoxs);
                }

                DALI102Gear device = actDevice;

                if (doAllChnls) dlChannel.Text = suplTexts["msgK03"];
                else
                {
                    dlChannel.Text = (char)((uint)'A' + device.ChannelID) + "";
                }

                dlDisName.Text = device.DisplayName;

                showDALIArcLevelText(device);

                dlSTFading.Checked = device.Status.ArcFading;
                dlSTLimit.Checked = device.Status.LimitError;
                dlSTNoAddr.Checked = device.Status.MissingShortAddr;
                dlSTRepower.Checked = device.Status.PowerCycleSeen;
                dlSTON.Checked = device.Status.ArcPowerOn;
                dlSTReset.Checked = device.Status.ResetState;
                dlSTGearError.Checked = device.Status.GearFailure;
                dlSTLamp.Checked = device.Status.LampFailure;
                dlSTDuplicated.Checked = device.Status.ReplyCorrupted;
                dlSTNoDevice.Checked = device.Status.NoReply;

                dlMaxLv.Text = DALITypeTexts.getArcDisplayText(device.MaxLevel);
                dlMinLv.Text = DALITypeTexts.getArcDisplayText(device.MinLevel);
                dlPhyMin.Text = DALITypeTexts.getArcDisplayText(device.PhysicalMinLevel);

                dlOnLv.Text = DALITypeTexts.getPowerOnDisplayText(device.PowerOnLevel);
                dlErrorLv.Text = DALITypeTexts.getPowerOnDisplayText(device.SystemFailureLevel);
                dlOpMode.Text = device.OperationMode.ToString();

                for (int f = 0; f < 16; f++)
                {
                    Groups[f].Checked = device.Groups[f];
                    Scenes[f].Text = DALITypeTexts.getArcDisplayText(device.Scenes[f]);
                }

                if (doAllChnls)
                {
                    DALI102Gear[] gears = new DALI102Gear[gateway.Channels.Length];
                    for (int g = 0; g < gears.Length; g++)
                        gears[g] = ((APIDALIChannelControl)gateway.Channels[g]).Cache.getGearAtSameAddresss(actDevice.ShortAddress);

                    ignoreDaliFadingEditor.changeWorkingObject(gateway, gears);
                    ignoreSelGroup.changeWorkingObject(gateway, gears);
                }
                else
                {
                    ignoreDaliFadingEditor.changeWorkingObject(gateway, new DALI102Gear[] { actDevice });
                    ignoreSelGroup.changeWorkingObject(gateway, new DALI102Gear[] { actDevice });
                }

                this.ResumeLayout();
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        /// <summary>
        /// download device information
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            util.DaemonBackAccessManager.startProcessWaitForm(loadData, updateDALIText, actDevice);
        }

        public void loadData(ProcessingMessage pm)
        {
            if (gateway == null) return;
            gateway.DALIQuicks.CancelReading = false;
            gateway.DALIQuicks.loadDALI102MostData(
                gateway.Channels[actDevice.ChannelID], (DALI102Gear)pm.Parameter1,
                ref pm.Cancel.Value);
            Invoke((Action)(() =>
            {
                NotifierManager.notifyAttributeChanges(this, actDevice,
                    NotifierManager.EVENT_P1_DALI_GEAR_CHANGED,
                    NotifierManager.EVENT_P2_DALI_GEAR_ONE_STATUS_CHANGED, actDevice.ShortAddress.Address);
            }));
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK06"], suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            if (MessageBox.Show(suplTexts["msgK07"], suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;
        }

        public void uploadAllData(ProcessingMessage pm)
        {
            if (gateway == null) return;

            BackendUpdateRoutine(actDevice, 1);

            for (int g = 10001; g <= 10004; g++)
            {
                if (pm.isCancel()) return;
                BackendUpdateRoutine(actDevice, g);
            }

            for (int g = 11000; g <= 11015; g++)
            {
                if (pm.isCancel()) return;
                BackendUpdateRoutine(actDevice, g);
            }

            for (int g = 12100; g <= 12115; g++)
            {
                if (pm.isCancel()) return;
                BackendUpdateRoutine(actDevice, g);
            }

            for (int g = 60010; g <= 60013; g++)
            {
                if (pm.isCancel()) return;
                BackendUpdateRoutine(actDevice, g);
            }

            if (pm.isCancel()) return;
            BackendUpdateRoutine(actDevice, 60001);
        }

        private void dlDisName_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            actDevice.DisplayName = ((Control)sender).Text;
            NotifierManager.notifyAttributeChanges(this, actDevice,
                    NotifierManager.EVENT_P1_DALI_GEAR_CHANGED,
                    NotifierManager.EVENT_P2_DALI_GEAR_NAME_CHANGED);
        }

        private void dlArcLvTracker_Scroll(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;

            actDevice.ArcLevel = (short)((TrackBar)sender).Value;
            util.DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, null, 1);
            showDALIArcLevelText(actDevice);
        }

        private void button15_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            actDevice.ArcLevel = 255;
            util.DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, null, 2);
        }

        private void dlOnLv_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            string p = ((Control)sender).Text;
            actDevice.PowerOnLevel = (short)DALI102Gear.getDALIArcLevelByString(p);
            util.DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, null, 10001);
        }

        private void dlMinLv_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            string p = ((Control)sender).Text;
            actDevice.MinLevel = (short)DALI102Gear.getDALIArcLevelByString(p);
            util.DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, null, 10004);
        }

        private void dlMaxLv_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            string p = ((Control)sender).Text;
            actDevice.MaxLevel = (short)DALI102Gear.getDALIArcLevelByString(p);
            util.DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, null, 10003);
        }

        private void dlErrorLv_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            string p = ((Control)sender).Text;
            actDevice.SystemFailureLevel = (short)DALI102Gear.getDALIArcLevelByString(p);
            util.DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, null, 10002);
        }

        private void Button8_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            actDevice.ArcLevel = 0;
            dlArcLvTracker.Value = actDevice.ArcLevel;
            util.DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, null, 1);
            showDALIArcLevelText(actDevice);
        }

        private void Button9_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            actDevice.ArcLevel = 254;
            dlArcLvTracker.Value = actDevice.ArcLevel;
            util.DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, null, 1);
            showDALIArcLevelText(actDevice);
        }

        private void Button10_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            if (actDevice.ArcLevel == 0)
            {
                actDevice.ArcLevel = 254;
            }
            else
            {
                actDevice.ArcLevel = 0;
            }
            dlArcLvTracker.Value = actDevice.ArcLevel;
            util.DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, null, 1);
            showDALIArcLevelText(actDevice);
        }

        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (!Int16.TryParse(((Control)sender).Text, out short mode)) return;
            actDevice.OperationMode = mode;
            util.DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, null, 60001);
        }

        #region "Dialogs Settings"
        private void label1_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            if (!actDevice.hasDeviceType(8)) return;
            Control c = lbPOAL;
            ignoreColoscenes2.Left = (gbp2_8.Left + c.Left);
            ignoreColoscenes2.Top = (gbp2_8.Top + dlOnLv.Top + dlOnLv.Height + dlOnLv.Margin.Bottom);
            ignoreColoscenes2.Visible = true;

            if (doAllChnls)
            {
                DALI102Gear[] gears = new DALI102Gear[gateway.Channels.Length];
                for (int g = 0; g < gears.Length; g++)
                    gears[g] = ((APIDALIChannelControl)gateway.Channels[g]).Cache.getGearAtSameAddresss(actDevice.ShortAddress);

                ignoreColoscenes2.changeWorkingObject(gateway, gears, 1, true);
            }
            else
            {
                ignoreColoscenes2.changeWorkingObject(gateway, new DALI102Gear[] { actDevice }, 1, true);
            }
            ignoreColoscenes2.BringToFront();
        }

        private void label50_Click(object sender, EventArgs e)
        {
            if (actDevice == null) return;
            if (!actDevice.hasDeviceType(8)) return;
            ignoreColoscenes2.Left = (gbp2_8.Left + label50.Left + label50.Width - ignoreColoscenes2.Width);
            ignoreColoscenes2.Top = (gbp2_8.Top + dlErrorLv.Top + dlErrorLv.Height + dlErrorLv.Margin.Bottom);
            ignoreColoscenes2.Visible = true;

            if (doAllChnls)
            {
                DALI102Gear[] gears = new DALI102Gear[gateway.Channels.Length];
                for (int g = 0; g < gears.Length; g++)
                    gears[g] = ((APIDALIChannelControl)gateway.Channels[g]).Cache.getGearAtSameAddresss(actDevice.ShortAddress);

                ignoreColoscenes2.changeWorkingObject(gateway, gears, 2, true);
            }
            else
            {
                ignoreColoscenes2.changeWorkingObject(gateway, new DALI102Gear[] { actDevice }, 2, true);
            }
            ignoreColoscenes2.BringToFront();
        }
        #endregion

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (tpChnl == null) return;

            if (selDGrp.SelectedIndex == 0) actDevice = ((APIDALIChannelControl)tpChnl).Cache.GearAll;
            else if (selDGrp.SelectedIndex == 1) actDevice = ((APIDALIChannelControl)tpChnl).Cache.GearUnaddr;
            else if (selDGrp.SelectedIndex > 0) actDevice = ((APIDALIChannelControl)tpChnl).Cache.GearGroups[selDGrp.SelectedIndex - 2];

            updateDALIText();
        }

        private void LightUpload_Click(object sender, EventArgs e)
        {
            util.DaemonBackAccessManager.startProcessWaitForm(uploadDimLv, null, actDevice);
        }

        public void uploadDimLv(ProcessingMessage pm)
        {
            if (gateway == null) return;
            DALIAddress addr = actDevice.ShortAddress;
            uint daliChannel = actDevice.ChannelID;
            for (int c = 0; c < gateway.Channels.Length; c++)
            {
                if (doAllChnls || c == daliChannel)
                {
                    gateway.Channels[c].CtrlGear.dimDirectly(addr, actDevice.ArcLevel);
                }
            }
        }

        private void uploadGroupsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int g = 0; g < 16; g++)
            {
                util.DaemonBackAccessManager.addQueueControlNoRepeat(BackendUpdateRoutine, 0, null, 11000 + g);
            }
        }

        public void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            if (actDevice == null) return;
            if (gateway == null) return;
            if (actDevice.ChannelID >= gateway.Channels.Length) return;
            if (gateway.Channels[actDevice.ChannelID] == null) return;
            DALIAddress addr = actDevice.ShortAddress;
            uint daliChannel = actDevice.ChannelID;
            for (int c = 0; c < gateway.Channels.Length; c++)
            {
                if (doAllChnls || c == daliChannel)
                {
                    var gear = ((APIDALIChannelControl)gateway.Channels[c]).Cache.getGearAtSameAddresss(addr);
                    if (p2 == 1)
                    {
                        gear.ArcLevel = actDevice.ArcLevel;
                        gateway.Channels[c].CtrlGear.dimDirectly(addr, actDevice.ArcLevel);
                    }
                    else if (p2 == 2)
                    {
                        gateway.Channels[c].CtrlGear.dimDirectly(addr, 255);
                        gear.ArcLevel = (short)gateway.Channels[c].CtrlGear.getDeviceArcLevel(addr);
                        Invoke(new Simple102DeviceHandler(showDALIArcLevelText), gear);
                    }
                    else if (p2 == 10001)
                    {
                        gear.DT8Color.PowerOnLevel.copyFrom(actDevice.DT8Color.PowerOnLevel);
                        gear.PowerOnLevel = actDevice.PowerOnLevel;
                        gear.DT8Color.PowerOnLevel.setTempOutput(gateway.Channels[c], addr);
                        gateway.Channels[c].CtrlGear.setPowerOnLevel(addr, gear.PowerOnLevel);
                    }
                    else if (p2 == 10002)
                    {
                        gear.DT8Color.SystemFailureLevel.copyFrom(actDevice.DT8Color.SystemFailureLevel);
                        gear.SystemFailureLevel = actDevice.SystemFailureLevel;
                        gear.DT8Color.SystemFailureLevel.setTempOutput(gateway.Channels[c], addr);
                        gateway.Channels[c].CtrlGear.setSystemFailureLevel(addr, gear.SystemFailureLevel);
                    }
                    else if (p2 == 10003)
                    {
                        gear.MaxLevel = actDevice.MaxLevel;
                        gateway.Channels[c].CtrlGear.setMaxLevel(addr, actDevice.MaxLevel);
                    }
                    else if (p2 == 10004)
                    {
                        gear.MinLevel = actDevice.MinLevel;
                        gateway.Channels[c].CtrlGear.setMinLevel(addr, actDevice.MinLevel);
                    }
                    else if (p2 >= 11000 && p2 <= 11015)
                    {
                        if (actDevice.Groups[p2 - 11000])
                        {
                            gear.Groups[p2 - 11000] = true;
                            gateway.Channels[c].CtrlGear.joinDeviceGroup(addr, (p2 - 11000));
                        }
                        else
                        {
                            gear.Groups[p2 - 11000] = false;
                            gateway.Channels[c].CtrlGear.leaveDeviceGroup(addr, (p2 - 11000));
                        }
                    }
                    else if (p2 >= 12000 && p2 <= 12015)
                    {
                        gateway.Channels[c].CtrlGear.recallScene(addr, (p2 - 12000));
                    }
                    else if (p2 >= 12100 && p2 <= 12115)
                    {
                        gear.DT8Color.Scenes[p2 - 12100].copyFrom(actDevice.DT8Color.Scenes[p2 - 12100]);
                        gear.Scenes[p2 - 12100] = actDevice.Scenes[p2 - 12100];
                        gear.DT8Color.Scenes[p2 - 12100].setTempOutput(gateway.Channels[c], addr);
                        gateway.Channels[c].CtrlGear.setDeviceSceneLevel(
                            addr, p2 - 12100, gear.Scenes[p2 - 12100]);
                    }
                    else if (p2 == 60001)
                    {
                        gear.OperationMode = actDevice.OperationMode;
                        gateway.Channels[c].CtrlGear.setOperationMode(addr, actDevice.OperationMode);
                    }
                    else if (p2 == 60010)
                    {
                        gear.FadeRate = actDevice.FadeRate;
                        gateway.Channels[c].CtrlGear.setFadeRate(addr, actDevice.FadeRate);
                    }
                    else if (p2 == 60011)
                    {
                        gear.FadeTime = actDevice.FadeTime;
                        gateway.Channels[c].CtrlGear.setFadeTime(addr, actDevice.FadeTime);
                    }
                    else if (p2 == 60012)
                    {
                        gear.FastFadeTime = actDevice.FastFadeTime;
                    }
                    else if (p2 == 60013)
                    {
                        gear.ExtFadeTimeBase = actDevice.ExtFadeTimeBase;
                        gear.ExtFadeTimeMultiplier = actDevice.ExtFadeTimeMultiplier;
                        gateway.Channels[c].CtrlGear.setExtFadeTime(addr, (gear.ExtFadeTimeBase & 0x0f) | (gear.ExtFadeTimeMultiplier << 4));
                    }
                }
            }
        }

        private void uploadFading_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK06"], suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            if (MessageBox.Show(suplTexts["msgK07"], suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            util.DaemonBackAccessManager.startProcessWaitForm(uploadFadings, null, actDevice);
        }

        void uploadFadings(ProcessingMessage pm)
        {
            for (int g = 60010; g <= 60013; g++)
            {
                if (pm.isCancel()) return;
                BackendUpdateRoutine(actDevice, g);
            }
        }

        private void uploadAllArcLevels_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK06"], suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            if (MessageBox.Show(suplTexts["msgK07"], suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            util.DaemonBackAccessManager.startProcessWaitForm(uploadLimitRanges, null, actDevice);
        }

        void uploadLimitRanges(ProcessingMessage pm)
        {
            for (int g = 10001; g <= 10004; g++)
            {
                if (pm.isCancel()) return;
                BackendUpdateRoutine(actDevice, g);
            }
        }

        private void uploadGroups_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK06"], suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            if (MessageBox.Show(suplTexts["msgK07"], suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            util.DaemonBackAccessManager.startProcessWaitForm(uploadGroupings, null, actDevice);
        }

        void uploadGroupings(ProcessingMessage pm)
        {
            for (int g = 11000; g <= 11015; g++)
            {
                if (pm.isCancel()) return;
                BackendUpdateRoutine(actDevice, g);
            }
        }

        private void uploadAllScenes_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK06"], suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            if (MessageBox.Show(suplTexts["msgK07"], suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            util.DaemonBackAccessManager.startProcessWaitForm(uploadScenes, null, actDevice);
        }

        void uploadScenes(ProcessingMessage pm)
        {
            for (int g = 12100; g <= 12115; g++)
            {
                if (pm.isCancel()) return;
                BackendUpdateRoutine(actDevice, g);
            }
        }

        private void txtBox_Leave(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            if (actDevice == null) return;
            stopHandleEvents = true;
            DALI102Gear device = actDevice;
            if (dlMaxLv == sender) dlMaxLv.Text = DALITypeTexts.getArcDisplayText(device.MaxLevel);
            if (dlMinLv == sender) dlMinLv.Text = DALITypeTexts.getArcDisplayText(device.MinLevel);
            if (dlPhyMin == sender) dlPhyMin.Text = DALITypeTexts.getArcDisplayText(device.PhysicalMinLevel);
            if (dlOnLv == sender) dlOnLv.Text = DALITypeTexts.getPowerOnDisplayText(device.PowerOnLevel);
            if (dlErrorLv == sender) dlErrorLv.Text = DALITypeTexts.getPowerOnDisplayText(device.SystemFailureLevel);
            if (dlOpMode == sender) dlOpMode.Text = device.OperationMode.ToString();

            for (int g = 0; g < 16; g++)
            {
                if (Scenes[g] == sender) Scenes[g].Text = DALITypeTexts.getArcDisplayText(device.Scenes[g]);
            }
            stopHandleEvents = false;

        }

        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                txtBox_Leave(sender, e);
            }
        }

        private void LightDownload_Click(object sender, EventArgs e)
        {
            util.DaemonBackAccessManager.startProcessWaitForm(downloadDimLv, 
                null, actDevice);
        }

        void downloadDimLv(ProcessingMessage pm)
        {
            if (gateway == null) return;
            actDevice.ArcLevel = (short)tpChnl.CtrlGear.getDeviceArcLevel(actDevice.ShortAddress);
            Invoke(new Simple102DeviceHandler(showDALIArcLevelText), actDevice);
        }

        private void downloadStatus_Click(object sender, EventArgs e)
        {
            if (gateway == null) return;
            actDevice.Status = tpChnl.CtrlGear.getDeviceStatus(actDevice.ShortAddress);
            updateDALIText();
        }

        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI102Basics");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI102Basics");
        }
        #endregion

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.label8 = new System.Windows.Forms.Label();
            this.btnUPL2d = new System.Windows.Forms.Button();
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
            this.label7 = new System.Windows.Forms.Label();
            this.btnUPL2c = new System.Windows.Forms.Button();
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
            this.dlChannel = new System.Windows.Forms.TextBox();
            this.gbp2_5 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dlSTNoDevice = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTRepower = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTFading = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTON = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTLamp = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTReset = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTDuplicated = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTGearError = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTNoAddr = new mivanor.jalrevo.configurator.util.AGCheckBox();
            this.dlSTLimit = new mivanor.jalrevo.configurator.util.AGCheckBox();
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
            this.label6 = new System.Windows.Forms.Label();
            this.btnUPL2b = new System.Windows.Forms.Button();
            this.label50 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbp2_7 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnUPL2a = new System.Windows.Forms.Button();
            this.ignoreDaliFadingEditor = new mivanor.jalrevo.configurator.daliforms.gear102.subform.DALIFadingEditor();
            this.gbp2_2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnONOFF = new System.Windows.Forms.Button();
            this.btnON = new System.Windows.Forms.Button();
            this.btnOFF = new System.Windows.Forms.Button();
            this.lbMDL = new System.Windows.Forms.Label();
            this.dlOpMode = new System.Windows.Forms.TextBox();
            this.gbp2_1 = new System.Windows.Forms.GroupBox();
            this.selDGrp = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbpCl1 = new System.Windows.Forms.GroupBox();
            this.ignoreSelGroup = new mivanor.jalrevo.configurator.daliforms.gear102.subform.DALIFullColorPicker();
            this.ignoreColoscenes2 = new mivanor.jalrevo.configurator.daliforms.gear102.subform.DALIColorPicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbp2_10.SuspendLayout();
            this.gbp2_9.SuspendLayout();
            this.uploadGroups.SuspendLayout();
            this.gbp2_5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlArcLvTracker)).BeginInit();
            this.gbp2_8.SuspendLayout();
            this.gbp2_7.SuspendLayout();
            this.gbp2_2.SuspendLayout();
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
            this.btnUPL2.Location = new System.Drawing.Point(126, 6);
            this.btnUPL2.Name = "btnUPL2";
            this.btnUPL2.Size = new System.Drawing.Size(110, 32);
            this.btnUPL2.TabIndex = 17;
            this.btnUPL2.Text = "Upload";
            this.btnUPL2.UseVisualStyleBackColor = true;
            this.btnUPL2.Visible = false;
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
            this.gbp2_10.Controls.Add(this.label8);
            this.gbp2_10.Controls.Add(this.btnUPL2d);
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
            this.gbp2_10.Location = new System.Drawing.Point(3, 874);
            this.gbp2_10.Name = "gbp2_10";
            this.gbp2_10.Size = new System.Drawing.Size(484, 325);
            this.gbp2_10.TabIndex = 700;
            this.gbp2_10.TabStop = false;
            this.gbp2_10.Text = "Scene Arc Levels:";
            this.gbp2_10.Visible = false;
            // 
            // label8
            // 
            this.label8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label8.Image = global::mivanor.jalrevo.Properties.Resources.tbl_up_down_2Rev;
            this.label8.Location = new System.Drawing.Point(448, 285);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 30);
            this.label8.TabIndex = 405;
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.Click += new System.EventHandler(this.uploadAllScenes_Click);
            // 
            // btnUPL2d
            // 
            this.btnUPL2d.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPL2d.Location = new System.Drawing.Point(371, 285);
            this.btnUPL2d.Name = "btnUPL2d";
            this.btnUPL2d.Size = new System.Drawing.Size(27, 32);
            this.btnUPL2d.TabIndex = 50;
            this.btnUPL2d.Text = "Upload";
            this.btnUPL2d.UseVisualStyleBackColor = true;
            this.btnUPL2d.Visible = false;
            this.btnUPL2d.Click += new System.EventHandler(this.uploadAllScenes_Click);
            // 
            // ignoreColoscenes
            // 
            this.ignoreColoscenes.BackColor = System.Drawing.SystemColors.Window;
            this.ignoreColoscenes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ignoreColoscenes.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.ignoreColoscenes.Location = new System.Drawing.Point(37, 159);
            this.ignoreColoscenes.Name = "ignoreColoscenes";
            this.ignoreColoscenes.Size = new System.Drawing.Size(409, 118);
            this.ignoreColoscenes.TabIndex = 40;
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
            this.gbp2_9.Controls.Add(this.label7);
            this.gbp2_9.Controls.Add(this.btnUPL2c);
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
            this.gbp2_9.Location = new System.Drawing.Point(3, 739);
            this.gbp2_9.Name = "gbp2_9";
            this.gbp2_9.Size = new System.Drawing.Size(484, 129);
            this.gbp2_9.TabIndex = 600;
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
            // label7
            // 
            this.label7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label7.Image = global::mivanor.jalrevo.Properties.Resources.tbl_up_down_2Rev;
            this.label7.Location = new System.Drawing.Point(448, 89);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 30);
            this.label7.TabIndex = 404;
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Click += new System.EventHandler(this.uploadGroups_Click);
            // 
            // btnUPL2c
            // 
            this.btnUPL2c.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPL2c.Location = new System.Drawing.Point(371, 87);
            this.btnUPL2c.Name = "btnUPL2c";
            this.btnUPL2c.Size = new System.Drawing.Size(27, 32);
            this.btnUPL2c.TabIndex = 30;
            this.btnUPL2c.Text = "Upload";
            this.btnUPL2c.UseVisualStyleBackColor = true;
            this.btnUPL2c.Visible = false;
            this.btnUPL2c.Click += new System.EventHandler(this.uploadGroups_Click);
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
            this.gbp2_5.Controls.Add(this.dlSTNoDevice);
            this.gbp2_5.Controls.Add(this.dlSTRepower);
            this.gbp2_5.Controls.Add(this.dlSTFading);
            this.gbp2_5.Controls.Add(this.dlSTON);
            this.gbp2_5.Controls.Add(this.dlSTLamp);
            this.gbp2_5.Controls.Add(this.dlSTReset);
            this.gbp2_5.Controls.Add(this.dlSTDuplicated);
            this.gbp2_5.Controls.Add(this.dlSTGearError);
            this.gbp2_5.Controls.Add(this.dlSTNoAddr);
            this.gbp2_5.Controls.Add(this.dlSTLimit);
            this.gbp2_5.Location = new System.Drawing.Point(3, 219);
            this.gbp2_5.Name = "gbp2_5";
            this.gbp2_5.Size = new System.Drawing.Size(484, 152);
            this.gbp2_5.TabIndex = 300;
            this.gbp2_5.TabStop = false;
            this.gbp2_5.Text = "Status";
            this.gbp2_5.Visible = false;
            // 
            // label2
            // 
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Image = global::mivanor.jalrevo.Properties.Resources.tbl_up_down_2;
            this.label2.Location = new System.Drawing.Point(412, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 30);
            this.label2.TabIndex = 84;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Click += new System.EventHandler(this.downloadStatus_Click);
            // 
            // dlSTNoDevice
            // 
            this.dlSTNoDevice.BackColor = System.Drawing.SystemColors.Window;
            this.dlSTNoDevice.EditableColor = System.Drawing.SystemColors.Info;
            this.dlSTNoDevice.FocusedColor = System.Drawing.Color.Transparent;
            this.dlSTNoDevice.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlSTNoDevice.LeftAlight = true;
            this.dlSTNoDevice.Location = new System.Drawing.Point(6, 28);
            this.dlSTNoDevice.Name = "dlSTNoDevice";
            this.dlSTNoDevice.ReadOnly = true;
            this.dlSTNoDevice.Size = new System.Drawing.Size(112, 20);
            this.dlSTNoDevice.TabIndex = 11;
            this.dlSTNoDevice.Text = "No Device";
            this.dlSTNoDevice.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTNoDevice.UseVisualStyleBackColor = false;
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
            this.dlSTRepower.TabIndex = 18;
            this.dlSTRepower.Text = "Power Restart";
            this.dlSTRepower.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTRepower.UseVisualStyleBackColor = false;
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
            this.dlSTFading.TabIndex = 19;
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
            this.dlSTON.Location = new System.Drawing.Point(6, 88);
            this.dlSTON.Name = "dlSTON";
            this.dlSTON.ReadOnly = true;
            this.dlSTON.Size = new System.Drawing.Size(112, 20);
            this.dlSTON.TabIndex = 17;
            this.dlSTON.Text = "Output On";
            this.dlSTON.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTON.UseVisualStyleBackColor = false;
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
            this.dlSTLamp.TabIndex = 15;
            this.dlSTLamp.Text = "Lamp Error";
            this.dlSTLamp.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTLamp.UseVisualStyleBackColor = false;
            // 
            // dlSTReset
            // 
            this.dlSTReset.BackColor = System.Drawing.SystemColors.Window;
            this.dlSTReset.EditableColor = System.Drawing.SystemColors.Info;
            this.dlSTReset.FocusedColor = System.Drawing.Color.Transparent;
            this.dlSTReset.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlSTReset.LeftAlight = true;
            this.dlSTReset.Location = new System.Drawing.Point(6, 118);
            this.dlSTReset.Name = "dlSTReset";
            this.dlSTReset.ReadOnly = true;
            this.dlSTReset.Size = new System.Drawing.Size(112, 20);
            this.dlSTReset.TabIndex = 20;
            this.dlSTReset.Text = "At Reset Status";
            this.dlSTReset.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTReset.UseVisualStyleBackColor = false;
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
            this.dlSTDuplicated.TabIndex = 12;
            this.dlSTDuplicated.Text = "Duplicated";
            this.dlSTDuplicated.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTDuplicated.UseVisualStyleBackColor = false;
            // 
            // dlSTGearError
            // 
            this.dlSTGearError.BackColor = System.Drawing.SystemColors.Window;
            this.dlSTGearError.EditableColor = System.Drawing.SystemColors.Info;
            this.dlSTGearError.FocusedColor = System.Drawing.Color.Transparent;
            this.dlSTGearError.FocusedRingColor = System.Drawing.Color.DarkOrange;
            this.dlSTGearError.LeftAlight = true;
            this.dlSTGearError.Location = new System.Drawing.Point(6, 58);
            this.dlSTGearError.Name = "dlSTGearError";
            this.dlSTGearError.ReadOnly = true;
            this.dlSTGearError.Size = new System.Drawing.Size(112, 20);
            this.dlSTGearError.TabIndex = 14;
            this.dlSTGearError.Text = "Driver Error";
            this.dlSTGearError.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTGearError.UseVisualStyleBackColor = false;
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
            this.dlSTNoAddr.TabIndex = 13;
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
            this.dlSTLimit.TabIndex = 16;
            this.dlSTLimit.Text = "Limit Error";
            this.dlSTLimit.TickColor = System.Drawing.SystemColors.ControlText;
            this.dlSTLimit.UseVisualStyleBackColor = false;
            // 
            // dlErrorLv
            // 
            this.dlErrorLv.BackColor = System.Drawing.Color.LightCyan;
            this.dlErrorLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlErrorLv.Location = new System.Drawing.Point(382, 26);
            this.dlErrorLv.Name = "dlErrorLv";
            this.dlErrorLv.Size = new System.Drawing.Size(69, 23);
            this.dlErrorLv.TabIndex = 503;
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
            this.dlOnLv.TabIndex = 501;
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
            this.dlPhyMin.TabIndex = 507;
            // 
            // dlMaxLv
            // 
            this.dlMaxLv.BackColor = System.Drawing.Color.LightCyan;
            this.dlMaxLv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dlMaxLv.Location = new System.Drawing.Point(144, 56);
            this.dlMaxLv.Name = "dlMaxLv";
            this.dlMaxLv.Size = new System.Drawing.Size(94, 23);
            this.dlMaxLv.TabIndex = 505;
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
            this.dlMinLv.TabIndex = 506;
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
            this.gbp2_8.Controls.Add(this.label6);
            this.gbp2_8.Controls.Add(this.btnUPL2b);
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
            this.gbp2_8.Location = new System.Drawing.Point(3, 573);
            this.gbp2_8.Name = "gbp2_8";
            this.gbp2_8.Size = new System.Drawing.Size(484, 157);
            this.gbp2_8.TabIndex = 500;
            this.gbp2_8.TabStop = false;
            this.gbp2_8.Text = "Arc Level Controls";
            this.gbp2_8.Visible = false;
            // 
            // label6
            // 
            this.label6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label6.Image = global::mivanor.jalrevo.Properties.Resources.tbl_up_down_2Rev;
            this.label6.Location = new System.Drawing.Point(448, 119);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 30);
            this.label6.TabIndex = 509;
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Click += new System.EventHandler(this.uploadAllArcLevels_Click);
            // 
            // btnUPL2b
            // 
            this.btnUPL2b.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPL2b.Location = new System.Drawing.Point(371, 117);
            this.btnUPL2b.Name = "btnUPL2b";
            this.btnUPL2b.Size = new System.Drawing.Size(27, 32);
            this.btnUPL2b.TabIndex = 508;
            this.btnUPL2b.Text = "Upload";
            this.btnUPL2b.UseVisualStyleBackColor = true;
            this.btnUPL2b.Visible = false;
            this.btnUPL2b.Click += new System.EventHandler(this.uploadAllArcLevels_Click);
            // 
            // label50
            // 
            this.label50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label50.Location = new System.Drawing.Point(457, 27);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(21, 21);
            this.label50.TabIndex = 504;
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
            this.label1.TabIndex = 502;
            this.label1.Text = "C";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // gbp2_7
            // 
            this.gbp2_7.Controls.Add(this.label5);
            this.gbp2_7.Controls.Add(this.btnUPL2a);
            this.gbp2_7.Controls.Add(this.ignoreDaliFadingEditor);
            this.gbp2_7.Location = new System.Drawing.Point(3, 382);
            this.gbp2_7.Name = "gbp2_7";
            this.gbp2_7.Size = new System.Drawing.Size(484, 178);
            this.gbp2_7.TabIndex = 400;
            this.gbp2_7.TabStop = false;
            this.gbp2_7.Text = "Fading Controls";
            this.gbp2_7.Visible = false;
            // 
            // label5
            // 
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Image = global::mivanor.jalrevo.Properties.Resources.tbl_up_down_2Rev;
            this.label5.Location = new System.Drawing.Point(448, 136);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 30);
            this.label5.TabIndex = 403;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Click += new System.EventHandler(this.uploadFading_Click);
            // 
            // btnUPL2a
            // 
            this.btnUPL2a.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUPL2a.Location = new System.Drawing.Point(371, 135);
            this.btnUPL2a.Name = "btnUPL2a";
            this.btnUPL2a.Size = new System.Drawing.Size(27, 32);
            this.btnUPL2a.TabIndex = 402;
            this.btnUPL2a.Text = "Upload";
            this.btnUPL2a.UseVisualStyleBackColor = true;
            this.btnUPL2a.Visible = false;
            this.btnUPL2a.Click += new System.EventHandler(this.uploadFading_Click);
            // 
            // ignoreDaliFadingEditor
            // 
            this.ignoreDaliFadingEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoreDaliFadingEditor.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.ignoreDaliFadingEditor.Location = new System.Drawing.Point(3, 19);
            this.ignoreDaliFadingEditor.Name = "ignoreDaliFadingEditor";
            this.ignoreDaliFadingEditor.Size = new System.Drawing.Size(478, 156);
            this.ignoreDaliFadingEditor.TabIndex = 401;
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
            this.gbp2_2.Location = new System.Drawing.Point(3, 98);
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
            this.label4.Image = global::mivanor.jalrevo.Properties.Resources.tbl_up_down_2Rev;
            this.label4.Location = new System.Drawing.Point(448, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 30);
            this.label4.TabIndex = 210;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Click += new System.EventHandler(this.LightUpload_Click);
            // 
            // label3
            // 
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Image = global::mivanor.jalrevo.Properties.Resources.tbl_up_down_2;
            this.label3.Location = new System.Drawing.Point(412, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 30);
            this.label3.TabIndex = 209;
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
            this.gbp2_1.Controls.Add(this.selDGrp);
            this.gbp2_1.Controls.Add(this.lbMDL);
            this.gbp2_1.Controls.Add(this.dlChannel);
            this.gbp2_1.Controls.Add(this.lbCNAD);
            this.gbp2_1.Controls.Add(this.dlOpMode);
            this.gbp2_1.Controls.Add(this.lbNAM);
            this.gbp2_1.Controls.Add(this.dlDisName);
            this.gbp2_1.Location = new System.Drawing.Point(3, 3);
            this.gbp2_1.Name = "gbp2_1";
            this.gbp2_1.Size = new System.Drawing.Size(484, 89);
            this.gbp2_1.TabIndex = 100;
            this.gbp2_1.TabStop = false;
            this.gbp2_1.Text = "Information";
            this.gbp2_1.Visible = false;
            // 
            // selDGrp
            // 
            this.selDGrp.BackColor = System.Drawing.Color.LightCyan;
            this.selDGrp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selDGrp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selDGrp.FormattingEnabled = true;
            this.selDGrp.Items.AddRange(new object[] {
            "All",
            "Unaddressed",
            "Group 0",
            "Group 1",
            "Group 2",
            "Group 3",
            "Group 4",
            "Group 5",
            "Group 6",
            "Group 7",
            "Group 8",
            "Group 9",
            "Group 10",
            "Group 11",
            "Group 12",
            "Group 13",
            "Group 14",
            "Group 15"});
            this.selDGrp.Location = new System.Drawing.Point(188, 26);
            this.selDGrp.Name = "selDGrp";
            this.selDGrp.Size = new System.Drawing.Size(143, 24);
            this.selDGrp.TabIndex = 102;
            this.selDGrp.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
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
            this.panel1.Controls.Add(this.gbp2_8);
            this.panel1.Controls.Add(this.gbp2_2);
            this.panel1.Controls.Add(this.gbp2_7);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 578);
            this.panel1.TabIndex = 84;
            // 
            // gbpCl1
            // 
            this.gbpCl1.Controls.Add(this.ignoreSelGroup);
            this.gbpCl1.Location = new System.Drawing.Point(493, 3);
            this.gbpCl1.Name = "gbpCl1";
            this.gbpCl1.Size = new System.Drawing.Size(484, 536);
            this.gbpCl1.TabIndex = 250;
            this.gbpCl1.TabStop = false;
            this.gbpCl1.Text = "Color Editor";
            this.gbpCl1.Visible = false;
            // 
            // ignoreSelGroup
            // 
            this.ignoreSelGroup.BackColor = System.Drawing.SystemColors.Window;
            this.ignoreSelGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoreSelGroup.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.ignoreSelGroup.Location = new System.Drawing.Point(3, 19);
            this.ignoreSelGroup.Name = "ignoreSelGroup";
            this.ignoreSelGroup.Size = new System.Drawing.Size(478, 514);
            this.ignoreSelGroup.TabIndex = 0;
            // 
            // ignoreColoscenes2
            // 
            this.ignoreColoscenes2.BackColor = System.Drawing.SystemColors.Window;
            this.ignoreColoscenes2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ignoreColoscenes2.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.ignoreColoscenes2.Location = new System.Drawing.Point(493, 557);
            this.ignoreColoscenes2.Name = "ignoreColoscenes2";
            this.ignoreColoscenes2.Size = new System.Drawing.Size(409, 118);
            this.ignoreColoscenes2.TabIndex = 86;
            this.ignoreColoscenes2.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDWN);
            this.panel2.Controls.Add(this.btnUPL2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 578);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1024, 42);
            this.panel2.TabIndex = 85;
            // 
            // DALI102GearGroupBasic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "DALI102GearGroupBasic";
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
            this.gbp2_2.ResumeLayout(false);
            this.gbp2_2.PerformLayout();
            this.gbp2_1.ResumeLayout(false);
            this.gbp2_1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.gbpCl1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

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
        private System.Windows.Forms.GroupBox gbp2_2;
        private System.Windows.Forms.Button btnON;
        private System.Windows.Forms.Button btnOFF;
        private System.Windows.Forms.Button btnONOFF;
        private System.Windows.Forms.Label lbMDL;
        private System.Windows.Forms.TextBox dlOpMode;
        private System.Windows.Forms.GroupBox gbp2_1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label1;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlSTNoDevice;
        private mivanor.jalrevo.configurator.util.AGCheckBox dlSTDuplicated;
        private mivanor.jalrevo.configurator.daliforms.gear102.subform.DALIColorPicker ignoreColoscenes;
        private mivanor.jalrevo.configurator.daliforms.gear102.subform.DALIColorPicker ignoreColoscenes2;
        private mivanor.jalrevo.configurator.daliforms.gear102.subform.DALIFadingEditor ignoreDaliFadingEditor;
        private System.Windows.Forms.GroupBox gbpCl1;
        private mivanor.jalrevo.configurator.daliforms.gear102.subform.DALIFullColorPicker ignoreSelGroup;
        private System.Windows.Forms.ComboBox selDGrp;
        private System.Windows.Forms.ContextMenuStrip uploadGroups;
        private System.Windows.Forms.ToolStripMenuItem uploadGroupsToolStripMenuItem;
        private System.Windows.Forms.Button btnUPL2d;
        private System.Windows.Forms.Button btnUPL2c;
        private System.Windows.Forms.Button btnUPL2b;
        private System.Windows.Forms.Button btnUPL2a;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;

	}
}
