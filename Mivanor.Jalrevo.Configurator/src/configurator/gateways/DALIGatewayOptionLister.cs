/*
 * Builds and refreshes a WinForms tree for one gateway. The root node shows the connection status
 * and the gateway type. Under it are list nodes for luminaires (gear) and inputs, grouped by
 * channel when there are several channels, plus feature nodes chosen by the class of the access
 * layer. Each node's Tag holds an instance of this class with a node-type constant, the gateway,
 * the access control and an optional DALI object, and the update methods find nodes by comparing
 * that object by reference. AddDALIGatwayUserOptions must run first, because the update methods
 * expect its layout: gear list at child index 0 and input list at index 1.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.implement.serial;
using mivanor.jalrevo.implement.ble;
using mivanor.jalrevo.implement.smpip;
using mivanor.jalrevo.implement.zenrivan;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.implement.v3old;

namespace mivanor.jalrevo.configurator.gateways
{
    /// <summary>
    /// Tag payload for one tree node. Code that handles a selected node can read TreeNodeType to
    /// know what the node stands for and daliObject to know which channel, device or instance it
    /// refers to.
    /// </summary>
    public class DALIGatewayOptionLister
    {
        //menu type
        public static readonly int TYPE_GATEWAY = 1;
        /// <summary>
        /// Top-level node kinds; AddDALIGatwayUserOptions picks one of these per node, and several
        /// are chosen by the access-layer class rather than by the data.
        /// </summary>
        public static readonly int TYPE_DALI_CHANNEL = 2;
        public static readonly int TYPE_DALI_GEAR_LIST = 3;
        public static readonly int TYPE_DALI_INPUT_LIST = 4;
        public static readonly int TYPE_SMART_ENGINE = 6;
        public static readonly int TYPE_CONFIGURATION = 7;

        /// <summary>
        /// Per-item node kinds: one gear, one input device, or one instance of an input device;
        /// their daliObject is that item.
        /// </summary>
        public static readonly int TYPE_DALI_GEAR_IND = 8;
        public static readonly int TYPE_DALI_INPUT_IND = 9;
        public static readonly int TYPE_DALI_INSTANCE_IND = 10;
        public static readonly int TYPE_CONFIGURATIONV3 = 11;
        public static readonly int TYPE_CONFIGURATIONMWDLC02 = 12;
        public static readonly int TYPE_SMART_ENGINE_V3 = 13;
        public static readonly int TYPE_CONFIGURATION_SIMPIP = 14;

        //smart engine sub menu type
        public static readonly int TYPE_SMART_ENGINE_SUB1_STORAGE = 6001;
        /// <summary>
        /// Feature nodes built in the 6000 range; ADDRESS and QUICK are also placed directly under
        /// the gateway root, not only under the smart engine node.
        /// </summary>
        public static readonly int TYPE_SMART_ENGINE_SUB1_VIEW = 6002;
        public static readonly int TYPE_SMART_ENGINE_SUB1_ADVANCE = 6003;
        public static readonly int TYPE_SMART_ENGINE_SUB1_QUICK = 6004;
        public static readonly int TYPE_SMART_ENGINE_SUB1_TEST = 6005;
        public static readonly int TYPE_SMART_ENGINE_SUB1_ADDRESS = 6006;
        public static readonly int TYPE_SMART_ENGINE_SUB1_V3MONITOR = 6007;
        public static readonly int TYPE_SMART_ENGINE_SUB1_V3SMARTSCENE = 6008;

        //tree node
        public int TreeNodeType;
        /// <summary>
        /// Set once by a private constructor; every node built for the same gateway shares this
        /// reference.
        /// </summary>
        public MivanorGateway gateway;
        /// <summary>
        /// Holds a channel, a DALI102Gear, a DALI103Inputs or an instance object depending on
        /// TreeNodeType, or null for the gateway node and the multi-channel top-level list nodes;
        /// the update methods match nodes by reference equality against this field.
        /// </summary>
        public object daliObject;
        /// <summary>
        /// Passed through unchanged into every tag created beneath a node, so all nodes of one tree
        /// carry the same control.
        /// </summary>
        public Control accessControl;

        //language support
        public static string DisStr_Luminaire = "Luminaire";
        /// <summary>
        /// Display strings are static and mutable, so every tree built after a language change uses
        /// the new text; nodes already built keep their old text until they are refreshed.
        /// </summary>
        public static string DisStr_InputDevice = "Input";

        public static string DisStr_GWY_SERIAL = "Gateway USB";
        public static string DisStr_GWY_BLE = "Gateway BLE";
        public static string DisStr_GWY_IP_SIMP = "Gateway IP - V4-One";
        public static string DisStr_GWY_IP_Adv = "Gateway IP - Advance";
        public static string DisStr_GWY_IP_MW = "Gateway IP - ZenriVan";

        public static string DisStr_CtrlChannel = "Channel";
        public static string DisStr_CtrlLuminaire = "Luminaires/Drivers";
        public static string DisStr_CtrlInputs = "Inputs/Controllers";
        public static string DisStr_CtrlDALIAddr = "DALI Addressing/Identify";
        public static string DisStr_CtrlUserInput = "User Control/Interface";
        public static string DisStr_CtrlSmartEngine = "Smart Engine";
        public static string DisStr_CtrlStorage = "Storage";
        public static string DisStr_CtrlCustomScript = "Custom Script Setup";
        public static string DisStr_CtrlActThread = "Active Thread Status";
        public static string DisStr_CtrlManualScript = "Manual Test";
        public static string DisStr_CtrlV3SmartScenes = "Smart Scenes";
        public static string DisStr_CtrlV3SmartMonitor = "Smart Monitor";
        public static string DisStr_CtrlConfiguration = "Configuration";
        public static string DisStr_CtrlUnknown = "Unknown";

        /// <summary>
        /// Status prefixes end with a space because getDALIGatwayOptionText joins them directly to
        /// the device name or the type text.
        /// </summary>
        public static string DisStr_CtrlSTTOff = "(Offline) ";
        public static string DisStr_CtrlSTTInactive = "(Inactive) ";
        public static string DisStr_CtrlSTTActive = "(Online) ";
        public static string DisStr_CtrlSTTNAT = "(NAT) ";
        public static string DisStr_CtrlSTTCloud = "(Cloud) ";




        /// <summary>
        /// Each string is looked up in section "MAIN" under its own key, and the current value is
        /// passed as the fallback, so a missing key leaves the string as it was. A second call uses
        /// the already translated text as its fallback. Node texts already in a tree are not
        /// rewritten here.
        /// </summary>
        public static void changeLanguageText()
        {

            DisStr_Luminaire = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt01", DisStr_Luminaire);
            DisStr_InputDevice = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt02", DisStr_InputDevice);

            DisStr_GWY_SERIAL = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt03", DisStr_GWY_SERIAL);
            DisStr_GWY_BLE = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt04", DisStr_GWY_BLE);
            DisStr_GWY_IP_SIMP = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt05", DisStr_GWY_IP_SIMP);
            DisStr_GWY_IP_Adv = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt06", DisStr_GWY_IP_Adv);
            DisStr_GWY_IP_MW = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt07", DisStr_GWY_IP_MW);

            DisStr_CtrlChannel = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt08", DisStr_CtrlChannel);
            DisStr_CtrlLuminaire = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt09", DisStr_CtrlLuminaire);
            DisStr_CtrlInputs = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt10", DisStr_CtrlInputs);
            DisStr_CtrlDALIAddr = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt11", DisStr_CtrlDALIAddr);
            DisStr_CtrlUserInput = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt12", DisStr_CtrlUserInput);
            DisStr_CtrlSmartEngine = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt13", DisStr_CtrlSmartEngine);
            DisStr_CtrlStorage = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt14", DisStr_CtrlStorage);
            DisStr_CtrlCustomScript = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt15", DisStr_CtrlCustomScript);
            DisStr_CtrlActThread = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt16", DisStr_CtrlActThread);
            DisStr_CtrlManualScript = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt17", DisStr_CtrlManualScript);
            DisStr_CtrlConfiguration = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt18", DisStr_CtrlConfiguration);
            DisStr_CtrlUnknown = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt19", DisStr_CtrlUnknown);

            DisStr_CtrlSTTOff = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt20", DisStr_CtrlSTTOff);
            DisStr_CtrlSTTNAT = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt21", DisStr_CtrlSTTNAT);
            DisStr_CtrlSTTCloud = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt22", DisStr_CtrlSTTCloud);
            DisStr_CtrlV3SmartScenes = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt23", DisStr_CtrlV3SmartScenes);
            DisStr_CtrlV3SmartMonitor = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt24", DisStr_CtrlV3SmartMonitor);

            DisStr_CtrlSTTInactive = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt25", DisStr_CtrlSTTInactive);
            DisStr_CtrlSTTActive = ToolDisplayLanguage.getDisplayText("MAIN", "GWOpt26", DisStr_CtrlSTTActive);

        }


        /// <summary>
        /// Constructors are private, so instances are created only inside this class as node tags;
        /// this overload leaves daliObject null.
        /// </summary>
        private DALIGatewayOptionLister(MivanorGateway aggt, Control acc, int tp)
        {
            gateway = aggt;
            accessControl = acc;
            TreeNodeType = tp;
        }
        /// <summary>
        /// Overload for nodes bound to a channel, a device or an instance; addr becomes daliObject.
        /// </summary>
        private DALIGatewayOptionLister(MivanorGateway aggt, Control acc, int tp, Object addr)
        {
            gateway = aggt;
            accessControl = acc;
            TreeNodeType = tp;
            daliObject = addr;
        }

        /// <summary>
        /// when dali driver is scanned, will update its name only
        /// </summary>
        public static void updateSerialUSBGatwayOptions_NameOnly(MivanorGateway aggt, TreeNodeCollection dlcnl, DALI102Gear dalidev)
        {
            // dlcnl is the child collection of the gateway root node; fewer than two children
            // means the gear and input lists are not there, so nothing is updated.
            if (dlcnl.Count < 2) { return; }

            TreeNode dlipts = dlcnl[0];//light
            int cnlid = 0;
            // A gear with no owner channel is treated as channel 0.
            if (dalidev.OwnerChannel != null)
            { cnlid = dalidev.OwnerChannel.ChannelID; }

            // With several channels, the gear list node only groups per-channel subnodes, so the
            // subnode at ChannelID is used; for example ChannelID 1 selects dlcnl[0].Nodes[1]
            // ("Channel B"). A missing subnode ends the call silently.
            if (aggt.Channels.Length > 1)
            {//multi channel
                if (dlipts.Nodes.Count <= cnlid) { return; }
                dlipts = dlipts.Nodes[cnlid];
            }

            // Scans every node without stopping, so each node whose tag references this gear is
            // renamed; only the text changes, not the colour or the tag.
            foreach (TreeNode dal_n in dlipts.Nodes)
            {
                // The cast requires every child under the list to carry a DALIGatewayOptionLister
                // tag.
                if (((DALIGatewayOptionLister)dal_n.Tag).daliObject == dalidev)
                {
                    // Same format that updateGearNodes writes, e.g. "Luminaire #5 - " followed by
                    // the display name.
                    dal_n.Text = DisStr_Luminaire + " #" + dalidev.ShortAddress.Address.ToString() + " - " + dalidev.DisplayName;
                }
            }
        }

        /// <summary>
        /// Recolours one gear node. It tries a direct index by short address first and scans only
        /// when that misses.
        /// </summary>
        public static void updateSerialUSBGatwayOptions_StatusColor(MivanorGateway aggt, TreeNodeCollection dlcnl, DALI102Gear dalidev)
        {
            if (dlcnl.Count < 2) { return; }

            TreeNode dlipts = dlcnl[0];//light
            int cnlid = 0;
            if (dalidev.OwnerChannel != null)
            { cnlid = dalidev.OwnerChannel.ChannelID; }

            if (aggt.Channels.Length > 1)
            {//multi channel
                if (dlipts.Nodes.Count <= cnlid) { return; }
                dlipts = dlipts.Nodes[cnlid];
            }

            // Fast path: when the list holds one node per cache slot, node index and short address
            // can coincide; for example address 12 reads Nodes[12]. When only found devices are
            // listed, that node may belong to another device, and the tag check below sends the
            // call on to the scan.
            if (dalidev.ShortAddress.Address >= 0 && dalidev.ShortAddress.Address < dlipts.Nodes.Count)
            {

                TreeNode dal_n = dlipts.Nodes[dalidev.ShortAddress.Address];
                if (((DALIGatewayOptionLister)dal_n.Tag).daliObject == dalidev)
                {
                    // NoReply takes priority over ReplyCorrupted; a device with neither flag takes
                    // the parent list's background, which clears an earlier warning colour.
                    if (dalidev.Status.NoReply) { dal_n.BackColor = Color.LightGray; }
                    else if (dalidev.Status.ReplyCorrupted) { dal_n.BackColor = Color.LightPink; }
                    else { dal_n.BackColor = dlipts.BackColor; }
                    return;
                }
            }
            // Fallback linear scan; it stops at the first node whose tag references this gear.
            foreach (TreeNode dal_n in dlipts.Nodes)
            {
                if (((DALIGatewayOptionLister)dal_n.Tag).daliObject == dalidev)
                {
                    if (dalidev.Status.NoReply) { dal_n.BackColor = Color.LightGray; }
                    else if (dalidev.Status.ReplyCorrupted) { dal_n.BackColor = Color.LightPink; }
                    else { dal_n.BackColor = dlipts.BackColor; }
                    return;
                }
            }
        }

        /// <summary>
        /// Input overload takes accControl as well, because it also rebuilds the instance subnodes,
        /// whose tags need it.
        /// </summary>
        public static void updateSerialUSBGatwayOptions_StatusColor(MivanorGateway aggt, Control accControl, TreeNodeCollection dlcnl, DALI103Inputs dalidev)
        {
            if (dlcnl.Count < 2) { return; }

            // Index 1 of the root's children is the input list in both the single-channel and the
            // multi-channel layout.
            TreeNode dlipts = dlcnl[1];
            int cnlid = 0;
            if (dalidev.OwnerChannel != null)
            { cnlid = dalidev.OwnerChannel.ChannelID; }

            if (aggt.Channels.Length > 1)
            {//multi channel
                if (dlipts.Nodes.Count <= cnlid) { return; }
                dlipts = dlipts.Nodes[cnlid];
            }

            if (dalidev.ShortAddress.Address >= 0 && dalidev.ShortAddress.Address < dlipts.Nodes.Count)
            {
                TreeNode dal_n = dlipts.Nodes[dalidev.ShortAddress.Address];
                if (((DALIGatewayOptionLister)dal_n.Tag).daliObject == dalidev)
                {
                    if (dalidev.Status.NoReply) { dal_n.BackColor = Color.LightGray; }
                    else if (dalidev.Status.ReplyCorrupted) { dal_n.BackColor = Color.LightPink; }
                    else { dal_n.BackColor = dlipts.BackColor; }
                    // After the colour is set, the instance children are synchronised, since an
                    // input's instance list can change between scans.
                    updateIntanceNodes(aggt, accControl, dal_n, dalidev);
                    return;
                }
            }
            foreach (TreeNode dal_n in dlipts.Nodes)
            {
                if (((DALIGatewayOptionLister)dal_n.Tag).daliObject == dalidev)
                {
                    if (dalidev.Status.NoReply) { dal_n.BackColor = Color.LightGray; }
                    else if (dalidev.Status.ReplyCorrupted) { dal_n.BackColor = Color.LightPink; }
                    else { dal_n.BackColor = dlipts.BackColor; }
                    updateIntanceNodes(aggt, accControl, dal_n, dalidev);
                    return;
                }
            }
        }

        /// <summary>
        /// Renames every input node whose tag references dalidev, using the same format as
        /// updateInputNodes; the colour and the instance children stay as they are.
        /// </summary>
        public static void updateSerialUSBGatwayOptions_NameOnly(MivanorGateway aggt, TreeNodeCollection dlcnl, DALI103Inputs dalidev)
        {
            if (dlcnl.Count < 2) { return; }

            TreeNode dlipts = dlcnl[1];
            int cnlid = 0;
            if (dalidev.OwnerChannel != null)
            { cnlid = dalidev.OwnerChannel.ChannelID; }

            if (aggt.Channels.Length > 1)
            {//multi channel
                if (dlipts.Nodes.Count <= cnlid) { return; }
                dlipts = dlipts.Nodes[cnlid];
            }

            foreach (TreeNode dal_n in dlipts.Nodes)
            {
                if (((DALIGatewayOptionLister)dal_n.Tag).daliObject == dalidev)
                {
                    dal_n.Text = DisStr_InputDevice + " #" + dalidev.ShortAddress.Address.ToString() + " - " + dalidev.DisplayName;
                }
            }
        }

        /// <summary>
        /// Writes one gear into position ndIndex of a list node, reusing the existing node or
        /// appending one. Append adds at the end rather than at ndIndex, so callers pass indexes in
        /// rising order from 0, as the loops in updateDALIGatwayOptions_AfterDALIChannel do.
        /// </summary>
        public static void updateGearNodes(MivanorGateway aggt, Control accControl, TreeNode dlipts, DALI102Gear indev, int ndIndex)
        {
            TreeNode dal_n = null;

            if (ndIndex >= dlipts.Nodes.Count)
            {
                // Placeholder text; it is overwritten just below.
                dal_n = dlipts.Nodes.Add(DisStr_Luminaire + " #");
            }
            else
            {
                dal_n = dlipts.Nodes[ndIndex];
            }
            dal_n.Text = DisStr_Luminaire + " #" + indev.ShortAddress.Address.ToString() + " - " + indev.DisplayName;
            // A new tag is created on every refresh, so a reused node points at the gear it now
            // shows, not at the one it showed before.
            dal_n.Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_DALI_GEAR_IND, indev);

            dal_n.BackColor = dlipts.BackColor;
            // Same colour rule as the status-colour methods: grey for no reply, pink for a
            // corrupted reply, otherwise the parent's background.
            if (indev.Status.NoReply) { dal_n.BackColor = Color.LightGray; }
            else if
            (indev.Status.ReplyCorrupted) { dal_n.BackColor = Color.LightPink; }
            else { dal_n.BackColor = dlipts.BackColor; }
        }

        /// <summary>
        /// Same reuse-or-append scheme as updateGearNodes, for input devices; it also rebuilds the
        /// node's instance children.
        /// </summary>
        public static void updateInputNodes(MivanorGateway aggt, Control accControl, TreeNode dlipts, DALI103Inputs indev, int ndIndex)
        {
            TreeNode dal_n = null;
            if (ndIndex >= dlipts.Nodes.Count)
            {
                dal_n = dlipts.Nodes.Add(DisStr_InputDevice + " #");
            }
            else
            {
                dal_n = dlipts.Nodes[ndIndex];
            }
            dal_n.Text = DisStr_InputDevice + " #" + indev.ShortAddress.Address.ToString() + " - " + indev.DisplayName;
            dal_n.Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_DALI_INPUT_IND, indev);

            dal_n.BackColor = dlipts.BackColor;
            if (indev.Status.NoReply) { dal_n.BackColor = Color.LightGray; }
            else if (indev.Status.ReplyCorrupted)
            { dal_n.BackColor = Color.LightPink; }
            else { dal_n.BackColor = dlipts.BackColor; }
            updateIntanceNodes(aggt, accControl, dal_n, indev);
        }

        /// <summary>
        /// Makes the children of an input node match indev.Instances by position. It overwrites
        /// existing nodes, appends missing ones, then trims the extra ones.
        /// </summary>
        public static void updateIntanceNodes(MivanorGateway aggt, Control accControl, TreeNode dlipts, DALI103Inputs indev)
        {
            TreeNode cts = dlipts;
            for (int i = 0; i < indev.Instances.Count; i++)
            {
                TreeNode dal_n = null;
                if (i < cts.Nodes.Count)
                {
                    dal_n = cts.Nodes[i];
                }
                else
                {
                    dal_n = cts.Nodes.Add("");
                }
                // General sensors show quantity and unit, as in "#0 - <quantity> (<unit>) -
                // <name>"; other instance types show their type name instead, as in "#2 - <type
                // name> - <name>".
                if (indev.Instances[i].Type == (int)DALI103Types.TYPE_GENERAL_SENSOR)
                {
                    dal_n.Text = "#" + i.ToString() + " - " + indev.Instances[i].getGeneralQuantityName() + " (" + indev.Instances[i].getGeneralMeasurementUnitInShort() +
                        ") - " + indev.Instances[i].DisplayName;
                }
                else
                {
                    dal_n.Text = "#" + i.ToString() + " - " + DALITypeTexts.getInstanceTypeDisplayName(indev.Instances[i].Type) + " - " + indev.Instances[i].DisplayName;
                }
                dal_n.Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_DALI_INSTANCE_IND, indev.Instances[i]);
            }
            // Removes from the end; for example 3 instances and 5 nodes removes index 4, then
            // index 3.
            while (cts.Nodes.Count > indev.Instances.Count)
            {
                cts.Nodes.RemoveAt(cts.Nodes.Count - 1);
            }
        }

        //update all DALI devices, after seeing the device connected
        public static void updateDALIGatwayOptions_AfterDALIChannel(MivanorGateway aggt, TreeNodeCollection dlcnl, Control accControl)
        {
            // Rebuilds every gear and input node from each channel's cache. It expects the layout
            // made by AddDALIGatwayUserOptions and returns at once if the root has fewer than two
            // children.
            if (dlcnl.Count < 2) { return; }

            // With one channel, the gear list is dlcnl[0] and the input list is dlcnl[i + Length],
            // i.e. dlcnl[1]; this holds because all gear lists are added before all input lists.
            // With zero channels the loop does not run.
            if (aggt.Channels.Length <= 1)
            {//single channel
                for (int i = 0; i < aggt.Channels.Length; i++)
                {
                    TreeNode dlipts = dlcnl[i];
                    TreeNode dlipts2 = dlcnl[i + aggt.Channels.Length];
                    // In found-only mode, devices that replied are packed one after another with
                    // their own counters. For example, gears replying at cache slots 3 and 7
                    // become nodes 0 and 1, and inputs are counted apart in cind2.
                    if (CommonAttributes.DALI_ListFoundDevices == true)
                    {
                        int cind = 0; int cind2 = 0;
                        // 64 is the DALI short address range 0 to 63, and each channel cache holds
                        // that many gear and input entries.
                        for (int k = 0; k < 64; k++)
                        {
                            if (aggt.Channels[i].Cache.Gears[k].Status.NoReply == false)
                            {
                                updateGearNodes(aggt, accControl, dlipts, aggt.Channels[i].Cache.Gears[k], cind); cind++;
                            }
                            if (aggt.Channels[i].Cache.Inputs[k].Status.NoReply == false)
                            {
                                updateInputNodes(aggt, accControl, dlipts2, aggt.Channels[i].Cache.Inputs[k], cind2); cind2++;
                            }
                        }
                        // Drops stale trailing nodes. RemoveAt(cind) is repeated because each
                        // removal shifts the next node into index cind.
                        while (dlipts.Nodes.Count > cind)
                        {
                            dlipts.Nodes.RemoveAt(cind);
                        }
                        while (dlipts2.Nodes.Count > cind2)
                        {
                            dlipts2.Nodes.RemoveAt(cind2);
                        }
                    }
                    else
                    {
                        // Full mode lists all 64 cache slots whether or not they replied. The list
                        // is cut to 64 first, then node k is overwritten with slot k, so node
                        // index always equals cache slot.
                        while (dlipts.Nodes.Count > 64)
                        {
                            dlipts.Nodes.RemoveAt(64);
                        }
                        while (dlipts2.Nodes.Count > 64)
                        {
                            dlipts2.Nodes.RemoveAt(64);
                        }
                        for (int k = 0; k < 64; k++)
                        {
                            updateGearNodes(aggt, accControl, dlipts, aggt.Channels[i].Cache.Gears[k], k);
                            updateInputNodes(aggt, accControl, dlipts2, aggt.Channels[i].Cache.Inputs[k], k);
                        }
                    }
                }
            }
            else
            {
                // With several channels, the per-channel subnodes under the two top-level lists
                // are used; subnode i must exist for every channel index i, which
                // AddDALIGatwayUserOptions provides.
                for (int i = 0; i < aggt.Channels.Length; i++)
                {
                    TreeNode dlipts = dlcnl[0].Nodes[i];
                    TreeNode dlipts2 = dlcnl[1].Nodes[i];
                    if (CommonAttributes.DALI_ListFoundDevices == true)
                    {
                        int cind = 0; int cind2 = 0;
                        for (int k = 0; k < 64; k++)
                        {
                            if (aggt.Channels[i].Cache.Gears[k].Status.NoReply == false)
                            {
                                updateGearNodes(aggt, accControl, dlipts, aggt.Channels[i].Cache.Gears[k], cind);
                                cind++;
                            }
                            if (aggt.Channels[i].Cache.Inputs[k].Status.NoReply == false)
                            {
                                updateInputNodes(aggt, accControl, dlipts2, aggt.Channels[i].Cache.Inputs[k], cind2);
                                cind2++;
                            }
                        }
                        while (dlipts.Nodes.Count > cind)
                        {
                            dlipts.Nodes.RemoveAt(cind);
                        }
                        while (dlipts2.Nodes.Count > cind2)
                        {
                            dlipts2.Nodes.RemoveAt(cind2);
                        }
                    }
                    else
                    {
                        while (dlipts.Nodes.Count > 64)
                        {
                            dlipts.Nodes.RemoveAt(64);
                        }
                        while (dlipts2.Nodes.Count > 64)
                        {
                            dlipts2.Nodes.RemoveAt(64);
                        }
                        for (int k = 0; k < 64; k++)
                        {
                            updateGearNodes(aggt, accControl, dlipts, aggt.Channels[i].Cache.Gears[k], k);
                            updateInputNodes(aggt, accControl, dlipts2, aggt.Channels[i].Cache.Inputs[k], k);
                        }
                    }
                }
            }
        }//end of update DALI after channel

        /// <summary>
        /// Builds the root node label as "&lt;status&gt;&lt;device name&gt; - &lt;type&gt;", or
        /// "&lt;status&gt;&lt;type&gt;" when no device name is cached; for example "(Online) " +
        /// name + " - Gateway USB".
        /// </summary>
        public static string getDALIGatwayOptionText(MivanorGateway aggt)
        {
            string ret = "";
            string type = aggt.getGatewayType();

            string typedis = DisStr_CtrlUnknown;
            // Default status: offline wins, then connected gives Online, anything else gives
            // Inactive.
            string sttdis = (aggt.AccessLayer.isOffline() == true ? DisStr_CtrlSTTOff : (aggt.AccessLayer.isConnected() == true ? DisStr_CtrlSTTActive : DisStr_CtrlSTTInactive));


            // Each known type string replaces the "Unknown" default; a type matching none of these
            // keeps it.
            if (type == MivanorGateway.GATEWAY_TYPE_BLE) { typedis = DisStr_GWY_BLE; }
            if (type == MivanorGateway.GATEWAY_TYPE_ZENRIVAN) { typedis = DisStr_GWY_IP_MW; }
            if (type == MivanorGateway.GATEWAY_TYPE_SERIAL) { typedis = DisStr_GWY_SERIAL; }
            if (type == MivanorGateway.GATEWAY_TYPE_SIMPLE_IP) { typedis = DisStr_GWY_IP_SIMP; }
            // For this gateway type, when the V3 access layer is online, status comes from the
            // underlying connection instead. A dead link gives Inactive, then NAT mode, then cloud
            // mode, otherwise Online. The type text is set whether or not that check runs.
            if (type == MivanorGateway.GATEWAY_TYPE_LORBETOR3)
            {
                if (aggt.AccessLayer.isOffline() == false && aggt.AccessLayer is MivanorV3AccessImp)
                {
                    MivanorV3AccessImp acT = (MivanorV3AccessImp)aggt.AccessLayer;
                    if (acT.lorbetor3Imp.isConnectionAlive() == false) { sttdis = DisStr_CtrlSTTInactive; }
                    else if (acT.lorbetor3Imp.isNATMode()) { sttdis = DisStr_CtrlSTTNAT; }
                    else if (acT.lorbetor3Imp.isCloudMode()) { sttdis = DisStr_CtrlSTTCloud; }
                    else { sttdis = DisStr_CtrlSTTActive; }
                }
                typedis = DisStr_GWY_IP_Adv;
            }


            // Both the information object and its name must be non-null before the name is used;
            // otherwise only status and type are shown.
            if (aggt.Cache.DeviceInformation != null && aggt.Cache.DeviceInformation.DeviceName != null)
            {
                ret = sttdis + aggt.Cache.DeviceInformation.DeviceName + " - " + typedis;
            }
            else
            {
                ret = sttdis + typedis;
            }

            return ret;
        }


        /// <summary>
        /// fill all gateway options (for common use)
        /// </summary>
        public static void AddDALIGatwayUserOptions(MivanorGateway aggt, TreeNodeCollection tn, Control accControl)
        {
            // Adds the full node tree for one gateway under tn and then fills in the devices. The
            // order of the first two children (gear list, input list) is what every update method
            // here indexes by.
            TreeNode gateway_main;

            string gatewaydisplay = getDALIGatwayOptionText(aggt);
            // The root carries TYPE_GATEWAY with no DALI object.
            gateway_main = tn.Add(gatewaydisplay); gateway_main.Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_GATEWAY);

            if (aggt.Channels.Length <= 1)
            {//single channel
                // Gear lists are all added before input lists, so with one channel the gear list
                // lands at index 0 and the input list at index 1; each list node is tagged with
                // its channel.
                for (int i = 0; i < aggt.Channels.Length; i++)
                {
                    //gear list
                    string tmpstr = DisStr_CtrlLuminaire;
                    if (aggt.Channels.Length > 1)
                    { tmpstr = DisStr_CtrlChannel + " " + ((char)(65 + i)).ToString() + ": " + tmpstr; }
                    TreeNode tmp_root = gateway_main.Nodes.Add(tmpstr);
                    tmp_root.Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_DALI_GEAR_LIST, aggt.Channels[i]);
                }
                // Input list nodes follow all gear list nodes, which is why
                // updateDALIGatwayOptions_AfterDALIChannel finds them at i + Channels.Length.
                for (int i = 0; i < aggt.Channels.Length; i++)
                {
                    //input list
                    string tmpstr = DisStr_CtrlInputs;
                    if (aggt.Channels.Length > 1)
                    { tmpstr = DisStr_CtrlChannel + " " + ((char)(65 + i)).ToString() + ": " + tmpstr; }
                    TreeNode tmp_root = gateway_main.Nodes.Add(tmpstr);
                    tmp_root.Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_DALI_INPUT_LIST, aggt.Channels[i]);
                }
            }
            else
            {//two or more channels, device list grouped by channel
                // Top-level list nodes carry no channel; each per-channel subnode carries its
                // channel, and the update methods find these subnodes by position.
                TreeNode tmp_root_gear = gateway_main.Nodes.Add(DisStr_CtrlLuminaire); tmp_root_gear.Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_DALI_GEAR_LIST);
                for (int i = 0; i < aggt.Channels.Length; i++)
                {
                    // Channels are lettered from 'A' (code 65), so i = 2 gives "Channel C".
                    string tmpstr = DisStr_CtrlChannel + " " + ((char)(65 + i)).ToString();
                    TreeNode tmp_subnode = tmp_root_gear.Nodes.Add(tmpstr); tmp_subnode.Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_DALI_GEAR_LIST, aggt.Channels[i]);
                }
                TreeNode tmp_root_input = gateway_main.Nodes.Add(DisStr_CtrlInputs); tmp_root_input.Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_DALI_INPUT_LIST);
                for (int i = 0; i < aggt.Channels.Length; i++)
                {
                    string tmpstr = DisStr_CtrlChannel + " " + ((char)(65 + i)).ToString();
                    // Input subnodes use the same order and lettering as the gear subnodes, so the
                    // same index i addresses the same channel in both lists.
                    TreeNode tmp_subnode = tmp_root_input.Nodes.Add(tmpstr); tmp_subnode.Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_DALI_INPUT_LIST, aggt.Channels[i]);
                }
            }

            //addressing device
            gateway_main.Nodes.Add(DisStr_CtrlDALIAddr).Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_SMART_ENGINE_SUB1_ADDRESS,
                aggt.Channels.FirstOrDefault());
            //user control
            gateway_main.Nodes.Add(DisStr_CtrlUserInput).Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_SMART_ENGINE_SUB1_QUICK,
                aggt.Channels.FirstOrDefault());
            //v4
            if (aggt.AccessLayer is LORBETOR4SerialAccessImp || aggt.AccessLayer is LORBETOR4BLEAccessImp || aggt.AccessLayer is LORBETOR4SimpleIPAccessImp || aggt.AccessLayer is LORBETOR4SimpleUDPAccessImp)
            {
                //smart engine
                TreeNode tmp_root_se = gateway_main.Nodes.Add(DisStr_CtrlSmartEngine); tmp_root_se.Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_SMART_ENGINE,
                aggt.Channels[0]);
                // Smart engine children are bound to the first channel, like the smart engine node
                // itself.
                tmp_root_se.Nodes.Add(DisStr_CtrlStorage).Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_SMART_ENGINE_SUB1_STORAGE,
                    aggt.Channels[0]);
                tmp_root_se.Nodes.Add(DisStr_CtrlCustomScript).Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_SMART_ENGINE_SUB1_ADVANCE,
                    aggt.Channels[0]);
                tmp_root_se.Nodes.Add(DisStr_CtrlActThread).Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_SMART_ENGINE_SUB1_VIEW,
                    aggt.Channels[0]);
                tmp_root_se.Nodes.Add(DisStr_CtrlManualScript).Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_SMART_ENGINE_SUB1_TEST,
                    aggt.Channels[0]);

                //config
                TreeNode tmp_root_config = gateway_main.Nodes.Add(DisStr_CtrlConfiguration);
                // The simple-IP access layer gets its own configuration node type; the other three
                // V4 access classes share TYPE_CONFIGURATION.
                if (aggt.AccessLayer is LORBETOR4SimpleIPAccessImp)
                { tmp_root_config.Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_CONFIGURATION_SIMPIP, aggt.Channels[0]); }
                else
                { tmp_root_config.Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_CONFIGURATION, aggt.Channels[0]); }
            }

            //v3
            if (aggt.AccessLayer is MivanorV3AccessImp)
            {
                // V3 gateways get a smart engine node with monitor and smart-scene children.
                TreeNode tmp_root_se = gateway_main.Nodes.Add(DisStr_CtrlSmartEngine); tmp_root_se.Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_SMART_ENGINE_V3, aggt.Channels[0]);
                tmp_root_se.Nodes.Add(DisStr_CtrlV3SmartMonitor).Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_SMART_ENGINE_SUB1_V3MONITOR, aggt.Channels[0]);
                tmp_root_se.Nodes.Add(DisStr_CtrlV3SmartScenes).Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_SMART_ENGINE_SUB1_V3SMARTSCENE, aggt.Channels[0]);

                // Then a configuration node of the V3 type, added after the smart engine node.
                tmp_root_se = gateway_main.Nodes.Add(DisStr_CtrlConfiguration); tmp_root_se.Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_CONFIGURATIONV3, aggt.Channels[0]);
            }

            // Zenrivan
            if (aggt.AccessLayer is ZenriVanModbusTCPAccessImp)
            {
                // ZenriVan gateways get only a configuration node; FirstOrDefault yields null for
                // the channel when the gateway has none.
                TreeNode tmp_root_se = gateway_main.Nodes.Add(DisStr_CtrlConfiguration); tmp_root_se.Tag = new DALIGatewayOptionLister(aggt, accControl, TYPE_CONFIGURATIONMWDLC02, aggt.Channels.FirstOrDefault());
            }



            //fill the found dali devices
            gateway_main.Expand();

            // Runs only after the whole layout exists, and passes the root's children, which is
            // the dlcnl shape that the fill step checks and indexes.
            updateDALIGatwayOptions_AfterDALIChannel(aggt, gateway_main.Nodes, accControl);
        }

    }
}
