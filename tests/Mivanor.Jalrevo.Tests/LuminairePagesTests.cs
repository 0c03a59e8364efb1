using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using mivanor.jalrevo.configurator;
using mivanor.jalrevo.configurator.daliforms;
using mivanor.jalrevo.configurator.daliforms.gear102;
using mivanor.jalrevo.configurator.daliforms.gear102.AGAdv;
using mivanor.jalrevo.configurator.daliforms.gear102.subform;
using mivanor.jalrevo.configurator.daliforms.others;
using mivanor.jalrevo.configurator.gateways;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.implement.smpip;
using Xunit;

namespace mivanor.jalrevo.tests
{
    /// <summary>
    /// The DALI-102 luminaire pages and the bus monitor, opened from the gateway tree of a V4 IP
    /// gateway whose channel A holds LED gear at 0 and 1 and colour (DT8) gear at 2; gear 0 is a
    /// dry-switch driver by its GTIN, with its settings in bank 3. Channel B holds emergency (DT1)
    /// gear at 0, a 1-10 V converter (DT5) at 1 and a CC driver at 5.
    /// </summary>
    public class LuminairePagesTests : IDisposable
    {
        private readonly StandInGatewayHost host;
        private readonly MivanorConfiguration cnf = new MivanorConfiguration();
        private readonly MivanorGateway gateway;
        private readonly Form window = new Form();
        private readonly GatewayLister lister = new GatewayLister();

        public LuminairePagesTests()
        {
            TestHome.Ensure();
            host = new StandInGatewayHost("G0@4718008310385/3:16:1=10:5=1:6=44,G1,G2c", "G0e,G1a,G5@4718008310361/3:80/4:40");
            gateway = MivanorGatewayManager.createGatewayConnectionByV4SimpleIP("127.0.0.1", host.Gateway.TcpPort, "", host.Gateway.Password, 2);
            gateway.AccessLayer.setOnline();
            Assert.True(gateway.testConnection(1000) == TestConnectionResult.PASSED || gateway.signIn("", host.Gateway.Password));
            cnf.addOneGateway(gateway);
            AdvanceSelector.initPages();
            // Auto Upload on, as its check box sets it: a typed value goes to the gear at once.
            CommonAttributes.DALI_AutoUploadChanges = true;
            DaemonBackAccessManager.setExecutionLevel(0);
            window.Size = new System.Drawing.Size(1200, 800);
            lister.Dock = DockStyle.Fill;
            window.Controls.Add(lister);
            window.Show();
            lister.changeNewConfigurationFile(cnf);
        }

        public void Dispose()
        {
            gateway.stopDaemonNotifier();
            gateway.closeConnection();
            NotifierManager.removeAllListeners();
            window.Dispose();
            host.Dispose();
            CommonAttributes.DALI_AutoUploadChanges = false;
            CommonAttributes.DALI_DisplayInMireds = false;
        }

        private DALIChannelControl chnl { get { return gateway.Channels[0]; } }

        private DALI102Gear gear(int a) { return chnl.Cache.Gears[a]; }

        /// <summary>Selects the tree node bound to obj, as a click does, and returns the page shown.</summary>
        private Control open(object obj)
        {
            TreeView tree = (TreeView)lister.mainContainer.Panel1.Controls[0];
            Func<TreeNodeCollection, TreeNode> find = null;
            find = nodes => nodes.Cast<TreeNode>().Select(n => (n.Tag as DALIGatewayOptionLister)?.daliObject == obj ? n : find(n.Nodes)).FirstOrDefault(n => n != null);
            tree.SelectedNode = find(tree.Nodes);
            Application.DoEvents();
            return lister.mainContainer.Panel2.Controls[0];
        }

        private static T child<T>(Control root, string name = null) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T && (name == null || c.Name == name)) return (T)c;
                T t = child<T>(c, name);
                if (t != null) return t;
            }
            return null;
        }

        /// <summary>Brings the button's tab pages to the front, as a user does, and clicks it.</summary>
        private static void click(Control root, string name)
        {
            Button b = child<Button>(root, name);
            for (Control c = b; c != null; c = c.Parent)
            {
                if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            }
            Application.DoEvents();
            b.PerformClick();
        }

        /// <summary>Presses the key in the box, as a user does.</summary>
        private static void press(Control box, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(key) });
        }

        private static TabPage[] pages(Control page)
        {
            return child<TabControl>(page).TabPages.Cast<TabPage>().ToArray();
        }

        private static void closeMessageBox(string title)
        {
            Form box = null;
            Assert.True(Ui.waitFor(() => (box = Ui.openForms().FirstOrDefault(f => f.Text == title)) != null && box.Visible));
            box.BeginInvoke(new Action(box.Close));
            Assert.True(Ui.waitFor(() => !Ui.openForms().Contains(box)));
        }

        [Fact]
        public void LuminaireLevelsAreReadChangedAndUploadedFromItsPage()
        {
            Control page = open(gear(1));
            Assert.IsType<DALI102Controls>(page);
            DALI102GearBasic basic = child<DALI102GearBasic>(page);

            click(basic, "btnDWN");
            Assert.Equal(chnl.CtrlGear.getDeviceMaxLevel(gear(1).ShortAddress), gear(1).MaxLevel);
            Assert.Equal("254", child<TextBox>(basic, "dlMaxLv").Text);
            // The gear reports device type 6, so the LED page joins the tabs; it has no colour page.
            Assert.Contains("tbDT6", pages(page).Select(p => p.Name));
            Assert.DoesNotContain("tbDT8", pages(page).Select(p => p.Name));

            // A typed level goes to the gear at once; Upload sends every level of the page.
            child<TextBox>(basic, "dlMaxLv").Text = "200";
            Assert.True(Ui.waitFor(() => chnl.CtrlGear.getDeviceMaxLevel(gear(1).ShortAddress) == 200));
            gear(1).SystemFailureLevel = 100;
            DaemonBackAccessManager.startProcessWaitForm(basic.uploadAllData, basic.updateDALIText, gear(1));
            Assert.Equal(100, chnl.CtrlGear.getDeviceSystemFailureLevel(gear(1).ShortAddress));
        }

        [Fact]
        public void SceneStoredInTheEditorIsRecalledFromTheLuminairePage()
        {
            DALI102ScenesEditor editor = child<DALI102ScenesEditor>(open(chnl));
            DataGridView grid = child<DataGridView>(editor);

            click(editor, "btnLoad");
            // Only the three luminaires that answered stay listed.
            Assert.Equal(3, grid.Rows.Count);
            grid.Rows[0].Cells["cS5"].Value = "150";
            grid.Rows[0].Cells["cG2"].Value = true;
            DaemonBackAccessManager.startProcessWaitForm(editor.uploadData, gateway, chnl);
            Assert.Equal(150, chnl.CtrlGear.getDeviceSceneLevelAt(gear(0).ShortAddress, 5));
            Assert.Equal(1 << 2, chnl.CtrlGear.getDeviceGroups(gear(0).ShortAddress));

            // A double click on scene 5 of the luminaire page recalls it.
            child<DALI102GearBasic>(open(gear(0))).BackendUpdateRoutine(gear(0), 12005);
            Assert.Equal(150, chnl.CtrlGear.getDeviceArcLevel(gear(0).ShortAddress));
        }

        [Fact]
        public void MemoryBanksAreReadIntoTheBankPage()
        {
            DALI102MemoryBank banks = child<DALI102MemoryBank>(open(gear(0)));

            click(banks, "btnDWABK");
            // Byte 2 of bank 0 is the last bank; byte 0 of each bank its last location.
            Assert.Equal(gear(0).Banks[0].Memory[2] + 1, gear(0).Banks.Count);
            Assert.Equal(gear(0).Banks[0].Memory[0] + 1, gear(0).Banks[0].Memory.Count);
            Assert.Equal(chnl.CtrlGear.readWholeBank(gear(0).ShortAddress, 1), gear(0).Banks[1].Memory.ToArray());
            ComboBox list = child<ComboBox>(banks, "mmBanks");
            Assert.Equal(gear(0).Banks.Count, list.Items.Count);
            Assert.StartsWith("[D]", list.Items[0].ToString());
        }

        [Fact]
        public void ColourTemperatureTypedOnTheColourPageIsSetOnTheGear()
        {
            Control page = open(gear(2));
            click(child<DALI102GearBasic>(page), "btnDWN");
            TabPage colour = pages(page).Single(p => p.Name == "tbDT8");

            child<TextBox>(child<DALIFullColorPicker>(colour), "currntCT").Text = "3000";
            // 3000 K is 333 mirek.
            Assert.Equal(333, gear(2).DT8Color.CurrentColorTemperature);
            Assert.True(Ui.waitFor(() => chnl.CtrlColor.getCurrentColorTemperature(gear(2).ShortAddress) == 333));
        }

        [Fact]
        public void ColourPageInMirekShowsTheCurrentAndLimitsInMirek()
        {
            CommonAttributes.DALI_DisplayInMireds = true;
            Control page = open(gear(2));
            click(child<DALI102GearBasic>(page), "btnDWN");
            DALIFullColorPicker colour = child<DALIFullColorPicker>(pages(page).Single(p => p.Name == "tbDT8"));

            // The stand-in's gear is at 250 mirek (4000 K) between 370 (2702 K) and 153 (6535 K).
            Assert.Equal(new[] { "370", "250", "153" }, new[] { "warmCT", "currntCT", "coolCT" }.Select(n => child<TextBox>(colour, n).Text));

            // Return sets a typed warmest limit, and in each box leaves its own value in mirek.
            child<TextBox>(colour, "warmCT").Text = "360";
            foreach (string n in new[] { "warmCT", "currntCT" }) press(child<TextBox>(colour, n), Keys.Return);
            Assert.Equal(new[] { "360", "250" }, new[] { "warmCT", "currntCT" }.Select(n => child<TextBox>(colour, n).Text));
        }

        [Fact]
        public void ColourPickerWithNoLuminaireBoundTakesTheUsersInputWithoutFailing()
        {
            DALIFullColorPicker colour = new DALIFullColorPicker();
            window.Controls.Add(colour);
            colour.BringToFront();
            Func<Type, string, MethodInfo> on = (t, name) => t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);

            // None of these throws: a click on the colour wheel, the temperature and a primary's
            // slider moved, a warmest limit entered with Return and a control type picked.
            on(typeof(Control), "OnMouseDown").Invoke(child<PictureBox>(colour, "colorBoard"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 190, 100, 0) });
            foreach (string n in new[] { "rgbCTBar", "pbar0" }) on(typeof(TrackBar), "OnScroll").Invoke(child<TrackBar>(colour, n), new object[] { EventArgs.Empty });
            child<TextBox>(colour, "warmCT").Text = "360";
            press(child<TextBox>(colour, "warmCT"), Keys.Return);
            child<ComboBox>(colour, "rgbCtrl").SelectedIndex = 1;
        }

        [Fact]
        public void DeviceTypePagesWriteAValueThatTheirDownloadReadsBack()
        {
            DALI102Gear led = gear(1), emergency = gateway.Channels[1].Cache.Gears[0], converter = gateway.Channels[1].Cache.Gears[1];
            Func<DALI102Gear, Control> opened = g => { Control p = open(g); click(child<DALI102GearBasic>(p), "btnDWN"); return p; };

            // LED: the fast fade time picked goes to the gear at once.
            DALI207LED_V20 dt6 = child<DALI207LED_V20>(opened(led));
            child<ComboBox>(dt6, "ledFastTime").SelectedIndex = 10;
            Assert.True(Ui.waitFor(() => chnl.CtrlLED.getFastFadeTime(led.ShortAddress) == 10));
            led.DT6LED.LEDFastFadingTime = 0;
            click(dt6, "btnDWN");
            Assert.Equal(10, child<ComboBox>(dt6, "ledFastTime").SelectedIndex);

            // Emergency: the emergency level typed.
            DALI202Emergency dt1 = child<DALI202Emergency>(opened(emergency));
            child<TextBox>(dt1, "dt1EmLv").Text = "100";
            Assert.True(Ui.waitFor(() => gateway.Channels[1].CtrlEmergency.getEmergencyLevel(emergency.ShortAddress) == 100));
            emergency.DT1Emergency.EmergencyLevel = 0;
            click(dt1, "btnDWN");
            Assert.Equal("100", child<TextBox>(dt1, "dt1EmLv").Text);
            // Inhibit shows in the status box of that name after a Download.
            click(dt1, "button3");
            click(dt1, "btnDWN");
            Assert.True(child<CheckBox>(dt1, "dt1ST0").Checked);

            // Converter: the pull-up ticked.
            var dt5 = child<configurator.daliforms.gear102.DALI206Analog>(opened(converter));
            child<CheckBox>(dt5, "anaSPull").Checked = true;
            Assert.True(Ui.waitFor(() => gateway.Channels[1].CtrlAnalog.getConverterStatus(converter.ShortAddress).PullUpTurnOn));
            converter.DT5Analog.AnalogStatus.PullUpTurnOn = false;
            click(dt5, "btnDWN");
            Assert.True(child<CheckBox>(dt5, "anaSPull").Checked);
            // Output Voltage shows the output level read in volts: 10.0 at full output (254).
            Assert.Equal("10.0", child<TextBox>(dt5, "textBox1").Text);
        }

        [Fact]
        public void AdvancedDriverPageIsPickedByGtinAndUploadsItsSettings()
        {
            Control page = open(gear(0));
            click(child<DALI102GearBasic>(page), "btnDWMM");
            // Bank 3 byte 1 is function 10: the dry-switch page, its time from bytes 5 and 6.
            AG2GearDrySwitch3 driver = child<AG2GearDrySwitch3>(pages(page).Single(p => p.Name == AdvanceSelector.TabPageDisplayName));
            Assert.Equal("300", child<TextBox>(driver, "agontime").Text);

            // Auto Upload off: the typed time reaches the driver only through Upload.
            DaemonBackAccessManager.setExecutionLevel(1);
            child<TextBox>(driver, "agontime").Text = "1000";
            DaemonBackAccessManager.startProcessWaitForm(driver.saveData);
            Assert.Equal(new byte[] { 3, 232 }, chnl.CtrlGear.readWholeBank(gear(0).ShortAddress, 3).Skip(5).Take(2));
        }

        [Fact]
        public void CCDriverPageSectionUploadsWriteTheirBytes()
        {
            DALIChannelControl b = gateway.Channels[1];
            DALI102Gear cc = b.Cache.Gears[5];
            Control page = open(cc);
            click(child<DALI102GearBasic>(page), "btnDWMM");
            AG2GearCCD4i1LED driver = child<AG2GearCCD4i1LED>(pages(page).Single(p => p.Name == AdvanceSelector.TabPageDisplayName));

            // Bank 3 as the page's fields leave it: bytes 15, 5 and 40 belong to sections 1, 2 and 4.
            cc.Banks[3].Memory[15] = 11; cc.Banks[3].Memory[5] = 22; cc.Banks[3].Memory[40] = 33;
            click(driver, "btnUPLD1"); click(driver, "btnUPLD2"); click(driver, "btnUPLD4");
            byte[] bank = b.CtrlGear.readWholeBank(cc.ShortAddress, 3);
            Assert.Equal(new byte[] { 11, 22, 33 }, new[] { bank[15], bank[5], bank[40] });

            // Thermal protection ticked and unticked again: it stays off, its bytes 64 to 67 zero.
            CheckBox thermal = child<CheckBox>(driver, "agCCThmlPro");
            thermal.Checked = true;
            thermal.Checked = false;
            Assert.False(thermal.Checked);
            Assert.Equal(new byte[4], cc.Banks[3].Memory.Skip(64).Take(4));
        }

        [Fact]
        public void LuminaireIsMovedToANewShortAddress()
        {
            DALI102Controls page = (DALI102Controls)open(gear(1));
            ProcessingMessage pm = new ProcessingMessage(page.assignOneGear);
            pm.Parameter1 = chnl;
            pm.Parameter2 = gear(1).ShortAddress;
            pm.Parameter3 = 9;
            pm.ShowDialog();
            closeMessageBox("Passed");

            Assert.True(chnl.CtrlGear.isDeviceExist(DALIAddress.fromIndividualShortAddress(9)));
            Assert.False(chnl.CtrlGear.isDeviceExist(gear(1).ShortAddress));
            // The others keep their addresses.
            Assert.True(chnl.CtrlGear.isDeviceExist(gear(0).ShortAddress));
        }

        /// <summary>
        /// A placeholder image in the decoder's format: the header (block 0) counts three blocks
        /// and ends with the new version 3.4; two blocks of data follow. A header length under 65
        /// makes a header the luminaire rejects.
        /// </summary>
        private static Firmware105FileDecoder placeholderFirmware(byte length = 65)
        {
            byte[] header = new byte[65];
            header[1] = length; header[16] = 3; header[63] = 3; header[64] = 4;
            string image = "2026-01-20 LED-PLACEHOLDER 3.4\r\n--------------------\r\n00 " + BitConverter.ToString(header).Replace("-", "")
                + "\r\n01 0102030405060708090A\r\n02 0B0C0D\r\n";
            Firmware105FileDecoder file = new Firmware105FileDecoder();
            file.decodeFirmwareFile(new StringReader(image));
            return file;
        }

        /// <summary>
        /// The packed addresses the DALI-105 transfer command frames of the code (1 Restart, 3 Finish
        /// Update, 4 Cancel) on channel A go to, as the bus carries them.
        /// </summary>
        private List<uint> commandTargets(uint code)
        {
            List<uint> to = new List<uint>();
            host.Gateway.Channels[0].Traffic += (c, bits, data, sent, collided) => { if (bits == 32 && (data >> 8 & 0xFFFF) == (0xFB00 | code)) lock (to) to.Add(data >> 24); };
            return to;
        }

        [Fact]
        public void DeviceFirmwareIsSentToALuminaireWhichThenReportsTheNewVersion()
        {
            List<uint> finish = commandTargets(3), cancel = commandTargets(4), restart = commandTargets(1);
            string rejected = null;
            uint[] cancelled = null, restarted = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            // Answers the upgrade's confirmation with Yes.
            System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer { Interval = 100 };
            yes.Tick += (s, e) => { Form box = Ui.openForms().FirstOrDefault(f => f.Text == "Firmware Upgrade"); if (box != null) box.DialogResult = DialogResult.Yes; };
            timer.Tick += (s, e) =>
            {
                DALIFirmwareUpdateForm form = Ui.openForms().OfType<DALIFirmwareUpdateForm>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Stop();
                // Open File decodes the chosen file into the form; a click on label 1 picks the luminaire.
                Action<Firmware105FileDecoder> openFile = file => typeof(DALIFirmwareUpdateForm).GetField("file105", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, file);
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(child<Label>(form, "addr1"), new object[] { EventArgs.Empty });
                // With "Stop when block 0 is failed." ticked, a header the luminaire rejects ends the update there.
                openFile(placeholderFirmware(64));
                child<CheckBox>(form, "ckStopBlock0").Checked = true;
                form.Runner();
                rejected = string.Join("|", child<TextBox>(form, "fmSNT").Lines.Where(l => l != ""));
                // An upgrade cancelled at once; after Go Back the Commands tab cancels and restarts the luminaire's update.
                openFile(placeholderFirmware());
                yes.Start();
                click(form, "btnUpgrade");
                yes.Stop();
                click(form, "btnCancel");
                Ui.waitFor(() => "2".Equals(child<Button>(form, "btnCancel").Tag));
                click(form, "btnCancel");
                click(form, "button1");
                click(form, "button2");
                lock (cancel) cancelled = cancel.ToArray();
                lock (restart) restarted = restart.ToArray();
                form.Runner();
                click(form, "btnClose");
            };
            timer.Start();
            click(open(gear(1)), "btnFMUP");
            timer.Dispose();
            yes.Dispose();

            Assert.EndsWith("Transfer Block #0/3|Cancel", rejected);
            // Both sent twice to the luminaire (address 1 packed as 2).
            Assert.Equal(new uint[] { 2, 2 }, cancelled);
            Assert.Equal(new uint[] { 2, 2 }, restarted);

            // Bank 0 bytes 9 and 10 hold the firmware version; the other luminaire keeps its own.
            Assert.Equal(new byte[] { 3, 4 }, chnl.CtrlGear.readWholeBank(gear(1).ShortAddress, 0).Skip(9).Take(2));
            Assert.Equal(new byte[] { 1, 2 }, chnl.CtrlGear.readWholeBank(gear(0).ShortAddress, 0).Skip(9).Take(2));
            // Finish Update goes to the luminaire alone (address 1 packed as 2), sent twice.
            Assert.Equal(new uint[] { 2, 2 }, finish);
        }

        [Fact]
        public void AG4FirmwareUpdateOfOneLuminaireFinishesItAlone()
        {
            List<uint> finish = commandTargets(3);
            DALIFirmwareUpdateFormAG4 form = new DALIFirmwareUpdateFormAG4 { passedGateway = gateway };
            // As the form stands after its download for luminaire 1, the all-gears box unchecked.
            Action<string, object> set = (name, value) => typeof(DALIFirmwareUpdateFormAG4).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
            set("file105", placeholderFirmware());
            set("selAddr", 1);
            set("selType", 102);
            form.Show();
            form.firmwareUpdateStart(chnl);
            form.Close();
            Assert.Equal(new uint[] { 2, 2 }, finish);
        }

        [Fact]
        public void BusMonitorShowsTheDecodedFramesOfEachBus()
        {
            AGDALIMonitorForm monitor = new AGDALIMonitorForm();
            window.Controls.Add(monitor);
            monitor.BringToFront();
            try
            {
                // The gateway sends its bus frames from the sign-in on.
                monitor.setWorkingGateway(cnf);
                ListView log = monitor.listView1;

                click(open(gear(0)), "btnMAX");
                Assert.True(Ui.waitFor(() => log.Items.Cast<ListViewItem>().Any(i => i.SubItems[7].Text == "Gear #0, Recall Max Level")));

                // A reply is read against the last command of its own bus: Query Short Address on
                // channel 20, a level on channel 21, then channel 20's answer.
                Func<int, int, uint, byte[]> frame = (ch, bits, data) => new byte[] { 0xD5, 0xD5, 11, (byte)(0xC0 | ch), 0, 0, 0xFF,
                    (byte)((bits == 8 ? 0 : 0x80) | bits), 0, (byte)(data >> 24), (byte)(data >> 16), (byte)(data >> 8), (byte)data, 0xD5 };
                monitor.DALIEventListener(gateway, frame(20, 16, 0xBB00), DateTime.Now);
                monitor.DALIEventListener(gateway, frame(21, 16, 0x0A80), DateTime.Now);
                monitor.DALIEventListener(gateway, frame(20, 8, 0x0B), DateTime.Now);
                Assert.True(Ui.waitFor(() => log.Items.Cast<ListViewItem>().Any(i => i.SubItems[7].Text == "Reply: 11(0x0B), Short Address: 5")));
            }
            finally
            {
                monitor.closeThread();
            }
        }

        /// <summary>Stops the monitor's polling thread and lets its last list update in before the window goes.</summary>
        private static void stop(AGDALIMonitorForm monitor)
        {
            System.Threading.Thread poll = (System.Threading.Thread)typeof(AGDALIMonitorForm).GetField("localThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(monitor);
            monitor.closeThread();
            Ui.waitFor(() => !poll.IsAlive);
        }

        [Fact]
        public void BusMonitorKeepsListingWhenCleanLogsAndActiveAreClickedWhileItWritesTheLog()
        {
            AGDALIMonitorForm monitor = new AGDALIMonitorForm();
            window.Controls.Add(monitor);
            monitor.BringToFront();
            try
            {
                monitor.setWorkingGateway(cnf);
                // Many sent frames keep the polling thread writing the log file while the user clicks.
                Func<byte, byte[]> dim = a => new byte[] { 0xD5, 0xD5, 11, 0xC0, 0, 0, 0xFF, 0x90, 0, 0, 0, a, 0xFE, 0xD5 };
                for (int i = 0; i < 5000; i++) monitor.DALIEventListener(gateway, dim(2), DateTime.Now);
                CheckBox active = child<CheckBox>(monitor, "mmAct");
                for (DateTime end = DateTime.Now.AddSeconds(2); DateTime.Now < end; )
                {
                    child<Button>(monitor, "btnCNL").PerformClick();
                    active.Checked = !active.Checked;
                }
                active.Checked = true;

                monitor.DALIEventListener(gateway, dim(4), DateTime.Now);
                Assert.True(Ui.waitFor(() => monitor.listView1.Items.Cast<ListViewItem>().Any(i => i.SubItems[7].Text == "Direct Dim #2 To 100% (254/254)")));
            }
            finally
            {
                stop(monitor);
            }
        }

        [Fact]
        public void BusMonitorMutesTheInputsOnReceivedDataAlsoWithAGatewayWithoutChannels()
        {
            AGDALIMonitorForm monitor = new AGDALIMonitorForm();
            window.Controls.Add(monitor);
            monitor.BringToFront();
            MivanorConfiguration both = new MivanorConfiguration();
            both.Gateways.Add(new MivanorGateway(new LORBETOR4SimpleIPAccessImp("127.0.0.1", host.Gateway.TcpPort)));
            both.Gateways.Add(gateway);
            CommonAttributes.DALI_MuteAllDevices = true;
            try
            {
                monitor.setWorkingGateway(both);
                // A 24-bit frame received on channel A: an input device's event.
                monitor.DALIEventListener(gateway, new byte[] { 0xD5, 0xD5, 11, 0xC0, 0, 0, 0xFF, 24, 0, 0, 0x81, 0x00, 0x00, 0xD5 }, DateTime.Now);
                Assert.True(Ui.waitFor(() => monitor.listView1.Items.Cast<ListViewItem>().Any(i => i.SubItems[7].Text.EndsWith("Start Quiescent Mode (Mute)"))));
            }
            finally
            {
                CommonAttributes.DALI_MuteAllDevices = false;
                stop(monitor);
            }
        }
    }
}
