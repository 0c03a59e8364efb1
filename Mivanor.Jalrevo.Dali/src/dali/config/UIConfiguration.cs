/*
 * Holds the user-interface side of a configuration: regions, floor plans, a set of
 * advanced-control features, free-form name/value properties and option flags. The query methods
 * walk the regions' member lists and input-control lists to count devices or to find whether an
 * input instance is in use. saveToStream writes regions and floors under numbered keys and each
 * feature under a fixed key, and loadFromTokenStream reads the same keys back. On load, regions
 * come before floors, and each floor and feature is handed this object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using mivanor.jalrevo.util;
using System.IO;
using mivanor.jalrevo.dali.objs;
using System.Net.Sockets;
using System.Runtime.CompilerServices;

namespace mivanor.jalrevo.dali.config
{
    public class UIConfiguration
    {
        public long LastUpdatedTime = 0;

        public List<UICnfFloorPlan> Floors = new List<UICnfFloorPlan>();
        public List<UICnfRegion> Regions = new List<UICnfRegion>();

        public UICnfAdvCtrl_CircadianLighting AdvCircadianLighting = new UICnfAdvCtrl_CircadianLighting();
        public UICnfAdvCtrl_MiddayRestCCT AdvMiddayRest = new UICnfAdvCtrl_MiddayRestCCT();
        public UICnfAdvCtrl_OfficeOffControl AdvOfficeOff = new UICnfAdvCtrl_OfficeOffControl();
        public UICnfAdvCtrl_EnergyManagement AdvEnergyManager = new UICnfAdvCtrl_EnergyManagement();
        public UICnfAdvCtrl_ModBusTCP AdvModBusTCP = new UICnfAdvCtrl_ModBusTCP();
        public UICnfAdvCtrl_MQTTService AdvMQTT = new UICnfAdvCtrl_MQTTService();
        public UICnfAdvCtrl_CrossChannel AdvCrossChnl = new UICnfAdvCtrl_CrossChannel();

        /// <summary>
        /// Each entry is a property name followed directly by its value, so "Mode" with "3" is
        /// stored as "Mode3".
        /// </summary>
        public List<string> AdditionProperties = new List<string>();
        public int MaxUsedDeviceSize = 256;
        public UIConfigOptions ConifgOptions = new UIConfigOptions();

        /// <summary>
        /// Turns off five of the features; AdvModBusTCP and AdvMQTT keep whatever their own
        /// constructors set.
        /// </summary>
        public UIConfiguration()
        {
            AdvCircadianLighting.Enabled = false;
            AdvMiddayRest.Enabled = false;
            AdvOfficeOff.Enabled = false;
            AdvEnergyManager.Enabled = false;
            AdvCrossChnl.Enabled = false;
        }

        /// <summary>
        /// Sums the member counts of all regions. No regions gives 0, a member listed in two
        /// regions counts twice, and floors are not counted.
        /// </summary>
        public int getUsedDeviceCount()
        {
            int count = 0;
            for (int i = 0; i < Regions.Count; i++)
            {
                count += Regions[i].MemberUIs.Count;
            }
            return count;
        }

        /// <summary>
        /// Only circadian lighting, midday rest, office-off and energy management are checked; the
        /// cross-channel, ModBus and MQTT settings do not affect the result.
        /// </summary>
        public bool isAnyAdvanceFeatureEnabled()
        {
            return AdvCircadianLighting.Enabled || AdvMiddayRest.Enabled || AdvOfficeOff.Enabled || AdvEnergyManager.Enabled;
        }

        /// <summary>
        /// Returns the text after name in the first entry that starts with name, or def if none
        /// does. With "Mode3" stored, getProprety("Mode", "0") returns "3", and because matching is
        /// by prefix, "Mod" would return "e3".
        /// </summary>
        public string getProprety(string name, string def)
        {
            for (int i = 0; i < AdditionProperties.Count; i++)
            {
                if (AdditionProperties[i].StartsWith(name))
                {
                    return AdditionProperties[i].Substring(name.Length);
                }
            }
            return def;
        }

        /// <summary>
        /// Stores the pair as name immediately followed by pVAL, the format getProprety splits on.
        /// </summary>
        public void setProprety(string name, string pVAL)
        {
            for (int i = 0; i < AdditionProperties.Count; i++)
            {
                if (AdditionProperties[i].StartsWith(name))
                {
                    AdditionProperties[i] = name + pVAL;
                }
            }
            AdditionProperties.Add(name + pVAL);
        }

        /// <summary>
        /// Searches every input control of every region, then the circadian-lighting feature. The
        /// first list that contains inst returns true; the other features are not searched.
        /// </summary>
        public bool isInstanceUsedByUI(DALI103InputInstance inst)
        {
            for(int i = 0; i < Regions.Count; i++)
            {
                List<UICnfRegionUserInputControl> uics = Regions[i].UserInputControls;
                for(int j = 0; j < uics.Count; j++)
                {
                    if (uics[j].InputInstance.Contains(inst))
                        return true;
                }
            }
            if (AdvCircadianLighting.InputInstance.Contains(inst))
                return true;

            return false;
        }

        /// <summary>
        /// Same search as isInstanceUsedByUI, but it skips whichever control is the same object as
        /// inpCtrl, so the control being checked never counts its own use of inst.
        /// </summary>
        public bool isInstanceUsedByOtherInputControl(UICnfUserInputControls inpCtrl, DALI103InputInstance inst)
        {
            for (int i = 0; i < Regions.Count; i++)
            {
                List<UICnfRegionUserInputControl> uics = Regions[i].UserInputControls;
                for (int j = 0; j < uics.Count; j++)
                {
                    if (!object.ReferenceEquals(uics[j], inpCtrl) && uics[j].InputInstance.Contains(inst))
                        return true;
                }
            }
            if (!object.ReferenceEquals(AdvCircadianLighting, inpCtrl) && AdvCircadianLighting.InputInstance.Contains(inst))
                return true;
            return false;
        }
        /// <summary>
        /// Writes each region and floor as a numbered block (Regions_0, Regions_1 and so on), then
        /// the properties, the options and six feature blocks. AdvMQTT, LastUpdatedTime and
        /// MaxUsedDeviceSize are not written.
        /// </summary>
        public void saveToStream(StreamWriter otBuf)
        {
            for (int i = 0; i < Regions.Count; i++)
            {
                otBuf.WriteLine("\"Regions_" + i + "\" : { ");
                Regions[i].saveToStream(otBuf);
                otBuf.WriteLine("}, ");
            }
            for (int i = 0; i < Floors.Count; i++)
            {
                otBuf.WriteLine("\"Floors_" + i + "\" : { ");
                Floors[i].saveToStream(otBuf, this);
                otBuf.WriteLine("}, ");
            }

            SerializeSaver.saveToStream(otBuf, "AddPPTs", AdditionProperties.ToArray(), true);
            SerializeSaver.saveToStream(otBuf, "CnfOpts", ConifgOptions.toString(), true);

            otBuf.WriteLine("\"AdvCtrl_Circadian\" : { ");
            AdvCircadianLighting.saveToStream(this, otBuf);
            otBuf.WriteLine("}, ");

            otBuf.WriteLine("\"AdvCtrl_Energy\" : { ");
            AdvEnergyManager.saveToStream(this, otBuf);
            otBuf.WriteLine("}, ");

            otBuf.WriteLine("\"AdvCtrl_Midday\" : { ");
            AdvMiddayRest.saveToStream(this, otBuf);
            otBuf.WriteLine("}, ");

            otBuf.WriteLine("\"AdvCtrl_OfficeOff\" : { ");
            AdvOfficeOff.saveToStream(this, otBuf);
            otBuf.WriteLine("}, ");

            otBuf.WriteLine("\"AdvCtrl_CrossChnl\" : { ");
            AdvCrossChnl.saveToStream(this, otBuf);
            otBuf.WriteLine("}, ");

            otBuf.WriteLine("\"AdvCtrl_ModBus\" : { ");
            AdvModBusTCP.saveToStream(this, otBuf);
            otBuf.WriteLine("}, ");
        }

        public void loadFromTokenStream(MivanorConfiguration cnfFile, SerialTokens tks)
        {
            Regions.Clear();
            // Reads Regions_0, Regions_1 and so on up to the first missing number, at most 250. If
            // Regions_0, Regions_1 and Regions_3 are present, only the first two are loaded.
            for (int i = 0; i < 250; i++)
            {
                SerialTokens subtk = tks.findSubTokenByName("Regions_" + i);
                if (subtk == null)
                    break;
                UICnfRegion spl = new UICnfRegion();
                spl.loadFromTokenStream(cnfFile, subtk);
                Regions.Add(spl);
            }

            Floors.Clear();
            // Floors are read the same way after the regions, and each floor is given this object
            // while it loads.
            for (int i = 0; i < 250; i++)
            {
                SerialTokens subtk = tks.findSubTokenByName("Floors_" + i);
                if (subtk == null)
                    break;
                UICnfFloorPlan spl = new UICnfFloorPlan();
                spl.loadFromTokenStream(cnfFile,this, subtk);
                Floors.Add(spl);
            }

            string[] addpt = tks.getSubTokenStringArrayByName("AddPPTs");
            // The list is cleared even when the token is absent, so a missing AddPPTs leaves no
            // properties.
            AdditionProperties.Clear();
            if (addpt != null)
            {
                AdditionProperties.AddRange(addpt);
            }
            ConifgOptions.fromString(tks.getSubTokenStringByName("CnfOpts", ""));

            // A feature is replaced by a freshly loaded object only when its block is present. A
            // missing block keeps the current object and its settings, such as the disabled state
            // set by the constructor.
            SerialTokens subtk2 = tks.findSubTokenByName("AdvCtrl_Circadian");
            if (subtk2 != null)
            {
                UICnfAdvCtrl_CircadianLighting ac = new UICnfAdvCtrl_CircadianLighting();
                ac.loadFromTokenStream(cnfFile,this, subtk2);
                AdvCircadianLighting = ac;
            }

            subtk2 = tks.findSubTokenByName("AdvCtrl_Energy");
            if (subtk2 != null)
            {
                UICnfAdvCtrl_EnergyManagement ac = new UICnfAdvCtrl_EnergyManagement();
                ac.loadFromTokenStream(cnfFile,this, subtk2);
                AdvEnergyManager = ac;
            }

            subtk2 = tks.findSubTokenByName("AdvCtrl_Midday");
            if (subtk2 != null)
            {
                UICnfAdvCtrl_MiddayRestCCT ac = new UICnfAdvCtrl_MiddayRestCCT();
                ac.loadFromTokenStream(cnfFile,this, subtk2);
                AdvMiddayRest = ac;
            }

            subtk2 = tks.findSubTokenByName("AdvCtrl_OfficeOff");
            if (subtk2 != null)
            {
                UICnfAdvCtrl_OfficeOffControl ac = new UICnfAdvCtrl_OfficeOffControl();
                ac.loadFromTokenStream(cnfFile,this, subtk2);
                AdvOfficeOff = ac;
            }

            subtk2 = tks.findSubTokenByName("AdvCtrl_CrossChnl");
            if (subtk2 != null)
            {
                UICnfAdvCtrl_CrossChannel ac = new UICnfAdvCtrl_CrossChannel();
                ac.loadFromTokenStream(cnfFile, this, subtk2);
                AdvCrossChnl = ac;
            }

            subtk2 = tks.findSubTokenByName("AdvCtrl_ModBus");
            if (subtk2 != null)
            {
                UICnfAdvCtrl_ModBusTCP ac = new UICnfAdvCtrl_ModBusTCP();
                ac.loadFromTokenStream(cnfFile, this, subtk2);
                AdvModBusTCP = ac;
            }
        }




    }
}
