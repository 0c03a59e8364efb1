using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.IO.Compression;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.config.codegen;

namespace mivanor.jalrevo.implement.v3old.cnf
{
	/// <summary>
	/// Loads room and scene UI settings into the first gateway of a configuration.
	/// </summary>
	public class LORBETOR3UIFileLoader
	{
		public static bool loadUIFile(MivanorConfiguration cnfFile, MivanorV3AccessImp server)
		{
			// Marks the access object online before reading its stored files.
			server.setOnline();
			return loadUIFile(cnfFile, server.lorbetor3Imp);
		}

		/// <summary>
		/// File 0 is preferred when it holds more than 128 bytes and decompresses. Otherwise the
		/// loader falls back to the UIV1Cnf.ini entry inside the configuration zip. Any zip or
		/// parse exception returns false.
		/// </summary>
		public static bool loadUIFile(MivanorConfiguration cnfFile, LORBETOR3Server server)
		{
			MemoryStream memoryStream = new MemoryStream();
			if (server.FileStorage.readGenericWholeFile(0u, memoryStream, null) > 128 && cnfFile.decompressContent(memoryStream))
			{
				return true;
			}
			MemoryStream memoryStream2 = new MemoryStream();
			if (server.FileStorage.readConfigurationWholeFile(memoryStream2, null) == 0)
			{
				return false;
			}
			try
			{
				ZipArchive zipArchive = new ZipArchive(memoryStream2, ZipArchiveMode.Read, leaveOpen: true);
				ZipArchiveEntry[] array = zipArchive.Entries.ToArray();
				for (int i = 0; i < array.Length; i++)
				{
					if (array[i].Name == "UIV1Cnf.ini")
					{
						Dictionary<string, string> attrs = new Dictionary<string, string>();
						groupAttributes(attrs, array[i].Open());
						loadUIContents(cnfFile, attrs);
					}
				}
				// Returns true even when the archive has no UIV1Cnf.ini entry.
				return true;
			}
			catch (Exception)
			{
			}
			return false;
		}

		/// <summary>
		/// Reads key=value lines and trims both sides. Lines with no '=' or with '=' first are
		/// ignored. A repeated key throws in Add, and that throw ends the whole load as a failure.
		/// </summary>
		private static void groupAttributes(Dictionary<string, string> attrs, Stream stm)
		{
			StreamReader streamReader = new StreamReader(stm);
			while (!streamReader.EndOfStream)
			{
				string text = streamReader.ReadLine();
				int num = text.IndexOf('=');
				if (num > 0)
				{
					string key = text.Substring(0, num).Trim();
					string value = text.Substring(num + 1).Trim();
					attrs.Add(key, value);
				}
			}
			stm.Close();
		}

		private static int getIntValue(Dictionary<string, string> attrs, string k, int def = 0)
		{
			if (!attrs.ContainsKey(k))
			{
				return def;
			}
			if (!int.TryParse(attrs[k], out var result))
			{
				return def;
			}
			return result;
		}

		private static string getStrValue(Dictionary<string, string> attrs, string k, string def = "")
		{
			if (!attrs.ContainsKey(k))
			{
				return def;
			}
			return attrs[k];
		}

		/// <summary>
		/// A value starting with "#" is an indirection. "#abc" is looked up as "Parameter.abc", and
		/// one pair of surrounding quotes is stripped from the result.
		/// </summary>
		private static string getStringText(Dictionary<string, string> attrs, string k, string def = "")
		{
			if (!attrs.ContainsKey(k))
			{
				return def;
			}
			string text = attrs[k].Trim();
			if (text.StartsWith("#"))
			{
				text = text.Substring(1);
				text = "Parameter." + text;
				if (!attrs.ContainsKey(text))
				{
					return def;
				}
				text = attrs[text].Trim();
				if (text.StartsWith("\"") && text.EndsWith("\""))
				{
					text = text.Substring(1, text.Length - 2);
				}
			}
			return text;
		}

		private static void loadUIContents(MivanorConfiguration cnfFile, Dictionary<string, string> attrs)
		{
			// Only Gateways[0] receives UI data. Its existing regions are replaced.
			if (cnfFile.Gateways.Count == 0)
			{
				return;
			}
			int intValue = getIntValue(attrs, "Region.Size");
			cnfFile.Gateways[0].UIConfig.Regions.Clear();
			for (int i = 0; i < intValue; i++)
			{
				UICnfRegion uICnfRegion = new UICnfRegion();
				string text = "Region." + i + ".";
				uICnfRegion.Name = getStringText(attrs, text + "Name", "Region " + i);
				uICnfRegion.UseDALIGroup = getIntValue(attrs, text + "UseDALIGroup", 0) == 1;
				string[] array = getStrValue(attrs, text + "DALITarget", "").Split(',');
				// Only the first target is used, and its fourth dot-separated field is the group
				// number. "a.b.c.5" gives DALIGroupNo 5.
				array = array[0].Split('.');
				if (array.Length >= 4)
				{
					int.TryParse(array[3], out uICnfRegion.DALIGroupNo);
				}
				int intValue2 = getIntValue(attrs, text + "Scene.Size");
				for (int j = 0; j < intValue2; j++)
				{
					string text2 = text + "Scene." + j + ".";
					string item = getStringText(attrs, text2 + "Name", "Scene " + j);
					// A scene without CommandNo falls back to its own index.
					int item2 = getIntValue(attrs, text2 + "CommandNo", j);
					uICnfRegion.SceneName.Add(item);
					uICnfRegion.ScenesID.Add(item2);
				}
				array = getStrValue(attrs, text + "Members", "").Split(',');
				for (int k = 0; k < array.Length; k++)
				{
					string[] array2 = array[k].Split('.');
					if (array2.Length < 4)
					{
						continue;
					}
					UICnfDeviceAccessParameter uICnfDeviceAccessParameter = new UICnfDeviceAccessParameter(uICnfRegion);
					int result = 0;
					int result2 = 0;
					// In a member "x.y.C.A", C is the channel index and A is the gear address,
					// which must be 0..63. Members out of range are skipped silently.
					if (int.TryParse(array2[2], out result) && int.TryParse(array2[3], out result2) && result2 < 64 && result2 >= 0 && result >= 0 && cnfFile.Gateways[0].Channels.Length > result)
					{
						uICnfDeviceAccessParameter.MemberGear = cnfFile.Gateways[0].Channels[result].Cache.Gears[result2];
						string text3 = "DALIGear.0." + result + "." + result2 + ".";
						uICnfDeviceAccessParameter.MemberGear.DisplayName = getStringText(attrs, text3 + "Name", "Luminaire " + k);
						string strValue = getStrValue(attrs, text3 + "AType", "");
						if (strValue.Contains(LORBETOR3UIScriptGeneratorV3.TYPE_LED) || strValue.Contains(LORBETOR3UIScriptGeneratorV3.TYPE_LAMP))
						{
							uICnfDeviceAccessParameter.UIControlOptions.Add(UICnfDeviceAccessParameter.UIControlOption.DIMMER);
						}
						if (strValue.Contains(LORBETOR3UIScriptGeneratorV3.TYPE_DRY_SWITCH) || strValue.Contains(LORBETOR3UIScriptGeneratorV3.TYPE_RELAY))
						{
							uICnfDeviceAccessParameter.UIControlOptions.Add(UICnfDeviceAccessParameter.UIControlOption.ON_OFF_STOP);
						}
						if (strValue.Contains(LORBETOR3UIScriptGeneratorV3.TYPE_DALI_DATA))
						{
							uICnfDeviceAccessParameter.UIControlOptions.Add(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA);
						}
						if (strValue.Contains(LORBETOR3UIScriptGeneratorV3.TYPE_COLORTEMPERATURE))
						{
							// If a value fails to parse, or the cooler value is not below the
							// warmer one, both fall back to 500 and 149. The "2000,5700" default
							// itself triggers that fallback.
							string[] array3 = getStrValue(attrs, text3 + "CTRANGE", "2000,5700").Split(',');
							if (array3.Length >= 2)
							{
								uICnfDeviceAccessParameter.UIControlOptions.Add(UICnfDeviceAccessParameter.UIControlOption.COLOR_TEMPERATURE);
								array3[0] = array3[0].Trim();
								array3[1] = array3[1].Trim();
								if (!int.TryParse(array3[0], out uICnfDeviceAccessParameter.UICTLevelWarmerMirek))
								{
									uICnfDeviceAccessParameter.UICTLevelWarmerMirek = 500;
								}
								if (!int.TryParse(array3[1], out uICnfDeviceAccessParameter.UICTLevelCoolerMirek))
								{
									uICnfDeviceAccessParameter.UICTLevelCoolerMirek = 149;
								}
								if (uICnfDeviceAccessParameter.UICTLevelCoolerMirek >= uICnfDeviceAccessParameter.UICTLevelWarmerMirek)
								{
									uICnfDeviceAccessParameter.UICTLevelWarmerMirek = 500;
									uICnfDeviceAccessParameter.UICTLevelCoolerMirek = 149;
								}
							}
						}
						if (strValue.Contains(LORBETOR3UIScriptGeneratorV3.TYPE_RGB))
						{
							uICnfDeviceAccessParameter.UIControlOptions.Add(UICnfDeviceAccessParameter.UIControlOption.FULL_COLOR);
							uICnfDeviceAccessParameter.UIFullColorRed = true;
							uICnfDeviceAccessParameter.UIFullColorGreen = true;
							uICnfDeviceAccessParameter.UIFullColorBlue = true;
							uICnfDeviceAccessParameter.UIFullColorWhite = false;
							uICnfDeviceAccessParameter.UIFullColorAmber = false;
							uICnfDeviceAccessParameter.UIFullColorFree = false;
						}
						if (strValue.Contains(LORBETOR3UIScriptGeneratorV3.TYPE_MULTICOLOR))
						{
							uICnfDeviceAccessParameter.UIControlOptions.Add(UICnfDeviceAccessParameter.UIControlOption.FULL_COLOR);
							string strValue2 = getStrValue(attrs, text3 + "MultiColorList", "RED, GREEN, BLUE, WHITE, AMBER, OTHER");
							uICnfDeviceAccessParameter.UIFullColorRed = strValue2.Contains(LORBETOR3UIScriptGeneratorV3.MULTI_COLOR_RED);
							uICnfDeviceAccessParameter.UIFullColorGreen = strValue2.Contains(LORBETOR3UIScriptGeneratorV3.MULTI_COLOR_GREEN);
							uICnfDeviceAccessParameter.UIFullColorBlue = strValue2.Contains(LORBETOR3UIScriptGeneratorV3.MULTI_COLOR_BLUE);
							uICnfDeviceAccessParameter.UIFullColorWhite = strValue2.Contains(LORBETOR3UIScriptGeneratorV3.MULTI_COLOR_WHITE);
							uICnfDeviceAccessParameter.UIFullColorAmber = strValue2.Contains(LORBETOR3UIScriptGeneratorV3.MULTI_COLOR_AMBER);
							uICnfDeviceAccessParameter.UIFullColorFree = strValue2.Contains(LORBETOR3UIScriptGeneratorV3.MULTI_COLOR_OTHER);
						}
						// With no recognized type the member defaults to a dimmer. The 1..254 set
						// here is then overwritten by the ArcMin and ArcMax parsing below, which
						// uses the same defaults.
						if (uICnfDeviceAccessParameter.UIControlOptions.Count == 0)
						{
							uICnfDeviceAccessParameter.UIControlOptions.Add(UICnfDeviceAccessParameter.UIControlOption.DIMMER);
							uICnfDeviceAccessParameter.UIDimLevelMin = 1;
							uICnfDeviceAccessParameter.UIDimLevelMax = 254;
						}
						strValue = getStrValue(attrs, text3 + "ArcMin", "");
						if (!int.TryParse(strValue, out uICnfDeviceAccessParameter.UIDimLevelMin))
						{
							uICnfDeviceAccessParameter.UIDimLevelMin = 1;
						}
						strValue = getStrValue(attrs, text3 + "ArcMax", "");
						if (!int.TryParse(strValue, out uICnfDeviceAccessParameter.UIDimLevelMax))
						{
							uICnfDeviceAccessParameter.UIDimLevelMax = 254;
						}
						uICnfDeviceAccessParameter.AdditionNote = getStrValue(attrs, text3 + "ModelCode");
						strValue = getStrValue(attrs, text3 + "DALIGroups");
						string[] array4 = strValue.Split(',');
						foreach (string text4 in array4)
						{
							int result3 = 0;
							string text5 = text4.Trim();
							// Only group numbers 0..15 are applied. The group flags only ever get
							// set here, never cleared.
							if (text5.Length > 0 && int.TryParse(text5, out result3) && result3 >= 0 && result3 < 16)
							{
								uICnfDeviceAccessParameter.MemberGear.Groups[result3] = true;
							}
						}
						uICnfRegion.MemberUIs.Add(uICnfDeviceAccessParameter);
					}
				}
				if (uICnfRegion.MemberUIs.Count > 0)
				{
					// The region's simple UI copies the options of the first member only.
					uICnfRegion.SimpleUI.copySimpleUIOptions(uICnfRegion.MemberUIs[0]);
				}
				cnfFile.Gateways[0].UIConfig.Regions.Add(uICnfRegion);
			}
		}
	}
}
