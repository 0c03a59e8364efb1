/*
 * Hosts a two-pane gateway browser: the left tree (agGateways) holds one subtree per gateway in
 * Configs, and selecting a node moves a matching, reused editor control into that node's
 * accessControl panel and binds it to the node's gateway or device. onAGAttributeChange receives
 * NotifierManager events and either rebuilds the tree or patches parts of it, matching tree nodes
 * to gateways by index. Right-click menus on gear-list and input-list nodes start bulk read jobs
 * through DaemonBackAccessManager. When a job finishes, its callback sends an ALL_STATUS_CHANGED
 * event that brings the same listener back to refresh only that gateway's subtree. A timer starts
 * a background thread that recomputes each gateway's label and sends any changed text back to the
 * UI thread.
 */
using mivanor.jalrevo.configurator.daliforms.control103;
using mivanor.jalrevo.configurator.daliforms.gear102;
using mivanor.jalrevo.configurator.daliforms.others;
using mivanor.jalrevo.configurator.engines;
using mivanor.jalrevo.configurator.gateways;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms
{
    /// <summary>
    /// Implements LanguagChangable through changeLanguageTextAtPost, which the constructor also
    /// calls once right after InitializeComponent so that translated captions replace the designer
    /// text before the control is first shown.
    /// </summary>
    public class GatewayLister : UserControl, LanguagChangable
    {

        public bool RenewGatewayInfo;
        /// <summary>
        /// Handle to the running label-refresh thread. While it is non-null, timer1_Tick starts no
        /// new pass. backStatChecker sets it back to null in its finally block, so a pass that
        /// throws still frees the slot.
        /// </summary>
        Thread stateChangeThread;

        /// <summary>
        /// Source of the tree: the top-level node at index i of agGateways is built from
        /// Gateways[i], and most handlers read both with the same index kk.
        /// changeNewConfigurationFile replaces this object.
        /// </summary>
        public MivanorConfiguration Configs = new MivanorConfiguration();
        /// <summary>
        /// The editor controls below are each created once and reused. updateSelectedNode places
        /// the one that matches the selected node's type into that node's accessControl and rebinds
        /// it with setAccessDevice, so each editor shows one device at a time.
        /// </summary>
        DALI102Controls d102Controls = new DALI102Controls();
        DALI103Controls d103Controls = new DALI103Controls();
        DALI103InstancesControls d103Instnaces = new DALI103InstancesControls();
        DALIChannelOptions formChannl = new DALIChannelOptions();
        DALI102GroupControls formChnlGearGroup = new DALI102GroupControls();
        DALI103GroupControls formChnlInputGroup = new DALI103GroupControls();
        /// <summary>
        /// Gateway-level pages for storage, the per-type connection options, device addressing and
        /// the engine views. updateSelectedNode handles them the same way as the DALI editors
        /// above.
        /// </summary>
        private LORBETOR4Serial_Storage gtwyStorage = new LORBETOR4Serial_Storage();
        private LORBETOR4SerialGatewayOptions srlGwOption = new LORBETOR4SerialGatewayOptions();
        private LORBETOR4SmpIPGatewayOptions smpIPGwOption = new LORBETOR4SmpIPGatewayOptions();
        private LORBETOR3GatewayOptions srlGwV3Option = new LORBETOR3GatewayOptions();
        private ZenriVanDLC02GatewayOptions srlGWMW02Option = new ZenriVanDLC02GatewayOptions();
        private DALIGateway_DeviceAddressing smtAddress = new DALIGateway_DeviceAddressing();
        private LORBETOR4UI_Main quickSetup = new LORBETOR4UI_Main();
        private LORBETOR4SerialSEngine_CustomScripts cutScripts = new LORBETOR4SerialSEngine_CustomScripts();
        private LORBETOR4SerialSEngine_ManualScripts manualScripts = new LORBETOR4SerialSEngine_ManualScripts();
        private LORBETOR4SerialSEngine_Threads thdStts = new LORBETOR4SerialSEngine_Threads();
        LORBETOR4SerialSEngine_EngineState engineState = new LORBETOR4SerialSEngine_EngineState();
        private com.zalderel.tool.configurator.servers.LORBETOR3SmartScriptMonitor engineV3Monitor = new com.zalderel.tool.configurator.servers.LORBETOR3SmartScriptMonitor();
        private com.zalderel.tool.configurator.servers.LORBETOR3SmartEngineScenes engineV3SmartScenes = new com.zalderel.tool.configurator.servers.LORBETOR3SmartEngineScenes();


        /// <summary>
        /// Panel1 holds the tree. Panel2 is passed to DALIGatewayOptionLister when nodes are built
        /// and updated, and it is cleared whenever no editor should be shown.
        /// </summary>
        public SplitContainer mainContainer;


        /// <summary>
        /// Sets Fill docking on every reusable editor so it fills whichever panel it is later
        /// placed in, then subscribes to change events.
        /// </summary>
        public GatewayLister()
        {
            InitializeComponent();
            changeLanguageTextAtPost();
            d102Controls.Dock = DockStyle.Fill;
            d103Controls.Dock = DockStyle.Fill;
            d103Instnaces.Dock = DockStyle.Fill;
            formChannl.Dock = DockStyle.Fill;
            formChnlGearGroup.Dock = DockStyle.Fill;
            formChnlInputGroup.Dock = DockStyle.Fill;
            gtwyStorage.Dock = DockStyle.Fill;
            srlGwOption.Dock = DockStyle.Fill;
            smpIPGwOption.Dock = DockStyle.Fill;
            srlGwV3Option.Dock = DockStyle.Fill;

            srlGWMW02Option.Dock = DockStyle.Fill;
            quickSetup.Dock = DockStyle.Fill;
            cutScripts.Dock = DockStyle.Fill;
            manualScripts.Dock = DockStyle.Fill;
            thdStts.Dock = DockStyle.Fill;
            engineState.Dock = DockStyle.Fill;
            smtAddress.Dock = DockStyle.Fill;

            engineV3Monitor.Dock = DockStyle.Fill;
            engineV3SmartScenes.Dock = DockStyle.Fill;

            DoubleBuffered = true;
            // After this line, attribute-change events raised anywhere through NotifierManager
            // reach onAGAttributeChange, including those raised before the tree is first listed.
            NotifierManager.addListener(onAGAttributeChange, 0);
        }

        /// <summary>
        /// p2 selects the event family and p3 the specific change. p1 carries the changed object,
        /// which is a gateway, a gear, an input or an input instance depending on the event. Events
        /// whose source is this control are dropped so that a change it raised doesn't come back to
        /// it.
        /// </summary>
        private void onAGAttributeChange(object source, object p1, int p2, int p3, int p4)
        {
            if (source == this) return;

            // Every local-attribute event returns at the end of this block, so the gear, input and
            // instance checks below never see it.
            if (p2 == NotifierManager.EVENT_P1_LOCAL_ATTRIBUTES)
            {
                if (p3 == NotifierManager.EVENT_P2_LIST_FOUND_DEVICE)
                {
                    // A count mismatch means gateways were added or removed, so patching by index
                    // would be wrong and the whole tree is rebuilt. With equal counts, each
                    // gateway's child nodes are refreshed in place. In both cases the selection is
                    // cleared and the editor pane emptied.
                    if (agGateways.Nodes.Count != Configs.Gateways.Count)
                    {
                        ListGatewayOptions();
                        agGateways.SelectedNode = null;
                        updateSelectedNode(null);
                    }
                    else
                    {
                        // Suspending layout and calling BeginUpdate lets the many node changes
                        // repaint once, at EndUpdate. The resume calls undo these steps in reverse
                        // order.
                        SuspendLayout();
                        agGateways.SuspendLayout();
                        agGateways.BeginUpdate();
                        for (int kk = 0; kk < Configs.Gateways.Count; kk++)
                        {
                            DALIGatewayOptionLister.updateDALIGatwayOptions_AfterDALIChannel(Configs.Gateways[kk], agGateways.Nodes[kk].Nodes, mainContainer.Panel2);
                        }
                        agGateways.SelectedNode = null;
                        updateSelectedNode(null);
                        agGateways.EndUpdate();
                        agGateways.ResumeLayout();
                        ResumeLayout();
                    }


                }
                else if (p3 == NotifierManager.EVENT_P2_GATEWAY_STATE_CHANGED)
                {
                    // A state change rebuilds the tree only if the counts differ. Otherwise it
                    // just rewrites each top-level node's text from getDALIGatwayOptionText,
                    // leaving child nodes and the current selection alone.
                    if (agGateways.Nodes.Count != Configs.Gateways.Count)
                    {
                        ListGatewayOptions();
                        agGateways.SelectedNode = null;
                        updateSelectedNode(null);
                        return;
                    }

                    for (int kk = 0; kk < Configs.Gateways.Count; kk++)
                    {
                        MivanorGateway ags = Configs.Gateways[kk];
                        agGateways.Nodes[kk].Text = DALIGatewayOptionLister.getDALIGatwayOptionText(ags);
                    }

                }
                else if (p3 == NotifierManager.EVENT_P2_GATEWAY_ALL_CHANGED)
                {
                    // Always a full rebuild. An open log board is also pointed at the current
                    // Configs, so it follows a newly loaded configuration.
                    ListGatewayOptions();
                    agGateways.SelectedNode = null;
                    updateSelectedNode(null);
                    if (DALILogBoardForm.logBoard != null)
                    {
                        DALILogBoardForm.logBoard.setWorkingGateway(Configs);
                    }
                }
                else if (p3 == NotifierManager.EVENT_P2_GATEWAY_CONNECTION_CHANGED)
                {
                    // Unlike the state-change case, a count mismatch here causes no rebuild; the
                    // event is simply dropped.
                    if (agGateways.Nodes.Count != Configs.Gateways.Count)
                    {
                        return;
                    }

                    for (int kk = 0; kk < Configs.Gateways.Count; kk++)
                    {
                        string txt = DALIGatewayOptionLister.getDALIGatwayOptionText(Configs.Gateways[kk]);
                        agGateways.Nodes[kk].Text = txt;
                    }

                }
                else if (p3 == NotifierManager.EVENT_P2_GATEWAY_CHANNELS_CHANGED)
                {
                   
                    // A channel change rebuilds the whole tree, and ListGatewayOptions also
                    // empties Panel2. updateSelectedNode(null) then clears Panel2 again.
                    ListGatewayOptions();
                    updateSelectedNode(null);
                    
                }



                return;
            }

            
            // For name and single-status events p1 is cast to DALI102Gear. For ALL_STATUS it is
            // compared with a gateway instead, because updateDALIGearText sends the gateway as p1.
            if (p2 == NotifierManager.EVENT_P1_DALI_GEAR_CHANGED)
            {
                if (p3 == NotifierManager.EVENT_P2_DALI_GEAR_NAME_CHANGED)
                {
                    for (int kk = 0; kk < Configs.Gateways.Count; kk++)
                    {
                        // The name update is offered to every gateway's subtree. The lister method
                        // is given the gear and the node collection to search.
                        DALIGatewayOptionLister.updateSerialUSBGatwayOptions_NameOnly(Configs.Gateways[kk], agGateways.Nodes[kk].Nodes, (DALI102Gear)p1);
                    }
                }
                else if (p3 == NotifierManager.EVENT_P2_DALI_GEAR_ALL_STATUS_CHANGED)
                {
                    SuspendLayout();
                    agGateways.SuspendLayout();
                    agGateways.BeginUpdate();
                    for (int kk = 0; kk < Configs.Gateways.Count; kk++)
                    {
                        // A reference comparison picks the gateway whose bulk load finished, and
                        // only that subtree is rebuilt. Example: a load on Gateways[1] notifies
                        // with that gateway, so only kk = 1 matches and only Nodes[1] is
                        // refreshed.
                        if (Configs.Gateways[kk]==p1)
                        {
                            MivanorGateway ags= Configs.Gateways[kk];
                            TreeNode agn = agGateways.Nodes[kk];
                            DALIGatewayOptionLister.updateDALIGatwayOptions_AfterDALIChannel(ags, agn.Nodes, mainContainer.Panel2);
                        }
                    }
                    

                    agGateways.EndUpdate();
                    agGateways.ResumeLayout();
                    ResumeLayout();
                }
                else if (p3 == NotifierManager.EVENT_P2_DALI_GEAR_ONE_STATUS_CHANGED 
                    || p3 == NotifierManager.EVENT_P2_DALI_GEAR_MULTIDATA_CHANGED)
                {
                    for (int kk = 0; kk < Configs.Gateways.Count; kk++)
                    {
                        // A single-gear status or multi-data change only recolors that gear's node
                        // in each subtree; no nodes are rebuilt.
                        DALIGatewayOptionLister.updateSerialUSBGatwayOptions_StatusColor(Configs.Gateways[kk], agGateways.Nodes[kk].Nodes, (DALI102Gear)p1);
                    }
                }
            }

            
            // Input events follow the gear events with DALI103Inputs in place of DALI102Gear. The
            // status-color overload for inputs also receives Panel2.
            if (p2 == NotifierManager.EVENT_P1_DALI_INPUT_CHANGED)
            {
                if (p3 == NotifierManager.EVENT_P2_DALI_INPUT_NAME_CHANGED)
                {
                    for (int kk = 0; kk < Configs.Gateways.Count; kk++)
                    {
                        DALIGatewayOptionLister.updateSerialUSBGatwayOptions_NameOnly(Configs.Gateways[kk], agGateways.Nodes[kk].Nodes, (DALI103Inputs)p1);
                    }
                }
                else if (p3 == NotifierManager.EVENT_P2_DALI_INPUT_ALL_STATUS_CHANGED)
                {
                    SuspendLayout();
                    agGateways.SuspendLayout();
                    agGateways.BeginUpdate();
                    for (int kk = 0; kk < Configs.Gateways.Count; kk++)
                    {
                        // As with gear, only the gateway passed as p1 by updateDALIInputText has
                        // its subtree rebuilt.
                        if (Configs.Gateways[kk] == p1)
                        {
                            MivanorGateway ags = Configs.Gateways[kk];
                            TreeNode agn = agGateways.Nodes[kk];
                            DALIGatewayOptionLister.updateDALIGatwayOptions_AfterDALIChannel(ags, agn.Nodes, mainContainer.Panel2);
                        }
                    }
                    
                    agGateways.EndUpdate();
                    agGateways.ResumeLayout();
                    ResumeLayout();
                }
                else if (p3 == NotifierManager.EVENT_P2_DALI_INPUT_ONE_STATUS_CHANGED ||
                    p3 == NotifierManager.EVENT_P2_DALI_INPUT_MULTIDATA_CHANGED)
                {
                    for (int kk = 0; kk < Configs.Gateways.Count; kk++)
                    {
                        DALIGatewayOptionLister.updateSerialUSBGatwayOptions_StatusColor(Configs.Gateways[kk],
                            mainContainer.Panel2,
                            agGateways.Nodes[kk].Nodes, (DALI103Inputs)p1);
                    }
                }
            }
            
            // Name and attribute changes on an input instance rebuild only the instance children
            // of the input that owns it.
            if (p2 == NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED)
            {
                if (p3 == NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_NAME_CHANGED
                    || p3 == NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED)
                {
                    // Any other payload type is ignored, and the owning input is what gets
                    // searched for in the tree.
                    if (!(p1 is DALI103InputInstance)) return;
                    DALI103Inputs diput = ((DALI103InputInstance)p1).OwnerDevice;

                    for (int kk = 0; kk < Configs.Gateways.Count; kk++)
                    {
                        // Child index 1 of each gateway node is read as the input branch. Its
                        // children are either input-list nodes whose own children are inputs, or
                        // inputs directly, so both depths are searched. Each Tag there is cast
                        // without a type check, so every node in this branch needs a
                        // DALIGatewayOptionLister tag.
                        TreeNode agn = agGateways.Nodes[kk].Nodes[1];
                        for (int dvs = 0; dvs < agn.Nodes.Count; dvs++)
                        {
                            TreeNode tn = agn.Nodes[dvs];

                            DALIGatewayOptionLister dgn = (DALIGatewayOptionLister)tn.Tag;
                            if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_DALI_INPUT_LIST)
                            {
                                for (int ii = 0; ii < tn.Nodes.Count; ii++)
                                {
                                    TreeNode ctn = tn.Nodes[ii];
                                    DALIGatewayOptionLister cdgn = (DALIGatewayOptionLister)ctn.Tag;
                                    if (cdgn.TreeNodeType == DALIGatewayOptionLister.TYPE_DALI_INPUT_IND)
                                    {
                                        // Inputs are matched by reference to the owning input. The
                                        // first match is updated and the handler returns, so at
                                        // most one node is refreshed per event.
                                        if (cdgn.daliObject == diput)
                                        {
                                            DALIGatewayOptionLister.updateIntanceNodes(Configs.Gateways[kk],
                                                mainContainer.Panel2, ctn, diput);
                                            return;
                                        }
                                    }
                                }
                            }
                            else if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_DALI_INPUT_IND)
                            {
                                if (dgn.daliObject == diput)
                                {
                                    DALIGatewayOptionLister.updateIntanceNodes(Configs.Gateways[kk],
                                        mainContainer.Panel2, tn, diput);
                                    return;
                                }
                            }

                        }


                    }
                }
            }
        }

        //-------------------- Routine ------------------
        public void addGateway(MivanorGateway[] newGateways)
        {
            // This replaces the gateway list rather than adding to it. While holding the lock on
            // Configs, each current gateway's connection is closed, with any exception swallowed
            // so that one failing close doesn't stop the rest. The list is then cleared and
            // refilled from newGateways.
            lock (Configs)
            {
                foreach (MivanorGateway ag in Configs.Gateways)
                {
                    try
                    {
                        ag.closeConnection();
                    }
                    catch (Exception) { }
                }
                Configs.Gateways.Clear();
                foreach (MivanorGateway ag in newGateways)
                {
                    Configs.addOneGateway(ag);
                }
            }
            // The tree is rebuilt before the daemon notifiers start, so events they raise find a
            // node count that matches Configs.Gateways instead of taking the mismatch path.
            ListGatewayOptions();
            foreach (MivanorGateway ag in newGateways)
            {
                ag.startDaemonNotifier();
            }
        }
        /// <summary>
        /// Switching to a different configuration object closes the old object's gateways before
        /// replacing it. Passing the current object skips the close and only relists the tree and
        /// starts the notifiers again.
        /// </summary>
        public void changeNewConfigurationFile(MivanorConfiguration acnf)
        {
            if (Configs != acnf)
            {
                closeAllGateways();
                Configs = acnf;
            }
            ListGatewayOptions();
            foreach (MivanorGateway ag in Configs.Gateways)
            {
                ag.startDaemonNotifier();
            }
        }
        /// <summary>
        /// Unlike addGateway, an exception from closeConnection is not caught here; it propagates
        /// and stops the loop at that gateway.
        /// </summary>
        public void closeAllGateways()
        {
            foreach (MivanorGateway ag in Configs.Gateways)
            {
                ag.closeConnection();
            }
        }
        /// <summary>
        /// For each gateway in turn, on the calling thread: set the access layer online, call
        /// testConnection with 3000, then start its daemon notifier.
        /// </summary>
        public void startAllGateways()
        {
            foreach (MivanorGateway ag in Configs.Gateways)
            {
                ag.AccessLayer.setOnline();
                ag.testConnection(3000);
                ag.startDaemonNotifier();
            }
        }
        //------------ Display Options ----------------
        public  void ListGatewayOptions()
        {
            // Discards every node and adds one subtree per gateway in list order, which sets up
            // the index match between nodes and gateways that the other handlers rely on. Panel2
            // is cleared afterwards so no editor stays bound to a node that was removed.
            SuspendLayout();
            agGateways.SuspendLayout();
            agGateways.BeginUpdate();
            agGateways.Nodes.Clear();
            for (int kk = 0; kk < Configs.Gateways.Count; kk++)
            {
                DALIGatewayOptionLister.AddDALIGatwayUserOptions(Configs.Gateways[kk], agGateways.Nodes, mainContainer.Panel2);
            }
            mainContainer.Panel2.Controls.Clear();
            agGateways.EndUpdate();
            agGateways.ResumeLayout();
            ResumeLayout();
        }
        /// <summary>
        /// A null or untagged node empties Panel2. Otherwise the node's type chooses one editor. If
        /// the node's accessControl doesn't already hold exactly that editor, it is cleared and the
        /// editor added; in WinForms this moves the editor out of its previous parent. The editor
        /// is then rebound with setAccessDevice. Example: choosing a gear node, then another gear
        /// node, keeps d102Controls in place and only rebinds it.
        /// </summary>
        private void updateSelectedNode(TreeNode mNode)
        {
            if (mNode == null) {
                mainContainer.Panel2.Controls.Clear();
                return;
            }
            Object tg = mNode.Tag;
            if (!(tg is DALIGatewayOptionLister))
            {
                mainContainer.Panel2.Controls.Clear();
                return;
            }
            DALIGatewayOptionLister dgn = (DALIGatewayOptionLister)tg;
            if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_GATEWAY)
            {
                if ((dgn.accessControl.Controls.Count != 1) || (dgn.accessControl.Controls[0] != formChannl))
                {
                    dgn.accessControl.Controls.Clear();
                    dgn.accessControl.Controls.Add(formChannl);
                }
                formChannl.setAccessDevice(dgn.gateway, null);
            }
            else if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_DALI_GEAR_LIST)
            {
                if ((dgn.accessControl.Controls.Count != 1) || (dgn.accessControl.Controls[0] != formChnlGearGroup))
                {
                    dgn.accessControl.Controls.Clear();
                    dgn.accessControl.Controls.Add(formChnlGearGroup);
                }
                // A gear-list node stands for either one channel or the whole gateway. In the
                // gateway case the channel argument is null.
                if (dgn.daliObject is DALIChannelControl)
                {
                    formChnlGearGroup.setAccessDevice(dgn.gateway, (DALIChannelControl)dgn.daliObject);
                }
                else
                {
                    formChnlGearGroup.setAccessDevice(dgn.gateway, null);
                }
            }
            else if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_DALI_INPUT_LIST)
            {
                if ((dgn.accessControl.Controls.Count != 1) || (dgn.accessControl.Controls[0] != formChnlInputGroup))
                {
                    dgn.accessControl.Controls.Clear();
                    dgn.accessControl.Controls.Add(formChnlInputGroup);
                }

                if (dgn.daliObject is DALIChannelControl)
                {
                    formChnlInputGroup.setAccessDevice(dgn.gateway, (DALIChannelControl)dgn.daliObject);
                }
                else
                {
                    formChnlInputGroup.setAccessDevice(dgn.gateway, null);
                }
            }
            else if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_DALI_GEAR_IND)
            {
                // If the node's object isn't a gear, the pane is emptied and no editor is shown.
                // The input and instance branches below follow the same rule.
                if (!(dgn.daliObject is DALI102Gear))
                {
                    dgn.accessControl.Controls.Clear();
                    return;
                }
                if ((dgn.accessControl.Controls.Count != 1) || (dgn.accessControl.Controls[0] != d102Controls))
                {
                    dgn.accessControl.Controls.Clear();
                    dgn.accessControl.Controls.Add(d102Controls);
                }
                d102Controls.setAccessDevice(dgn.gateway, (DALI102Gear)dgn.daliObject);

            }
            else if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_DALI_INPUT_IND)
            {
                if (!(dgn.daliObject is DALI103Inputs))
                {
                    dgn.accessControl.Controls.Clear();
                    return;
                }
                if ((dgn.accessControl.Controls.Count != 1) || (dgn.accessControl.Controls[0] != d103Controls))
                {
                    dgn.accessControl.Controls.Clear();
                    dgn.accessControl.Controls.Add(d103Controls);
                }
                d103Controls.setAccessDevice(dgn.gateway, (DALI103Inputs)dgn.daliObject);

            }
            else if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_DALI_INSTANCE_IND)
            {
                if (!(dgn.daliObject is DALI103InputInstance))
                {
                    dgn.accessControl.Controls.Clear();
                    return;
                }
                if ((dgn.accessControl.Controls.Count != 1) || (dgn.accessControl.Controls[0] != d103Instnaces))
                {
                    dgn.accessControl.Controls.Clear();
                    dgn.accessControl.Controls.Add(d103Instnaces);
                }
                d103Instnaces.setAccessDevice(dgn.gateway, (DALI103InputInstance)dgn.daliObject);

            }
            else if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_SMART_ENGINE_SUB1_STORAGE)
            {

                if ((dgn.accessControl.Controls.Count != 1) || (dgn.accessControl.Controls[0] != gtwyStorage))
                {
                    dgn.accessControl.Controls.Clear();
                    dgn.accessControl.Controls.Add(gtwyStorage);
                }
                gtwyStorage.setAccessDevice(dgn.gateway);

            }
            else if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_SMART_ENGINE)
            {
                dgn.accessControl.Controls.Clear();
                if ((dgn.accessControl.Controls.Count != 1) || (dgn.accessControl.Controls[0] != engineState))
                {
                    dgn.accessControl.Controls.Clear();
                    dgn.accessControl.Controls.Add(engineState);
                }
                engineState.setAccessDevice(dgn.gateway);

            }
            else if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_SMART_ENGINE_SUB1_QUICK)
            {
                if ((dgn.accessControl.Controls.Count != 1) || (dgn.accessControl.Controls[0] != quickSetup))
                {
                    dgn.accessControl.Controls.Clear();
                    dgn.accessControl.Controls.Add(quickSetup);
                }
                // quickSetup also receives Configs, and daliObject is cast to DALIChannelControl
                // without a type check.
                quickSetup.setAccessDevice(Configs, dgn.gateway, (DALIChannelControl)dgn.daliObject);

            }
            else if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_SMART_ENGINE_SUB1_ADVANCE)
            {
                if ((dgn.accessControl.Controls.Count != 1) || (dgn.accessControl.Controls[0] != cutScripts))
                {
                    dgn.accessControl.Controls.Clear();
                    dgn.accessControl.Controls.Add(cutScripts);
                }
                cutScripts.setAccessDevice(dgn.gateway);

            }
            else if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_SMART_ENGINE_SUB1_TEST)
            {
                if ((dgn.accessControl.Controls.Count != 1) || (dgn.accessControl.Controls[0] != manualScripts))
                {
                    dgn.accessControl.Controls.Clear();
                    dgn.accessControl.Controls.Add(manualScripts);
                }
                manualScripts.setAccessDevice(dgn.gateway);
            }
            else if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_SMART_ENGINE_SUB1_ADDRESS)
            {
                if ((dgn.accessControl.Controls.Count != 1) || (dgn.accessControl.Controls[0] != smtAddress))
                {
                    dgn.accessControl.Controls.Clear();
                    dgn.accessControl.Controls.Add(smtAddress);
                }
                smtAddress.setAccessDevice(dgn.gateway);
            }
            else if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_SMART_ENGINE_SUB1_VIEW)
            {
                if ((dgn.accessControl.Controls.Count != 1) || (dgn.accessControl.Controls[0] != thdStts))
                {
                    dgn.accessControl.Controls.Clear();
                    dgn.accessControl.Controls.Add(thdStts);
                }
                thdStts.setAccessDevice(dgn.gateway);

            }
            else if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_CONFIGURATION)
            {
                if ((dgn.accessControl.Controls.Count != 1) || (dgn.accessControl.Controls[0] != srlGwOption))
                {
                    dgn.accessControl.Controls.Clear();
                    dgn.accessControl.Controls.Add(srlGwOption);
                }
                srlGwOption.setAccessDevice(dgn.gateway, dgn.gateway.AccessLayer);
            }
            else if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_CONFIGURATION_SIMPIP)
            {
                if ((dgn.accessControl.Controls.Count != 1) || (dgn.accessControl.Controls[0] != smpIPGwOption))
                {
                    dgn.accessControl.Controls.Clear();
                    dgn.accessControl.Controls.Add(smpIPGwOption);
                }
                // The simple-IP and V3 option pages also receive Configs, along with the gateway
                // and its access layer.
                smpIPGwOption.setAccessDevice(Configs, dgn.gateway, dgn.gateway.AccessLayer);
            }
            else if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_CONFIGURATIONV3)
            {
                if ((dgn.accessControl.Controls.Count != 1) || (dgn.accessControl.Controls[0] != srlGwV3Option))
                {
                    dgn.accessControl.Controls.Clear();
                    dgn.accessControl.Controls.Add(srlGwV3Option);
                }
                srlGwV3Option.setAccessDevice(Configs, dgn.gateway, dgn.gateway.AccessLayer);
            }
            else if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_CONFIGURATIONMWDLC02)
            {
                if ((dgn.accessControl.Controls.Count != 2) || (dgn.accessControl.Controls[0] != srlGWMW02Option))
                {
                    dgn.accessControl.Controls.Clear();
                    dgn.accessControl.Controls.Add(srlGWMW02Option);
                }
                srlGWMW02Option.setAccessDevice(dgn.gateway, dgn.gateway.AccessLayer);

            }
            else if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_SMART_ENGINE_SUB1_V3MONITOR)
            {
                dgn.accessControl.Controls.Clear();
                if ((dgn.accessControl.Controls.Count != 1) || (dgn.accessControl.Controls[0] != engineV3Monitor))
                {
                    dgn.accessControl.Controls.Clear();
                    dgn.accessControl.Controls.Add(engineV3Monitor);
                }
                engineV3Monitor.setAccessDevice(Configs, dgn.gateway);
            }
            else if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_SMART_ENGINE_SUB1_V3SMARTSCENE)
            {
                dgn.accessControl.Controls.Clear();
                if ((dgn.accessControl.Controls.Count != 1) || (dgn.accessControl.Controls[0] != engineV3SmartScenes))
                {
                    dgn.accessControl.Controls.Clear();
                    dgn.accessControl.Controls.Add(engineV3SmartScenes);
                }
                engineV3SmartScenes.setAccessDevice(Configs, dgn.gateway);
            }
            else
            {
                // Node types with no editor leave the pane empty.
                dgn.accessControl.Controls.Clear();
            }
        }
        /// <summary>
        /// A null argument is treated as no selection. ResumeLayout(false) lifts the suspension
        /// without forcing an immediate layout pass.
        /// </summary>
        private void agGateways_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SuspendLayout();
            if (e == null)
            {
                updateSelectedNode(null);
                }
            else
            {
                updateSelectedNode(e.Node);

            }
            ResumeLayout(false);
        }
        //-------------------- Events ------------------------
        private void agGateways_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only right-clicks are handled. The node is selected first so that AfterSelect shows
            // its editor before the menu opens.
            if (e.Button== MouseButtons.Right)
            {
                // Nodes without a Tag get no menu and leave the pane unchanged.
                if (e.Node.Tag == null) return;
                if (!e.Node.IsSelected)
                {
                    agGateways.SelectedNode = e.Node;
                }
                Object tg = e.Node.Tag;
                if (!(tg is DALIGatewayOptionLister))
                {
                    mainContainer.Panel2.Controls.Clear();
                    return;
                }
                DALIGatewayOptionLister dgn = (DALIGatewayOptionLister)tg;
                if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_DALI_GEAR_LIST)
                {
                    if (dgn.daliObject is DALIChannelControl)
                    {
                        // The menu's Tag records the target, either a channel or the gateway. The
                        // click handlers read it back to pick the scope of the bulk read.
                        gearMenus.Tag= (DALIChannelControl)dgn.daliObject;
                    }
                    else _=gearMenus.Tag=dgn.gateway;
                    // Only gear-list and input-list nodes show a menu; right-clicking any other
                    // tagged node only selects it.
                    gearMenus.Show(agGateways, e.Location);
                }
                if (dgn.TreeNodeType == DALIGatewayOptionLister.TYPE_DALI_INPUT_LIST)
                {
                    if (dgn.daliObject is DALIChannelControl)
                    {
                        inputMenus.Tag = (DALIChannelControl)dgn.daliObject;
                    }
                    else _ = inputMenus.Tag = dgn.gateway;
                    inputMenus.Show(agGateways, e.Location);
                }
            }
        }
        /// <summary>
        /// Runs only after a Yes confirmation. A channel Tag gives both the channel and its owner
        /// gateway. A gateway Tag leaves the channel null. Any other Tag passes nulls for both.
        /// GearLoadAllStatus then runs under a wait form, and updateDALIGearText is called when it
        /// ends.
        /// </summary>
        private void loadAllStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK11"], suplTexts["msgK12"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            MivanorGateway ags = null;
            DALIChannelControl dchl = null;
            if (gearMenus.Tag is DALIChannelControl)
            {
                dchl=(DALIChannelControl)gearMenus.Tag;
                ags = dchl.OwnerGateway;
            }
            else if (gearMenus.Tag is MivanorGateway)
            {
                ags = (MivanorGateway)gearMenus.Tag;
            }
            DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.GearLoadAllStatus, updateDALIGearText, ags, dchl, null);
        }

        /// <summary>
        /// Reads gearMenus.Tag again when the job ends, then raises the event with a null source.
        /// Because the listener only skips events whose source is this control, it handles this one
        /// and rebuilds the matching gateway's subtree.
        /// </summary>
        public void updateDALIGearText()
        {
            MivanorGateway ags = null;
            if (gearMenus.Tag is DALIChannelControl)
            {
                ags = ((DALIChannelControl)gearMenus.Tag).OwnerGateway;
            }
            else if (gearMenus.Tag is MivanorGateway)
            {
                ags = (MivanorGateway)gearMenus.Tag;
            }
            if (ags != null)
            {
                NotifierManager.notifyAttributeChanges(null, ags, NotifierManager.EVENT_P1_DALI_GEAR_CHANGED, NotifierManager.EVENT_P2_DALI_GEAR_ALL_STATUS_CHANGED, 0);
            }
        }
        /// <summary>
        /// Same flow as the status load, but runs GearLoadAllAttributes. Its confirmation text
        /// warns that the load can take a long time.
        /// </summary>
        private void loadAllAttributesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK13"], suplTexts["msgK14"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            MivanorGateway ags = null;
            DALIChannelControl dchl = null;
            if (gearMenus.Tag is DALIChannelControl)
            {
                dchl = (DALIChannelControl)gearMenus.Tag;
                ags = dchl.OwnerGateway;
            }
            else if (gearMenus.Tag is MivanorGateway)
            {
                ags = (MivanorGateway)gearMenus.Tag;
            }
            DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.GearLoadAllAttributes, updateDALIGearText, ags, dchl, null);
        }

        /// <summary>
        /// Same flow, but with GearLoadAllAttributeMemory as the operation.
        /// </summary>
        private void loadAllMemoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK15"],suplTexts["msgK16"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            MivanorGateway ags = null;
            DALIChannelControl dchl = null;
            if (gearMenus.Tag is DALIChannelControl)
            {
                dchl = (DALIChannelControl)gearMenus.Tag;
                ags = dchl.OwnerGateway;
            }
            else if (gearMenus.Tag is MivanorGateway)
            {
                ags = (MivanorGateway)gearMenus.Tag;
            }
            DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.GearLoadAllAttributeMemory, updateDALIGearText, ags, dchl, null);
        }



        /// <summary>
        /// The input menu's status load: the same flow as the gear handlers, reading inputMenus.Tag
        /// and calling back into updateDALIInputText.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK17"], suplTexts["msgK18"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            MivanorGateway ags = null;
            DALIChannelControl dchl = null;
            if (inputMenus.Tag is DALIChannelControl)
            {
                dchl = (DALIChannelControl)inputMenus.Tag;
                ags = dchl.OwnerGateway;
            }
            else if (inputMenus.Tag is MivanorGateway)
            {
                ags = (MivanorGateway)inputMenus.Tag;
            }
            DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.InputLoadAllStatus, updateDALIInputText, ags, dchl, null);
        }

        /// <summary>
        /// The input counterpart of updateDALIGearText. It raises ALL_STATUS_CHANGED in the input
        /// family, so the listener refreshes the gateway found from inputMenus.Tag.
        /// </summary>
        public void updateDALIInputText()
        {
            MivanorGateway ags = null;
            if (inputMenus.Tag is DALIChannelControl)
            {
                ags = ((DALIChannelControl)inputMenus.Tag).OwnerGateway;
            }
            else if (inputMenus.Tag is MivanorGateway)
            {
                ags = (MivanorGateway)inputMenus.Tag;
            }
            if (ags != null)
            {
                NotifierManager.notifyAttributeChanges(null, ags, NotifierManager.EVENT_P1_DALI_INPUT_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_ALL_STATUS_CHANGED, 0);
            }
        }
        /// <summary>
        /// Input attribute load, using InputLoadAllAttributes.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK19"], suplTexts["msgK20"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            MivanorGateway ags = null;
            DALIChannelControl dchl = null;
            if (inputMenus.Tag is DALIChannelControl)
            {
                dchl = (DALIChannelControl)inputMenus.Tag;
                ags = dchl.OwnerGateway;
            }
            else if (inputMenus.Tag is MivanorGateway)
            {
                ags = (MivanorGateway)inputMenus.Tag;
            }
            DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.InputLoadAllAttributes, updateDALIInputText, ags, dchl, null);
        }

        /// <summary>
        /// Input attribute and instance load, using InputLoadAllAttributesInstances.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK21"], suplTexts["msgK22"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            MivanorGateway ags = null;
            DALIChannelControl dchl = null;
            if (inputMenus.Tag is DALIChannelControl)
            {
                dchl = (DALIChannelControl)inputMenus.Tag;
                ags = dchl.OwnerGateway;
            }
            else if (inputMenus.Tag is MivanorGateway)
            {
                ags = (MivanorGateway)inputMenus.Tag;
            }
            DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.InputLoadAllAttributesInstances, updateDALIInputText, ags, dchl, null);
        }

        /// <summary>
        /// Input attribute and memory load, using InputLoadAllAndMemory.
        /// </summary>
        private void loadAllMemoryToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(suplTexts["msgK23"], suplTexts["msgK24"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            
            MivanorGateway ags = null;
            DALIChannelControl dchl = null;
            if (inputMenus.Tag is DALIChannelControl)
            {
                dchl = (DALIChannelControl)inputMenus.Tag;
                ags = dchl.OwnerGateway;
            }
            else if (inputMenus.Tag is MivanorGateway)
            {
                ags = (MivanorGateway)inputMenus.Tag;
            }
            DaemonBackAccessManager.startProcessWaitForm(ChannelMultiAccess.InputLoadAllAndMemory, updateDALIInputText, ags, dchl, null);
        }


        //------------------- Multi-language Interface Impl ------------------
        public void changeLanguageTextAtPost()
        {
            // The control, both context menus and the suplTexts dictionary are each passed to the
            // "MAIN" text set, followed by the static texts of DALIGatewayOptionLister.
            ToolDisplayLanguage.roundDisplayTextByName(this, "MAIN");
            ToolDisplayLanguage.roundDisplayTextByName(gearMenus, "MAIN");
            ToolDisplayLanguage.roundDisplayTextByName(inputMenus, "MAIN");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "MAIN");
            DALIGatewayOptionLister.changeLanguageText();
        }

        /// <summary>
        /// Called on each renewTimer tick, which the designer enables at startup with a 5000 ms
        /// interval. A tick is skipped if a pass is still running or if the node and gateway counts
        /// differ.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (stateChangeThread != null) return;
            if (agGateways.Nodes.Count != Configs.Gateways.Count) return;

            stateChangeThread = new Thread(backStatChecker);
            stateChangeThread.Start();
        }
        /// <summary>
        /// Computes each label on the worker thread and hands only the node update to the UI
        /// thread. Invoke waits for the delegate to run, so kk still holds the value for its
        /// iteration when the delegate reads it. The check at the start of the delegate covers a
        /// tree that has shrunk since the pass began.
        /// </summary>
        void backStatChecker()
        {
            try
            {
                for (int kk = 0; kk < Configs.Gateways.Count; kk++)
                {
                    MivanorGateway ags = Configs.Gateways[kk];
                    string txt = DALIGatewayOptionLister.getDALIGatwayOptionText(ags);
                    Invoke(new Action(() =>
                    {
                        if (kk >= agGateways.Nodes.Count) return;
                        if (agGateways.Nodes[kk].Text != txt)
                        {
                            agGateways.Nodes[kk].Text = txt;
                        }
                    }));
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // The gateway list changed during the pass; the next tick starts a new one.
            }
            finally
            {
                stateChangeThread = null;
            }
        }
        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// The owner-drawn gateway tree, with its selection and right-click events wired to the
        /// handlers above.
        /// </summary>
        private util.AGTreeView agGateways;
        /// <summary>
        /// Menu for gear-list nodes. Its Tag is set on right-click and read by its three item
        /// handlers and by updateDALIGearText.
        /// </summary>
        private ContextMenuStrip gearMenus;
        private ToolStripMenuItem msOA1;
        private ToolStripMenuItem msOA2;
        private ToolStripMenuItem msOA3;
        /// <summary>
        /// Menu for input-list nodes, used the same way with four items and updateDALIInputText.
        /// </summary>
        private ContextMenuStrip inputMenus;
        private ToolStripMenuItem msOA4;
        private ToolStripMenuItem msOA5;
        private ToolStripMenuItem msOA6;
        private ToolStripMenuItem msOA7;
        /// <summary>
        /// Drives timer1_Tick and the background label refresh.
        /// </summary>
        public System.Windows.Forms.Timer renewTimer;

        /// <summary>
        /// Confirmation texts keyed for the bulk-read handlers. Each odd key is the message and the
        /// next even key is the caption passed to MessageBox.Show; for example msgK11 is the
        /// message and msgK12 the caption for the gear status load.
        /// </summary>
        Dictionary<string, string> suplTexts = new Dictionary<string, string>
        {
            {"msgK11","Are you sure to load all luminaires' status? Select Yes to continue."}
            ,{"msgK12","Load all luminaires' status"}
            ,{"msgK13","Loading all attributes may take 1~20 minutes (depending on luminaires). Select Yes to continue."}
            ,{"msgK14","Read All Attributes!"}
            ,{"msgK15","Loading all attributes and memory may take 5~50 minutes (depending on luminaires). Select Yes to continue."}
            ,{"msgK16","Read All Attributes and Memory!"}
            ,{"msgK17","Are you sure to load all input devices' status? Select Yes to continue."}
            ,{"msgK18","Load all input devices' status"}
            ,{"msgK19","Loading all attributes may take 1~20 minutes (depending on input devices). Select Yes to continue."}
            ,{"msgK20","Read All Attributes!"}
            ,{"msgK21","Loading all attributes and instances may take 1~30 minutes (depending on input devices). Select Yes to continue."}
            ,{"msgK22","Read All Attributes and Instances!"}
            ,{"msgK23","Loading all attributes and memory may take 5~50 minutes (depending on input devices). Select Yes to continue."}
            ,{"msgK24","Read All Attributes and Memory!"}
        };
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which owns both context menus and renewTimer
            // because they were created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainContainer = new System.Windows.Forms.SplitContainer();
            this.agGateways = new mivanor.jalrevo.configurator.util.AGTreeView();
            this.gearMenus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.msOA1 = new System.Windows.Forms.ToolStripMenuItem();
            this.msOA2 = new System.Windows.Forms.ToolStripMenuItem();
            this.msOA3 = new System.Windows.Forms.ToolStripMenuItem();
            this.inputMenus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.msOA4 = new System.Windows.Forms.ToolStripMenuItem();
            this.msOA5 = new System.Windows.Forms.ToolStripMenuItem();
            this.msOA6 = new System.Windows.Forms.ToolStripMenuItem();
            this.msOA7 = new System.Windows.Forms.ToolStripMenuItem();
            this.renewTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mainContainer)).BeginInit();
            this.mainContainer.Panel1.SuspendLayout();
            this.mainContainer.SuspendLayout();
            this.gearMenus.SuspendLayout();
            this.inputMenus.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainContainer
            // 
            this.mainContainer.BackColor = System.Drawing.SystemColors.Window;
            this.mainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.mainContainer.Location = new System.Drawing.Point(0, 0);
            this.mainContainer.Name = "mainContainer";
            // 
            // mainContainer.Panel1
            // 
            this.mainContainer.Panel1.Controls.Add(this.agGateways);
            // 
            // mainContainer.Panel2
            // 
            this.mainContainer.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this.mainContainer.Size = new System.Drawing.Size(906, 667);
            this.mainContainer.SplitterDistance = 213;
            this.mainContainer.SplitterWidth = 10;
            this.mainContainer.TabIndex = 0;
            // 
            // agGateways
            // 
            this.agGateways.BackColor = System.Drawing.Color.LightCyan;
            this.agGateways.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.agGateways.CheckBoxList = new bool[0];
            this.agGateways.Dock = System.Windows.Forms.DockStyle.Fill;
            this.agGateways.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.agGateways.FullRowSelect = true;
            this.agGateways.HideSelection = false;
            this.agGateways.Indent = 20;
            this.agGateways.ItemHeight = 28;
            this.agGateways.Location = new System.Drawing.Point(0, 0);
            this.agGateways.Name = "agGateways";
            this.agGateways.ReadOnly = false;
            this.agGateways.RingColor = System.Drawing.Color.OrangeRed;
            this.agGateways.Size = new System.Drawing.Size(213, 667);
            this.agGateways.TabIndex = 0;
            this.agGateways.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.agGateways_AfterSelect);
            this.agGateways.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.agGateways_NodeMouseClick);
            // 
            // gearMenus
            // 
            this.gearMenus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msOA1,
            this.msOA2,
            this.msOA3});
            this.gearMenus.Name = "gearMenus";
            this.gearMenus.Size = new System.Drawing.Size(177, 70);
            this.gearMenus.Text = "Load All Status";
            // 
            // msOA1
            // 
            this.msOA1.Name = "msOA1";
            this.msOA1.Size = new System.Drawing.Size(176, 22);
            this.msOA1.Text = "Load All Status";
            this.msOA1.Click += new System.EventHandler(this.loadAllStatusToolStripMenuItem_Click);
            // 
            // msOA2
            // 
            this.msOA2.Name = "msOA2";
            this.msOA2.Size = new System.Drawing.Size(176, 22);
            this.msOA2.Text = "Load All Attributes";
            this.msOA2.Click += new System.EventHandler(this.loadAllAttributesToolStripMenuItem_Click);
            // 
            // msOA3
            // 
            this.msOA3.Name = "msOA3";
            this.msOA3.Size = new System.Drawing.Size(176, 22);
            this.msOA3.Text = "Load All + Memory";
            this.msOA3.Click += new System.EventHandler(this.loadAllMemoryToolStripMenuItem_Click);
            // 
            // inputMenus
            // 
            this.inputMenus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msOA4,
            this.msOA5,
            this.msOA6,
            this.msOA7});
            this.inputMenus.Name = "gearMenus";
            this.inputMenus.Size = new System.Drawing.Size(181, 92);
            this.inputMenus.Text = "Load All Status";
            // 
            // msOA4
            // 
            this.msOA4.Name = "msOA4";
            this.msOA4.Size = new System.Drawing.Size(180, 22);
            this.msOA4.Text = "Load All Status";
            this.msOA4.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // msOA5
            // 
            this.msOA5.Name = "msOA5";
            this.msOA5.Size = new System.Drawing.Size(180, 22);
            this.msOA5.Text = "Load All Attributes";
            this.msOA5.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // msOA6
            // 
            this.msOA6.Name = "msOA6";
            this.msOA6.Size = new System.Drawing.Size(180, 22);
            this.msOA6.Text = "Load All + Instances";
            this.msOA6.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // msOA7
            // 
            this.msOA7.Name = "msOA7";
            this.msOA7.Size = new System.Drawing.Size(180, 22);
            this.msOA7.Text = "Load All + Memory";
            this.msOA7.Click += new System.EventHandler(this.loadAllMemoryToolStripMenuItem1_Click);
            // 
            // renewTimer
            // 
            this.renewTimer.Enabled = true;
            this.renewTimer.Interval = 5000;
            this.renewTimer.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // GatewayLister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.mainContainer);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.Name = "GatewayLister";
            this.Size = new System.Drawing.Size(906, 667);
            this.mainContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainContainer)).EndInit();
            this.mainContainer.ResumeLayout(false);
            this.gearMenus.ResumeLayout(false);
            this.inputMenus.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
