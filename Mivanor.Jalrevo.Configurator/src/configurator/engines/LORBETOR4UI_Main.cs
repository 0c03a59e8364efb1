/*
 * Hosts a tabbed panel that shows a gateway's region and floor views, lets the user switch
 * advanced and gateway features on and edit them, and runs the generate-and-upload pipeline for
 * the phone user interface. setAccessDevice binds the configuration, gateway and channel, rebuilds
 * the gateway feature tree, and calls updateViews to copy the gateway's UIConfig into the trees
 * and checkboxes. The check and checkbox handlers write user changes back into that same UIConfig.
 * The shared stopHandleEvents flag keeps those handlers quiet while code is filling the controls.
 * The upload button confirms, takes a snapshot of five options, and hands uploadQuickSetup to
 * DaemonBackAccessManager. uploadQuickSetup picks a script generator by access layer type, runs
 * its steps in a fixed order, stops at the first failure or cancel, and posts its results to the
 * memo box through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.engines
{
    /// <summary>
    /// Auto generate the JALREVO - 1.5 V controls from its luminaires
    /// </summary>
    public partial class LORBETOR4UI_Main : System.Windows.Forms.UserControl, util.LanguagChangable
    {
        /// <summary>
        /// Configuration set by setAccessDevice. It supplies the floor view's main UI file, and it
        /// is also used by the v3 generator, the QR-code popup and the cross-channel editor.
        /// </summary>
        private mivanor.jalrevo.dali.MivanorConfiguration cnfFile;
        /// <summary>
        /// Gateway whose UIConfig every handler and updateViews reads and writes. setAccessDevice
        /// must run before any of them, because they dereference this field directly.
        /// </summary>
        private mivanor.jalrevo.dali.MivanorGateway gateway;
        /// <summary>
        /// Channel kept only so setAccessDevice can spot a change by reference. The inline comment
        /// at that check allows null here.
        /// </summary>
        private mivanor.jalrevo.dali.DALIChannelControl channel;

        /// <summary>
        /// Display text using this text set, and language id = UIXXXXXFM
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>
        {
            { "msgK03", "Initialize..." },
            { "msgK04", "Setup input devices..."},
            { "msgK05", "Generate codes and save..." },
            { "msgK06", "Generate Simple UI Description"},
            { "msgK07", "Completed..."},
            { "msgK08", $"Please, confirm that you would like to make changes to the user interfaces.\r\nPlease, click on Yes to continue."},
            { "msgK09", "Make User Interfaces" },
            { "msgK51", "Circadian Lighting" },
            { "msgK52", "Midday Rest CCT" },
            { "msgK53", "Energy Manager" },
            { "msgK54", "Off Hour Manager" },
            { "msgK55", "Cross Talk" },
            { "msgK56", "ModBus TCP Service" },
            { "msgK57", "MQTT Service" },
            { "msgK58", "Cross Channel" }
        };

        /// <summary>
        /// Display text using this text set, and language id = COMPANY
        /// </summary>
        private Dictionary<string, string> suplTexts2 = new Dictionary<string, string>
        {
            { "msgTMIP", "203.0.113.10"},
            { "msgTMPR", "8028" },
            { "msgCLIP", "203.0.113.10"},
            { "msgCLPR", "8018" },
        };

        /// <summary>
        /// Phrases meaning "off", three for each of seven languages, twenty-one strings in all,
        /// with the language given by the trailing comment on each row.
        /// </summary>
        private string[] DefaultOffValues = new string[] {
            "LIGHT OFF", "TURN OFF", "OFF",  //英文
            "ライトオフ", "電源オフ", "オフ",  //日文
            "выключить свет", "Выключение", "выключенный",  //俄语
            "關燈", "關閉電源", "關閉" ,     //繁体
            "LUMIÈRE ÉTEINTE","ÉTEINDRE","DÉSACTIVÉ",   //法语
            "LICHT AUS","ABSCHALTEN","AUS",     //德语
            "LUCI SPENTE","SPEGNERE","SPENTO"   //意大利语
        };

        /// <summary>
        /// The editor panels are created once and reused. The AfterSelect handlers move the same
        /// instance into the right-hand panel each time. A WinForms control has only one parent, so
        /// when advModBus, advMQTT or advCXChnl is added to one split container it leaves the
        /// other.
        /// </summary>
        private mivanor.jalrevo.configurator.engines.advfeat.AdvanceFeature_CircadianCCT advCircLight = new mivanor.jalrevo.configurator.engines.advfeat.AdvanceFeature_CircadianCCT();
        private mivanor.jalrevo.configurator.engines.advfeat.AdvanceFeature_MiddayRestCCT advMidday = new mivanor.jalrevo.configurator.engines.advfeat.AdvanceFeature_MiddayRestCCT();
        private mivanor.jalrevo.configurator.engines.advfeat.AdvanceFeature_OfficeOffManager advOfficeOff = new mivanor.jalrevo.configurator.engines.advfeat.AdvanceFeature_OfficeOffManager();
        private mivanor.jalrevo.configurator.engines.advfeat.AdvanceFeature_EMSManager advEMS = new mivanor.jalrevo.configurator.engines.advfeat.AdvanceFeature_EMSManager();
        private mivanor.jalrevo.configurator.engines.advfeat.AdvanceFeature_ModBusTCP advModBus = new mivanor.jalrevo.configurator.engines.advfeat.AdvanceFeature_ModBusTCP();
        private mivanor.jalrevo.configurator.engines.advfeat.AdvanceFeature_MQTTService advMQTT = new mivanor.jalrevo.configurator.engines.advfeat.AdvanceFeature_MQTTService();
        private mivanor.jalrevo.configurator.engines.advfeat.AdvanceFeature_CrossChannelTalk advCXChnl = new mivanor.jalrevo.configurator.engines.advfeat.AdvanceFeature_CrossChannelTalk();

        /// <summary>
        /// Constructor. It builds the controls, translates the texts, and renames the feature nodes
        /// from suplTexts so that updateViews can later find each node by its text.
        /// </summary>
        public LORBETOR4UI_Main()
        {
            InitializeComponent();
            // This must run after InitializeComponent, so the controls exist, and before the node
            // texts are copied from suplTexts, so the nodes get the translated strings.
            changeLanguageTextAtPost();

            // The indices follow the node order built in InitializeComponent: 0 Circadian, 1
            // Midday, 2 Energy, 3 Off Hour, 4 ModBus, 5 MQTT. Node 2 changes from "Energy
            // Management" to the suplTexts value "Energy Manager". That change is what lets the
            // text comparison for msgK53 in updateViews match it.
            this.advCtrlList.Nodes[0].Text = suplTexts["msgK51"];
            this.advCtrlList.Nodes[1].Text = suplTexts["msgK52"];
            this.advCtrlList.Nodes[2].Text = suplTexts["msgK53"];
            this.advCtrlList.Nodes[3].Text = suplTexts["msgK54"];
            this.advCtrlList.Nodes[4].Text = suplTexts["msgK56"];  //ModBus
            this.advCtrlList.Nodes[5].Text = suplTexts["msgK57"];  //MQTT
            // After this removal advCtrlList holds five nodes, with ModBus at index 4.
            this.advCtrlList.Nodes.RemoveAt(5);  //remove MQTT from advCtrlList

            // Fill docking makes each editor take up the whole Panel2 of whichever split container
            // it is placed in.
            advCircLight.Dock = System.Windows.Forms.DockStyle.Fill;
            advMidday.Dock = System.Windows.Forms.DockStyle.Fill;
            advOfficeOff.Dock = System.Windows.Forms.DockStyle.Fill;
            advEMS.Dock = System.Windows.Forms.DockStyle.Fill;
            advModBus.Dock = System.Windows.Forms.DockStyle.Fill;
            advMQTT.Dock = System.Windows.Forms.DockStyle.Fill;
            advCXChnl.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        private void onDataChange(object source, object p1, int p2, int p3, int p4)
        {
        }

        /// <summary>
        /// Binds the panel to a configuration, gateway and channel. The region and floor views are
        /// rebuilt only when something changed. The feature trees and checkboxes are refreshed on
        /// every call.
        /// </summary>
        public void setAccessDevice(mivanor.jalrevo.dali.MivanorConfiguration cF, mivanor.jalrevo.dali.MivanorGateway daligateway, mivanor.jalrevo.dali.DALIChannelControl chnl)
        {
            bool NeedRefreshViews = false;
            // RenewFlags[0] works as a one-shot request. If it is true, the views are rebuilt and
            // the flag is cleared, so a second call with the same objects does no rebuild.
            if (cF != null && cF.RenewFlags[0] != false)
            {
                NeedRefreshViews = true;
                cF.RenewFlags[0] = false;
            }

            // Reference comparison. Passing a different gateway or channel object forces a rebuild
            // even when the renew flag is false.
            if (this.gateway != daligateway || this.channel != chnl)  //Do not allow empty item and allow channel = null
            {
                NeedRefreshViews = true;
            }

            if (NeedRefreshViews)
            {
                // The fields are assigned only inside this branch. On a call that needs no
                // refresh, cnfFile, gateway and channel keep their earlier values.
                this.gateway = daligateway;
                this.channel = chnl;
                this.cnfFile = cF;
                this.ignoreGraphicFloor.setAccessDevice(daligateway, cF.mainUIFile());
                this.ignoreUIRegions.setAccessDevice(daligateway);
            }

            this.splitAdvFeatures.SplitterWidth = 10;

            // Raised so that clearing and re-adding nodes below cannot write back into UIConfig.
            // updateViews clears the flag when it finishes, and the line after the call clears it
            // again.
            this.stopHandleEvents = true;
            this.advFunList.Nodes.Clear();
            // Only the v3 access layer and the simple IP access layer get the Cross Channel node,
            // the cloud checkbox and the QR-code button. Every other layer ends with an empty
            // gateway feature tree and both controls hidden.
            if (this.gateway.AccessLayer is mivanor.jalrevo.implement.v3old.MivanorV3AccessImp ||
                this.gateway.AccessLayer is mivanor.jalrevo.implement.smpip.LORBETOR4SimpleIPAccessImp)
            {
                // The node text comes from msgK58, the same key that updateViews compares against,
                // so the node receives its Tag there.
                this.advFunList.Nodes.Add(suplTexts["msgK58"]);
                this.cbActCloud.Visible = true;
                this.btnQRCDGen.Visible = true;
            }
            else
            {
                advFunList.Nodes.Clear();
                this.cbActCloud.Visible = false;
                this.btnQRCDGen.Visible = false;
            }
            // Gives the freshly added Cross Channel node its Tag and checked state, and reloads
            // the checkboxes from the current gateway.
            this.updateViews();
            this.stopHandleEvents = false;
        }

        /// <summary>
        /// Reload settings from the exsting slot workspace.
        /// </summary>
        private void updateViews()
        {
            //1.Update the Advance Feature tree, and shows each feature's attributes
            this.stopHandleEvents = true;

            // Nodes are matched by their displayed text, not by index. Each match stores the
            // feature's config object in Tag and copies its Enabled value into Checked. A node
            // whose text matches no key keeps a null Tag, and advCtrlList_BeforeCheck then refuses
            // to check it.
            for (int k = 0; k < this.advCtrlList.Nodes.Count; k++)
            {
                if (this.advCtrlList.Nodes[k].Text == suplTexts["msgK51"])
                {
                    // The Tag type is what agTreeView1_AfterSelect uses to choose an editor. The
                    // same object receives Enabled in advCtrlList_AfterCheck.
                    this.advCtrlList.Nodes[k].Tag = this.gateway.UIConfig.AdvCircadianLighting;
                    this.advCtrlList.Nodes[k].Checked = this.gateway.UIConfig.AdvCircadianLighting.Enabled;
                }
                if (this.advCtrlList.Nodes[k].Text == suplTexts["msgK52"])
                {
                    this.advCtrlList.Nodes[k].Tag = this.gateway.UIConfig.AdvMiddayRest;
                    this.advCtrlList.Nodes[k].Checked = this.gateway.UIConfig.AdvMiddayRest.Enabled;
                }
                if (this.advCtrlList.Nodes[k].Text == suplTexts["msgK53"])
                {
                    this.advCtrlList.Nodes[k].Tag = this.gateway.UIConfig.AdvEnergyManager;
                    this.advCtrlList.Nodes[k].Checked = this.gateway.UIConfig.AdvEnergyManager.Enabled;
                }
                if (this.advCtrlList.Nodes[k].Text == suplTexts["msgK54"])
                {
                    this.advCtrlList.Nodes[k].Tag = this.gateway.UIConfig.AdvOfficeOff;
                    this.advCtrlList.Nodes[k].Checked = this.gateway.UIConfig.AdvOfficeOff.Enabled;
                }
                if (this.advCtrlList.Nodes[k].Text == suplTexts["msgK55"])
                {
                    this.advCtrlList.Nodes[k].Tag = this.gateway.UIConfig.AdvCrossChnl;
                    this.advCtrlList.Nodes[k].Checked = this.gateway.UIConfig.AdvCrossChnl.Enabled;
                }
                if (this.advCtrlList.Nodes[k].Text == suplTexts["msgK56"])
                {
                    this.advCtrlList.Nodes[k].Tag = this.gateway.UIConfig.AdvModBusTCP;
                    this.advCtrlList.Nodes[k].Checked = this.gateway.UIConfig.AdvModBusTCP.Enabled;
                }
                if (this.advCtrlList.Nodes[k].Text == suplTexts["msgK57"])
                {
                    this.advCtrlList.Nodes[k].Tag = this.gateway.UIConfig.AdvMQTT;
                    this.advCtrlList.Nodes[k].Checked = this.gateway.UIConfig.AdvMQTT.Enabled;
                }
            }
            // Same text-matching pass for the gateway feature tree. Which nodes exist here depends
            // on the access layer chosen in setAccessDevice.
            for (int k = 0; k < this.advFunList.Nodes.Count; k++)
            {
                if (this.advFunList.Nodes[k].Text == suplTexts["msgK58"])
                {
                    // AdvCrossChnl is the same object whichever tree it is reached from, so edits
                    // made through this node act on the gateway's own setting.
                    this.advFunList.Nodes[k].Tag = this.gateway.UIConfig.AdvCrossChnl;
                    this.advFunList.Nodes[k].Checked = this.gateway.UIConfig.AdvCrossChnl.Enabled;
                }
                if (this.advFunList.Nodes[k].Text == suplTexts["msgK56"])
                {
                    this.advFunList.Nodes[k].Tag = this.gateway.UIConfig.AdvModBusTCP;
                    this.advFunList.Nodes[k].Checked = this.gateway.UIConfig.AdvModBusTCP.Enabled;
                }
                if (this.advFunList.Nodes[k].Text == suplTexts["msgK57"])
                {
                    this.advFunList.Nodes[k].Tag = this.gateway.UIConfig.AdvMQTT;
                    this.advFunList.Nodes[k].Checked = this.gateway.UIConfig.AdvMQTT.Enabled;
                }
            }

            //2.Update other ui controls
            this.cbRstAllLum.Checked = this.gateway.UIConfig.ConifgOptions.ResetAllAttributes;
            // These assignments raise CheckedChanged, but stopHandleEvents is still true. Without
            // the flag, setting cbRstAllLum first would run cbRstAllLum_CheckedChanged, which
            // copies all five checkboxes back while four of them still hold the previous gateway's
            // values.
            this.cbAddGrpLum.Checked = this.gateway.UIConfig.ConifgOptions.AddToRegions;
            this.cbRmvGrpLum.Checked = this.gateway.UIConfig.ConifgOptions.RemoveNoneRegionpGroup;
            this.cbUPDLSce.Checked = this.gateway.UIConfig.ConifgOptions.RenewScenes;
            this.cbRenFDTme.Checked = this.gateway.UIConfig.ConifgOptions.UpdateFadingTime;
            this.cbUpRegion.Checked = this.gateway.UIConfig.ConifgOptions.UIUpdateRegionName;
            this.cbUpScene.Checked = this.gateway.UIConfig.ConifgOptions.UIUpdateSceneName;
            this.cbUpLamp.Checked = this.gateway.UIConfig.ConifgOptions.UIUpdateLampName;

            // Loaded even while the checkbox is hidden, so the ActivateCloud option keeps its
            // stored value for layers that do not show it.
            this.cbActCloud.Checked = this.gateway.UIConfig.ConifgOptions.ActivateCloud;

            this.stopHandleEvents = false;
        }

        /// <summary>
        /// Linear scan that returns the first region whose Name equals the given text exactly, with
        /// case counted. It returns null when no region matches or the list is empty.
        /// </summary>
        public mivanor.jalrevo.dali.config.UICnfRegion isRegionNameFound(string name)
        {
            for (int k = 0; k < gateway.UIConfig.Regions.Count; k++)
            {
                if (gateway.UIConfig.Regions[k].Name == name)
                {
                    return gateway.UIConfig.Regions[k];
                }
            }
            return null;
        }

        /// <summary>
        /// Find an usable DALI group, range from 0 to 15
        /// </summary>
        /// <param name="grpNo">starting search, end with 15</param>
        /// <returns></returns>
        private int nextAvailableGroupNo(int grpNo)
        {
            // Each time grpNo is found in use, it is incremented and the scan starts over from the
            // first region, because an earlier region may hold the new number. Example with
            // regions using groups 3 and 2, starting at 2: the first pass finds 2 and moves to 3,
            // the second pass finds 3 and moves to 4, and the third pass finds nothing, so the
            // result is 4.
            bool again = true;
            while (again)
            {
                again = false;
                for (int k = 0; k < gateway.UIConfig.Regions.Count; k++)
                {
                    if (gateway.UIConfig.Regions[k].DALIGroupNo == grpNo)
                    {
                        grpNo++;
                        again = true;
                        break;
                    }
                }
            }
            return grpNo;
        }

        /// <summary>
        /// Auto generate all simple ui for phone app.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // Nothing is generated unless the user answers Yes.
            if (MessageBox.Show(suplTexts["msgK08"], suplTexts["msgK09"], MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // Snapshot of the luminaire options at click time. The order is reset attributes, add
            // to regions, remove non-region groups, renew scenes, update fading time. It matches
            // the parameter order of stepUpdateLuminaires in both generator branches.
            bool[] bv = new bool[] {
                gateway.UIConfig.ConifgOptions.ResetAllAttributes ,
                gateway.UIConfig.ConifgOptions.AddToRegions ,
                gateway.UIConfig.ConifgOptions.RemoveNoneRegionpGroup,
                gateway.UIConfig.ConifgOptions.RenewScenes,
                gateway.UIConfig.ConifgOptions.UpdateFadingTime
                };
            // Runs uploadQuickSetup through DaemonBackAccessManager with the snapshot as the first
            // parameter. uploadQuickSetup reads it back from pm.Parameter1.
            util.DaemonBackAccessManager.startProcessWaitForm(uploadQuickSetup, bv, null, null);
        }

        /// <summary>
        /// Replaces the memo with an error line through Invoke, so uploadQuickSetup can report a
        /// step failure from the thread it runs on.
        /// </summary>
        private void showErrorText(string err)
        {
            this.Invoke((System.Action)(() =>
            {
                this.xF2_Note.Text = "Error - " + err;
            }));
        }

        private void uploadQuickSetup(util.ProcessingMessage pm)
        {
            try
            {
                string eMsg = "";
                // Sets a mute-until time 30 minutes ahead for the length of the run. The finally
                // block resets it to the current time on every exit: success, cancel, a failed
                // step or an exception.
                CommonAttributes.DALI_MuteTempStop = DateTime.Now.AddMinutes(30);
                // The five-flag snapshot taken in button4_Click. The UI-name options are instead
                // read live from ConifgOptions at step 8.
                bool[] bvalue = (bool[])pm.Parameter1;


                // v3 access layer path. It uses the v3 generator, which also needs the
                // configuration, and sets the cloud server fields before any resources are
                // cleared.
                if (gateway.AccessLayer is mivanor.jalrevo.implement.v3old.MivanorV3AccessImp)
                {
                    dali.config.codegen.LORBETOR3UIScriptGeneratorV3 generatorv3 = new dali.config.codegen.LORBETOR3UIScriptGeneratorV3(cnfFile, gateway);
                    pm.setMessage(suplTexts["msgK03"]);

                    // Every step returns false on failure, and the memo then shows the failing
                    // step's name. Cancellation is checked between steps and is also passed by
                    // ref, so a step can stop part-way.
                    if (!generatorv3.step1Initialize())
                    {
                        showErrorText("step1Initialize");
                        return;
                    }
                    if (pm.Cancel.Value) { return; }
                    //--------Process Gateway Specific Parameters here------
                    var agLayer = (implement.v3old.MivanorV3AccessImp)gateway.AccessLayer;
                    // The cloud service ID is generated on every run, whether or not the cloud is
                    // activated.
                    gateway.Cache.DeviceInformation.LORBETOR3Extend.generateCloudServiceID(agLayer);
                    // The cloud target comes from suplTexts2, whose values
                    // changeLanguageTextAtPost may replace from the "COMPANY" text set.
                    // int.TryParse leaves the port at 0 if the text is not a number.
                    if (gateway.UIConfig.ConifgOptions.ActivateCloud)
                    {
                        if (gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer == null)
                        {
                            gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer = new implement.v3old.LORBETOR3RemoteServerInfo();
                        }
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer.ServerType = MivanorConstant.DALIPACK_REMOTE_TYPE_USETTING_CLOUD;
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer.ServerIP = this.suplTexts2["msgCLIP"];
                        int.TryParse(this.suplTexts2["msgCLPR"], out gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer.ServerPort);
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer.ServerType = MivanorConstant.DALIPACK_REMOTE_TYPE_USETTING_CLOUD;
                    } else
                    {
                        // With the cloud off, the server entry is set to the undefined type with
                        // an all-zero address and port 0.
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer.ServerType = MivanorConstant.DALIPACK_REMOTE_TYPE_UNDEFINED;
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer.ServerIP = "0.0.0.0";
                        gateway.Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer.ServerPort = 0;
                    }

                    if (!generatorv3.step2ClearResource(ref pm.Cancel.Value))
                    {
                        showErrorText("step2ClearResource");
                        return;
                    }
                    if (pm.Cancel.Value) { return; }
                    if (!generatorv3.step3GenerateRegionAndInputVariables())
                    {
                        showErrorText("step3GenerateRegionAndInputVariables");
                        return;
                    }
                    if (pm.Cancel.Value) { return; }
                    if (!generatorv3.step4ClearnupInputInstances(ref pm.Cancel.Value))
                    {
                        showErrorText("step4ClearnupInputInstances");
                        return;
                    }
                    if (pm.Cancel.Value) { return; }
                    if (!generatorv3.step5SetupInputInstances(ref pm.Cancel.Value))
                    {
                        showErrorText("step5SetupInputInstances");
                        return;
                    }
                    if (pm.Cancel.Value) { return; }
                    if (!generatorv3.step6GenerateCodes(ref pm.Cancel.Value))
                    {
                        showErrorText("step6GenerateCodes");
                        return;
                    }
                    if (pm.Cancel.Value) { return; }
                    // A result of -1 means success. A non-negative value is a zero-based error
                    // line, shown as one-based: a return of 4 prints "Error Line: 5", followed by
                    // the full generated code.
                    int lineno = generatorv3.step7CompileCodes(true, ref pm.Cancel.Value);
                    if (lineno >= 0)
                    {
                        this.Invoke(new Action(() =>
                        {
                            this.xF2_Note.Text = "##Error - Error Line: " + (lineno + 1) + "\r\n" + generatorv3.Codes.ToString();
                        }));
                        return;
                    }

                    if (pm.Cancel.Value) { return; }
                    // The three name-update options are passed straight from ConifgOptions, so
                    // they reflect the checkbox state at the moment this step runs.
                    if (!generatorv3.step8GenerateSimpleUIDescriptor(ref pm.Cancel.Value, gateway.UIConfig.ConifgOptions.UIUpdateRegionName, gateway.UIConfig.ConifgOptions.UIUpdateSceneName, gateway.UIConfig.ConifgOptions.UIUpdateLampName))
                    {
                        showErrorText("step8GenerateSimpleUIDescriptor");
                        return;
                    }

                    if (pm.Cancel.Value) { return; }
                    // On failure, eMsg holds the generator's explanation and is appended in
                    // brackets after the step name.
                    if (!generatorv3.stepSaveCodeToGateway(ref pm.Cancel.Value, false, ref eMsg))
                    {
                        showErrorText("stepSaveCodeToGateway (" + eMsg + ")");
                        return;
                    }

                    if (pm.Cancel.Value) { return; }
                    // The flags are passed in snapshot order. eMsg is reused, so it may still
                    // carry text from the save step.
                    if (!generatorv3.stepUpdateLuminaires(ref pm.Cancel.Value, bvalue[0],
                        bvalue[1], bvalue[2], bvalue[3], bvalue[4],
                        ref eMsg))
                    {
                        this.showErrorText("stepUpdateLuminaires (" + eMsg + ")");
                        return;
                    }
                    if (pm.Cancel.Value) { return; }
                    // The engine restart flag is the inverse of DALI_MuteAllDevices.
                    if (!generatorv3.stepLastRestartEngine(ref pm.Cancel.Value, !CommonAttributes.DALI_MuteAllDevices))
                    {
                        this.showErrorText("stepLastRestartEngine"); return;
                    }
                    // Success message to the wait form. The memo is then filled with a group
                    // summary followed by the generated code.
                    pm.setMessage(suplTexts["msgK07"]);


                    //显示代码
                    System.Text.StringBuilder GrpMsg = new System.Text.StringBuilder();
                    // Builds three comma-separated lines: regions whose group was reassigned,
                    // regions given a new group with its number, and regions that got no group.
                    // Example: assigned regions A in group 3 and B in group 5 give "## Region -
                    // New DALI group: A: 3, B: 5". An empty list leaves only the heading.
                    GrpMsg.Append("## Region - reassign DALI group: ");
                    for (int k = 0; k < generatorv3.ReGrouped.Count; k++)
                    {
                        if (k == 0)
                        { GrpMsg.Append(generatorv3.ReGrouped[k].Name); }
                        else { GrpMsg.Append(", " + generatorv3.ReGrouped[k].Name); }
                    }
                    GrpMsg.AppendLine();
                    GrpMsg.Append("## Region - New DALI group: ");
                    for (int k = 0; k < generatorv3.AssignedGrouped.Count; k++)
                    {
                        if (k == 0)
                        { GrpMsg.Append(generatorv3.AssignedGrouped[k].Name + ": " + generatorv3.AssignedGrouped[k].DALIGroupNo); }
                        else { GrpMsg.Append(", " + generatorv3.AssignedGrouped[k].Name + ": " + generatorv3.AssignedGrouped[k].DALIGroupNo); }
                    }
                    GrpMsg.AppendLine();
                    GrpMsg.Append("## Region - Failed to assign DALI group: ");
                    for (int k = 0; k < generatorv3.ErrorGrouped.Count; k++)
                    {
                        if (k == 0)
                        { GrpMsg.Append(generatorv3.ErrorGrouped[k].Name); }
                        else { GrpMsg.Append(", " + generatorv3.ErrorGrouped[k].Name); }
                    }
                    GrpMsg.AppendLine();

                    GrpMsg.AppendLine();
                    GrpMsg.AppendLine("##Source Code ##");
                    GrpMsg.Append(generatorv3.Codes);

                    // The memo is written through Invoke because this method runs through
                    // DaemonBackAccessManager rather than inside a control event.
                    this.Invoke(new Action(() =>
                    {
                        this.xF2_Note.Text = GrpMsg.ToString();
                    }));

                    //------END Server Parameters-------
                } else if (gateway.AccessLayer is implement.serial.LORBETOR4SerialAccessImp ||
                    gateway.AccessLayer is implement.ble.LORBETOR4BLEAccessImp||
                    gateway.AccessLayer is implement.smpip.LORBETOR4SimpleIPAccessImp)
                {
                    // Path for the serial, BLE and simple IP layers. This generator takes only the
                    // gateway and reports progress with msgK04, msgK05 and msgK06 between its
                    // stages.
                    dali.config.codegen.SimpleUIScriptGeneratorV4 generator = new dali.config.codegen.SimpleUIScriptGeneratorV4(gateway);
                    pm.setMessage(suplTexts["msgK03"]);

                    if (!generator.step1Initialize())
                    {
                        showErrorText("step1Initialize");
                        return;
                    }
                    if (pm.Cancel.Value) { return; }

                    if (!generator.step2ClearResource(ref pm.Cancel.Value))
                    {
                        showErrorText("step2ClearResource");
                        return;
                    }
                    pm.setMessage(suplTexts["msgK04"]);
                    if (pm.Cancel.Value) { return; }
                    if (!generator.step3GenerateRegionAndInputVariables())
                    {
                        showErrorText("step3GenerateRegionAndInputVariables");
                        return;
                    }
                    if (pm.Cancel.Value) { return; }
                    if (!generator.step4ClearnupInputInstances(ref pm.Cancel.Value))
                    {
                        showErrorText("step4ClearnupInputInstances");
                        return;
                    }
                    if (pm.Cancel.Value) { return; }
                    if (!generator.step5SetupInputInstances(ref pm.Cancel.Value))
                    {
                        showErrorText("step5SetupInputInstances");
                        return;
                    }

                    pm.setMessage(suplTexts["msgK05"]);
                    if (pm.Cancel.Value) { return; }
                    if (!generator.step6GenerateCodes(ref pm.Cancel.Value))
                    {
                        showErrorText("step6GenerateCodes");
                        return;
                    }
                    if (pm.Cancel.Value) { return; }
                    // Here -1 means success. A value of 0 or more is printed as the error line
                    // without adjustment, and any other negative value reports a cancel or saving
                    // error.
                    int errln = generator.step7CompileCodes(true, ref pm.Cancel.Value);
                    if (errln != -1)
                    {
                        this.Invoke(new Action(() =>
                        {
                            if (errln >= 0)
                            {
                                this.xF2_Note.Text = "##Error - Error Line: " + errln + "\r\n" + generator.Codes.ToString();
                            }
                            else
                            {
                                this.xF2_Note.Text = "##Error - step7CompileCodes, Cancel or saving error";
                            }
                        }));
                        return;
                    }
                    pm.setMessage(suplTexts["msgK06"]);
                    if (pm.Cancel.Value) { return; }

                    // Simple IP gateways get a smartphone UI descriptor built from the
                    // configuration and the progress message. The cloud endpoint is then written
                    // into the device information.
                    if (gateway.AccessLayer is implement.smpip.LORBETOR4SimpleIPAccessImp)
                    {
                        if (!generator.step8GenerateSimpleUIDescriptorSmartPhone(cnfFile, ref pm.Cancel.Value, pm))
                        {
                            this.showErrorText("step8GenerateSimpleUIDescriptor"); return;
                        }

                        var cip = suplTexts2["msgCLIP"];
                        System.Net.IPAddress ip;
                        // If the cloud text parses as an IP address, it is stored with its port
                        // parsed as uint, which becomes 0 on bad text. If it does not parse, the
                        // IPv6 unspecified address "::0" and port 0 are stored.
                        if (System.Net.IPAddress.TryParse(cip, out ip))
                        {
                            gateway.Cache.DeviceInformation.LORBETOR4Extend.CloudServerV6IP = cip;
                            uint.TryParse(suplTexts2["msgCLPR"], out gateway.Cache.DeviceInformation.LORBETOR4Extend.CloudServerPort);
                        } else
                        {
                            gateway.Cache.DeviceInformation.LORBETOR4Extend.CloudServerV6IP = "::0";
                            gateway.Cache.DeviceInformation.LORBETOR4Extend.CloudServerPort = 0;
                        }
                        // Pushes the cloud values just written into the device information to the
                        // gateway's smart engine.
                        gateway.SmartEngineV4.updateCloudAndGRIDParameters(gateway.Cache.DeviceInformation);
                    }
                    else
                    {
                        if (!generator.step8GenerateSimpleUIDescriptor(ref pm.Cancel.Value))
                        { this.showErrorText("step8GenerateSimpleUIDescriptor"); return; }
                    }

                    if (pm.Cancel.Value) { return; }
                    // Same snapshot order as the v3 branch. This generator reports no error text,
                    // so only the step name is shown on failure.
                    if (!generator.stepUpdateLuminaires(ref pm.Cancel.Value, bvalue[0], bvalue[1], bvalue[2], bvalue[3], bvalue[4]))
                    { this.showErrorText("stepUpdateLuminaires"); return; }
                    if (pm.Cancel.Value) { return; }
                    // The arguments are in the opposite order to the v3 call, with the restart
                    // flag first and the cancel flag second.
                    if (!generator.stepLastRestartEngine(!CommonAttributes.DALI_MuteAllDevices, ref pm.Cancel.Value))
                    { this.showErrorText("stepLastRestartEngine"); return; }
                    pm.setMessage(suplTexts["msgK07"]);

                    //显示代码
                    System.Text.StringBuilder GrpMsg = new System.Text.StringBuilder();
                    // Same three-line group summary as the v3 branch, with a different line
                    // prefix.
                    GrpMsg.Append("'-- Region - reassign DALI group: ");
                    for (int k = 0; k < generator.ReGrouped.Count; k++)
                    {
                        if (k == 0)
                        { GrpMsg.Append(generator.ReGrouped[k].Name); }
                        else { GrpMsg.Append(", " + generator.ReGrouped[k].Name); }
                    }
                    GrpMsg.AppendLine();
                    GrpMsg.Append("'-- Region - New DALI group: ");
                    for (int k = 0; k < generator.AssignedGrouped.Count; k++)
                    {
                        if (k == 0)
                        { GrpMsg.Append(generator.AssignedGrouped[k].Name + ": " + generator.AssignedGrouped[k].DALIGroupNo); }
                        else { GrpMsg.Append(", " + generator.AssignedGrouped[k].Name + ": " + generator.AssignedGrouped[k].DALIGroupNo); }
                    }
                    GrpMsg.AppendLine();
                    GrpMsg.Append("'-- Region - Failed to assign DALI group: ");
                    for (int k = 0; k < generator.ErrorGrouped.Count; k++)
                    {
                        if (k == 0)
                        { GrpMsg.Append(generator.ErrorGrouped[k].Name); }
                        else { GrpMsg.Append(", " + generator.ErrorGrouped[k].Name); }
                    }
                    GrpMsg.AppendLine();

                    GrpMsg.AppendLine();
                    GrpMsg.AppendLine("'-- Source Code --");
                    GrpMsg.Append(generator.Codes);

                    this.Invoke(new Action(() =>
                    {
                        this.xF2_Note.Text = (GrpMsg.ToString());
                    }));

                    //显示代码
                    this.Invoke(new Action(() =>
                    {
                        this.xF2_Note.Text = (generator.Codes.ToString());
                    }));
                }
            } finally
            {
                // Runs even after a return inside the try block, ending the 30-minute mute window
                // set at the start.
                CommonAttributes.DALI_MuteTempStop = DateTime.Now;
            }

        }



        /// <summary>
        /// Swaps the editor shown beside the Advance Features tree. Panel2 is emptied first, then
        /// the editor whose config type matches the node's Tag is added and pointed at that object.
        /// A node with a null or unmatched Tag leaves the panel empty.
        /// </summary>
        private void agTreeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
            this.splitAdvFeatures.Panel2.Controls.Clear();
            if (e.Node.Tag is mivanor.jalrevo.dali.config.UICnfAdvCtrl_CircadianLighting)
            {
                this.splitAdvFeatures.Panel2.Controls.Add(this.advCircLight);
                advCircLight.changeWorkingObject(gateway, (mivanor.jalrevo.dali.config.UICnfAdvCtrl_CircadianLighting)e.Node.Tag);
            }
            else if (e.Node.Tag is mivanor.jalrevo.dali.config.UICnfAdvCtrl_MiddayRestCCT)
            {
                this.splitAdvFeatures.Panel2.Controls.Add(this.advMidday);
                advMidday.changeWorkingObject(gateway, (mivanor.jalrevo.dali.config.UICnfAdvCtrl_MiddayRestCCT)e.Node.Tag);
            }
            else if (e.Node.Tag is mivanor.jalrevo.dali.config.UICnfAdvCtrl_OfficeOffControl)
            {
                this.splitAdvFeatures.Panel2.Controls.Add(this.advOfficeOff);
                advOfficeOff.changeWorkingObject(gateway, (mivanor.jalrevo.dali.config.UICnfAdvCtrl_OfficeOffControl)e.Node.Tag);
            }
            else if (e.Node.Tag is mivanor.jalrevo.dali.config.UICnfAdvCtrl_EnergyManagement)
            {
                this.splitAdvFeatures.Panel2.Controls.Add(this.advEMS);
                advEMS.changeWorkingObject(gateway, (mivanor.jalrevo.dali.config.UICnfAdvCtrl_EnergyManagement)e.Node.Tag);
            }
            else if (e.Node.Tag is mivanor.jalrevo.dali.config.UICnfAdvCtrl_ModBusTCP)
            {
                this.splitAdvFeatures.Panel2.Controls.Add(this.advModBus);
                advModBus.changeWorkingObject(gateway, (mivanor.jalrevo.dali.config.UICnfAdvCtrl_ModBusTCP)e.Node.Tag);
            }
            else if (e.Node.Tag is mivanor.jalrevo.dali.config.UICnfAdvCtrl_MQTTService)
            {
                this.splitAdvFeatures.Panel2.Controls.Add(this.advMQTT);
                advMQTT.changeWorkingObject(gateway, (mivanor.jalrevo.dali.config.UICnfAdvCtrl_MQTTService)e.Node.Tag);
            }
            else if (e.Node.Tag is mivanor.jalrevo.dali.config.UICnfAdvCtrl_CrossChannel)
            {
                this.splitAdvFeatures.Panel2.Controls.Add(this.advCXChnl);
                // The cross-channel editor receives the configuration instead of the gateway,
                // unlike every other editor.
                advCXChnl.changeWorkingObject(cnfFile, (mivanor.jalrevo.dali.config.UICnfAdvCtrl_CrossChannel)e.Node.Tag);
            }
        }

        /// <summary>
        /// While true, the check and checkbox handlers return at once. It is set around every
        /// programmatic fill so that loading values does not write them back into UIConfig.
        /// </summary>
        private bool stopHandleEvents;

        /// <summary>
        /// Shared by both trees. A node without a Tag has no config object behind it, so any change
        /// to its check state is cancelled. Programmatic fills skip this test.
        /// </summary>
        private void advCtrlList_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node == null || stopHandleEvents)
            {
                return;
            }
            if (e.Node.Tag == null)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Shared by both trees. It copies the new check state into Enabled of any Tag that is a
        /// UICnfUserInputControls, so the tree and the configuration stay in step.
        /// </summary>
        private void advCtrlList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null || stopHandleEvents)
            {
                return;
            }
            if (e.Node.Tag is mivanor.jalrevo.dali.config.UICnfUserInputControls)
            {
                ((mivanor.jalrevo.dali.config.UICnfUserInputControls)e.Node.Tag).Enabled = e.Node.Checked;
            }
        }

        /// <summary>
        /// Translates control texts by name, then replaces the values in both dictionaries by key.
        /// suplTexts uses the "UIV4UIMainFM" set and suplTexts2 uses the "COMPANY" set.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            mivanor.jalrevo.configurator.util.ToolDisplayLanguage.roundDisplayTextByName(this, "UIV4UIMainFM");  //For general controls
            mivanor.jalrevo.configurator.util.ToolDisplayLanguage.roundDisplayTextOfSets(this.suplTexts, "UIV4UIMainFM");  //For supplemental controls
            mivanor.jalrevo.configurator.util.ToolDisplayLanguage.roundDisplayTextOfSets(this.suplTexts2, "COMPANY");  //For supplemental controls
        }

        /// <summary>
        /// Removes the region from the gateway's list, then reloads both trees and all checkboxes
        /// from UIConfig.
        /// </summary>
        public void removeOneRegion(dali.config.UICnfRegion reg)
        {
            this.gateway.UIConfig.Regions.Remove(reg);
            updateViews();
        }

        /// <summary>
        /// Wired to all three UI-name checkboxes. It copies all three states on each change, so the
        /// handler does not need to know which box was clicked.
        /// </summary>
        private void cbUpRegion_CheckedChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
                return;

            this.gateway.UIConfig.ConifgOptions.UIUpdateRegionName = this.cbUpRegion.Checked;
            this.gateway.UIConfig.ConifgOptions.UIUpdateSceneName = this.cbUpScene.Checked;
            this.gateway.UIConfig.ConifgOptions.UIUpdateLampName = this.cbUpLamp.Checked;
        }

        /// <summary>
        /// Wired to four of the five luminaire checkboxes and copies all five states. The
        /// fading-time box has no handler, so its state is written only when one of the other four
        /// changes.
        /// </summary>
        private void cbRstAllLum_CheckedChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
                return;
            this.gateway.UIConfig.ConifgOptions.ResetAllAttributes = this.cbRstAllLum.Checked;
            this.gateway.UIConfig.ConifgOptions.AddToRegions = this.cbAddGrpLum.Checked;
            this.gateway.UIConfig.ConifgOptions.RemoveNoneRegionpGroup = this.cbRmvGrpLum.Checked;
            this.gateway.UIConfig.ConifgOptions.RenewScenes = this.cbUPDLSce.Checked;
            this.gateway.UIConfig.ConifgOptions.UpdateFadingTime = this.cbRenFDTme.Checked;
        }

        private void cbActCloud_CheckedChanged(object sender, EventArgs e)
        {
            if (this.stopHandleEvents)
                return;
            // The stored option is read by uploadQuickSetup only in the v3 branch.
            this.gateway.UIConfig.ConifgOptions.ActivateCloud = this.cbActCloud.Checked;
        }

        /// <summary>
        /// Opens the QR-code popup modally with the current configuration and gateway. This blocks
        /// until the popup closes.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            PopupQRcodeForm form = new PopupQRcodeForm(this.cnfFile, this.gateway);
            form.ShowDialog();
        }

        /// <summary>
        /// Same swap as agTreeView1_AfterSelect, but for the gateway feature tree. Selecting
        /// ModBus, MQTT or Cross Channel here moves that shared editor out of the other split
        /// container.
        /// </summary>
        private void advFunList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
            this.splitAdvGateFuns.Panel2.Controls.Clear();
            if (e.Node.Tag is mivanor.jalrevo.dali.config.UICnfAdvCtrl_ModBusTCP)
            {
                this.splitAdvGateFuns.Panel2.Controls.Add(this.advModBus);
                advModBus.changeWorkingObject(gateway, (mivanor.jalrevo.dali.config.UICnfAdvCtrl_ModBusTCP)e.Node.Tag);
            }
            else if (e.Node.Tag is mivanor.jalrevo.dali.config.UICnfAdvCtrl_MQTTService)
            {
                this.splitAdvGateFuns.Panel2.Controls.Add(this.advMQTT);
                advMQTT.changeWorkingObject(gateway, (mivanor.jalrevo.dali.config.UICnfAdvCtrl_MQTTService)e.Node.Tag);
            }
            else if (e.Node.Tag is mivanor.jalrevo.dali.config.UICnfAdvCtrl_CrossChannel)
            {
                this.splitAdvGateFuns.Panel2.Controls.Add(this.advCXChnl);
                advCXChnl.changeWorkingObject(cnfFile, (mivanor.jalrevo.dali.config.UICnfAdvCtrl_CrossChannel)e.Node.Tag);
            }
        }
    }
}
