/*
 * Loads a UI layout of regions, scenes and member luminaires from the server's file storage into
 * the first gateway of a MivanorConfiguration. It first reads generic file 0 and lets the
 * configuration decompress it. If that does not succeed, it reads the configuration file as a zip
 * archive and parses each entry named UIV1Cnf.ini. groupAttributes flattens an entry into a
 * key/value dictionary. loadUIContents then rebuilds the regions from keys such as Region.<i>.Name
 * and DALIGear.0.<channel>.<address>.<field>, and the getter helpers supply defaults for missing
 * or unparseable keys.
 */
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
	public class LORBETOR3UIFileLoader
	{
		/// <summary>
		/// Marks the access object online before reading storage, then uses the server-level
		/// overload.
		/// </summary>
		public static bool loadUIFile(MivanorConfiguration cnfFile, MivanorV3AccessImp server)
		{
			server.setOnline();
			return loadUIFile(cnfFile, server.lorbetor3Imp);
		}

		public static bool loadUIFile(MivanorConfiguration cnfFile, LORBETOR3Server server)
		{
			MemoryStream file0Stream = new MemoryStream();
			// Because && short-circuits, decompression is tried only when reading file 0 returns
			// more than 128.
			if (server.FileStorage.readGenericWholeFile(0u, file0Stream, null) > 128 && cnfFile.decompressContent(file0Stream))
			{
				return true;
			}
			MemoryStream configFileStream = new MemoryStream();
			// A zero result from reading the configuration file returns false without any parsing.
			if (server.FileStorage.readConfigurationWholeFile(configFileStream, null) == 0)
			{
				return false;
			}
			// Any exception while opening the archive, grouping an entry or loading its contents
			// ends in false.
			try
			{
				ZipArchive zipArchive = new ZipArchive(configFileStream, ZipArchiveMode.Read, leaveOpen: true);
				ZipArchiveEntry[] entries = zipArchive.Entries.ToArray();
				// ZipArchiveEntry.Name is the file name without its folder path, so a UIV1Cnf.ini
				// in any folder matches. Each match rebuilds the regions, so the last one
				// processed wins.
				for (int i = 0; i < entries.Length; i++)
				{
					if (entries[i].Name == "UIV1Cnf.ini")
					{
						Dictionary<string, string> attrs = new Dictionary<string, string>();
						groupAttributes(attrs, entries[i].Open());
						loadUIContents(cnfFile, attrs);
					}
				}
				return true;
			}
			catch (Exception)
			{
			}
			return false;
		}

		/// <summary>
		/// Splits each line at its first '=', so a value may itself contain '='. Keys and values
		/// are trimmed, and the stream is closed at the end.
		/// </summary>
		private static void groupAttributes(Dictionary<string, string> attrs, Stream stm)
		{
			StreamReader streamReader = new StreamReader(stm);
			while (!streamReader.EndOfStream)
			{
				string line = streamReader.ReadLine();
				int eq = line.IndexOf('=');
				// Lines with no '=' or starting with '=' are skipped. Dictionary.Add throws on a
				// repeated key, which reaches the catch in loadUIFile.
				if (eq > 0)
				{
					string key = line.Substring(0, eq).Trim();
					string value = line.Substring(eq + 1).Trim();
					attrs.Add(key, value);
				}
			}
			stm.Close();
		}

		/// <summary>
		/// Returns def both for a missing key and for a value that is not an int.
		/// </summary>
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
		/// A value starting with # is a reference: #R1 is looked up as Parameter.R1, and one pair
		/// of surrounding double quotes is stripped. Parameter.R1="Hall" gives Hall, and a missing
		/// parameter gives def. A direct value keeps any quotes it has.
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

		/// <summary>
		/// With no gateways nothing is touched; otherwise gateway 0's regions are cleared even when
		/// Region.Size is missing and no region is added.
		/// </summary>
		private static void loadUIContents(MivanorConfiguration cnfFile, Dictionary<string, string> attrs)
		{
			if (cnfFile.Gateways.Count == 0)
			{
				return;
			}
			int regionCount = getIntValue(attrs, "Region.Size");
			cnfFile.Gateways[0].UIConfig.Regions.Clear();
			for (int i = 0; i < regionCount; i++)
			{
				UICnfRegion region = new UICnfRegion();
				string regionPrefix = "Region." + i + ".";
				region.Name = getStringText(attrs, regionPrefix + "Name", "Region " + i);
				region.UseDALIGroup = getIntValue(attrs, regionPrefix + "UseDALIGroup", 0) == 1;
				// Only the first comma-separated DALITarget item is used, split on dots, and its
				// fourth part is the group number: a.b.c.5 gives 5. A non-numeric fourth part
				// makes TryParse set DALIGroupNo to 0; fewer than four parts leaves it unchanged.
				string[] array = getStrValue(attrs, regionPrefix + "DALITarget", "").Split(',');
				array = array[0].Split('.');
				if (array.Length >= 4)
				{
					int.TryParse(array[3], out region.DALIGroupNo);
				}
				int sceneCount = getIntValue(attrs, regionPrefix + "Scene.Size");
				for (int j = 0; j < sceneCount; j++)
				{
					string scenePrefix = regionPrefix + "Scene." + j + ".";
					string sceneName = getStringText(attrs, scenePrefix + "Name", "Scene " + j);
					// A missing or non-numeric CommandNo falls back to the scene's index.
					int sceneID = getIntValue(attrs, scenePrefix + "CommandNo", j);
					region.SceneName.Add(sceneName);
					region.ScenesID.Add(sceneID);
				}
				// Each member item needs four dot-separated parts: the third is the channel and
				// the fourth the gear address 0–63 on an existing channel. a.b.1.12 reads its
				// attributes under DALIGear.0.1.12.; items failing any check are skipped.
				array = getStrValue(attrs, regionPrefix + "Members", "").Split(',');
				for (int k = 0; k < array.Length; k++)
				{
					string[] memberParts = array[k].Split('.');
					if (memberParts.Length < 4)
					{
						continue;
					}
					UICnfDeviceAccessParameter memberUI = new UICnfDeviceAccessParameter(region);
					int channelNo = 0;
					int gearAddr = 0;
					if (int.TryParse(memberParts[2], out channelNo) && int.TryParse(memberParts[3], out gearAddr) && gearAddr < 64 && gearAddr >= 0 && channelNo >= 0 && cnfFile.Gateways[0].Channels.Length > channelNo)
					{
						// MemberGear is the gateway's cached gear object, so the DisplayName and
						// Groups set below change that cache directly.
						memberUI.MemberGear = cnfFile.Gateways[0].Channels[channelNo].Cache.Gears[gearAddr];
						string gearPrefix = "DALIGear.0." + channelNo + "." + gearAddr + ".";
						memberUI.MemberGear.DisplayName = getStringText(attrs, gearPrefix + "Name", "Luminaire " + k);
						string strValue = getStrValue(attrs, gearPrefix + "AType", "");
						// AType is matched by substring, so one type string can add several
						// control options.
						if (strValue.Contains(LORBETOR3UIScriptGeneratorV3.TYPE_LED) || strValue.Contains(LORBETOR3UIScriptGeneratorV3.TYPE_LAMP))
						{
							memberUI.UIControlOptions.Add(UICnfDeviceAccessParameter.UIControlOption.DIMMER);
						}
						if (strValue.Contains(LORBETOR3UIScriptGeneratorV3.TYPE_DRY_SWITCH) || strValue.Contains(LORBETOR3UIScriptGeneratorV3.TYPE_RELAY))
						{
							memberUI.UIControlOptions.Add(UICnfDeviceAccessParameter.UIControlOption.ON_OFF_STOP);
						}
						if (strValue.Contains(LORBETOR3UIScriptGeneratorV3.TYPE_DALI_DATA))
						{
							memberUI.UIControlOptions.Add(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA);
						}
						if (strValue.Contains(LORBETOR3UIScriptGeneratorV3.TYPE_COLORTEMPERATURE))
						{
							string[] ctRange = getStrValue(attrs, gearPrefix + "CTRANGE", "2000,5700").Split(',');
							if (ctRange.Length >= 2)
							{
								memberUI.UIControlOptions.Add(UICnfDeviceAccessParameter.UIControlOption.COLOR_TEMPERATURE);
								ctRange[0] = ctRange[0].Trim();
								ctRange[1] = ctRange[1].Trim();
								if (!int.TryParse(ctRange[0], out memberUI.UICTLevelWarmerMirek))
								{
									memberUI.UICTLevelWarmerMirek = 500;
								}
								if (!int.TryParse(ctRange[1], out memberUI.UICTLevelCoolerMirek))
								{
									memberUI.UICTLevelCoolerMirek = 149;
								}
								// The mirek pair falls back to 500 and 149 when cooler is not
								// below warmer. With the default text 2000,5700, warmer parses as
								// 2000 and cooler as 5700, so the pair is reset to 500 and 149.
								if (memberUI.UICTLevelCoolerMirek >= memberUI.UICTLevelWarmerMirek)
								{
									memberUI.UICTLevelWarmerMirek = 500;
									memberUI.UICTLevelCoolerMirek = 149;
								}
							}
						}
						if (strValue.Contains(LORBETOR3UIScriptGeneratorV3.TYPE_RGB))
						{
							memberUI.UIControlOptions.Add(UICnfDeviceAccessParameter.UIControlOption.FULL_COLOR);
							memberUI.UIFullColorRed = true;
							memberUI.UIFullColorGreen = true;
							memberUI.UIFullColorBlue = true;
							memberUI.UIFullColorWhite = false;
							memberUI.UIFullColorAmber = false;
							memberUI.UIFullColorFree = false;
						}
						// If AType also matched RGB, these flags replace the ones set there. Each
						// colour is again found by substring in the list.
						if (strValue.Contains(LORBETOR3UIScriptGeneratorV3.TYPE_MULTICOLOR))
						{
							memberUI.UIControlOptions.Add(UICnfDeviceAccessParameter.UIControlOption.FULL_COLOR);
							string colorList = getStrValue(attrs, gearPrefix + "MultiColorList", "RED, GREEN, BLUE, WHITE, AMBER, OTHER");
							memberUI.UIFullColorRed = colorList.Contains(LORBETOR3UIScriptGeneratorV3.MULTI_COLOR_RED);
							memberUI.UIFullColorGreen = colorList.Contains(LORBETOR3UIScriptGeneratorV3.MULTI_COLOR_GREEN);
							memberUI.UIFullColorBlue = colorList.Contains(LORBETOR3UIScriptGeneratorV3.MULTI_COLOR_BLUE);
							memberUI.UIFullColorWhite = colorList.Contains(LORBETOR3UIScriptGeneratorV3.MULTI_COLOR_WHITE);
							memberUI.UIFullColorAmber = colorList.Contains(LORBETOR3UIScriptGeneratorV3.MULTI_COLOR_AMBER);
							memberUI.UIFullColorFree = colorList.Contains(LORBETOR3UIScriptGeneratorV3.MULTI_COLOR_OTHER);
						}
						// The dim limits set here are overwritten by the ArcMin and ArcMax
						// handling that follows.
						if (memberUI.UIControlOptions.Count == 0)
						{
							memberUI.UIControlOptions.Add(UICnfDeviceAccessParameter.UIControlOption.DIMMER);
							memberUI.UIDimLevelMin = 1;
							memberUI.UIDimLevelMax = 254;
						}
						// Every member gets ArcMin and ArcMax, defaulting to 1 and 254 when
						// missing or not numeric.
						strValue = getStrValue(attrs, gearPrefix + "ArcMin", "");
						if (!int.TryParse(strValue, out memberUI.UIDimLevelMin))
						{
							memberUI.UIDimLevelMin = 1;
						}
						strValue = getStrValue(attrs, gearPrefix + "ArcMax", "");
						if (!int.TryParse(strValue, out memberUI.UIDimLevelMax))
						{
							memberUI.UIDimLevelMax = 254;
						}
						memberUI.AdditionNote = getStrValue(attrs, gearPrefix + "ModelCode");
						// Numbers 0–15 set their group flag; other entries are ignored, and flags
						// already true are never cleared.
						strValue = getStrValue(attrs, gearPrefix + "DALIGroups");
						string[] groupList = strValue.Split(',');
						foreach (string groupItem in groupList)
						{
							int groupNo = 0;
							string groupText = groupItem.Trim();
							if (groupText.Length > 0 && int.TryParse(groupText, out groupNo) && groupNo >= 0 && groupNo < 16)
							{
								memberUI.MemberGear.Groups[groupNo] = true;
							}
						}
						region.MemberUIs.Add(memberUI);
					}
				}
				// The region's simple UI takes its options from the first accepted member.
				if (region.MemberUIs.Count > 0)
				{
					region.SimpleUI.copySimpleUIOptions(region.MemberUIs[0]);
				}
				// A region is added even when none of its members were accepted.
				cnfFile.Gateways[0].UIConfig.Regions.Add(region);
			}
		}
	}
}
