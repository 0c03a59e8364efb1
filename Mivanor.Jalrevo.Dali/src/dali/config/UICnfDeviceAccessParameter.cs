/*
 * Holds one device's UI settings within a region: which control options to offer, dim and
 * colour-temperature ranges, which colour channels to show, power and lumen figures, and a note.
 * The settings come either from a single DALI102Gear through regenerateOptions(gear), or from
 * merging several members' settings through regenerateOptions(list); both fall back to fixed
 * defaults when a range comes out inverted. saveToStream writes named entries through
 * SerializeSaver and ends with an END marker, and loadFromTokenStream reads the same names back
 * from SerialTokens. On load, the gear is looked up by UUID in the configuration's cache.
 */
using mivanor.jalrevo.dali.ems;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;


namespace mivanor.jalrevo.dali.config
{
    public class UICnfDeviceAccessParameter
    {
        /// <summary>
        /// Options are saved as their integer value in text form, so reordering members changes
        /// what saved files mean. Error (-1) marks text that is not a number and is dropped on
        /// load.
        /// </summary>
        public enum UIControlOption
        {
            Error = -1,
            DIMMER,
            ON_OFF_STOP,
            COLOR_TEMPERATURE,
            FULL_COLOR,
            XY_COORDINATE,
            DALI_DATA,
            AIR_CONDITIONER,
            AC_INPUT,
            DC_INPUT,
        };
        /// <summary>
        /// Saved as "1" or "0"; on load, any nonzero integer makes it true.
        /// </summary>
        public bool UserVisilbe = true;
        public UICnfRegion OwnerRegion;
        public DALI102Gear MemberGear;
        public List<UIControlOption> UIControlOptions = new List<UIControlOption>();
        public string LuminaireIconType = "";
        public string ListDistributionType = "";

        public int FloorLocationX = 0;
        public int FloorLocationY = 0;

        public int UIDimLevelMax = 254;
        public int UIDimLevelMin = 1;

        /// <summary>
        /// In mirek the warmer end is the larger number, so every range check here treats cooler
        /// &gt;= warmer as invalid.
        /// </summary>
        public int UICTLevelWarmerMirek = 500;
        public int UICTLevelCoolerMirek = 200;

        /// <summary>
        /// Defaults show red, green and blue; regenerateOptions(gear) only ever sets these to true
        /// and never clears them.
        /// </summary>
        public bool UIFullColorRed = true;
        public bool UIFullColorGreen = true;
        public bool UIFullColorBlue = true;
        public bool UIFullColorWhite = false;
        public bool UIFullColorAmber = false;
        public bool UIFullColorFree = false;     

        public double UIInputPowerAtMax = 0;
        public double UIOutputPowerAtMax = 0;
        public double UIOutputLumenAtMax = 0;
        public double UIDriverMaxInputPower = 0;
        
        public string AdditionNote = "";
        public EMSRecord tmpLastDayEMSRecord;
        public EMSRecord tmpLastEMSRecord;

        public DateTime ReservedLastEMSChangeTime = DateTime.MinValue;
        /// <summary>
        /// Without a gear the only option is DIMMER and MemberGear stays null, so saveToStream
        /// writes no MemberGear entry.
        /// </summary>
        public UICnfDeviceAccessParameter(UICnfRegion oreg)
        {
            UIControlOptions.Add(UIControlOption.DIMMER);
            OwnerRegion = oreg;
        }
        /// <summary>
        /// Options are derived from the gear, and DIMMER is added if that leaves the list empty.
        /// </summary>
        public UICnfDeviceAccessParameter(UICnfRegion oreg, DALI102Gear gr)
        {
            OwnerRegion = oreg;
            regenerateOptions(gr);
            if(UIControlOptions.Count == 0)
            {
                UIControlOptions.Add(UIControlOption.DIMMER);
            }
        }
        /// <summary>
        /// Copies the option list's entries into this object's own list, along with the ranges,
        /// channel flags, power figures and note. OwnerRegion, MemberGear, floor location and
        /// UserVisilbe are left unchanged.
        /// </summary>
        public void copySimpleUIOptions(UICnfDeviceAccessParameter gr)
        {
            UIControlOptions.Clear();
            UIControlOptions.AddRange(gr.UIControlOptions);
            UIDimLevelMax = gr.UIDimLevelMax;
            UIDimLevelMin = gr.UIDimLevelMin;
            UICTLevelWarmerMirek =  gr.UICTLevelWarmerMirek;
            UICTLevelCoolerMirek = gr.UICTLevelCoolerMirek;

            UIFullColorRed = gr.UIFullColorRed;
            UIFullColorGreen = gr.UIFullColorGreen;
            UIFullColorBlue = gr.UIFullColorBlue;
            UIFullColorWhite = gr.UIFullColorWhite;
            UIFullColorAmber = gr.UIFullColorAmber;
            UIFullColorFree = gr.UIFullColorFree;

            UIInputPowerAtMax = gr.UIInputPowerAtMax;
            UIOutputPowerAtMax = gr.UIOutputPowerAtMax;
            UIOutputLumenAtMax = gr.UIOutputLumenAtMax;
            UIDriverMaxInputPower = gr.UIDriverMaxInputPower;
            AdditionNote = gr.AdditionNote;
        }
        /// <summary>
        /// Rebuilds the options from the gear's device types, DT8 colour features, level range and
        /// input frequency, and stores the gear in MemberGear.
        /// </summary>
        public void regenerateOptions(DALI102Gear gr)
        {
            UIControlOptions.Clear();
            MemberGear = gr;

            if (gr.hasDeviceType(51) || gr.hasDeviceType(52))
            {
                UIControlOptions.Add(UIControlOption.DALI_DATA);
            }

            if (gr.DT8Color.TypeFeatures.ColorTemperatureAvailable)
            {
                UIControlOptions.Add(UIControlOption.COLOR_TEMPERATURE);
            }
            if (gr.DT8Color.TypeFeatures.XYCordinationAvailable)
            {
                UIControlOptions.Add(UIControlOption.XY_COORDINATE);
            }

            // Takes the gear's colour-temperature limits, for example cooler 153 and warmer 370.
            // If the gear reports an inverted or empty range, such as 0 and 0, the range resets to
            // 200..500.
            UICTLevelCoolerMirek = MemberGear.DT8Color.CurrentCoolestTemperature;
            UICTLevelWarmerMirek = MemberGear.DT8Color.CurrentWarmestColorTemperature;
            if (UICTLevelCoolerMirek >= UICTLevelWarmerMirek)
            {
                UICTLevelWarmerMirek = 500;
                UICTLevelCoolerMirek = 200;
            }
            // If min > max the range resets to 1..254. If min equals max, for example 254 and 254,
            // ON_OFF_STOP is offered instead of DIMMER.
            UIDimLevelMax = MemberGear.MaxLevel;
            UIDimLevelMin = MemberGear.MinLevel;

            if (UIDimLevelMin > UIDimLevelMax)
            {
                UIDimLevelMin = 1;
                UIDimLevelMax = 254;
            }
            if (UIDimLevelMin < UIDimLevelMax)
            {
                UIControlOptions.Add(UIControlOption.DIMMER);
            }
            else
            {
                UIControlOptions.Add(UIControlOption.ON_OFF_STOP);
            }

            // Maps the channel count to flags: 1 adds white, 2 adds white and amber, and 3 to 6
            // add FULL_COLOR plus progressively more channels. Flags already true stay true, so a
            // one-channel gear keeps red, green and blue from their defaults. Other counts change
            // nothing.
            if (MemberGear.DT8Color.TypeFeatures.NumberOfChannels == 1)
            {
                UIFullColorWhite = true;
            }
            if (MemberGear.DT8Color.TypeFeatures.NumberOfChannels == 2)
            {
                UIFullColorWhite = true;
                UIFullColorAmber = true;
            }
            if (MemberGear.DT8Color.TypeFeatures.NumberOfChannels == 3)
            {
                UIControlOptions.Add(UIControlOption.FULL_COLOR);
                 UIFullColorRed = true;
                 UIFullColorGreen = true;
                 UIFullColorBlue = true;

            }
            if (MemberGear.DT8Color.TypeFeatures.NumberOfChannels == 4)
            {
                UIControlOptions.Add(UIControlOption.FULL_COLOR);
                UIFullColorRed = true;
                UIFullColorGreen = true;
                UIFullColorBlue = true;
                UIFullColorWhite = true;
            }
            if (MemberGear.DT8Color.TypeFeatures.NumberOfChannels == 5)
            {
                UIControlOptions.Add(UIControlOption.FULL_COLOR);
                UIFullColorRed = true;
                UIFullColorGreen = true;
                UIFullColorBlue = true;
                UIFullColorWhite = true;
                UIFullColorAmber = true;
            }
            if (MemberGear.DT8Color.TypeFeatures.NumberOfChannels == 6)
            {
                UIControlOptions.Add(UIControlOption.FULL_COLOR);
                UIFullColorRed = true;
                UIFullColorGreen = true;
                UIFullColorBlue = true;
                UIFullColorWhite = true;
                UIFullColorAmber = true;
                UIFullColorFree = true;
            }

            UIControlOptions.Remove(UIControlOption.AC_INPUT);
            UIControlOptions.Remove(UIControlOption.DC_INPUT);
            // A positive frequency offers AC_INPUT and exactly zero offers DC_INPUT; a negative
            // result adds neither.
            double freq = MemberGear.EMSData.getDriverInputFrequency(-1);
            if (freq > 0)
            {
                UIControlOptions.Add(UIControlOption.AC_INPUT);
            }
            else if (freq == 0)
            {
                UIControlOptions.Add(UIControlOption.DC_INPUT);
            }
        }

        /// <summary>
        /// Merges member settings into a group view. Options are the union in first-seen order, the
        /// dim and colour-temperature ranges are widened to cover every member, and channel flags
        /// are ORed. Example: members with 1..200 and 50..254 give 1..254. MemberGear is not
        /// touched.
        /// </summary>
        public void regenerateOptions(List<UICnfDeviceAccessParameter> MemberUIs)
        {
            UIControlOptions.Clear();
            // Starting at max 0 and min 254 lets the first member set the dim range. With an empty
            // list the range stays inverted and is reset to 1..254 below, and the option list
            // stays empty.
            UIDimLevelMax = 0;
            UIDimLevelMin = 254;

            // Starting colour temperature at 200..500 means the merged range is never narrower
            // than that.
            UICTLevelWarmerMirek = 500;
            UICTLevelCoolerMirek = 200;

            UIFullColorRed = false;
            UIFullColorGreen = false;
            UIFullColorBlue = false;
            UIFullColorWhite = false;
            UIFullColorAmber = false;
            UIFullColorFree = false;

            foreach (var m in MemberUIs)
            {
                foreach (var v in m.UIControlOptions)
                {
                    if (UIControlOptions.Contains(v) == false)
                    {
                        UIControlOptions.Add(v);
                    }
                }
                if (UIDimLevelMax < m.UIDimLevelMax)
                {
                    UIDimLevelMax = m.UIDimLevelMax;
                }
                if (UIDimLevelMin > m.UIDimLevelMin)
                {
                    UIDimLevelMin = m.UIDimLevelMin;
                }
                if (UICTLevelWarmerMirek < m.UICTLevelWarmerMirek)
                {
                    UICTLevelWarmerMirek = m.UICTLevelWarmerMirek;
                }
                if (UICTLevelCoolerMirek > m.UICTLevelCoolerMirek)
                {
                    UICTLevelCoolerMirek = m.UICTLevelCoolerMirek;
                }

                UIFullColorRed |= m.UIFullColorRed;
                UIFullColorGreen |= m.UIFullColorGreen;
                UIFullColorBlue |= m.UIFullColorBlue;
                UIFullColorWhite |= m.UIFullColorWhite;
                UIFullColorAmber |= m.UIFullColorAmber;
                UIFullColorFree |= m.UIFullColorFree;
            }

            
            if (UICTLevelCoolerMirek >= UICTLevelWarmerMirek)
            {
                UICTLevelWarmerMirek = 500;
                UICTLevelCoolerMirek = 200;
            }

            if (UIDimLevelMin > UIDimLevelMax)
            {
                UIDimLevelMin = 1;
                UIDimLevelMax = 254;
            }

        }

        /// <summary>
        /// Writes the integer value as text, for example COLOR_TEMPERATURE gives "2".
        /// </summary>
        public static string convertControlMethodToString(UIControlOption method)
        {
            return ((int)method).ToString();
        }
        /// <summary>
        /// The cast has no range check, so numbers outside the enum come back as undefined option
        /// values.
        /// </summary>
        public static UIControlOption parseControlMethod(int method)
        {
            return (UIControlOption)method;
        }
        /// <summary>
        /// Only text that is not a number yields Error; numeric text such as "99" passes through as
        /// an undefined value.
        /// </summary>
        public static UIControlOption parseControlMethod(string method)
        {
            if (int.TryParse(method, out int a))
            {
                return (UIControlOption)a;
            }
            return UIControlOption.Error;
        }
        public void saveToStream(StreamWriter otBuf)
        {
            SerializeSaver.saveToStream(otBuf, "UserVisilbe", this.UserVisilbe ? "1" : "0");
            // X and Y are joined with a dot, for example 12 and 34 become "12.34", and the loader
            // splits on that dot.
            SerializeSaver.saveToStream(otBuf, "FloorXY", FloorLocationX.ToString() + "." + FloorLocationY.ToString());

            // The order is max, min, warmer, cooler; loadFromTokenStream reads the entries back by
            // position, so both sides must keep this order.
            SerializeSaver.saveToStream(otBuf, "Levels", 
                new string[] { UIDimLevelMax.ToString(), UIDimLevelMin.ToString(), 
                    UICTLevelWarmerMirek.ToString(), UICTLevelCoolerMirek.ToString()});

            SerializeSaver.saveToStream(otBuf, "RGBList", 
                new string[] { UIFullColorRed  ? "1" : "0", UIFullColorGreen ? "1" : "0", UIFullColorBlue ? "1" : "0", 
                    UIFullColorWhite ? "1" : "0", UIFullColorAmber ? "1" : "0", UIFullColorFree ? "1" : "0"});

            // The order is driver max input, input at max, output at max, lumen at max, each
            // written with four decimals.
            SerializeSaver.saveToStream(otBuf, "EMSPower",
                new string[] 
                    {   UIDriverMaxInputPower.ToString("0.0000"), 
                        UIInputPowerAtMax.ToString("0.0000"), 
                        UIOutputPowerAtMax.ToString("0.0000"), 
                        UIOutputLumenAtMax.ToString("0.0000")});

            List<string> ots = new List<string>();
            for(int i=0;i< UIControlOptions.Count; i++)
            {
                ots.Add(convertControlMethodToString(UIControlOptions[i]));
            }
            SerializeSaver.saveToStream(otBuf, "UIControlOptions", ots.ToArray());
            
            SerializeSaver.saveToStream(otBuf, "Additions", this.AdditionNote);
            // Only the gear's UUID is stored; the loader resolves it again through the
            // configuration.
            if(this.MemberGear != null)
            {
                SerializeSaver.saveToStream(otBuf, "MemberGear", this.MemberGear.getUUID());
            }
            // The END pair is written directly and marks where this object's entries stop.
            otBuf.WriteLine("\"END\":\"END\"");
        }

        public void loadFromTokenStream(MivanorConfiguration cnfFile, SerialTokens tks)
        {

            this.UserVisilbe = (tks.getSubTokenIntByName("UserVisilbe") != 0);
            // For "12.34" X becomes 12 and Y becomes 34. A part that fails to parse becomes 0, and
            // with fewer than two parts both values are left unchanged.
            string[] xys = tks.getSubTokenStringByName("FloorXY", "").Split(new char[] { '.'});

            if(xys.Length>=2)
            {
                int.TryParse(xys[0], out int a);
                this.FloorLocationX = a;
                int.TryParse(xys[1], out int b);
                this.FloorLocationY = b;
            }

            SerialTokens subToken = tks.findSubTokenByName("Levels");
            if (subToken != null && subToken.isArray)
            {
                if (subToken.values.Count >= 4)
                {
                    // TryParse writes straight into the fields, so a value that fails to parse
                    // sets that field to 0 instead of keeping its old value.
                    int.TryParse(subToken.values[0], out this.UIDimLevelMax );
                    int.TryParse(subToken.values[1], out this.UIDimLevelMin );
                    int.TryParse(subToken.values[2], out this.UICTLevelWarmerMirek );
                    int.TryParse(subToken.values[3], out this.UICTLevelCoolerMirek );
                }
            }

            subToken = tks.findSubTokenByName("EMSPower");
            if (subToken != null && subToken.isArray)
            {
                if (subToken.values.Count >= 4 )
                {
                    double.TryParse(subToken.values[0], out this.UIDriverMaxInputPower);
                    double.TryParse(subToken.values[1], out this.UIInputPowerAtMax );
                    double.TryParse(subToken.values[2], out this.UIOutputPowerAtMax);
                    double.TryParse(subToken.values[3], out this.UIOutputLumenAtMax );
                }
            }

            // Repairs colour temperature after parsing: a zero warmer becomes 500 and a zero
            // cooler becomes 100. If warmer is still below cooler it is raised to match, so saved
            // values 500 and 600 become 600 and 600.
            if(UICTLevelWarmerMirek == 0)
            {
                UICTLevelWarmerMirek = 500;
            }
            if (UICTLevelCoolerMirek == 0)
            {
                UICTLevelCoolerMirek = 100;
            }
            if (UICTLevelWarmerMirek < UICTLevelCoolerMirek)
            {
                UICTLevelWarmerMirek = UICTLevelCoolerMirek;
            }

            subToken = tks.findSubTokenByName("RGBList");
            if (subToken != null && subToken.isArray)
            {
                if (subToken.values.Count >= 6)
                {
                    // Any text other than exactly "0" counts as true.
                    UIFullColorRed = subToken.values[0] != "0";
                    UIFullColorGreen = subToken.values[1] != "0";
                    UIFullColorBlue = subToken.values[2] != "0"; 
                    UIFullColorWhite = subToken.values[3] != "0";
                    UIFullColorAmber = subToken.values[4] != "0";
                    UIFullColorFree = subToken.values[5] != "0";
                }
            }

            subToken = tks.findSubTokenByName("UIControlOptions");
            if (subToken != null && subToken.isArray)
            {
                // The list is replaced only when the entry exists. Entries that are not numbers
                // are skipped, and DIMMER is added if nothing valid remains.
                UIControlOptions.Clear();
                foreach (var v in subToken.values)
                {
                    UIControlOption op = parseControlMethod(v);
                    if (op != UIControlOption.Error)
                    {
                        UIControlOptions.Add(op);
                    }
                }
                if(this.UIControlOptions.Count == 0)
                {
                    UIControlOptions.Add(UIControlOption.DIMMER);
                }
            }
            // A missing Additions entry clears the note to an empty string.
            this.AdditionNote = tks.getSubTokenStringByName("Additions", "");
            SerialTokens memberGearTokens = tks.findSubTokenByName("MemberGear");
            DALI102Gear gr = null;
            if (memberGearTokens != null)
            {
                // The gear is whatever the configuration's cache returns for the UUID. When the
                // entry is absent, MemberGear is set to null.
                gr = cnfFile.getCachedGearByUUID(memberGearTokens.value);
            }
            MemberGear = gr;
        }

    }

}
