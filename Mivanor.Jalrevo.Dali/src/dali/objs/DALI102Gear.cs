using com.zalderel.talnetor.daliobj;
using mivanor.jalrevo.util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace mivanor.jalrevo.dali.objs
{
    /// <summary>
    /// One control gear (or a group, all or unaddressed stand-in) on a channel, with settings that
    /// round-trip through saveToStream and loadFromTokenStream.
    /// </summary>
    public class DALI102Gear
    {
        public static readonly int DEVICE_TYPE_DT8 = DALIGearTypes.ColorLamp;

        public bool DataIsValid;
        public DALIChannelControl OwnerChannel;
        public DALI102GearStatus Status = new DALI102GearStatus();
        public uint ChannelID;
        public int FM105Version;
        public DALIAddress ShortAddress;
        public string DisplayName = "";
        public string Version = "2.0";
        /// <summary>
        /// Levels are arc levels 0..254; 255 (MASK) means no level, as for a scene not in use.
        /// Defaults are the reset values of IEC 62386-102.
        /// </summary>
        public short ArcLevel = 0;
        public short LastArcLevel = 254;
        public short MaxLevel = 254;
        public short MinLevel = 1;
        public short PhysicalMinLevel = 1;
        public short PowerOnLevel = 254;
        public short SystemFailureLevel = 254;
        public short OperationMode;
        public short FadeTime;
        public short FadeRate = 7;
        public short FastFadeTime;
        public short ExtFadeTimeBase;
        public short ExtFadeTimeMultiplier;
        public short[] DeviceTypes = new short[0];
        public string[] DeviceTypeVersions = new string[0];
        public short[] LightSourcces = new short[0];
        public bool[] Groups = new bool[16];
        public short[] Scenes = Enumerable.Repeat((short)255, 16).ToArray();
        public List<DALI10xMemoryBank> Banks = new List<DALI10xMemoryBank>();
        public DALIData EMSData;
        public DALI202EmergencyLightGear DT1Emergency = new DALI202EmergencyLightGear();
        public DALI206Analog DT5Analog = new DALI206Analog();
        public DALI207LED DT6LED = new DALI207LED();
        public DALI209Color DT8Color = new DALI209Color();
        /// <summary>
        /// Kept by the bus monitor: when the level last changed and the last raw command seen.
        /// </summary>
        public DateTime ReservedLastUpdateTime = DateTime.MinValue;
        public int ReservedLastCommand;

        public DALI102Gear(DALIChannelControl owner)
            : this(owner, DALIAddress.fromIndividualShortAddress(0))
        {
        }

        public DALI102Gear(DALIChannelControl owner, DALIAddress addr)
        {
            OwnerChannel = owner;
            ShortAddress = addr;
            EMSData = new DALIData(this);
        }

        public bool hasDeviceType(int tp)
        {
            return DeviceTypes.Contains((short)tp);
        }

        /// <summary>
        /// "2.1" gives 21 and a bare "1" gives 10; text that does not parse gives 0.
        /// </summary>
        public int getVersionInInt()
        {
            string[] vs = (Version ?? "").Split('.');
            int major, minor = 0;
            if (!int.TryParse(vs[0], out major)) return 0;
            if (vs.Length > 1) int.TryParse(vs[1], out minor);
            return major * 10 + minor;
        }

        /// <summary>
        /// The byte of SET EXTENDED FADE TIME: multiplier in the high nibble, base in the low one.
        /// </summary>
        public int getUploadExtFadeTime()
        {
            return (ExtFadeTimeBase & 0x0F) | ((ExtFadeTimeMultiplier & 0x0F) << 4);
        }

        /// <summary>
        /// Identifier as gateway.channel.address, the form MivanorConfiguration.getCachedGearByUUID
        /// reads; groups and broadcast put G or A before the number. It shortens when owners are
        /// absent.
        /// </summary>
        public string getUUID()
        {
            string adr = ShortAddress.Address.ToString();
            if (ShortAddress.Type == DALIAddress.ADDRESS_TYPE.GROUP) adr = "G." + adr;
            else if (ShortAddress.Type == DALIAddress.ADDRESS_TYPE.ALL) adr = "A.0";
            else if (ShortAddress.Type == DALIAddress.ADDRESS_TYPE.UNADDRESSED) adr = "U.0";
            if (OwnerChannel == null)
            {
                return adr;
            }
            if (OwnerChannel.OwnerGateway == null)
            {
                return OwnerChannel.ChannelID.ToString() + "." + adr;
            }
            return OwnerChannel.OwnerGateway.GWYSequence.ToString() + "." + OwnerChannel.ChannelID.ToString() + "." + adr;
        }

        public void copyGroups(int grps)
        {
            for (int Inx = 0; Inx < Groups.Length; Inx++)
            {
                Groups[Inx] = (grps & (1 << Inx)) != 0;
            }
        }

        public int convertGroups()
        {
            int grps = 0;
            for (int Inx = 0; Inx < Groups.Length; Inx++)
            {
                if (Groups[Inx])
                {
                    grps |= (1 << Inx);
                }
            }
            return grps;
        }

        /// <summary>
        /// Updates the cache as the gear does on RECALL SCENE: a scene at MASK changes nothing,
        /// otherwise the level and, for colour gear, the scene's colour become current.
        /// </summary>
        public void selfRecallScene(int sceneID)
        {
            if (sceneID < 0 || sceneID >= Scenes.Length || Scenes[sceneID] == 255)
            {
                return;
            }
            if (ArcLevel != 0)
            {
                LastArcLevel = ArcLevel;
            }
            ArcLevel = Scenes[sceneID];
            DALI209ColorOutputState sc = DT8Color.Scenes[sceneID];
            if (hasDeviceType(DEVICE_TYPE_DT8) && sc.OutputColorType != DALI209Color.COLOR_TYPE_NONE)
            {
                DT8Color.CurrentColorType = sc.OutputColorType;
                DT8Color.CurrentColorTemperature = sc.ColorTemperature;
                DT8Color.CurrentColorRGBWAF = sc.RGBWAF;
                DT8Color.CurrentColorX = sc.XCoordinate;
                DT8Color.CurrentColorY = sc.YCoordinate;
            }
            ReservedLastUpdateTime = DateTime.Now;
        }

        /// <summary>
        /// Light output in percent of the logarithmic DALI curve: arc 1 is 0.1 %, 254 is 100 %, 0
        /// is off.
        /// </summary>
        public static double getDimmingPercentage(int arclv)
        {
            if (arclv <= 0) return 0;
            if (arclv >= 254) return 100;
            return Math.Pow(10, (arclv - 1) * 3.0 / 253.0 - 1);
        }

        /// <summary>
        /// The percentage with about four significant digits, e.g. "100.0%", "50.04%", "0.100%".
        /// </summary>
        public static string getDimmingPercentageInText(int arclv)
        {
            double pc = getDimmingPercentage(arclv);
            if (pc >= 100) return "100.0%";
            if (pc >= 10) return pc.ToString("0.00") + "%";
            return pc.ToString("0.000") + "%";
        }

        /// <summary>
        /// Reverse of getDimmingPercentage: 0 or less is off, 100 or more is 254, and any other
        /// value gives the nearest arc level from 1 up.
        /// </summary>
        public static int getDALIArcLevelByPercentage(double pd)
        {
            if (pd <= 0) return 0;
            if (pd >= 100) return 254;
            int arc = (int)Math.Round(1 + (Math.Log10(pd) + 1) * 253.0 / 3.0);
            return Math.Max(1, Math.Min(254, arc));
        }

        /// <summary>
        /// Text ending in % is a percentage, any other text a plain arc level; false when it is
        /// neither.
        /// </summary>
        public static bool parseDALIArcLevelByString(string txt, out int arclv)
        {
            arclv = 255;
            if (txt == null) return false;
            txt = txt.Trim();
            double pd;
            if (txt.EndsWith("%") && double.TryParse(txt.Substring(0, txt.Length - 1), out pd))
            {
                arclv = getDALIArcLevelByPercentage(pd);
                return true;
            }
            return int.TryParse(txt, out arclv);
        }

        /// <summary>
        /// As parseDALIArcLevelByString, giving 255 (MASK) for text that does not parse.
        /// </summary>
        public static int getDALIArcLevelByString(string txt)
        {
            int arclv;
            if (!parseDALIArcLevelByString(txt, out arclv)) return 255;
            return arclv;
        }

        /// <summary>
        /// Key names must match those read in loadFromTokenStream; the colour block is nested and
        /// the closing End entry follows the last comma-terminated entry.
        /// </summary>
        public void saveToStream(StreamWriter otBuf)
        {
            SerializeSaver.saveToStream(otBuf, "DisplayName", DisplayName, true);
            SerializeSaver.saveToStream(otBuf, "Version", Version, true);
            SerializeSaver.saveToStream(otBuf, "FM105Version", FM105Version.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "Status", Status.serializeSave(), true);
            SerializeSaver.saveToStream(otBuf, "Levels", new string[] {
                ArcLevel.ToString(), LastArcLevel.ToString(), MaxLevel.ToString(), MinLevel.ToString(),
                PhysicalMinLevel.ToString(), PowerOnLevel.ToString(), SystemFailureLevel.ToString()
            }, true);
            SerializeSaver.saveToStream(otBuf, "Fading", new string[] {
                FadeTime.ToString(), FadeRate.ToString(), FastFadeTime.ToString(),
                ExtFadeTimeBase.ToString(), ExtFadeTimeMultiplier.ToString()
            }, true);
            SerializeSaver.saveToStream(otBuf, "OperationMode", OperationMode.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "Groups", convertGroups().ToString(), true);
            SerializeSaver.saveToStream(otBuf, "Scenes", Scenes.Select(s => s.ToString()).ToArray(), true);
            SerializeSaver.saveToStream(otBuf, "DeviceTypes", DeviceTypes.Select(s => s.ToString()).ToArray(), true);
            SerializeSaver.saveToStream(otBuf, "DeviceTypeVersions", DeviceTypeVersions.Select(s => s ?? "").ToArray(), true);
            SerializeSaver.saveToStream(otBuf, "LightSources", LightSourcces.Select(s => s.ToString()).ToArray(), true);
            SerializeSaver.saveToStream(otBuf, "EMSData", new string[] {
                EMSData.InputPowerAtMax.ToString(), EMSData.OutputPowerAtMax.ToString(),
                EMSData.OutputLumenAtMax.ToString(), EMSData.DriverMaxInputPower.ToString()
            }, true);
            SerializeSaver.saveToStream(otBuf, "DT1Emergency", DT1Emergency.serializeSave(), true);
            SerializeSaver.saveToStream(otBuf, "DT5Analog", DT5Analog.serializeSave(), true);
            SerializeSaver.saveToStream(otBuf, "DT6LED", DT6LED.serializeSave(), true);

            // Banks are written as Bank_0, Bank_1 and so on without gaps, since the loader stops
            // at the first missing index.
            for (int Inx = 0; Inx < Banks.Count; Inx++)
            {
                SerializeSaver.saveToStream(otBuf, "Bank_" + Inx.ToString(), Banks[Inx].serializeSave(), true);
            }

            otBuf.WriteLine("\"DT8Color\" : { ");
            DT8Color.saveToStream(otBuf);
            otBuf.WriteLine("}, ");

            otBuf.WriteLine("\"End\":\"End\"");
        }

        /// <summary>
        /// Missing keys keep the current values, so older or partial files still load.
        /// </summary>
        public void loadFromTokenStream(SerialTokens tks)
        {
            DisplayName = tks.getSubTokenStringByName("DisplayName", DisplayName);
            Version = tks.getSubTokenStringByName("Version", Version);
            FM105Version = tks.getSubTokenIntByName("FM105Version", FM105Version);
            Status.deserializeSave(tks.getSubTokenStringByName("Status", Status.serializeSave()));
            short[] lv = tks.getSubTokenShortArrayByName("Levels");
            if (lv.Length >= 7)
            {
                ArcLevel = lv[0]; LastArcLevel = lv[1]; MaxLevel = lv[2]; MinLevel = lv[3];
                PhysicalMinLevel = lv[4]; PowerOnLevel = lv[5]; SystemFailureLevel = lv[6];
            }
            lv = tks.getSubTokenShortArrayByName("Fading");
            if (lv.Length >= 5)
            {
                FadeTime = lv[0]; FadeRate = lv[1]; FastFadeTime = lv[2];
                ExtFadeTimeBase = lv[3]; ExtFadeTimeMultiplier = lv[4];
            }
            OperationMode = (short)tks.getSubTokenIntByName("OperationMode", OperationMode);
            copyGroups(tks.getSubTokenIntByName("Groups", convertGroups()));
            lv = tks.getSubTokenShortArrayByName("Scenes");
            if (lv.Length >= Scenes.Length)
            {
                Array.Copy(lv, Scenes, Scenes.Length);
            }
            if (tks.findSubTokenByName("DeviceTypes") != null)
            {
                DeviceTypes = tks.getSubTokenShortArrayByName("DeviceTypes");
                DeviceTypeVersions = tks.getSubTokenStringArrayByName("DeviceTypeVersions");
                LightSourcces = tks.getSubTokenShortArrayByName("LightSources");
            }
            string[] ems = tks.getSubTokenStringArrayByName("EMSData");
            if (ems.Length >= 4)
            {
                double.TryParse(ems[0], out EMSData.InputPowerAtMax);
                double.TryParse(ems[1], out EMSData.OutputPowerAtMax);
                double.TryParse(ems[2], out EMSData.OutputLumenAtMax);
                double.TryParse(ems[3], out EMSData.DriverMaxInputPower);
            }
            DT1Emergency.deserializeSave(tks.getSubTokenStringByName("DT1Emergency", ""));
            DT5Analog.deserializeSave(tks.getSubTokenStringByName("DT5Analog", ""));
            DT6LED.deserializeSave(tks.getSubTokenStringByName("DT6LED", ""));

            Banks.Clear();
            // At most 256 banks are read back, stopping at the first gap in numbering.
            for (int Inx = 0; Inx < 256; Inx++)
            {
                SerialTokens tk = tks.findSubTokenByName("Bank_" + Inx.ToString());
                if (tk == null)
                {
                    break;
                }
                DALI10xMemoryBank bnk = new DALI10xMemoryBank();
                bnk.deserializeSave(tk.value);
                Banks.Add(bnk);
            }

            SerialTokens ctk = tks.findSubTokenByName("DT8Color");
            if (ctk != null)
            {
                DT8Color.loadFromTokenStream(ctk);
            }
        }
    }
}
