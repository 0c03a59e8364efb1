/*
 * Holds one region's settings: its name and group choice, parallel scene lists, a floor polygon,
 * the input controls acting on the region, a general SimpleUI entry and one entry per member gear.
 * The lookup helpers search MemberUIs by gear or by entry and collect the distinct channels that
 * own member gear, while isInsideArea tests a point against the polygon. saveToStream writes the
 * settings as named entries, with each control and UI entry in its own block. loadFromTokenStream
 * reads the same names back, realigns the scene lists to the scene names, and rebuilds the
 * controls and members with this region as their owner.
 */
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.util;
using System;
using System.Collections.Generic;
using System.IO;

namespace mivanor.jalrevo.dali.config
{
    public class UICnfRegion
    {
        public string Name = "";

        /// <summary>
        /// When their entries are missing, loading sets this to false and DALIGroupNo and
        /// FadingSpeed to 0, not to the initial values given here.
        /// </summary>
        public bool UseDALIGroup = true;
        public int DALIGroupNo = -1;
        public int FadingSpeed = 1;
        /// <summary>
        /// ScenesID, ScenesDefault and SceneName are treated as parallel lists: loading trims or
        /// pads the first two to the length of SceneName.
        /// </summary>
        public List<int> ScenesID = new List<int>();
        public List<int> ScenesDefault = new List<int>();
        public List<string> SceneName = new List<string>();
        /// <summary>
        /// The polygon's vertices in order; isInsideArea also uses the edge from the last vertex
        /// back to the first, and saving flattens the vertices to X,Y pairs.
        /// </summary>
        public List<UICnfPoint> FloorAreaDimensions = new List<UICnfPoint>();

        /// <summary>
        /// One entry per member gear; getSimpleUIByGear, indexOfMembers and removeSimpleUIByGear
        /// find the first entry whose MemberGear matches.
        /// </summary>
        public List<UICnfDeviceAccessParameter> MemberUIs = new List<UICnfDeviceAccessParameter>();
        public List<UICnfRegionUserInputControl> UserInputControls = new List<UICnfRegionUserInputControl>();
        /// <summary>
        /// Created in both constructors with this region passed in, loaded in place from the
        /// SimpleUI_A block, and returned by getSimpleUIByGear for a null gear.
        /// </summary>
        public UICnfDeviceAccessParameter SimpleUI;

        /// <summary>
        /// These reserved fields are neither written by saveToStream nor read by
        /// loadFromTokenStream.
        /// </summary>
        public List<int> ReservedAdditionStateVar = new List<int>();
        public List<int> ReservedAdditionTempVar = new List<int>();

        public List<string> ReservedCommandCodes = new List<string>();
        public List<int> ReservedCommandStates = new List<int>();
        public int ReservedRegionStateVar = 0;
        public int ReservedLastUsedScene = 0;

        public UICnfRegion()
        {
            this.SimpleUI = new UICnfDeviceAccessParameter(this);
        }

        public UICnfRegion(DALI102Gear gr)
        {
            this.SimpleUI = new UICnfDeviceAccessParameter(this);
        }

        /// <summary>
        /// Returns false when there are no vertices. A point on a vertex or on a horizontal edge
        /// counts as inside. Otherwise the method counts the edges crossed by a ray toward smaller
        /// X, and an odd count means inside.
        /// </summary>
        public bool isInsideArea(int nx, int ny)
        {
            if (FloorAreaDimensions.Count <= 0)
            {
                return false;
            }

            bool c = false;
            // Starting p2 at the last vertex makes the first loop step test the closing edge, from
            // the last vertex to the first.
            UICnfPoint p2 = FloorAreaDimensions[FloorAreaDimensions.Count - 1];

            foreach (UICnfPoint p1 in FloorAreaDimensions)
            {
                if (p1.X == nx && p1.Y == ny)
                {
                    return true;
                }

                //horizontal line
                if (p1.Y == p2.Y && ny == p1.Y)
                {
                    if (p1.X <= nx && nx <= p2.X) return true;
                    if (p2.X <= nx && nx <= p1.X) return true;
                }

                // Requires one end strictly below ny and the other at or above it. This excludes
                // horizontal edges, so the division on the next line never divides by zero.
                if (((p1.Y < ny) && (p2.Y >= ny)) || ((p2.Y < ny) && (p1.Y >= ny)))
                {
                    // Computes the edge's X at height ny; a crossing at or left of nx toggles c.
                    // Example: for the square (0,0),(10,0),(10,10),(0,10) and the point (5,5), the
                    // closing edge crosses at X 0 and sets c to true, and the edge (10,0)-(10,10)
                    // crosses at X 10, right of 5, so the point is inside.
                    if ((p1.X + ((double)(ny - p1.Y) / (p2.Y - p1.Y)) * (p2.X - p1.X)) <= nx)
                    {
                        c = !c;
                    }
                }
                p2 = p1;
            }
            return c;
        }
        /// <summary>
        /// Returns the index of the first member whose MemberGear equals gr, or -1; SimpleUI is not
        /// searched.
        /// </summary>
        public int indexOfMembers(DALI102Gear gr)
        {
            for (int inx = 0; inx < MemberUIs.Count; inx++)
            {
                if (MemberUIs[inx].MemberGear == gr)
                    return inx;
            }
            return -1;
        }

        /// <summary>
        /// Matches the entry itself rather than its gear; returns -1 when it is not in MemberUIs.
        /// </summary>
        public int indexOfMembers(UICnfDeviceAccessParameter gr)
        {
            for (int inx = 0; inx < MemberUIs.Count; inx++)
            {
                if (MemberUIs[inx] == gr)
                    return inx;
            }
            return -1;
        }

        /// <summary>
        /// Adds each member gear's OwnerChannel once, in member order, and skips members without
        /// gear and gear without a channel.
        /// </summary>
        public List<DALIChannelControl> getAssociatedChannels()
        {
            List<DALIChannelControl> chns = new List<DALIChannelControl>();
            for (int inx = 0; inx < MemberUIs.Count; inx++)
            {
                if (MemberUIs[inx].MemberGear != null)
                {
                    DALIChannelControl c = MemberUIs[inx].MemberGear.OwnerChannel;
                    if (c != null)
                    {
                        if (!chns.Contains(c))
                            chns.Add(c);
                    }
                }
            }
            return chns;
        }

        /// <summary>
        /// A null gear, or SimpleUI's own gear, yields SimpleUI; otherwise it returns the first
        /// matching member, or null when none matches.
        /// </summary>
        public UICnfDeviceAccessParameter getSimpleUIByGear(DALI102Gear gr)
        {
            if (gr == null)
                return this.SimpleUI;
            if (gr == this.SimpleUI.MemberGear)
                return this.SimpleUI;
            for (int inx = 0; inx < MemberUIs.Count; inx++)
            {
                if (MemberUIs[inx].MemberGear == gr)
                    return MemberUIs[inx];
            }
            return null;
        }

        /// <summary>
        /// Removes and returns only the first member matching gr, or returns null; SimpleUI is
        /// never removed here.
        /// </summary>
        public UICnfDeviceAccessParameter removeSimpleUIByGear(DALI102Gear gr)
        {
            for (int inx = 0; inx < MemberUIs.Count; inx++)
            {
                if (MemberUIs[inx].MemberGear == gr)
                {
                    UICnfDeviceAccessParameter sUI = MemberUIs[inx];
                    MemberUIs.RemoveAt(inx);
                    return sUI;
                }
            }
            return null;
        }


        /// <summary>
        /// Gives one entry per control in list order and keeps duplicates.
        /// </summary>
        public List<UICnfUserInputControls.ControlTypes> getAllControlTypes()
        {
            List<UICnfUserInputControls.ControlTypes> cts = new List<UICnfUserInputControls.ControlTypes>();
            for (int inx = 0; inx < UserInputControls.Count; inx++)
            {
                cts.Add(UserInputControls[inx].ControlType);
            }
            return cts;
        }

        /// <summary>
        /// Each control and UI entry is written as its own brace block whose inner lines come from
        /// that object's saveToStream. Every block ends with a comma, which is why the END entry is
        /// written last.
        /// </summary>
        public void saveToStream(StreamWriter otBuf)
        {
            SerializeSaver.saveToStream(otBuf, "Name", Name, true);
            SerializeSaver.saveToStream(otBuf, "UseDALIGroup", UseDALIGroup ? "1" : "0", true);
            SerializeSaver.saveToStream(otBuf, "DALIGroupNo", DALIGroupNo.ToString(), true);
            SerializeSaver.saveToStream(otBuf, "FadingSpeed", FadingSpeed.ToString(), true);
            List<string> sid = new List<string>();
            sid.Clear();
            for (int inx = 0; inx < ScenesID.Count; inx++)
            {
                sid.Add(ScenesID[inx].ToString());
            }
            SerializeSaver.saveToStream(otBuf, "ScenesID", sid.ToArray(), true);
            sid.Clear();
            for (int inx = 0; inx < ScenesDefault.Count; inx++)
            {
                sid.Add(ScenesDefault[inx].ToString());
            }
            SerializeSaver.saveToStream(otBuf, "ScenesDefault", sid.ToArray(), true);
            sid.Clear();
            for (int inx = 0; inx < SceneName.Count; inx++)
            {
                sid.Add(SceneName[inx].ToString());
            }
            SerializeSaver.saveToStream(otBuf, "SceneName", sid.ToArray(), true);
            sid.Clear();
            // Flattens the vertices to alternating X and Y; for example (1,2),(3,4) becomes
            // 1,2,3,4, which loading reads back two values at a time.
            for (int inx = 0; inx < FloorAreaDimensions.Count; inx++)
            {
                sid.Add(FloorAreaDimensions[inx].X.ToString());
                sid.Add(FloorAreaDimensions[inx].Y.ToString());
            }
            SerializeSaver.saveToStream(otBuf, "FloorArea", sid.ToArray(), true);

            for (int inx = 0; inx < UserInputControls.Count; inx++)
            {
                otBuf.WriteLine("\"UserControl2_" + inx.ToString() + "\" : { ");
                UserInputControls[inx].saveToStream(otBuf);
                otBuf.WriteLine("}, ");
            }
            // SimpleUI_A cannot clash with the member keys, because loading probes SimpleUI_ only
            // with numbers.
            otBuf.WriteLine("\"SimpleUI_A\" : { ");
            this.SimpleUI.saveToStream(otBuf);
            otBuf.WriteLine("}, ");

            for (int inx = 0; inx < MemberUIs.Count; inx++)
            {
                otBuf.WriteLine("\"SimpleUI_" + inx.ToString() + "\" : { ");
                MemberUIs[inx].saveToStream(otBuf);
                otBuf.WriteLine("}, ");
            }

            otBuf.WriteLine("\"END\":\"END\"");
        }

        /// <summary>
        /// Entries are read by name, so their order in the source does not matter; cnfFile is
        /// passed on to each control and UI entry.
        /// </summary>
        public void loadFromTokenStream(MivanorConfiguration cnfFile, SerialTokens tks)
        {
            this.Name = tks.getSubTokenStringByName("Name", "");
            this.UseDALIGroup = tks.getSubTokenIntByName("UseDALIGroup", 0) != 0;
            this.DALIGroupNo = tks.getSubTokenIntByName("DALIGroupNo", 0);
            this.FadingSpeed = tks.getSubTokenIntByName("FadingSpeed", 0);
            this.ScenesID.Clear();
            // Entries that are not integers are skipped.
            SerialTokens tFSID = tks.findSubTokenByName("ScenesID");
            if (tFSID != null && tFSID.isArray == true)
            {
                foreach (string s in tFSID.values)
                {
                    int isid;
                    if (int.TryParse(s, out isid) == true)
                        this.ScenesID.Add(isid);
                }
            }
            this.ScenesDefault.Clear();
            tFSID = tks.findSubTokenByName("ScenesDefault");
            if (tFSID != null && tFSID.isArray == true)
            {
                foreach (string s in tFSID.values)
                {
                    int isid;
                    if (int.TryParse(s, out isid) == true)
                        this.ScenesDefault.Add(isid);
                }
            }

            this.SceneName.Clear();
            tFSID = tks.findSubTokenByName("SceneName");
            if (tFSID != null && tFSID.isArray == true)
            {
                foreach (string s in tFSID.values)
                {
                    this.SceneName.Add(s);
                }
            }
            // SceneName sets the scene count. Extra IDs and defaults are dropped from the end,
            // missing IDs become 0, and a missing default becomes 0 for the first scene and 254
            // for the rest. Example: three names and no defaults give ScenesDefault 0, 254, 254.
            if (this.ScenesID.Count > this.SceneName.Count)
            {
                while (this.ScenesID.Count > this.SceneName.Count)
                    this.ScenesID.RemoveAt(this.ScenesID.Count - 1);
            }
            if (this.ScenesDefault.Count > this.SceneName.Count)
            {
                while (this.ScenesDefault.Count > this.SceneName.Count)
                    this.ScenesDefault.RemoveAt(this.ScenesDefault.Count - 1);
            }
            while (this.ScenesID.Count < this.SceneName.Count)
            {
                this.ScenesID.Add(0);
            }
            while (this.ScenesDefault.Count < this.SceneName.Count)
            {
                this.ScenesDefault.Add(this.ScenesDefault.Count == 0 ? 0 : 254);
            }
            this.FloorAreaDimensions.Clear();
            tFSID = tks.findSubTokenByName("FloorArea");
            if (tFSID != null && tFSID.isArray == true)
            {
                // Reads coordinates in pairs and stops at the first pair that does not parse,
                // keeping the vertices read before it.
                for (int inx = 0; inx < tFSID.values.Count; inx += 2)
                {
                    int px, py;
                    if (tFSID.values.Count > inx && int.TryParse(tFSID.values[inx], out px) == true && int.TryParse(tFSID.values[inx + 1], out py) == true)
                    {
                        UICnfPoint p = new UICnfPoint(px, py);
                        this.FloorAreaDimensions.Add(p);
                    }
                    else
                    {
                        break;
                    }
                }
            }

            this.UserInputControls.Clear();
            // Probes UserControl2_0 through UserControl2_499 without stopping at a gap, so any
            // block numbered above 499 is ignored.
            for (int inx = 0; inx < 500; inx++)
            {
                SerialTokens tFSID1 = tks.findSubTokenByName("UserControl2_" + inx.ToString());
                if (tFSID1 != null)
                {
                    UICnfRegionUserInputControl icc = new UICnfRegionUserInputControl(UICnfUserInputControls.ControlTypes.Default);
                    icc.loadFromTokenStream(cnfFile, tFSID1);
                    // Set after loading so that each control points back to this region.
                    icc.ControlRegion = this;

                    this.UserInputControls.Add(icc);
                }
            }
            // When the block is absent, SimpleUI keeps its current settings.
            tFSID = tks.findSubTokenByName("SimpleUI_A");
            if (tFSID != null)
            {
                this.SimpleUI.loadFromTokenStream(cnfFile, tFSID);
            }
            this.MemberUIs.Clear();
            // Uses the same probing as for controls; each member is created with this region
            // passed in.
            for (int inx = 0; inx < 500; inx++)
            {
                SerialTokens tFSID1 = tks.findSubTokenByName("SimpleUI_" + inx.ToString());
                if (tFSID1 != null)
                {
                    UICnfDeviceAccessParameter icc = new UICnfDeviceAccessParameter(this);
                    icc.loadFromTokenStream(cnfFile, tFSID1);
                    this.MemberUIs.Add(icc);
                }
            }
        }

    }
}
