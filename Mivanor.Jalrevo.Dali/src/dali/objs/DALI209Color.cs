/*
 * Holds the colour state of one control gear: colour type, a packed six-channel RGBWAF value,
 * colour temperature limits, xy and primary values, 16 scene states, and power-on and
 * system-failure states. Four update methods keep the stored temperature limits ordered against
 * each other, and the Kelvin getters convert those stored values by dividing them into 1,000,000.
 * The channel mask, the packed levels and PowerRatio feed both getDeratingFactor and
 * getColorLightOutputPercentage, which repeat the same level scan. saveToStream and
 * loadFromTokenStream write and read the same named entries, including a fixed 35-entry
 * CurrentValues array.
 */
using mivanor.jalrevo.util;
using System.Collections.Generic;
using System.IO;


#nullable disable
namespace mivanor.jalrevo.dali.objs;

public class DALI209Color
{
	public static readonly int COLOR_TYPE_XY_COORDINATE = 16;

	public static readonly int COLOR_TYPE_COLOR_TEMPERATURE = 32;

	public static readonly int COLOR_TYPE_PRIMARY_NUMBER = 64;

	public static readonly int COLOR_TYPE_RGBWAF = 128;

	public static readonly int COLOR_TYPE_NONE = 0;

	public bool DataIsValid = false;

	public bool DataIsValid_Scene = false;

	public short CurrentColorType = (short)COLOR_TYPE_NONE;

	/// <summary>
	/// Six 8-bit channel levels packed into the low 48 bits: slot 0 sits in bits 40-47 and slot 5
	/// in bits 0-7. Reach them through setCurrentRGBWAF and getCurrentRGBWAF.
	/// </summary>
	public long CurrentColorRGBWAF = 0L;

	/// <summary>
	/// The Kelvin getters divide the temperature fields into 1,000,000, so a larger stored value
	/// gives a lower Kelvin, warmer colour.
	/// </summary>
	public int CurrentColorTemperature = 1000;

	public int CurrentWarmestColorTemperature = 1000;

	public int CurrentCoolestTemperature = 100;

	public int CurrentPhysicalWarmestTemperature = 1000;

	public int CurrentPhysicalCoolestTemperature = 100;

	public int ColorTemperatureIncrement = 1;

	public int CurrentColorX = 0;

	public int CurrentColorY = 0;

	public int[] CurrentPrimValue = new int[6] { 0, 0, 0, 0, 0, 0 };

	public int[] CurrentPrimTY = new int[6] { 0, 0, 0, 0, 0, 0 };

	public int[] CurrentPrimX = new int[6] { 0, 0, 0, 0, 0, 0 };

	public int[] CurrentPrimY = new int[6] { 0, 0, 0, 0, 0, 0 };

	/// <summary>
	/// Bit i set means channel i is enabled; bit 0 pairs with RGBWAF slot 5, the lowest byte.
	/// </summary>
	public int EnabledChannels = 0;

	/// <summary>
	/// Divided by 32 in the output calculations, so 32 gives a scale of 1.0 before the cap.
	/// </summary>
	public int PowerRatio = 0;

	public DALI209ColorOutputState[] Scenes = new DALI209ColorOutputState[16];

	public DALI209ColorOutputState PowerOnLevel = new DALI209ColorOutputState();

	public DALI209ColorOutputState SystemFailureLevel = new DALI209ColorOutputState();

	public short LastCurrentColorType = (short)COLOR_TYPE_NONE;

	public long LastCurrentColorRGBWAF = 0L;

	public int LastCurrentColorTemperature = 1000;

	public int[] LastCurrentPrimValue = new int[6] { 0, 0, 0, 0, 0, 0 };

	public int LastCurrentColorX = 0;

	public int LastCurrentColorY = 0;

	public DALI209ColorFeatureStatus FeatureStatus = new DALI209ColorFeatureStatus();

	public DALI209ColorRGBWAFControl RGBWAFControl = new DALI209ColorRGBWAFControl();

	public DALI209ColorStatus ColorStatus = new DALI209ColorStatus();

	public DALI209ColorTypeFeature TypeFeatures = new DALI209ColorTypeFeature();

	public DALI209Color()
	{
		// Fills every scene slot so that saving and loading never meet a null entry.
		for (int i = 0; i < Scenes.Length; i++)
		{
			Scenes[i] = new DALI209ColorOutputState();
		}
	}

	/// <summary>
	/// Divides into 1,000,000, so 250 gives 4000; a stored 0 returns 1000 instead of dividing by
	/// zero.
	/// </summary>
	public int currentCTinKelvin()
	{
		if (CurrentColorTemperature == 0)
		{
			return 1000;
		}
		return 1000000 / CurrentColorTemperature;
	}

	public int currentWarmestCTinKelvin()
	{
		// A 0 and any value of 65534 or more both fall back to 1000 Kelvin.
		if (CurrentWarmestColorTemperature == 0 || CurrentWarmestColorTemperature >= 65534)
		{
			return 1000;
		}
		return 1000000 / CurrentWarmestColorTemperature;
	}

	public int currentCoolestCTinKelvin()
	{
		// Same rule as the warmest getter, but the fallback is 10000.
		if (CurrentCoolestTemperature == 0 || CurrentCoolestTemperature >= 65534)
		{
			return 10000;
		}
		return 1000000 / CurrentCoolestTemperature;
	}

	public int currentPhysicaltWarmestCTinKelvin()
	{
		// Only 0 is special here; 65534 or more still divides, so 65534 gives 15.
		if (CurrentPhysicalWarmestTemperature == 0)
		{
			return 10000;
		}
		return 1000000 / CurrentPhysicalWarmestTemperature;
	}

	public int currentPhysicalCoolestCTinKelvin()
	{
		if (CurrentPhysicalCoolestTemperature == 0)
		{
			return 1000;
		}
		return 1000000 / CurrentPhysicalCoolestTemperature;
	}

	/// <summary>
	/// Stores the coolest value and moves the other fields so that physical coolest &lt;= coolest
	/// &lt;= warmest &lt;= physical warmest holds in stored units. For example, with warmest at
	/// 250, updateCoolestCT(300) raises warmest to 300.
	/// </summary>
	public void updateCoolestCT(int val)
	{
		// A value of 65534 or more sets both coolest fields and skips every ordering adjustment;
		// the other three update methods follow the same rule.
		if (val >= 65534)
		{
			CurrentCoolestTemperature = val;
			CurrentPhysicalCoolestTemperature = val;
			return;
		}
		if (CurrentPhysicalCoolestTemperature > val)
		{
			CurrentPhysicalCoolestTemperature = val;
		}
		if (CurrentWarmestColorTemperature < val)
		{
			CurrentWarmestColorTemperature = val;
		}
		if (CurrentPhysicalWarmestTemperature < val)
		{
			CurrentPhysicalWarmestTemperature = val;
		}
		CurrentCoolestTemperature = val;
	}

	/// <summary>
	/// Mirrors updateCoolestCT: raises physical warmest to val if it is below, and lowers both
	/// coolest fields to val if they are above, before storing warmest.
	/// </summary>
	public void updateWarmestCT(int val)
	{
		if (val >= 65534)
		{
			CurrentWarmestColorTemperature = val;
			CurrentPhysicalWarmestTemperature = val;
			return;
		}
		if (CurrentPhysicalWarmestTemperature < val)
		{
			CurrentPhysicalWarmestTemperature = val;
		}
		if (CurrentCoolestTemperature > val)
		{
			CurrentCoolestTemperature = val;
		}
		if (CurrentPhysicalCoolestTemperature > val)
		{
			CurrentPhysicalCoolestTemperature = val;
		}
		CurrentWarmestColorTemperature = val;
	}

	/// <summary>
	/// Raises coolest, warmest and physical warmest to at least val, so the physical limit never
	/// sits above a value it bounds.
	/// </summary>
	public void updatePhysicalCoolestCT(int val)
	{
		if (val >= 65534)
		{
			CurrentCoolestTemperature = val;
			CurrentPhysicalCoolestTemperature = val;
			return;
		}
		if (CurrentCoolestTemperature < val)
		{
			CurrentCoolestTemperature = val;
		}
		if (CurrentWarmestColorTemperature < val)
		{
			CurrentWarmestColorTemperature = val;
		}
		if (CurrentPhysicalWarmestTemperature < val)
		{
			CurrentPhysicalWarmestTemperature = val;
		}
		CurrentPhysicalCoolestTemperature = val;
	}

	/// <summary>
	/// Lowers warmest, coolest and physical coolest to at most val before storing it as the
	/// physical warmest.
	/// </summary>
	public void updatePhysicalWarmestCT(int val)
	{
		if (val >= 65534)
		{
			CurrentWarmestColorTemperature = val;
			CurrentPhysicalWarmestTemperature = val;
			return;
		}
		if (CurrentWarmestColorTemperature > val)
		{
			CurrentWarmestColorTemperature = val;
		}
		if (CurrentCoolestTemperature > val)
		{
			CurrentCoolestTemperature = val;
		}
		if (CurrentPhysicalCoolestTemperature > val)
		{
			CurrentPhysicalCoolestTemperature = val;
		}
		CurrentPhysicalWarmestTemperature = val;
	}

	public bool isChannelEnabled(int chlNo)
	{
		// chlNo selects bit chlNo of EnabledChannels; C# masks int shift counts to five bits, so
		// channel 32 hits bit 0.
		return (EnabledChannels & (1 << chlNo)) != 0;
	}

	public void setChannelEnabled(int chlNo, bool en)
	{
		if (en)
		{
			EnabledChannels |= 1 << chlNo;
		}
		else
		{
			EnabledChannels &= ~(1 << chlNo);
		}
	}

	/// <summary>
	/// Replaces one byte slot of the packed value: the mask clears that slot's eight bits and keeps
	/// the others, then vl is ORed in at the slot's shift. For example, vl 0x12 with rgbwaf 2 lands
	/// in bits 24-31. An rgbwaf outside 0-5 changes nothing.
	/// </summary>
	public void setCurrentRGBWAF(int vl, int rgbwaf)
	{
		if (rgbwaf == 0)
		{
			CurrentColorRGBWAF = (CurrentColorRGBWAF & 0xFFFFFFFFFFL) | (long)vl << 40;
		}
		if (rgbwaf == 1)
		{
			CurrentColorRGBWAF = (CurrentColorRGBWAF & 0xFF00FFFFFFFFL) | (long)vl << 32;
		}
		if (rgbwaf == 2)
		{
			CurrentColorRGBWAF = (CurrentColorRGBWAF & 0xFFFF00FFFFFFL) | (long)vl << 24;
		}
		if (rgbwaf == 3)
		{
			CurrentColorRGBWAF = (CurrentColorRGBWAF & 0xFFFFFF00FFFFL) | (long)vl << 16;
		}
		if (rgbwaf == 4)
		{
			CurrentColorRGBWAF = (CurrentColorRGBWAF & 0xFFFFFFFF00FFL) | (long)vl << 8;
		}
		if (rgbwaf == 5)
		{
			CurrentColorRGBWAF = (CurrentColorRGBWAF & 0xFFFFFFFFFF00L) | (long)vl;
		}
	}

	/// <summary>
	/// Reads slot rgbwaf back as 0-255 using the same shifts; any other rgbwaf gives 0.
	/// </summary>
	public int getCurrentRGBWAF(int rgbwaf)
	{
		if (rgbwaf == 0)
		{
			return (int)((CurrentColorRGBWAF >> 40) & 0xFF);
		}
		if (rgbwaf == 1)
		{
			return (int)((CurrentColorRGBWAF >> 32) & 0xFF);
		}
		if (rgbwaf == 2)
		{
			return (int)((CurrentColorRGBWAF >> 24) & 0xFF);
		}
		if (rgbwaf == 3)
		{
			return (int)((CurrentColorRGBWAF >> 16) & 0xFF);
		}
		if (rgbwaf == 4)
		{
			return (int)((CurrentColorRGBWAF >> 8) & 0xFF);
		}
		if (rgbwaf == 5)
		{
			return (int)(CurrentColorRGBWAF & 0xFF);
		}
		return 0;
	}

	/// <summary>
	/// Returns the brightest enabled level times PowerRatio/32, divided by the sum of the enabled
	/// levels, capped at 1.0.
	/// </summary>
	public double getDeratingFactor()
	{
		int maxLevel = 0;
		int levelSum = 0;
		int enabledCount = 0;
		// Built in reverse, so index i, which matches channel bit i, reads slot 5 - i.
		int[] levels = new int[6]
		{
			getCurrentRGBWAF(5),
			getCurrentRGBWAF(4),
			getCurrentRGBWAF(3),
			getCurrentRGBWAF(2),
			getCurrentRGBWAF(1),
			getCurrentRGBWAF(0)
		};
		for (int i = 0; i < levels.Length; i++)
		{
			if (isChannelEnabled(i))
			{
				enabledCount++;
				// Any level above 254 counts as 254.
				if (levels[i] > 254)
				{
					levels[i] = 254;
				}
				if (maxLevel < levels[i])
				{
					maxLevel = levels[i];
				}
				levelSum += levels[i];
			}
		}
		// With PowerRatio 32 and two enabled channels at 254, the result is 254 * 1.0 / 508 = 0.5.
		// With PowerRatio 64 and levels 254 and 127, it is 254 * 2.0 / 381, about 1.33, which caps
		// to 1.0.
		double factor = (double)PowerRatio / 32.0;
		// When every enabled level is 0, the divisor becomes the enabled count, or 1 when no
		// channel is enabled; maxLevel stays 0, so the result is 0.
		if (levelSum == 0)
		{
			levelSum = enabledCount;
		}
		if (levelSum == 0)
		{
			levelSum = 1;
		}
		factor = (double)maxLevel * factor / (double)levelSum;
		if (factor > 1.0)
		{
			return 1.0;
		}
		return factor;
	}

	/// <summary>
	/// Splits the dimming percentage for arclv across the six channels, indexed by channel bit as
	/// in getDeratingFactor; disabled channels get 0.
	/// </summary>
	public double[] getColorLightOutputPercentage(int arclv)
	{
		double dimmingPercentage = DALI102Gear.getDimmingPercentage(arclv);
		double[] percentages = new double[6];
		int maxLevel = 0;
		int levelSum = 0;
		int enabledCount = 0;
		int[] levels = new int[6]
		{
			getCurrentRGBWAF(5),
			getCurrentRGBWAF(4),
			getCurrentRGBWAF(3),
			getCurrentRGBWAF(2),
			getCurrentRGBWAF(1),
			getCurrentRGBWAF(0)
		};
		for (int i = 0; i < levels.Length; i++)
		{
			if (isChannelEnabled(i))
			{
				enabledCount++;
				if (levels[i] > 254)
				{
					levels[i] = 254;
				}
				if (maxLevel < levels[i])
				{
					maxLevel = levels[i];
				}
				levelSum += levels[i];
			}
		}
		double factor = (double)PowerRatio / 32.0;
		// When every enabled level is 0, each enabled channel is treated as level 1, so the light
		// is shared equally instead of being zero; three enabled channels each get a third under
		// normalised control.
		if (levelSum == 0)
		{
			levelSum = enabledCount;
			if (levelSum == 0)
			{
				levelSum = 1;
			}
			maxLevel = 1;
			for (int j = 0; j < levels.Length; j++)
			{
				if (isChannelEnabled(j))
				{
					levels[j] = 1;
				}
			}
		}
		if (maxLevel == 0)
		{
			maxLevel = 1;
		}
		factor = (double)maxLevel * factor / (double)levelSum;
		if (factor > 1.0)
		{
			factor = 1.0;
		}
		// Normalised control gives each channel its share of the level sum, so the shares add up
		// to the dimming percentage; levels 254 and 127 at 100 give about 66.7 and 33.3.
		if (RGBWAFControl.ControlType == DALI209ColorRGBWAFControl.CONTROL_TYPE_NORMALISED_COLOR_CONTROL)
		{
			for (int k = 0; k < percentages.Length; k++)
			{
				if (isChannelEnabled(k))
				{
					percentages[k] = (double)levels[k] * dimmingPercentage / (double)levelSum;
				}
				else
				{
					percentages[k] = 0.0;
				}
			}
		}
		else
		{
			// Otherwise the brightest channel gets the dimming percentage times the capped factor,
			// and the others scale by level/maxLevel. With PowerRatio 64 and levels 254 and 127,
			// the factor caps at 1.0, giving 100 and 50.
			for (int k = 0; k < percentages.Length; k++)
			{
				if (isChannelEnabled(k))
				{
					percentages[k] = (double)levels[k] * dimmingPercentage * factor / (double)maxLevel;
				}
				else
				{
					percentages[k] = 0.0;
				}
			}
		}
		return percentages;
	}

	/// <summary>
	/// Writes scenes 0-15, the power-on and system-failure states, the four status bytes, the
	/// CurrentValues array, the channel mask and PowerRatio, then an End line; loadFromTokenStream
	/// looks these up by the same names.
	/// </summary>
	public void saveToStream(StreamWriter otBuf)
	{
		for (int i = 0; i < Scenes.Length; i++)
		{
			SerializeSaver.saveToStream(otBuf, "Scenes_" + $"{i}", Scenes[i].serializeSave(), addCommon: true);
		}
		SerializeSaver.saveToStream(otBuf, "PowerOnLevel", PowerOnLevel.serializeSave(), addCommon: true);
		SerializeSaver.saveToStream(otBuf, "SystemFailureLevel", SystemFailureLevel.serializeSave(), addCommon: true);
		SerializeSaver.saveToStream(otBuf, "FeatureStatus", $"{FeatureStatus.ToAsByte()}", addCommon: true);
		SerializeSaver.saveToStream(otBuf, "RGBWAFControl", $"{RGBWAFControl.ToAsByte()}", addCommon: true);
		SerializeSaver.saveToStream(otBuf, "ColorStatus", $"{ColorStatus.ToAsByte()}", addCommon: true);
		SerializeSaver.saveToStream(otBuf, "TypeFeatures", $"{TypeFeatures.ToAsByte()}", addCommon: true);
		List<string> currentValues = new List<string>();
		currentValues.Add(CurrentColorType.ToString());
		// Index 1 is always written as "0" and is skipped on load, which keeps every later index
		// where loadFromTokenStream reads it.
		currentValues.Add("0");
		currentValues.Add(CurrentColorRGBWAF.ToString());
		currentValues.Add(CurrentColorTemperature.ToString());
		currentValues.Add(CurrentWarmestColorTemperature.ToString());
		currentValues.Add(CurrentCoolestTemperature.ToString());
		currentValues.Add(CurrentPhysicalWarmestTemperature.ToString());
		currentValues.Add(CurrentPhysicalCoolestTemperature.ToString());
		currentValues.Add(ColorTemperatureIncrement.ToString());
		currentValues.Add(CurrentColorX.ToString());
		currentValues.Add(CurrentColorY.ToString());
		// Four interleaved entries per primary, so primary i sits at 11 + 4i through 14 + 4i,
		// giving 11 + 6 * 4 = 35 entries.
		for (int i = 0; i < 6; i++)
		{
			currentValues.Add(CurrentPrimValue[i].ToString());
			currentValues.Add(CurrentPrimTY[i].ToString());
			currentValues.Add(CurrentPrimX[i].ToString());
			currentValues.Add(CurrentPrimY[i].ToString());
		}
		SerializeSaver.saveToStream(otBuf, "CurrentValues", currentValues.ToArray(), addCommon: true);
		SerializeSaver.saveToStream(otBuf, "EnabledChannels", $"{EnabledChannels}", addCommon: true);
		SerializeSaver.saveToStream(otBuf, "PowerRatio", $"{PowerRatio}", addCommon: true);
		otBuf.WriteLine("\"End\":\"End\"");
	}

	/// <summary>
	/// A missing scene, power-on or system-failure entry leaves that state as it was.
	/// </summary>
	public void loadFromTokenStream(SerialTokens tks)
	{
		for (int i = 0; i < Scenes.Length; i++)
		{
			SerialTokens sceneToken = tks.findSubTokenByName("Scenes_" + $"{i}");
			if (sceneToken != null)
			{
				Scenes[i].deserializeSave(sceneToken.value);
			}
		}
		SerialTokens subToken = tks.findSubTokenByName("PowerOnLevel");
		if (subToken != null)
		{
			PowerOnLevel.deserializeSave(subToken.value);
		}
		subToken = tks.findSubTokenByName("SystemFailureLevel");
		if (subToken != null)
		{
			SystemFailureLevel.deserializeSave(subToken.value);
		}
		// These six fields are always overwritten, using the 0 passed in as the fallback; the byte
		// cast keeps only the low eight bits.
		FeatureStatus.CopyFromByte((byte)tks.getSubTokenIntByName("FeatureStatus", 0));
		RGBWAFControl.CopyFromByte((byte)tks.getSubTokenIntByName("RGBWAFControl", 0));
		ColorStatus.CopyFromByte((byte)tks.getSubTokenIntByName("ColorStatus", 0));
		TypeFeatures.CopyFromByte((byte)tks.getSubTokenIntByName("TypeFeatures", 0));
		EnabledChannels = tks.getSubTokenIntByName("EnabledChannels", 0);
		PowerRatio = tks.getSubTokenIntByName("PowerRatio", 0);
		subToken = tks.findSubTokenByName("CurrentValues");
		// The array needs all 35 entries saveToStream writes, or all current values are left
		// unchanged.
		if (subToken != null && subToken.isArray && subToken.values.Count >= 35)
		{
			// TryParse writes 0 into the field when an entry fails to parse, so a bad entry zeroes
			// that value rather than keeping the old one.
			short.TryParse(subToken.values[0], out CurrentColorType);
			long.TryParse(subToken.values[2], out CurrentColorRGBWAF);
			int.TryParse(subToken.values[3], out CurrentColorTemperature);
			int.TryParse(subToken.values[4], out CurrentWarmestColorTemperature);
			int.TryParse(subToken.values[5], out CurrentCoolestTemperature);
			int.TryParse(subToken.values[6], out CurrentPhysicalWarmestTemperature);
			int.TryParse(subToken.values[7], out CurrentPhysicalCoolestTemperature);
			int.TryParse(subToken.values[8], out ColorTemperatureIncrement);
			int.TryParse(subToken.values[9], out CurrentColorX);
			int.TryParse(subToken.values[10], out CurrentColorY);
			for (int i = 0; i < 6; i++)
			{
				int.TryParse(subToken.values[11 + i * 4], out CurrentPrimValue[i]);
				int.TryParse(subToken.values[12 + i * 4], out CurrentPrimTY[i]);
				int.TryParse(subToken.values[13 + i * 4], out CurrentPrimX[i]);
				int.TryParse(subToken.values[14 + i * 4], out CurrentPrimY[i]);
			}
		}
	}
}
