/*
 * Main configurator window. It keeps the current gateway configuration in the GatewayLister and
 * drives file handling, gateway selection, display options, language switching, device muting and
 * bulk DALI reads from the menus. The constructor loads saved attributes and language texts around
 * InitializeComponent, then starts a certification lookup thread and a liveness thread that keeps
 * per-gateway status codes current. Long work (opening a file, remote connection, saving to or
 * loading from gateways, background device reads) runs off the UI thread and hands its results
 * back through Invoke. CommonAttributes flags are the shared state, and ClosingApp, set when the
 * form really closes, ends the liveness and loader loops.
 */
using mivanor.jalrevo.configurator.daliforms;
using mivanor.jalrevo.configurator.forms.subform;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.configurator.daliforms.others;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.implement.smpip;
using mivanor.jalrevo.implement.v3old;
using mivanor.jalrevo.implement.v3old.cmdobj;
using mivanor.jalrevo.configurator.daliforms.gear102;
using mivanor.jalrevo.dali.api;
using System.IO;
using mivanor.jalrevo.dali.util;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.uipages.daemons;
using mivanor.jalrevo.configurator.forms.testlabs;
using mivanor.jalrevo.configurator.gateways;
using mivanor.jalrevo.uipages;

namespace mivanor.jalrevo.configurator.forms {
    public partial class MainControlBoard : Form,LanguagChangable {
        public static MainControlBoard MainTool;

        /// <summary>
        /// Cancellation flag for background device reads. Every pass of LoadAllDataDevices tests
        /// its Cancelled field, and the field is also passed by ref into each loader call, so a
        /// stop set from the UI thread is visible while a loader runs. Each new loader start clears
        /// it first.
        /// </summary>
        SimpleProcessStatus StopReading = new SimpleProcessStatus();

        /// <summary>
        /// Public, and set only by changeLanguage_Click, to 1, just before the form closes for a
        /// language change.
        /// </summary>
        public int ReRun = 0;
        /// <summary>
        /// When true, FormClosing skips its own confirmation. Exit and the language change set it
        /// after asking the user themselves, so the question is not shown twice.
        /// </summary>
        private bool ForceClose = false;
        /// <summary>
        /// Company name and version, built by changeLanguageTextAtPost. LoadAllDataDevices appends
        /// its progress text to this for the title bar.
        /// </summary>
        private string BoardTitle = "";


        /// <summary>
        /// Default English texts keyed msgK…, overwritten in place by changeLanguageTextAtPost from
        /// the MAIN section. The markers %1%, %2% and %3% are placeholders. In msgK31 to msgK35,
        /// %1% is replaced here with a channel letter and address such as "B.17". msgK10, msgK39
        /// and msgK40 are passed whole to the loaders.
        /// </summary>
        Dictionary<string, string> suplTexts = new Dictionary<string, string>()
        {
            { "msgK1", "Please make sure that all files are saved.\r\nAre you sure to close this tool?" },
            { "msgK2", "Close" },
            { "msgK3", "Do you want to save before open a file?" },
            { "msgK4", "Save Before Open" },
            { "msgK5", "File format incorrect." },
            { "msgK6", "Do you want to save before starting new file?" },
            { "msgK7", "Save Before New File" },
            { "msgK8", "Would you like to use Cloud or NAT service to connect the gateways?" },
            { "msgK9", "Remote Access" },
            { "msgK10", "Luminaire #%1%, Load Banks: #%2%/%3%" },
            { "msgK31", " *(Read DALI Luminaire: #%1%)*" },
            { "msgK32", " *(Read DALI Controller: #%1%)*" },
            { "msgK33", " *(Read DALI Controller's Instances: #%1%)*" },
            { "msgK34", " *(Read DALI Luminaire's Banks: #%1%)*" },
            { "msgK35", " *(Read DALI Controller's Banks: #%1%)*" },
            { "msgK36", " *(Reading Completed)*" },
            { "msgK37", "Changing language will restart this software.\r\nDo you want to continue?" },
            { "msgK38", "Change Language" },
            { "msgK39", "Read Input Device #%1%, Instance: #%2%/%3%" },
            { "msgK40", "Input Device #%1%, Load Banks: #%2%/%3%" },

            { "msgK50a", "You are about to save the configuration file to the gateway. The original configurtion file in the gateway will be replaced. Are you sure to continue?" },
            { "msgK51a", "Save to Gateway" },
            { "msgK52a", "Saving Completed." },
            { "msgK53a", "Saving is failed!" },

            { "msgK50b", "You are about to load the configuration file from the gateway. Are you sure to continue?" },
            { "msgK51b", "Load from Gateway" },
            { "msgK52b", "Loading Completed." },
            { "msgK53b", "Loading is failed!" },
        };



        /// <summary>
        /// Order matters here. Attributes and the language pack load first. changeLanguageTextAtPre
        /// and the font settings are read before InitializeComponent builds the controls, and
        /// changeLanguageTextAtPost then translates the built controls by name. A non-null Gateways
        /// is stored at once but is reapplied by the autoLoad timer's first tick.
        /// </summary>
        public MainControlBoard(MivanorConfiguration? Gateways) {
            CommonAttributes.loadAllAttributes();
            ToolDisplayLanguage.initLanguagePack();


            changeLanguageTextAtPre();
            // Font name, size and scale come from the MAIN language section, with Arial, 9 and 1
            // as the defaults.
            string font = ToolDisplayLanguage.getDisplayText("MAIN", "MainFont", "Arial");
            string fontsize = ToolDisplayLanguage.getDisplayText("MAIN", "MainFntSize", "9");
            string scale = ToolDisplayLanguage.getDisplayText("MAIN", "MainScale", "1");
            int fnt;
            // The size must parse as a whole number. The installed families are then searched for
            // an exact name match, and the first match sets MainFontFamily and a MainFont of that
            // many points. For example, "Tahoma" with "10" gives Tahoma 10 pt when it is
            // installed, while "10.5" fails the parse and no font is built here.
            if (int.TryParse(fontsize, out fnt)) {
                for (int i = 0; i < System.Drawing.FontFamily.Families.Length; i++) { 
                    if(System.Drawing.FontFamily.Families[i].Name == font) {
                        CommonAttributes.MainFontFamily = System.Drawing.FontFamily.Families[i];
                        CommonAttributes.MainFont = new System.Drawing.Font(CommonAttributes.MainFontFamily, fnt);
                        break;
                    }
                }
            }
            // Still null when the size did not parse or no family matched. The fallback is the
            // form's Font as it stands before InitializeComponent assigns the designer font.
            if(CommonAttributes.MainFont == null) {
                CommonAttributes.MainFont = Font;
            }
            
            // TryParse writes 0 on failure, so MainScale is reset to 1.0. For example, "1.25"
            // gives 1.25 and "x" gives 1.0.
            if (!float.TryParse(scale, out CommonAttributes.MainScale)) {
                CommonAttributes.MainScale = 1.0f;
            }

            InitializeComponent();
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            changeLanguageTextAtPost();


            ckOP1.Checked = CommonAttributes.DALI_ListFoundDevices;
            // This assignment raises no Click, the only event the mute handler takes.
            ckOP2.Checked = CommonAttributes.DALI_MuteAllDevices;
            ckOP3.Checked = CommonAttributes.DALI_AutoUploadChanges;
            ckOP4.Checked = CommonAttributes.DALI_102LoadAllBanks;

            // The four B buttons and the Test Tools menu are built by the designer but are taken
            // off the form here, so they are not shown.
            panel2.Controls.Remove(tstB1);
            panel2.Controls.Remove(tstB2);
            panel2.Controls.Remove(tstB3);
            panel2.Controls.Remove(tstB4);

            menuStrip1.Items.Remove(TestMenuBar);

            // Execution level 0 when auto upload is on and 1 when it is off.
            // agCheckBox3_CheckedChanged keeps this in step afterwards.
            DaemonBackAccessManager.setExecutionLevel(CommonAttributes.DALI_AutoUploadChanges ? 0 : 1);
            daliforms.gear102.AGAdv.AdvanceSelector.initPages();

            // The DALI log board is created at startup. Later handlers still check
            // DALILogBoardForm.logBoard for null, because closing clears it.
            DALILogBoardForm.createNewLogMonitorForm();

            // Certification codes are fetched on a separate thread, so the constructor does not
            // wait for them.
            Thread loadDLL = new Thread(runAtDifferentProcess);
            loadDLL.Start();

            // The menu ticks mirror the saved display flags. Each click handler later toggles the
            // flag and its tick together.
            msOP14a.Checked = CommonAttributes.DALI_DisplayInMireds;
            msOP14c.Checked = CommonAttributes.DALI_DisplayInArcLevel;
            msOP14d.Checked = CommonAttributes.DALI_XYDisplayInRealNumber;

            // A configuration passed in is stored now. The 200 ms autoLoad timer applies it once,
            // after the message loop is running.
            if(Gateways != null) { 
                ignoreGatewayList.Configs = Gateways;
                autoLoad.Enabled = true;
            }

            // Liveness polling runs on its own thread until CommonAttributes.ClosingApp is set.
            GatewayCheckThread = new Thread(checkGatewayAlive);
            GatewayCheckThread.Start();
        }


        private System.Threading.Thread GatewayCheckThread;
        /// <summary>
        /// Background loop that refreshes the per-gateway status codes shown by the gateway list.
        /// The first sweep waits until cc reaches 300, about 30 seconds of 100 ms sleeps. A sweep
        /// only looks at gateways with no write in the last 20 seconds. For a V3 access layer that
        /// is not offline, a failed 300 ms test closes the connection. A new code is stored, and
        /// RenewGatewayInfo raised, only when the code changed.
        /// </summary>
        void checkGatewayAlive() {
            int cc = 0;
            while (!CommonAttributes.ClosingApp) { 
                Thread.Sleep(100);
                cc++;
                if(cc >= 300) {
                    // Configs is read fresh on each sweep, because opening a file can replace it.
                    // The sweep holds that object's lock while it runs.
                    MivanorConfiguration? acnf = ignoreGatewayList.Configs;
                    if (acnf != null) {
                        lock (acnf) {
                            // GatewayStatus is rebuilt with zeros whenever the gateway count
                            // differs, for example after a gateway is added, so index i lines up
                            // with Gateways[i].
                            if (acnf.Gateways.Count != acnf.GatewayStatus.Length) {
                                acnf.GatewayStatus = new int[acnf.Gateways.Count];
                            }
                            // A gateway whose last write is at or before now minus 20 seconds
                            // counts as idle and is checked. Gateways written more recently are
                            // skipped on this sweep.
                            DateTime dt = DateTime.Now.AddSeconds(-20);
                            for (int i = 0; i < acnf.GatewayStatus.Length; i++) {
                                if (CommonAttributes.ClosingApp) {
                                    break;
                                }
                                MivanorGateway ag = acnf.Gateways[i];
                                if (ag.AccessLayer.getLastWriteTime() <= dt) {
                                    if (ag.AccessLayer is MivanorV3AccessImp) {
                                        MivanorV3AccessImp acc = (MivanorV3AccessImp)ag.AccessLayer;
                                        if (acc.isOffline()) {
                                            continue;
                                        }
                                        if (acc.sendTest(300) == TestConnectionResult.FAILED) {
                                            ag.closeConnection();
                                        }
                                    }
                                    // Status bits: 1 means offline and 2 means not connected.
                                    // Online and connected gives 0, online but disconnected gives
                                    // 2, and offline and disconnected gives 3.
                                    int raw = (ag.isOffline() ? 1 : 0) | (ag.isConnected() ? 0 : 2);
                                    if (raw != acnf.GatewayStatus[i]) {
                                        acnf.GatewayStatus[i] = raw;
                                        ignoreGatewayList.RenewGatewayInfo = true;
                                    }
                                }
                            }
                        }
                    }
                }

            }//Thread;
        }


        /// <summary>
        /// Runs on the loadDLL thread started in the constructor, not in a separate process.
        /// </summary>
        static void runAtDifferentProcess() {
            ComputerIDTool.getCertificationCodes();
        }

        /// <summary>
        /// The current configuration held by the gateway list. Its type allows null.
        /// </summary>
        public MivanorConfiguration? getConfigurationFile() {
            return ignoreGatewayList.Configs;
        }


        /// <summary>
        /// Attributes are saved before the confirmation, so they are written even if the close is
        /// then cancelled. Unless ForceClose is set, any answer but Yes cancels. On a real close,
        /// ClosingApp is set first, which ends the liveness thread and the loader loops. Listeners
        /// are then removed and the gateways closed.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e) {
            CommonAttributes.saveAllAttributes();
            if (!ForceClose && (MessageBox.Show(suplTexts["msgK1"], suplTexts["msgK2"], MessageBoxButtons.YesNo) != DialogResult.Yes)) {
                e.Cancel = true;
                return;
            }
            CommonAttributes.ClosingApp = true;
            NotifierManager.removeAllListeners();
            ignoreGatewayList.closeAllGateways();


            // forceCloseMe runs through Invoke on the thread that owns the log board's handle. The
            // static reference is then cleared, so later null checks see the board as gone.
            if(DALILogBoardForm.logBoard != null) {
                DALILogBoardForm.logBoard.Invoke(new Action(() => {
                    DALILogBoardForm.logBoard.forceCloseMe();
                }));
            }
            DALILogBoardForm.logBoard = null;
        }

        /// <summary>
        /// All gateways are closed while the selection dialog is open. A chosen gateway is added.
        /// Leaving the dialog without a choice restarts the closed gateways instead. Either way the
        /// log board is then pointed at the configuration.
        /// </summary>
        private void connectSerialUSBGatewayToolStripMenuItem_Click(object sender, EventArgs e) {
            ignoreGatewayList.closeAllGateways();

            SelectGatewayForm f = new SelectGatewayForm();
            f.ShowDialog();
            if (f.selectedGateway != null) {
                ignoreGatewayList.addGateway(f.selectedGateway);
            } else {
                ignoreGatewayList.startAllGateways();
            }
            if (DALILogBoardForm.logBoard != null) {
                DALILogBoardForm.logBoard.setWorkingGateway(ignoreGatewayList.Configs);
            }
        }



        /// <summary>
        /// Stores the List Found Devices flag and broadcasts it as a local attribute change, so
        /// listening views can react to it.
        /// </summary>
        private void agCheckBox1_CheckedChanged(object sender, EventArgs e) {
            CommonAttributes.DALI_ListFoundDevices = ((CheckBox)sender).Checked;
            NotifierManager.notifyAttributeChanges(this, sender, NotifierManager.EVENT_P1_LOCAL_ATTRIBUTES, NotifierManager.EVENT_P2_LIST_FOUND_DEVICE,0);

        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e) {

        }
        
        /// <summary>
        /// The suggested name and folder come from splitting the current file name at its last
        /// backslash. For "C:\cfg\site.AGJS", ff is 6, giving the name "site.AGJS" and the folder
        /// "C:\cfg". With no backslash (ff is -1), or with one at index 0, the whole string becomes
        /// the name.
        /// </summary>
        private void saveFileToolStripMenuItem_Click(object sender, EventArgs e) {
            SaveFileDialog svf = new SaveFileDialog();
            svf.DefaultExt = "AGJS";
            svf.Filter = "CNF File(*.AGJS)|*.AGJS|Text File(*.txt)|*.txt|All Files(*.*)|*.*";
            int ff = ignoreGatewayList.Configs.FileName.LastIndexOf('\\');
            if (ff > 0) {
                svf.FileName = ignoreGatewayList.Configs.FileName.Substring(ff + 1);
                svf.InitialDirectory = ignoreGatewayList.Configs.FileName.Substring(0, ff);
            } else {
                svf.FileName = ignoreGatewayList.Configs.FileName;
            }

            if (svf.ShowDialog() != DialogResult.OK) {
                return;
            }
            // FileMode.Create replaces an existing file. Closing the writer flushes the text
            // before the stream is closed.
            FileStream fs = new FileStream(svf.FileName, FileMode.Create);
            StreamWriter bw = new StreamWriter(fs);
            ignoreGatewayList.Configs.saveToStream(bw);
            bw.Close();
            fs.Close();
        }

        /// <summary>
        /// When gateways are loaded, the user may save first. Cancel aborts, and Yes saves, where
        /// cancelling the save dialog also aborts the open. No goes straight to the file dialog.
        /// </summary>
        private void openFileToolStripMenuItem_Click(object sender, EventArgs e) {
            if (ignoreGatewayList.Configs.Gateways.Count > 0) {
                DialogResult ans = MessageBox.Show(suplTexts["msgK3"], suplTexts["msgK4"], MessageBoxButtons.YesNoCancel);
                if(ans == DialogResult.Cancel) {
                    return;
                }
                if(ans == DialogResult.Yes) {

                    SaveFileDialog svf = new SaveFileDialog();
                    svf.DefaultExt = "AGJS";
                    svf.Filter = "CNF File(*.AGJS)|*.AGJS|Text File(*.txt)|*.txt|All Files(*.*)|*.*";
                    if (svf.ShowDialog() != DialogResult.OK) {
                        return;
                    }
                    FileStream fs = new FileStream(svf.FileName, FileMode.Create);
                    StreamWriter bw = new StreamWriter(fs);
                    ignoreGatewayList.Configs.saveToStream(bw);
                    bw.Close();
                    fs.Close();
                }
            }

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = "AGJS";
            dlg.Filter = "CNF File(*.AGJS)|*.AGJS|Text File(*.txt)|*.txt|All Files(*.*)|*.*";
            if (dlg.ShowDialog() != DialogResult.OK) {
                return;
            }

            // openFile runs behind a wait form, with the chosen path as Parameter1. Its Result is
            // -1 for a file that could not be read and 2 when a disconnected V3 gateway has a
            // cloud or NAT address. Only for 2 is the user offered remote access, which runs
            // remoteChecks behind another wait form.
            ProcessingMessage pm = DaemonBackAccessManager.startProcessWaitForm(openFile, dlg.FileName);
            if (pm.Result is int) { 
                if((int)pm.Result == -1) {
                    MessageBox.Show(suplTexts["msgK5"]);
                }
                if((int)pm.Result == 2) {

                    if(MessageBox.Show(suplTexts["msgK8"], suplTexts["msgK9"], MessageBoxButtons.YesNo) == DialogResult.Yes) {
                        ///用雲端連線
                        pm = DaemonBackAccessManager.startProcessWaitForm(remoteChecks);
                    }
                }
            }
        }

        /// <summary>
        /// For each disconnected gateway with a V3 access layer, tries NAT and then the cloud
        /// server, using the stored configurator user name and password. Each attempt needs its
        /// address to parse as an IP. Gateways still not connected afterwards are marked offline.
        /// The configuration is then reapplied to the list and the log board on the UI thread.
        /// </summary>
        void remoteChecks(ProcessingMessage pm) {
            MivanorConfiguration? configs = ignoreGatewayList.Configs;
            for (int i = 0; i < configs.Gateways.Count; i++) {
                if (!configs.Gateways[i].isConnected()) {
                    if (configs.Gateways[i].AccessLayer is MivanorV3AccessImp) {
                        MivanorV3AccessImp acc = (MivanorV3AccessImp)(configs.Gateways[i].AccessLayer);
                        string username = configs.Gateways[i].Configurations[APIMivanorGateway.CONFIGURATOR_USERNAME];
                        string password = configs.Gateways[i].Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD];
                        // NAT is tried first. Sign-in happens only when the probe asks for it, and a
                        // failed sign-in closes the connection.
                        if (System.Net.IPAddress.TryParse(configs.Gateways[i].Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer.NATIP, out var tmpIP)) {
                            acc.lorbetor3Imp.changeToNATMode();
                            configs.Gateways[i].setOnline();
                            if (acc.sendTest(1500) == TestConnectionResult.LOGIN_REQUIRED) {
                                if (!acc.signIn(username, password)) {
                                    acc.closeConnection();
                                }
                            }
                        }

                        // A gateway that NAT has already connected skips the cloud attempt.
                        if (configs.Gateways[i].isConnected()) {
                            continue;
                        }
                        if (System.Net.IPAddress.TryParse(configs.Gateways[i].Cache.DeviceInformation.LORBETOR3Extend.AGCloudServer.ServerIP, out tmpIP)) {
                            acc.lorbetor3Imp.changeToCloudMode();
                            configs.Gateways[i].setOnline();
                            if (acc.sendTest(1500) == TestConnectionResult.LOGIN_REQUIRED) {
                                if (!acc.signIn(username, password)) {
                                    acc.closeConnection();
                                }
                            }
                        }
                    }
                    if (!configs.Gateways[i].isConnected()) {
                        configs.Gateways[i].setOffline();
                    }
                }
            }
            Invoke(new Action(() => {
                ignoreGatewayList.changeNewConfigurationFile(configs);
                if (DALILogBoardForm.logBoard != null) {
                    DALILogBoardForm.logBoard.setWorkingGateway(ignoreGatewayList.Configs);
                }
            }));
        }

        void openFile(ProcessingMessage pm) {
        
            foreach(var gw in ignoreGatewayList.Configs.Gateways) {
                gw.closeConnection();
            }

            string FileName = pm.Parameter1.ToString();
            MivanorConfiguration? configs = ConfigFileOpener.OpenConfigurationFile(FileName, false);
            if (configs == null) {
                pm.Result = -1;
                return;
            }
            bool remote = false;
            for (int i = 0; i < configs.Gateways.Count; i++) {
                if (!configs.Gateways[i].isConnected()) { 
                    if (configs.Gateways[i].AccessLayer is MivanorV3AccessImp) {
                        LORBETOR3ServerParameters svp = configs.Gateways[i].Cache.DeviceInformation.LORBETOR3Extend;
                        // The |= keeps remote true once any gateway qualifies, and either address
                        // alone is enough.
                        remote |= svp.AGCloudServer.NATIP != null && 
                            svp.AGCloudServer.NATIP.Length > 0 &&
                            svp.AGCloudServer.NATIP != "255.255.255.255" &&
                            svp.AGCloudServer.NATIP != "0.0.0.0";
                        remote |= svp.AGCloudServer.ServerIP != null &&
                            svp.AGCloudServer.ServerIP.Length > 0 &&
                            svp.AGCloudServer.ServerIP != "255.255.255.255" &&
                            svp.AGCloudServer.ServerIP != "0.0.0.0";
                    }
                }
            }
            if (remote) {
                pm.Result = 2;
            }
            Invoke(new Action(() => {
                ignoreGatewayList.changeNewConfigurationFile(configs);
                if (DALILogBoardForm.logBoard != null) {
                    DALILogBoardForm.logBoard.setWorkingGateway(ignoreGatewayList.Configs);
                }
            }));
        }

        /// <summary>
        /// Switches to the tablet interface. The gateways are closed and the executor flag is set
        /// to TABLET. Close then goes through FormClosing, which still asks for confirmation
        /// because ForceClose stays false.
        /// </summary>
        private void simpleUIToolStripMenuItem_Click(object sender, EventArgs e) {
            ignoreGatewayList.closeAllGateways();
            CommonAttributes.ExecutorControlFlag = (int)CommonAttributes.ExecutorControlFlags.TABLET;
            Close();
        }

        /// <summary>
        /// Keeps the auto upload flag and the daemon execution level in step: checked gives level
        /// 0, unchecked gives level 1.
        /// </summary>
        private void agCheckBox3_CheckedChanged(object sender, EventArgs e) {
            CommonAttributes.DALI_AutoUploadChanges = ((CheckBox)sender).Checked;
            DaemonBackAccessManager.setExecutionLevel(CommonAttributes.DALI_AutoUploadChanges ? 0 : 1);
        }

        private void agCheckBox4_CheckedChanged(object sender, EventArgs e) {
            CommonAttributes.DALI_102LoadAllBanks = ((CheckBox)sender).Checked;
        }

        /// <summary>
        /// Asks once here, and ForceClose then stops FormClosing from asking again.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            if (MessageBox.Show(suplTexts["msgK1"], suplTexts["msgK2"], MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }
            ForceClose = true;
            Close();
        }

        /// <summary>
        /// Opens the bus monitor if none exists. Otherwise it raises the existing board by making
        /// it TopMost for about 100 ms and then clearing TopMost, so the board comes to the front
        /// without staying pinned above other windows. The sleep holds the main thread for that
        /// time.
        /// </summary>
        private void dALIBusMonitorToolStripMenuItem_Click(object sender, EventArgs e) {
            if(DALILogBoardForm.logBoard == null) {
                DALILogBoardForm.createNewLogMonitorForm();
                return;
            }
            DALILogBoardForm.logBoard.Invoke(new Action(() => {
                DALILogBoardForm.logBoard.BringToFront();
                DALILogBoardForm.logBoard.Focus();
                DALILogBoardForm.logBoard.TopMost = true;
            }));
            Thread.Sleep(100);
            DALILogBoardForm.logBoard.Invoke(new Action(() => {
                DALILogBoardForm.logBoard.TopMost = false;
            }));

        }

        private void optMuteAllDevices_CheckedChanged(object sender, EventArgs e) {
            if(sender == null || ! (sender is CheckBox)) {
                return;
            }
            // Only a user click acts: the box's Click event calls this. The constructor's
            // programmatic Checked assignment is ignored, so no quiescent command is sent and the
            // mute timer stays off at startup even when the saved flag is set.
            CommonAttributes.DALI_MuteAllDevices = ((CheckBox)sender).Checked;
            // Each toggle resets the counter to 600 and runs the one-minute timer only while
            // muting is on. Every channel of every gateway is then sent start or stop quiescent,
            // addressed to all short addresses.
            muteCounter = 600;
            muteTimer.Enabled = CommonAttributes.DALI_MuteAllDevices;
            for (int i = 0; i < ignoreGatewayList.Configs.Gateways.Count; i++) { 
                for(int j = 0; j < ignoreGatewayList.Configs.Gateways[i].Channels.Length; j++) { 
                    if(CommonAttributes.DALI_MuteAllDevices) {
                        ignoreGatewayList.Configs.Gateways[i].Channels[j].CtrlInput.startQuiescent(DALIAddress.fromAllShortAddress());
                    } else {
                        ignoreGatewayList.Configs.Gateways[i].Channels[j].CtrlInput.stopQuiescent(DALIAddress.fromAllShortAddress());
                    }
                }
            }
        }



        /// <summary>
        /// The same save-first prompt as for opening a file. An empty configuration then replaces
        /// the current one in the list.
        /// </summary>
        private void newFileToolStripMenuItem_Click(object sender, EventArgs e) {
            if (ignoreGatewayList.Configs.Gateways.Count > 0) {
                DialogResult ans = MessageBox.Show(suplTexts["msgK6"], suplTexts["msgK7"], MessageBoxButtons.YesNoCancel);
                if (ans == DialogResult.Cancel) {
                    return;
                }
                if (ans == DialogResult.Yes) {
                    SaveFileDialog svf = new SaveFileDialog();
                    svf.DefaultExt = "AGJS";
                    svf.Filter = "CNF File(*.AGJS)|*.AGJS|Text File(*.txt)|*.txt|All Files(*.*)|*.*";
                    if (svf.ShowDialog() != DialogResult.OK) {
                        return;
                    }
                    FileStream fs = new FileStream(svf.FileName, FileMode.Create);
                    StreamWriter bw = new StreamWriter(fs);
                    ignoreGatewayList.Configs.saveToStream(bw);
                    bw.Close();
                    fs.Close();
                }
            }
            MivanorConfiguration cfg = new MivanorConfiguration();
            ignoreGatewayList.changeNewConfigurationFile(cfg);
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e) {
            WebServerDaemon.shutdown();
        }


        #region 系統自動翻譯層
        /// <summary>
        /// Translates the controls by name from the MAIN section and replaces the texts in
        /// suplTexts and in ChannelMultiAccess.suplTexts. It then rebuilds BoardTitle from the
        /// company name and version and shows it. It must run after InitializeComponent, so that
        /// the named controls exist.
        /// </summary>
        public void changeLanguageTextAtPost() {
            ToolDisplayLanguage.roundDisplayTextByName(this,"MAIN");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts,"MAIN");
            ToolDisplayLanguage.roundDisplayTextOfSets(ChannelMultiAccess.suplTexts, "GENERALSTATUS");

            BoardTitle = CommonAttributes.VarCompanyName + " - " + CommonAttributes.VersionCode;
            Text = BoardTitle;
        }

        /// <summary>
        /// Loads the texts that must be in place before the controls are built: the company values,
        /// the four DALI type name tables and the UNKNOWN label.
        /// </summary>
        public void changeLanguageTextAtPre() {
            CommonAttributes.VarCompanyName = ToolDisplayLanguage.getDisplayText("COMPANY", "CMPName", CommonAttributes.VarCompanyName);
            // Each missing COMPANY entry keeps its own previous value.
            CommonAttributes.VarGatewayTypes = ToolDisplayLanguage.getDisplayText("COMPANY", "GATEWAYTYPES", CommonAttributes.VarGatewayTypes);
            CommonAttributes.VarCloudServer = ToolDisplayLanguage.getDisplayText("COMPANY", "CLOUDSERVER", CommonAttributes.VarCloudServer);
            CommonAttributes.VarCloudPort = ToolDisplayLanguage.getDisplayText("COMPANY", "CLOUDPORT", CommonAttributes.VarCloudPort);
            CommonAttributes.VarServerModel = ToolDisplayLanguage.getDisplayText("COMPANY", "SERVERMODELS", CommonAttributes.VarServerModel);
            CommonAttributes.VarServerCode = ToolDisplayLanguage.getDisplayText("COMPANY", "SERVERCODE", CommonAttributes.VarServerCode);

            string[] arr;
            // Each table is a semicolon list filled by position. Items left blank after trimming
            // keep the built-in name, and items past the table's length are ignored. For example,
            // "A; ;C" sets slots 0 and 2 and leaves slot 1 and the rest unchanged.
            arr = ToolDisplayLanguage.getDisplayText("MAIN", "FETPENAMES", "").Split(';');
            for (int i = 0; i < arr.Length && i < DALITypeTexts.FeatureTypeName.Length; i++) {
                arr[i] = arr[i].Trim();
                if (arr[i] != "") {
                    DALITypeTexts.FeatureTypeName[i] = arr[i];
                }
            }
            arr = ToolDisplayLanguage.getDisplayText("MAIN", "INSTPNAMES", "").Split(';');
            for (int i = 0; i < arr.Length && i < DALITypeTexts.InstanceTypeName.Length; i++) {
                arr[i] = arr[i].Trim();
                if (arr[i] != "") {
                    DALITypeTexts.InstanceTypeName[i] = arr[i];
                }
            }
            arr = ToolDisplayLanguage.getDisplayText("MAIN", "GRTYPENAME", "").Split(';');
            for (int i = 0; i < arr.Length && i < DALITypeTexts.GearTypeNames.Length; i++) {
                arr[i] = arr[i].Trim();
                if (arr[i] != "") {
                    DALITypeTexts.GearTypeNames[i] = arr[i];
                }
            }
            arr = ToolDisplayLanguage.getDisplayText("MAIN", "GRLIGHTSRCNAME", "").Split(';');
            for (int i = 0; i < arr.Length && i < DALITypeTexts.GebelnoVanSourceNames.Length; i++) {
                arr[i] = arr[i].Trim();
                if (arr[i] != "") {
                    DALITypeTexts.GebelnoVanSourceNames[i] = arr[i];
                }
            }

            DALITypeTexts.UNKNOWN = ToolDisplayLanguage.getDisplayText("MAIN", "UNKNOWN", DALITypeTexts.UNKNOWN);
        }
        #endregion 系統自動翻譯層



        /// <summary>
        /// Toggles the Mired display and its tick, then removes whatever is in
        /// mainContainer.Panel2, so no open detail view keeps showing values in the old unit.
        /// </summary>
        private void disInMirek_Click(object sender, EventArgs e) {
            CommonAttributes.DALI_DisplayInMireds = !CommonAttributes.DALI_DisplayInMireds;
            msOP14a.Checked = CommonAttributes.DALI_DisplayInMireds;
            ignoreGatewayList.mainContainer.Panel2.Controls.Clear();
        }



        private void button1_Click(object sender, EventArgs e) {
            TestProgramM1.testClickM2();
        }




        /// <summary>
        /// Background loader run on the DALILoader thread. Each pass walks the gateways, their
        /// channels and short addresses 0 to 63 in order, then resets its counters. The passes are
        /// luminaire data, input device data, input instances, luminaire banks and input banks.
        /// Luminaire passes run for ALL or LUMINAIRES, and input passes for ALL or CONTROLS. Every
        /// pass also stops on closing, on StopReading.Cancelled, or when allDeviceLoaderType no
        /// longer equals the type this round started with.
        /// </summary>
        private void LoadAllDataDevices()
        {
            try {
                ALLLOADERTYPE loaderType = ALLLOADERTYPE.NONE;
                // Menu clicks set allDeviceLoaderRepeat and a type. When the type changes mid-run,
                // the passes fall through and this loop starts a new round with the new type. For
                // example, if ALL is running and the user picks CONTROLS, the remaining passes
                // exit and the next round runs only the three input passes.
                while (allDeviceLoaderRepeat) {
                    allDeviceLoaderRepeat = false;
                    loaderType = allDeviceLoaderType;
                    List<MivanorGateway> gateways = ignoreGatewayList.Configs.Gateways;
                    int gwNum = 0;
                    int chNum = 0;
                    int devInx = 0;
                    while (!CommonAttributes.ClosingApp && !StopReading.Cancelled && loaderType == allDeviceLoaderType &&
                        (allDeviceLoaderType == ALLLOADERTYPE.ALL || allDeviceLoaderType == ALLLOADERTYPE.LUMINAIRES)) {
                        // gateways is the list captured at the start of the round. Running past
                        // its end completes the pass.
                        if (gwNum >= gateways.Count) {
                            break; //Complete
                        }
                        MivanorGateway agw = gateways[gwNum];
                        // A gateway with no channels is skipped by moving on to the next one.
                        if(chNum >= agw.Channels.Length) {
                            chNum = 0;
                            gwNum++;
                            continue; ///next Gateway
                        }
                        var dchnl = agw.Channels[chNum];
                        APIDALIChannelControl chnlApi = dchnl;
                        // Title progress: 65 + chNum gives the letter A for channel 0 and B for
                        // channel 1, so channel 1, address 17 shows "B.17". Invoke is needed
                        // because this thread cannot set the form's Text directly.
                        string rtmpTx = BoardTitle + suplTexts["msgK31"].Replace("%1%", ((char)(65 + chNum)).ToString() + "." + devInx.ToString());
                        Invoke(new Action(() => {
                            Text = rtmpTx;
                        }));

                        // Reads the gear's data, then notifies listeners on the UI thread, tagged
                        // with the gear's short address.
                        agw.DALIQuicks.loadDALI102MostData(dchnl, chnlApi.Cache.Gears[devInx], ref StopReading.Cancelled);

                        Invoke(new Action(() => {
                            NotifierManager.notifyAttributeChanges(this, chnlApi.Cache.Gears[devInx], 
                                NotifierManager.EVENT_P1_DALI_GEAR_CHANGED,
                                NotifierManager.EVENT_P2_DALI_GEAR_ONE_STATUS_CHANGED,
                                chnlApi.Cache.Gears[devInx].ShortAddress.Address);
                        }));

                        // After address 63 the next channel starts, and after the last channel the
                        // next gateway. This is the same step the channel check above takes.
                        if (++devInx >= 64) {
                            devInx = 0;
                            if(++chNum >= agw.Channels.Length) {
                                chNum = 0;
                                gwNum++;
                                continue; ///next Gateway
                            }
                        }

                    }

                    gwNum = 0;
                    chNum = 0;
                    devInx = 0;
                    while (!CommonAttributes.ClosingApp && !StopReading.Cancelled && loaderType == allDeviceLoaderType &&
                        (allDeviceLoaderType == ALLLOADERTYPE.ALL || allDeviceLoaderType == ALLLOADERTYPE.CONTROLS)) {
                        if (gwNum >= gateways.Count) {
                            break; //Complete
                        }
                        MivanorGateway agw = gateways[gwNum];
                        if (chNum >= agw.Channels.Length) {
                            chNum = 0;
                            gwNum++;
                            continue; ///next Gateway
                        }
                        var dchnl = agw.Channels[chNum];
                        APIDALIChannelControl chnlApi = dchnl;
                        string rtmpTx = BoardTitle + suplTexts["msgK32"].Replace("%1%", ((char)(65 + chNum)).ToString() + "." + devInx.ToString());
                        Invoke(new Action(() => {
                            Text = rtmpTx;
                        }));

                        agw.DALIQuicks.loadDALI103MostData(dchnl, chnlApi.Cache.Inputs[devInx], ref StopReading.Cancelled);

                        Invoke(new Action(() => {
                            NotifierManager.notifyAttributeChanges(this, chnlApi.Cache.Inputs[devInx],
                                NotifierManager.EVENT_P1_DALI_INPUT_CHANGED,
                                NotifierManager.EVENT_P2_DALI_INPUT_ONE_STATUS_CHANGED,
                                chnlApi.Cache.Inputs[devInx].ShortAddress.Address);
                        }));

                        if (++devInx >= 64) {
                            devInx = 0;
                            if (++chNum >= agw.Channels.Length) {
                                chNum = 0;
                                gwNum++;
                                continue; ///next Gateway
                            }
                        }

                    }

                    gwNum = 0;
                    chNum = 0;
                    devInx = 0;
                    while (!CommonAttributes.ClosingApp && !StopReading.Cancelled && loaderType == allDeviceLoaderType &&
                        (allDeviceLoaderType == ALLLOADERTYPE.ALL || allDeviceLoaderType == ALLLOADERTYPE.CONTROLS)) {
                        if (gwNum >= gateways.Count) {
                            break; //Complete
                        }
                        MivanorGateway agw = gateways[gwNum];
                        if (chNum >= agw.Channels.Length) {
                            chNum = 0;
                            gwNum++;
                            continue; ///next Gateway
                        }
                        var dchnl = agw.Channels[chNum];
                        APIDALIChannelControl chnlApi = dchnl;
                        // Instances are read only for input devices that replied cleanly and
                        // reported at least one instance. Listeners then get one notification per
                        // instance index.
                        if (!(chnlApi.Cache.Inputs[devInx].Status.NoReply ||
                            chnlApi.Cache.Inputs[devInx].Status.ReplyCorrupted ||
                            chnlApi.Cache.Inputs[devInx].Instances.Count == 0)) {


                            string rtmpTx = BoardTitle + suplTexts["msgK33"].Replace("%1%", ((char)(65 + chNum)).ToString() + "." + devInx.ToString());
                            Invoke(new Action(() => {
                                Text = rtmpTx;
                            }));


                            agw.DALIQuicks.loadDALI103Instances(dchnl, chnlApi.Cache.Inputs[devInx], StopReading, ref StopReading.Cancelled, suplTexts["msgK39"]);

                            Invoke(new Action(() => {
                                for (int i = 0; i < chnlApi.Cache.Inputs[devInx].Instances.Count; i++) {
                                    NotifierManager.notifyAttributeChanges(this, chnlApi.Cache.Inputs[devInx].Instances[i],
                                        NotifierManager.EVENT_P1_DALI_INPUT_INSTANCE_CHANGED,
                                        NotifierManager.EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED,
                                        i);
                                }
                            }));
                        }
                        if (++devInx >= 64) {
                            devInx = 0;
                            if (++chNum >= agw.Channels.Length) {
                                chNum = 0;
                                gwNum++;
                                continue; ///next Gateway
                            }
                        }

                    }

                    gwNum = 0;
                    chNum = 0;
                    devInx = 0;
                    while (!CommonAttributes.ClosingApp && !StopReading.Cancelled && loaderType == allDeviceLoaderType &&
                        (allDeviceLoaderType == ALLLOADERTYPE.ALL || allDeviceLoaderType == ALLLOADERTYPE.LUMINAIRES)) {
                        if (gwNum >= gateways.Count) {
                            break; //Complete
                        }
                        MivanorGateway agw = gateways[gwNum];
                        if (chNum >= agw.Channels.Length) {
                            chNum = 0;
                            gwNum++;
                            continue; ///next Gateway
                        }
                        var dchnl = agw.Channels[chNum];
                        APIDALIChannelControl chnlApi = dchnl;
                        // Bank reads skip gear that gave no reply or a corrupted reply during the
                        // data pass. This pass sends no change notification.
                        if (!(chnlApi.Cache.Gears[devInx].Status.NoReply ||
                            chnlApi.Cache.Gears[devInx].Status.ReplyCorrupted)) {

                            string rtmpTx = BoardTitle + suplTexts["msgK34"].Replace("%1%", ((char)(65 + chNum)).ToString() + "." + devInx.ToString());
                            Invoke(new Action(() => {
                                Text = rtmpTx;
                            }));

                            DALIQuickAccess.loadAllDALI102Banks(dchnl, chnlApi.Cache.Gears[devInx], true, StopReading, ref StopReading.Cancelled, suplTexts["msgK10"]);
                        }

                        if (++devInx >= 64) {
                            devInx = 0;
                            if (++chNum >= agw.Channels.Length) {
                                chNum = 0;
                                gwNum++;
                                continue; ///next Gateway
                            }
                        }
                    }

                    gwNum = 0;
                    chNum = 0;
                    devInx = 0;
                    while (!CommonAttributes.ClosingApp && !StopReading.Cancelled && loaderType == allDeviceLoaderType &&
                        (allDeviceLoaderType == ALLLOADERTYPE.ALL || allDeviceLoaderType == ALLLOADERTYPE.CONTROLS)) {
                        if (gwNum >= gateways.Count) {
                            break; //Complete
                        }
                        MivanorGateway agw = gateways[gwNum];
                        if (chNum >= agw.Channels.Length) {
                            chNum = 0;
                            gwNum++;
                            continue; ///next Gateway
                        }
                        var dchnl = agw.Channels[chNum];
                        APIDALIChannelControl chnlApi = dchnl;
                        if (!(chnlApi.Cache.Inputs[devInx].Status.NoReply ||
                            chnlApi.Cache.Inputs[devInx].Status.ReplyCorrupted)) {

                            string rtmpTx = BoardTitle + suplTexts["msgK35"].Replace("%1%", ((char)(65 + chNum)).ToString() + "." + devInx.ToString());
                            Invoke(new Action(() => {
                                Text = rtmpTx;
                            }));

                            agw.DALIQuicks.loadAllDALI103Banks(dchnl, chnlApi.Cache.Inputs[devInx], StopReading, ref StopReading.Cancelled, suplTexts["msgK40"]);
                        }

                        if (++devInx >= 64) {
                            devInx = 0;
                            if (++chNum >= agw.Channels.Length) {
                                chNum = 0;
                                gwNum++;
                                continue; ///next Gateway
                            }
                        }
                    }
                }
            } finally {
                // Cleared in finally, so a new load can start once this thread ends, even if it
                // ended by an exception. The completed title below is shown only on a normal end.
                DALILoader = null;
            }

            // Also shown after a stop or a type change, since the loops end the same way in those
            // cases.
            string rtmpTx2 = BoardTitle + suplTexts["msgK36"];
            Invoke(new Action(() => {
                Text = rtmpTx2;
            }));
        }



        private void button2_Click_1(object sender, EventArgs e) {
            TestProgramM1.testClickM5(ignoreGatewayList);
        }


        /// <summary>
        /// Type of the current background load request. The menu handlers write it on the UI
        /// thread, and LoadAllDataDevices reads it on its own thread.
        /// </summary>
        private ALLLOADERTYPE allDeviceLoaderType = ALLLOADERTYPE.NONE;
        private enum ALLLOADERTYPE {
            NONE = 0,
            ALL = 1,
            LUMINAIRES = 2,
            CONTROLS = 3,
        }
        /// <summary>
        /// Set by each load request so that a running loader starts another round. The loader
        /// clears it at the start of each round.
        /// </summary>
        private bool allDeviceLoaderRepeat = false;


        /// <summary>
        /// Non-null while the loader thread runs. The menu handlers start a new thread only when it
        /// is null.
        /// </summary>
        private System.Threading.Thread DALILoader;
        private void button2_Click(object sender, System.EventArgs e) {
            if (DALILoader != null) {
                StopReading.Cancelled = true;
                return;
            }
            StopReading.Cancelled = false;
            DALILoader = new System.Threading.Thread(LoadAllDataDevices);
            DALILoader.Start();
        }




        /// <summary>
        /// The type and repeat flag are set before the running check, so a loader that is already
        /// busy switches to ALL on its next round instead of a second thread starting. A new thread
        /// clears StopReading first, so an earlier stop does not end it at once.
        /// </summary>
        private void loadAllDALIDevicesAtBackgroundToolStripMenuItem_Click(object sender, EventArgs e) {
            allDeviceLoaderRepeat = true;
            allDeviceLoaderType = ALLLOADERTYPE.ALL;
            if (DALILoader != null) {
                return;
            }
            StopReading.Cancelled = false;
            DALILoader = new System.Threading.Thread(LoadAllDataDevices);
            DALILoader.Start();
        }

        /// <summary>
        /// Only signals the running loader. The loader ends at its next check and clears DALILoader
        /// itself.
        /// </summary>
        private void stopBackgroupReadingsToolStripMenuItem_Click(object sender, EventArgs e) {
            if (DALILoader != null) {
                StopReading.Cancelled = true;
                return;
            }
        }


        /// <summary>
        /// Language items carry their index as a Tag from "0" to "2". After confirmation, the pack
        /// index and all attributes are saved, ReRun is set to 1 and the form closes without a
        /// second question.
        /// </summary>
        private void changeLanguage_Click(object sender, System.EventArgs e) {
            if (!(sender is ToolStripItem)) {
                return;
            }
            object tagval = ((ToolStripItem)sender).Tag;
            int tagv = 0;
            if (!int.TryParse(tagval.ToString(), out tagv)) {
                return;
            }
            if (MessageBox.Show(suplTexts["msgK37"], suplTexts["msgK38"], MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }
            CommonAttributes.SelectedLanguagePack = tagv;
            CommonAttributes.saveAllAttributes();


            ReRun = 1;
            ForceClose = true;
            Close();
        }

        /// <summary>
        /// Same pattern as disInMirek_Click, for the DALI arc level display.
        /// </summary>
        private void msOP14c_Click(object sender, EventArgs e) {
            CommonAttributes.DALI_DisplayInArcLevel = !CommonAttributes.DALI_DisplayInArcLevel;
            msOP14c.Checked = CommonAttributes.DALI_DisplayInArcLevel;
            ignoreGatewayList.mainContainer.Panel2.Controls.Clear();
        }

        /// <summary>
        /// Works like the load-all handler, but only the luminaire passes run.
        /// </summary>
        private void msOP24c_Click(object sender, EventArgs e) {
            allDeviceLoaderRepeat = true;
            allDeviceLoaderType = ALLLOADERTYPE.LUMINAIRES;
            if (DALILoader != null) {
                return;
            }
            StopReading.Cancelled = false;
            DALILoader = new System.Threading.Thread(LoadAllDataDevices);
            DALILoader.Start();
        }

        /// <summary>
        /// Works like the load-all handler, but only the input device passes run.
        /// </summary>
        private void msOP24d_Click(object sender, EventArgs e) {
            allDeviceLoaderRepeat = true;
            allDeviceLoaderType = ALLLOADERTYPE.CONTROLS;
            if (DALILoader != null) {
                return;
            }
            StopReading.Cancelled = false;
            DALILoader = new System.Threading.Thread(LoadAllDataDevices);
            DALILoader.Start();
        }

        /// <summary>
        /// Reset to 600 on each resend and decremented once per timer tick, never below 0.
        /// </summary>
        private int muteCounter = 0;
        /// <summary>
        /// Fires every 60 seconds. While muting is on, each tick resends start quiescent to all
        /// short addresses on every channel of every gateway. Ticks are skipped while
        /// DALI_MuteTempStop is still in the future.
        /// </summary>
        private void muteTimer_Tick(object sender, EventArgs e) {
            if (!CommonAttributes.DALI_MuteAllDevices) { 
                return;
            }
            if(muteCounter > 0) { 
                muteCounter--;
            }
            if(CommonAttributes.DALI_MuteTempStop > DateTime.Now) {
                return;
            }
            muteCounter = 600;
            for (int i = 0; i < ignoreGatewayList.Configs.Gateways.Count; i++) {
                for (int j = 0; j < ignoreGatewayList.Configs.Gateways[i].Channels.Length; j++) {
                    ignoreGatewayList.Configs.Gateways[i].Channels[j].CtrlInput.startQuiescent(DALIAddress.fromAllShortAddress());
                }
            }
        }

        /// <summary>
        /// Same pattern as disInMirek_Click, for showing X/Y coordinates as real numbers.
        /// </summary>
        private void msOP14d_Click(object sender, EventArgs e) {
            CommonAttributes.DALI_XYDisplayInRealNumber = !CommonAttributes.DALI_XYDisplayInRealNumber;
            msOP14d.Checked = CommonAttributes.DALI_XYDisplayInRealNumber;
            ignoreGatewayList.mainContainer.Panel2.Controls.Clear();
        }

        /// <summary>
        /// The first tick disables the timer, so the start-up configuration is applied only once.
        /// With no configuration or no gateways, nothing else happens.
        /// </summary>
        private void autoLoad_Tick(object sender, EventArgs e) {
            autoLoad.Enabled = false;
            if (ignoreGatewayList.Configs == null || ignoreGatewayList.Configs.Gateways.Count == 0) {
                return;
            }
            Invoke(new Action(() => {
                ignoreGatewayList.changeNewConfigurationFile(ignoreGatewayList.Configs);
                if (DALILogBoardForm.logBoard != null) {
                    DALILogBoardForm.logBoard.setWorkingGateway(ignoreGatewayList.Configs);
                }
            }));
        }

        /// <summary>
        /// Save Configuration to the gateway
        /// </summary>
        private void msOP17_Click(object sender, EventArgs e) {
            // After confirmation, the save runs behind a wait form. SavingFinished then reports
            // the result using the LoadingPassStatus set by StartSaveToGateway.
            if(MessageBox.Show(
                suplTexts["msgK50a"], suplTexts["msgK51a"], MessageBoxButtons.YesNo) 
                != DialogResult.Yes) { 
                return;
            }
            DaemonBackAccessManager.startProcessWaitForm(StartSaveToGateway, SavingFinished, null);

        }


        /// <summary>
        /// Reports the outcome of StartLoadFromGateway through the shared LoadingPassStatus field.
        /// </summary>
        void LoadingFinished() {
            if (LoadingPassStatus) {
                MessageBox.Show(suplTexts["msgK52b"]);
            } else {
                MessageBox.Show(suplTexts["msgK53b"]);
            }
        }




        /// <summary>
        /// Load Configuration from Gateway 
        /// </summary>
        private void msOP18_Click(object sender, EventArgs e) {
            // After confirmation, StartLoadFromGateway runs behind a wait form and LoadingFinished
            // reports the result.
            if (MessageBox.Show(
                suplTexts["msgK50b"], suplTexts["msgK51b"], MessageBoxButtons.YesNo)
                != DialogResult.Yes) {
                return;
            }
            DaemonBackAccessManager.startProcessWaitForm(StartLoadFromGateway, LoadingFinished, null);
        }


        /// <summary>
        /// Reports the outcome of StartSaveToGateway through the same LoadingPassStatus field.
        /// </summary>
        void SavingFinished() {
            if (LoadingPassStatus) {
                MessageBox.Show(suplTexts["msgK52a"]);
            } else {
                MessageBox.Show(suplTexts["msgK53a"]);
            }
        }

        /// <summary>
        /// Result shared by the save and load operations. Each Start method sets it before its
        /// finish method reads it.
        /// </summary>
        private bool LoadingPassStatus = false;
        /// <summary>
        /// Every gateway with a V4 simple IP or V3 access layer has its stored file read into one
        /// shared stream. Success is the AND of every read, the decompress step, and having at
        /// least one such gateway. After decompressing, the UI is renewed, each gateway is set
        /// online and tested for 1 s, and the list is reloaded on the UI thread. Any exception
        /// counts as failure.
        /// </summary>
        void StartLoadFromGateway(ProcessingMessage pm) {
            LoadingPassStatus = true;
            bool atl = false;
            try {
                MemoryStream fin = new MemoryStream();
                for (int i = 0; i < ignoreGatewayList.Configs.Gateways.Count; i++) {
                    var oi = ignoreGatewayList.Configs.Gateways[i].AccessLayer;
                    if (oi is LORBETOR4SimpleIPAccessImp) {
                        MivanorSmartEngine sm = ignoreGatewayList.Configs.Gateways[i].SmartEngineV4;
                        // The V4 external flash is initialised before each read.
                        sm.Flash.initExtFlash(false);
                        LoadingPassStatus &= sm.Flash.readConfigureFile(fin, pm);
                        atl = true;
                    } else if (oi is MivanorV3AccessImp) {
                        MivanorV3AccessImp oii = (MivanorV3AccessImp)oi;
                        // A zero return from the V3 whole-file read counts as failure.
                        LoadingPassStatus &= oii.lorbetor3Imp.FileStorage.readGenericWholeFile(0, fin, pm) != 0;
                        atl = true;
                    }
                }
                LoadingPassStatus &= ignoreGatewayList.Configs.decompressContent(fin);
                ignoreGatewayList.Configs.renewAllUI();
                foreach (MivanorGateway gw in ignoreGatewayList.Configs.Gateways) {
                    gw.setOnline();
                    gw.testConnection(1000);
                }
                Invoke(new Action(() => {
                    ignoreGatewayList.changeNewConfigurationFile(ignoreGatewayList.Configs);
                    NotifierManager.notifyAttributeChanges(this, ignoreGatewayList.Configs,
                        NotifierManager.EVENT_P1_LOCAL_ATTRIBUTES,
                        NotifierManager.EVENT_P2_GATEWAY_ALL_CHANGED,
                        0);
                }));
                // atl stays false when no gateway has a supported access layer, so the load is
                // then reported as failed.
                LoadingPassStatus &= atl;
            } catch (Exception er) {
                LoadingPassStatus = false;
            }
        }
        /// <summary>
        /// Starts as success only when there is at least one gateway. The configuration is
        /// compressed once, and the same stream is written to each supported gateway.
        /// </summary>
        void StartSaveToGateway(ProcessingMessage pm) {
            LoadingPassStatus = ignoreGatewayList.Configs.Gateways.Count > 0;
            bool atl = false;
            try {
                MemoryStream fin = ignoreGatewayList.Configs.compressContent();
                for (int i = 0; i < ignoreGatewayList.Configs.Gateways.Count; i++) {
                    var oi = ignoreGatewayList.Configs.Gateways[i].AccessLayer;
                    if (oi is LORBETOR4SimpleIPAccessImp) {
                        MivanorSmartEngine sm = ignoreGatewayList.Configs.Gateways[i].SmartEngineV4;
                        sm.Flash.initExtFlash(false);
                        // GetBuffer returns the stream's backing array, which can be longer than
                        // the data, so the length is passed separately. Position is reset to 0 so
                        // the next gateway reads the stream from the start.
                        LoadingPassStatus &= sm.Flash.writeConfigureFile((int)fin.Length, fin.GetBuffer(), pm);
                        fin.Position = 0;
                        atl = true;
                    } else if (oi is MivanorV3AccessImp) {
                        MivanorV3AccessImp oii = (MivanorV3AccessImp)oi;
                        // A zero return from the V3 whole-file write counts as failure, and the
                        // stream is rewound for the next gateway.
                        LoadingPassStatus &= oii.lorbetor3Imp.FileStorage.writeGenericWholeFile(0, fin, pm) != 0;
                        fin.Position = 0;
                        atl = true;
                    }
                }
                LoadingPassStatus &= atl;
            }
            catch (Exception er) {
                LoadingPassStatus = false;
            }
        }





        private void button3_Click(object sender, EventArgs e) {
            LORBETOR4SimpleUDPAccessImp ain = new LORBETOR4SimpleUDPAccessImp("255.255.255.255", 2378, 0);
            MivanorGateway agw = new MivanorGateway(ain);
            agw.Configurations.Add(APIMivanorGateway.CONFIGURATOR_CONNECTION, "GID: 0");
            agw.Channels = new DALIChannelControl[1];
            for (int i = 0; i < agw.Channels.Length; i++) {
                agw.Channels[i] = new DALIChannelControl(agw, ain, (ushort)i);
            }
            agw.AccessLayer = ain;
            agw.setOnline();
            agw.Configurations.Add(APIMivanorGateway.CONFIGURATOR_CONNECTTYPE,
                APIMivanorGateway.GATEWAY_TYPE_SIMPLE_IP);

            MivanorConfiguration cc = ignoreGatewayList.Configs;
            foreach (MivanorGateway wgx in cc.Gateways) {
                wgx.closeConnection();
            }
            cc.Gateways.Clear();
            cc.Gateways.Add(agw);
            ignoreGatewayList.changeNewConfigurationFile(cc);
            if (DALILogBoardForm.logBoard != null) {
                DALILogBoardForm.logBoard.setWorkingGateway(ignoreGatewayList.Configs);
            }
        }

        private void modBusTestToolToolStripMenuItem_Click(object sender, EventArgs e) {
            if (ignoreGatewayList.Configs.Gateways.Count < 1) {
                return;
            }
            LORBETOR4IPModBusTestTool tt = new();
            tt.setAccessDevice(ignoreGatewayList.Configs.Gateways[0]);
            tt.Show();
        }

        private void gRIDTestToolToolStripMenuItem_Click(object sender, EventArgs e) {
            LORBETOR4IPBroadcastTestForm f = new LORBETOR4IPBroadcastTestForm();
            f.Show();
        }

        private void tstB4_Click(object sender, EventArgs e) {
            ModBusTCPServerDaemon.startServer("", 885, null);
        }
    }
}
