/*
 * xUnit tests that drive the tablet pages, the EMS storage and daemons, the ModBus TCP server and
 * the office-off routine against a gateway served on loopback by StandInGatewayHost. xUnit builds
 * a new instance for each test, so the constructor runs first each time: it signs in, starts the
 * notifier, puts gears 0 and 1 of channel A into group 3 on the bus and in the cache, builds the
 * region and its floor, and adds the gateway to the configuration. Tests then read the bus through
 * level() and the cache through gear(). Several tests share static state (ConfigurationFile
 * parameters, EMSDaemon.ems, DaemonServer.ServiceAllStop). That is why some reset flags, or wait
 * for an earlier daemon to release the record file, before they start.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using mivanor.jalrevo.configurator;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.ems;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.uipages.daemons;
using mivanor.jalrevo.uipages.daemons.routinecodes;
using mivanor.jalrevo.uipages.simpleui;
using mivanor.jalrevo.uipages.simpleui.util;
using Xunit;

namespace mivanor.jalrevo.tests
{
    /// <summary>
    /// The tablet UI against the stand-in gateway: a V4 IP gateway whose channel A gear 0 and 1
    /// form the region "Hall", DALI group 3 (scenes "Work" = 0 and "Rest" = 1), on "Floor 1".
    /// </summary>
    public class TabletUiTests : IDisposable
    {
        private readonly StandInGatewayHost host;
        private readonly MivanorConfiguration cnf = new MivanorConfiguration();
        private readonly MivanorGateway gateway;
        private readonly UICnfRegion hall = new UICnfRegion();

        public TabletUiTests()
        {
            TestHome.Ensure();
            host = new StandInGatewayHost();
            // Connects on loopback to the port and password the host exposes.
            gateway = MivanorGatewayManager.createGatewayConnectionByV4SimpleIP("127.0.0.1", host.Gateway.TcpPort, "", host.Gateway.Password, 2);
            gateway.AccessLayer.setOnline();
            // The || means signIn runs only when testConnection does not return PASSED; the
            // constructor fails if neither succeeds.
            Assert.True(gateway.testConnection(1000) == TestConnectionResult.PASSED || gateway.signIn("", host.Gateway.Password));
            // As the tablet's daemons do at sign-in: the notifier takes in the bus frames the gateway sends.
            gateway.startDaemonNotifier();

            hall.Name = "Hall";
            hall.DALIGroupNo = 3;
            // Each gear joins group 3 on the bus, and its cached Groups[3] flag is set to match.
            // It is added as a member in address order, so MemberUIs[0] is gear 0.
            for (int a = 0; a < 2; a++)
            {
                Assert.True(gateway.Channels[0].CtrlGear.joinDeviceGroup(gear(a).ShortAddress, 3));
                gear(a).Groups[3] = true;
                hall.MemberUIs.Add(new UICnfDeviceAccessParameter(hall, gear(a)));
            }
            // ScenesID and SceneName run in parallel: index 0 is scene 0 "Work" and index 1 is
            // scene 1 "Rest".
            hall.ScenesID.AddRange(new[] { 0, 1 });
            hall.SceneName.AddRange(new[] { "Work", "Rest" });
            UICnfFloorPlan floor = new UICnfFloorPlan();
            floor.DisplayName = "Floor 1";
            floor.Regions.Add(hall);
            // The plan is a solid gray 400x300 PNG, so any pixel that is not gray shows the page
            // drew over it.
            using (Bitmap plan = new Bitmap(400, 300))
            using (MemoryStream ms = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(plan)) g.Clear(Color.Gray);
                plan.Save(ms, ImageFormat.Png);
                floor.LightImage = ms.ToArray();
            }
            // Floor and hall get the same four corners, so the hall covers the whole plan and the
            // plan's centre lies inside it.
            foreach (Point p in new[] { new Point(0, 0), new Point(400, 0), new Point(400, 300), new Point(0, 300) })
            {
                floor.FloorAreaDimension.Add(new UICnfPoint(p.X, p.Y));
                hall.FloorAreaDimensions.Add(new UICnfPoint(p.X, p.Y));
            }
            gateway.UIConfig.Regions.Add(hall);
            gateway.UIConfig.Floors.Add(floor);
            cnf.Gateways.Add(gateway);
        }

        public void Dispose()
        {
            DaemonServer.stopAllDaemon();
            gateway.stopDaemonNotifier();
            gateway.closeConnection();
            host.Dispose();
        }

        /// <summary>
        /// Reads the channel A cache entry only; nothing is sent on the bus.
        /// </summary>
        private DALI102Gear gear(int address)
        {
            return gateway.Channels[0].Cache.Gears[address];
        }

        /// <summary>
        /// Queries the gear's actual arc level over the bus, so it can differ from the cached
        /// ArcLevel.
        /// </summary>
        private int level(int address)
        {
            return gateway.Channels[0].CtrlGear.getDeviceArcLevel(DALIAddress.fromIndividualShortAddress(address));
        }

        /// <summary>
        /// Depth-first search in Controls order that checks each control before its children and
        /// returns the first match, or null. Callers dereference the result directly, so a missing
        /// control ends the test with a NullReferenceException.
        /// </summary>
        private static T find<T>(Control root, Func<T, bool> match) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T && match((T)c)) return (T)c;
                T inner = find(c, match);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>
        /// The main page in a shown window, as the tablet program hosts it.
        /// </summary>
        private MainAccessPage showMainPage()
        {
            // The window is shown before setConfigurationFile, so the page fills its 1280x800
            // client area by the time it builds its content. Callers dispose the form through
            // main.FindForm().
            Form window = new Form();
            window.ClientSize = new Size(1280, 800);
            MainAccessPage main = new MainAccessPage(window.ClientSize);
            main.Dock = DockStyle.Fill;
            window.Controls.Add(main);
            window.Show();
            main.setConfigurationFile(cnf);
            return main;
        }

        private static int freePort()
        {
            // Port 0 lets the OS choose an unused port; the listener stops before returning, so
            // the port is free but not held.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// One ModBus TCP request (unit, function code, data) and its reply.
        /// </summary>
        private static byte[] modbus(int port, params byte[] pdu)
        {
            // Builds the ModBus TCP header. Byte 1 sets transaction id 7, the protocol id stays 0,
            // and byte 5 is the length of the rest, unit included. For example, (0x20, 0x03, 0,
            // 64, 0, 1) becomes 12 bytes with length 6. The length goes in one byte, so pdu must
            // stay under 256 bytes. The single Read takes the whole reply as one chunk; callers
            // Skip(6) to drop the header.
            using (TcpClient c = new TcpClient())
            {
                c.Connect(IPAddress.Loopback, port);
                byte[] req = new byte[6 + pdu.Length];
                req[1] = 7;
                req[5] = (byte)pdu.Length;
                Array.Copy(pdu, 0, req, 6, pdu.Length);
                c.GetStream().Write(req, 0, req.Length);
                byte[] buf = new byte[300];
                int n = c.GetStream().Read(buf, 0, buf.Length);
                return buf.Take(n).ToArray();
            }
        }

        [Fact]
        public void StartPagesReachTheMainPageFromTheLastConfiguration()
        {
            // The saved file is what the start pages load as the last configuration.
            Assert.True(ConfigurationFile.saveUIConfigurationFile(cnf));
            SimpleUIMainProgram tablet = new SimpleUIMainProgram();
            tablet.Show();
            // The start pages replace one another as the first control until the main page
            // arrives; this allows up to 30 seconds for that.
            Ui.waitFor(() => tablet.Controls[0] is MainAccessPage, 30000);
            MainAccessPage main = tablet.Controls[0] as MainAccessPage;
            Assert.NotNull(main);
            // The floor page shows the saved UI file's floor scenes.
            Assert.NotNull(find<Button>(main, b => "Rest".Equals(b.Tag)));
            // and the floor plan itself, undimmed inside the hall.
            Bitmap shown = (Bitmap)find<PictureBox>(find<FloorControlPage>(main, f => true), p => p.Image != null).Image;
            // An undimmed hall leaves the centre pixel exactly gray.
            Assert.Equal(Color.Gray.ToArgb(), shown.GetPixel(shown.Width / 2, shown.Height / 2).ToArgb());

            // Signing out returns to the gateway selection page and sets the all-stop flag for the
            // daemons.
            main.signOut();
            Assert.IsType<StartSelectGatewayPage>(tablet.Controls[0]);
            Assert.True(DaemonServer.ServiceAllStop);
            tablet.allowClose = true;
            tablet.Close();
        }

        [Fact]
        public void FloorSceneButtonRecallsTheSceneOnTheGear()
        {
            DALIChannelControl ch = gateway.Channels[0];
            // Scene 1 ("Rest") is stored on the bus with different levels per gear, so each gear's
            // recalled level can be told apart.
            Assert.True(ch.CtrlGear.setDeviceSceneLevel(gear(0).ShortAddress, 1, 120));
            Assert.True(ch.CtrlGear.setDeviceSceneLevel(gear(1).ShortAddress, 1, 60));
            // The cache knows gear 0's scene; gear 1's is unread (MASK).
            gear(0).Scenes[1] = 120;
            // 33 marks gear 1's cache entry; because its scene 1 is unread, the recall must leave
            // this value alone.
            gear(1).ArcLevel = 33;
            MainAccessPage main = showMainPage();

            find<Button>(main, b => "Rest".Equals(b.Tag)).PerformClick();

            // Both gears reach their bus scene level, even gear 1, whose scene the cache does not
            // hold.
            Assert.Equal(120, level(0));
            Assert.Equal(60, level(1));
            // The page mirrors the recall in the cache, where the scene is known.
            Assert.Equal(new short[] { 120, 33 }, new[] { gear(0).ArcLevel, gear(1).ArcLevel });
            // The region records scene 1 as its last used scene.
            Assert.Equal(1, hall.ReservedLastUsedScene);
            main.FindForm().Dispose();
        }

        [Fact]
        public void SceneEditorSaveStoresTheLevelsInTheGear()
        {
            // Gears and group 3 all hold 100 for scene 1 in the cache, so the editor opens its
            // bars at 100 and one step gives 101.
            gear(0).Scenes[1] = gear(1).Scenes[1] = gateway.Channels[0].Cache.GearGroups[3].Scenes[1] = 100;
            MainAccessPage main = showMainPage();
            Assert.True(main.openSceneEditor(hall, 1));
            SceneControlPage editor = find<SceneControlPage>(main, p => true);

            // The group Mode button carries the group dimmer; one step up moves every luminaire.
            DimmerBarValues group = (DimmerBarValues)find<Button>(editor, b => b.Name == "button10").Tag;
            group.RightArraw.PerformClick();
            // The bar's level goes to the luminaires at once, before it is saved.
            while (BackDaemonDimmer.commandRunning()) System.Threading.Thread.Sleep(20);
            Assert.Equal(101, level(0));
            // Saving stores the bar level as scene 1 on the bus and in the cache, shown for both
            // gears below.
            find<Button>(editor, b => b.Name == "saveBtn").PerformClick();

            DALIChannelControl ch = gateway.Channels[0];
            Assert.Equal(101, ch.CtrlGear.getDeviceSceneLevelAt(gear(0).ShortAddress, 1));
            Assert.Equal(101, ch.CtrlGear.getDeviceSceneLevelAt(gear(1).ShortAddress, 1));
            Assert.Equal(101, gear(1).Scenes[1]);
            main.FindForm().Dispose();
        }

        [Fact]
        public void SceneEditorColourBarsWriteTheirOwnChannel()
        {
            // Turning on the amber UI and marking the group scene as RGBWAF gives the editor an
            // amber bar to find.
            hall.SimpleUI.UIFullColorAmber = true;
            gateway.Channels[0].Cache.GearGroups[3].DT8Color.Scenes[1].OutputColorType = (short)DALI209Color.COLOR_TYPE_RGBWAF;
            MainAccessPage main = showMainPage();
            Assert.True(main.openSceneEditor(hall, 1));
            SceneControlPage editor = find<SceneControlPage>(main, p => true);

            // The amber button is found by the type of its DimmerBarValues tag, not by its name.
            Button amber = find<Button>(editor, b => b.Tag is DimmerBarValues && ((DimmerBarValues)b.Tag).Type == DimmerBarValues.DimmerBarType.Amber);
            ((DimmerBarValues)amber.Tag).RightArraw.PerformClick();

            DALI209ColorOutputState dt8 = ((DimmerBarValues)amber.Tag).Driver.DT8;
            // One step up puts amber at 1 while the free channel stays at 0, so the bar changes
            // only its own colour index.
            Assert.Equal(1, dt8.getRGBWAF(DALI209ColorOutputState.ColorIndex.ColorAmber));
            Assert.Equal(0, dt8.getRGBWAF(DALI209ColorOutputState.ColorIndex.ColorFree));
            main.FindForm().Dispose();
        }

        [Fact]
        public void EmsRecordsAreSavedAndReadBackOnTheReportPage()
        {
            // DALI_DATA makes gear 0 a metered member, so the EMS records include it.
            hall.MemberUIs[0].UIControlOptions.Add(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA);
            EMSDaemon.initAllEMSBanks(gear(0));
            // 1234 appears in the report below as 1234.00WH.
            gear(0).EMSData.setInputActiveAccumatedEnergy(1234, 0);
            Assert.True(EMSDaemon.ems.initManagerWithLocalFile(ConfigurationFile.getWorkingFolder().FullName, cnf, 15));
            // One periodic record at 09:00 today, the only row the details list should show.
            EMSDaemon.ems.savePeriodicRecords(DateTime.Today.AddHours(9));

            EMSReportPage report = new EMSReportPage();
            report.setConfigurationFile(cnf, gateway.UIConfig);
            // Without the energy manager the page button steps from region state to details.
            find<Button>(report, b => b.Name == "button1").PerformClick();
            ListView details = find<ListView>(find<EMSDetailSubPage>(report, p => true), l => true);

            Assert.Single(details.Items);
            // Column 10 combines the record time and the energy, formatted as "yyyy-MM-dd HH:mm"
            // and two decimals plus WH.
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd") + " 09:00 1234.00WH", details.Items[0].SubItems[10].Text);
            EMSDaemon.ems.releaseResource();
        }

        [Fact]
        public void EmsDaemonStartTakesTheLastRecordBeforeTodayAsThePreviousDayBaseline()
        {
            UICnfDeviceAccessParameter metered = hall.MemberUIs[0];
            metered.UIControlOptions.Add(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA);
            // The energy manager is turned on both in the UI config and in ConfigurationFile, with
            // region 0 (the hall) selected.
            gateway.UIConfig.AdvEnergyManager.Enabled = true;
            ConfigurationFile.EnergyManagerParameters.Active = true;
            ConfigurationFile.EnergyManagerParameters.RegionIndexs.Clear();
            ConfigurationFile.EnergyManagerParameters.RegionIndexs.Add(0);
            // The daemon thread of an earlier test closes the record file as it ends.
            Assert.True(Ui.waitFor(() => EMSDaemon.ems.file == null, 30000));
            // A new record file, whose newest 300 periods, the ones the start walks, are of
            // yesterday up to 23:45 and then today's first, at midnight.
            string folder = ConfigurationFile.getWorkingFolder().FullName;
            // Deleting the file makes the newest records exactly the ones written below.
            File.Delete(folder + @"\" + EMSFileDiskStorage.EMSRecordFile);
            Assert.True(EMSDaemon.ems.initManagerWithLocalFile(folder, cnf, 15));
            // k runs from 299 to 0, so 300 records fall between 23:40:01 and 23:45:00 yesterday in
            // time order; the newest of them is at exactly 23:45.
            for (int k = 299; k >= 0; k--) EMSDaemon.ems.savePeriodicRecords(DateTime.Today.AddMinutes(-15).AddSeconds(-k));
            // A midnight record, so the newest record overall is today's and the baseline must
            // skip it.
            EMSDaemon.ems.savePeriodicRecords(DateTime.Today);
            EMSDaemon.ems.releaseResource();
            DateTime started = DateTime.Now;

            DaemonServer.startDaemons(cnf);
            // The daemon has processed the metered member once its change time moves past the
            // start of this step.
            Assert.True(Ui.waitFor(() => metered.ReservedLastEMSChangeTime > started, 30000));
            DaemonServer.stopAllDaemon();
            // Waiting for the file to close keeps a later test from meeting a record file still
            // held open.
            Assert.True(Ui.waitFor(() => EMSDaemon.ems.file == null, 30000));

            // The baseline is the last record before today: 23:45 yesterday, from k = 0.
            Assert.Equal(DateTime.Today.AddMinutes(-15), metered.tmpLastDayEMSRecord.getRecordTime());
        }

        [Fact]
        public void HourlyQueriesTakeTheirPlaceInTheHourlyFile()
        {
            // One slot per period; the hourly file holds ten hours up to the last full hour, in
            // its sections 0 to 9.
            string folder = Path.Combine(TestHome.Ensure(), "hourly");
            Directory.CreateDirectory(folder);
            // The last two arguments of initManager are 1 and 1.
            EMSFileDisakStorageImpHrDy storage = new EMSFileDisakStorageImpHrDy();
            Assert.True(storage.initManager(folder, 1, 1));
            DateTime now = DateTime.Now;
            DateTime hour = now.Date.AddHours(now.Hour);
            // Saves hours hour-9 to hour, oldest first, so hour-9 lands in section 0 and the
            // current hour in section 9.
            for (int k = 9; k >= 0; k--)
            {
                EMSHourRecordPerDay r = new EMSHourRecordPerDay();
                r.setRecordTime(hour.AddHours(-k));
                Assert.True(storage.saveOnePeriodHourlyRecords(new System.Collections.Generic.List<EMSHourRecordPerDay> { r }));
            }
            // Reads a private field of the returned enumeration by reflection and widens it to
            // long for comparison.
            Func<EMSHourRecordEnumeration, string, long> cursor = (e, name) => Convert.ToInt64(typeof(FileEMSHourRecordEnumeration)
                .GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(e));

            // From half an hour before section 4 the walk starts at section 4.
            EMSHourRecordEnumeration range = storage.getLastHourRecords(gear(0), hour.AddHours(-5.5), DateTime.Now);
            Assert.Equal(4, cursor(range, "myRecordIndex"));
            // The enumeration reports maxcount 5000.
            Assert.Equal(5000, cursor(range, "maxcount"));
            // The newest three hours start at section 7.
            Assert.Equal(7, cursor(storage.getLastHourRecords(gear(0), 3), "myRecordIndex"));
            storage.releaseResource();
        }

        [Fact]
        public void Co2UnderATenthOfAGramShowsInMilligrams()
        {
            // 0.05 g is 50 mg, printed with three decimals.
            Assert.Equal("50.000mg", DisplayTextFormat.convertCarton(0.05));
        }

        [Fact]
        public void EnergyReadByTheEmsManagerGrowsWhileTheGearIsOnOnly()
        {
            // The EMS daemon's manager on the channel of a metered gear whose bank list nothing
            // has padded yet, as the floor page's pass hands it in: it latches, then reads the banks.
            EMSLocalManager ems = new EMSLocalManager { EMSSleepTime = 0 };
            DALIChannelControl ch = gateway.Channels[0];
            ems.UsedEMSChannels.Add(ch);
            // Each call latches all banks, reads gear 0's banks, then returns the accumulated
            // energy.
            Func<double> energy = () =>
            {
                Assert.True(ems.latchAllLuminaireEMSBanks());
                ems.readOneGearAllBanks(ch, gear(0), DateTime.Now);
                return gear(0).EMSData.getInputActiveAccumatedEnergy(-1);
            };
            // 254 is the highest direct arc level, so the gear draws power between the two
            // readings.
            Assert.True(ch.CtrlGear.dimDirectly(gear(0).ShortAddress, 254));
            double on = energy();
            System.Threading.Thread.Sleep(300);
            Assert.True(energy() > on);
            Assert.True(gear(0).EMSData.getInputActivePower() > 0);

            Assert.True(ch.CtrlGear.turnOff(gear(0).ShortAddress));
            double off = energy();
            System.Threading.Thread.Sleep(300);
            // Once the gear is off, two readings 300 ms apart must be equal, so energy stops
            // growing.
            Assert.Equal(off, energy());
            Assert.Equal(0, gear(0).EMSData.getInputActivePower(-1));
        }

        [Fact]
        public void ModBusReadsAGearLevelAndAWriteSwitchesIt()
        {
            DALIChannelControl ch = gateway.Channels[0];
            Assert.True(ch.CtrlGear.dimDirectly(gear(1).ShortAddress, 200));
            // The cache is set from the bus, so bus and cache agree at 200 before the server
            // starts.
            gear(1).ArcLevel = (short)level(1);
            int port = freePort();
            // The daemons' start clears the stop flag before the server runs.
            DaemonServer.ServiceAllStop = false;
            ModBusTCPServerDaemon.startServer("127.0.0.1", port, cnf);

            // Unit 0x20 is channel A; register 64 is gear 1's level.
            byte[] read = modbus(port, 0x20, 0x03, 0, 64, 0, 1);
            Assert.Equal(new byte[] { 0x20, 0x03, 2, 0, 200 }, read.Skip(6).ToArray());
            // Function 6 writes 0 to register 64; the reply repeats the request.
            byte[] write = modbus(port, 0x20, 0x06, 0, 64, 0, 0);
            Assert.Equal(new byte[] { 0x20, 0x06, 0, 64, 0, 0 }, write.Skip(6).ToArray());

            // The write reaches the bus and the cache alike.
            Assert.Equal(0, level(1));
            Assert.Equal(0, gear(1).ArcLevel);
        }

        [Fact]
        public void ModBusServesTheNextClientAfterOneThatSendsNothing()
        {
            // Only the cache holds 200 here, and the read below returns that value.
            gear(1).ArcLevel = 200;
            int port = freePort();
            DaemonServer.ServiceAllStop = false;
            ModBusTCPServerDaemon.startServer("127.0.0.1", port, cnf);

            using (TcpClient idle = new TcpClient())
            {
                idle.Connect(IPAddress.Loopback, port);
                // The 5 s client timeout is longer than the server's one-second receive, so the
                // server closes first and Read returns 0.
                idle.ReceiveTimeout = 5000;
                // The server's receive times out after a second and closes this client.
                Assert.Equal(0, idle.GetStream().Read(new byte[1], 0, 1));
            }
            // The idle client has not blocked the server; the next request gets its normal reply.
            Assert.Equal(new byte[] { 0x20, 0x03, 2, 0, 200 }, modbus(port, 0x20, 0x03, 0, 64, 0, 1).Skip(6).ToArray());
        }

        [Fact]
        public void OfficeOffSwitchesOffInsideItsWindowAndNotOutside()
        {
            // OfficeOffParameters is static, so Active is turned off again at the end.
            AdvanceOfficeOffControlParameters off = ConfigurationFile.OfficeOffParameters;
            off.Active = true;
            off.TurnOffMinute = 0;
            off.LastMinute = 0;
            off.RepeatMinutes = 0;
            off.TurnOffSpeed = hall.FadingSpeed;
            off.RegionIndexs.Clear();
            off.RegionIndexs.Add(0);
            DaemonServer.ServiceAllStop = false;
            // From, to, a minute of the day outside and one inside: 18:00-20:00, and 22:00-06:00
            // across midnight.
            foreach (int[] w in new[] { new[] { 18, 20, 17 * 60 + 59, 18 * 60 + 30 }, new[] { 22, 6, 6 * 60, 60 } })
            {
                off.TurnOffHour = w[0];
                off.LastHour = w[1];
                Assert.True(gateway.Channels[0].CtrlGear.dimDirectly(DALIAddress.fromGroupShortAddress(3), 200));

                // Outside the window the routine leaves the hall at 200.
                RoutineTurnOffOfficeLight.routineTurnOffOfficeLight(cnf, DateTime.Today.AddMinutes(w[2]));
                Assert.Equal(200, level(0));
                // Inside the window both gears go off.
                RoutineTurnOffOfficeLight.routineTurnOffOfficeLight(cnf, DateTime.Today.AddMinutes(w[3]));
                Assert.Equal(0, level(0));
                Assert.Equal(0, level(1));
                // Switched on again inside the window, the hall stays on: the finished cycle sends
                // nothing more there.
                Assert.True(gateway.Channels[0].CtrlGear.dimDirectly(DALIAddress.fromGroupShortAddress(3), 200));
                RoutineTurnOffOfficeLight.routineTurnOffOfficeLight(cnf, DateTime.Today.AddMinutes(w[3] + 1));
                // Running twice a minute later still sends nothing, so the cycle does not repeat
                // there.
                RoutineTurnOffOfficeLight.routineTurnOffOfficeLight(cnf, DateTime.Today.AddMinutes(w[3] + 1));
                Assert.Equal(200, level(0));
            }
            off.Active = false;
        }

        [Fact]
        public void LastFileFallsBackToTheTemporaryFileAndKeepsDisabledActivitiesOff()
        {
            ConfigurationFile.EnergyManagerParameters.Active = true;
            // The energy manager is saved as active before the UI file is written.
            ConfigurationFile.saveEnergyManagerParameters();
            Assert.True(ConfigurationFile.saveUIConfigurationFile(cnf));
            // A save stopped between deleting the old file and moving the new one in.
            string folder = ConfigurationFile.getWorkingFolder().FullName + @"\";
            // Only the temporary file is left, so openLastFile has to read from it.
            File.Move(folder + ConfigurationFile.LastConfigurationFile, folder + ConfigurationFile.LastConfigurationTemp);

            MivanorGateway last = ConfigurationFile.openLastFile();

            Assert.Equal("Hall", last.UIConfig.Regions[0].Name);
            // The registry says on, the UI file has no energy manager.
            Assert.False(ConfigurationFile.EnergyManagerParameters.Active);
            last.closeConnection();
        }

        [Fact]
        public void ModBusUnitsReachEveryChannelAndTheRegions()
        {
            // Channel B gear 0 is set to 30 on the bus and in the cache, to be read through unit
            // 0x21.
            DALIChannelControl b = gateway.Channels[1];
            Assert.True(b.CtrlGear.dimDirectly(DALIAddress.fromIndividualShortAddress(0), 30));
            b.Cache.Gears[0].ArcLevel = (short)b.CtrlGear.getDeviceArcLevel(DALIAddress.fromIndividualShortAddress(0));
            // Scene 1 at 77 on group 3 is what the region write below should recall.
            Assert.True(gateway.Channels[0].CtrlGear.setDeviceSceneLevel(DALIAddress.fromGroupShortAddress(3), 1, 77));
            int port = freePort();
            DaemonServer.ServiceAllStop = false;
            ModBusTCPServerDaemon.startServer("127.0.0.1", port, cnf);

            // Unit 0x21 is the second channel.
            Assert.Equal(new byte[] { 0x21, 0x03, 2, 0, 30 }, modbus(port, 0x21, 0x03, 0, 0, 0, 1).Skip(6).ToArray());
            // Unit 0x3E register 0 takes the index of a scene of region 0; 0x10 writes it.
            Assert.Equal(new byte[] { 0x3E, 0x10, 0, 0, 0, 1 }, modbus(port, 0x3E, 0x10, 0, 0, 0, 1, 2, 0, 1).Skip(6).ToArray());

            // The recalled scene reaches both hall gears, and the region records scene 1 as last
            // used.
            Assert.Equal(77, level(0));
            Assert.Equal(77, level(1));
            Assert.Equal(1, hall.ReservedLastUsedScene);
        }
    }
}
