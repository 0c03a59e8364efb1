/*
 * Lets the user pick one gateway by connection type, find candidates, review their details and
 * return the chosen one in selectedGateway. The type combo decides which search runs: a background
 * thread probes the chosen serial port, a BLE scanner is polled each second, or an IPV3Discoverer
 * or IPV4Discoverer reports devices. Each search appends to FoundGateways and adds a matching node
 * to opCGWT, so a node's index is its gateway's index, and every handler relies on this. Connect
 * signs in to and prepares the first checked gateway, then closes the form from a wait-form
 * callback. Cancel and closing stop every search and timer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.implement.smpip;
using mivanor.jalrevo.configurator.daliforms.others;
using mivanor.jalrevo.implement.serial;
using mivanor.jalrevo.implement.v3old;
using mivanor.jalrevo.implement.ble;
using mivanor.jalrevo.configurator.gateways;
using mivanor.jalrevo.implement.v3old.cmdobj;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.configurator.forms.subform
{
    public partial class SelectGatewayForm : Form, LanguagChangable
    {
        /// <summary>
        /// Set on the UI thread when a port probe is queued and cleared by the probe thread when it
        /// ends. While it is true, further port changes are dropped and closing waits for the
        /// probe.
        /// </summary>
        private bool ComPortSearching = false;
        /// <summary>
        /// True only after Cancel. The probe thread reads it so a probe that finishes late does not
        /// touch a closing form, and FormClosing uses it to choose cancel cleanup.
        /// </summary>
        private bool meclosing = false;
        /// <summary>
        /// Suppresses usrName_TextChanged and usrPass_TextChanged while code fills the text boxes,
        /// so blanking or loading them is not written back into a gateway's configuration.
        /// </summary>
        private bool stopHandleEvents = false;

        /// <summary>
        /// Result for the caller: starts as an empty array, becomes an array with the one chosen
        /// gateway after Connect, and is null after Cancel.
        /// </summary>
        public MivanorGateway[] selectedGateway = new MivanorGateway[0];
        /// <summary>
        /// Message texts by key; changeLanguageTextAtPost replaces the values through
        /// ToolDisplayLanguage, so code looks texts up by key and never uses the literals directly.
        /// </summary>
        private Dictionary<String, String> suplTexts = new Dictionary<String, String>()
        {
            {"msgK1", "The activation code is incorrect."},
            {"msgK2", "The username or password is not correct."},
            {"msgK3", "Please select a gateway."},
            {"msgK4", "No Gateway Selected"},
            {"msgK5", "Please, enter corret ZenriVan DALI Gateway's IP and port number."},
            {"msgK6", "Invalid IP or Port"},
            {"msgK7", "The Connection is invalid. Please, select a different port."},
            {"msgK8", "Type: Serial Port - "},
            {"msgK9", "Version: "},
            {"msgK10", "UUID: "},
            { "msgK11", "Please a gateway and Connect to use." },
            { "msgK12", "The gateway's firmware is older than this tool's minimum version.\r\nAre you sure to continue?" },
            { "msgK13", "Gateway Firmware Upgrade is needed" },
        };

        /// <summary>
        /// The same list object is passed to IPV3Discoverer in the constructor, which is why it is
        /// emptied with Clear and never reassigned. Entry i belongs to tree node i.
        /// </summary>
        public List<MivanorGateway> FoundGateways = new List<MivanorGateway>();

        private IPV4Discoverer V4Discover;
        private IPV3Discoverer VS3Dicover;
        private WinBLEScanner bleScan;
        private SerialPortScanner serialScan;
        /// <summary>
        /// BLE devices seen since the last BLE start or Rescan, without duplicate DeviceIDs, in
        /// order of first sighting. It is the source list that opIBLE mirrors.
        /// </summary>
        private List<BLEDevices> foundBLEs = new List<BLEDevices>();

        public SelectGatewayForm()
        {
            // Wiring opCOM's handler here means the later SelectedIndex = 0 on opCOM already
            // queues a probe of the first port.
            InitializeComponent();

            // Runs before gwTYPES is filled below, so GatewayTypeCatalog.DisplayText already holds
            // the translated names when the four items are created.
            changeLanguageTextAtPost();

            VS3Dicover = new IPV3Discoverer(FoundGateways);
            V4Discover = new IPV4Discoverer(true, CommonAttributes.DefaultUserPassword);

            serialScan = new SerialPortScanner();
            try
            {
                // Creating the scanner can throw, for example where BLE is not available. A null
                // scanner makes the BLE code skip scanning, and timer1_Tick turns itself off.
                bleScan = new WinBLEScanner();
            }
            catch (Exception)
            {
                bleScan = null;
            }

            String[] ports = serialScan.listAvailablePorts();
            opCOM.Items.Clear();
            opCOM.Items.AddRange(ports);
            // With no ports the combo stays empty and unselected, so no serial probe is queued.
            if (ports.Length > 0)
            {
                opCOM.SelectedIndex = 0;
            }

            // Moves Rescan onto the row of opCOM and shifts it left by the gap between the two
            // combos. With the designer layout both combos are at Left 81, so the shift is 0 and
            // only Top changes, from 72 to 54.
            this.btnRescan.Top = this.opCOM.Top;
            this.btnRescan.Left -= (this.opIBLE.Left - this.opCOM.Left);

            // Puts the BLE combo exactly over the COM combo; the type handler shows only one of
            // the two at a time.
            this.opIBLE.Top = this.opCOM.Top;
            this.opIBLE.Left = this.opCOM.Left;

            // Replaces the five designer items with four catalog items. Index 2 must stay
            // LORBETOR3, because timer2_Tick and opCGWT_AfterCheck compare SelectedIndex against
            // 2.
            gwTYPES.Items.Clear();
            gwTYPES.Items.Add(new GatewayTypeCatalog(GatewayTypeCatalog.GWTYPE.USB_SERIAL));
            gwTYPES.Items.Add(new GatewayTypeCatalog(GatewayTypeCatalog.GWTYPE.BLE_SERIAL));
            gwTYPES.Items.Add(new GatewayTypeCatalog(GatewayTypeCatalog.GWTYPE.LORBETOR3));
            gwTYPES.Items.Add(new GatewayTypeCatalog(GatewayTypeCatalog.GWTYPE.LORBETOR4SimpleIP));
            // Fires tcpiptype_SelectedIndexChanged and enters serial mode. Its call to
            // opCOM_SelectedIndexChanged returns at once because the probe queued above has
            // already set ComPortSearching.
            gwTYPES.SelectedIndex = 0;

            btnFMUPDATE2xxx.Visible = false;
        }

        /// <summary>
        /// Stops the IPv4 search and its 10-second echo timer together, so the timer never echoes
        /// into a stopped search.
        /// </summary>
        private void stopSearchLORBETOR4SimpleIPServer()
        {
            if(V4Discover != null)
            {
                V4Discover.stopSearch();
            }
            vpScher.Enabled = false;
        }

        private void startSearchLORBETOR4SimpleIPServer()
        {
            if (V4Discover != null)
            {
                V4Discover.startSearchLORBETOR4SimpleIPServer(IPV4SearchFoundCallback);
            }
        }

        /// <summary>
        /// Receives one gateway found by the IPv4 search. The body runs through Invoke, so
        /// FoundGateways and the tree are only changed on the form's UI thread.
        /// </summary>
        public void IPV4SearchFoundCallback(MivanorGateway gt)
        {
            if (gt == null) return;

            this.Invoke((Action)(() =>
            {
                // Gateways are the same device when both UUID halves match. The loop has no break,
                // so it closes the connection of every gateway already listed, matched or not.
                bool foundNew = true;
                if(FoundGateways != null)
                {
                    UInt64 newUUID1 = gt.Cache.DeviceInformation.DeviceUUID1;
                    UInt64 newUUID2 = gt.Cache.DeviceInformation.DeviceUUID2;
                    for (int i = 0; i < FoundGateways.Count; i++)
                    {
                        if(FoundGateways[i] == null) continue;
                        FoundGateways[i].closeConnection();//because not do sign and offlien for two time

                        UInt64 oldUUID1 = FoundGateways[i].Cache.DeviceInformation.DeviceUUID1;
                        UInt64 oldUUID2 = FoundGateways[i].Cache.DeviceInformation.DeviceUUID2;

                        if (newUUID1 == oldUUID1 && newUUID2 == oldUUID2)
                        {
                            foundNew = false;
                        }
                    }
                }

                if (!foundNew)
                {
                    return;
                }

                if (gt != null)
                {
                    this.FoundGateways.Add(gt);
                    // Formats the four bytes of VersionCode from high to low, for example
                    // 0x01020304 gives "1.2, 3.4 - " followed by the version date.
                    String verdisp = ((gt.Cache.DeviceInformation.VersionCode >> 24) & 0xFF).ToString() + "." + ((gt.Cache.DeviceInformation.VersionCode >> 16) & 0xFF).ToString()
                        + ", " + ((gt.Cache.DeviceInformation.VersionCode >> 8) & 0xFF).ToString() + "." + ((gt.Cache.DeviceInformation.VersionCode) & 0xFF).ToString()
                        + " - " + gt.Cache.DeviceInformation.VersionDate.ToString();

                    // The node and its FoundGateways entry are added together so their indexes
                    // stay equal.
                    TreeNode tn = opCGWT.Nodes.Add(gt.Cache.DeviceInformation.DeviceName);
                    tn.Nodes.Add("IP: " + gt.Configurations[APIMivanorGateway.CONFIGURATOR_CONNECTION]);
                    tn.Nodes.Add(suplTexts["msgK9"] + verdisp);
                    tn.Nodes.Add(suplTexts["msgK10"] + gt.Cache.DeviceInformation.DeviceUUID1.ToString() + "." + gt.Cache.DeviceInformation.DeviceUUID2.ToString());
                    this.Text = suplTexts["msgK11"];
                    // Firmware dated before CommonAttributes.V4RecommendVersion is flagged in the
                    // node text, and the node and all of its child lines are coloured pink.
                    if (gt.Cache.DeviceInformation.VersionDate < CommonAttributes.V4RecommendVersion)
                    {
                        tn.Text = tn.Text + " - " + suplTexts["msgK13"];
                        tn.BackColor = System.Drawing.Color.LightPink;
                        foreach (var n in tn.Nodes)
                        {
                            ((TreeNode)n).BackColor = tn.BackColor;
                        }
                    }
                    // Checks the first node on every report, so with one gateway it is preselected
                    // for Connect.
                    opCGWT.Nodes[0].Checked = true;
                }
            }));
        }
        /// <summary>
        /// Connect. Stops all discovery first, then takes only the first checked node that has a
        /// gateway, because the loop breaks after adding it. Any failure or refusal returns with
        /// the form still open and selectedGateway unchanged.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Keeps FormClosing from treating the close that follows a successful connect as a
            // cancel and setting selectedGateway to null.
            meclosing = false;
            VS3Dicover.stopSearchLORBETOR3Server();
            stopSearchLORBETOR4SimpleIPServer();
            if (bleScan != null)
            {
                bleScan.stopScanner();
            }

            List<MivanorGateway> selectedGtwy = new List<MivanorGateway>();
            for (int i = 0; i < opCGWT.Nodes.Count; i++)
            {
                // The index guard skips checked nodes without a gateway, such as V3 nodes that
                // timer2_Tick has not matched yet.
                if (i < FoundGateways.Count && opCGWT.Nodes[i].Checked)
                {
                    if (FoundGateways[i].AccessLayer.isOffline())
                    {
                        FoundGateways[i].AccessLayer.setOnline();
                    }

                    // Sign-in is tried only when the 100 ms test asks for it. A gateway that fails
                    // the test is still selected and is retested in checkSelectedGateways.
                    if (FoundGateways[i].testConnection(100) == TestConnectionResult.LOGIN_REQUIRED)
                    {
                        if (!FoundGateways[i].signIn())
                        {
                            // Selects the failing node so the user can correct its username and
                            // password in the information panel.
                            opCGWT.SelectedNode = opCGWT.Nodes[i];
                            System.Windows.Forms.MessageBox.Show(suplTexts["msgK2"]);
                            return;
                        }
                    }

                    if (FoundGateways[i].AccessLayer is MivanorV3AccessImp)
                    {
                        MivanorV3AccessImp v3access = (MivanorV3AccessImp)FoundGateways[i].AccessLayer;
                        LORBETOR3ServerUIDAndVersion uidandver = v3access.lorbetor3Imp.Configurator.GetUniqueIDAndVersion();
                        ControlDeviceInformation dvinforcache = FoundGateways[i].Cache.DeviceInformation;
                        if (uidandver != null)
                        {
                            // Each UUID half packs two 32-bit parts high then low, for example 0x1
                            // and 0x2 give 0x0000000100000002. The cast comes before the shift so
                            // the value is 64 bits wide when shifted.
                            dvinforcache.DeviceUUID1 = ((UInt64)uidandver.UniqueID1 << 32) | uidandver.UniqueID2;
                            dvinforcache.DeviceUUID2 = ((UInt64)uidandver.UniqueID3 << 32) | uidandver.UniqueID4;

                            LORBETOR3ServerParameters v3exts = dvinforcache.LORBETOR3Extend;

                            v3exts.ServiceHostName = v3access.lorbetor3Imp.Configurator.getServiceHostName();
                            v3exts.ServiceInstanceName = v3access.lorbetor3Imp.Configurator.getServiceInstanceName();
                            v3exts.ProgramProtected = v3access.lorbetor3Imp.Configurator.isProgramProtected();
                            v3exts.FirmwareVersion = v3access.lorbetor3Imp.Configurator.getFirmwareVersion();
                            v3exts.HardwareVersion = v3access.lorbetor3Imp.Configurator.getHardwareVersion();
                            UInt64 mac = v3access.lorbetor3Imp.Configurator.getMacAddressData();
                            // Writes the six low bytes of the MAC value low byte first, for
                            // example 0x665544332211 becomes "11-22-33-44-55-66".
                            String tmpmacadddr = "";
                            tmpmacadddr = String.Format("{0:X2}", (mac) & 0xFF) + "-";
                            tmpmacadddr += String.Format("{0:X2}", (mac >> 8) & 0xFF) + "-";
                            tmpmacadddr += String.Format("{0:X2}", (mac >> 16) & 0xFF) + "-";
                            tmpmacadddr += String.Format("{0:X2}", (mac >> 24) & 0xFF) + "-";
                            tmpmacadddr += String.Format("{0:X2}", (mac >> 32) & 0xFF) + "-";
                            tmpmacadddr += String.Format("{0:X2}", (mac >> 40) & 0xFF);
                            v3exts.MacAddress = tmpmacadddr;
                        }

                        // Program protection is switched on for every V3 gateway that is selected
                        // and not yet protected.
                        if (!v3access.lorbetor3Imp.Configurator.isProgramProtected())
                        {
                            v3access.lorbetor3Imp.Configurator.turnonProgramProtection();
                        }

                        // Answering No leaves the form open and the searches stopped; the user
                        // must pick the type again to restart them.
                        if (LORBETOR3FirmwareUpdater.isOlderFirmware(FoundGateways[i]))
                        {
                            if (System.Windows.Forms.MessageBox.Show(suplTexts["msgK12"], suplTexts["msgK13"],
                                System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                            {
                                return;
                            }
                        }
                    }

                    // For JALREVO IP gateways, the full device state is read before the channel count
                    // is set.
                    if (FoundGateways[i].AccessLayer is LORBETOR4SimpleIPAccessImp)
                    {
                        MivanorGateway tmpgt = FoundGateways[i];
                        tmpgt.SmartEngineV4.readDeviceInformation(tmpgt.Cache.DeviceInformation);
                        tmpgt.SmartEngineV4.readChannelState(0, tmpgt.Cache.DeviceInformation);
                        tmpgt.Cache.DeviceInformation.Clock = tmpgt.SmartEngineV4.getDeviceClock();
                        tmpgt.SmartEngineV4.readEthernetParameters(tmpgt.Cache.DeviceInformation);
                        tmpgt.SmartEngineV4.readCloudAndGRIDParameters(tmpgt.Cache.DeviceInformation);

                        DALISignalQualityInfo sig = tmpgt.SmartEngineV4.readDALIBusSignalQuality();
                        tmpgt.Cache.DeviceInformation.LORBETOR4Extend.DALIBusVotlageHigh = sig.SignalVoltageHigh;
                        tmpgt.Cache.DeviceInformation.LORBETOR4Extend.DALIBusVotlageLow = sig.SignalVoltageLow;

                        // A GRID channel count above 1 is used, capped at 4, for example 6 becomes
                        // 4. When GRID is disabled or its count is 0 or 1, the gateway gets one
                        // channel.
                        if (tmpgt.Cache.DeviceInformation.USB_GRID_Enabled && tmpgt.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel > 1)
                        {
                            if (tmpgt.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel > 4)
                            {
                                tmpgt.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel = 4;
                            }

                            tmpgt.changeChannelSize((int)tmpgt.Cache.DeviceInformation.LORBETOR4Extend.GRIDMaxChannel);
                        }
                        else
                        {
                            tmpgt.changeChannelSize(1);
                        }
                    }


                    selectedGtwy.Add(FoundGateways[i]);
                    break;
                }
            }

            if (selectedGtwy.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(suplTexts["msgK3"], suplTexts["msgK4"], MessageBoxButtons.OK);
                return;
            }

            // Set before the wait form starts, because checkSelectedGateways reads this field
            // rather than the list passed as a parameter.
            selectedGateway = selectedGtwy.ToArray();

            // Runs checkSelectedGateways behind the wait form and then calls
            // afterSelectedGateways, which closes this dialog.
            mivanor.jalrevo.configurator.util.DaemonBackAccessManager.startProcessWaitForm(
                new ProcessingMessage.ProcessHandler(checkSelectedGateways),
                afterSelectedGateways,
                selectedGateway, null, null);

            System.GC.Collect();
        }

        /// <summary>
        /// Called by the wait form when checkSelectedGateways ends. The close keeps selectedGateway
        /// because meclosing is false.
        /// </summary>
        private void afterSelectedGateways()
        {
            this.Close();
        }

        /// <summary>
        /// Runs behind the wait form. Each gateway is put online and tested for up to 3000 ms, and
        /// the test result is not checked here.
        /// </summary>
        private void checkSelectedGateways(ProcessingMessage pm)
        {
            for (int i = 0; i < selectedGateway.Length; i++)
            {
                selectedGateway[i].AccessLayer.setOnline();
                selectedGateway[i].testConnection(3000);
                if (selectedGateway[i].AccessLayer is MivanorV3AccessImp)
                {
                    MivanorV3AccessImp v3access = (MivanorV3AccessImp)selectedGateway[i].AccessLayer;
                    //make sure we can access it
                    MemoryStream ms = new MemoryStream();
                    // Reads a whole file into a throwaway stream only to exercise V3 access; the
                    // data is discarded.
                    v3access.lorbetor3Imp.FileStorage.readGenericWholeFile(0, ms, null);
                }
            }
        }

        /// <summary>
        /// Cancel. Searches are stopped before the wait, so nothing new arrives while a running
        /// port probe is given up to 20 × 100 ms = 2 s to finish.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            VS3Dicover.stopSearchLORBETOR3Server();
            stopSearchLORBETOR4SimpleIPServer();
            if (bleScan != null)
            {
                bleScan.stopScanner();
            }

            meclosing = true;
            for (int tryidx = 20; ComPortSearching && tryidx > 0; tryidx--)
            {
                System.Threading.Thread.Sleep(100);
            }

            // A null result tells the caller that nothing was chosen, unlike the empty array left
            // by closing the window any other way.
            selectedGateway = null;
            this.Close();
        }

        #region COM Port

        /// <summary>
        /// Queues a probe of the selected port. The probe thread is started from srTimer_Tick
        /// rather than from here.
        /// </summary>
        private void opCOM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (opCOM.SelectedIndex < 0 || opCOM.SelectedIndex >= opCOM.Items.Count)
            {
                return;
            }

            // The lock pairs with the probe thread's checks of bkPortName and meclosing, so a port
            // switch and a finishing probe do not interleave.
            lock (this)
            {
                if (ComPortSearching)
                {
                    return; //discard this request when searching
                }

                // Records which port the next probe is for. A probe whose snapshot no longer
                // matches this value drops its result.
                bkPortName = opCOM.Items[opCOM.SelectedIndex].ToString();
                opCGWT.Nodes.Clear();
                ComPortSearching = true;
                this.srTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Port of the latest queued probe. It is written under lock on the UI thread and compared
        /// by the probe thread.
        /// </summary>
        private String bkPortName = "";

        /// <summary>
        /// Entry point of the probe thread. Any exception is swallowed, and the finally clears
        /// ComPortSearching so the next port change is accepted and Cancel stops waiting.
        /// </summary>
        public void backgroundCheckComport()
        {
            try
            {
                ComPortSearching = true;
                backgroundCheckComport2();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                ComPortSearching = false;
            }
        }

        public void backgroundCheckComport2()
        {
            // Snapshot of the port this probe serves. Every later step compares it with bkPortName
            // to learn whether the user has moved on.
            String mycnName = this.bkPortName;

            System.Threading.Thread.Sleep(100);
            MivanorGateway daliGateway = MivanorGatewayManager.createGatewayConnectionBySerialPort(mycnName, "", "");
            daliGateway.AccessLayer.setOnline();


            try
            {

                // A probe waits up to 3000 ms for the gateway. On failure the connection is closed
                // before anything is reported.
                if (daliGateway.testConnection(3000) == TestConnectionResult.FAILED)
                {
                    daliGateway.closeConnection();

                    lock (this)
                    {
                        if (mycnName != this.bkPortName) return; //discard this request when searching another result
                        // A late result for a closing or disposed form is dropped without a
                        // message.
                        if (this.meclosing || this.IsDisposed || this.Disposing) return; //discard this request when searching another result
                    }

                    // Invoke can still throw if the form is disposed after the check above, so the
                    // error is ignored and the probe ends.
                    try
                    {
                        this.Invoke((Action)(() =>
                        {
                            this.Text = suplTexts["msgK7"];
                        }));
                    }
                    catch (Exception)
                    {
                        ;
                    }

                    return;
                }

                // A port that answers the test but returns no open device information is reported
                // with the same invalid-connection message.
                bool foundDev = daliGateway.SmartEngineV4.readDeviceOpenInformation(daliGateway.Cache.DeviceInformation);
                if (!foundDev)
                {
                    daliGateway.closeConnection();

                    lock (this)
                    {
                        if (mycnName != this.bkPortName) return; //discard this request when searching another result
                        if (this.meclosing || this.IsDisposed || this.Disposing) return; //discard this request when searching another result
                    }

                    try
                    {
                        this.Invoke((Action)(() =>
                        {
                            this.Text = suplTexts["msgK7"];
                        }));
                    }
                    catch (Exception)
                    {
                        ;
                    }

                    return;
                }

                String ver = ((daliGateway.Cache.DeviceInformation.VersionCode >> 24) & 0xFF).ToString() + "." + ((daliGateway.Cache.DeviceInformation.VersionCode >> 16) & 0xFF).ToString()
                    + ", " + ((daliGateway.Cache.DeviceInformation.VersionCode >> 8) & 0xFF).ToString() + "." + ((daliGateway.Cache.DeviceInformation.VersionCode) & 0xFF).ToString()
                    + " - " + daliGateway.Cache.DeviceInformation.VersionDate.ToString();

                daliGateway.closeConnection(); //must be close this before him can open

                lock (this)
                {
                    if (mycnName != this.bkPortName) return; //discard this request when searching another result
                    if (this.meclosing || this.IsDisposed || this.Disposing) return; //discard this request when searching another result
                }

                try
                {
                    this.Invoke((Action)(() =>
                    {
                        // Rechecked on the UI thread because the user may have switched type or
                        // port while the result waited to run.
                        Object curtype = gwTYPES.SelectedItem;
                        if (!(curtype is GatewayTypeCatalog) || ((GatewayTypeCatalog)curtype).GWType != GatewayTypeCatalog.GWTYPE.USB_SERIAL) return;
                        if (mycnName != this.bkPortName) return;
                        // In serial mode FoundGateways holds only the gateway on the current port. It is
                        // updated on the UI thread together with the node.
                        FoundGateways.Clear();
                        FoundGateways.Add(daliGateway);
                        TreeNode tn = opCGWT.Nodes.Add(daliGateway.Cache.DeviceInformation.DeviceName);
                        tn.Nodes.Add(suplTexts["msgK8"] + mycnName);
                        tn.Nodes.Add(suplTexts["msgK9"] + ver);
                        tn.Nodes.Add(suplTexts["msgK10"] + daliGateway.Cache.DeviceInformation.DeviceUUID1.ToString() + "." + daliGateway.Cache.DeviceInformation.DeviceUUID2.ToString());
                        this.Text = suplTexts["msgK11"];
                        if (daliGateway.Cache.DeviceInformation.VersionDate < CommonAttributes.V4RecommendVersion)
                        {
                            tn.Text = tn.Text + " - " + suplTexts["msgK13"];
                            tn.BackColor = System.Drawing.Color.LightPink;
                            foreach(var n in tn.Nodes)
                            {
                                ((TreeNode)n).BackColor = tn.BackColor;
                            }
                        }
                        opCGWT.Nodes[0].Checked = true;
                    }));
                }
                catch (Exception)
                { ; }
            }
            finally
            {
                // Runs on every exit, including the early returns and a failed Invoke, so the port
                // is never left open by the probe.
                daliGateway.closeConnection();
            }
        }
        #endregion //COM Port

        /// <summary>
        /// Switches the dialog between modes. It first blanks the information fields and empties
        /// FoundGateways, then each mode branch stops the searches of the other modes and starts
        /// its own. A type that is not a catalog item matches no branch, so it only clears.
        /// </summary>
        private void tcpiptype_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx = gwTYPES.SelectedIndex;
            GatewayTypeCatalog.GWTYPE gwtype = GatewayTypeCatalog.GWTYPE.NONE;
            if (idx >= 0 && idx < gwTYPES.Items.Count)
            {
                Object tmpobj = gwTYPES.Items[idx];
                if (tmpobj is GatewayTypeCatalog) gwtype = ((GatewayTypeCatalog)tmpobj).GWType;
            }

            // Without this flag, blanking usrName and usrPass would write empty strings into the
            // selected gateway's username and password.
            stopHandleEvents = true;
            vpScher.Enabled = false;

            devName.Text = "";
            devConn.Text = "";
            devPort.Text = "";
            usrName.Text = "";
            usrPass.Text = "";
            dvUUID1.Text = "";
            dvVersion.Text = "";
            dvVerDate.Text = "";
            dvDALIChnl.Text = "";
            stopHandleEvents = false;

            v3Timer.Enabled = false;
            bleTimer.Enabled = false;

            // Cleared in place because IPV3Discoverer holds this same list; a new list would stop
            // it feeding the tree.
            FoundGateways.Clear();

            if (gwtype == GatewayTypeCatalog.GWTYPE.USB_SERIAL)
            {
                // Taken for the same lock as the port handler, so the tree is not cleared in the
                // middle of that handler's queueing step.
                lock (this)
                {
                    opCGWT.Nodes.Clear();
                }

                ogGLST.Visible = true;
                lbSRC.Visible = true;
                opIBLE.Visible = false;
                opCOM.Visible = true;
                btnRescan.Visible = false;

                // In serial, BLE and IPv4 modes only the password can be edited; LORBETOR3 mode
                // below is the only one that enables the username.
                usrName.Enabled = false;
                usrPass.Enabled = true;

                devConn.BackColor = devName.BackColor;
                devPort.BackColor = devName.BackColor;
                usrName.BackColor = devName.BackColor;
                usrPass.BackColor = gwTYPES.BackColor;

                stopSearchLORBETOR4SimpleIPServer();
                this.VS3Dicover.stopSearchLORBETOR3Server();
                if (bleScan != null)
                {
                    bleScan.stopScanner();
                }
                // Probes the port already selected in opCOM, since returning to serial mode does
                // not change the port selection.
                opCOM_SelectedIndexChanged(null, null);
            }

            if (gwtype == GatewayTypeCatalog.GWTYPE.BLE_SERIAL)
            {
                // The BLE combo and foundBLEs are both emptied so timer1_Tick rebuilds the list
                // from the new scan.
                this.opIBLE.Items.Clear();
                this.opIBLE.SelectedIndex = -1;

                lock (this)
                {
                    opCGWT.Nodes.Clear();
                    opCGWT.SelectedNode = null;
                }

                ogGLST.Visible = true;
                lbSRC.Visible = true;
                opIBLE.Visible = true;
                opCOM.Visible = false;
                btnRescan.Visible = true;

                usrName.Enabled = false;
                usrPass.Enabled = true;


                devConn.BackColor = devName.BackColor;
                devPort.BackColor = devName.BackColor;
                usrName.BackColor = devName.BackColor;
                usrPass.BackColor = gwTYPES.BackColor;

                this.foundBLEs.Clear();

                stopSearchLORBETOR4SimpleIPServer();
                this.VS3Dicover.stopSearchLORBETOR3Server();
                if (bleScan != null)
                {
                    bleScan.startScanner();
                }
                // timer1_Tick copies scanner results into opIBLE once per second while this mode
                // is active.
                bleTimer.Enabled = true;
            }

            if (gwtype == GatewayTypeCatalog.GWTYPE.LORBETOR3)
            {
                lock (this)
                {
                    opCGWT.Nodes.Clear();
                    opCGWT.SelectedNode = null;
                }

                ogGLST.Visible = true;
                lbSRC.Visible = false;
                opIBLE.Visible = false;
                opCOM.Visible = false;
                btnRescan.Visible = false;

                usrName.Enabled = true;
                usrPass.Enabled = true;
                devConn.BackColor = devName.BackColor;
                devPort.BackColor = devName.BackColor;
                usrName.BackColor = gwTYPES.BackColor;
                usrPass.BackColor = gwTYPES.BackColor;

                this.foundBLEs.Clear();

                stopSearchLORBETOR4SimpleIPServer();
                // The V3 discoverer fills FoundGateways directly, and v3Timer mirrors that list
                // into the tree every second.
                this.VS3Dicover.startSearchLORBETOR3Server();
                if (bleScan != null)
                {
                    bleScan.stopScanner();
                }
                v3Timer.Enabled = true;
            }

            if (gwtype == GatewayTypeCatalog.GWTYPE.LORBETOR4SimpleIP)
            {
                lock (this)
                {
                    opCGWT.Nodes.Clear();
                }

                ogGLST.Visible = true;
                lbSRC.Visible = false;
                opIBLE.Visible = false;
                opCOM.Visible = false;
                btnRescan.Visible = false;

                usrName.Enabled = false;
                usrPass.Enabled = true;
                devConn.BackColor = devName.BackColor;
                devPort.BackColor = devName.BackColor;
                usrName.BackColor =devName.BackColor;
                usrPass.BackColor = gwTYPES.BackColor;

                this.foundBLEs.Clear();
                this.VS3Dicover.stopSearchLORBETOR3Server();
                if (bleScan != null)
                {
                    bleScan.stopScanner();
                }

                startSearchLORBETOR4SimpleIPServer();
                // vpScher echoes every 10 s while the IPv4 search runs and turns itself off when
                // the echo fails.
                vpScher.Enabled = true;
            }
        }

        #region BLE

        /// <summary>
        /// Runs every second in BLE mode. It merges new devices by DeviceID into foundBLEs, then
        /// makes opIBLE's items equal to foundBLEs by position. A missing scanner turns the timer
        /// off.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if(bleScan == null)
            {
                bleTimer.Enabled = false;
                return;
            }
            BLEDevices[] founds = bleScan.getFoundDevices();

            for (int i = 0; i < founds.Length; i++)
            {
                bool found = false;
                for (int j = 0; j < foundBLEs.Count; j++)
                {
                    if (founds[i].DeviceID == foundBLEs[j].DeviceID)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    foundBLEs.Add(founds[i]);
                }
            }


            // Replaces only the positions whose item differs by reference, then adds or removes
            // items at the end until both counts match.
            for (int i = 0; i < opIBLE.Items.Count; i++)
            {
                if (i >= foundBLEs.Count) break;
                if (opIBLE.Items[i] != foundBLEs[i])
                {
                    opIBLE.Items[i] = foundBLEs[i];
                }
            }
            for (int i = opIBLE.Items.Count; i < foundBLEs.Count; i++)
            {
                opIBLE.Items.Add(foundBLEs[i]);
            }
            while (opIBLE.Items.Count > foundBLEs.Count)
            {
                opIBLE.Items.RemoveAt(opIBLE.Items.Count - 1);
            }
        }

        /// <summary>
        /// Rescan only empties the merged list; the next timer tick rebuilds it from whatever the
        /// scanner reports then.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            foundBLEs.Clear();
        }

        /// <summary>
        /// Selecting a BLE device clears the tree and checks the device behind the wait form; the
        /// selected item reaches checkBLEDevice as pm.Parameter1.
        /// </summary>
        private void opIBLE_SelectedIndexChanged(object sender, EventArgs e)
        {
            Object selectedit = opIBLE.SelectedItem;
            if (selectedit == null || !(selectedit is BLEDevices)) return;

            opCGWT.Nodes.Clear();

            DaemonBackAccessManager.startProcessWaitForm(
               new ProcessingMessage.ProcessHandler(checkBLEDevice),
               null,
               selectedit, null, null);
        }

        /// <summary>
        /// Opens the BLE device, reads its open information and closes it again, then on the UI
        /// thread replaces the whole gateway list with this one gateway, or with none if the read
        /// failed.
        /// </summary>
        private void checkBLEDevice(ProcessingMessage pm)
        {
            BLEDevices dev = (BLEDevices)pm.Parameter1;

            MivanorGateway gt = MivanorGatewayManager.createGatewayConnectionByBLE(dev, "", "");

            // When no connection can be created, the tree stays as it was cleared by the caller,
            // and FoundGateways keeps its old entries.
            if (gt == null) return;

            gt.AccessLayer.setOnline();
            bool foundDev = gt.SmartEngineV4.readDeviceOpenInformation(gt.Cache.DeviceInformation);

            if (!foundDev)
            {
                gt.closeConnection();
                gt = null;
            }
            else
            {
                gt.closeConnection(); //must exit, because the next will open again
            }


            this.Invoke((Action)(() =>
            {
                // Closes every earlier gateway before the list is replaced, since only one BLE
                // gateway is listed at a time.
                if (FoundGateways != null)
                {
                    for (int i =0; i < FoundGateways.Count; i++)
                    {
                        if (FoundGateways[i] != null)
                        {
                            FoundGateways[i].closeConnection();
                        }
                    }
                }
                opCGWT.Nodes.Clear();
                FoundGateways.Clear();

                if (gt != null)
                {
                    // Keeps the advertised BLE name on the gateway so the node and later screens
                    // can show it.
                    gt.Cache.DeviceInformation.LORBETOR4Extend.BLEDeviceName = dev.DeviceName;
                    String verdisp = ((gt.Cache.DeviceInformation.VersionCode >> 24) & 0xFF).ToString() + "." + ((gt.Cache.DeviceInformation.VersionCode >> 16) & 0xFF).ToString()
                        + ", " + ((gt.Cache.DeviceInformation.VersionCode >> 8) & 0xFF).ToString() + "." + ((gt.Cache.DeviceInformation.VersionCode) & 0xFF).ToString()
                        + " - " + gt.Cache.DeviceInformation.VersionDate.ToString();

                    TreeNode tn = opCGWT.Nodes.Add(gt.Cache.DeviceInformation.DeviceName);
                    tn.Nodes.Add("BLE: " + gt.Cache.DeviceInformation.LORBETOR4Extend.BLEDeviceName);
                    tn.Nodes.Add(suplTexts["msgK9"] + verdisp);
                    tn.Nodes.Add(suplTexts["msgK10"] + gt.Cache.DeviceInformation.DeviceUUID1.ToString() + "." + gt.Cache.DeviceInformation.DeviceUUID2.ToString());
                    this.Text = suplTexts["msgK11"];
                    if (gt.Cache.DeviceInformation.VersionDate < CommonAttributes.V4RecommendVersion)
                    {
                        tn.Text = tn.Text + " - " + suplTexts["msgK13"];
                        tn.BackColor = System.Drawing.Color.LightPink;
                        foreach (var n in tn.Nodes)
                        {
                            ((TreeNode)n).BackColor = tn.BackColor;
                        }
                    }
                    FoundGateways.Add(gt);
                }
            }));
        }

        #endregion

        /// <summary>
        /// Final cleanup for every way of closing. It stops the BLE scan and both IP searches, and
        /// turns off all four timers.
        /// </summary>
        private void SelectMivanorGatewayForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (bleScan != null)
            {
                bleScan.stopScanner();
            }
            VS3Dicover.stopSearchLORBETOR3Server();
            stopSearchLORBETOR4SimpleIPServer();
            vpScher.Enabled = false;
            bleTimer.Enabled = false;
            v3Timer.Enabled = false;
            srTimer.Enabled = false;
        }

        /// <summary>
        /// Applies only to the third type item (LORBETOR3). IPV3Discoverer was given FoundGateways in
        /// the constructor, and this tick mirrors that list into the tree.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            int idx = gwTYPES.SelectedIndex;
            if (idx != 2) return;
            // When both counts are equal nothing is changed, so the tree is only updated after the
            // discoverer adds or removes gateways.
            if (opCGWT.Nodes.Count == FoundGateways.Count) return;
            for (int i = 0; i < opCGWT.Nodes.Count && i < FoundGateways.Count; i++)
            {
                String newname = FoundGateways[i].Cache.DeviceInformation.DeviceName + " - " + FoundGateways[i].Cache.DeviceInformation.LORBETOR3Extend.ServerIP;
                opCGWT.Nodes[i].Name = newname;
            }
            for (int i = opCGWT.Nodes.Count; i < FoundGateways.Count; i++)
            {
                String addnew = FoundGateways[i].Cache.DeviceInformation.DeviceName + " - " + FoundGateways[i].Cache.DeviceInformation.LORBETOR3Extend.ServerIP;
                opCGWT.Nodes.Add(addnew);
            }
            for (int i = FoundGateways.Count; i < opCGWT.Nodes.Count; i++)
            {
                opCGWT.Nodes.RemoveAt(FoundGateways.Count);
            }
        }

        /// <summary>
        /// In V3 mode only one node can be checked at a time. Unchecking the others raises this
        /// event again, and that call returns at the first line because the node is not checked.
        /// </summary>
        private void opCGWT_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (!e.Node.Checked) return;
            int idx = gwTYPES.SelectedIndex;
            if (idx != 2) return; //only on V3
            int checkidx = e.Node.Index;
            if (checkidx >= FoundGateways.Count || checkidx < 0) return;
            for (int i = 0; i < opCGWT.Nodes.Count; i++)
            {
                if (i != checkidx)
                {
                    opCGWT.Nodes[i].Checked = false;
                }
            }
        }

        /// <summary>
        /// Loads the selected gateway into the information panel. Missing username and password
        /// keys are added as empty strings first, so reads here and later writes by the text
        /// handlers find them.
        /// </summary>
        private void opCGWT_AfterSelect(object sender, TreeViewEventArgs e)
        {
            int idx = opCGWT.SelectedNode.Index;

            if (idx < 0 || idx >= FoundGateways.Count) return;

            if(!FoundGateways[idx].Configurations.ContainsKey(APIMivanorGateway.CONFIGURATOR_USERNAME))
            {
                FoundGateways[idx].Configurations.Add(APIMivanorGateway.CONFIGURATOR_USERNAME, "");
            }
            if (!FoundGateways[idx].Configurations.ContainsKey(APIMivanorGateway.CONFIGURATOR_PASSWORD))
            {
                FoundGateways[idx].Configurations.Add(APIMivanorGateway.CONFIGURATOR_PASSWORD, "");
            }
            String username = FoundGateways[idx].Configurations[APIMivanorGateway.CONFIGURATOR_USERNAME];
            String userpass = FoundGateways[idx].Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD];
            String devname = FoundGateways[idx].Cache.DeviceInformation.DeviceName;

            // Only the sign-in box and the UUID are set under the guard. The username and password
            // set at the end do raise their handlers, which write the same values back.
            stopHandleEvents = true;
            ckSignIn.Checked = FoundGateways[idx].Cache.DeviceInformation.SigninRequired;
            // Each UUID half is shown as 16 hex digits, for example 1 becomes "0000000000000001".
            dvUUID1.Text = FoundGateways[idx].Cache.DeviceInformation.DeviceUUID1.ToString("X16") 
                + "." + FoundGateways[idx].Cache.DeviceInformation.DeviceUUID2.ToString("X16");
            stopHandleEvents = false;

            if (FoundGateways[idx].AccessLayer is MivanorV3AccessImp)
            {
                String fimpro = FoundGateways[idx].Cache.DeviceInformation.LORBETOR3Extend.FirmProtocol;
                // A firmware string with three dot-separated parts, such as "a.b.c", is shown as
                // version "a.b" and date "c"; any other string is shown whole with an empty date.
                String[] devtokens = fimpro.Split('.');
                if (devtokens.Length >= 3)
                {
                    dvVersion.Text = devtokens[0] + "." + devtokens[1];
                    dvVerDate.Text = devtokens[2];
                }
                else
                {
                    dvVersion.Text = fimpro;
                    dvVerDate.Text = "";
                }

                devConn.Text = FoundGateways[idx].Cache.DeviceInformation.LORBETOR3Extend.ServerIP;
                devPort.Text = FoundGateways[idx].Cache.DeviceInformation.LORBETOR3Extend.TCPPort.ToString();
            }
            else if (FoundGateways[idx].AccessLayer is LORBETOR4SimpleIPAccessImp)
            {
                UInt64 tVersionCode = (UInt64)FoundGateways[idx].Cache.DeviceInformation.VersionCode;
                dvVersion.Text = ((tVersionCode >> 24) & 0xFF).ToString() + "." + ((tVersionCode >> 16) & 0xFF).ToString()
                    + ", " + ((tVersionCode >> 8) & 0xFF).ToString() + "." + ((tVersionCode) & 0xFF).ToString();
                dvVerDate.Text = FoundGateways[idx].Cache.DeviceInformation.VersionDate.ToString();
                devConn.Text = FoundGateways[idx].Configurations[APIMivanorGateway.CONFIGURATOR_CONNECTION];
                devPort.Text = FoundGateways[idx].Configurations[APIMivanorGateway.CONFIGURATOR_PORT];
            }
            else
            {
                // Serial and BLE gateways have no address or port to show, so those fields are
                // blanked.
                UInt64 tVersionCode = (UInt64)FoundGateways[idx].Cache.DeviceInformation.VersionCode;
                dvVersion.Text = ((tVersionCode >> 24) & 0xFF).ToString() + "." + ((tVersionCode >> 16) & 0xFF).ToString()
                    + ", " + ((tVersionCode >> 8) & 0xFF).ToString() + "." + ((tVersionCode) & 0xFF).ToString();
                dvVerDate.Text = FoundGateways[idx].Cache.DeviceInformation.VersionDate.ToString();
                devPort.Text = "";
                devConn.Text = "";
            }
            dvDALIChnl.Text = FoundGateways[idx].Channels.Length.ToString();

            usrName.Text = username;
            usrPass.Text = userpass;
            devName.Text = devname;
        }


        /// <summary>
        /// Copies each username edit into the selected gateway's configuration, adding the key if
        /// it is missing. Nothing is written during programmatic fills or when no gateway is
        /// selected.
        /// </summary>
        private void usrName_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            TreeNode tn = opCGWT.SelectedNode;
            if (tn == null) return;
            int idx = tn.Index;
            if (idx < 0 || idx >= FoundGateways.Count) return;

            if (!FoundGateways[idx].Configurations.ContainsKey(APIMivanorGateway.CONFIGURATOR_USERNAME))
            {
                FoundGateways[idx].Configurations.Add(APIMivanorGateway.CONFIGURATOR_USERNAME, usrName.Text);
            }
            else
            {
                FoundGateways[idx].Configurations[APIMivanorGateway.CONFIGURATOR_USERNAME] = usrName.Text;
            }

        }

        /// <summary>
        /// Same as the username handler, for the password key.
        /// </summary>
        private void usrPass_TextChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents) return;
            TreeNode tn = opCGWT.SelectedNode;
            if (tn == null) return;
            int idx = tn.Index;
            if (idx < 0 || idx >= FoundGateways.Count) return;

            if (!FoundGateways[idx].Configurations.ContainsKey(APIMivanorGateway.CONFIGURATOR_PASSWORD))
            {
                FoundGateways[idx].Configurations.Add(APIMivanorGateway.CONFIGURATOR_PASSWORD, usrPass.Text);
            }
            else
            {
                FoundGateways[idx].Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD] = usrPass.Text;
            }
            
        }

        #region LanguagChangable 成員

        /// <summary>
        /// Translates the form's controls and suplTexts by name. A semicolon-separated
        /// CommonAttributes.VarGatewayTypes then overrides the type names in order, for example
        /// "A;B" replaces the first two, and extra parts are ignored.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "SELECTGATEWAY");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "SELECTGATEWAY");

            {
                String tmpstr = CommonAttributes.VarGatewayTypes;
                if (tmpstr != null && tmpstr.Length > 0)
                {
                    String[] tmpsss = tmpstr.Split(';');
                    for (int i = 0, imax = GatewayTypeCatalog.DisplayText.Length; i < imax && i < tmpsss.Length; i++)
                    {
                        GatewayTypeCatalog.DisplayText[i] = tmpsss[i];
                    }
                }
            }
        }


        #endregion

        /// <summary>
        /// One-shot: disabling the timer first means each queued port change starts exactly one
        /// probe thread.
        /// </summary>
        private void srTimer_Tick(object sender, EventArgs e)
        {
            this.srTimer.Enabled = false;

            System.Threading.Thread newth = new System.Threading.Thread(this.backgroundCheckComport);
            newth.Start(); //start new thread for background checkport
        }

        /// <summary>
        /// Firmware update for the selected gateway. V3 gateways go through
        /// LORBETOR3FirmwareUpdater with a false flag, and serial or BLE gateways get the update
        /// dialog. The gateway is brought online before and set offline after.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            TreeNode tn = opCGWT.SelectedNode;
            if (tn == null) return;
            int idx = tn.Index;
            if (idx < 0 || idx >= FoundGateways.Count) return;

            MivanorGateway gtwy = FoundGateways[idx];
            if(gtwy.isOffline())
            {
                gtwy.setOnline();  //if ble or others method need an access thread
            }

            if (gtwy.AccessLayer is MivanorV3AccessImp)
            {
                LORBETOR3FirmwareUpdater.confirmFirmwareupdate(gtwy, (MivanorV3AccessImp)gtwy.AccessLayer, false);
            }
            if (gtwy.AccessLayer is LORBETOR4SerialAccessImp)
            {
                GatewayUpdateFirmware conf = new GatewayUpdateFirmware(gtwy);
                conf.ShowDialog();
            }
            if (gtwy.AccessLayer is LORBETOR4BLEAccessImp)
            {
                GatewayUpdateFirmware conf = new GatewayUpdateFirmware(gtwy);
                conf.ShowDialog();
            }

            gtwy.setOffline();  //if ble or others method need an access thread
        }

        /// <summary>
        /// Same as the firmware update above, except that V3 gateways are passed true, which is the
        /// only difference between the two buttons.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            TreeNode tn = opCGWT.SelectedNode;
            if (tn == null) return;
            int idx = tn.Index;
            if (idx < 0 || idx >= FoundGateways.Count) return;

            MivanorGateway gtwy = FoundGateways[idx];
            if (gtwy.isOffline())
            {
                gtwy.setOnline();  //if ble or others method need an access thread
            }

            if (gtwy.AccessLayer is MivanorV3AccessImp)
            {
                LORBETOR3FirmwareUpdater.confirmFirmwareupdate(gtwy, (MivanorV3AccessImp)gtwy.AccessLayer, true);
            }
            if (gtwy.AccessLayer is LORBETOR4SerialAccessImp)
            {
                GatewayUpdateFirmware conf = new GatewayUpdateFirmware(gtwy);
                conf.ShowDialog();
            }
            if (gtwy.AccessLayer is LORBETOR4BLEAccessImp)
            {
                GatewayUpdateFirmware conf = new GatewayUpdateFirmware(gtwy);
                conf.ShowDialog();
            }

            gtwy.setOffline();  //if ble or others method need an access thread
        }

        /// <summary>
        /// Cancel sets meclosing before it calls Close, so this cleanup runs for Cancel only. A
        /// close from the title bar leaves selectedGateway as it was, for example the initial empty
        /// array.
        /// </summary>
        private void SelectGatewayForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (meclosing)
            {
                stopSearchLORBETOR4SimpleIPServer();
                this.VS3Dicover.stopSearchLORBETOR3Server();
                if (bleScan != null)
                {
                    bleScan.stopScanner();
                }
                for (int tryidx = 20; ComPortSearching && tryidx > 0; tryidx--)
                {
                    System.Threading.Thread.Sleep(100);
                }
                selectedGateway = null;
            }
        }

        /// <summary>
        /// Sends an echo every 10 s during the IPv4 search. A failed echo turns the timer off, and
        /// nothing restarts it until IPv4 mode is selected again.
        /// </summary>
        private void vpScher_Tick(object sender, EventArgs e)
        {
            if (V4Discover != null && !V4Discover.echoMessage())
            {
                vpScher.Enabled = false;
            }
        }
    }
}
