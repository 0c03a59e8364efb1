using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.ems;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.dali.util;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace mivanor.jalrevo.tests
{
    // The library model: cached gear and input devices in the project file, the load of a gear
    // that does not answer, level conversions and status bytes.
    public class LibraryModelTests
    {
        /// <summary>
        /// Writes cnf to a new file named by a GUID under the test home, so tests never write to
        /// the same file, then loads that file into a fresh configuration. The file is left in
        /// place.
        /// </summary>
        static MivanorConfiguration saveAndOpen(MivanorConfiguration cnf)
        {
            string file = Path.Combine(TestHome.Ensure(), Guid.NewGuid().ToString("N") + ".AGJS");
            // Disposing the writer flushes its buffer before the reader opens the file; without it
            // the reopened configuration could read a partial file.
            using (StreamWriter bw = new StreamWriter(file))
            {
                cnf.saveToStream(bw);
            }
            MivanorConfiguration opened = new MivanorConfiguration();
            using (StreamReader rd = new StreamReader(file))
            {
                opened.loadFromStream(rd);
            }
            return opened;
        }

        [Fact]
        public void ProjectFileKeepsGearInputsAndGateway()
        {
            MivanorConfiguration cnf = new MivanorConfiguration();
            cnf.addOneGateway(MivanorGatewayManager.createGatewayConnectionByV4SimpleIP("127.0.0.1", 8011, "admin", "pw", 1));
            cnf.Gateways[0].Cache.DeviceInformation.DeviceName = "Hall";
            DALI102Gear gr = cnf.Gateways[0].Channels[0].Cache.Gears[3];
            gr.DisplayName = "Desk";
            gr.ArcLevel = 200; gr.MaxLevel = 250; gr.MinLevel = 85; gr.PowerOnLevel = 255; gr.SystemFailureLevel = 100;
            // The extended fade time base 5 and multiplier 2 come back packed by
            // getUploadExtFadeTime as 0x25: 2 << 4 | 5.
            gr.FadeTime = 3; gr.FadeRate = 9; gr.ExtFadeTimeBase = 5; gr.ExtFadeTimeMultiplier = 2;
            // Groups 0 and 15 come back from convertGroups as the mask 1 | 1 << 15, which is
            // 0x8001.
            gr.Groups[0] = true; gr.Groups[15] = true;
            gr.Scenes[2] = 128;
            gr.DeviceTypes = new short[] { 6, 8 };
            gr.DeviceTypeVersions = new string[] { "2.0", "2.1" };
            gr.Status.CopyFromByte(0x05);
            gr.Banks.Add(new DALI10xMemoryBank());
            // The last five bytes of bank 0, 1 to 5, are read back by getASGTIN as the number
            // 0x0102030405.
            gr.Banks[0].Memory.AddRange(new byte[] { 8, 0, 1, 0, 1, 2, 3, 4, 5 });
            gr.DT8Color.CurrentColorType = (short)DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE;
            gr.DT8Color.CurrentColorTemperature = 250;
            gr.DT8Color.Scenes[2].OutputColorType = (short)DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE;
            gr.DT8Color.Scenes[2].ColorTemperature = 370;
            gr.DT8Color.FeatureStatus.AutoCalibrationAvailable = true;
            DALI103Inputs inp = cnf.Gateways[0].Channels[0].Cache.Inputs[5];
            inp.Groups[7] = true;
            inp.Feedback.Capability = 3;
            inp.Feedback.Timing = 20;
            inp.Feedback.ActivePitch = 7;
            inp.Instances.Add(new DALI103InputInstance(inp, 0));
            inp.Instances[0].Feedback.Capability = 3;
            inp.Instances[0].Feedback.Timing = 20;
            inp.Instances[0].Feedback.ActivePitch = 7;

            MivanorConfiguration opened = saveAndOpen(cnf);

            Assert.Single(opened.Gateways);
            Assert.Equal("Hall", opened.Gateways[0].Cache.DeviceInformation.DeviceName);
            DALI102Gear g2 = opened.Gateways[0].Channels[0].Cache.Gears[3];
            Assert.Equal("Desk", g2.DisplayName);
            Assert.Equal(new short[] { 200, 250, 85, 255, 100 }, new[] { g2.ArcLevel, g2.MaxLevel, g2.MinLevel, g2.PowerOnLevel, g2.SystemFailureLevel });
            Assert.Equal(0x25, g2.getUploadExtFadeTime());
            Assert.Equal(new short[] { 3, 9 }, new[] { g2.FadeTime, g2.FadeRate });
            Assert.Equal(1 | (1 << 15), g2.convertGroups());
            Assert.Equal(128, g2.Scenes[2]);
            // Scene 3 was never set, so it reads back as 255, the value the text parser also gives
            // for text it cannot read.
            Assert.Equal(255, g2.Scenes[3]);
            Assert.True(g2.hasDeviceType(DALI102Gear.DEVICE_TYPE_DT8));
            Assert.Equal("2.1", g2.DeviceTypeVersions[1]);
            Assert.Equal(0x05, g2.Status.ToAsByte());
            Assert.Equal(0x0102030405UL, g2.Banks[0].getASGTIN());
            Assert.Equal(250, g2.DT8Color.CurrentColorTemperature);
            Assert.Equal(370, g2.DT8Color.Scenes[2].ColorTemperature);
            Assert.True(g2.DT8Color.FeatureStatus.AutoCalibrationAvailable);
            // The gear found by UUID in the reopened configuration is the very instance held in
            // its channel cache.
            Assert.Same(g2, opened.getCachedGearByUUID(g2.getUUID()));
            DALI103Inputs i2 = opened.Gateways[0].Channels[0].Cache.Inputs[5];
            Assert.True(i2.Groups[7]);
            Assert.Equal(new ushort[] { 3, 20, 7 }, new[] { i2.Feedback.Capability, i2.Feedback.Timing, i2.Feedback.ActivePitch });
            DALI103InputInstance n2 = i2.Instances[0];
            Assert.Equal(new ushort[] { 3, 20, 7 }, new[] { n2.Feedback.Capability, n2.Feedback.Timing, n2.Feedback.ActivePitch });
        }

        [Fact]
        public void LuminaireLoadStopsAtTheStatusOfAMissingGear()
        {
            using (StandInGatewayHost host = new StandInGatewayHost("G3"))
            {
                MivanorGateway gw = MivanorGatewayManager.createGatewayConnectionByV4SimpleIP("127.0.0.1", host.Gateway.TcpPort, "", host.Gateway.Password, 1);
                gw.AccessLayer.setOnline();
                Assert.True(gw.signIn("", host.Gateway.Password));
                DALIChannelControl chnl = gw.Channels[0];
                bool cancel = false;
                // No gear at address 4: the read stops at the status and leaves the data invalid.
                Assert.False(gw.DALIQuicks.loadDALI102AllAttributes(chnl, chnl.Cache.Gears[4], ref cancel));
                // The failed load shows in the cache through the NoReply flag of the gear's
                // status.
                Assert.True(chnl.Cache.Gears[4].Status.NoReply);
                gw.AccessLayer.closeConnection();
            }
        }

        [Fact]
        public void ColourSensorValuesAreAskedWithTheColourValueQuery()
        {
            using (StandInGatewayHost host = new StandInGatewayHost("I3:4"))
            {
                MivanorGateway gw = MivanorGatewayManager.createGatewayConnectionByV4SimpleIP("127.0.0.1", host.Gateway.TcpPort, "", host.Gateway.Password, 1);
                gw.AccessLayer.setOnline();
                Assert.True(gw.signIn("", host.Gateway.Password));
                List<uint> frames = new List<uint>();
                // Only the data of 24-bit frames is kept, the frame size of the input-device query
                // checked below.
                host.Gateway.Channels[0].Traffic += (c, bits, data, sent, collided) => { if (bits == 24) frames.Add(data); };
                gw.Channels[0].CtrlInstance.getColorSensorValues(DALIAddress.fromIndividualShortAddress(3), 0, 2);
                // Address 3 with the instance bit, instance 0, then the colour value query.
                Assert.Contains((uint)(0x07 << 16 | DALIOpCodes.DALI103INSTANCE_COLOR_QUERY_COLOR_SENSOR), frames);
                gw.AccessLayer.closeConnection();
            }
        }

        [Fact]
        public void EnergyManagerStartsOverAConfigurationWithAnEmptyGatewayEntry()
        {
            MivanorConfiguration cnf = new MivanorConfiguration();
            // The null entry sits ahead of a real gateway, and the manager must get past it: only
            // the one channel of the real gateway becomes an energy channel.
            cnf.Gateways.Add(null);
            cnf.Gateways.Add(MivanorGatewayManager.createGatewayConnectionByV4SimpleIP("127.0.0.1", 8011, "", "pw", 1));
            EMSLocalManager ems = new EMSLocalManager();
            Assert.True(ems.initManagerWithLocalFile(TestHome.Ensure(), cnf, 15));
            Assert.Single(ems.EMSChannels);
            ems.releaseResource();
        }

        [Fact]
        public void PeriodSummariesCountSwitchesOnceInThePeriodOfTheNewerRecord()
        {
            // Records at 10:02, 10:07 and 10:40 with driver start counts 1, 3 and 7, in 15 minute
            // periods; the 33 minute interval is shared over 10:30, 10:15 and 10:00.
            List<EMSRecord> records = new List<EMSRecord>();
            foreach (int[] r in new[] { new[] { 2, 1 }, new[] { 7, 3 }, new[] { 40, 7 } })
            {
                EMSRecord rec = new EMSRecord();
                rec.setRecordTime(new DateTime(2024, 3, 4, 10, r[0], 0));
                // Each record's driver start count goes in byte 10 after Bank205Start of its data.
                rec.Data[EMSRecord.Bank205Start + 10] = (byte)r[1];
                records.Add(rec);
            }
            List<EMSSummaryData> sums = EMSSummaryData.analysisEMSRecords_PerOneGear(new List<EMSSummaryData>(), new DALI102Gear(null), records, 15, 10);
            // The 10:02 record has no record before it and adds nothing. 10:07 adds 3 − 1 = 2 to
            // its own 10:00 period. 10:40 adds 7 − 3 = 4 to the 10:30 period, and 10:15 gets none.
            Assert.Equal(new long[] { 2, 0, 4 }, sums.ConvertAll(s => s.DriverOnCount));
            Assert.Equal(new[] { 1, 0, 1 }, sums.ConvertAll(s => s.OnDateRecordCount));
        }

        [Fact]
        public void ArcLevelAndPercentageFollowTheLogarithmicCurve()
        {
            // Level 0 is off; levels 1 to 254 run on the logarithmic DALI curve from 0.1% to 100%.
            Assert.Equal(0, DALI102Gear.getDimmingPercentage(0));
            Assert.Equal(0.1, DALI102Gear.getDimmingPercentage(1), 6);
            Assert.Equal(100, DALI102Gear.getDimmingPercentage(254));
            Assert.Equal("100.0%", DALI102Gear.getDimmingPercentageInText(254));
            // Each of the 255 levels is turned to text and parsed back to the same level, so no
            // two levels share one text.
            for (int arc = 0; arc <= 254; arc++)
            {
                Assert.Equal(arc, DALI102Gear.getDALIArcLevelByString(DALI102Gear.getDimmingPercentageInText(arc)));
            }
            // 0.01% is below the 0.1% of level 1 but still gives 1, not 0. Anything over 100%
            // stops at 254, and a negative percentage gives 0.
            Assert.Equal(1, DALI102Gear.getDALIArcLevelByPercentage(0.01));
            Assert.Equal(254, DALI102Gear.getDALIArcLevelByPercentage(150));
            Assert.Equal(0, DALI102Gear.getDALIArcLevelByPercentage(-5));
            // Text without % is a plain arc level; text that is neither is MASK.
            Assert.Equal(77, DALI102Gear.getDALIArcLevelByString(" 77 "));
            // 255 is MASK, so unreadable text leaves the level unchanged.
            Assert.Equal(255, DALI102Gear.getDALIArcLevelByString("Unchange"));
            Assert.Equal(255, DALI102Gear.getDALIArcLevelByString("%"));
        }

        [Fact]
        public void DeratingFactorSumsTheLevelsOfTheEnabledChannelsOnly()
        {
            // Red 200 and green 100, packed as the gear's levels are read (red in the low byte),
            // with only those two channels enabled.
            DALI209Color c = new DALI209Color { PowerRatio = 32, EnabledChannels = 0x03, CurrentColorRGBWAF = 100 << 8 | 200 };
            // The mask 0x03 enables only the first two channels, so the levels sum to 200 + 100 =
            // 300.
            Assert.Equal(200.0 / 300.0, c.getDeratingFactor(), 6);
        }

        [Fact]
        public void UkAddressRangeEndsWithItsOwnBlock()
        {
            // The region lookup is internal to the library.
            Func<string, bool> inUK = ip => (bool)typeof(DALIOpCodes).Assembly.GetType("mivanor.jalrevo.dali.util.IPRangesUK").GetMethod("isIPinUK").Invoke(null, new object[] { ip });
            // An address inside the 134 block is in the range, and the first address after that
            // block is not.
            Assert.True(inUK("134.154.10.1"));
            Assert.False(inUK("135.0.0.1"));
        }

        [Fact]
        public void StatusBytesRoundTripAndKeepTheReplyFlagsApart()
        {
            DALI102GearStatus st = new DALI102GearStatus();
            // Every byte value from 0 to 255 must come back unchanged, so each of the eight bits
            // maps to a flag of its own.
            for (int b = 0; b < 256; b++)
            {
                st.CopyFromByte((byte)b);
                Assert.Equal(b, st.ToAsByte());
            }
            // 0x12 sets bits 1 and 4, lamp failure and fade running, and leaves bit 2, arc power
            // on, clear.
            st.CopyFromByte(0x12);
            Assert.True(st.LampFailure && st.ArcFading && !st.ArcPowerOn);
            // NoReply lies outside the status byte. It survives the save string but leaves
            // ToAsByte at 0x12.
            st.NoReply = true;
            DALI102GearStatus st2 = new DALI102GearStatus();
            st2.deserializeSave(st.serializeSave());
            Assert.True(st2.NoReply && !st2.ReplyCorrupted);
            Assert.Equal(0x12, st2.ToAsByte());
            // A save string that cannot be parsed clears every flag instead of throwing.
            st2.deserializeSave("garbage");
            Assert.Equal(0, st2.ToAsByte());

            DALI209ColorFeatureStatus fs = new DALI209ColorFeatureStatus();
            // 0xC3 sets bits 0, 1, 6 and 7, one for each of the four flags checked.
            fs.CopyFromByte(0xC3);
            Assert.True(fs.AutomaticActivation && fs.PhysicalColorTemperatureReadOnly && fs.AutoCalibrationAvailable && fs.AutoCalibrationRecoveryAvailable);
            Assert.Equal(0xC3, fs.ToAsByte());
        }
    }
}
