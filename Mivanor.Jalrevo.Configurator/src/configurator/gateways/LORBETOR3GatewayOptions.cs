  /*
   * A WinForms user control for viewing and editing the settings of a gateway reached through a V3
   * access layer. The constructor builds the designer controls and applies the language texts. It
   * also gives each of three panels a GroupBoxReorder over its own group boxes. setAccessDevice
   * must be called before the control can work on a device: it stores the configuration, the
   * gateway and the cast access layer, then refreshes the tab content and the views.
   * stopAllThreadsAndErase switches off auto-start on every smart-engine thread, stops the
   * threads, stores fresh storage info in the gateway cache and wipes the whole flash. parsBlocks
   * turns lines of hex text into block numbers and byte arrays kept in two parallel lists.
   */
  using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using mivanor.jalrevo.implement.v3old;
    using mivanor.jalrevo.configurator;
    using mivanor.jalrevo.configurator.util;
    using mivanor.jalrevo.dali;
    using System.Drawing.Imaging;

    namespace mivanor.jalrevo.configurator.gateways
    {
        public partial class LORBETOR3GatewayOptions : UserControl , LanguagChangable
        {
            /// <summary>
            /// Each array lists the group boxes of one panel in the order they are handed to the
            /// matching reorderer below.
            /// </summary>
            private GroupBox[] groupBoxs1, groupBoxs2, groupBoxs3;
            private GroupBoxReorder gboxReoder1, gboxReoder2, gboxReoder3;
            private MivanorConfiguration configFile;
            private MivanorGateway gateway;
            private MivanorV3AccessImp lorbetor3Imp;
            private bool stopHandleEvents;
            private Boolean LoadingConfigFile;

            private TabControl pageControls;
            private TabPage tbSVINF;
            private Panel panel4;
            private Button button23;
            private Button button1;
            private Button button21;
            private Button button20;
            private Label lbSName;
            private Label lbSVIP;
            private TextBox svrCHNLs;
            private Label lbMDL;
            private Label lbDCNL;
            private Label lbPTLV;
            private Button btnSNT;
            private Label lbCMP;
            private TextBox svrTime;
            private Label lbWBL;
            private Label lbSVTME;
            private Label lbCFNo;
            private Button btnRE1;
            private Label lbSTNo;
            private Button btnRE2;
            private Label lbDVID;
            private Label lbMCADR;
            private Label lbSPRT;
            private TextBox svrMac;
            private Label lbHWV;
            private Button button5;
            private TextBox ver2;
            private TextBox svrInstance;
            private Label lbFMV;
            private TextBox ver1;
            private TextBox svrIP;
            private TextBox svrModel;
            private TextBox svrHost;
            private TextBox svrPort;
            private Label lbHName;
            private TextBox svrProtocol;
            private TextBox svrURL;
            private TextBox svrUUID;
            private TextBox svrCompany;
            private TextBox svrCNO;
            private TextBox svrSNO;
            private Panel panel5;
            private Button btnDWN1;
            private Button btnUPNM;
            private TabPage tbSVPPM;
            private Panel panel3;
            private GroupBox gbp2_4;
            private Label lbDIPNT;
            private AGCheckBox dhcpUSE;
            private TextBox dhcpMK;
            private TextBox dhcpGP;
            private Label lbDVMSK;
            private Label lbDVIP;
            private Label lbDVGIP;
            private TextBox dhcpIP;
            private GroupBox gbp2_1;
            private Label lbTMGT;
            private ComboBox comboBox1;
            private Label lbTSS;
            private ComboBox tmrIP;
            private Label lbTSIP;
            private Label lbTSPRT;
            private TextBox tmrPort;
            private Label lbTZN;
            private TextBox tmrZone;
            private GroupBox gbp2_2;
            private ComboBox cloudIP;
            private TextBox cloudIDCRC;
            private TextBox cloudSID;
            private Label lbCSIP;
            private Label lbCSID;
            private Label lbCSPRT;
            private TextBox cloudPort;
            private GroupBox gbp2_6;
            private AGCheckBox fanRunning;
            private TextBox textBox10;
            private Label lbFON;
            private TextBox textBox9;
            private Label lbFOFF;
            private TextBox textBox8;
            private Label lbOHAT;
            private TextBox textBox7;
            private Label lbRCAT;
            private TextBox dalichnl4;
            private TextBox dalichnl3;
            private TextBox dalichnl2;
            private Label lbCNSTS;
            private TextBox dalichnl1;
            private GroupBox gbp2_5;
            private AGCheckBox sSecSplTCP;
            private Label lbMBMS;
            private TextBox modbusdelay;
            private Label lbMBDL;
            private AGCheckBox sSecModbus;
            private AGCheckBox sSecSensitive;
            private AGCheckBox sSecUpdate;
            private AGCheckBox sSecRoot;
            private AGCheckBox sSecDis;
            private AGCheckBox sSecPlain;
            private AGCheckBox sSecInternet;
            private Panel panel6;
            private Button btnDWN2;
            private Button btnUPL2;
            private TabPage tbGRID;
            private Panel panel8;
            private GroupBox gbp3_1;
            private TextBox grPort;
            private TextBox grIP;
            private Label lbMCTPRT;
            private Label lbMCTIP;
            private GroupBox gbp3_2;
            private AGCheckBox grEnSend;
            private AGCheckBox grUnsafeOkay;
            private AGCheckBox grEnRec;
            private AGCheckBox grEnSTC;
            private AGCheckBox grEnDALI;
            private GroupBox gbp3_3;
            private GroupBox gbp3_4;
            private Label label39;
            private TextBox grSvrKey2;
            private TextBox grSvrID;
            private Label lbGRID;
            private Label lbGRIDK;
            private TextBox grSvrKeyAES;
            private Label lbGREK;
            private TextBox grSvrKey1;
            private Panel panel7;
            private Button btnSALL;
            private SplitContainer splitContainer2;
            private AGTreeView gridSvrs;
            private AGTreeView svrlist;
            private Panel panel9;
            private Button btnDWN3;
            private Button btnUPL3;
            private GroupBox gbp2_7;
            private Button btnRFMT;
            private Label lbTTF;
            private TextBox diskMaxFile;
            private Label lbMFSZ;
            private TextBox diskSpace;
            private TextBox diskMaxFileSize;
            private Label lbSSZE;
            private GroupBox gbp2_7b;
            private Button btnUFNGF;
            private Button btnDNCNF;
            private TabPage tbAdv;
            private Button btnCGUNPW;
            private Button btnRBT;
            private Button btnUPFMWV;
            private Button btnENDMSG3;
            private Button btnENDMSG1;
            private Button btnENDMSG2;
            private Timer timer1;
            private GroupBox gbp1_2;
            private GroupBox gbp1_1;
            private GroupBox gbp1_3;
            private Label lbUNM;
            private Label lbPSW;
            private TextBox usrPass;
            private TextBox usrName;
            private GroupBox gbp1_4;
            private Button btnTSTC;
            private AGRadioButton cnnCloud;
            private AGRadioButton cnnLocal;
            private Label lbCNTYPE;
            private AGCheckBox ckSHWN;
            private AGRadioButton cnnNAT;
            private GroupBox gbp2_3;
            private TextBox sNATPORT;
            private Label lbNTIP;
            private Label lbNTPRT;
            private TextBox sNATIP;
            private Button btnUALGW;
            private Button button2;
            private Button button4;
            private Button button3;
            private GroupBox gbp2_6p;
            private AGCheckBox cbDisChnD;
            private AGCheckBox cbDisChnC;
            private AGCheckBox cbDisChnB;
            private Label lbBsPwr;
            private AGCheckBox cbDisChnA;
            private Timer timer2;
            private Button button7;
            private Button button6;

            /// <summary>
            /// Default English texts for confirmation prompts and result messages, keyed by msgK
            /// ids. Prompts come as body/title pairs, such as msgK3 with msgK4 or msgK10 with
            /// msgK11.
            /// </summary>
            private Dictionary<String, String> suplTexts = new Dictionary<String, String>{
                {"msgK1","0 - To All" },{"msgK2"," - NONE"} , 
                {"msgK3","You are about to make changes to the gateway.\r\nPlease click on Yes to continue." }, { "msgK4", "Apply Changes to Gateway" },
                {"msgK5","Connection failed!\r\nPlease check again." }, { "msgK6", "Username or password is incorrect!\r\nPlease check again." },{"msgK7","Connection passed." },
                { "msgK8", "You are about to change all gateways' GRID parameters.\r\nPlease click on Yes to continue." }, { "msgK9", "Update all gateways' GRID parameters" },
                {"msgK10","Reformating the storage will cause all data erased, and reboot. Are you sure to continue?" }, {"msgK11","Format Data" },
                {"msgK12","You are about to load the configuration file on the gateway. This will replace current parameters. Are you sure to continue?" } , {"msgK13","Load From Gateway" }
                , {"msgK14","Loading Completed."},{"msgK15","No valid configuration file."}
            };
            /// <summary>
            /// Default time-server and cloud-server address and port, held as strings under the
            /// msgTMIP, msgTMPR, msgCLIP and msgCLPR keys.
            /// </summary>
            private Dictionary<String, String> suplTexts2 = new Dictionary<String, String>{
                {"msgTMIP","203.0.113.10"},{"msgTMPR","8028"},{"msgCLIP","203.0.113.10"},{"msgCLPR","8018"} };
            /// <summary>
            /// Single-entry candidate lists for the cloud server address and port, holding the same
            /// values as the msgCLIP and msgCLPR defaults above.
            /// </summary>
            private String[] cloudIPlist = new String[] { "203.0.113.10" };
            private String[] cloudPrtlist = new String[] { "8018" };

            /// <summary>
            /// Parallel lists filled by parsBlocks: blocknos[i] is the number of the block whose
            /// bytes are in blockbytes[i].
            /// </summary>
            List<byte[]> blockbytes = new List<byte[]>();
            List<int> blocknos = new List<int>();
            public LORBETOR3GatewayOptions()
            {
                // Must run first, because the lines after it read designer-created controls and
                // this.components.
                InitializeComponent();
                
                changeLanguageTextAtPost();

                // Each reorderer is built with an empty array and only then given its real boxes
                // through changeGroupBox. All three share lbTSIP and the value 1 and differ only
                // in their panel and box set.
                groupBoxs1 = new GroupBox[] { gbp1_1, gbp1_2, gbp1_3, gbp1_4 };
                gboxReoder1 = new GroupBoxReorder(new GroupBox[] { }, panel4, this.components, lbTSIP, 1);
                gboxReoder1.changeGroupBox(groupBoxs1);

                groupBoxs2 = new GroupBox[] { gbp2_1, gbp2_2, gbp2_3, gbp2_4, gbp2_5, gbp2_6, gbp2_7 };
                // The reformat button is hidden before the second panel's boxes are passed to its
                // reorderer.
                btnRFMT.Visible = false;
                gboxReoder2 = new GroupBoxReorder(new GroupBox[] { }, panel3, this.components, lbTSIP, 1);
                gboxReoder2.changeGroupBox(groupBoxs2);

                groupBoxs3 = new GroupBox[] { gbp3_1, gbp3_2, gbp3_3, gbp3_4 };
                gboxReoder3 = new GroupBoxReorder(new GroupBox[] { }, panel8, this.components, lbTSIP, 1);
                gboxReoder3.changeGroupBox(groupBoxs3);

            }
            /**
             * <param name="daligateway">get the gateway object which connected and contains cache with all settings and read from the gateway.</param>
             */
            public void setAccessDevice(MivanorConfiguration cfil, MivanorGateway daligateway, IntermediaAccessLayer accessLayer)
            {
                // Keeps the configuration and the gateway for later handlers; the gateway's cache
                // holds the settings read from the device.
                this.configFile = cfil;
                this.gateway = daligateway;
                // The access layer must be a MivanorV3AccessImp; any other implementation makes
                // this cast throw InvalidCastException.
                lorbetor3Imp = (MivanorV3AccessImp)gateway.AccessLayer;
                // The tab-change handler is called directly with null sender and args, so it must
                // not use either of them. It loads the content of the current tab before
                // updateViews refreshes the rest.
                tabControl1_TabIndexChanged(null, null);
                updateViews();
            }

            /// <summary>
            /// Null becomes the empty string; any other object becomes its ToString result.
            /// </summary>
            private static String convertToString(Object obj) { if (obj != null) return obj.ToString(); else return ""; }

            /// <summary>
            /// Returns false without erasing anything when there is no gateway, no thread
            /// information or no storage information. Otherwise it erases flash from offset 0 over
            /// FlashStorageSize bytes and returns true. Threads are stopped before the erase, and
            /// their auto-start flags are cleared before they are stopped.
            /// </summary>
            private bool stopAllThreadsAndErase()
            {
                if (gateway == null) return false;
                 dali.config.ThreadControlInformation ti = gateway.SmartEngineV4.getSmartEngineInformation();
                if (ti == null) return false;

                // Visits every thread slot from 0 to MaxThread - 1. For example, MaxThread 4 reads
                // the configurations of slots 0, 1, 2 and 3.
                for (int p = 0; p < ti.MaxThread; p++)
                {
                    dali.config.ThreadConfiguration tc = gateway.SmartEngineV4.getThreadConfigs(p);
                    // Only configurations that have AutoStart set are written back, so threads
                    // that are already off cost no device write.
                    if (tc.AutoStart)
                    {
                        tc.AutoStart = false;
                        gateway.SmartEngineV4.setThreadConfigs(p, tc);
                    }
                }
                gateway.SmartEngineV4.stopAllThread();
                // Storage information is read from the device again and stored in the cache, so
                // the erase length comes from current data, not an older cached value.
                gateway.Cache.DeviceInformation.StorageInfo = gateway.SmartEngineV4.getStoragetInformation();

                if (gateway.Cache.DeviceInformation.StorageInfo == null) return false;

                // The erase length is the full FlashStorageSize, so the whole flash area reported
                // by the device is wiped.
                gateway.SmartEngineV4.eraseFlashMemory(0, gateway.Cache.DeviceInformation.StorageInfo.FlashStorageSize);
                return true;
            }

            /// <summary>
            /// Each non-empty line must hold a hex block number, one space, then a run of hex digit
            /// pairs; tokens after the second are ignored. Example: "1A 0102FF03" gives block 26
            /// with bytes 01 02 FF 03, padded to 01 02 FF 03 00 00. A first token that is not hex
            /// throws FormatException and leaves the lists partly filled.
            /// </summary>
            void parsBlocks(List<String> codes)
            {
                // Both lists are cleared, so afterwards they hold only the blocks of this call's
                // input.
                blockbytes.Clear();
                blocknos.Clear();
                List<byte> bits = new List<byte>();
                for (int i = 0; i < codes.Count; i++)
                {
                    if (codes[i] != "")
                    {
                        // The split is on single spaces, so two spaces in a row make txs[1] empty,
                        // and that line yields a block with no bytes.
                        String[] txs = codes[i].Split(new char[] { ' ' });
                        // Lines with fewer than two tokens are skipped and add no block number,
                        // which keeps the two lists the same length.
                        if (txs.Length >= 2)
                        {
                            int no = Convert.ToInt32(txs[0], 16);
                            // The number is added before the bytes are parsed; the byte array is
                            // always added further down, so the indexes still match.
                            blocknos.Add(no);
                            // bits is a single buffer reused for each line; ToArray below copies
                            // it, so each block keeps its own array.
                            bits.Clear();
                            for (int p = 0; p < txs[1].Length; p += 2)
                            {
                                try
                                {
                                    // A pair that is not hex is caught and dropped. A trailing odd
                                    // digit makes Substring throw, and it is dropped the same way.
                                    int v = Convert.ToInt32(txs[1].Substring(p, 2), 16);
                                    bits.Add((byte)v);
                                }
                                catch (Exception)
                                {}
                            }
                            while (bits.Count / 3 * 3 != bits.Count) bits.Add(0);
                            // The loop above pads with zero bytes until the count is a multiple of
                            // 3: 4 bytes become 6, while 3 or 0 bytes stay unchanged.
                            blockbytes.Add(bits.ToArray());
                        }
                    }
                }
            }
        }
    }
