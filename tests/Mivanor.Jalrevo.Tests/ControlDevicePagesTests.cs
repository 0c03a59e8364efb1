using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.daliforms.control103;
using mivanor.jalrevo.configurator.daliforms.control103.AGAdvDev;
using mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst;
using mivanor.jalrevo.configurator.gateways;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.util;
using mivanor.jalrevo.standin;
using Xunit;

namespace mivanor.jalrevo.tests
{
    // The DALI-103 control device pages as the gateway tree opens them: the instance page, the
    // device page and the channel's input group page, against the stand-in gateway whose two
    // channels hold an input device at address 3 with a push button and an occupancy instance;
    // on channel B it is an advanced wall-switch module whose button has an 80-byte bank 4, and at
    // address 4 one whose button bank picks the button page (byte 1 is 0).
    public class ControlDevicePagesTests : IDisposable
    {
        private readonly StandInGatewayHost host = new StandInGatewayHost("I3:13", "I3:13@4718008310279/4:80:1=16:33=180,I4:1@4718008310279/4:80:1=0");
        private readonly MivanorGateway gateway;
        private readonly Form window = new Form();

        public ControlDevicePagesTests()
        {
            TestHome.Ensure();
            gateway = MivanorGatewayManager.createGatewayConnectionByV4SimpleIP("127.0.0.1", host.Gateway.TcpPort, "", host.Gateway.Password, 2);
            gateway.AccessLayer.setOnline();
            Assert.True(gateway.testConnection(1000) == TestConnectionResult.PASSED || gateway.signIn("", host.Gateway.Password));
            // As the gateway tree does on connecting: the notifier takes in the bus frames the gateway sends.
            gateway.startDaemonNotifier();
            // Auto Upload on: each edit is written to the device at once.
            DaemonBackAccessManager.setExecutionLevel(0);
            window.ClientSize = new System.Drawing.Size(1200, 800);
        }

        public void Dispose()
        {
            window.Dispose();
            gateway.stopDaemonNotifier();
            gateway.closeConnection();
            host.Dispose();
        }

        private T show<T>(T page) where T : Control
        {
            page.Dock = DockStyle.Fill;
            window.Controls.Add(page);
            window.Show();
            return page;
        }

        private static T find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        private DaliInstance standIn(int channel, int instance)
        {
            return host.Gateway.Channels[channel].Inputs.Single(d => d.ShortAddress == 3).Instances[instance];
        }

        private DALI103InputInstance downloadedInstance(DALI103InstancesControls page, int instance, int channel = 0, int address = 3)
        {
            DALI103Inputs dev = gateway.Channels[channel].Cache.Inputs[address];
            while (dev.Instances.Count <= instance) dev.Instances.Add(new DALI103InputInstance(dev, dev.Instances.Count));
            page.setAccessDevice(gateway, dev.Instances[instance]);
            find<Button>(page, "btnDWN").PerformClick();
            return dev.Instances[instance];
        }

        [Fact]
        public void InstanceSettingsAreReadAndWrittenThroughTheInstancePage()
        {
            DALI103InstancesControls page = show(new DALI103InstancesControls());
            downloadedInstance(page, 0);

            Assert.StartsWith("1 - ", find<TextBox>(page, "InstType").Text);
            // The stand-in's short timer of 20 steps is shown in ms.
            Assert.Equal("400", find<TextBox>(page, "BTNshortTimer").Text);

            find<TextBox>(page, "BTNshortTimer").Text = "600";
            Assert.True(Ui.waitFor(() => standIn(0, 0).Settings.TryGetValue(DALIOpCodes.DALI103INSTANCE_BTN_SET_SHORT_TIMER, out int v) && v == 30));
        }

        [Fact]
        public void GroupListsMapTheirLastEntryToNoGroup()
        {
            DALI103InstancesControls page = show(new DALI103InstancesControls());
            DALI103InputInstance inst = downloadedInstance(page, 0);
            ComboBox group = find<ComboBox>(page, "InstGroup0");
            // The stand-in's instance is in no group (255): the last entry is shown.
            Assert.Equal(group.Items.Count - 1, group.SelectedIndex);

            group.SelectedIndex = 5;
            Assert.True(Ui.waitFor(() => standIn(0, 0).Primary == 5));
            group.SelectedIndex = group.Items.Count - 1;
            Assert.Equal(255, (int)inst.PrimaryGroup);
            Assert.True(Ui.waitFor(() => standIn(0, 0).Primary == 0xFF));
        }

        [Fact]
        public void TimersKeepTheirStepsAndMinimum()
        {
            DALI103InstancesControls page = show(new DALI103InstancesControls());
            DALI103InputInstance button = downloadedInstance(page, 0);
            button.PushButtonMinShortTimer = 10;
            // 100 ms is 5 steps of 20 ms, below the minimum of 10 steps.
            find<TextBox>(page, "BTNshortTimer").Text = "100";
            Assert.Equal(10, (int)button.PushButtonShortTimer);

            DALI103InputInstance occupancy = downloadedInstance(page, 1);
            Assert.Equal(3, (int)occupancy.Type);
            // A hold timer below 10 is stored as 0 and shown as 1.
            find<TextBox>(page, "OCPholdTimer").Text = "5";
            Assert.Equal(0, (int)occupancy.OccupancyHoldTimer);
            page.setAccessDevice(gateway, occupancy);
            Assert.Equal("1", find<TextBox>(page, "OCPholdTimer").Text);
        }

        [Fact]
        public void InputGroupPageWritesItsChannelOrEveryChannel()
        {
            DALI103GroupControls page = show(new DALI103GroupControls());
            page.setAccessDevice(gateway, gateway.Channels[0]);
            find<ComboBox>(page, "InstScheme").SelectedIndex = 2;
            Assert.True(Ui.waitFor(() => standIn(0, 0).Scheme == 2 && standIn(0, 1).Scheme == 2));
            Assert.Equal(0, standIn(1, 0).Scheme);

            // Without a channel the page shows channel A's cache and writes to every channel.
            page.setAccessDevice(gateway, null);
            find<ComboBox>(page, "InstScheme").SelectedIndex = 3;
            Assert.True(Ui.waitFor(() => standIn(0, 0).Scheme == 3 && standIn(1, 0).Scheme == 3 && standIn(1, 1).Scheme == 3));
        }

        [Fact]
        public void InstanceTargetListFollowsTheInstanceSequence()
        {
            DALI103GroupControls group = show(new DALI103GroupControls());
            group.setAccessDevice(gateway, gateway.Channels[0]);
            DALI103IstanceGroupBasic page = find<DALI103IstanceGroupBasic>(group, "ignoreDalI103IstanceGroup");
            DALI103InputInstance inst = gateway.Channels[0].Cache.InputAll.Instances[0];
            ComboBox target = find<ComboBox>(page, "instTarget");
            // Entries 0 to 6 are the instance types, 7 all instances, 8 onward instance groups.
            Assert.Equal(7, target.SelectedIndex);
            target.SelectedIndex = 1;
            Assert.Equal(DALI103GenericInputsCtrl.DALIINST_TO_INSTTYPE + 1, inst.InstanceSequence);
            Assert.Equal(1, find<ComboBox>(page, "instType").SelectedIndex);
            target.SelectedIndex = 10;
            Assert.Equal(DALI103GenericInputsCtrl.DALIINST_TO_INSTGROUP + 2, inst.InstanceSequence);

            page.changeTargetDevice(gateway.Channels[0].Cache.InputAll);
            Assert.Equal(10, target.SelectedIndex);
        }

        [Fact]
        public void AdvancedInstancePageIsPickedByProductAndBankModeAndUploadsTheBank()
        {
            DALI103InstancesControls page = show(new DALI103InstancesControls());
            DALI103Inputs dev = gateway.Channels[1].Cache.Inputs[3];
            bool cancel = false;
            gateway.DALIQuicks.loadAllDALI103Banks(gateway.Channels[1], dev, null, ref cancel);
            DALI103InputInstance button = downloadedInstance(page, 0, 1);
            page.setAccessDevice(gateway, button);
            TabPage tab = find<TabPage>(page, "tbcAPPCTRL");
            // Byte 1 of the button's bank (4) is 0x10: the dimmer page, showing the bank's max level.
            AG2CtrlInst_AdvDimmer_BTN_MD1 dimmer = Assert.IsType<AG2CtrlInst_AdvDimmer_BTN_MD1>(tab.Controls.Cast<Control>().Single());
            Assert.Equal("180", find<TextBox>(dimmer, "InstAGMax").Text);

            // Auto Upload off: the typed level reaches the device only through Upload, once the
            // user answers its question with Yes.
            DaemonBackAccessManager.setExecutionLevel(1);
            find<TextBox>(dimmer, "InstAGMax").Text = "200";
            find<TabControl>(page, "tabControl1").SelectedTab = tab;
            Timer yes = new Timer { Interval = 100 };
            yes.Tick += (s, e) => Ui.openForms().Where(f => f.Modal).SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text.Replace("&", "") == "Yes")?.PerformClick();
            yes.Start();
            find<Button>(dimmer, "btnUPL").PerformClick();
            yes.Dispose();
            Assert.Equal(200, gateway.Channels[1].CtrlInput.readWholeBank(dev.ShortAddress, 4)[33]);
            ComboBox led = find<ComboBox>(dimmer, "evtLED1");
            led.SelectedIndex = led.Items.IndexOf("Red");
            // The swatch shows red, and the first indicator's bit goes into the red byte (24) only.
            Assert.Equal(System.Drawing.Color.Red, find<Label>(dimmer, "indBlk1").BackColor);
            Assert.Equal(new[] { 1, 0, 0 }, dev.Banks[4].Memory.Skip(24).Take(3).Select(b => b & 1));

            // The product has no page for its occupancy instance: the tab goes.
            page.setAccessDevice(gateway, downloadedInstance(page, 1, 1));
            Assert.DoesNotContain(tab, find<TabControl>(page, "tabControl1").TabPages.Cast<TabPage>());
        }

        [Fact]
        public void ButtonPageKeepsTheTwoWayValueWhenItsSimpleModeIsRebuilt()
        {
            DALI103InstancesControls page = show(new DALI103InstancesControls());
            DALI103Inputs dev = gateway.Channels[1].Cache.Inputs[4];
            bool cancel = false;
            gateway.DALIQuicks.loadAllDALI103Banks(gateway.Channels[1], dev, null, ref cancel);
            page.setAccessDevice(gateway, downloadedInstance(page, 0, 1, 4));
            AG2CtrlInst_AdvButton_BTN_MD1 button = Assert.IsType<AG2CtrlInst_AdvButton_BTN_MD1>(find<TabPage>(page, "tbcAPPCTRL").Controls.Cast<Control>().Single());
            // With two-way tracking on, the on/off mode's rebuild puts 0x04 in byte 50 while it
            // clears the target scenes around it.
            find<CheckBox>(button, "smpUseTwoWay").Checked = true;
            find<RadioButton>(button, "smpOnOff").Checked = true;
            // The device is read once the queued writes are done.
            bool written = false;
            DaemonBackAccessManager.addQueueControl(() => written = true);
            Assert.True(Ui.waitFor(() => written, 60000));
            Assert.Equal(0x04, gateway.Channels[1].CtrlInput.readBankMemoryRange(dev.ShortAddress, 4, 50, 1)[0]);
        }

        [Fact]
        public void WallSwitchPageWritesAnInputControlByteToThatBank()
        {
            AG2CtrlDevice_AdvWallSwitchPad page = show(new AG2CtrlDevice_AdvWallSwitchPad());
            DALI103Inputs dev = gateway.Channels[1].Cache.Inputs[3];
            bool cancel = false;
            gateway.DALIQuicks.loadAllDALI103Banks(gateway.Channels[1], dev, null, ref cancel);
            page.changeEngagedDevice(gateway, dev);
            // Instance 0's input control bank is bank 4.
            page.updateAndSendMemoryIfNeeded(0, 40, 0x21);
            Assert.True(Ui.waitFor(() => gateway.Channels[1].CtrlInput.readBankMemoryRange(dev.ShortAddress, 4, 40, 1)[0] == 0x21));
        }

        [Fact]
        public void DimmerDevicePageShowsTheInstanceItsEditsGoTo()
        {
            AG2CtrlDevice_AdvDimmer_MD1 page = show(new AG2CtrlDevice_AdvDimmer_MD1());
            DALI103Inputs dev = gateway.Channels[0].Cache.Inputs[3];
            while (dev.Instances.Count < 2) dev.Instances.Add(new DALI103InputInstance(dev, dev.Instances.Count));
            // A fresh device: its instance banks are all zero, so the page works on instance 0.
            page.changeEngagedDevice(gateway, dev, AdvanceButtonOptions.FeedbackTypes.FEEDBACKTYPE_COLOR);
            TextBox shortT = find<TextBox>(page, "shortT");
            shortT.Text = "600";
            typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(shortT, new object[] { EventArgs.Empty });
            Assert.Equal("600", shortT.Text);
            Assert.True(Ui.waitFor(() => standIn(0, 0).Settings.TryGetValue(DALIOpCodes.DALI103INSTANCE_BTN_SET_SHORT_TIMER, out int v) && v == 30));
        }

        [Fact]
        public void ChannelAppControllerSwitchIsShownOnTheDevicePageAfterAReload()
        {
            DALI103Controls page = show(new DALI103Controls());
            foreach (bool on in new[] { true, false })
            {
                // The channel page's Enable or Disable App Ctrl., then its Load All Status.
                DaemonBackAccessManager.startProcessWaitForm(on ? (ProcessingMessage.ProcessHandler)ChannelMultiAccess.InputEnableApplicationController
                    : ChannelMultiAccess.InputDisableApplicationController, null, gateway, gateway.Channels[0]);
                DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.InputLoadAllStatus, null, gateway, gateway.Channels[0]);
                page.setAccessDevice(gateway, gateway.Channels[0].Cache.Inputs[3]);
                Assert.Equal(on, find<CheckBox>(page, "dlsAppOn").Checked);
            }
        }

        [Fact]
        public void DevicePageShowsIdentificationFromBank0()
        {
            DALI103Controls page = show(new DALI103Controls());
            page.setAccessDevice(gateway, gateway.Channels[0].Cache.Inputs[3]);
            DALI103Information info = find<DALI103Information>(page, "ignoreDalI103Information");
            find<TabControl>(page, "tabControl1").SelectedTab = (TabPage)info.Parent;
            find<Button>(info, "btnDWN").PerformClick();

            ListView lines = find<ListView>(info, "infoList");
            Func<string, string> value = item => lines.Items.Cast<ListViewItem>().Single(l => l.Text == item).SubItems[1].Text;
            // The stand-in's GTIN: 04 01 23 45 68 and 0x90 plus the number of instances.
            Assert.Equal(0x040123456892UL.ToString(), value("GTIN"));
            Assert.Equal("2.0", value("IEC 62386-103 version"));
            Assert.Equal("-", value("IEC 62386-102 version"));
        }
    }
}
