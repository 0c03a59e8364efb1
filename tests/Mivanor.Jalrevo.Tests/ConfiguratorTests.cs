/*
 * Drives the configurator's own pages and dialogs end to end against a gateway that
 * StandInGatewayHost runs locally, reaching private handlers and controls by reflection through
 * call and field. Most tests connect with connectIP or connectV3, place the gateway in a Tree
 * window, open a page by selecting its node, then press buttons by invoking their click handlers.
 * They then check either the page's controls or the host's device state. Dialogs is created before
 * any step that can raise a message box, so a modal box is answered on the test thread instead of
 * blocking it. Several tests restore shared static settings or environment variables in finally
 * blocks, since later tests see the same values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using mivanor.jalrevo.configurator;
using mivanor.jalrevo.configurator.daliforms.others;
using mivanor.jalrevo.configurator.engines;
using mivanor.jalrevo.configurator.forms.subform;
using mivanor.jalrevo.configurator.gateways;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using Xunit;

namespace mivanor.jalrevo.tests
{
    /// <summary>
    /// The configurator's jobs (main window, gateway selection and pages, engines) through its own
    /// forms, against the stand-in gateway. Dialogs the forms open are answered by Dialogs.
    /// </summary>
    public class ConfiguratorTests
    {
        public ConfiguratorTests()
        {
            // xUnit builds a new instance of the class for every test, so TestHome.Ensure runs
            // before each one; its return value is used further down as the directory for project
            // files.
            TestHome.Ensure();
        }

        /// <summary>
        /// Answers every message box the code under test opens with Yes (or OK) and keeps its
        /// text; closes a finished report window. Runs on the test thread's message loop.
        /// </summary>
        private sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// Text of every message box answered, in the order the timer met them; tests look for
            /// whole messages with Assert.Contains.
            /// </summary>
            public readonly List<string> Texts = new List<string>();
            /// <summary>
            /// A Windows Forms timer ticks on the thread that pumps its messages, so ticks keep
            /// firing while a modal box runs its own loop on the test thread; with a 100 ms
            /// interval a box is answered on the next tick.
            /// </summary>
            private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

            public Dialogs()
            {
                timer.Tick += (s, e) =>
                {
                    // Each tick walks the forms open at that moment; a message box is recognised
                    // only by its type name containing "MessageBox".
                    foreach (Form f in Ui.openForms())
                    {
                        if (f.GetType().FullName.Contains("MessageBox"))
                        {
                            // The text and the button set are read from private fields of that
                            // form by name; if either field is absent, GetField returns null and
                            // the tick throws.
                            Texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            MessageBoxButtons b = (MessageBoxButtons)f.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                            // Setting DialogResult on a modally shown form closes it and returns
                            // that value to the caller; YesNo and YesNoCancel boxes get Yes and
                            // every other button set gets OK, so a confirmation always goes ahead.
                            f.DialogResult = b == MessageBoxButtons.YesNo || b == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
                        }
                        else if (f is ProcessingStatusReport && ((ProcessingStatusReport)f).Finished)
                        {
                            // A finished report window is closed so the operation that opened it
                            // can return; one still running is left for a later tick.
                            f.Close();
                        }
                    }
                };
                // Ticks start here, so boxes are handled for the whole using block that owns this
                // instance.
                timer.Start();
            }

            public void Dispose()
            {
                // Disposing the timer stops further ticks; a box still open after this point is no
                // longer answered.
                timer.Dispose();
            }
        }

        /// <summary>
        /// Finds a public or non-public instance method by name and invokes it, which is how tests
        /// press a button: the handler gets a null sender and EventArgs.Empty. An overloaded name
        /// makes GetMethod throw, a missing one yields null and a NullReferenceException, and an
        /// exception inside the handler arrives wrapped in TargetInvocationException.
        /// </summary>
        private static object call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>
        /// Reads a public or non-public instance field by name and casts it to T, so a test can
        /// reach a page's designer controls. A private field declared in a base class is not found
        /// this way, and a wrong T throws InvalidCastException.
        /// </summary>
        private static T field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>A V4 simple-IP gateway on the stand-in, online and signed in.</summary>
        private static MivanorGateway connectIP(StandInGatewayHost host)
        {
            // The gateway is built from the host's TCP port and password with an empty user name.
            // The steps that follow go online, test the link with a 3000 ms limit, sign in and
            // fill the cache's device information, in that order, before the gateway is returned.
            MivanorGateway gw = MivanorGatewayManager.createGatewayConnectionByV4SimpleIP("127.0.0.1", host.Gateway.TcpPort, "", host.Gateway.Password, 0);
            gw.setOnline();
            gw.testConnection(3000);
            gw.signIn("", host.Gateway.Password);
            gw.SmartEngineV4.readDeviceInformation(gw.Cache.DeviceInformation);
            return gw;
        }

        /// <summary>
        /// The main window's gateway tree in a window of its own, holding the given gateway.
        /// </summary>
        private sealed class Tree : IDisposable
        {
            public readonly Form Window = new Form { Width = 1400, Height = 900 };
            public readonly mivanor.jalrevo.configurator.daliforms.GatewayLister Lister = new mivanor.jalrevo.configurator.daliforms.GatewayLister { Dock = DockStyle.Fill };
            public readonly TreeView Nodes;

            public Tree(MivanorGateway gw)
            {
                // Window.Show runs before addGateway, so the lister's controls already have window
                // handles when the gateway is added and its nodes are built.
                Window.Controls.Add(Lister);
                Window.Show();
                Lister.addGateway(new[] { gw });
                // The lister's tree is private, so it is read by field name once the gateway has
                // been added.
                Nodes = field<TreeView>(Lister, "agGateways");
            }

            /// <summary>
            /// Depth-first search that checks each node before its children and returns the first
            /// node whose text equals the argument exactly; with no match at any depth it returns
            /// null.
            /// </summary>
            public static TreeNode find(TreeNodeCollection nodes, string text)
            {
                foreach (TreeNode n in nodes)
                {
                    if (n.Text == text) return n;
                    TreeNode c = find(n.Nodes, text);
                    if (c != null) return c;
                }
                return null;
            }

            /// <summary>Selects the node as a click does and returns the page it shows.</summary>
            public T open<T>(string text) where T : Control
            {
                // Setting SelectedNode raises the tree's selection events as a click would; a text
                // that matches nothing sets the selection to null.
                Nodes.SelectedNode = find(Nodes.Nodes, text);
                // DoEvents pumps pending messages so the work the selection triggers has run
                // before the panel is inspected.
                Application.DoEvents();
                // Single requires exactly one control of type T among the panel's direct children
                // and throws on none or several.
                return Lister.mainContainer.Panel2.Controls.OfType<T>().Single();
            }

            public void Dispose()
            {
                // Gateways held by the lister are closed before the window is disposed, so a test
                // using Tree leaves none of its connections open.
                Lister.closeAllGateways();
                Window.Dispose();
            }
        }

        [Fact]
        public void GatewayTreeListsTheGearAndInputDevicesTheStandInHas()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            {
                MivanorGateway gw = connectIP(host);
                try
                {
                    using (Tree t = new Tree(gw))
                    {
                        // As the channel page's Load All Status buttons do.
                        DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.GearLoadAllStatus, null, gw, gw.Channels[0]);
                        // Gear status loads first, then input status, both on channel 0, filling
                        // the gateway's cache before the tree is checked.
                        DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.InputLoadAllStatus, null, gw, gw.Channels[0]);
                        // The first root node is the gateway Tree added.
                        TreeNode root = t.Nodes.Nodes[0];
                        Assert.Contains(host.Gateway.Name, root.Text);
                        // While the found-devices flag is off, the luminaire node must hold 64
                        // children regardless of how much gear the host has.
                        Assert.Equal(64, Tree.find(root.Nodes, DALIGatewayOptionLister.DisStr_CtrlLuminaire).Nodes.Count);
                        // What the List Found Devices box does.
                        CommonAttributes.DALI_ListFoundDevices = true;
                        // Raising the local-attributes event with the list-found-device code makes
                        // the lister apply the flag; afterwards the luminaire and input nodes must
                        // count exactly the host's gear and input devices.
                        NotifierManager.notifyAttributeChanges(this, null, NotifierManager.EVENT_P1_LOCAL_ATTRIBUTES, NotifierManager.EVENT_P2_LIST_FOUND_DEVICE, 0);
                        Assert.Equal(host.Gateway.Channels[0].Gears.Count, Tree.find(root.Nodes, DALIGatewayOptionLister.DisStr_CtrlLuminaire).Nodes.Count);
                        Assert.Equal(host.Gateway.Channels[0].Inputs.Count, Tree.find(root.Nodes, DALIGatewayOptionLister.DisStr_CtrlInputs).Nodes.Count);
                        // The storage node must still be present after that rebuild.
                        Assert.NotNull(Tree.find(root.Nodes, DALIGatewayOptionLister.DisStr_CtrlStorage));
                        // A status pass that meets the tree emptied by a rebuild ends without an error.
                        t.Nodes.Nodes.Clear();
                        // backStatChecker is private, so it is invoked by name on the emptied
                        // tree; the step passes if the call returns, and ListGatewayOptions then
                        // builds the tree again.
                        call(t.Lister, "backStatChecker");
                        t.Lister.ListGatewayOptions();
                    }
                }
                finally
                {
                    // CommonAttributes is static, so the flag is turned back off even when an
                    // assertion fails; otherwise later tests would start with found devices
                    // listed.
                    CommonAttributes.DALI_ListFoundDevices = false;
                }
            }
        }

        [Fact]
        public void IPGatewayPageReadsTheClockAndSetsItToThisComputersTime()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            using (Tree t = new Tree(connectIP(host)))
            {
                // The host's clock is set to a fixed time so the text read back can be matched
                // exactly.
                host.Gateway.Device.setClock(new DateTime(2020, 2, 3, 4, 5, 6));
                LORBETOR4SmpIPGatewayOptions page = t.open<LORBETOR4SmpIPGatewayOptions>(DALIGatewayOptionLister.DisStr_CtrlConfiguration);
                // The page's own timer is switched off so that only the two handlers below change
                // the text box while it is checked.
                field<System.Windows.Forms.Timer>(page, "timer1").Enabled = false;

                // button1_Click reads the gateway clock; the expected prefix has month and day
                // without leading zeros and hour and minute with them, so the time set above reads
                // "2020-2-3 04:05". Seconds are not compared.
                call(page, "button1_Click", null, EventArgs.Empty);
                Assert.StartsWith("2020-2-3 04:05", field<TextBox>(page, "textbox14").Text);

                // button2_Click writes this computer's time; the gateway clock must then lie
                // within 5 seconds of DateTime.Now, and the box must start with the current date
                // in the same "yyyy-M-d " form.
                call(page, "button2_Click", null, EventArgs.Empty);
                Assert.True(Math.Abs((host.Gateway.Device.Clock - DateTime.Now).TotalSeconds) < 5);
                Assert.StartsWith(DateTime.Now.ToString("yyyy-M-d "), field<TextBox>(page, "textbox14").Text);
            }
        }

        [Fact]
        public void ManualScriptLineRunsAsThreadThreeFromTheTopOfTheGatewayRAM()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            using (Tree t = new Tree(connectIP(host)))
            {
                LORBETOR4SerialSEngine_ManualScripts page = t.open<LORBETOR4SerialSEngine_ManualScripts>(DALIGatewayOptionLister.DisStr_CtrlManualScript);
                // One script line is typed into the page's script box, and button6_Click runs it.
                field<TextBox>(page, "ignorerScripts").Text = "DALI.Dim(0,2,100)";
                call(page, "button6_Click", null, EventArgs.Empty);

                // The compiled line ends at the top of the 1024 RAM variables.
                List<uint> ram = new List<uint>();
                // Reading 16 variables from index 1008 covers 1008 through 1023, the last 16 of
                // the 1024; readRAMVariables must return true and fills ram.
                Assert.True(t.Lister.Configs.Gateways[0].SmartEngineV4.readRAMVariables(1008, 16, ram));
                // At least one value must be non-zero, showing the compiled line was written
                // there, while ram[15], which is variable 1023, must stay zero.
                Assert.Contains(ram, v => v != 0);
                Assert.Equal(0u, ram[15]);
            }
        }

        [Fact]
        public void UserInterfaceGenerationLeavesTheConfigurationAndTheUIFileOnTheGateway()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            using (Dialogs dialogs = new Dialogs())
            {
                MivanorGateway gw = connectIP(host);
                // A region named "Hall" is added before the tree is built, so the user-interface
                // page starts with it.
                gw.UIConfig.Regions.Add(new dali.config.UICnfRegion { Name = "Hall" });
                using (Tree t = new Tree(gw))
                {
                    LORBETOR4UI_Main page = t.open<LORBETOR4UI_Main>(DALIGatewayOptionLister.DisStr_CtrlUserInput);
                    // button4_Click runs the generation and writes its progress into the note box,
                    // which must not contain "Error".
                    call(page, "button4_Click", null, EventArgs.Empty);
                    Assert.DoesNotContain("Error", field<TextBox>(page, "xF2_Note").Text);

                    MemoryStream ui = new MemoryStream(), cnf = new MemoryStream();
                    // Each flash read must return true and writes that file into the stream; the
                    // UI file must not be empty.
                    Assert.True(gw.SmartEngineV4.Flash.readSmartPhoneUIFile(ui));
                    Assert.True(ui.Length > 0);
                    Assert.True(gw.SmartEngineV4.Flash.readConfigureFile(cnf));
                    // The configuration file is decompressed into a fresh configuration, whose
                    // first gateway must carry the same region name.
                    MivanorConfiguration stored = new MivanorConfiguration();
                    Assert.True(stored.decompressContent(cnf));
                    Assert.Equal("Hall", stored.Gateways[0].UIConfig.Regions[0].Name);
                    // Once initParameters(true) succeeds, parameter 0 must be that region name.
                    Assert.True(gw.SmartEngineV4.Flash.initParameters(true));
                    Assert.Equal("Hall", gw.SmartEngineV4.Flash.getParameter(0));

                    // Step 2's query is answered and the compile step's is not: the compile step
                    // goes on with the thread information step 2 cached.
                    host.Gateway.Device.EngineInformationReplies = 1;
                    // The note is cleared so the second run's output is judged alone: it must be
                    // non-empty and free of "Error" while the host answers only one
                    // engine-information query.
                    field<TextBox>(page, "xF2_Note").Text = "";
                    call(page, "button4_Click", null, EventArgs.Empty);
                    Assert.NotEmpty(field<TextBox>(page, "xF2_Note").Text);
                    Assert.DoesNotContain("Error", field<TextBox>(page, "xF2_Note").Text);
                }
            }
        }

        [Fact]
        public void UserInterfacePageShowsEachGatewayItIsGivenWithoutAChannel()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            {
                // Two separate connections to the same host, each with its own UIConfig.
                MivanorGateway first = connectIP(host), second = connectIP(host);
                // The second gateway's reset flag is made the opposite of the first's, so the
                // check box shows which gateway the page was given last.
                second.UIConfig.ConifgOptions.ResetAllAttributes = !first.UIConfig.ConifgOptions.ResetAllAttributes;
                LORBETOR4UI_Main page = new LORBETOR4UI_Main();
                // The node's channel may be null, and no renew flag is raised here.
                page.setAccessDevice(new MivanorConfiguration(), first, null);
                // Both calls pass a new configuration and a null channel, and the page is never
                // placed in a window.
                page.setAccessDevice(new MivanorConfiguration(), second, null);
                Assert.Equal(second.UIConfig.ConifgOptions.ResetAllAttributes, field<CheckBox>(page, "cbRstAllLum").Checked);
                // Connections made outside a Tree are closed by the test itself.
                first.closeConnection();
                second.closeConnection();
            }
        }

        [Fact]
        public void DeleteOnARegionsControlOptionKeepsEveryRegion()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            {
                MivanorGateway gw = connectIP(host);
                dali.config.UICnfRegion hall = new dali.config.UICnfRegion { Name = "Hall" }, office = new dali.config.UICnfRegion { Name = "Office" };
                // Only "Office" gets a control option, a one-state control, so the region tree's
                // second node has a child to select.
                office.UserInputControls.Add(new dali.config.UICnfRegionUserInputControl(dali.config.UICnfUserInputControls.ControlTypes.OneState));
                gw.UIConfig.Regions.Add(hall);
                gw.UIConfig.Regions.Add(office);
                using (Tree t = new Tree(gw))
                {
                    // The region editor sits in a private field of the user-interface page, and
                    // its tree in a private field of the editor.
                    LORBETOR4UI_UIRegion regions = field<LORBETOR4UI_UIRegion>(t.open<LORBETOR4UI_Main>(DALIGatewayOptionLister.DisStr_CtrlUserInput), "ignoreUIRegions");
                    TreeView tree = field<TreeView>(regions, "agRegions");
                    // The selection is the first child of the second region node, the control
                    // option and not a region.
                    tree.SelectedNode = tree.Nodes[1].Nodes[0];
                    // The Delete key goes straight to the private KeyDown handler, with the tree
                    // as sender.
                    call(regions, "agRegions_KeyDown", tree, new KeyEventArgs(Keys.Delete));
                    // Both regions must remain, in their original order.
                    Assert.Equal(new[] { hall, office }, gw.UIConfig.Regions);
                }
            }
        }

        [Fact]
        public void AutoLoginQRCodeDecodesToTheGatewaysPassword()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            {
                MivanorGateway gw = connectIP(host);
                MivanorConfiguration cfg = new MivanorConfiguration();
                // The gateway is added to a fresh configuration, and the form is given both.
                cfg.addOneGateway(gw);
                using (PopupQRcodeForm f = new PopupQRcodeForm(cfg, gw))
                {
                    // The code image is already in pictureBox1 after construction; the form is
                    // never shown.
                    System.Drawing.Bitmap image = (System.Drawing.Bitmap)field<PictureBox>(f, "pictureBox1").Image;
                    // PureBarcode tells ZXing the image holds nothing but the code, and TryHarder
                    // makes the search more thorough; Decode returns null when no code is found,
                    // which would throw here.
                    string text = new ZXing.BarcodeReader { Options = { PureBarcode = true, TryHarder = true } }.Decode(image).Text;
                    // The decoded text is Base64, and the bytes it yields are the encrypted
                    // payload.
                    byte[] data = Convert.FromBase64String(text);
                    // The code's key is the 32-byte placeholder of zeros.
                    using (System.Security.Cryptography.AesManaged aes = new System.Security.Cryptography.AesManaged { Mode = System.Security.Cryptography.CipherMode.ECB, KeySize = 256, Padding = System.Security.Cryptography.PaddingMode.None, Key = new byte[32] })
                    {
                        // Without padding, ECB decryption works block by block, so TransformBlock
                        // can write the plain text back into the same array, whose length must
                        // then be a multiple of 16 bytes.
                        aes.CreateDecryptor().TransformBlock(data, 0, data.Length, data, 0);
                    }
                    // The first four plain bytes must be a fixed header.
                    Assert.Equal(new byte[] { 65, 71, 0, 1 }, data.Take(4).ToArray());
                    // The password sits in a 32-byte field at offset 84, filled out with zero
                    // bytes that TrimEnd strips before the comparison.
                    Assert.Equal("pass", System.Text.Encoding.UTF8.GetString(data, 84, 32).TrimEnd('\0'));
                }
                gw.closeConnection();
            }
        }

        [Fact]
        public void AddressingPageGivesUnaddressedGearTheNextShortAddresses()
        {
            // The host string sets the channel's gear; the expected result shows one gear already
            // at short address 5 and two without an address.
            using (StandInGatewayHost host = new StandInGatewayHost("G-,G5,G-"))
            using (Dialogs dialogs = new Dialogs())
            using (Tree t = new Tree(connectIP(host)))
            {
                DALIGateway_DeviceAddressing page = t.open<DALIGateway_DeviceAddressing>(DALIGatewayOptionLister.DisStr_CtrlDALIAddr);
                // Addressing starts from 10, the first short address handed out.
                field<NumericUpDown>(page, "nmGStart").Value = 10;
                // The start handler runs the whole addressing pass, and Dialogs answers any box it
                // raises.
                call(page, "btnSTART_Click", null, EventArgs.Empty);

                // The host's addresses are sorted so gear order does not matter: 5 is kept, and
                // the other two gear take 10 and 11.
                int[] addresses = host.Gateway.Channels[0].Gears.Select(g => g.ShortAddress).OrderBy(a => a).ToArray();
                Assert.Equal(new[] { 5, 10, 11 }, addresses);
            }
        }

        [Fact]
        public void GatewayFirmwareUpdateLeavesThePlaceholderImagesVersionOnTheRebootedGateway()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            {
                MivanorGateway gw = connectIP(host);
                bool rebooted = false;
                // The host raises Rebooted when its device restarts; the flag records that this
                // happened during the update.
                host.Gateway.Device.Rebooted += () => rebooted = true;
                using (GatewayUpdateFirmware f = new GatewayUpdateFirmware(gw))
                {
                    f.Show();
                    // Before the update starts, the text box must already name the image's
                    // version.
                    Assert.Contains("2.0 - 20250805", field<TextBox>(f, "textBox1").Text);
                    call(f, "button1_Click", null, EventArgs.Empty);
                    // button1_Click starts the update; Ui.waitFor polls for up to 60000 ms until
                    // the start button is visible again, which marks the end of the run.
                    Ui.waitFor(() => field<Button>(f, "btnStart").Visible, 60000);
                    Assert.Contains("Gateway reboot and update", field<TextBox>(f, "textBox1").Text);
                    Assert.True(rebooted);
                    // After the reboot, the host device's version code and date must equal the
                    // image's values.
                    Assert.Equal(new uint[] { 0x02000000, 20250805 }, new[] { host.Gateway.Device.VersionCode, host.Gateway.Device.VersionDate });
                }
                gw.closeConnection();
            }
        }

        [Fact]
        public void OnlyOlderV3GatewayFirmwareAsksForAnUpdate()
        {
            // The gateway is built on an access object and never connected; only its cached
            // firmware version is read.
            MivanorGateway v3 = new MivanorGateway(new implement.v3old.MivanorV3AccessImp("127.0.0.1", 1));
            v3.Cache.DeviceInformation.LORBETOR3Extend.FirmwareVersion = "30.1.20240101";
            // An earlier build in the same line is reported as older, while a later build is not.
            Assert.True(LORBETOR3FirmwareUpdater.isOlderFirmware(v3));
            v3.Cache.DeviceInformation.LORBETOR3Extend.FirmwareVersion = "30.1.20240425";
            Assert.False(LORBETOR3FirmwareUpdater.isOlderFirmware(v3));
            // Other hardware lines are not checked.
            v3.Cache.DeviceInformation.LORBETOR3Extend.FirmwareVersion = "16.1.20200101";
            // A version from another line returns false.
            Assert.False(LORBETOR3FirmwareUpdater.isOlderFirmware(v3));
        }

        [Fact]
        public void V3FirmwareUpdateUploadsTheServersImageAndThePageThenShowsItsVersion()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            using (Dialogs dialogs = new Dialogs())
            {
                // The firmware server's model code, as the main window takes it from the EN pack at start.
                ToolDisplayLanguage.initLanguagePack(0);
                CommonAttributes.VarServerCode = ToolDisplayLanguage.getDisplayText("COMPANY", "SERVERCODE", "");
                // The variable points the firmware server at the host's firmware port and is
                // cleared in finally.
                Environment.SetEnvironmentVariable("MIVANOR_FIRMWARE_SERVER", "127.0.0.1:" + host.Gateway.FirmwarePort);
                try
                {
                    using (Tree t = new Tree(connectV3(host)))
                    {
                        LORBETOR3GatewayOptions page = t.open<LORBETOR3GatewayOptions>(DALIGatewayOptionLister.DisStr_CtrlConfiguration);
                        // Both page timers are stopped so that no polling runs between the steps.
                        field<System.Windows.Forms.Timer>(page, "timer1").Enabled = false;
                        field<System.Windows.Forms.Timer>(page, "timer2").Enabled = false;
                        // The update handler asks for confirmation of the new version and then
                        // reports the upload; Dialogs answers Yes, and both texts must match
                        // whole, line break included.
                        call(page, "button2_Click_1", null, EventArgs.Empty);
                        Assert.Contains("Your new firmware version is : 30.1.20251020\r\nPlease click on Yes to continue?", dialogs.Texts);
                        Assert.Contains("The new firmware is uploaded to the gateway. It may take few minutes to reboot.", dialogs.Texts);

                        // button13_Click downloads from the gateway, after which the version box
                        // must show the new build.
                        call(page, "button13_Click", null, EventArgs.Empty);
                        Assert.Equal("30.1.20251020", field<TextBox>(page, "ver1").Text);
                    }
                }
                finally
                {
                    Environment.SetEnvironmentVariable("MIVANOR_FIRMWARE_SERVER", null);
                }
            }
        }

        [Fact]
        public void GRIDLinkListsTheSecondGatewayAndApplyGivesBothTheGroupAndTheirChannels()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            {
                // The dialog signs in to no gateway it finds: the second one asks for no sign-in.
                standin.StandInGateway second = new standin.StandInGateway { TcpPort = 0, UdpPort = 0, BlePort = -1, MdnsPort = -1, V3Port = -1, ModbusPort = -1, FirmwarePort = -1, Seed = 2, SigninRequired = false };
                // The second gateway is started by the test and stopped in finally, so it does not
                // outlive the host.
                second.Start();
                // The discovery target lists the UDP ports of both gateways, separated by a comma.
                Environment.SetEnvironmentVariable("MIVANOR_DISCOVERY_TARGET", "127.0.0.1:" + host.Gateway.UdpPort + ",127.0.0.1:" + second.UdpPort);
                try
                {
                    MivanorGateway gw = connectIP(host);
                    // As the page's GRID group box sets it.
                    gw.Cache.DeviceInformation.LORBETOR4Extend.GRIDGroupKey = 77;
                    using (configurator.gateways.subforms.LORBETOR4IPLinkGRIDDevices f = new configurator.gateways.subforms.LORBETOR4IPLinkGRIDDevices(gw))
                    {
                        f.Show();
                        // avaiList fills as discovery answers arrive, so the test waits for a
                        // first item.
                        ListView available = field<ListView>(f, "avaiList");
                        Ui.waitFor(() => available.Items.Count > 0);
                        // Only the second gateway may be listed, not the one the dialog was opened
                        // for; sub-item 3 must hold its two UUID parts in upper-case hex, at least
                        // two digits each, joined by a dot.
                        Assert.Equal(second.Device.Uuid1.ToString("X2") + "." + second.Device.Uuid2.ToString("X2"), available.Items.Cast<ListViewItem>().Single().SubItems[3].Text);
                        available.Items[0].Selected = true;
                        call(f, "button1_Click_1", null, EventArgs.Empty);
                        // button1_Click_1 acts on the selected item and button1_Click applies;
                        // leaving the using block disposes the dialog.
                        call(f, "button1_Click", null, EventArgs.Empty);
                    }
                    // Both devices must end up with group key 77, the dialog's own gateway on GRID
                    // channel 0 and the added one on channel 1.
                    Assert.Equal(new uint[] { 77, 77 }, new[] { host.Gateway.Device.GridGroupKey, second.Device.GridGroupKey });
                    Assert.Equal(new[] { 0, 1 }, new[] { host.Gateway.Device.GridChannelId, second.Device.GridChannelId });
                    // Cancel puts back the channel count the dialog found (it forces 4 while open).
                    using (configurator.gateways.subforms.LORBETOR4IPLinkGRIDDevices f = new configurator.gateways.subforms.LORBETOR4IPLinkGRIDDevices(gw))
                        call(f, "button2_Click", null, EventArgs.Empty);
                    // After Cancel, the cached maximum channel count must be 2.
                    Assert.Equal(2u, gw.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel);
                    gw.closeConnection();
                }
                finally
                {
                    Environment.SetEnvironmentVariable("MIVANOR_DISCOVERY_TARGET", null);
                    // Stopping runs after the variable is cleared, whether or not the test passed.
                    second.Stop();
                }
            }
        }

        [Fact]
        public void BLEGatewayPagesRenameTheGatewayAndShowItsStorage()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            using (Dialogs dialogs = new Dialogs())
            {
                // The Windows BLE scanner runs until at least one device is found, and the first
                // one found is used.
                implement.ble.WinBLEScanner scan = new implement.ble.WinBLEScanner();
                scan.startScanner();
                Ui.waitFor(() => scan.getFoundDevices().Length > 0);
                MivanorGateway gw = MivanorGatewayManager.createGatewayConnectionByBLE(scan.getFoundDevices()[0], "", "pass");
                // The scanner is stopped once the gateway object exists, before connecting.
                scan.stopScanner();
                gw.setOnline();
                gw.testConnection(3000);
                gw.signIn("", "pass");
                using (Tree t = new Tree(gw))
                {
                    LORBETOR4SerialGatewayOptions page = t.open<LORBETOR4SerialGatewayOptions>(DALIGatewayOptionLister.DisStr_CtrlConfiguration);
                    field<System.Windows.Forms.Timer>(page, "timer1").Enabled = false;
                    // The connection text box must start with the BLE label.
                    Assert.StartsWith("RF BLE - ", field<TextBox>(page, "cnnTxt").Text);
                    field<TextBox>(page, "textbox11").Text = "Corridor";
                    // button5_Click writes the typed name, and the host's device must then carry
                    // it.
                    call(page, "button5_Click", null, EventArgs.Empty);
                    Assert.Equal("Corridor", host.Gateway.Device.Name);

                    // The storage page is reached through its own node.
                    LORBETOR4Serial_Storage storage = t.open<LORBETOR4Serial_Storage>(DALIGatewayOptionLister.DisStr_CtrlStorage);
                    // button6_Click reads the storage figures, and the two boxes must show 256 and
                    // 1024.
                    call(storage, "button6_Click", null, EventArgs.Empty);
                    Assert.Equal("256", field<TextBox>(storage, "textBox1").Text);
                    Assert.Equal("1024", field<TextBox>(storage, "textBox2").Text);
                }
            }
        }

        [Fact]
        public void ZenriVanPageShowsTheMachineCodeAndKeepsTheGatewayOfflineWithoutActivation()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            {
                // The gateway is created over the host's Modbus port and set offline before the
                // tree is built.
                MivanorGateway gw = MivanorGatewayManager.createGatewayConnectionByZenriVan("127.0.0.1", host.Gateway.ModbusPort, 2);
                gw.setOffline();
                // The activation code is a shared static setting, and it is cleared here so the
                // page runs without activation.
                CommonAttributes.ZenriVanActivationCode = "";
                using (Tree t = new Tree(gw))
                {
                    ZenriVanDLC02GatewayOptions page = t.open<ZenriVanDLC02GatewayOptions>(DALIGatewayOptionLister.DisStr_CtrlConfiguration);
                    // The machine-code box must not be empty.
                    Assert.NotEqual("", field<TextBox>(page, "cmdCer").Text);

                    // Unticking Offline and ticking Connected is what a user does to go online;
                    // the gateway must still be offline and not connected.
                    field<CheckBox>(page, "stOffline").Checked = false;
                    field<CheckBox>(page, "stConnected").Checked = true;

                    Assert.True(gw.isOffline());
                    Assert.False(gw.isConnected());
                }
            }
        }

        [Fact]
        public void ZenriVanPageTestConnectionReportsTheReachableGateway()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            using (Dialogs dialogs = new Dialogs())
            {
                MivanorGateway gw = MivanorGatewayManager.createGatewayConnectionByZenriVan("127.0.0.1", host.Gateway.ModbusPort, 2);
                // This time the gateway is set online before the page opens.
                gw.setOnline();
                using (Tree t = new Tree(gw))
                {
                    // button20_Click tests the link and reports through a message box that Dialogs
                    // records.
                    call(t.open<ZenriVanDLC02GatewayOptions>(DALIGatewayOptionLister.DisStr_CtrlConfiguration), "button20_Click", null, EventArgs.Empty);
                    Assert.Contains("Connection okay.", dialogs.Texts);
                }
            }
        }

        private static MivanorGateway connectV3(StandInGatewayHost host)
        {
            // The V3 connection names the host's port, host name and instance; the link is tested
            // with a 1000 ms limit and then signed in with the same user and password.
            MivanorGateway gw = MivanorGatewayManager.createGatewayConnectionByLORBETOR3("127.0.0.1", host.Gateway.V3Port, 2, host.Gateway.Hostname, host.Gateway.V3Instance, "belnovan", "pass");
            gw.setOnline();
            gw.testConnection(1000);
            gw.signIn("belnovan", "pass");
            return gw;
        }

        [Fact]
        public void V3GatewayPageUploadsTheEditedParametersAndGRIDSettingsAndReadsThemBack()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            using (Dialogs dialogs = new Dialogs())
            {
                MivanorGateway gw = connectV3(host);
                using (Tree t = new Tree(gw))
                {
                    LORBETOR3GatewayOptions page = t.open<LORBETOR3GatewayOptions>(DALIGatewayOptionLister.DisStr_CtrlConfiguration);
                    field<System.Windows.Forms.Timer>(page, "timer1").Enabled = false;
                    field<System.Windows.Forms.Timer>(page, "timer2").Enabled = false;
                    // funReload_Click fills the page from the gateway before any box is edited.
                    call(page, "funReload_Click", null, EventArgs.Empty);

                    // The box shows milliseconds; the gateway keeps tens of them.
                    field<TextBox>(page, "modbusdelay").Text = "120";
                    field<CheckBox>(page, "sSecModbus").Checked = true;
                    field<TextBox>(page, "tmrZone").Text = "-8";
                    // button2_Click uploads the edited values.
                    call(page, "button2_Click", null, EventArgs.Empty);

                    implement.v3old.cmdobj.LORBETOR3ServerParameters cache = gw.Cache.DeviceInformation.LORBETOR3Extend;
                    // The cached parameters are overwritten with other values, so the next reload
                    // can show the edited ones only if it reads them back from the gateway.
                    cache.ModBusDelay = 0;
                    cache.SecurityFlag.AllowModbusTCPClient = false;
                    cache.TimeServer.Parameter2 = 0;
                    call(page, "funReload_Click", null, EventArgs.Empty);
                    Assert.Equal("120", field<TextBox>(page, "modbusdelay").Text);
                    Assert.True(field<CheckBox>(page, "sSecModbus").Checked);
                    Assert.Equal("-8", field<TextBox>(page, "tmrZone").Text);

                    // The GRID settings go up on 30.1 firmware, which the basic Download reads.
                    call(page, "button13_Click", null, EventArgs.Empty);
                    field<TextBox>(page, "grIP").Text = "239.1.2.3";
                    field<CheckBox>(page, "grEnSend").Checked = true;
                    field<CheckBox>(page, "grEnRec").Checked = true;
                    // button7_Click uploads the GRID settings; the cached ones are cleared again
                    // so that button3_Click must read them from the gateway.
                    call(page, "button7_Click", null, EventArgs.Empty);
                    cache.SmartGrid.GRIDMulticastIP = null;
                    cache.SmartGrid.SenderEnabled = cache.SmartGrid.ReceiverEnabled = false;
                    call(page, "button3_Click", null, EventArgs.Empty);
                    Assert.Equal("239.1.2.3", field<TextBox>(page, "grIP").Text);
                    Assert.True(field<CheckBox>(page, "grEnSend").Checked && field<CheckBox>(page, "grEnRec").Checked);
                }
            }
        }

        [Fact]
        public void ChannelUploadAllWithAdvanceWritesTheCachedInstanceSettings()
        {
            // An advanced wall-switch module: each button's settings stand in its bank (4 and 5).
            using (StandInGatewayHost host = new StandInGatewayHost("I1:11@4718008310279/4:80:1=16/5:80:1=16"))
            using (Dialogs dialogs = new Dialogs())
            {
                MivanorGateway gw = connectIP(host);
                using (Tree t = new Tree(gw))
                {
                    // This pass reads the input devices together with their memory banks into the
                    // channel cache.
                    DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.InputLoadAllAndMemory, null, gw, gw.Channels[0]);
                    dali.objs.DALI103Inputs cached = gw.Channels[0].Cache.Inputs[1];
                    // The module must come back with two instances.
                    Assert.Equal(2, cached.Instances.Count);
                    // Instance 1's group and byte 20 of bank 5 are changed only in the cache.
                    cached.Instances[1].Group1 = 5;
                    cached.Banks[5].Memory[20] = 42;
                    // Selecting the first root node must put exactly one DALIChannelOptions page
                    // in the right-hand panel; no DoEvents call is made before it is looked up.
                    t.Nodes.SelectedNode = t.Nodes.Nodes[0];
                    DALIChannelOptions page = t.Lister.mainContainer.Panel2.Controls.OfType<DALIChannelOptions>().Single();
                    // button1_Click_1 uploads everything with the advanced settings; the host's
                    // device at short address 1 must then show the new group, and a bank read over
                    // the channel must return 42 at byte 20.
                    call(page, "button1_Click_1", null, EventArgs.Empty);
                    Assert.Equal(5, host.Gateway.Channels[0].Inputs.Single(i => i.ShortAddress == 1).Instances[1].Group1);
                    Assert.Equal(42, gw.Channels[0].CtrlInput.readWholeBank(cached.ShortAddress, 5)[20]);
                }
            }
        }

        [Fact]
        public void DevicePageUploadAllWithAdvanceWritesTheCachedInstanceBank()
        {
            // The same module; the device page's Upload All Advance binds each instance's page before it uploads.
            using (StandInGatewayHost host = new StandInGatewayHost("I1:11@4718008310279/4:80:1=16/5:80:1=16"))
            using (Dialogs dialogs = new Dialogs())
            using (Tree t = new Tree(connectIP(host)))
            {
                // The gateway is taken back from the lister's configuration, since connectIP's
                // result went straight into Tree.
                MivanorGateway gw = t.Lister.Configs.Gateways[0];
                DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.InputLoadAllAndMemory, null, gw, gw.Channels[0]);
                dali.objs.DALI103Inputs cached = gw.Channels[0].Cache.Inputs[1];
                cached.Banks[5].Memory[20] = 42;
                // The device page is built and placed in the panel by the test instead of being
                // reached through a tree node.
                configurator.daliforms.control103.DALI103Controls page = new configurator.daliforms.control103.DALI103Controls { Dock = DockStyle.Fill };
                t.Lister.mainContainer.Panel2.Controls.Add(page);
                page.setAccessDevice(gw, cached);
                // Controls.Find with true searches every nested level for the child named
                // ignoreDalI103DeviceBasic, and that child's upload handler must write the changed
                // bank byte.
                call(page.Controls.Find("ignoreDalI103DeviceBasic", true).Single(), "button1_Click_1", null, EventArgs.Empty);
                Assert.Equal(42, gw.Channels[0].CtrlInput.readWholeBank(cached.ShortAddress, 5)[20]);
            }
        }

        [Fact]
        public void V3SmartScenesPageUploadsTheScenesItHoldsAndDownloadsThemAgain()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            using (Dialogs dialogs = new Dialogs())
            {
                MivanorGateway gw = connectV3(host);
                using (Tree t = new Tree(gw))
                {
                    com.zalderel.tool.configurator.servers.LORBETOR3SmartEngineScenes page = t.open<com.zalderel.tool.configurator.servers.LORBETOR3SmartEngineScenes>(DALIGatewayOptionLister.DisStr_CtrlV3SmartScenes);
                    // The menu item's Tag "S1" selects the add-scene action, and clicking twice
                    // yields two scenes.
                    ToolStripMenuItem addOne = new ToolStripMenuItem { Tag = "S1" };
                    call(page, "add1SmartSceneToolStripMenuItem_Click", addOne, EventArgs.Empty);
                    call(page, "add1SmartSceneToolStripMenuItem_Click", addOne, EventArgs.Empty);
                    List<implement.v3old.LORBETOR3SmartScene> scenes = gw.Cache.DeviceInformation.LORBETOR3Extend.SmartScenes;
                    // Bytes 1 through 32 in order, so any shift or loss shows on read-back.
                    byte[] code = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray();
                    scenes[1].Codes = code;
                    // button3_Click uploads; the cache is then emptied so that button1_Click must
                    // bring the scenes back from the gateway.
                    call(page, "button3_Click", null, EventArgs.Empty);

                    scenes.Clear();
                    call(page, "button1_Click", null, EventArgs.Empty);
                    Assert.Equal(2, scenes.Count);
                    // Only the first 32 bytes are compared with the code that was set.
                    Assert.Equal(code, scenes[1].Codes.Take(32).ToArray());
                    TreeView tree = field<TreeView>(page, "tgList");
                    Assert.Equal(2, tree.Nodes[0].Nodes.Count);

                    // Deleting the first scene keeps the second scene's trigger with that scene.
                    tree.SelectedNode = tree.Nodes[0].Nodes[1];
                    // A "T1" item adds a trigger under the selected second scene, and the trigger
                    // node's Tag object is kept for comparison.
                    call(page, "add1SmartSceneToolStripMenuItem_Click", new ToolStripMenuItem { Tag = "T1" }, EventArgs.Empty);
                    object trigger = tree.Nodes[0].Nodes[1].Nodes[0].Tag;
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    // button1_Click_1 deletes the selected first scene; the single scene left must
                    // hold the very same trigger object.
                    call(page, "button1_Click_1", null, EventArgs.Empty);
                    Assert.Same(trigger, tree.Nodes[0].Nodes.Cast<TreeNode>().Single().Nodes[0].Tag);
                }
            }
        }

        [Fact]
        public void V3GridSyncAllGivesEveryGatewayAnEntryAndUntickingRemovesOne()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            {
                // Two connections to the same host; the second's cached GRID id is set to 7.
                MivanorGateway first = connectV3(host), second = connectV3(host);
                second.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid.myGRIDID = 7;
                MivanorConfiguration cfg = new MivanorConfiguration();
                cfg.Gateways.Add(first);
                cfg.Gateways.Add(second);
                using (Form w = new Form())
                {
                    LORBETOR3GatewayOptions page = new LORBETOR3GatewayOptions();
                    w.Controls.Add(page);
                    w.Show();
                    // The page gets the two-gateway configuration and the first gateway's access
                    // layer, and its timer is stopped afterwards.
                    page.setAccessDevice(cfg, first, first.AccessLayer);
                    field<System.Windows.Forms.Timer>(page, "timer1").Enabled = false;
                    // The grid page lists the gateways of the file with 30.1 firmware.
                    first.Cache.DeviceInformation.LORBETOR3Extend.FirmwareVersion = "30.1.0";
                    second.Cache.DeviceInformation.LORBETOR3Extend.FirmwareVersion = "30.1.0";
                    // updateGRIData is private and is given the first gateway's parameters.
                    call(page, "updateGRIData", first.Cache.DeviceInformation.LORBETOR3Extend);

                    // button19_Click syncs all; the first gateway's list must then hold ids 0, 8
                    // and 7, and its own id must be 8.
                    call(page, "button19_Click", null, EventArgs.Empty);
                    implement.v3old.LORBETOR3SmartGridParameter grid = first.Cache.DeviceInformation.LORBETOR3Extend.SmartGrid;
                    Assert.Equal(new uint[] { 0, 8, 7 }, grid.GRIDServers.Select(g => g.GRIDID).ToArray());
                    Assert.Equal(8u, grid.myGRIDID);
                    TreeView members = field<TreeView>(page, "gridSvrs");
                    // The first entry must be unchecked and the other two checked.
                    Assert.Equal(new[] { false, true, true }, members.Nodes.Cast<TreeNode>().Select(n => n.Checked).ToArray());

                    members.Nodes[2].Checked = false;
                    // AfterCheck is invoked by hand with ByMouse, as for a user click; the entry
                    // with id 7 must leave the list at once.
                    call(page, "gridSvrs_AfterCheck", members, new TreeViewEventArgs(members.Nodes[2], TreeViewAction.ByMouse));
                    Assert.Equal(new uint[] { 0, 8 }, grid.GRIDServers.Select(g => g.GRIDID).ToArray());
                    // The tree catches up later, so the test waits for it to show two nodes.
                    Ui.waitFor(() => members.Nodes.Count == 2);
                    Assert.Equal(2, members.Nodes.Count);
                }
                first.closeConnection();
                second.closeConnection();
            }
        }

        [Fact]
        public void ProjectFileReopensItsGatewayAndReconnectsOnlyWithTheSavedPassword()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            {
                // Both passes write the same path; FileMode.Create truncates it each time.
                string file = Path.Combine(TestHome.Ensure(), "site.AGJS");
                // Each pass saves the gateway with a different stored password and then reopens
                // the file.
                foreach (string password in new[] { "pass", "wrong" })
                {
                    MivanorConfiguration cfg = new MivanorConfiguration();
                    MivanorGateway gw = connectIP(host);
                    // The stored password goes into the gateway's Configurations map; only "pass"
                    // matches the host.
                    gw.Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD] = password;
                    cfg.addOneGateway(gw);
                    // As File > Save writes it.
                    using (StreamWriter bw = new StreamWriter(new FileStream(file, FileMode.Create)))
                    {
                        cfg.saveToStream(bw);
                    }
                    // The connection is closed before reopening, so any connection the reopened
                    // gateway has is made by the opener.
                    gw.closeConnection();

                    MivanorConfiguration opened = ConfigFileOpener.OpenConfigurationFile(file, false);

                    Assert.Single(opened.Gateways);
                    Assert.Equal(host.Gateway.Name, opened.Gateways[0].Cache.DeviceInformation.DeviceName);
                    // The reopened gateway must be online exactly when the saved password was
                    // right.
                    Assert.Equal(password == "pass", !opened.Gateways[0].isOffline());
                    opened.Gateways[0].closeConnection();
                }
                // Opening a file that does not exist returns null.
                Assert.Null(ConfigFileOpener.OpenConfigurationFile(Path.Combine(TestHome.Ensure(), "missing.AGJS"), false));
            }
        }

        [Fact]
        public void SelectGatewayFindsTheIPGatewayAndConnectsOnlyWithTheRightPassword()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            using (Dialogs dialogs = new Dialogs())
            {
                // Discovery is aimed at the host's UDP port for this test only and reset in
                // finally.
                Environment.SetEnvironmentVariable("MIVANOR_DISCOVERY_TARGET", "127.0.0.1:" + host.Gateway.UdpPort);
                try
                {
                    // The form is not in a using block and is disposed at the end of the try
                    // block.
                    SelectGatewayForm f = new SelectGatewayForm();
                    // The serial type probes the first serial port at start; no serial port here.
                    field<System.Windows.Forms.Timer>(f, "srTimer").Enabled = false;
                    f.Show();
                    ComboBox types = field<ComboBox>(f, "gwTYPES");
                    // FindIndex picks the simple-IP entry; selecting that type starts the search
                    // that fills opCGWT.
                    types.SelectedIndex = types.Items.Cast<GatewayTypeCatalog>().ToList().FindIndex(t => t.GWType == GatewayTypeCatalog.GWTYPE.LORBETOR4SimpleIP);
                    TreeView found = field<TreeView>(f, "opCGWT");
                    Ui.waitFor(() => found.Nodes.Count > 0);
                    Assert.Equal(host.Gateway.Name, found.Nodes[0].Text);
                    found.SelectedNode = found.Nodes[0];

                    field<TextBox>(f, "usrPass").Text = "wrong";
                    // With the wrong password the handler must show the sign-in error and leave
                    // selectedGateway empty.
                    call(f, "button1_Click", null, EventArgs.Empty);
                    Assert.Contains("The username or password is not correct.", dialogs.Texts);
                    Assert.Empty(f.selectedGateway);

                    field<TextBox>(f, "usrPass").Text = "pass";
                    // With the right password exactly one gateway is selected; it must be
                    // connected, and a new link test must report LOGIN_PASSED.
                    call(f, "button1_Click", null, EventArgs.Empty);
                    Assert.Single(f.selectedGateway);
                    Assert.True(f.selectedGateway[0].isConnected());
                    Assert.Equal(TestConnectionResult.LOGIN_PASSED, f.selectedGateway[0].testConnection(1000));
                    f.selectedGateway[0].closeConnection();
                    f.Dispose();
                }
                finally
                {
                    Environment.SetEnvironmentVariable("MIVANOR_DISCOVERY_TARGET", null);
                }
            }
        }
    }
}
